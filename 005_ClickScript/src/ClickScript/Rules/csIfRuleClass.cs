#region Using Directives
using System;
using System.Collections.Generic;
using System.Xml;
using System.Windows.Forms;
using System.Drawing;
using System.IO;
using ClickScript.Edit;
using ClickScript.Sym;
#endregion

namespace ClickScript.Rules
{
	public class csIfRuleClass : csPredefinedCommandRuleClass
	{
  /*
 * The if/then/else statement performs code conditionally based on a provided expression. It adheres to the 
 * following format:

if <expression>
then
<command_block>
else
<command_block passed when expression evaluates to false>
end
 * 
 * The order of command execution is:
 * 
 * 1) expression
 * 2) vm_jump_if_false to else
 * 3) if command block
 * 4) vm_jump to end
 * 5) else: else command block
 * 
 */
		#region Private Member Variables
		private csSourceLabel IfLabel;
		private csSourceLabel ThenLabel;
		private csSourceLabel ElseLabel;
		private csSourceLabel EndLabel;
		private csRuleClass If;
		private csRuleClass Else;
		private csRuleClass Expr;
		private csToggleSyntax ElseToggle;
		#endregion Private Member Variables

		#region Public Functions
		public csIfRuleClass(csRuleClass parent_rule)
			: base(parent_rule)
		{
			IfLabel = new csSourceLabel(this, "if", csLanguageItem.PlacementEnum.kBelow);

			ThenLabel = new csSourceLabel(this, "then", csLanguageItem.PlacementEnum.kRightIndentNextLine);

			ElseLabel = new csSourceLabel(this, "else", csLanguageItem.PlacementEnum.kUnindentBelowIndentNextLine);

			EndLabel = new csSourceLabel(this, "end", csLanguageItem.PlacementEnum.kUnindentBelow);

			csCommandBlockRuleClass block = new csCommandBlockRuleClass(this);
			block.BracketWithBeginEnd = false;
			IfCommand = block;

			Expression = new csStubExpressionRuleClass(this);

			ElseToggle = new csToggleSyntax(this, "else", OnElseSelected);

			// register so we can use drag-drop, mouse selections, context menu stuff on our source code label
			Setup_Drag_Drop(IfLabel, DisplayName);
		}
		#endregion Public Functions

		#region Public Properties
		public csRuleClass IfCommand
		{
			private get
			{
				return If;
			}
			set
			{
				If = value;
			}
		}

		public csRuleClass ElseCommand
		{
			private get
			{
				return Else;
			}
			set
			{
				// Items is only filled once SetupDisplay has run; before that, during parsing,
				// only the field is set. The new block is placed just before EndLabel so the
				// display order stays if, expression, then, body, else, end.
				if (Items != null && Items.Count > 0)
				{
					// remove the past value from the displayed list
					Items.Remove(Else);

					// if there's a new value
					if (value != null)
						Items.Insert(Items.IndexOf(EndLabel), value);
				}
				Else = value;
			}
		}

		public csRuleClass Expression
		{
			private get
			{
				return Expr;
			}
			set
			{
				Expr = value;
			}
		}

		#endregion Public Properties

		#region Public Static Properties
		/// <summary>
		/// This value is the token code the parser uses to identify an if command.
		/// </summary>
		public static int IdentifyingToken
		{
			get { return 41; }
		}
		public static string DisplayName
		{
			get { return "if then else"; }
		}
		#endregion Public Static Properties

		#region Public Static Functions

		/// <summary>
		/// if <expression>
		///		then <command list>
		///	[ else <command list> ]
		/// end
		/// </summary>
		/// <param name="parent_rule"></param>
		/// <param name="allow_semantic_errors"></param>
		/// <returns></returns>
		public static csRuleClass Parse_Source_Code(csRuleClass parent_rule, bool allow_semantic_errors)
		{
			csIfRuleClass rule = new csIfRuleClass(parent_rule);
			// store the line number for this if rule for output formatting
			rule.Line = csTokenizer.the.Get().Line;
			csTokenizer.the.Next();

			csRuleClass expression = csExpressionRuleFactory.Parse_Source_Code(rule, allow_semantic_errors);
			if (expression == null)
				return null;

			rule.Expression = expression;

			// now look for our 'then' clause and the command_list
			if (!Skip_Token(csTokenCodeEnum.tcThen, "Expecting keyword \"then\" after expression in 'if' command."))
				return null;

			// stop at 'end' or 'else'
			csRuleClass if_cmds = csCommandBlockRuleClass.Parse_Command_List(rule, allow_semantic_errors, new int[] { 36, 35 });
			if (if_cmds == null)
				return null;

			rule.IfCommand = if_cmds;

			// might need to look for an 'else' clause and grab some more rules
			csToken tok = csTokenizer.the.Get();
			csRuleClass else_cmds = null;

			// Code 35 is the token that opens the else clause checked for here.
			if (tok.Code == csTokenCodeEnum.tcElse)
			{
				csTokenizer.the.Next();
				else_cmds = csCommandBlockRuleClass.Parse_Command_List(rule, allow_semantic_errors);

				if (else_cmds == null)
					return null;
			}

			// ElseCommand is only assigned when an else clause was parsed, so a plain if/end keeps
			// it null and Write_Byte_Code emits no VMJump.
			if (else_cmds != null)
			{
				rule.ElseCommand = else_cmds;
			}

			if (!Skip_Token(csTokenCodeEnum.tcEnd, "Expecting keyword \"end\" at the end of the else command block"))
				return null;

			return rule;
		}
		#endregion Public Static Functions

