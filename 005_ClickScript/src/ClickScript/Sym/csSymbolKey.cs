namespace ClickScript.Sym
{
    /// <summary>
    /// A symbol's name and scope, the key of the symbol table.
    /// </summary>
    public struct csSymbolKey
    {
        public string Name;
        public short Scope;

        public csSymbolKey(string name, short scope)
        {
            Name = name;
            Scope = scope;
        }
    }
}
