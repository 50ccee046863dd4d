/*
 * Builds, parses, compiles and edits commands whose shape comes from a description object rather
 * than from a class of their own. The constructor gives Items one placeholder per element of the
 * description. Parse_Command_Rule walks the same elements against the token stream and replaces
 * placeholders by index, so Items and Elements must stay aligned. Write_Byte_Code then emits the
 * parameter values in that order, followed by the opcode. The keyword label is both the drag
 * handle and the trigger for the context menu.
 */
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Xml;

using ClickScript.Edit;
using ClickScript.Sym;

namespace ClickScript.Rules
{
	/// <summary>
	/// A command defined by the language set (CommandRule): its keyword, labels and parameters in the
	/// order of the description's Elements, then ';'. Byte code: each parameter's value, then the
	/// command's opcode.
	/// </summary>
	public class csCommandRuleClass : csRuleClass
	{
		/// <summary>
		/// The opcode name, display name, halting flag, deprecation and element list all come from
		/// this one description.
		/// </summary>
		private csCommandRuleDescription Description;

		/// <summary>
		/// Items[j] stands for Description.Elements[j]: a label for a token, a value for a parameter.
		/// </summary>
		public csCommandRuleClass(csRuleClass parent_rule, csCommandRuleDescription description)
			: base(parent_rule)
		{
			Description = description;
			Deprecated = description.Deprecated;

			foreach (object element in description.Elements)
			{
				// An int element is a token code and is shown as its token name; any other element
				// must be a csParameterDescription, or the cast throws.
				if (element is int)
				{
					Items.Add(new csSourceLabel(this, csTokenCodeEnum.Get_Token_Name((int)element)));
					continue;
				}
				csParameterDescription p = (csParameterDescription)element;
				if (p.IsEnum)
					Items.Add(new csSelectableValue<int>(this, new csDynamicParameterEnum(p.EnumeLabels)));
				else if (p.IsExpresssionList)
					Items.Add(new csStubExpressionListRuleClass(this));
				else
					Items.Add(new csStubExpressionRuleClass(this));
			}
			// Assumes that the first element is a token: an empty element list, or a parameter in
			// first place, makes this line or the cast below throw.
			Items[0].Placement = PlacementEnum.kBelow;
			((csSourceLabel)Items[0]).Get_Label().MouseDown += new MouseEventHandler(Command_MouseDown);
		}

		public override bool RuleHaltsExecution
		{
			get { return Description.HaltsExecution; }
		}

		public static csRuleClass Parse_Command_Rule(csRuleClass parent_rule, bool allow_semantic_errors, csCommandRuleDescription description)
		{
			csCommandRuleClass rule = new csCommandRuleClass(parent_rule, description);
			rule.Line = csTokenizer.the.Get().Line;

			// j indexes both Elements and Items, so each parsed parameter replaces the placeholder
			// built for the same element.
			for (int j = 0; j < description.Elements.Count; j++)
			{
				object element = description.Elements[j];
				if (element is int)
				{
					// Keyword elements must appear literally; when Skip_Token returns false, the
					// whole command parses to null.
					if (!Skip_Token((int)element, string.Format("Looking for '{0}' keyword in command '{1}'",
						csTokenCodeEnum.Get_Token_Name((int)element), description.DisplayName)))
						return null;
					continue;
				}

				csParameterDescription p = (csParameterDescription)element;
				csToken token = csTokenizer.the.Get();
				csRuleClass parameter;
				if (p.IsEnum)
				{
					// The name is stored in the selectable value the constructor already made, so
					// Items[j] is not replaced and the loop continues after consuming the
					// identifier.
					if (token.Code != csTokenCodeEnum.tcIdentifier || !((csSelectableValue<int>)rule.Items[j]).TheEnum.Set_From_String(token.GetString()))
					{
						csError.the.ReportParseError(string.Format("Looking for one of the names of parameter '{0}' in command '{1}'.", p.Name, description.DisplayName), token);
						return null;
					}
					csTokenizer.the.Next();
					continue;
				}
				else if (p.IsReference)
				{
					parameter = csVariableReferenceClass.Parse_Source_Code(rule, allow_semantic_errors, p.VarType);
				}
				else if (p.IsExpresssionList)
				{
					parameter = csExpressionListClass.Parse_Source_Code(rule, allow_semantic_errors);
				}
				else
				{
					parameter = csExpressionRuleFactory.Parse_Expression(rule, allow_semantic_errors);
					// The type is checked only when semantic errors are not allowed; a null
					// parameter skips the check and reaches the null return below.
					if (parameter != null && !allow_semantic_errors && !csValueType.Compatible_Types(p.VarType, parameter.ReturnType))
					{
						csError.the.ReportParseError(string.Format("Incompatible type for parameter '{0}' of command '{1}', looking for a {2}, but got {3} instead.",
							p.Name, description.DisplayName, p.VarType.ToString(), parameter.ReturnType.ToString()), csTokenizer.the.Get());
						return null;
					}
					// Expressions are wrapped in a stub, as the constructor's placeholder was;
					// references and expression lists are stored as parsed.
					if (parameter != null)
						parameter = new csStubExpressionRuleClass(rule, parameter);
				}
				if (parameter == null)
					return null;
				rule.Items[j] = parameter;
			}
			return rule;
		}

