/*
 * Models a call to a script method written as "name(arguments);". Parse_Source_Code reads the
 * name, the optional argument list and the closing tokens. Write_Byte_Code emits the arguments'
 * code, then VMCallMethod with the method's index from the script rule. CheckForErrors confirms
 * the method still exists and re-checks the arguments. SetupDisplay fills an empty argument box
 * with the method's parameter names.
 */
using System.IO;
using System.Xml;
using System.Text;
using ClickScript.Edit;
using ClickScript.Sym;

using ClickScript.Rules.Expressions;

namespace ClickScript.Rules
{
    public class csCallMethodRuleClass : csPredefinedCommandRuleClass
    {
        private csSourceLabel MethodLabel;
        private csSourceLabel LeftParenLabel;
        private csStubParameterListRuleClass Parameters;
        private csSourceLabel RightParenLabel;
        private csSourceLabel SemicolonLabel;

        public csCallMethodRuleClass(csRuleClass parent_rule, string method_name) : base(parent_rule)
        {
            // The label text given here is replaced two lines below by Name, so Setup_Drag_Drop
            // receives the real method name.
            MethodLabel = new csSourceLabel(this, "method_name", csLanguageItem.PlacementEnum.kBelow);

            LeftParenLabel = new csSourceLabel(this, "(");
            RightParenLabel = new csSourceLabel(this, ")");
            SemicolonLabel = new csSourceLabel(this, ";");

            Name = method_name;
            Setup_Drag_Drop(MethodLabel, Name);

            // The constructor always creates a parameter stub, but Parse_Source_Code can overwrite
            // it with the parser's result.
            Parameters = new csStubParameterListRuleClass(this, method_name);
        }

        public string Name
        {
            get
            {
                return MethodLabel.Text;
            }
            set
            {
                MethodLabel.Text = value; 
            }
        }

        public static string Category
        {
            get
            {
                return "Methods";
            }
        }
        
        public static csRuleClass Parse_Source_Code(csRuleClass parent_rule, bool allow_semantic_errors)
        {
            csToken token = csTokenizer.the.Get();
            csCallMethodRuleClass rule = new csCallMethodRuleClass(parent_rule, token.GetString());
            // The current token must be the method name when parsing starts; it is read and then
            // skipped.
            csTokenizer.the.Next();  // skip the method name

            if (!csRuleClass.Skip_Token(csToken.Tokens.kLeftParen, "Expected '(' after the method name"))
            {
                return null;
            }

            // Arguments are parsed only when the next token is not ')', so "f();" keeps the empty
            // stub from the constructor.
            if (csTokenizer.the.Get().Code != csToken.Tokens.kRightParen)
            {
                // The cast passes along a null result from the parameter parser, which leaves
                // Parameters null; SetupDisplay and Write_Byte_Code handle that case.
                rule.Parameters = (csStubParameterListRuleClass)csStubParameterListRuleClass.Parse_Source_Code(rule, allow_semantic_errors, rule.Name);
            }

            if (!csRuleClass.Skip_Token(csToken.Tokens.kRightParen, "Expected ')' after the method parameter list"))
            {
                return null;
            }

            if (!csRuleClass.Skip_Token(csToken.Tokens.kSemiColon, "Expected ';' at the end of the command"))
            {
                return null;
            }

            return rule;
        }

        public override void Write_Byte_Code(BinaryWriter buffer, csCompilerSymbolTable symbol_table, XmlDocument xml_doc, XmlNode node)
        {
            // Argument code is written before the call opcode, so the argument values precede
            // VMCallMethod in the buffer.
            if (Parameters != null)
            {
                Parameters.Write_Byte_Code(buffer, symbol_table, xml_doc, node);
            }

            // Code Generation
            XmlNode method_node = Create_Code_Offset_XML_Node(xml_doc, "VMCallMethod", buffer);
            node.AppendChild(method_node);

            // The method is resolved by name to an index at compile time; only that integer is
            // written after the opcode.
            int symbol_index = ParentRule.Get_Script_Rule().Get_Method_Index(Name);

            buffer.Write(csXMLEnumerations.OpCodes.Get("VMCallMethod"));  // function call
            buffer.Write(symbol_index);
        }

        public override bool CheckForErrors()
        {
            // A missing method is reported on the method label, for example after the method is
            // renamed.
            csMethodClass method = Get_Script_Rule().Get_Method(Name);
            if (method == null)
            {
                MethodLabel.ErrorText = "This method doesn't exist, maybe it's been deleted or renamed?";
            }

            // The argument list is re-validated against the current method definition each time
            // this check runs.
            Parameters.CheckForErrors();

            return (MethodLabel.Error || Parameters.Error);
        }

        public override void SetupDisplay(csEditContextClass edit_context)
        {
            csMethodClass method = ParentRule.Get_Script_Rule().Get_Method(Name);

            Items.Add(MethodLabel);
            Items.Add(LeftParenLabel);

            // With no parsed arguments and a known method, the box is pre-filled with the
            // parameter names; parameters a, b and c give "a, b, c".
            if (Parameters == null && method != null && method.ParameterList.Count > 0)
            {
                string param_list = method.ParameterList[0].Name;
                for (int i = 1; i < method.ParameterList.Count; ++i)
                {
                    param_list += ", " + method.ParameterList[i].Name;
                }
                Parameters = new csStubParameterListRuleClass(this, Name);
                Parameters.Value = param_list;
            }
            
            // Otherwise an empty stub is created, so Items never receives a null entry.
            if (Parameters == null)
            {
                Parameters = new csStubParameterListRuleClass(this, Name);
            }

            Items.Add(Parameters);
            Items.Add(RightParenLabel);
            Items.Add(SemicolonLabel);
            base.SetupDisplay(edit_context);
        }

    }
}
