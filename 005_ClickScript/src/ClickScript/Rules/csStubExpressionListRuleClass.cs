using System;
using System.IO;
using System.Text;
using System.Xml;

using ClickScript.Edit;
using ClickScript.Sym;

namespace ClickScript.Rules
{
    // This class is used to stub out an expression. When Create Source Code is invoked
    // we will run this data through our parser which will generate an appropriate
    // expression rule.
    public class csStubExpressionListRuleClass : csRuleClass
    {
        /// <summary>
        /// Placeholder for an unedited list; OnBeginEdit treats this exact text as empty.
        /// </summary>
        public const string NoExpressionValue = "my_value_list";

        public int Count
        {
            get
            {
                if (Rule == null)
                {
                    return 0;
                }
                // The cast assumes Rule is always an expression list, as set by the constructor or
                // by Parse_Expression_List.
                return ((csExpressionListClass)Rule).Count;
            }
        }

        public csRuleClass this[int i]
        {
            get
            {
                // Unlike Count, this indexer does not guard a null Rule, so callers must check
                // Count first.
                return ((csExpressionListClass)Rule)[i];
            }
        }

        protected csEditableValue<string> Stub;

        private csRuleClass Rule;

        public csStubExpressionListRuleClass(csRuleClass parent_rule) : base(parent_rule)
        {
            Stub = new csEditableValue<string>(this);
            Stub.OnBeginEdit = OnBeginEdit;
            Stub.OnValueChanged = OnCodeChanged;
            Stub.FieldType = csEditableValue<string>.FieldTypeEnum.kExpression;  // enable expression list here
            Stub.Value = NoExpressionValue;
            Stub.ErrorText = "Must be filled in with a value (expression list).";
        }

        public csStubExpressionListRuleClass(csRuleClass parent_rule, csRuleClass expression_list_rule) : base(parent_rule)
        {
            Stub = new csEditableValue<string>(this);
            StringWriter writer = new StringWriter();
            // Only the written text is used, so the line counter is a throwaway.
            int line = -1;
            expression_list_rule.Write_Source_Code(writer, 0, ref line);
            string code_text = writer.ToString();
            Stub.Value = code_text;
            Stub.OnValueChanged = OnCodeChanged;
            Stub.FieldType = csEditableValue<string>.FieldTypeEnum.kExpression;
            Rule = expression_list_rule;
        }

        // Text has been changed - parse it as a value
        public void OnCodeChanged(string code_text)
        {
            Stub.Error = false;

            if (code_text.Length == 0)
            {
                Rule = null;
                Stub.Value = "my_value";
                Stub.Error = true;
                Stub.ErrorText = "Must be filled in with a value (expression).";
                RequestDisplayUpdate();
                return;
            }

            Setup_Tokenizer_On_String(code_text);
            // Text made only of whitespace yields EOF straight away and leaves no list.
            if (csTokenizer.the.Get().Code == csToken.Tokens.kEOF)
            {
                // no value in the text - definitely not a value list, give up
                Rule = null;
            }
            else
            {
                Rule = csExpressionRuleFactory.Parse_Expression_List(ParentRule, false);
                // Check to see if there is any trailing text that didn't parse, if
                // so the call above to parse_expression() returned an expression rule based on
                // the first (valid part) and we need to report an error.
                csToken illegal_token = csTokenizer.the.Get();
                if (illegal_token.Code != csToken.Tokens.kEOF)
                {
                    string error_text = String.Format("Illegal token \"{0}\" in expression.", illegal_token.GetString());

                    Stub.ErrorText = error_text;
                    csError.the.ReportParseError(error_text, illegal_token);
                    Rule = null;
                    return;
                }
            }

            if (Rule == null)
            {
                // There may be no parsing rule and no error, so report a default error.
                if (csError.the.NumErrors == 0)
                {
                    // Some parse failures record no error; one is reported here so the checks that
                    // follow have an entry to read.
                    csError.the.ReportParseError("Parse Error, expecting a value expression.", csTokenizer.the.Get());
                    Stub.ErrorText = "Parse Error, expecting a value expression.";
                }
                else
                {
                    Stub.ErrorText = csError.the.ErrorList[0].Error;
                    Stub.Error = true;
                }
            }
        }

        public override void Write_Byte_Code(BinaryWriter buffer, csCompilerSymbolTable symbol_table, XmlDocument xml_doc, XmlNode node)
        {
            XmlNode expression_node = Create_Code_Offset_XML_Node(xml_doc, "ExpressionStubRule", buffer);
            node.AppendChild(expression_node);
            // Assumes Rule is set; CheckForErrors reports a null Rule as an error, and that check
            // is expected to run before code generation.
            Rule.Write_Byte_Code(buffer, symbol_table, xml_doc, node);
        }

        public override void Write_Source_Code(TextWriter buffer, int indent, ref int line)
        {
            Line = line;

            if (Rule != null)
            {
                Rule.Write_Source_Code(buffer, indent, ref line);
            }
        }

        public override void SetupDisplay(ClickScript.Edit.csEditContextClass edit_context)
        {
            Items.Add(Stub);
            base.SetupDisplay(edit_context);
        }

        public override void BeginEditing()
        {
            Stub.BeginEditing();
        }

        public void OnBeginEdit()
        {
            // if there are errors in this expression list, highlight the errors and single out the offending
            // offsets.
            if (Stub.Error)
            {
                if ((Stub.Value.Length > 0 && Stub.Value != NoExpressionValue))
                {
                    Setup_Tokenizer_On_String(Stub.Value);
                    Rule = csExpressionRuleFactory.Parse_Expression_List(ParentRule, false);

                    csToken illegal_token = csTokenizer.the.Get();
                    if (illegal_token.Code != csToken.Tokens.kEOF)
                    {
                        string error_text = String.Format("Parsing stopped at this token \"{0}\" in expression list.",
                                                          illegal_token.GetString());
                        csError.the.ReportParseError(error_text, illegal_token);
                        Stub.ErrorText = error_text;
                        Rule = null;
                    }

                    if (csError.the.NumErrors > 0)
                    {
                        // Highlight the specific errors (as much as possible)
                        foreach (csErrorData error in csError.the.ErrorList)
                        {
                            Stub.HighlightError(error.Offset, error.Span);
                        }
                    }
                }
            }
        }

        public override bool CheckForErrors()
        {
            // Re-running the change handler rebuilds Rule and the error list from the current
            // text.
            OnCodeChanged(Stub.Value);
            if (csError.the.NumErrors > 0)
            {
                Stub.ErrorText = csError.the.ErrorList[0].Error;
                return true;
            }

            if (Rule == null)
            {
                Stub.ErrorText = "Needs to be filled in with a list of values.";
                return true;
            }

            return false;
        }
    }
}
