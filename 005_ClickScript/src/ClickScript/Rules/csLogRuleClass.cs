/*
 * Implements the log statement: the keyword log, an expression list and a closing semicolon. The
 * factory dispatches here on the T_LOG token and calls the static Parse_Source_Code, which builds
 * the rule, replaces the stub expression list with the parsed one and requires the semicolon. At
 * compile time the expressions' code comes first and the VMLog opcode follows, with an offset node
 * added to the symbol XML. In the editor, the two labels and the expression list are shown in
 * source order.
 */
using System.Xml;
using System.IO;

using ClickScript.Sym;
using ClickScript.Edit;

namespace ClickScript.Rules
{
	public class csLogRuleClass : csPredefinedCommandRuleClass
	{
		private csSourceLabel	LogLabel;
		private csRuleClass	ExpressionList;
		private csSourceLabel	SemicolonLabel;

		/**************************************************************
			Constructor
		**************************************************************/
		public csLogRuleClass(csRuleClass parent_rule) : base(parent_rule)
		{
			LogLabel = new csSourceLabel(this, "log", PlacementEnum.kBelow);
			SemicolonLabel = new csSourceLabel(this, ";");

			// A stub stands in for the expressions until parsing or editing supplies a real list,
			// so a newly built rule always has an expression list.
			ExpressionList = new csStubExpressionListRuleClass(this);

			Setup_Drag_Drop(LogLabel, DisplayName);
		}

		public static int IdentifyingToken
		{
			get
			{
				return (csTokenCodeEnum.T_LOG);
			}
		}

		public static string DisplayName
		{
			get
			{
				return "log";
			}
		}

		/// <summary>
		/// If the rule is registered from its type, reflection reads this as its category, filing
		/// log under a "Logging" node in the drag-drop tree.
		/// </summary>
		public static string Category
		{
			get
			{
				return "Logging";
			}
		}

		/**************************************************************
			Parse_Source_Code(StreamTokenizer source)
		**************************************************************/
		public static csRuleClass Parse_Source_Code(csRuleClass parent_rule, bool allow_semantic_errors)
		{
			csLogRuleClass rule;

			// if we get here the ID is right, just go to the next token
			rule = new csLogRuleClass(parent_rule);

			// The factory leaves the tokenizer on the log keyword, so this step moves past it
			// before reading the expressions.
			csTokenizer.the.Next();

			rule.ExpressionList = csExpressionListClass.Parse_Source_Code(rule, allow_semantic_errors);
			if (rule.ExpressionList == null)
			{
				return null;
			}

			// A missing ';' reports the message and returns null, dropping the partly built rule.
			if (!Skip_Token(csTokenCodeEnum.T_SEMICOLON, "Expected ';' at the end of the command"))
			{
				return null;
			}

			return rule;
		}

		/**************************************************************
			Write_Byte_Code(BinaryWriter buffer, object)
		**************************************************************/
		public override void Write_Byte_Code(BinaryWriter buffer, csCompilerSymbolTable symbol_table, XmlDocument xml_doc, XmlNode node)
		{
			ExpressionList.Write_Byte_Code(buffer, symbol_table, xml_doc, node);

			// The offset node is created while the buffer still stands just before the VMLog
			// opcode.
			node.AppendChild(Create_Code_Offset_XML_Node(xml_doc, "VMLog", buffer));

			int op_code = csXMLEnumerations.OpCodes.Get("VMLog");

			buffer.Write(op_code);
		}

		/**************************************************************
		CheckForErrors()
		**************************************************************/
		public override bool CheckForErrors()
		{
			// A log rule has errors exactly when its expression list does.
			if (ExpressionList.CheckForErrors())
			{
				return true;
			}

			return false;
		}

        //*********************************************************
        // SetupDisplay()
        //  Used to initialize the display items.
        //*********************************************************
        public override void SetupDisplay(csEditContextClass edit_context)
        {
			// Items follow the source text: log, the expressions, then ';', added before the base
			// class sets up the display.
			Items.Add(LogLabel);
			Items.Add(ExpressionList);
			Items.Add(SemicolonLabel);

            base.SetupDisplay(edit_context);
        }
	}
}
