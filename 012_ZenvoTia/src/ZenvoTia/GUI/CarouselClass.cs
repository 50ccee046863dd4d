/*
 * Exposes the native carousel component to managed code as properties that read and write fields
 * at fixed byte offsets from Get_Carousel_Ptr. That pointer is fetched afresh on every access.
 * Some setters write the field directly, and others hand the value to a Module1 setter. Many
 * setters then call Module1.RefreshCarousel or Handle_Arrow_Properties_Change. Sizing rests on an
 * int mode stored at offset 828: Bounds, WorldBounds and BoundsMode keep base.Bounds and either
 * MaxBounds or MinBounds in step, choosing the rectangle by that mode.
 */
namespace ZenvoTia.GUI
{
    using System;
    using System.Drawing;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [EditorDrawn("Carousel", "icon_carousel"), Serializable]
    public unsafe partial class CarouselClass : ComponentClass
    {
        /// <summary>
        /// Wraps an existing native component; the pointer goes straight to the base constructor
        /// and Get_Carousel_Ptr later reinterprets it as a carousel.
        /// </summary>
        public unsafe CarouselClass(GUIGenericComponentClass* component) : base(component)
        {
        }

        /// <summary>
        /// Passes GUIComponentType.GUI_CAROUSEL to the base constructor instead of a pointer.
        /// </summary>
        public CarouselClass() : base(GUIComponentType.GUI_CAROUSEL)
        {
        }

        public unsafe Color ActiveColor
        {
            get
            {
                // Read-only: Module1.PackRgbaColor packs the RGBA value at offset 0x29c into one
                // number, and Color.FromArgb(int) reads that number with alpha in its high byte.
                return Color.FromArgb((int) Module1.PackRgbaColor((RGBAClass*) ((byte*) this.Get_Carousel_Ptr() + 0x29c)));
            }
        }

        public unsafe Color BackColor
        {
            get
            {
                // Same conversion as ActiveColor, from the RGBA value at 0x28c.
                return Color.FromArgb((int) Module1.PackRgbaColor((RGBAClass*) ((byte*) this.Get_Carousel_Ptr() + 0x28c)));
            }
        }

        /// <summary>
        /// Reads the float at 0x278 directly, but writes through Module1.SetCarouselActiveScale
        /// rather than to the field.
        /// </summary>
        public float ActiveScale
        {
            get
            {
                float num = *((float*) ((byte*) this.Get_Carousel_Ptr() + 0x278));
                return num;
            }
            set
            {
                Module1.SetCarouselActiveScale(this.Get_Carousel_Ptr(), value);
            }
        }

        /// <summary>
        /// Same read-direct, write-through-Module1 split as ActiveScale, for the float at 0x274;
        /// FrontScale at 0x270 follows the same pattern.
        /// </summary>
        public float BackScale
        {
            get
            {
                float num = *((float*) ((byte*) this.Get_Carousel_Ptr() + 0x274));
                return num;
            }
            set
            {
                Module1.SetCarouselBackScale(this.Get_Carousel_Ptr(), value);
            }
        }

        public unsafe uint ActiveControl
        {
            get
            {
                // The stored int is reinterpreted as uint, so a stored -1 reads back as
                // 4294967295.
                return (uint) *((int*) ((byte*) this.Get_Carousel_Ptr() + 0x2c4));
            }
            set
            {
                Module1.SetCarouselActiveControl(this.Get_Carousel_Ptr(), value);
            }
        }

        /// <summary>
        /// Stored as a float at 0x32c but exposed as int. The getter truncates toward zero, so 12.7
        /// reads as 12 and -2.5 reads as -2.
        /// </summary>
        public int ArrowPosition
        {
            get
            {
                return (int) (double) *((float*) ((byte*) this.Get_Carousel_Ptr() + 0x32c));
            }
            set
            {
                *((float*) ((byte*) this.Get_Carousel_Ptr() + 0x32c)) = value;
                // The int is widened to float when stored, so values above 2^24 lose precision:
                // 16777217 is stored as 16777216. Every arrow geometry setter ends in
                // Handle_Arrow_Properties_Change, and so do HasArrows, Set_Arrows_From_Properties
                // and Reset_Arrows.
                this.Handle_Arrow_Properties_Change();
            }
        }

