/*
 * Holds the states block of a script: the "states" keyword, an ordered list of states, comments
 * and blank lines, and a closing "end". It parses this block from tokens and writes it back as
 * source text, writes the states as byte code, lays out and hit-tests the block in the editor, and
 * handles drops, context menus and clipboard copy, cut and paste for its entries. Changes made in
 * the editor are passed to the edit context as insert, move and delete commands, while
 * Insert_Rule, Remove_Rule_At and Index_Of_Rule give index-based access to the list. A context
 * menu records the chosen entry in SelectedRule and the paste position in PasteBefore, and the
 * click handlers read both afterwards.
 */
using System;
using System.Collections.Generic;

using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using System.IO;

using ClickScript.Edit;
using ClickScript.Sym;

namespace ClickScript.Rules
{
	public class csStateListClass : csRuleClass
	{
		/// <summary>
		/// This is the index a paste inserts before. PopulateContextMenu sets it and a paste resets
		/// it to -1. It is static, so every state list shares one value.
		/// </summary>
		static int PasteBefore = 1;

		csSourceLabel StatesLabel;	// "states" label at the end of the list.
		/// <summary>
		/// This empty label is drawn on the line right after the states keyword.
		/// </summary>
		csSourceLabel BlankLineLabel;
		csSourceLabel EndLabel;	// "end" label at the end of the list.


		/// <summary>
		/// The entry chosen by the last context menu, used by the copy, cut, delete and menu-closed
		/// handlers.
		/// </summary>
		csRuleClass SelectedRule;
		/// <summary>
		/// The list can hold states, comments and blank lines, so code that needs only states
		/// filters with a type check.
		/// </summary>
		List<csRuleClass> StateList = new List<csRuleClass>();

		//-----------------------------------------------------------------------
		public csStateListClass(csRuleClass parent_rule)
			: base(parent_rule)
		{
			StatesLabel = new csSourceLabel(this, "states", csSourceLabel.PlacementEnum.kBelowIndentNextLine);
			BlankLineLabel = new csSourceLabel(this, "");
			EndLabel = new csSourceLabel(this, "end");
		}

		public int Count
		{
			get
			{
				return StateList.Count;
			}
		}
		/// <summary>
		/// Clears the given list first, then adds state names in list order, skipping entries that
		/// are not states.
		/// </summary>
		public void Get_State_Names(List<string> state_names)
		{
			state_names.Clear();
			foreach (csRuleClass rule in StateList)
			{
				csStateClass state = rule as csStateClass;
				if (state != null)
				{
					state_names.Add(state.Name);
				}
			}
		}

		//-----------------------------------------------------------------------
		// returns the state index of the state with the given name
		// returns -1 if no state with that name exists.
		public int Get_State_Index(string state_name)
		{
			// For example, with the list [comment, state A, blank, state B], asking for B returns
			// 1, not 3, because only states advance state_index.
			int state_index = 0;
			for (int i = 0; i < StateList.Count; ++i)
			{
				// Only states are counted so the index matches the state order in byte
				// code.
				if (StateList[i] is csStateClass)
				{
					if (((csStateClass)StateList[i]).Name == state_name)
					{
						return state_index;
					}
					++state_index;
				}
			}

			return -1;
		}

