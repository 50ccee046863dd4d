namespace ZenvoTia.GUI
{
    public partial class FontClass
    {
        /// <summary>
        /// The named font of the engine's font library.
        /// </summary>
        public unsafe FontClass(string name)
        {
            fixed (char* text = name)
            {
                Font = nGUI.Font_Find_Or_Create(text);
            }
        }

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