		#region Public Functions

		/// <summary>
		/// This rule class implements Byte_Code writing for both the if rule as well as the if-else.
		/// 
		/// 1) expression
		/// 2) vm_jump_if_false to else
		/// 3) if command block
		/// 4) vm_jump to end
		/// 5) ELSE: else command block
		/// </summary>
		/// <param name="buffer"></param>
		/// <param name="symbol_table"></param>
		/// <param name="xml_doc"></param>
		/// <param name="node"></param>
		public override void Write_Byte_Code(BinaryWriter buffer, csCompilerSymbolTable symbol_table, XmlDocument xml_doc, XmlNode node)
		{
			int if_distance_location = 0;

			int if_distance_int_location = 0;

			int JumpAfterIfBlock = 0;

			node.AppendChild(Create_Code_Offset_XML_Node(xml_doc, "If", buffer));

			Expression.Write_Byte_Code(buffer, symbol_table, xml_doc, node);

			node.AppendChild(Create_Code_Offset_XML_Node(xml_doc, "VMJumpFalse", buffer));
			buffer.Write((UInt32)csXMLEnumerations.OpCodes.Get("VMJumpFalse"));
			// The VMJumpFalse operand offset is remembered so a zero can be written now and
			// patched once the length of the if block is known.
			if_distance_location = (int)buffer.Seek(0, System.IO.SeekOrigin.Current);
			buffer.Write((Int32)0);		/* Goto-Else */
			// Jump distances are measured from here, the byte after the operand, not from the
			// opcode.
			int JumpToElseBaseAddress = (int)buffer.Seek(0, System.IO.SeekOrigin.Current);
			IfCommand.Write_Byte_Code(buffer, symbol_table, xml_doc, node);

			// if we have an else we write the conditional goto
			if (ElseCommand != null)
			{
				node.AppendChild(Create_Code_Offset_XML_Node(xml_doc, "VMJump", buffer));
				buffer.Write((UInt32)csXMLEnumerations.OpCodes.Get("VMJump"));
				// Remember the VMJump operand so it can be patched after the else block is
				// written.
				if_distance_int_location = (int)buffer.Seek(0, System.IO.SeekOrigin.Current);
				buffer.Write((Int32)0);		/* Goto-End */
				JumpAfterIfBlock = (int)buffer.Seek(0, System.IO.SeekOrigin.Current);
			}

			// save our position and calculate the go-to to else location
			int current_position = (int)buffer.Seek(0, System.IO.SeekOrigin.Current);
			// Seek back to patch the placeholder, then return to current_position so later code is
			// appended at the end rather than overwriting the if block.
			buffer.Seek(if_distance_location, System.IO.SeekOrigin.Begin);
			// The jump operand is counted in 4-byte words from the end of the operand, plus one.
			// With a 12-byte if block and no else, current_position - JumpToElseBaseAddress is 12,
			// so 12 / 4 + 1 = 4 is written. When an else exists the distance includes the trailing
			// VMJump and its operand, so a false condition lands on the first else instruction.
			buffer.Write((Int32)((current_position - JumpToElseBaseAddress) / sizeof(Int32)) + 1);		/* goto-else */

			// back where we started and write the else only if it exists
			buffer.Seek(current_position, System.IO.SeekOrigin.Begin);

			if (ElseCommand != null)
			{
				node.AppendChild(Create_Code_Offset_XML_Node(xml_doc, "If-Else", buffer));
				ElseCommand.Write_Byte_Code(buffer, symbol_table, xml_doc, node);

				// save our position and calculate the go-to-end location
				current_position = (int)buffer.Seek(0, System.IO.SeekOrigin.Current);
				buffer.Seek(if_distance_int_location, System.IO.SeekOrigin.Begin);
				// Same word-count rule for the end jump. A 20-byte else block gives 20 / 4 + 1 =
				// 6, measured from just after the VMJump operand.
				buffer.Write((Int32)((current_position - JumpAfterIfBlock) / sizeof(Int32)) + 1);		/* goto-end */
				buffer.Seek(current_position, System.IO.SeekOrigin.Begin);
			}
		}

		#region CSScriptEditor Specific Functions
		#region Drag-And-Drop Support

