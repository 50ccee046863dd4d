/*
 * Exposes a native tooltip component, including its connection line and its frame. Text and
 * connection values are raw fields at fixed offsets from Get_Tooltip_Ptr. Line values go through
 * the line object returned by Module1.GetTooltipLine. Texture sets are taken from the tooltip's
 * frame, which is wrapped in a new FrameClass on each access. Several setters that change geometry
 * follow the write with Module1.RefreshComponentLayout on the tooltip.
 */
namespace ZenvoTia.GUI
{
    using System;
    using System.Drawing;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [EditorDrawn("Tooltip", "icon_tooltip"), Serializable]
    public unsafe class TooltipClass : ComponentClass
    {
        /// <summary>
        /// The only constructor wraps an existing native component; there is no parameterless one.
        /// </summary>
        public TooltipClass(GUIGenericComponentClass* component) : base(component)
        {
        }

        public float AnimationSpeedMultiplier
        {
            get
            {
                // The float at 0x270 is stored as the reciprocal of the multiplier: a stored 0.5
                // reads as 2, and a stored 0 gives positive infinity. The setter passes the
                // multiplier to Module1 unchanged.
                return (float) (1.0 / ((double) (*((float*) ((byte*) this.Get_Tooltip_Ptr() + 0x270)))));
            }
            set
            {
                Module1.SetTooltipAnimationSpeedMultiplier(this.Get_Tooltip_Ptr(), value);
            }
        }

