namespace ZenvoTia.GUI
{
    public partial class EffectClass
    {
        /// <summary>
        /// The named effect of the engine's effects library.
        /// </summary>
        public unsafe EffectClass(string name)
        {
            EffectName = name;
            fixed (char* text = name)
            {
                Effect = nGUI.Effect_Find_Or_Create(text);
            }
        }
    }
}