        /// <summary>
        /// Same float-backed int pattern as ArrowPosition, at 0x330; ArrowSizeY and ArrowSpacing
        /// use 0x334 and 0x338.
        /// </summary>
        public int ArrowSizeX
        {
            get
            {
                return (int) (double) *((float*) ((byte*) this.Get_Carousel_Ptr() + 0x330));
            }
            set
            {
                *((float*) ((byte*) this.Get_Carousel_Ptr() + 0x330)) = value;
                this.Handle_Arrow_Properties_Change();
            }
        }

        public int ArrowSizeY
        {
            get
            {
                return (int) (double) *((float*) ((byte*) this.Get_Carousel_Ptr() + 0x334));
            }
            set
            {
                *((float*) ((byte*) this.Get_Carousel_Ptr() + 0x334)) = value;
                this.Handle_Arrow_Properties_Change();
            }
        }

        public int ArrowSpacing
        {
            get
            {
                return (int) (double) *((float*) ((byte*) this.Get_Carousel_Ptr() + 0x338));
            }
            set
            {
                *((float*) ((byte*) this.Get_Carousel_Ptr() + 0x338)) = value;
                this.Handle_Arrow_Properties_Change();
            }
        }

        public byte ActiveArrowAlpha
        {
            get
            {
                return *((byte*) this.Get_Carousel_Ptr() + 0x315);
            }
            set
            {
                // The pointer is fetched once, so the byte write at 0x315 and the refresh that
                // follows it act on the same component.
                GUICarouselClass* carousel_Ptr = this.Get_Carousel_Ptr();
                *((byte*) carousel_Ptr + 0x315) = value;
                Module1.RefreshCarousel(carousel_Ptr);
            }
        }

        /// <summary>
        /// Same write-then-refresh pattern as ActiveArrowAlpha, at 0x316.
        /// </summary>
        public byte InactiveArrowAlpha
        {
            get
            {
                return *((byte*) this.Get_Carousel_Ptr() + 0x316);
            }
            set
            {
                GUICarouselClass* carousel_Ptr = this.Get_Carousel_Ptr();
                *((byte*) carousel_Ptr + 0x316) = value;
                Module1.RefreshCarousel(carousel_Ptr);
            }
        }

        public override RectangleF Bounds
        {
            get
            {
                // Mode 0 (BOUNDS_MODE_MAXIMUM) answers from MaxBounds and mode 1 from MinBounds.
                // Any other stored int falls back to base.Bounds.
                if (*((int*) ((byte*) this.Get_Carousel_Ptr() + 828)) == 0)
                {
                    return this.MaxBounds;
                }
                if (*((int*) ((byte*) this.Get_Carousel_Ptr() + 828)) == 1)
                {
                    return this.MinBounds;
                }
                return base.Bounds;
            }
            set
            {
                // The setter writes the rectangle that matches the current mode and then
                // base.Bounds in every case. For modes 0 and 1 the two therefore stay equal; for
                // any other mode only base.Bounds changes.
                switch (*((int*) ((byte*) this.Get_Carousel_Ptr() + 828)))
                {
                    case 0:
                        this.MaxBounds = value;
                        break;

                    case 1:
                        this.MinBounds = value;
                        break;
                }
                base.Bounds = value;
            }
        }

        public override RectangleF WorldBounds
        {
            get
            {
                // Before the base computes world bounds, the Bounds setter reloads base.Bounds
                // from the mode's rectangle, so a direct edit of MaxBounds or MinBounds is picked
                // up here.
                switch (*((int*) ((byte*) this.Get_Carousel_Ptr() + 828)))
                {
                    case 0:
                        this.Bounds = this.MaxBounds;
                        break;

                    case 1:
                    {
                        RectangleF minBounds = this.MinBounds;
                        this.Bounds = minBounds;
                        break;
                    }
                }
                return base.WorldBounds;
            }
            set
            {
                // The base is updated first because the mode rectangle is then copied from
                // base.Bounds, which holds the new world bounds only after this assignment.
                base.WorldBounds = value;
                switch (*((int*) ((byte*) this.Get_Carousel_Ptr() + 828)))
                {
                    case 0:
                    {
                        RectangleF bounds = base.Bounds;
                        this.MaxBounds = bounds;
                        break;
                    }
                    case 1:
                    {
                        RectangleF ef2 = base.Bounds;
                        this.MinBounds = ef2;
                        break;
                    }
                }
            }
        }

        public unsafe Color FrontColor
        {
            get
            {
                // Same conversion as ActiveColor, from the RGBA value at 0x27c.
                return Color.FromArgb((int) Module1.PackRgbaColor((RGBAClass*) ((byte*) this.Get_Carousel_Ptr() + 0x27c)));
            }
        }