		//-----------------------------------------------------------------------
		public override bool Will_Accept_Drag(DragEventArgs e, Point client_point, out int insert_y)
		{
			insert_y = -1;

			// first see if we're dragging over a sub rule that might accept the data
			foreach (csRuleClass rule in StateList)
			{
				// Nested rules get the first chance, so a drag over a state's handler list is
				// handled there.
				if (rule.Will_Accept_Drag(e, client_point, out insert_y))
				{
					return true;
				}
			}

			// drag didn't originate from the toolbar, look for a csDragDropRuleObject
			string drag_string = (string)e.Data.GetData(DataFormats.StringFormat);
			csDragDropRuleObject drag_rule = null;
			if (drag_string == null)
			{
				drag_rule = (csDragDropRuleObject)e.Data.GetData(typeof(csDragDropRuleObject));
				drag_string = (drag_rule != null) ? drag_rule.Name : null;
			}

			if (drag_string == null) return false;

			if (drag_string == csStateClass.DisplayName ||
				drag_string == csCommentRuleClass.DisplayName ||
				drag_string == csBlankLineRuleClass.DisplayName)
			{
				{
					// A drop is accepted only between the top and bottom of the block.
					if (client_point.Y >= Bounds.Top)
					{
						if (client_point.Y <= Bounds.Bottom)
						{
							for (int i = 0; i < StateList.Count; ++i)
							{
								// The marker goes at the top of the first entry whose bottom is
								// below the pointer, or at "end" if the pointer is past every
								// entry. For example, with entries spanning 100–120 and 120–140
								// and the pointer at Y 125, the marker goes at 120.
								if (client_point.Y < StateList[i].Get_Drag_Drop_Bounds().Bottom)
								{
									insert_y = StateList[i].Get_Drag_Drop_Bounds().Top;
									break;
								}
							}
							if (insert_y == -1)
								insert_y = EndLabel.Bounds.Y;
							return true;
						}
					}
				}

				return false;
			}

			return false;
		}

		//-----------------------------------------------------------------------
		public override bool DragDrop(DragEventArgs e, Point client_point)
		{
			// check to see if any sub rules can accept the drop
			foreach (csRuleClass rule in StateList)
			{
				if (rule.DragDrop(e, client_point))
				{
					return true;
				}
			}

			// no one else accepted the drop, check to see if WE want it.
			string drag_string = (string)e.Data.GetData(DataFormats.StringFormat);
			csDragDropRuleObject drag_rule = null;
			if (drag_string == null)
			{
				drag_rule = (csDragDropRuleObject)e.Data.GetData(typeof(csDragDropRuleObject));
				drag_string = drag_rule.Name;
			}

			if (drag_string == csStateClass.DisplayName ||
				drag_string == csCommentRuleClass.DisplayName ||
				drag_string == csBlankLineRuleClass.DisplayName)
			{
				{
					if (client_point.Y >= Bounds.Top)
					{
						if (client_point.Y <= Bounds.Bottom)
						{
							// build new rule
							csRuleClass rule;
							// A text-only drag creates a new rule of the named kind, while a
							// dragged rule object is reused.
							if (drag_rule == null)
							{
								if (drag_string == csStateClass.DisplayName)
								{
									rule = new csStateClass(this);
								}
								else if (drag_string == csCommentRuleClass.DisplayName)
								{
									rule = new csCommentRuleClass(this);
								}
								else
								{
									rule = new csBlankLineRuleClass(this);
								}
							}
							else
							{
								rule = drag_rule.Rule;
							}

							// find insertion point.
							int insert_position = StateList.Count;
							for (int i = 0; i < StateList.Count; ++i)
							{
								if (client_point.Y < StateList[i].Get_Drag_Drop_Bounds().Bottom)
								{
									insert_position = i;
									break;
								}
							}

							// create command item
							if (drag_rule == null)
							{
								csInsertRuleClass insert = new csInsertRuleClass(this, insert_position, rule);
								EditContext.Do_Edit_Command(insert);
								// The new rule starts in edit mode; for a state this opens its
								// name for editing.
								rule.BeginEditing();
							}
							else
							{
								// remove rule from source to make sure it doesn't wind up in the highlight list.
								drag_rule.Rule.Select(false);

								// remove rule from current parent, and insert it in new position in this slot..
								csRuleClass source_parent = drag_rule.Parent;
								int source_index = source_parent.Index_Of_Rule(drag_rule.Rule);
								// are we just reordering in the current list.
								if (source_parent == this)
								{
									// Taking the rule out first shifts later entries up by one, so
									// a downward move lowers the target by one. For example,
									// moving entry 1 to before entry 4 inserts at 3, while moving
									// it to before entry 2 gives 1, its own slot, so nothing
									// changes.
									if (source_index < insert_position) --insert_position;

									if (source_index == insert_position)
									{
										// do nothing. stay here.
										return true;
									}
								}


								// do move
								csMoveRuleClass edit_command = new csMoveRuleClass(rule, source_parent, source_index, this, insert_position);
								// A move within this list and a move from another list both go
								// through this one command.
								EditContext.Do_Edit_Command(edit_command);
							}
						}
					}
				}

				return false;
			}
			return false;
		}

