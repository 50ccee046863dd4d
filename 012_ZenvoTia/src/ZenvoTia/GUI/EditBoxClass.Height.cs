namespace ZenvoTia.GUI
{
    using System.Drawing;

    public partial class EditBoxClass
    {
        public unsafe static int DefaultHeight
        {
            get
            {
                return Module1.nzl(Module1.oga(Module1.jry(), GUIComponentType.GUI_EDIT_BOX, 0));
            }
        }

        /// <summary>
        /// Sets the height to the one the box's font and frame call for.
        /// </summary>
        protected unsafe void Set_Natural_Height()
        {
            RectangleF bounds = this.Bounds;
            bounds.Height = Module1.GUIEditBox_Get_Natural_Height(Get_Edit_Box_Ptr());
            this.Bounds = bounds;
        }
    }
}
