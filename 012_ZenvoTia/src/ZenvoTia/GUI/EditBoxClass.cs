/*
 * Wraps a native edit box whose flags are single bytes at offsets 698 to 702 and whose text limit
 * is a 16-bit value at offset 696, while texture handling goes to the frame whose pointer is at
 * offset 644. Some setters write bytes directly and others call native GUIEditBox functions.
 * PasswordBox, TextureSet and Justification follow their write with a further call: a display-text
 * update, Set_Natural_Height, or an action-frame request. Every access recasts Component, so
 * values reflect current native state.
 */
using System;

namespace ZenvoTia.GUI
{
    [Serializable]
    [EditorDrawn("Edit Box", "icon_edit")]
    public partial class EditBoxClass : ComponentClass
    {
        public unsafe TextClass.JustifyType Justification
        {
            get
            {
                return (TextClass.JustifyType)GUIEditBox_Get_Justification(Get_Edit_Box_Ptr());
            }
            set
            {
                GUIEditBox_Set_Justification(Get_Edit_Box_Ptr(), (GUIFontClass.JustifyType)value);
                // After the native set, an action frame is requested on the same component.
                component_Req_Action_Frame((GUIGenericComponentClass*)Get_Edit_Box_Ptr());
            }
        }

        public unsafe bool PasswordBox
        {
            get
            {
                return *(byte*)((long)Get_Edit_Box_Ptr() + 702L) > 0;
            }
            set
            {
                var ptr = Get_Edit_Box_Ptr();
                *(bool*)((long)ptr + 702L) = value;
                // GUIEditBox_Update_Display_Text runs right after the flag write, with true, so
                // the display text is regenerated from the new flag value.
                GUIEditBox_Update_Display_Text(ptr, true);
            }
        }

        public unsafe bool Multiline
        {
            get
            {
                return *(byte*)((long)Get_Edit_Box_Ptr() + 699L) > 0;
            }
            set
            {
                // Goes through a native call rather than writing byte 699 directly, unlike the
                // Numeric and AcceptsReturn setters.
                GUIEditBox_Enable_Multiline_Support(Get_Edit_Box_Ptr(), value);
            }
        }

        public unsafe bool Numeric
        {
            get
            {
                return *(byte*)((long)Get_Edit_Box_Ptr() + 701L) > 0;
            }
            set
            {
                *(bool*)((long)Get_Edit_Box_Ptr() + 701L) = value;
            }
        }

        public unsafe bool Editable
        {
            get
            {
                return *(byte*)((long)Get_Edit_Box_Ptr() + 698L) > 0;
            }
            set
            {
                GUIEditBox_Set_Editable(Get_Edit_Box_Ptr(), value);
            }
        }

        public unsafe bool AcceptsReturn
        {
            get
            {
                return *(byte*)((long)Get_Edit_Box_Ptr() + 700L) > 0;
            }
            set
            {
                *(bool*)((long)Get_Edit_Box_Ptr() + 700L) = value;
            }
        }

        public unsafe int TextLimit
        {
            get
            {
                // Stored as a signed 16-bit value and widened to int on read.
                return *(short*)((long)Get_Edit_Box_Ptr() + 696L);
            }
            set
            {
                var ptr = Get_Edit_Box_Ptr();
                int num = value;
                // Clamps into 0..32767 so the value fits the short field. For example, -5 and 0
                // both store 0, 40000 stores 32767, and 100 stores 100 unchanged.
                if (value <= 0)
                {
                    num = 0;
                }
                else if (value > 32767)
                {
                    num = 32767;
                }
                *(short*)((long)ptr + 696L) = (short)num;
            }
        }

        /// <summary>
        /// Each call builds a fresh FrameClass wrapper around the frame pointer read as 32 bits
        /// from offset 644.
        /// </summary>
        public override unsafe string[] AvailableTextureSets => new FrameClass((GUIGenericComponentClass*)*(int*)((long)Get_Edit_Box_Ptr() + 644L)).AvailableTextureSets;

        public override unsafe string TextureSet
        {
            set
            {
                new FrameClass((GUIGenericComponentClass*)*(int*)((long)Get_Edit_Box_Ptr() + 644L)).TextureSet = value;
                // Set_Natural_Height runs only after the frame's texture set changes; the getter
                // has no such follow-up.
                Set_Natural_Height();
            }
            get
            {
                return new FrameClass((GUIGenericComponentClass*)*(int*)((long)Get_Edit_Box_Ptr() + 644L)).TextureSet;
            }
        }

        protected unsafe GUIEditBoxClass* Get_Edit_Box_Ptr()
        {
            return (GUIEditBoxClass*)Component;
        }
    }
}
