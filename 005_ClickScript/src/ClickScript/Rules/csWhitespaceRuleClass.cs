namespace ClickScript.Rules
{
    /// <summary>
    /// Base type for rules that hold only layout, with no behaviour of their own.
    /// </summary>
    public abstract class csWhitespaceRuleClass : csRuleClass
    {
        /// <summary>
        /// Base constructor.
        /// </summary>
        /// <param name="parent_rule"></param>
        public csWhitespaceRuleClass(csRuleClass parent_rule)
            : base(parent_rule)
		{
		}
    }
}
