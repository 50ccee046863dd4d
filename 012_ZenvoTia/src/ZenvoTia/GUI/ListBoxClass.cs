/*
 * Wraps a native list box. Its constructors add default rows, set a selection mode and rerun
 * layout, and dispose the wrapper if that setup throws. Tiling options go to the inner frame whose
 * pointer sits at offset 628. Wrap, truncate, shrink and header flags are bits of the byte at
 * offset 845: they are read directly but written through native GUIListBox calls. Row height is
 * converted between scaled pixels and the stored value using the scene's Y scale factor. A byte at
 * offset 864 is set by the SliderBarBounds setter and cleared by Reset_Slider_Bar.
 */
using System;
using System.Drawing;
using ZedGraph;

namespace ZenvoTia.GUI
{
    [Serializable]
    [EditorDrawn("List Box", "icon_list")]
    public partial class ListBoxClass : ComponentClass
    {
        public enum ColumnHeaderType
        {
            None,
            Text,
            Button,
            IconButton
        }

        public enum HeaderStyleType
        {
            None,
            Text,
            Button,
            IconButton
        }

        /// <summary>
        /// With add_default_rows false, this only attaches to the native component. With true, it
        /// does the same setup as the single-pointer constructor, including selection mode 1.
        /// </summary>
        public unsafe ListBoxClass(GUIGenericComponentClass* component, bool add_default_rows) : base(component)
        {
            // protectedFlag becomes true only after setup completes, so the finally block disposes
            // the wrapper exactly when an exception escapes the setup calls.
            bool protectedFlag = false;
            try
            {
                if (add_default_rows)
                {
                    Add_Default_Rows_To_Listbox();
                    GUIListBox_Set_Selection_Mode((GUIListBoxClass*)base.Component, 1, false);
                    GUIListBox_Update_Layout((GUIListBoxClass*)base.Component);
                }

                protectedFlag = true;
            }
            finally
            {
                if (!protectedFlag)
                {
                    base.Dispose(true);
                }
            }
        }

        public unsafe ListBoxClass(GUIGenericComponentClass* component) : base(component)
        {
            bool protectedFlag = false;
            try
            {
                Add_Default_Rows_To_Listbox();
                GUIListBox_Set_Selection_Mode((GUIListBoxClass*)base.Component, 1, false);
                GUIListBox_Update_Layout((GUIListBoxClass*)base.Component);
                protectedFlag = true;
            }
            finally
            {
                if (!protectedFlag)
                {
                    base.Dispose(true);
                }
            }
        }

        /// <summary>
        /// Constructors that take a type create a new native component and use selection mode 0,
        /// whereas the pointer-based ones use 1.
        /// </summary>
        public unsafe ListBoxClass(GUIComponentType component_type) : base(component_type)
        {
            bool protectedFlag = false;
            try
            {
                Add_Default_Rows_To_Listbox();
                GUIListBox_Set_Selection_Mode((GUIListBoxClass*)base.Component, 0, false);
                GUIListBox_Update_Layout((GUIListBoxClass*)base.Component);
                protectedFlag = true;
            }
            finally
            {
                if (!protectedFlag)
                {
                    base.Dispose(true);
                }
            }
        }

        /// <summary>
        /// Same setup as the type constructor, fixed to ListBox and selection mode 0.
        /// </summary>
        public unsafe ListBoxClass() : base(GUIComponentType.ListBox)
        {
            bool protectedFlag = false;
            try
            {
                Add_Default_Rows_To_Listbox();
                GUIListBox_Set_Selection_Mode((GUIListBoxClass*)base.Component, 0, false);
                GUIListBox_Update_Layout((GUIListBoxClass*)base.Component);
                protectedFlag = true;
            }
            finally
            {
                if (!protectedFlag)
                {
                    base.Dispose(true);
                }
            }
        }

        public unsafe int RowHeight
        {
            get
            {
                // The scene pointer is read from offset 20 of the list box and passed along with
                // the system scene to obtain the Y scale factor.
                double num = GUIScene_Get_Scale_Factor_Y(System_GUIScene_Get(), (GUISceneClass*)*(int*)((long)Get_List_Box_Ptr() + 20L));
                // Adding 0.5 before truncation rounds to the nearest integer for positive values.
                // For example, a stored 13.0 at scale 1.5 gives 19.5, then 20.0, then 20 pixels.
                return (int)((double)(*(float*)((long)Get_List_Box_Ptr() + 820L)) * num + 0.5);
            }
            set
            {
                // Inverse of the getter: 30 pixels at scale 1.5 stores 20.0, and the layout is
                // updated afterwards.
                float num = (float)((double)value / GUIScene_Get_Scale_Factor_Y(System_GUIScene_Get(), (GUISceneClass*)*(int*)((long)Get_List_Box_Ptr() + 20L)));
                GUIListBox_Set_Normal_Row_Height(Get_List_Box_Ptr(), num);
                GUIListBox_Update_Layout(Get_List_Box_Ptr());
            }
        }

        public override unsafe string[] AvailableTextureSets
        {
            get
            {
                // Builds a new FrameClass over the frame pointer at offset 628. The tiling
                // properties below do the same, so their setters inherit FrameClass's action-frame
                // behaviour.
                return new FrameClass((GUIGenericComponentClass*)*(int*)((long)Get_List_Box_Ptr() + 628L)).AvailableTextureSets;
            }
        }