		//-----------------------------------------------------------------------
		// adds a rule to the end of the list.
		public void Add_State(csRuleClass rule)
		{
			StateList.Add(rule);
		}

		//-----------------------------------------------------------------------
		// inserts the given rule at index
		public override void Insert_Rule(int index, csRuleClass rule)
		{
			StateList.Insert(index, rule);
		}

		//-----------------------------------------------------------------------
		public override void Remove_Rule_At(int index)
		{
			StateList.RemoveAt(index);
		}

		//-----------------------------------------------------------------------
		public override int Index_Of_Rule(csRuleClass rule)
		{
			return StateList.IndexOf(rule);
		}
		//-----------------------------------------------------------------------
		public static csRuleClass Parse_Source_Code(csRuleClass parent_rule, bool allow_semantic_errors)
		{
			csStateListClass new_rule = new csStateListClass(parent_rule);
			new_rule.Line = csTokenizer.the.Get().Line;

			// The first Next skips the token whose line was just recorded. Entries are then read
			// while the lookahead is a state keyword, comment or whitespace. Each sub-parser
			// advances the tokenizer itself, so the loop reads the next lookahead with Get.
			for (csToken lookahead = csTokenizer.the.Next(); lookahead.Code == csToken.KEYWORD_STATE || lookahead.Code == csToken.COMMENT || lookahead.Code == csToken.WHITESPACE; lookahead = csTokenizer.the.Get())
			{
				csRuleClass sub_rule = null;

				switch (lookahead.Code)
				{
					case csToken.KEYWORD_STATE:
						sub_rule = csStateClass.Parse_Source_Code(new_rule, allow_semantic_errors);
						break;
					case csToken.COMMENT:
						sub_rule = csCommentRuleClass.Parse_Source_Code(new_rule, allow_semantic_errors);
						break;
					case csToken.WHITESPACE:
						sub_rule = csBlankLineRuleClass.Parse_Source_Code(new_rule, allow_semantic_errors);
						break;
				}
				// If any entry fails to parse, the whole block fails.
				if (sub_rule == null) return null;
				new_rule.Add_State(sub_rule);
			}

			// The block must end with "end"; otherwise this message is reported and null is
			// returned.
			if (Skip_Token(csToken.KEYWORD_END, "Expecting \"end\" keyword at the end of the states list.") == false)
			{
				return null;
			}
			return new_rule;
		}

		//-----------------------------------------------------------------------
		public static void Write_Zero_States_Byte_Code(BinaryWriter buffer, XmlDocument xml_doc, XmlNode node)
		{
			// Writes an empty States element and a count of zero, the same layout as a block with
			// no states.
			XmlNode xml_node = xml_doc.CreateNode(XmlNodeType.Element, "States", null);
			node.AppendChild(xml_node);

			// write zero states.
			int state_count = 0;

			buffer.Write(state_count);
		}

		//-----------------------------------------------------------------------
		public override void Write_Byte_Code(BinaryWriter buffer, csCompilerSymbolTable symbol_table, XmlDocument xml_doc, XmlNode node)
		{
			XmlNode xml_node = xml_doc.CreateNode(XmlNodeType.Element, "States", null);
			node.AppendChild(xml_node);

			// count the states.
			int state_count = 0;
			// The count includes only states and is written as a 4-byte int before the state
			// records.
			foreach (csRuleClass rule in StateList)
			{
				if (rule is csStateClass)
					++state_count;
			}

			buffer.Write(state_count);
			foreach (csRuleClass rule in StateList)
			{
				if (rule is csStateClass)
				{
					rule.Write_Byte_Code(buffer, symbol_table, xml_doc, xml_node);
				}
				if (rule is csGlobalVariableDeclarationRuleClass)
				{
					rule.Write_Byte_Code(buffer, symbol_table, xml_doc, xml_node);
				}
			}
		}

