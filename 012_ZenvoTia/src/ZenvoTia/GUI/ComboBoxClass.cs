/*
 * Exposes a native combo box to managed code by reading and writing fields of its component
 * pointer at fixed byte offsets, or by calling native GUIComboBox functions for justification.
 * Each property recasts Component through Get_Combo_Box_Ptr, so every read sees live native state
 * and nothing is cached here. Texture sets and slider bounds come from the list box whose pointer
 * sits at offset 572, reached through ManagedWrapperFactory.
 */
using System;
using System.Drawing;

namespace ZenvoTia.GUI
{
    [Serializable]
    [EditorDrawn("Combo Box", "icon_combo")]
    public class ComboBoxClass : ComponentClass
    {
        /// <summary>
        /// Combo boxes reuse the edit box default height rather than defining their own.
        /// </summary>
        public static int DefaultHeight => EditBoxClass.DefaultHeight;

        public unsafe bool ListBoxHidden
        {
            get
            {
                // Any nonzero byte reads as true; this flag and ShowDropdown at offset 615 have
                // getters only.
                return *(byte*)((long)Get_Combo_Box_Ptr() + 614L) > 0;
            }
        }

        public unsafe TextClass.JustifyType Justification
        {
            get
            {
                return (TextClass.JustifyType)GUIComboBox_Get_Justification(Get_Combo_Box_Ptr());
            }
            set
            {
                GUIComboBox_Set_Justification(Get_Combo_Box_Ptr(), (GUIFontClass.JustifyType)value);
            }
        }

        public override unsafe string[] AvailableTextureSets
        {
            get
            {
                // Texture sets come from the list box at offset 572; that pointer goes through the
                // wrapper that ManagedWrapperFactory gives for it, cast to ListBoxClass.
                return ((ListBoxClass)ManagedWrapperFactory.Create_Component(*(int*)((long)Get_Combo_Box_Ptr() + 572L))).AvailableTextureSets;
            }
        }

        public override string TextureSet => base.TextureSet;

        public unsafe bool OpenUp
        {
            get
            {
                return *(byte*)((long)Get_Combo_Box_Ptr() + 616L) > 0;
            }
            // Writes the byte at 616 directly with no native call, so unlike some other setters no
            // action frame is requested.
            set
            {
                *(bool*)((long)Get_Combo_Box_Ptr() + 616L) = value;
            }
        }

        public unsafe bool ShowDropdown
        {
            get
            {
                return *(byte*)((long)Get_Combo_Box_Ptr() + 615L) > 0;
            }
        }

        public unsafe int MaxItems
        {
            get
            {
                // Plain 32-bit read at offset 580 with no clamping or conversion.
                return *(int*)((long)Get_Combo_Box_Ptr() + 580L);
            }
        }

        public override unsafe RectangleF SliderBarBounds
        {
            get
            {
                // Same delegation as AvailableTextureSets: a wrapper for the list box pointer at
                // offset 572, cast to ListBoxClass.
                return ((ListBoxClass)ManagedWrapperFactory.Create_Component(*(int*)((long)Get_Combo_Box_Ptr() + 572L))).SliderBarBounds;
            }
        }

        protected unsafe GUIComboBoxClass* Get_Combo_Box_Ptr()
        {
            return (GUIComboBoxClass*)Component;
        }
    }
}
