/*
 * Keeps the ordered list of methods, comments and blank lines in a script's methods section, and
 * carries it through parsing, byte code, source text, on-screen layout and editing.
 * Parse_Source_Code reads entries until the end keyword. Write_Byte_Code writes a method count and
 * then only the method entries. Write_Source_Code and UpdateDisplay step through the same sequence
 * of lines, so on-screen line numbers match the saved text. The drag-and-drop and menu handlers
 * don't edit MethodList themselves; they hand insert, move and delete commands to the edit
 * context. SelectedRule and the static PasteBefore carry state from PopulateContextMenu to the
 * click handlers that run after the menu closes.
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
	/// Holds the methods, comments and blank lines between "methods" and "end"; only the methods are
	/// counted in byte code, in their order.
	/// </summary>
	public class csMethodListClass : csRuleClass
	{
		/// <summary>
		/// Index in MethodList that a paste goes before; -1 means no paste position is set.
		/// </summary>
		static int PasteBefore = -1;

		/// <summary>
		/// The entry under the last right-click that Copy, Cut and Delete act on; it is set in
		/// PopulateContextMenu and cleared after a delete or paste.
		/// </summary>
		csRuleClass SelectedRule;
		csSourceLabel MethodsLabel;
		csSourceLabel BlankLineLabel;
		csSourceLabel EndLabel;
		/// <summary>
		/// Entries in source order; comments and blank lines are kept so they survive a save, but
		/// byte code and method indexes skip them.
		/// </summary>
		List<csRuleClass> MethodList = new List<csRuleClass>();

		public csMethodListClass(csRuleClass parent_rule)
			: base(parent_rule)
		{
			// The keyword, an empty line after it and end are labels owned by this list, so the
			// layout can place them like any other line.
			MethodsLabel = new csSourceLabel(this, "methods", csSourceLabel.PlacementEnum.kBelowIndentNextLine);
			BlankLineLabel = new csSourceLabel(this, "");
			EndLabel = new csSourceLabel(this, "end");
		}

		public int Count
		{
			get { return MethodList.Count; }
		}

		/// <summary>
		/// Linear search that returns the first method with that name, or null when there is none;
		/// comments and blank lines are skipped.
		/// </summary>
		public csMethodClass Get_Named_Method(string name)
		{
			foreach (csRuleClass rule in MethodList)
			{
				csMethodClass method = rule as csMethodClass;
				if (method != null && method.Name == name)
					return method;
			}
			return null;
		}

		/// <summary>
		/// The method's index in byte code (comments and blank lines left out), or -1.
		/// </summary>
		public int Get_Named_Method_Index(string name)
		{
			// Only csMethodClass entries advance the index, so in the list method A, comment,
			// method B, B is at 1, the same position Write_Byte_Code gives it.
			int index = 0;
			foreach (csRuleClass rule in MethodList)
			{
				csMethodClass method = rule as csMethodClass;
				if (method == null) continue;
				if (method.Name == name) return index;
				++index;
			}
			return -1;
		}

		/// <summary>
		/// These give edit commands access to the list by position; the index counts comments and
		/// blank lines too.
		/// </summary>
		public override void Insert_Rule(int index, csRuleClass rule) { MethodList.Insert(index, rule); }
		public override void Remove_Rule_At(int index) { MethodList.RemoveAt(index); }
		public override int Index_Of_Rule(csRuleClass rule) { return MethodList.IndexOf(rule); }

		public static csRuleClass Parse_Source_Code(csRuleClass parent_rule, bool allow_semantic_errors)
		{
			csMethodListClass new_rule = new csMethodListClass(parent_rule);
			// The current token is the methods keyword; its line becomes the rule's line before
			// Next moves past it.
			new_rule.Line = csTokenizer.the.Get().Line;

			// Each sub-parser leaves the tokenizer on the token after its entry, so the loop
			// re-reads with Get instead of calling Next; end stops the loop without being
			// consumed.
			for (csToken lookahead = csTokenizer.the.Next(); lookahead.Code != csTokenCodeEnum.tcEnd; lookahead = csTokenizer.the.Get())
			{
				csRuleClass sub_rule;
				switch (lookahead.Code)
				{
					case csTokenCodeEnum.tcMethod:
						sub_rule = csMethodClass.Parse_Source_Code(new_rule, allow_semantic_errors);
						break;
					case csTokenCodeEnum.tcComment:
						sub_rule = csCommentRuleClass.Parse_Source_Code(new_rule, allow_semantic_errors);
						break;
					case csTokenCodeEnum.tcBlankLine:
						sub_rule = csBlankLineRuleClass.Parse_Source_Code(new_rule, allow_semantic_errors);
						break;
					// Any other token stops the parse with an error and a null result.
					default:
						csError.the.ReportParseError("Expecting \"method\", a comment or \"end\" in the methods list.", lookahead);
						return null;
				}
				// A failed sub-parse has already reported its error; null passes up so the whole
				// parse fails.
				if (sub_rule == null) return null;
				new_rule.MethodList.Add(sub_rule);
			}

			// Consumes the end keyword that stopped the loop.
			if (!Skip_Token(csTokenCodeEnum.tcEnd, "Expecting \"end\" keyword at the end of the methods list."))
				return null;
			return new_rule;
		}

		/// <summary>
		/// Gives a script with no methods section the same output as an empty list: an empty
		/// Methods element and a zero count.
		/// </summary>
		public static void Write_Zero_Methods_Byte_Code(BinaryWriter buffer, XmlDocument xml_doc, XmlNode node)
		{
			node.AppendChild(xml_doc.CreateNode(XmlNodeType.Element, "Methods", null));
			buffer.Write((int)0);
		}

		public override void Write_Byte_Code(BinaryWriter buffer, csCompilerSymbolTable symbol_table, XmlDocument xml_doc, XmlNode node)
		{
			XmlNode xml_node = xml_doc.CreateNode(XmlNodeType.Element, "Methods", null);
			node.AppendChild(xml_node);

			// The count is written first so a reader knows how many method records follow; two
			// methods and one comment write 2, then the two methods.
			int method_count = 0;
			foreach (csRuleClass rule in MethodList)
			{
				if (rule is csMethodClass) ++method_count;
			}
			buffer.Write(method_count);

			// The second pass keeps the same order, so method n in byte code is the one
			// Get_Named_Method_Index reports as n.
			foreach (csRuleClass rule in MethodList)
			{
				if (rule is csMethodClass)
					rule.Write_Byte_Code(buffer, symbol_table, xml_doc, xml_node);
			}
		}

		public override void Write_Source_Code(TextWriter buffer, int indent, ref int line)
		{
			// Every line break advances line, so the caller and later rules know which line they
			// are on.
			buffer.Write("\r\n");
			line++;
			for (int i = 0; i < indent; ++i) buffer.Write("\t");
			buffer.Write("methods\r\n");
			line++;
			// Entries are written one indent deeper, each followed by a line break.
			foreach (csRuleClass rule in MethodList)
			{
				rule.Write_Source_Code(buffer, indent + 1, ref line);
				buffer.Write("\r\n");
				line++;
			}
			buffer.Write("\r\n");
			line++;
			// end is written at the list's own indent with no trailing break; the caller decides
			// what follows.
			for (int i = 0; i < indent; ++i) buffer.Write("\t");
			buffer.Write("end");
		}

		public override void SetupDisplay(csEditContextClass edit_context)
		{
			// EditContext must be set before the children are set up, because they receive it and
			// layout reads its margins and sizes.
			EditContext = edit_context;
			MethodsLabel.SetupDisplay(edit_context);
			BlankLineLabel.SetupDisplay(edit_context);
			EndLabel.SetupDisplay(edit_context);
			foreach (csRuleClass rule in MethodList)
			{
				rule.SetupDisplay(EditContext);
			}
		}

		/// <summary>
		/// Lays out the lines in the same order as Write_Source_Code, so line numbers match the text.
		/// </summary>
		public override void UpdateDisplay(ref Point location, int indent, ref int line)
		{
			// Each line sets X from the margin and indent and moves Y down one line feed, while
			// line advances in step, so positions and line numbers stay aligned.
			location.X = EditContext.LeftMargin + indent * EditContext.IndentSize;
			location.Y += EditContext.LineFeedSize;
			line++;
			AddLineNumber(location, line);
			MethodsLabel.UpdateDisplay(ref location, indent, ref line);
			// Bounds grows through the method to cover every label and entry; the drag and
			// context-menu hit tests use it.
			Bounds = MethodsLabel.Bounds;

			// Entries are indented one level, and the blank label fills the line right after the
			// keyword.
			++indent;
			location.X = EditContext.LeftMargin + indent * EditContext.IndentSize;
			location.Y += EditContext.LineFeedSize;
			line++;
			AddLineNumber(location, line);
			BlankLineLabel.UpdateDisplay(ref location, indent, ref line);
			Bounds = Rectangle.Union(Bounds, BlankLineLabel.Bounds);

			// After each entry, Y and line advance once more and a number is placed for the line
			// that follows it.
			foreach (csRuleClass rule in MethodList)
			{
				rule.UpdateDisplay(ref location, indent, ref line);
				Bounds = Rectangle.Union(Bounds, rule.Bounds);
				location.Y += EditContext.LineFeedSize;
				line++;
				AddLineNumber(location, line);
			}

			// end goes back to the list's own indent.
			--indent;
			location.X = EditContext.LeftMargin + indent * EditContext.IndentSize;
			location.Y += EditContext.LineFeedSize;
			line++;
			AddLineNumber(location, line);
			EndLabel.UpdateDisplay(ref location, indent, ref line);
			Bounds = Rectangle.Union(Bounds, EndLabel.Bounds);
		}

		public override void TearDownDisplay()
		{
			MethodsLabel.TearDownDisplay();
			BlankLineLabel.TearDownDisplay();
			EndLabel.TearDownDisplay();
			foreach (csRuleClass rule in MethodList)
			{
				rule.TearDownDisplay();
			}
		}

		/// <summary>
		/// Gives the keyword, every entry and end in display order; the blank label is not among
		/// them.
		/// </summary>
		public override List<csLanguageItem> GetSubItemList()
		{
			List<csLanguageItem> list = new List<csLanguageItem>();
			list.Add(MethodsLabel);
			list.AddRange(MethodList);
			list.Add(EndLabel);
			return list;
		}

		public override void Select(bool select_on)
		{
			MethodsLabel.Select(select_on);
			EndLabel.Select(select_on);
			foreach (csRuleClass rule in MethodList)
			{
				rule.Select(select_on);
			}
		}

		/// <summary>
		/// Checks every method, then flags a second method of the same name.
		/// </summary>
		public override bool CheckForErrors()
		{
			// Every entry is checked even after one fails, so each can mark its own error;
			// duplicate names are looked for only when all entries pass.
			bool any_errors = false;
			foreach (csLanguageItem item in MethodList)
			{
				if (item.CheckForErrors()) any_errors = true;
			}
			if (any_errors) return true;

			// Of two methods with the same name, the second is the one marked, and only the first
			// duplicate found is reported.
			List<string> names = new List<string>();
			foreach (csRuleClass rule in MethodList)
			{
				csMethodClass method = rule as csMethodClass;
				if (method == null) continue;
				if (names.Contains(method.Name))
				{
					csError.the.ReportGenericError(string.Format("Two or more methods have the same name: \"{0}\"", method.Name));
					method.MethodNameError = true;
					return true;
				}
				names.Add(method.Name);
			}
			return false;
		}

		/// <summary>
		/// Takes a method, comment or blank line from the palette (or a moved one) dropped inside the list.
		/// </summary>
		public override bool Will_Accept_Drag(DragEventArgs e, Point client_point, out int insert_y)
		{
			// Nested rules are asked first, so a drop inside a method's body is handled there.
			insert_y = -1;
			foreach (csRuleClass rule in MethodList)
			{
				if (rule.Will_Accept_Drag(e, client_point, out insert_y)) return true;
			}
			// Only the list's vertical extent is tested; X is not.
			if (!Accepts(e) || client_point.Y < Bounds.Top || client_point.Y > Bounds.Bottom) return false;

			// The marker defaults to the end label, for a point below every entry; otherwise it
			// sits at the top of the entry the drop would go before.
			insert_y = EndLabel.Bounds.Y;
			int index = Insert_Position(client_point);
			if (index < MethodList.Count) insert_y = MethodList[index].Get_Drag_Drop_Bounds().Top;
			return true;
		}

		public override bool DragDrop(DragEventArgs e, Point client_point)
		{
			foreach (csRuleClass rule in MethodList)
			{
				if (rule.DragDrop(e, client_point)) return true;
			}
			if (!Accepts(e) || client_point.Y < Bounds.Top || client_point.Y > Bounds.Bottom) return false;

			// The position counts comments and blank lines, since it indexes MethodList directly.
			int insert_position = Insert_Position(client_point);
			csDragDropRuleObject drag_rule = (csDragDropRuleObject)e.Data.GetData(typeof(csDragDropRuleObject));
			// With no rule object, this is a palette drag of a name; Accepts has already limited
			// it to three names, so the else branch only ever gets the blank line name.
			if (drag_rule == null)
			{
				string drag_string = (string)e.Data.GetData(DataFormats.StringFormat);
				csRuleClass rule;
				if (drag_string == csMethodClass.DisplayName) rule = new csMethodClass(this);
				else if (drag_string == csCommentRuleClass.DisplayName) rule = new csCommentRuleClass(this);
				else rule = new csBlankLineRuleClass(this);
				EditContext.Do_Edit_Command(new csInsertRuleClass(this, insert_position, rule));
				// The new rule is put into editing at once, so the user can type into it.
				rule.BeginEditing();
				return true;
			}

			drag_rule.Rule.Select(false);
			int source_index = drag_rule.Parent.Index_Of_Rule(drag_rule.Rule);
			// Within this list, removing the source shifts later positions down by one. Moving
			// entry 1 before entry 4 gives insert_position 3; dropping entry 2 at position 2 or 3
			// leaves it in place and does nothing.
			if (drag_rule.Parent == this)
			{
				if (source_index < insert_position) --insert_position;
				if (source_index == insert_position) return true;
			}
			EditContext.Do_Edit_Command(new csMoveRuleClass(drag_rule.Rule, drag_rule.Parent, source_index, this, insert_position));
			return true;
		}

		bool Accepts(DragEventArgs e)
		{
			// A palette drag carries a display name as a string; a moved rule carries a
			// csDragDropRuleObject whose Name is compared in the same way.
			string drag_string = (string)e.Data.GetData(DataFormats.StringFormat);
			if (drag_string == null)
			{
				csDragDropRuleObject drag_rule = (csDragDropRuleObject)e.Data.GetData(typeof(csDragDropRuleObject));
				drag_string = (drag_rule != null) ? drag_rule.Name : null;
			}
			return drag_string == csMethodClass.DisplayName || drag_string == csCommentRuleClass.DisplayName || drag_string == csBlankLineRuleClass.DisplayName;
		}

		int Insert_Position(Point client_point)
		{
			// Returns the first entry whose drop bounds end below the point, or Count for after
			// the last; with entries ending at 40 and 80, Y 50 gives 1 and Y 90 gives 2.
			for (int i = 0; i < MethodList.Count; ++i)
			{
				if (client_point.Y < MethodList[i].Get_Drag_Drop_Bounds().Bottom) return i;
			}
			return MethodList.Count;
		}

		/// <summary>
		/// Copy, cut, delete and paste on a method, comment or blank line; paste alone elsewhere in the list.
		/// </summary>
		public override bool PopulateContextMenu(Point p, ContextMenuStrip menu)
		{
			Rectangle adjusted_bounds = Bounds;
			// The bounds are stretched down by one line of source-font text, so a click just below
			// the list still reaches it.
			adjusted_bounds.Height += TextRenderer.MeasureText("TEST", csUtility.SourceFont).Height;
			if (adjusted_bounds.Contains(p) == false)
				return false;

			// Reset so a paste position left over from an earlier menu can't be used.
			PasteBefore = -1;
			for (int i = 0; i < MethodList.Count; ++i)
			{
				csRuleClass rule = MethodList[i];
				// Nested rules are asked first; a rule that builds its own menu ends the search.
				if (rule.PopulateContextMenu(p, menu))
					return true;
				if (!rule.Bounds.Contains(p))
					continue;

				SelectedRule = rule;
				SelectedRule.Select(true);
				menu.Items.Add(new ToolStripMenuItem("Copy", null, CopyClicked));
				menu.Items.Add(new ToolStripMenuItem("&Cut", null, CutClicked));
				menu.Items.Add(new ToolStripMenuItem("&Delete", null, DeleteClicked));
				// Paste goes before the clicked entry, and is offered only when the clipboard
				// holds text.
				if (Clipboard.ContainsText())
				{
					menu.Items.Add(new ToolStripMenuItem("&Paste", null, PasteClicked));
					PasteBefore = i;
				}
				// When the menu closes, the highlight is removed from the clicked entry.
				menu.Closed += new ToolStripDropDownClosedEventHandler(Edit_Menu_Closed);
				return true;
			}

			// A click inside the list but not on an entry offers only paste, which appends after
			// the last entry.
			if (Clipboard.ContainsText())
			{
				menu.Items.Add(new ToolStripMenuItem("&Paste", null, PasteClicked));
				PasteBefore = MethodList.Count;
				return true;
			}
			return false;
		}

		/// <summary>
		/// Puts the selected rule's source on the clipboard; code with errors is never copied.
		/// </summary>
		bool Copy_Selected_Rule()
		{
			// Deselecting first removes the highlight whether or not the copy goes through.
			SelectedRule.Select(false);
			if (SelectedRule.CheckForErrors())
			{
				csError.the.CantCutCopySaveError();
				return false;
			}
			StringWriter buffer = new StringWriter();
			// The line counter is thrown away; only the text matters here.
			int line = -1;
			SelectedRule.Write_Source_Code(buffer, 0, ref line);
			Clipboard.SetText(buffer.ToString());
			return true;
		}

		void CopyClicked(object sender, EventArgs e)
		{
			if (SelectedRule != null)
				Copy_Selected_Rule();
		}

		void CutClicked(object sender, EventArgs e)
		{
			// Delete runs only after a successful copy, so a rule with errors is neither copied
			// nor removed.
			if (SelectedRule != null && Copy_Selected_Rule())
				DeleteClicked(sender, e);
		}

		void DeleteClicked(object sender, EventArgs e)
		{
			if (SelectedRule == null)
				return;
			SelectedRule.Select(false);
			// The index is taken before the delete command runs; SelectedRule is then cleared
			// because the rule has left the list.
			EditContext.Do_Edit_Command(new csDeleteRuleClass(this, MethodList.IndexOf(SelectedRule), SelectedRule));
			SelectedRule = null;
			EditContext.ResetEditCursor();
		}

		/// <summary>
		/// Parses the clipboard text as a method and inserts it at the paste position.
		/// </summary>
		void PasteClicked(object sender, EventArgs e)
		{
			Setup_Tokenizer_On_String(Clipboard.GetText());
			// The text is parsed only as a method, with semantic errors allowed; PasteBefore from
			// PopulateContextMenu gives the insert position.
			csRuleClass new_rule = csMethodClass.Parse_Source_Code(this, true);
			if (new_rule != null)
			{
				EditContext.Do_Edit_Command(new csInsertRuleClass(this, PasteBefore, new_rule));
				PasteBefore = -1;
			}
			else
			{
				// On failure the first reported error is shown.
				MessageBox.Show(string.Format("Couldn't compile the text on the clipboard as a method. Error:{0}", csError.the.ErrorList[0].Error), "Paste Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			if (SelectedRule != null)
			{
				SelectedRule.Select(false);
				SelectedRule = null;
			}
		}

		void Edit_Menu_Closed(object sender, ToolStripDropDownClosedEventArgs e)
		{
			if (SelectedRule != null)
				SelectedRule.Select(false);
		}

		public override void CheckParentLinks()
		{
			// Passes the check down to every entry.
			foreach (csRuleClass rule in MethodList)
			{
				rule.CheckParentLinks();
			}
		}
	}
}
