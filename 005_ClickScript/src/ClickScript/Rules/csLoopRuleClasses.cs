/*
 * Compiles and edits the doForever and forEach loops and the break command that leaves them. A
 * loop's body is parsed up to "end". When byte code is written, the loop makes itself the current
 * break target; each break writes a VMJump with a zero operand and hands that operand's offset to
 * the target. After the body and the jump back, the loop seeks back and overwrites each of those
 * operands with the distance to its end. forEach adds a scope for a hidden counter and its element
 * variable, plus one exit operand of its own. The buffer must be seekable.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Xml;

using ClickScript.Edit;
using ClickScript.Sym;

namespace ClickScript.Rules
{
	/// <summary>
	/// Base of the loops: a body of commands ended by "end", a jump back to the loop's top, and the
	/// break jumps of the body patched to the loop's end. Jump operands count words from the operand,
	/// as the if command writes them.
	/// </summary>
	public abstract class csLoopRuleClass : csPredefinedCommandRuleClass
	{
		protected csSourceLabel EndLabel;
		protected csCommandBlockRuleClass Body;

		protected csLoopRuleClass(csRuleClass parent_rule)
			: base(parent_rule)
		{
			EndLabel = new csSourceLabel(this, "end", PlacementEnum.kUnindentBelow);
			Body = new csCommandBlockRuleClass(this);
			// The loop supplies its own keyword and end label, so the body block is not bracketed
			// by its own.
			Body.BracketWithBeginEnd = false;
		}

		/// <summary>
		/// Enclosing_Loop in the break rule finds a loop by this flag.
		/// </summary>
		public override bool IsBreakableRule
		{
			get { return true; }
		}

		protected bool Parse_Body(bool allow_semantic_errors)
		{
			// The body stops at "end" or at end of file; in the second case the Skip_Token below
			// fails, because "end" is required.
			csRuleClass body = csCommandBlockRuleClass.Parse_Command_List(this, allow_semantic_errors, csTokenCodeEnum.tcEnd, csTokenCodeEnum.tcEOF);
			if (body == null)
				return false;
			Body = (csCommandBlockRuleClass)body;
			return Skip_Token(csTokenCodeEnum.tcEnd, "Expecting \"end\" at the end of the loop.");
		}

		protected static void Write_Jump(BinaryWriter buffer, string opcode, int target)
		{
			buffer.Write(csXMLEnumerations.OpCodes.Get(opcode));
			// The operand is relative to its own offset, just after the opcode, in 4-byte words:
			// an operand at 40 with a target of 20 gets (20-40)/4 = -5.
			int operand = (int)buffer.Seek(0, SeekOrigin.Current);
			buffer.Write((target - operand) / sizeof(Int32));
		}

		/// <summary>
		/// The body, the jump back to loop_top, then each break's operand pointed past the loop.
		/// </summary>
		protected void Write_Body_And_Loop(BinaryWriter buffer, csCompilerSymbolTable symbol_table, XmlDocument xml_doc, XmlNode node, int loop_top, List<int> exit_operands)
		{
			// Clears earlier break offsets, then makes this loop the target while the body is
			// written, so each break inside adds its operand offset here; a nested loop pushes its
			// own target.
			Clear_Break_Entries();
			symbol_table.Push_Break_Target(this);
			Body.Write_Byte_Code(buffer, symbol_table, xml_doc, node);
			symbol_table.Pop_Break_Target();

			node.AppendChild(Create_Code_Offset_XML_Node(xml_doc, "VMJump", buffer));
			Write_Jump(buffer, "VMJump", loop_top);

			int loop_end = (int)buffer.Seek(0, SeekOrigin.Current);
			// Every exit operand, breaks and any forEach exit alike, is patched to loop_end, just
			// past the jump back: an operand at 60 with loop_end 100 gets 10.
			exit_operands.AddRange(BreakJumpLocations);
			foreach (int operand in exit_operands)
			{
				buffer.Seek(operand, SeekOrigin.Begin);
				buffer.Write((loop_end - operand) / sizeof(Int32));
			}
			// Returns to the end, so that code written afterwards follows the loop.
			buffer.Seek(loop_end, SeekOrigin.Begin);
		}

		public override bool Will_Accept_Drag(DragEventArgs e, Point client_point, out int insert_y)
		{
			return Body.Will_Accept_Drag(e, client_point, out insert_y);
		}

		public override bool DragDrop(DragEventArgs e, Point client_point)
		{
			return Body.DragDrop(e, client_point);
		}

		public override bool PopulateContextMenu(Point p, ContextMenuStrip menu)
		{
			// The menu is offered only for a point inside this loop's bounds, and the body fills
			// it.
			return Bounds.Contains(p) && Body.PopulateContextMenu(p, menu);
		}
	}

	/// <summary>
	/// doForever &lt;commands&gt; end : runs its body until a break leaves it; without a break nothing
	/// after it runs.
	/// </summary>
	public class csDoForeverRuleClass : csLoopRuleClass
	{
		private csSourceLabel DoForeverLabel;

		public csDoForeverRuleClass(csRuleClass parent_rule)
			: base(parent_rule)
		{
			DoForeverLabel = new csSourceLabel(this, "doForever", PlacementEnum.kBelowIndentNextLine);
			Setup_Drag_Drop(DoForeverLabel, DisplayName);
		}

		public static int IdentifyingToken
		{
			get { return csTokenCodeEnum.tcDoForever; }
		}

		public static string DisplayName
		{
			get { return "doForever"; }
		}

		public override bool RuleHaltsExecution
		{
			// Without a break, control never leaves the loop, so the code after it is unreachable.
			get { return !ContainsBreakRule; }
		}

		public static csRuleClass Parse_Source_Code(csRuleClass parent_rule, bool allow_semantic_errors)
		{
			csDoForeverRuleClass rule = new csDoForeverRuleClass(parent_rule);
			rule.Line = csTokenizer.the.Get().Line;
			csTokenizer.the.Next();
			return rule.Parse_Body(allow_semantic_errors) ? rule : null;
		}

		public override void Write_Byte_Code(BinaryWriter buffer, csCompilerSymbolTable symbol_table, XmlDocument xml_doc, XmlNode node)
		{
			node.AppendChild(Create_Code_Offset_XML_Node(xml_doc, "DoForever", buffer));
			// The top is the current position and there is no test, so the jump back lands on the
			// body's first instruction; only breaks exit.
			Write_Body_And_Loop(buffer, symbol_table, xml_doc, node, (int)buffer.Seek(0, SeekOrigin.Current), new List<int>());
		}

		public override void SetupDisplay(csEditContextClass edit_context)
		{
			Items.Add(DoForeverLabel);
			Items.Add(Body);
			Items.Add(EndLabel);
			base.SetupDisplay(edit_context);
		}
	}

	/// <summary>
	/// forEach &lt;name&gt; in &lt;list variable&gt; do &lt;commands&gt; end : runs the body once per element
	/// of the list, with the element in the new variable &lt;name&gt;. Byte code: a counter in an implied
	/// variable set to 0; at the loop's top the list's reference (as a reference parameter pushes it),
	/// then VMForEachNext (counter and element variable as index/scope pairs, exit jump), which puts
	/// the next element into the variable or leaves the loop.
	/// </summary>
	public class csForEachRuleClass : csLoopRuleClass
	{
		private csSourceLabel ForEachLabel;
		private csEditableValue<string> VarName;
		private csSourceLabel InLabel;
		private csRuleClass ListExpression;
		private csSourceLabel DoLabel;

		public csForEachRuleClass(csRuleClass parent_rule)
			: base(parent_rule)
		{
			ForEachLabel = new csSourceLabel(this, "forEach", PlacementEnum.kBelow);
			VarName = new csEditableValue<string>(this) { Value = "element", FieldType = csEditableValue<string>.FieldTypeEnum.kIdentifier };
			InLabel = new csSourceLabel(this, "in");
			// A placeholder reference until parsing or editing supplies the list.
			ListExpression = new csVariableReferenceClass(this, csValueType.kListType);
			DoLabel = new csSourceLabel(this, "do", PlacementEnum.kRightIndentNextLine);
			Setup_Drag_Drop(ForEachLabel, DisplayName);
		}

		public static int IdentifyingToken
		{
			get { return csTokenCodeEnum.tcForEach; }
		}

		public static string DisplayName
		{
			get { return "forEach"; }
		}

		/// <summary>
		/// The type of one element of the list: integer for integerList, vector2i for vector2iList.
		/// </summary>
		csValueType Element_Type
		{
			// Any return type other than vector2iList gives integer elements.
			get { return (ListExpression.ReturnType == csValueType.kVector2iList) ? csValueType.kVector2i : csValueType.kInteger; }
		}

		public static csRuleClass Parse_Source_Code(csRuleClass parent_rule, bool allow_semantic_errors)
		{
			csForEachRuleClass rule = new csForEachRuleClass(parent_rule);
			rule.Line = csTokenizer.the.Get().Line;

			csToken token = csTokenizer.the.Next();
			if (token.Code != csTokenCodeEnum.tcIdentifier)
			{
				csError.the.ReportParseError("Expecting a variable name after \"forEach\".", token);
				return null;
			}
			rule.VarName.Value = token.GetString();
			csTokenizer.the.Next();

			if (!Skip_Token(csTokenCodeEnum.tcIn, "Expecting \"in\" after the forEach variable."))
				return null;

			rule.ListExpression = csVariableReferenceClass.Parse_Source_Code(rule, allow_semantic_errors, csValueType.kListType);
			if (rule.ListExpression == null)
				return null;

			if (!Skip_Token(csTokenCodeEnum.tcDo, "Expecting \"do\" after the forEach list."))
				return null;
			return rule.Parse_Body(allow_semantic_errors) ? rule : null;
		}

		/// <summary>
		/// The element variable is seen by the body only.
		/// </summary>
		public override void Get_Variable_Names(List<string> varnames, csRuleClass base_rule, csValueType variable_type)
		{
			// Passes this as base_rule, so the outer rules answer for the loop; the element name
			// is added only when the asker is a command block, that is, the body.
			base.Get_Variable_Names(varnames, this, variable_type);
			if (base_rule is csCommandBlockRuleClass && csValueType.Compatible_Types(Element_Type, variable_type))
				varnames.Add(VarName.Value);
		}

		public override csValueType Get_Variable_Type(string name, csRuleClass base_rule)
		{
			// The element name resolves only for a query from a block; any other name or asker is
			// passed up with this.
			if (base_rule is csCommandBlockRuleClass && name == VarName.Value)
				return Element_Type;
			return base.Get_Variable_Type(name, this);
		}

		public override void Write_Byte_Code(BinaryWriter buffer, csCompilerSymbolTable symbol_table, XmlDocument xml_doc, XmlNode node)
		{
			node.AppendChild(Create_Code_Offset_XML_Node(xml_doc, "ForEach", buffer));
			// The scope is entered before the counter and element are added, so Exit_Scope drops
			// both after the loop.
			symbol_table.Enter_Scope();
			csSymbol counter = symbol_table.Add_Implied_Variable(csValueType.kInteger);
			csSymbol element = symbol_table.Add(VarName.Value, Element_Type, null);

			// The counter is set to 0 once, before the loop's top, not on each pass.
			buffer.Write(csXMLEnumerations.OpCodes.Get("VMIntegerConstant"));
			buffer.Write((int)0);
			buffer.Write(csXMLEnumerations.OpCodes.Get("VMAssignVariable"));
			buffer.Write(counter.SymbolIndex);
			buffer.Write(counter.Scope);

			// The top is placed before the list reference, so each pass pushes the list again, and
			// the jump back returns here.
			int loop_top = (int)buffer.Seek(0, SeekOrigin.Current);
			ListExpression.Write_Byte_Code(buffer, symbol_table, xml_doc, node);
			node.AppendChild(Create_Code_Offset_XML_Node(xml_doc, "VMForEachNext", buffer));
			buffer.Write(csXMLEnumerations.OpCodes.Get("VMForEachNext"));
			// Writes the counter, then the element, each as its index followed by its scope.
			foreach (csSymbol symbol in new csSymbol[] { counter, element })
			{
				buffer.Write(symbol.SymbolIndex);
				buffer.Write(symbol.Scope);
			}
			int exit_operand = (int)buffer.Seek(0, SeekOrigin.Current);
			// Zero for now; Write_Body_And_Loop patches it to the loop's end.
			buffer.Write((int)0);

			Write_Body_And_Loop(buffer, symbol_table, xml_doc, node, loop_top, new List<int> { exit_operand });
			symbol_table.Exit_Scope();
		}

		public override void SetupDisplay(csEditContextClass edit_context)
		{
			Items.Add(ForEachLabel);
			Items.Add(VarName);
			Items.Add(InLabel);
			Items.Add(ListExpression);
			Items.Add(DoLabel);
			Items.Add(Body);
			Items.Add(EndLabel);
			base.SetupDisplay(edit_context);
		}

		public override void BeginEditing()
		{
			VarName.BeginEditing();
		}

		public override bool CheckForErrors()
		{
			// Non-short-circuit | lets all three parts check themselves and mark their errors.
			return VarName.CheckForErrors() | ListExpression.CheckForErrors() | Body.CheckForErrors();
		}
	}

	/// <summary>
	/// break ; leaves the innermost loop: a jump whose operand the loop fills in with its end.
	/// </summary>
	public class csBreakRuleClass : csPredefinedCommandRuleClass
	{
		private csSourceLabel BreakLabel;
		private csSourceLabel SemicolonLabel;

		public csBreakRuleClass(csRuleClass parent_rule)
			: base(parent_rule)
		{
			BreakLabel = new csSourceLabel(this, "break", PlacementEnum.kBelow);
			SemicolonLabel = new csSourceLabel(this, ";");
			Setup_Drag_Drop(BreakLabel, DisplayName);
			// Flags the loop at construction, which doForever's RuleHaltsExecution reads.
			csPredefinedCommandRuleClass loop = Enclosing_Loop();
			if (loop != null)
				loop.ContainsBreakRule = true;
		}

		public static int IdentifyingToken
		{
			get { return csTokenCodeEnum.tcBreak; }
		}

		public static string DisplayName
		{
			get { return "break"; }
		}

		public override bool RuleHaltsExecution
		{
			get { return true; }
		}

		csPredefinedCommandRuleClass Enclosing_Loop()
		{
			// Walks up through the parents, and the first breakable command wins, so a break
			// leaves the innermost loop.
			for (csLanguageItem item = Parent; item != null; item = item.Parent)
			{
				csPredefinedCommandRuleClass rule = item as csPredefinedCommandRuleClass;
				if (rule != null && rule.IsBreakableRule)
					return rule;
			}
			return null;
		}

		public static csRuleClass Parse_Source_Code(csRuleClass parent_rule, bool allow_semantic_errors)
		{
			csBreakRuleClass rule = new csBreakRuleClass(parent_rule);
			rule.Line = csTokenizer.the.Get().Line;
			// Checked before "break" is consumed, so the error points at the break token.
			if (rule.Enclosing_Loop() == null)
			{
				csError.the.ReportParseError("\"break\" is only allowed inside a loop.", csTokenizer.the.Get());
				return null;
			}
			csTokenizer.the.Next();
			return Skip_Token(csTokenCodeEnum.tcSemicolon, "Expected ';' at the end of the command") ? rule : null;
		}

		public override void Write_Byte_Code(BinaryWriter buffer, csCompilerSymbolTable symbol_table, XmlDocument xml_doc, XmlNode node)
		{
			node.AppendChild(Create_Code_Offset_XML_Node(xml_doc, "VMJump", buffer));
			// The current break target is the innermost loop being written; it records the
			// operand's offset, just after the opcode, for patching.
			buffer.Write(csXMLEnumerations.OpCodes.Get("VMJump"));
			((csPredefinedCommandRuleClass)symbol_table.Get_Current_Break_Target()).Add_Break_Entry((int)buffer.Seek(0, SeekOrigin.Current));
			buffer.Write((int)0);
		}

		public override bool CheckForErrors()
		{
			// Returns true when there is an error and marks the keyword label with the message.
			if (Enclosing_Loop() == null)
			{
				BreakLabel.ErrorText = "\"break\" is only allowed inside a loop.";
				return true;
			}
			BreakLabel.Error = false;
			return false;
		}

		public override void SetupDisplay(csEditContextClass edit_context)
		{
			Items.Add(BreakLabel);
			Items.Add(SemicolonLabel);
			base.SetupDisplay(edit_context);
		}
	}
}
