/*
 * Exposes a native ticker component as properties over fixed byte offsets from Get_Ticker_Ptr,
 * which, unlike the other wrappers here, is public. Every setter writes its field directly, with
 * no Module1 or refresh call afterwards. Horizontal, Velocity and Looping are read-only. Scroll
 * speed, button offsets and button movement type occupy adjacent fields from 0x248 to 0x254, and
 * the two smoothing times sit at 0x2c4 and 0x2c8.
 */
namespace ZenvoTia.GUI
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [EditorDrawn("Ticker", "icon_ticker"), Serializable]
    public unsafe class TickerClass : ComponentClass
    {
        public unsafe TickerClass(GUIGenericComponentClass* component) : base(component)
        {
        }

        public TickerClass() : base(GUIComponentType.GUI_TICKER)
        {
        }

        /// <summary>
        /// Reinterprets the base Component pointer as a ticker on each call rather than caching it.
        /// </summary>
        public GUITickerClass* Get_Ticker_Ptr()
        {
            return (GUITickerClass*) this.Component;
        }

        public TickerScrollButtonMovementType ButtonMovementType
        {
            get
            {
                // The int at 0x254 is cast to TickerScrollButtonMovementType; the setter stores
                // any enum value as its raw int without a range check.
                return (TickerScrollButtonMovementType) (*((int*) ((byte*) this.Get_Ticker_Ptr() + 0x254)));
            }
            set
            {
                *((int*) ((byte*) this.Get_Ticker_Ptr() + 0x254)) = (int) value;
            }
        }

        public bool Horizontal
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                // Read-only: any nonzero byte at 560 (0x230) counts as true.
                return *((byte*) this.Get_Ticker_Ptr() + 560) != 0;
            }
        }

        public float Velocity
        {
            get
            {
                // Read-only float at 0x2dc; there is no setter.
                float num = *((float*) ((byte*) this.Get_Ticker_Ptr() + 0x2dc));
                return num;
            }
        }

        public float VelocitySmoothTime
        {
            get
            {
                // VelocitySmoothTime at 0x2c8 and InputSmoothTime below at 0x2c4 are plain float
                // fields.
                float num = *((float*) ((byte*) this.Get_Ticker_Ptr() + 0x2c8));
                return num;
            }
            set
            {
                *((float*) ((byte*) this.Get_Ticker_Ptr() + 0x2c8)) = value;
            }
        }

        public float InputSmoothTime
        {
            get
            {
                float num = *((float*) ((byte*) this.Get_Ticker_Ptr() + 0x2c4));
                return num;
            }
            set
            {
                *((float*) ((byte*) this.Get_Ticker_Ptr() + 0x2c4)) = value;
            }
        }

        public float ScrollSpeed
        {
            get
            {
                float num = *((float*) ((byte*) this.Get_Ticker_Ptr() + 0x250));
                return num;
            }
            set
            {
                *((float*) ((byte*) this.Get_Ticker_Ptr() + 0x250)) = value;
            }
        }

        public bool ShrinksToFitElements
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                // Any nonzero byte at 0x2a4 reads as true; the setter writes it directly.
                return *((byte*) this.Get_Ticker_Ptr() + 0x2a4) != 0;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                *((bool*) ((byte*) this.Get_Ticker_Ptr() + 0x2a4)) = value;
            }
        }

        public bool Looping
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                // Read-only: any nonzero byte at 0x2d4 reads as true.
                return *((byte*) this.Get_Ticker_Ptr() + 0x2d4) != 0;
            }
        }

        /// <summary>
        /// Only the getter is overridden, and it returns the base value unchanged.
        /// </summary>
        public override string TextureSet
        {
            get
            {
                return base.TextureSet;
            }
        }

        public int UpButtonOffset
        {
            get
            {
                // Offsets are signed ints at 0x248 and, for DownButtonOffset, at 0x24c, directly
                // before ScrollSpeed at 0x250.
                return *((int*) ((byte*) this.Get_Ticker_Ptr() + 0x248));
            }
            set
            {
                *((int*) ((byte*) this.Get_Ticker_Ptr() + 0x248)) = value;
            }
        }

        public int DownButtonOffset
        {
            get
            {
                return *((int*) ((byte*) this.Get_Ticker_Ptr() + 0x24c));
            }
            set
            {
                *((int*) ((byte*) this.Get_Ticker_Ptr() + 0x24c)) = value;
            }
        }

        public enum TickerScrollButtonMovementType
        {
            MoveToEnd = 3,
            PageMove = 2,
            SingleElementMove = 1,
            ContinuousScroll = 0
        }
    }
}
