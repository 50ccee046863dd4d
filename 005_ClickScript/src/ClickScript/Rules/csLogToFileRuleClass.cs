/*
 * Implements the logToFile command, whose source form is the keyword, a file name expression,
 * "print", an expression list and a semicolon. Parse_Source_Code reads that sequence from the
 * shared tokenizer into the rule's child rules. CheckForErrors requires the file name to be
 * string-compatible, and Write_Byte_Code emits both operand codes before the VMLogToFile opcode.
 * SetupDisplay builds the child list in source order so the base walk renders it.
 */
using System.Xml;
using System.Windows.Forms;

using ClickScript.Edit;
using ClickScript.Sym;

namespace ClickScript.Rules
{
    public class csLogToFileRuleClass : csPredefinedCommandRuleClass
    {
        private csSourceLabel LogToFileLabel;

        /// <summary>
        /// Starts as a stub and is replaced by the parsed expression.
        /// </summary>
        private csRuleClass FileName;

        private csSourceLabel PrintLabel;

        private csRuleClass ExpressionList;

        private csSourceLabel SemicolonLabel;

        public csLogToFileRuleClass(csRuleClass parent_rule)
                : base(parent_rule)
        {
            // kBelow puts the command on its own line; the other labels keep the default right
            // placement.
            LogToFileLabel = new csSourceLabel(this, "logToFile", PlacementEnum.kBelow);
            PrintLabel = new csSourceLabel(this, "print");
            SemicolonLabel = new csSourceLabel(this, ";");

            FileName = new csStubExpressionRuleClass(this);
            ExpressionList = new csStubExpressionListRuleClass(this);
            
            // Drag Drop Setup
            Setup_Drag_Drop(LogToFileLabel, csLogToFileRuleClass.DisplayName);
        }

        #region static fields & methods

            public static int IdentifyingToken { get { return 56; } }

            public static string DisplayName { get { return "logToFile"; } }

            public static string Category { get { return "Logging"; } }

            /// <summary>
            /// Returns null as soon as any part is missing, after the parse error has been
            /// reported, so callers must check for null.
            /// </summary>
            public static csRuleClass Parse_Source_Code(csRuleClass parent_rule, bool allow_semantic_errors)
            {
                csLogToFileRuleClass new_rule = new csLogToFileRuleClass(parent_rule);
                // Steps past the current token before reading the file name expression.
                csTokenizer.the.Next();

                new_rule.FileName = csExpressionRuleFactory.Parse_Source_Code(new_rule, allow_semantic_errors);
                if (new_rule.FileName == null) { return (null); }

                // skip 'print'
                if (Skip_Token(csTokenCodeEnum.tcPrint, "Expected 'print' after the filename in the logToFile command.") == false) return (null);

                new_rule.ExpressionList = csExpressionListClass.Parse_Source_Code(new_rule, allow_semantic_errors);
                if (new_rule.ExpressionList == null) { return (null); }

                // skip semicolon
                if (Skip_Token(csTokenCodeEnum.tcSemicolon, "Expected ';' at the end of the command") == false) return (null);

                return (new_rule);
            }

        #endregion static fields & methods

        #region Byte code

            public override void Write_Byte_Code(System.IO.BinaryWriter buffer, csCompilerSymbolTable symbol_table, XmlDocument xml_doc, XmlNode node)
            {
                FileName.Write_Byte_Code(buffer, symbol_table, xml_doc, node);
                ExpressionList.Write_Byte_Code(buffer, symbol_table, xml_doc, node);

                // The code-offset entry captures the buffer position just before the opcode byte
                // is written, so it points at the opcode and not at the operands.
                XmlNode childNode = Create_Code_Offset_XML_Node(xml_doc, "VMLogToFile", buffer);
                node.AppendChild(childNode);

                buffer.Write(csXMLEnumerations.OpCodes.Get("VMLogToFile"));
            }

        #endregion Byte code

        #region Rule stuff

            public override bool CheckForErrors()
            {
                // The error is put on the keyword label so it shows at the start of the command.
                if (csValueType.Compatible_Types(FileName.ReturnType, csValueType.VT_STRING) == false)
                {
                    LogToFileLabel.ErrorText = "Filename parameter is not a string type!";
                }
                else
                {
                    LogToFileLabel.Error = false;
                }

                // ExpressionList is checked first and always, so its errors are refreshed even
                // when the file name is already wrong.
                bool result = (ExpressionList.CheckForErrors() || LogToFileLabel.Error);
                return (result);
            }

            public override void SetupDisplay(csEditContextClass edit_context)
            {
                // Items are appended in source order, which is also the layout order;
                // TearDownDisplay clears them before the next setup. The base call then passes the
                // context down to each child.
                Items.Add(LogToFileLabel);
                Items.Add(FileName);
                Items.Add(PrintLabel);
                Items.Add(ExpressionList);
                Items.Add(SemicolonLabel);
                base.SetupDisplay(edit_context);
            }
        #endregion Rule stuff
    } // class csLogToFileRuleClass
} // namespace ClickScript.Rules