		public override void Write_Byte_Code(BinaryWriter buffer, csCompilerSymbolTable symbol_table, XmlDocument xml_doc, XmlNode node)
		{
			// For elements token, expression, enum, the output is the expression's code, then
			// VMIntegerConstant with the chosen value, then the opcode. Labels write nothing.
			foreach (csLanguageItem item in Items)
			{
				if (item is csRuleClass)
				{
					((csRuleClass)item).Write_Byte_Code(buffer, symbol_table, xml_doc, node);
				}
				else if (item is csSelectableValue<int>)
				{
					buffer.Write(csXMLEnumerations.OpCodes.Get("VMIntegerConstant"));
					buffer.Write(((csSelectableValue<int>)item).TheEnum.Value);
				}
			}

			// The offset node is taken before the opcode is written, so it records where the
			// opcode starts.
			node.AppendChild(Create_Code_Offset_XML_Node(xml_doc, Description.OpCodeName, buffer));
			buffer.Write(csXMLEnumerations.OpCodes.Get(Description.OpCodeName));
		}

		/// <summary>
		/// The items stay: they are built once, in the constructor, not by SetupDisplay.
		/// </summary>
		public override void TearDownDisplay()
		{
			// Only the items' displays are torn down; Items itself is kept.
			foreach (csLanguageItem item in Items)
			{
				item.TearDownDisplay();
			}
		}

		/// <summary>
		/// Drag by the keyword; the right button shows the enclosing block's menu.
		/// </summary>
		void Command_MouseDown(object sender, MouseEventArgs e)
		{
			// Ends any edit in progress before a drag or menu starts.
			csEditContextClass.ForceEndEditing();
			Label label = ((csSourceLabel)Items[0]).Get_Label();
			// Turns the click from label coordinates into the rule control's content coordinates.
			// AutoScrollPosition is zero or negative, so scrolling adds to the result: a label at
			// (40,100), a click at (5,3) and a scroll of 50 give (45,153).
			Point p = new Point(e.X + label.Location.X - EditContext.RuleControl.AutoScrollPosition.X, e.Y + label.Location.Y - EditContext.RuleControl.AutoScrollPosition.Y);
			if (e.Button == MouseButtons.Left)
			{
				label.DoDragDrop(new csDragDropRuleObject(Description.DisplayName, ParentRule, this), DragDropEffects.Copy);
			}
			else
			{
				// Any button other than the left one builds a new menu, lets the parent rule fill
				// it for point p, and shows it at the click inside the label.
				ContextMenuStrip menu = new ContextMenuStrip();
				ParentRule.PopulateContextMenu(p, menu);
				menu.Show(label, e.Location);
			}
		}
	}
}
