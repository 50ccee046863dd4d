/*
 * Holds an expression as editable text and re-parses it into Rule whenever the text changes. Each
 * parse first loads the shared tokenizer with Setup_Tokenizer_On_String, then reads results and
 * messages from the shared csError list. ReturnType, Write_Byte_Code and Write_Source_Code all
 * delegate to Rule once a parse has succeeded. A missing expression is allowed only when the
 * parent is a variable declaration.
 */
using System;
using System.IO;
using ClickScript.Edit;
using ClickScript.Sym;
using System.Xml;

namespace ClickScript.Rules
{
    // This class is used to stub out an expression. When Create Source Code is invoked
    // we will run this data through our parser which will generate an appropriate
    // expression rule.
    public class csStubExpressionRuleClass : csRuleClass
    {
        /// <summary>
        /// This placeholder marks an unfilled stub; OnBeginEdit and CheckForErrors treat it like
        /// empty text and do not parse it.
        /// </summary>
        public const string NoExpressionValue = "my_value";

        protected csEditableValue<string> Stub;

        private csRuleClass Rule;

        public csStubExpressionRuleClass(csRuleClass parent_rule) : base(parent_rule)
        {
            Stub = new csEditableValue<string>(this);
            Stub.Value = NoExpressionValue;
            Stub.ErrorText = "Must be filled in with a value (expression).";
            Stub.OnBeginEdit = OnBeginEdit;
            Stub.OnValueChanged = OnCodeChanged;
            Stub.FieldType = csEditableValue<string>.FieldTypeEnum.kExpression;
        }

        /// <summary>
        /// This constructor wraps an already parsed rule: it renders that rule to text at indent 0
        /// so the box shows the same expression.
        /// </summary>
        public csStubExpressionRuleClass(csRuleClass parent_rule, csRuleClass expression_rule) : base(parent_rule)
        {
            Stub = new csEditableValue<string>(this);
            StringWriter writer = new StringWriter();
            int line = -1;
            expression_rule.Write_Source_Code(writer, 0, ref line);
            string code_text = writer.ToString();
            Stub.Value = code_text;
            Stub.OnValueChanged = OnCodeChanged;
            Stub.FieldType = csEditableValue<string>.FieldTypeEnum.kExpression;
            Rule = expression_rule;
        }

        /// <summary>
        /// Write-only: callers can set the displayed text but read results through Rule and
        /// ReturnType.
        /// </summary>
        public string Value
        {
            set
            {
                Stub.Value = value;
            }
        }

        public override csValueType ReturnType
        {
            get
            {
                // Until a parse succeeds, the type is kTypeUnknown, which the assignment rule
                // compares against the variable's type.
                if (Rule != null)
                {
                    return Rule.ReturnType;
                }
                return csValueType.kTypeUnknown;
            }
        }