		/// <summary>
		/// Call parent first, if it doesn't take it our children get a 
		/// shot at it.
		/// </summary>
		/// <param name="e"></param>
		/// <param name="client_point"></param>
		/// <returns></returns>
		public override bool Will_Accept_Drag(DragEventArgs e, Point client_point, out int insert_y)
		{
			insert_y = -1;
			// The if body is asked first; the else body is only asked when it exists and the if
			// body declined.
			if (IfCommand.Will_Accept_Drag(e, client_point, out insert_y))
				return true;

			if (ElseCommand != null)
				if (ElseCommand.Will_Accept_Drag(e, client_point, out insert_y))
					return true;

			return false;
		}
		public override bool DragDrop(DragEventArgs e, Point client_point)
		{
			if (IfCommand.DragDrop(e, client_point))
				return true;

			if (ElseCommand != null)
				if (ElseCommand.DragDrop(e, client_point))
					return true;

			return false;
		}

		#endregion Drag-And-Drop Support

		/// <summary>
		/// Usually stuff third party controls into the rules, but not all rules.  
		/// Handy function for those that need it.
		/// </summary>
		/// <param name="edit_context"></param>
		public override void SetupDisplay(csEditContextClass edit_context)
		{
			// This order sets the display layout, and ElseCommand insertion relies on EndLabel and
			// IfCommand already being in Items.
			Items.Add(IfLabel);
			Items.Add(Expression);
			Items.Add(ThenLabel);
			Items.Add(ElseToggle);
			Items.Add(IfCommand);

			if (ElseCommand != null)
			{
				Items.Add(ElseLabel);
				Items.Add(ElseCommand);
			}
				
			Items.Add(EndLabel);

			base.SetupDisplay(edit_context);
		}

		/// <summary>
		/// This manages the addition and removal of the ElseLabel from the 
		/// parent list.  It handles the add the first time ElseCommand has been
		/// defined.
		/// </summary>
		/// <param name="location"></param>
		/// <param name="indent"></param>
		/// <param name="line"></param>
		public override void UpdateDisplay(ref Point location, int indent, ref int line)
		{
			// if our else is null
			if (ElseCommand == null)
			{
				if (Items.Contains(ElseLabel) == true)
				{
					ElseLabel.TearDownDisplay();
					Items.Remove(ElseLabel);
				}

			}
			else if (Items.Contains(ElseLabel) == false)
			{
				// if it's null and we didn't have an ElseLabel to display we need to add one
                ElseLabel.SetupDisplay(this.EditContext);
				Items.Insert(Items.IndexOf(IfCommand) + 1, ElseLabel);
			}
			
			base.UpdateDisplay(ref location, indent, ref line);
		}

		public void OnElseSelected()
		{
			// The else block is added or removed through an edit command on the ElseCommand
			// property so the change goes through the edit context. Looking the property up by
			// name means renaming ElseCommand would leave GetProperty returning null.
			if (ElseCommand == null)
			{
				csCommandBlockRuleClass block = new csCommandBlockRuleClass(this);
				block.BracketWithBeginEnd = false;

				csSetRuleProperty ruleProp = new csSetRuleProperty(this, (this.GetType()).GetProperty("ElseCommand"), block);
				EditContext.Do_Edit_Command(ruleProp);
			}
			else
			{
                csDeleteRuleProperty ruleProp = new csDeleteRuleProperty(this, (this.GetType()).GetProperty("ElseCommand"));
				EditContext.Do_Edit_Command(ruleProp);
			}

			RequestDisplayUpdate();
		}

		/// <summary>
		/// Had to be overridden to cascade the event down to each child command list
		/// </summary>
		/// <param name="p"></param>
		/// <param name="menu"></param>
		/// <returns></returns>
		public override bool PopulateContextMenu(Point p, ContextMenuStrip menu)
		{
			// Points outside this rule are rejected at once. Inside it, the if body gets the first
			// chance and the else body the second.
			if (Bounds.Contains(p) == false)
				return false;

			if (IfCommand.PopulateContextMenu(p, menu))
				return true;

			if (ElseCommand != null)
				if (ElseCommand.PopulateContextMenu(p, menu))
					return true;

			return false;
		}

		/// <summary>
		/// The time has come to begin editing our child components
		/// </summary>
		public override void BeginEditing()
		{
			Expression.BeginEditing();
		}

		/// <summary>
		/// Check to see if our variables have been declared and type errors don't exist
		/// </summary>
		/// <returns></returns>
		public override bool CheckForErrors()
		{
			bool error_exists = base.CheckForErrors();

			// The condition has to be compatible with bool, and the error is attached to the if
			// label. The result is true when either the base check or this check failed.
			bool compatible_types = csValueType.Compatible_Types(csValueType.kBool, Expression.ReturnType);

			if (!compatible_types)
				IfLabel.ErrorText = "Expression after the 'if' can't be evaluated as true/false";
			else
				IfLabel.Error = false;

			// check our bit props as well
			return error_exists || IfLabel.Error;
		}

		#endregion CSScriptEditor Specific Functions

		#endregion Public Functions
	}
}
