/*
 * Keeps an empty source line as a rule of its own, so that a script parsed and written back keeps
 * its blank lines. In the editor it shows as an empty label, and it adds nothing to the compiled
 * code.
 */
using System.IO;
using System.Xml;

using ClickScript.Edit;
using ClickScript.Sym;

namespace ClickScript.Rules
{
    /// <summary>
    /// An empty line kept in the script; written as the keyword blank_line, it gives no byte code.
    /// </summary>
    public class csBlankLineRuleClass : csWhitespaceRuleClass
    {
        private csSourceLabel BlankLabel;

        public csBlankLineRuleClass(csRuleClass parent_rule) : base(parent_rule)
        {
            BlankLabel = new csSourceLabel(this, "", PlacementEnum.kBelow);
        }

        public static int IdentifyingToken
        {
            get { return csTokenCodeEnum.tcBlankLine; }
        }

        public static string DisplayName
        {
            get { return "blank line"; }
        }

        public static csRuleClass Parse_Source_Code(csRuleClass parent_rule, bool allow_semantic_errors)
        {
            csBlankLineRuleClass rule = new csBlankLineRuleClass(parent_rule);
            // Records the line of the blank-line token and then consumes only that one token;
            // unlike a command, nothing such as ';' has to follow it.
            rule.Line = csTokenizer.the.Get().Line;
            csTokenizer.the.Next();
            return rule;
        }

        public override void Write_Byte_Code(BinaryWriter buffer, csCompilerSymbolTable symbol_table, XmlDocument xml_doc, XmlNode node)
        {
        }

        public override void Write_Source_Code(TextWriter buffer, int indent, ref int line)
        {
            // Each rule starts with CRLF, counted in line, then one tab per indent level, so the
            // keyword sits at the current depth; for example, indent 2 writes
            // "\r\n\t\tblank_line".
            buffer.Write("\r\n");
            line++;
            for (int i = 0; i < indent; i++) buffer.Write("\t");
            buffer.Write("blank_line");
        }

        public override void SetupDisplay(csEditContextClass edit_context)
        {
            // Items is filled here rather than in the constructor, and before the base call.
            Items.Add(BlankLabel);
            base.SetupDisplay(edit_context);
        }
    }
}