		//-----------------------------------------------------------------------
		public override void Write_Source_Code(TextWriter buffer, int indent, ref int line)
		{
			buffer.Write("\r\n");	// put a blank line above the states list for asthetics.
			line++;
			for (int i = 0; i < indent; ++i)
			{
				buffer.Write("\t");
			}
			buffer.Write("states\r\n");
			line++;
			// Each entry is indented one level deeper and followed by a line break. The line
			// counter is raised for every newline written.
			foreach (csRuleClass rule in StateList)
			{
				rule.Write_Source_Code(buffer, indent + 1, ref line);
				buffer.Write("\r\n");
				line++;
			}
			buffer.Write("\r\n");	// put a blank line below the states list for asthetics.
			line++;
			for (int i = 0; i < indent; ++i)
			{
				buffer.Write("\t");
			}
			buffer.Write("end");
		}

		//-----------------------------------------------------------------------
		public override void SetupDisplay(csEditContextClass edit_context)
		{
			EditContext = edit_context;

			StatesLabel.SetupDisplay(edit_context);
			BlankLineLabel.SetupDisplay(edit_context);
			EndLabel.SetupDisplay(edit_context);
			foreach (csRuleClass rule in StateList)
			{
				rule.SetupDisplay(EditContext);
			}
		}

		//-----------------------------------------------------------------------
		public override void UpdateDisplay(ref Point location, int indent, ref int line)
		{
			// Each row moves Y down by one line feed and raises the line counter before it is
			// drawn. Bounds grows by union to cover the keyword, the blank line, every entry and
			// "end".
			location.X = EditContext.LeftMargin + indent * EditContext.IndentSize;
			location.Y += EditContext.LineFeedSize;
			line++;
			AddLineNumber(location, line);

			StatesLabel.UpdateDisplay(ref location, indent, ref line);
			Bounds = StatesLabel.Bounds;

			// Entries sit one indent level deeper than the "states" and "end" keywords.
			++indent;
			location.X = EditContext.LeftMargin + indent * EditContext.IndentSize;
			location.Y += EditContext.LineFeedSize;
			line++;
			AddLineNumber(location, line);
			BlankLineLabel.UpdateDisplay(ref location, indent, ref line);
			Bounds = Rectangle.Union(Bounds, BlankLineLabel.Bounds);

			foreach (csRuleClass rule in StateList)
			{
				rule.UpdateDisplay(ref location, indent, ref line);
				Bounds = Rectangle.Union(Bounds, rule.Bounds);
				location.Y += EditContext.LineFeedSize;
				line++;
				AddLineNumber(location, line);
			}

			--indent;
			location.X = EditContext.LeftMargin + indent * EditContext.IndentSize;
			location.Y += EditContext.LineFeedSize;
			line++;
			AddLineNumber(location, line);
			EndLabel.UpdateDisplay(ref location, indent, ref line);
			Bounds = Rectangle.Union(Bounds, EndLabel.Bounds);
		}

		//-----------------------------------------------------------------------
		public override void TearDownDisplay()
		{
			StatesLabel.TearDownDisplay();
			BlankLineLabel.TearDownDisplay();
			EndLabel.TearDownDisplay();

			foreach (csRuleClass rule in StateList)
			{
				rule.TearDownDisplay();
			}
		}



		//-----------------------------------------------------------------------
		public override List<csLanguageItem> GetSubItemList()
		{
			// The blank-line label is left out, so only the two keywords and the entries are
			// listed.
			List<csLanguageItem> list = new List<csLanguageItem>();
			list.Add(StatesLabel);
			list.AddRange(StateList);
			list.Add(EndLabel);
			return list;
		}

