/*
 * Exposes a native icon button component: check state, checkability, radio behaviour and an
 * alpha-test collision bit, all through Get_Icon_Button_Ptr. Changes to check state and radio mode
 * go through Module1 button functions, which take the pointer reinterpreted as GUIButtonBase*.
 * Default sizes are static and come from the GUI system's component manager for GUI_ICON_BUTTON.
 */
namespace ZenvoTia.GUI
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [EditorDrawn("Icon Button", "icon_icon"), Serializable]
    public unsafe class IconButtonClass : ComponentClass
    {
        public unsafe IconButtonClass(GUIGenericComponentClass* component) : base(component)
        {
        }

        public IconButtonClass() : base(GUIComponentType.GUI_ICON_BUTTON)
        {
        }

        public CheckStateEnum CheckState
        {
            get
            {
                // Reads the int at 0x1ec and casts it straight to CheckStateEnum.
                return (CheckStateEnum) (*((int*) ((byte*) this.Get_Icon_Button_Ptr() + 0x1ec)));
            }
            set
            {
                // A numeric cast between the two enums, so each CheckStateEnum value maps to the
                // ButtonCheckState with the same number. The two bool arguments are passed as true
                // and false.
                ButtonCheckState bType = (ButtonCheckState) value;
                Module1.SetButtonCheckState((GUIButtonBase*) this.Get_Icon_Button_Ptr(), bType, true, false);
            }
        }

        public static unsafe int DefaultHeight
        {
            get
            {
                GUIComponentType gt = GUIComponentType.GUI_ICON_BUTTON;
                // Looks up the component manager for GUI_ICON_BUTTON at index 0 and casts its
                // default height to int; DefaultWidth below repeats the lookup for the width.
                GUIComponentManager* pCmp = Module1.GetComponentManager(Module1.GetGUISystem(), gt, 0);
                return (int) Module1.GetDefaultHeight(pCmp);
            }
        }

        public static unsafe int DefaultWidth
        {
            get
            {
                GUIComponentType gt = GUIComponentType.GUI_ICON_BUTTON;
                GUIComponentManager* pCmp = Module1.GetComponentManager(Module1.GetGUISystem(), gt, 0);
                return (int) Module1.GetDefaultWidth(pCmp);
            }
        }

        public bool Checkable
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                // Any nonzero byte at 0x1e9 reads as true; the setter writes it directly with no
                // Module1 call.
                return *((byte*) this.Get_Icon_Button_Ptr() + 0x1e9) != 0;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                *((bool*) ((byte*) this.Get_Icon_Button_Ptr() + 0x1e9)) = value;
            }
        }

        public bool IsRadioButton
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                // Reads the byte at 0x1f0 directly but writes through
                // Module1.SetButtonIsRadioButton.
                return *((byte*) this.Get_Icon_Button_Ptr() + 0x1f0) != 0;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                Module1.SetButtonIsRadioButton((GUIButtonBase*) this.Get_Icon_Button_Ptr(), value);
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

        public bool UseAlphaTestCollision
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                // The flag is bit 2 (mask 4) of the byte at 0xba, and the other seven bits belong
                // to other state.
                return ((*((byte*) this.Get_Icon_Button_Ptr() + 0xba) >> 2) & 1) != 0;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                GUIIconButtonClass* iconButton_Ptr = this.Get_Icon_Button_Ptr();
                *((sbyte*) ((byte*) iconButton_Ptr + 0xba)) = (sbyte) (((((value ? 1 : 0) << 2) ^ *((byte*) iconButton_Ptr + 0xba)) & 4) ^ *((byte*) iconButton_Ptr + 0xba));
            }
        }

        protected GUIIconButtonClass* Get_Icon_Button_Ptr()
        {
            return (GUIIconButtonClass*) this.Component;
        }
    }
}