        public bool AutoAnimate
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                // Any nonzero byte at 0x283 reads as true; the setter writes it directly with no
                // layout refresh.
                return *((byte*) this.Get_Tooltip_Ptr() + 0x283) != 0;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                *((bool*) ((byte*) this.Get_Tooltip_Ptr() + 0x283)) = value;
            }
        }

        public float FrameConnectionYOffset
        {
            get
            {
                float num = *((float*) ((byte*) this.Get_Tooltip_Ptr() + 0x274));
                return num;
            }
            set
            {
                *((float*) ((byte*) this.Get_Tooltip_Ptr() + 0x274)) = value;
                // The layout refresh runs after the float at 0x274 is written, so it sees the new
                // offset.
                Module1.RefreshComponentLayout(base.Component);
            }
        }

        public bool FollowMouse
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                // Any nonzero byte at 0x269 reads as true; the setter writes it with no refresh.
                return *((byte*) this.Get_Tooltip_Ptr() + 0x269) != 0;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                *((bool*) ((byte*) this.Get_Tooltip_Ptr() + 0x269)) = value;
            }
        }

        public float LineAngle
        {
            get
            {
                return Module1.GetTooltipLineAngle(this.Get_Tooltip_Ptr());
            }
            set
            {
                Module1.SetTooltipLineAngle(this.Get_Tooltip_Ptr(), value);
            }
        }

        public float LineWidth
        {
            get
            {
                // Reads the float 520 bytes into the line object, not the tooltip itself.
                float num = *((float*) ((byte*) Module1.GetTooltipLine(this.Get_Tooltip_Ptr()) + 520));
                return num;
            }
            set
            {
                // Width is set on the line and then the tooltip's own layout is refreshed.
                Module1.SetLineWidth(Module1.GetTooltipLine(this.Get_Tooltip_Ptr()), value);
                Module1.RefreshComponentLayout(base.Component);
            }
        }

        public float LineBrighteningAmount
        {
            get
            {
                // Read-only float 140 bytes into the line object.
                float num = *((float*) ((byte*) Module1.GetTooltipLine(this.Get_Tooltip_Ptr()) + 140));
                return num;
            }
        }

        public float LineLength
        {
            get
            {
                return Module1.GetTooltipLineLength(this.Get_Tooltip_Ptr());
            }
            set
            {
                Module1.SetTooltipLineLength(this.Get_Tooltip_Ptr(), value);
            }
        }

        public float MaximumTextWidth
        {
            get
            {
                // Reads the float at 0x26c directly but writes through
                // Module1.SetTooltipMaximumTextWidth, with no layout refresh here.
                float num = *((float*) ((byte*) this.Get_Tooltip_Ptr() + 0x26c));
                return num;
            }
            set
            {
                Module1.SetTooltipMaximumTextWidth(this.Get_Tooltip_Ptr(), value);
            }
        }

        public float TextMarginX
        {
            get
            {
                // TextMarginX at 0x238 and TextMarginY below at 0x23c each refresh the layout
                // after a write.
                return *((float*) ((byte*) this.Get_Tooltip_Ptr() + 0x238));
            }
            set
            {
                *((float*) ((byte*) this.Get_Tooltip_Ptr() + 0x238)) = value;
                Module1.RefreshComponentLayout(base.Component);
            }
        }

        public float TextMarginY
        {
            get
            {
                return *((float*) ((byte*) this.Get_Tooltip_Ptr() + 0x23c));
            }
            set
            {
                *((float*) ((byte*) this.Get_Tooltip_Ptr() + 0x23c)) = value;
                Module1.RefreshComponentLayout(base.Component);
            }
        }

        public bool UseConnectionLine
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                // UseConnectionLine at 640 (0x280) and UseConnectionTexture at 0x281 are adjacent
                // flag bytes written without a refresh.
                return *((byte*) this.Get_Tooltip_Ptr() + 640) != 0;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                *((bool*) ((byte*) this.Get_Tooltip_Ptr() + 640)) = value;
            }
        }

        public bool UseConnectionTexture
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return *((byte*) this.Get_Tooltip_Ptr() + 0x281) != 0;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                *((bool*) ((byte*) this.Get_Tooltip_Ptr() + 0x281)) = value;
            }
        }

        public float TextureConnectionXOffset
        {
            get
            {
                // TextureConnectionXOffset at 0x278 and TextureConnectionYOffset at 0x27c each
                // refresh the layout after a write.
                float num = *((float*) ((byte*) this.Get_Tooltip_Ptr() + 0x278));
                return num;
            }
            set
            {
                *((float*) ((byte*) this.Get_Tooltip_Ptr() + 0x278)) = value;
                Module1.RefreshComponentLayout(base.Component);
            }
        }

        public float TextureConnectionYOffset
        {
            get
            {
                float num = *((float*) ((byte*) this.Get_Tooltip_Ptr() + 0x27c));
                return num;
            }
            set
            {
                *((float*) ((byte*) this.Get_Tooltip_Ptr() + 0x27c)) = value;
                Module1.RefreshComponentLayout(base.Component);
            }
        }

        public override string[] AvailableTextureSets
        {
            get
            {
                // The frame pointer is cast to the generic component type so FrameClass can wrap
                // it; the list comes from the frame, not from the tooltip.
                GUIGenericComponentClass* cls = (GUIGenericComponentClass*) Module1.GetTooltipFrame(this.Get_Tooltip_Ptr());
                return new FrameClass(cls).AvailableTextureSets;
            }
        }

        public override string TextureSet
        {
            get
            {
                GUIGenericComponentClass* cls = (GUIGenericComponentClass*) Module1.GetTooltipFrame(this.Get_Tooltip_Ptr());
                return new FrameClass(cls).TextureSet;
            }
            set
            {
                // A fresh FrameClass wraps the frame for this call. The texture set is applied
                // first, and then the frame's bounds are replaced with a 1-by-1 rectangle at the
                // origin.
                GUIGenericComponentClass* cls = (GUIGenericComponentClass*) Module1.GetTooltipFrame(this.Get_Tooltip_Ptr());
                FrameClass frame = new FrameClass(cls);
                frame.TextureSet = value;
                RectangleF dstRect = new RectangleF(0f, 0f, 1f, 1f);
                frame.Bounds = dstRect;
                // The tooltip's layout is refreshed before Module1.RefreshTooltipFrame, so the
                // frame refresh sees the new layout.
                Module1.RefreshComponentLayout(base.Component);
                Module1.RefreshTooltipFrame(this.Get_Tooltip_Ptr());
            }
        }

        protected GUITooltipClass* Get_Tooltip_Ptr()
        {
            return (GUITooltipClass*) this.Component;
        }
    }
}
