namespace ZenvoTia.GUI
{
    public partial class ListBoxClass
    {
        /// <summary>
        /// Fills a new list box with the rows an editor shows before any are authored.
        /// </summary>
        protected unsafe void Add_Default_Rows_To_Listbox()
        {
            for (int i = 0; i < 3; i++)
            {
                Module1.ListBoxAddRow(Get_List_Box_Ptr());
            }
        }

        /// <summary>
        /// The component in the given row and column, or null when there is none.
        /// </summary>
        public unsafe ComponentClass Get_Entry_Component(string row_name, string column_name)
        {
            GUIListBoxClass.RowClass* row = Module1.ListBoxGetRow(Get_List_Box_Ptr(), Native_String(row_name));
            if (row == null)
            {
                return null;
            }
            GUIDisplayItemClass* item = Module1.RowGetItem(row, Native_String(column_name));
            return item == null ? null : ManagedWrapperFactory.Create_Component((long) Module1.DisplayItemGetComponent(item));
        }
    }
}