        // Text has been changed - parse it as a value 
        public void OnCodeChanged(string code_text)
        {
            // The error flag is cleared first, so only the failure paths below mark this stub as
            // wrong.
            Stub.Error = false;

            // Empty text restores the placeholder, marks an error and requests a redraw, since the
            // displayed value changed.
            if (code_text.Length == 0)
            {
                Rule = null;
                Stub.Value = NoExpressionValue;
                Stub.Error = true;
                Stub.ErrorText = "Must be filled in with a value (expression).";
                RequestDisplayUpdate();
                return;
            }

            // The tokenizer is shared, so it must be loaded with this text before the parser runs.
            Setup_Tokenizer_On_String(code_text);
            Rule = csExpressionRuleFactory.Parse_Expression(ParentRule, false);

            // Check to see if there is any trailing text that didn't parse, if
            // so the call above to parse_expression() returned an expression rule based on
            // the first (valid part) and we need to report an error.
            csToken illegal_token = csTokenizer.the.Get();
            // A parse that stops before EOF left trailing tokens, so the partial rule is discarded
            // and the offending token is named in the error.
            if (Rule != null && illegal_token.Code != csToken.Tokens.kEOF)
            {
                string error_text = String.Format("Illegal token \"{0}\" in expression.", illegal_token.GetString());

                Stub.ErrorText = error_text;
                csError.the.ReportParseError(error_text, illegal_token);
                Rule = null;
                return;
            }

            // If the parser failed without recording anything, a generic error is reported;
            // otherwise the first recorded error is shown.
            if (Rule == null)
            {
                if (csError.the.NumErrors == 0)
                {
                    csError.the.ReportGenericError("Parse Error");
                    Stub.ErrorText = "Parse Error";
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
            // if we don't have an expression rule yet no code is generated; a stub that is part of a
            // vardec stub is expected to be empty.
            if (Rule == null)
            {
                // A variable declaration without an initializer keeps an empty stub, and nothing
                // is emitted for it.
                if (Parent is csVariableDeclarationRuleClass)  // used in var dec rule to initialize to default value
                {
                    return;
                }
            }
            else
            {
                // The code-offset node is added before the expression's own code is written.
                XmlNode expression_node = Create_Code_Offset_XML_Node(xml_doc, "ExpressionStubRule", buffer);
                node.AppendChild(expression_node);
                Rule.Write_Byte_Code(buffer, symbol_table, xml_doc, node);
            }
        }

        public override void Write_Source_Code(TextWriter buffer, int indent, ref int line)
        {
            // The current source line is recorded for this rule before its text is written.
            Line = line;

            if (Rule == null)
            {
                // Under a variable declaration an empty stub writes no text; under other parents
                // an error marker appears in the source.
                if (Parent is csVariableDeclarationRuleClass)
                {
                    return;
                }
                buffer.Write(" **error: null expression** ");
            }
            else
            {
                Rule.Write_Source_Code(buffer, indent, ref line);
            }
        }

        public override void SetupDisplay(csEditContextClass edit_context)
        {
            Items.Add(Stub);
            base.SetupDisplay(edit_context);
        }

        public override void BeginEditing()
        {
            Stub.BeginEditing();
        }

        /// <summary>
        /// When the box is opened in an error state, the text is re-parsed to collect error
        /// positions to highlight.
        /// </summary>
        public void OnBeginEdit()
        {
            // if there are errors in this expression, highlight the errors and single out the offending
            // offsets.
            if (Stub.Error)
            {
                // Empty text and the placeholder are not parsed, because they have no positions
                // worth highlighting.
                if (Stub.Value.Length > 0 && Stub.Value != NoExpressionValue)
                {
                    Setup_Tokenizer_On_String(Stub.Value);
                    Rule = csExpressionRuleFactory.Parse_Expression(ParentRule, false);

                    csToken illegal_token = csTokenizer.the.Get();
                    if (illegal_token.Code != csToken.Tokens.kEOF)
                    {
                        string error_text = String.Format("Illegal token \"{0}\" in expression.", illegal_token.GetString());

                        csError.the.ReportParseError(error_text, illegal_token);
                        Rule = null;
                    }

                    if (csError.the.NumErrors > 0)
                    {
                        // Highlight the specific errors (as much as possible)
                        foreach (csErrorData error in csError.the.ErrorList)
                        {
                            // Every recorded error's offset and span is highlighted, not just the
                            // first one.
                            Stub.HighlightError(error.Offset, error.Span);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The current text is re-parsed on each check, so the result follows the latest edits.
        /// </summary>
        public override bool CheckForErrors()
        {
            Stub.Error = false;

            if (Stub.Value.Length > 0 && Stub.Value != NoExpressionValue)
            {
                Setup_Tokenizer_On_String(Stub.Value);
                Rule = csExpressionRuleFactory.Parse_Expression(ParentRule, false);

                csToken illegal_token = csTokenizer.the.Get();
                if (illegal_token.Code != csToken.Tokens.kEOF)
                {
                    string error_text = String.Format("Illegal token \"{0}\" in expression.", illegal_token.GetString());

                    csError.the.ReportParseError(error_text, illegal_token);
                    Rule = null;
                }

                if (Rule == null)
                {
                    // The first recorded error is shown if there is one; otherwise the message
                    // falls back to "Parse Error".
                    Stub.ErrorText = csError.the.NumErrors > 0 ? csError.the.ErrorList[0].Error : "Parse Error";
                }
            }
            else
            {
                // Empty text or the unchanged placeholder gets a fill-in message instead of a
                // parse.
                Stub.ErrorText = "Needs to be filled in with a (valid) value.";
            }
            // The result is whatever Stub.Error holds after the steps above.
            return Stub.Error;
        }
    }
}