		//-----------------------------------------------------------------------
		public override bool PopulateContextMenu(Point p, ContextMenuStrip menu)
		{
			// first adjust rectangle by one line to ascount for label above list.
			SizeF label_size = TextRenderer.MeasureText("TEST", csUtility.SourceFont);
			Rectangle adjusted_bounds = Bounds;
			// The height of one line of text in the source font is added to Bounds before the hit
			// test.
			adjusted_bounds.Height += (int)label_size.Height;
			if (adjusted_bounds.Contains(p) == false)
			{
				return false;
			}

			// see if we should ask subitems to populate context menu
			int rule_index = 0;
			// -1 means no paste position has been chosen until one of the branches below sets it.
			PasteBefore = -1;
			ToolStripMenuItem copy_item, cut_item, delete_item, paste_item;
			foreach (csRuleClass rule in StateList)
			{
				// Nested rules get the first chance, and the first one that fills the menu ends
				// the search.
				if (rule.PopulateContextMenu(p, menu))
				{
					return true;
				}

				if (rule.Bounds.Contains(p))
				{
					SelectedRule = rule;
					SelectedRule.Select(true);

					copy_item = new ToolStripMenuItem("Copy");
					copy_item.Click += new EventHandler(CopyClicked);
					menu.Items.Add(copy_item);

					cut_item = new ToolStripMenuItem("&Cut");
					cut_item.Click += new EventHandler(CutClicked);
					menu.Items.Add(cut_item);

					delete_item = new ToolStripMenuItem("&Delete");
					delete_item.Click += new EventHandler(DeleteClicked);
					menu.Items.Add(delete_item);

					if (Clipboard.ContainsText() == true)
					{
						paste_item = new ToolStripMenuItem("&Paste");
						paste_item.Click += new EventHandler(PasteClicked);
						menu.Items.Add(paste_item);

						// A paste from an entry's menu inserts before that entry.
						PasteBefore = rule_index;
					}

					// Closing the menu removes the highlight from the chosen entry.
					menu.Closed += new ToolStripDropDownClosedEventHandler(Edit_Menu_Closed);
					return true;
				}


				++rule_index;
			}

			// if we get this far, we missed all of the rules, but we're still in the RuleList rule, so put up a list menu
			if (Clipboard.ContainsText() == true)
			{
				paste_item = new ToolStripMenuItem("&Paste");
				paste_item.Click += new EventHandler(PasteClicked);
				menu.Items.Add(paste_item);

				// Clicking inside the block but on no entry makes the paste go at the end.
				PasteBefore = StateList.Count;

				return true;
			}

			return false;
		}

		//-----------------------------------------------------------------------
		public override bool CheckForErrors()
		{
			bool any_errors = false;
			foreach (csLanguageItem item in StateList)
			{
				if (item.CheckForErrors() == true) any_errors = true;
			}
			// Errors inside entries are reported first, and duplicate names are checked only when
			// every entry is free of errors.
			if (any_errors == true) return true;

			Dictionary<string, int> state_names = new Dictionary<string, int>();

			int sub_index;
			// only these rules need error checking.
			for (int i = 0; i < StateList.Count; ++i)
			{
				if (StateList[i] is csStateClass)
				{
					// The check stops at the first state whose name was already seen and marks
					// only that state. States before it have their name error cleared.
					if (state_names.TryGetValue(((csStateClass)StateList[i]).Name, out sub_index) == true)
					{
						csError.the.ReportGenericError(string.Format("Two or more states have the same name: \"{0}\"", ((csStateClass)StateList[i]).Name));
						((csStateClass)StateList[i]).StateNameError = true;
						return true;
					}

					state_names.Add(((csStateClass)StateList[i]).Name, i);
					((csStateClass)StateList[i]).StateNameError = false;
				}
			}

			return false;
		}

