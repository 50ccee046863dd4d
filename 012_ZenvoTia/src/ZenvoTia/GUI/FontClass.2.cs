namespace ZenvoTia.GUI
{
    public partial class FontClass
    {
        /// <summary>
        /// The font's name in the engine's font library.
        /// </summary>
        public unsafe string Name
        {
            get
            {
                return ComponentClass.Managed_String(Module1.FontGetName(Get_Font()));
            }
        }
    }
}