        public override string TextureSet => base.TextureSet;

        public unsafe bool TileInterior
        {
            get
            {
                return new FrameClass((GUIGenericComponentClass*)*(int*)((long)Get_List_Box_Ptr() + 628L)).TileInterior;
            }
            set
            {
                new FrameClass((GUIGenericComponentClass*)*(int*)((long)Get_List_Box_Ptr() + 628L)).TileInterior = value;
            }
        }

        public unsafe bool TileExterior
        {
            get
            {
                return new FrameClass((GUIGenericComponentClass*)*(int*)((long)Get_List_Box_Ptr() + 628L)).TileExterior;
            }
            set
            {
                new FrameClass((GUIGenericComponentClass*)*(int*)((long)Get_List_Box_Ptr() + 628L)).TileExterior = value;
            }
        }

        public unsafe bool UsePartialTilesExterior
        {
            get
            {
                return new FrameClass((GUIGenericComponentClass*)*(int*)((long)Get_List_Box_Ptr() + 628L)).UsePartialTilesExterior;
            }
            set
            {
                new FrameClass((GUIGenericComponentClass*)*(int*)((long)Get_List_Box_Ptr() + 628L)).UsePartialTilesExterior = value;
            }
        }

        public unsafe bool UsePartialTilesInterior
        {
            get
            {
                return new FrameClass((GUIGenericComponentClass*)*(int*)((long)Get_List_Box_Ptr() + 628L)).UsePartialTilesInterior;
            }
            set
            {
                new FrameClass((GUIGenericComponentClass*)*(int*)((long)Get_List_Box_Ptr() + 628L)).UsePartialTilesInterior = value;
            }
        }

        public unsafe bool ShrinksToFitElements
        {
            get
            {
                // Reads bit 4 of the flag byte at 845; the setter goes through the native
                // shrink-to-fit call instead of writing the bit.
                return ((*(byte*)((long)Get_List_Box_Ptr() + 845L) & 16) >> 4) != 0;
            }
            set
            {
                GUIListBox_Set_Shrink_To_Fit_Mode(Get_List_Box_Ptr(), value);
            }
        }

        public override unsafe RectangleF SliderBarBounds
        {
            set
            {
                ((SliderBarClass)ManagedWrapperFactory.Create_Component(*(int*)((long)Get_List_Box_Ptr() + 632L))).WorldBounds = value;
                *(sbyte*)((long)Get_List_Box_Ptr() + 864L) = 1;
            }
        }

        public unsafe bool WordWrapList
        {
            get
            {
                // Other bits of byte 845: bit 1 is list wrapping, bit 2 entry wrapping, bit 3
                // truncation and bit 7 header display.
                return ((*(byte*)((long)Get_List_Box_Ptr() + 845L) & 2) >> 1) != 0;
            }
            set
            {
                GUIListBox_Set_Word_Wrap_Mode_List(Get_List_Box_Ptr(), value);
            }
        }

        public unsafe bool WordWrapEntries
        {
            get
            {
                return ((*(byte*)((long)Get_List_Box_Ptr() + 845L) & 4) >> 2) != 0;
            }
            set
            {
                GUIListBox_Set_Word_Wrap_Mode_Entries(Get_List_Box_Ptr(), value);
            }
        }

        public unsafe bool Truncate
        {
            get
            {
                return ((*(byte*)((long)Get_List_Box_Ptr() + 845L) & 8) >> 3) != 0;
            }
            set
            {
                GUIListBox_Set_Truncate_Mode(Get_List_Box_Ptr(), value);
            }
        }

        public unsafe int ColumnCount
        {
            get
            {
                ListVector* columnList = (ListVector*)((long)Get_List_Box_Ptr() + 636L);
                // Counts 4-byte elements from the vector's begin and end pointers at offsets 0 and
                // 4. For example, begin 4096 and end 4108 give 12 >> 2 = 3 columns.
                return (int)((*(int*)((long)columnList + 4L) - *(int*)columnList) >> 2);
            }
        }

        public unsafe bool Get_Show_Headers()
        {
            // Bit 7 is the top bit, so shifting right by 7 leaves only that bit.
            return (*(byte*)((long)Get_List_Box_Ptr() + 845L) >> 7) != 0;
        }

        public unsafe void Set_Show_Headers(bool onoff)
        {
            GUIListBox_Show_Headers(Get_List_Box_Ptr(), onoff);
        }

        public unsafe void Set_Slider_Bar_Position(int pos)
        {
            // The position goes straight to the native scroll index; no range check is done here.
            GUIListBox_Set_Scroll_Index(Get_List_Box_Ptr(), pos);
        }

        public unsafe int Get_Slider_Bar_Position()
        {
            return GUIListBox_Get_Scroll_Index(Get_List_Box_Ptr());
        }

        public unsafe int Get_Slider_Bar_Steps()
        {
            return GUIListBox_Get_Scroll_Steps(Get_List_Box_Ptr());
        }

        /// <summary>
        /// Only clears the byte at 864 that the SliderBarBounds setter sets; the slider bar's
        /// bounds are left unchanged.
        /// </summary>
        public override unsafe void Reset_Slider_Bar()
        {
            *(sbyte*)((long)Get_List_Box_Ptr() + 864L) = 0;
        }

        protected unsafe GUIListBoxClass* Get_List_Box_Ptr()
        {
            return (GUIListBoxClass*)Component;
        }
    }
}
