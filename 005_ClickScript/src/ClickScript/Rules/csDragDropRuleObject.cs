/*
 * Bundles a name with a parent rule and a rule, all set by the constructor and kept in public
 * fields.
 */
namespace ClickScript.Rules
{
    public class csDragDropRuleObject
    {
        public string Name;
        public csRuleClass Parent;
        public csRuleClass Rule;

        public csDragDropRuleObject(string name, csRuleClass parent, csRuleClass rule)
        {
            this.Name = name;
            this.Parent = parent;
            this.Rule = rule;
        }
    }
}
