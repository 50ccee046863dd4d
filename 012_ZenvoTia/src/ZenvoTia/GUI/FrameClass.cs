/*
 * Wraps a native frame component. Its tiling and drag options are bits of one flag byte at offset
 * 588: bit 0 is exterior tiling, bit 1 interior tiling, bits 3 and 4 partial tiles, bit 5
 * group-size resizing, and bit 6 drag frame. The four pixel margins are floats at offsets 616 to
 * 628. Instances either wrap an existing pointer, as edit and list boxes do for their inner
 * frames, or create a new Frame component. Most setters request an action frame after writing, but
 * the partial-tile and drag-frame setters do not.
 */
using System;

namespace ZenvoTia.GUI
{
    [Serializable]
    [EditorDrawn("Frame", "icon_frame")]
    public class FrameClass : ComponentClass
    {
        /// <summary>
        /// Attaches to an existing native component without creating one; edit and list boxes use
        /// this to reach their inner frame.
        /// </summary>
        public unsafe FrameClass(GUIGenericComponentClass* component) : base(component)
        {
        }

        /// <summary>
        /// Creates a new native component of type Frame through the base constructor.
        /// </summary>
        public FrameClass() : base(GUIComponentType.Frame)
        {
        }

        public override string TextureSet => base.TextureSet;

        public unsafe bool TileInterior
        {
            get
            {
                return (*(byte*)((long)Get_Frame_Ptr() + 588L) >> 1 & 1) > 0;
            }
            set
            {
                int num = (value ? 1 : 0);
                var ptr = Get_Frame_Ptr();
                *(byte*)((long)ptr + 588L) = (byte)(((num << 1 ^ *(byte*)((long)ptr + 588L)) & 2) ^ *(byte*)((long)ptr + 588L));
                component_Req_Action_Frame((GUIGenericComponentClass*)Get_Frame_Ptr());
            }
        }

        public unsafe bool TileExterior
        {
            get
            {
                return (*(byte*)((long)Get_Frame_Ptr() + 588L) & 1) > 0;
            }
            set
            {
                int num = (value ? 1 : 0);
                var ptr = Get_Frame_Ptr();
                *(byte*)((long)ptr + 588L) = (byte)(((*(byte*)((long)ptr + 588L) ^ num) & 1) ^ *(byte*)((long)ptr + 588L));
                component_Req_Action_Frame((GUIGenericComponentClass*)Get_Frame_Ptr());
            }
        }

        public unsafe bool UsePartialTilesExterior
        {
            get
            {
                return (*(byte*)((long)Get_Frame_Ptr() + 588L) >> 3 & 1) > 0;
            }
            set
            {
                byte* flags = (byte*)((long)Get_Frame_Ptr() + 588L);
                *flags = (byte)(value ? *flags | 8 : *flags & ~8);
            }
        }

        public unsafe bool UsePartialTilesInterior
        {
            get
            {
                return (*(byte*)((long)Get_Frame_Ptr() + 588L) >> 4 & 1) > 0;
            }
            set
            {
                byte* flags = (byte*)((long)Get_Frame_Ptr() + 588L);
                *flags = (byte)(value ? *flags | 16 : *flags & ~16);
            }
        }

        public unsafe bool ResizesByGroupSize
        {
            get
            {
                return (*(byte*)((long)Get_Frame_Ptr() + 588L) >> 5 & 1) > 0;
            }
            set
            {
                GUIFrameClass* ptr = Get_Frame_Ptr();
                int num = (value ? 1 : 0);
                *(byte*)((long)ptr + 588L) = (byte)(((num << 5 ^ *(byte*)((long)ptr + 588L)) & 32) ^ *(byte*)((long)ptr + 588L));
                component_Req_Action_Frame((GUIGenericComponentClass*)Get_Frame_Ptr());
            }
        }

        public unsafe bool IsDragFrame
        {
            get
            {
                return (*(byte*)((long)Get_Frame_Ptr() + 588L) >> 6 & 1) > 0;
            }
            set
            {
                GUIFrameClass* ptr = Get_Frame_Ptr();
                int num = (value ? 1 : 0);
                *(byte*)((long)ptr + 588L) = (byte)(((num << 6 ^ *(byte*)((long)ptr + 588L)) & 64) ^ *(byte*)((long)ptr + 588L));
            }
        }

        /// <summary>
        /// Eligibility is decided natively; the IsDragFrame setter does not consult it before
        /// writing bit 6.
        /// </summary>
        public unsafe bool CanBeADragFrame => GUIFrame_Frame_Can_Be_A_Drag_Frame(Get_Frame_Ptr());

        public unsafe float LeftMarginPixels
        {
            get
            {
                // The margins are raw floats at 616, 620, 624 and 628 (left, top, right, bottom),
                // stored as given with no scaling or clamping.
                return *(float*)((long)Get_Frame_Ptr() + 616L);
            }
            set
            {
                *(float*)((long)Get_Frame_Ptr() + 616L) = value;
                component_Req_Action_Frame((GUIGenericComponentClass*)Get_Frame_Ptr());
            }
        }

        public unsafe float TopMarginPixels
        {
            get
            {
                return *(float*)((long)Get_Frame_Ptr() + 620L);
            }
            set
            {
                *(float*)((long)Get_Frame_Ptr() + 620L) = value;
                component_Req_Action_Frame((GUIGenericComponentClass*)Get_Frame_Ptr());
            }
        }

        public unsafe float RightMarginPixels
        {
            get
            {
                return *(float*)((long)Get_Frame_Ptr() + 624L);
            }
            set
            {
                *(float*)((long)Get_Frame_Ptr() + 624L) = value;
                component_Req_Action_Frame((GUIGenericComponentClass*)Get_Frame_Ptr());
            }
        }

        public unsafe float BottomMarginPixels
        {
            get
            {
                return *(float*)((long)Get_Frame_Ptr() + 628L);
            }
            set
            {
                *(float*)((long)Get_Frame_Ptr() + 628L) = value;
                component_Req_Action_Frame((GUIGenericComponentClass*)Get_Frame_Ptr());
            }
        }

        public unsafe TextureRotation TextureRotationMode
        {
            get
            {
                return (TextureRotation)GUIFrame_Get_Texture_Rotation_Mode(Get_Frame_Ptr());
            }
            set
            {
                // Casts between TextureRotation and OrientationType by underlying value, so both
                // enums need matching numbering.
                GUIFrame_Set_Texture_Rotation_Mode(Get_Frame_Ptr(), (GUITextureDataClass.OrientationType)value);
            }
        }

        protected unsafe GUIFrameClass* Get_Frame_Ptr()
        {
            return (GUIFrameClass*)Component;
        }
    }
}