		//-----------------------------------------------------------------------
		public override void Select(bool select_on)
		{
			StatesLabel.Select(select_on);
			EndLabel.Select(select_on);
			foreach (csRuleClass rule in StateList)
			{
				rule.Select(select_on);
			}
		}

		//-----------------------------------------------------------------------
		private void CopyClicked(object sender, EventArgs e)
		{
			if (SelectedRule != null)
			{
				SelectedRule.Select(false);
				// A rule with errors is refused with the standard error, and nothing reaches the
				// clipboard.
				if (SelectedRule.CheckForErrors())
				{
					csError.the.CantCutCopySaveError();
					return;
				}

				StringWriter buffer = new StringWriter();
				// The line counter is not used afterwards, and the rule is written at indent 0.
				int line = -1;
				SelectedRule.Write_Source_Code(buffer, 0, ref line);
				string code = buffer.ToString();
				Clipboard.SetText(code);
			}
		}

		//-----------------------------------------------------------------------
		private void CutClicked(object sender, EventArgs e)
		{
			if (SelectedRule != null)
			{
				SelectedRule.Select(false);
				if (SelectedRule.CheckForErrors())
				{
					csError.the.CantCutCopySaveError();
					return;
				}

				StringWriter buffer = new StringWriter();
				int line = -1;
				SelectedRule.Write_Source_Code(buffer, 0, ref line);
				string code = buffer.ToString();
				Clipboard.SetText(code);

				// Cut copies the rule, then deletes it with a delete command at its current index.
				int rule_index = StateList.IndexOf(SelectedRule);
				csDeleteRuleClass delete_command = new csDeleteRuleClass(this, rule_index, SelectedRule);
				EditContext.Do_Edit_Command(delete_command);
				SelectedRule = null;
				EditContext.ResetEditCursor();
			}
		}

		//-----------------------------------------------------------------------
		private void PasteClicked(object sender, EventArgs e)
		{
			// get code from clipboard.
			string code = Clipboard.GetText();
			// The clipboard text is tokenized and parsed as a single state, with semantic errors
			// allowed.
			Setup_Tokenizer_On_String(code);

			// Attempt to parse the text on the clipboard as a state.
			csRuleClass new_rule = csStateClass.Parse_Source_Code(this, true);

			// insert the text at the given position and let the Editing system take it from there.
			if (new_rule != null)
			{
				// Inserts at the position recorded when the menu opened, then clears that
				// position.
				csInsertRuleClass insert = new csInsertRuleClass(this, PasteBefore, new_rule);
				EditContext.Do_Edit_Command(insert);
				PasteBefore = -1;
			}
			else
			{
				// The message shows the first error in the shared error list.
				MessageBox.Show(string.Format("Couldn't compile the text on the clipboard as a state. Error:{0}", csError.the.ErrorList[0]), "Paste Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}


			if (SelectedRule != null)
			{
				SelectedRule.Select(false);
				SelectedRule = null;
			}
		}

		//-----------------------------------------------------------------------
		private void DeleteClicked(object sender, EventArgs e)
		{
			if (SelectedRule != null)
			{
				SelectedRule.Select(false);
				int rule_index = StateList.IndexOf(SelectedRule);
				csDeleteRuleClass delete_command = new csDeleteRuleClass(this, rule_index, SelectedRule);
				EditContext.Do_Edit_Command(delete_command);
				SelectedRule = null;
				EditContext.ResetEditCursor();
			}
		}

		//-----------------------------------------------------------------------
		// context menu closed
		private void Edit_Menu_Closed(object sender, ToolStripDropDownClosedEventArgs e)
		{
			if (SelectedRule != null)
			{
				SelectedRule.Select(false);
			}
		}

		//-----------------------------------------------------------------------
		public override void CheckParentLinks()
		{
			// Each entry checks its own parent links.
			foreach (csRuleClass rule in StateList)
			{
				rule.CheckParentLinks();
			}
		}

	}

}