        public float FrontScale
        {
            get
            {
                float num = *((float*) ((byte*) this.Get_Carousel_Ptr() + 0x270));
                return num;
            }
            set
            {
                Module1.SetCarouselFrontScale(this.Get_Carousel_Ptr(), value);
            }
        }

        public uint FrontItems
        {
            get
            {
                return (uint) *((int*) ((byte*) this.Get_Carousel_Ptr() + 0x310));
            }
            set
            {
                GUICarouselClass* carousel_Ptr = this.Get_Carousel_Ptr();
                *((int*) ((byte*) carousel_Ptr + 0x310)) = (int) value;
                Module1.RefreshCarousel(carousel_Ptr);
            }
        }

        public bool HasArrows
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                // Any nonzero byte at 0x314 counts as true. The setter goes through
                // Module1.SetCarouselHasArrows and then the arrow change handler.
                return *((byte*) this.Get_Carousel_Ptr() + 0x314) != 0;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                Module1.SetCarouselHasArrows(this.Get_Carousel_Ptr(), value);
                this.Handle_Arrow_Properties_Change();
            }
        }

        /// <summary>
        /// A plain int field at 0x320, with no refresh after a write; MinIcons at 0x31c is handled
        /// the same way.
        /// </summary>
        public uint MaxIcons
        {
            get
            {
                return (uint) *((int*) ((byte*) this.Get_Carousel_Ptr() + 0x320));
            }
            set
            {
                *((int*) ((byte*) this.Get_Carousel_Ptr() + 0x320)) = (int) value;
            }
        }

        /// <summary>
        /// The four floats are contiguous: X, Y, Width and Height sit at 0x260, 0x264, 0x268 and
        /// 620 (0x26c). The getter returns a struct copy, so changing the returned value leaves
        /// native memory untouched; assign a whole rectangle back instead.
        /// </summary>
        public RectangleF MaxBounds
        {
            get
            {
                RectangleF ef = new RectangleF();
                ef.X = *((float*) ((byte*) this.Get_Carousel_Ptr() + 0x260));
                ef.Y = *((float*) ((byte*) this.Get_Carousel_Ptr() + 0x264));
                ef.Width = *((float*) ((byte*) this.Get_Carousel_Ptr() + 0x268));
                ef.Height = *((float*) ((byte*) this.Get_Carousel_Ptr() + 620));
                return ef;
            }
            set
            {
                *((float*) ((byte*) this.Get_Carousel_Ptr() + 0x260)) = value.X;
                *((float*) ((byte*) this.Get_Carousel_Ptr() + 0x264)) = value.Y;
                *((float*) ((byte*) this.Get_Carousel_Ptr() + 0x268)) = value.Width;
                *((float*) ((byte*) this.Get_Carousel_Ptr() + 620)) = value.Height;
            }
        }

        public uint MinIcons
        {
            get
            {
                return (uint) *((int*) ((byte*) this.Get_Carousel_Ptr() + 0x31c));
            }
            set
            {
                *((int*) ((byte*) this.Get_Carousel_Ptr() + 0x31c)) = (int) value;
            }
        }

        /// <summary>
        /// Same layout as MaxBounds, one rectangle earlier: 0x250, 0x254, 600 (0x258) and 0x25c.
        /// </summary>
        public RectangleF MinBounds
        {
            get
            {
                RectangleF ef = new RectangleF();
                ef.X = *((float*) ((byte*) this.Get_Carousel_Ptr() + 0x250));
                ef.Y = *((float*) ((byte*) this.Get_Carousel_Ptr() + 0x254));
                ef.Width = *((float*) ((byte*) this.Get_Carousel_Ptr() + 600));
                ef.Height = *((float*) ((byte*) this.Get_Carousel_Ptr() + 0x25c));
                return ef;
            }
            set
            {
                *((float*) ((byte*) this.Get_Carousel_Ptr() + 0x250)) = value.X;
                *((float*) ((byte*) this.Get_Carousel_Ptr() + 0x254)) = value.Y;
                *((float*) ((byte*) this.Get_Carousel_Ptr() + 600)) = value.Width;
                *((float*) ((byte*) this.Get_Carousel_Ptr() + 0x25c)) = value.Height;
            }
        }

        public CarouselBoundsMode BoundsMode
        {
            get
            {
                return (CarouselBoundsMode) (*((int*) ((byte*) this.Get_Carousel_Ptr() + 828)));
            }
            // The mode is stored before Bounds is assigned because the Bounds setter picks its
            // target rectangle from the stored mode. In the reverse order, switching from minimum
            // to maximum would write MaxBounds into MinBounds. A value outside the two enum
            // members is stored but leaves Bounds untouched.
            set
            {
                *((int*) ((byte*) this.Get_Carousel_Ptr() + 828)) = (int) value;
                switch (value)
                {
                    case CarouselBoundsMode.BOUNDS_MODE_MAXIMUM:
                    {
                        RectangleF maxBounds = this.MaxBounds;
                        this.Bounds = maxBounds;
                        break;
                    }
                    case CarouselBoundsMode.BOUNDS_MODE_MINIMUM:
                    {
                        RectangleF minBounds = this.MinBounds;
                        this.Bounds = minBounds;
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// A direct float at 0x2ac with no refresh call after a write.
        /// </summary>
        public float ScrollSpeed
        {
            get
            {
                float num = *((float*) ((byte*) this.Get_Carousel_Ptr() + 0x2ac));
                return num;
            }
            set
            {
                *((float*) ((byte*) this.Get_Carousel_Ptr() + 0x2ac)) = value;
            }
        }

        public bool Scaling
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return *((byte*) this.Get_Carousel_Ptr() + 0x328) != 0;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                // Writes the byte at 0x328 as a bool and then refreshes the carousel; the getter
                // accepts any nonzero byte as true.
                GUICarouselClass* carousel_Ptr = this.Get_Carousel_Ptr();
                *((bool*) ((byte*) carousel_Ptr + 0x328)) = value;
                Module1.RefreshCarousel(carousel_Ptr);
            }
        }

        /// <summary>
        /// A direct byte at 0x2dd; unlike ShowBackground, the setter makes no refresh call.
        /// </summary>
        public bool PreserveChildBounds
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return *((byte*) this.Get_Carousel_Ptr() + 0x2dd) != 0;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                *((bool*) ((byte*) this.Get_Carousel_Ptr() + 0x2dd)) = value;
            }
        }

        public bool ShowBackground
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return *((byte*) this.Get_Carousel_Ptr() + 0x304) != 0;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                // Writes the byte at 0x304 and then calls RefreshCarousel on the same pointer.
                GUICarouselClass* carousel_Ptr = this.Get_Carousel_Ptr();
                *((bool*) ((byte*) carousel_Ptr + 0x304)) = value;
                Module1.RefreshCarousel(carousel_Ptr);
            }
        }

        public void Set_Background_Margins(int x, int y)
        {
            // Passes both margins unchanged to Module1.SetCarouselBackgroundMargins; no refresh or
            // arrow handler runs afterwards.
            Module1.SetCarouselBackgroundMargins(this.Get_Carousel_Ptr(), x, y);
        }

        public void Set_Arrow_Properties_From_Quad(uint component)
        {
            // Hands the uint component value to Module1.SetCarouselArrowPropertiesFromQuad. Unlike
            // the other arrow methods, it does not call Handle_Arrow_Properties_Change afterwards.
            Module1.SetCarouselArrowPropertiesFromQuad(this.Get_Carousel_Ptr(), component);
        }

        public void Set_Arrows_From_Properties([MarshalAs(UnmanagedType.U1)] bool force)
        {
            // force is passed through unchanged; the arrow change handler runs only after the
            // native call returns.
            Module1.SetCarouselArrowsFromProperties(this.Get_Carousel_Ptr(), force);
            this.Handle_Arrow_Properties_Change();
        }

        public void Reset_Arrows()
        {
            Module1.ResetCarouselArrows(this.Get_Carousel_Ptr());
            this.Handle_Arrow_Properties_Change();
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Preserve_World_Bounds_On_Removal()
        {
            // Always false for a carousel, overriding the base answer.
            return false;
        }

        protected GUICarouselClass* Get_Carousel_Ptr()
        {
            // Reinterprets the base Component pointer as a carousel; each property calls this on
            // every access rather than caching the pointer.
            return (GUICarouselClass*) this.Component;
        }

        public enum CarouselBoundsMode
        {
            /// <summary>
            /// These values match the raw ints that Bounds and WorldBounds test at offset 828: 0
            /// means maximum and 1 means minimum.
            /// </summary>
            BOUNDS_MODE_MINIMUM = 1,
            BOUNDS_MODE_MAXIMUM = 0
        }
    }
}
