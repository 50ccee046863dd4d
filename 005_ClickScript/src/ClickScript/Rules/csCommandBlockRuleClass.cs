using System;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using System.Collections.Generic;
using System.IO;
using ClickScript;
using ClickScript.Edit;
using ClickScript.Sym;

namespace ClickScript.Rules
{
	/// <summary>
	/// The Command Block Rule can hold one or many command rules in sequential order.
	/// The possibility to make this rule homogenous (containing only one type of command rule) was rejected on
	/// the basis that it really could use the same parse/synthesize code. Besides it was hard to understand and more complex to use on
	/// paper. Having one kind of command block contain all permissible command rules is more flexible.
	/// </summary>

	//This rule has an 'if,then' Begin End part which is not represented here. It is only associated with an optional Command Block rule which
	//is the 'then' part (see csThreeWayIfCommandRuleClass). The Begin End will be inserted into the Command Block if the need arises.
	public class csCommandBlockRuleClass : csRuleClass
	{
		csSourceLabel							BeginLabel = null;
		csSourceLabel							EndLabel = null;
		List<csRuleClass>						RuleList = new List<csRuleClass>();
		bool									BeginEnd = true;
		csRuleClass								SelectedRule = null;

		//Members used by the Editor
		static int								PasteBefore = -1;

		public csCommandBlockRuleClass(csRuleClass parent_rule) : base(parent_rule)
		{
		}
		//
		//Public
		//
		public bool									BracketWithBeginEnd
		{
			get{ return BeginEnd; }
			set	{ BeginEnd = value; }
		}
		public static int							IdentifyingToken
		{
			get{ return 28; }
		}
		public static string						DisplayName
		{
			get{return "begin ... end";}
		}
		
		public csRuleClass							LastRule
		{
			get {if (RuleList.Count > 0) return RuleList[RuleList.Count-1]; return null;}
		}
		/// <summary>
		/// Use this to add a command when the block is being created in the factory.
		/// </summary>
		public void									Add_Rule(csRuleClass rule) { RuleList.Add (rule); }
		/// <summary>
		/// Use this as part of the edit process to insert a rule.
		/// </summary>
		public override void						Insert_Rule(int index, csRuleClass rule) { RuleList.Insert (index, rule); }
		public override void						Remove_Rule_At(int index) { RuleList.RemoveAt (index); }
		public override int							Index_Of_Rule(csRuleClass rule) { return RuleList.IndexOf(rule); }


		//We need two variations on the Parse function described below in csCommandRuleFactory. It uses the Start method signature.
		//We need a Parse function that doesn't have to match exactly one set of begin ... end. For example this gets used
		//in the case of the 'if' command which needs to find 'end' (using this function) or 'else' (directly) as the terminator
		//of the command list. In the other Parse function we pass in the start and end tokens that bracket the command list (not--
		//the contents of the list.)
		static public csRuleClass Parse_Command_List(csRuleClass parent_rule, bool allow_semantic_errors)
		{
			// With no terminator given, the list runs until token 36, the same token
			// Parse_Source_Code later consumes as "end".
			return Parse_Command_List(parent_rule, allow_semantic_errors, 36);
		}

		//This one allows you to specify the end tokens as a list of arguments.
		static public csRuleClass Parse_Command_List(csRuleClass parent_rule, bool allow_semantic_errors, params int[] end_tokens)
		{
			// The block is built unbracketed so an 'if' can use it for a bare 'then' or 'else'
			// list. Only Parse_Source_Code turns the brackets on, after it finds the closing
			// token.
			csCommandBlockRuleClass	rule = new csCommandBlockRuleClass(parent_rule);
			rule.Line = csTokenizer.the.Get().Line;	//note the line this command is starting on

			rule.BracketWithBeginEnd = false;

			//Put the tokens into a collection that can be checked.
			List<int> check_list = new List<int>(end_tokens);

			// The terminator is only looked at, never consumed, so the caller can tell which of
			// the end tokens stopped the list. If no sub-rule consumes tokens and none of them
			// ever arrives, this loop never ends. A null sub-rule ends it at once.
			while (!check_list.Contains(csTokenizer.the.Get().Code))
			{
				csRuleClass	sub_rule = csCommandRuleFactory.the.Parse_Source_Code(rule, allow_semantic_errors);
				if (sub_rule == null)
				{
					//the callee will have already put an error in the csError warehouse
					return null;
				}
				// Rules are kept in source order. Scope lookups and the unreachable-code check
				// both depend on that order.
				rule.Add_Rule(sub_rule);
			}

			return rule;
		}

		/// <summary>
		/// Compile function for parsing the source code.
		/// </summary>
		static public csCommandBlockRuleClass Parse_Source_Code(csRuleClass parent_rule, bool allow_semantic_errors)
		{
			//Following the IDE we insert a rule that has 'begin ... end' as the nominal routine and add nothing inside in it to start.
			//When the command is selected, we add commands from the Palette inside the begin ... end. A Command Block rule holds them all.

			//
			//Consume the Begin statement
			//
			csTokenizer.the.Next();

			// The list stops on token 36 and leaves it unread, so the Skip_Token below can demand
			// it as "end".
			csRuleClass		rule = Parse_Command_List(parent_rule, allow_semantic_errors);
			if (rule == null)
			{
				//error will have been added.
				return null;
			}

			csCommandBlockRuleClass 	block_rule = rule as csCommandBlockRuleClass;
			if (block_rule == null)
			{
				return null;
			}
			
			// This is set only once the list has parsed. Parse_Command_List always builds blocks
			// unbracketed.
			block_rule.BracketWithBeginEnd = true;	//we bracket the commands with begin ... end

			//
			//Consume the 'end' token.
			//
			if (!csRuleClass.Skip_Token(csTokenCodeEnum.tcEnd, "Looking for \"end\" keyword at the end of the list of commands"))
			{
				return null;
			}

			return block_rule;
		}
		/// <summary>
		/// Get names of variables declared in this and any command block. Called recursively
		/// by command block rules.
		/// </summary>
		/// <param name="varnames">List of names added to.</param>
		/// <param name="base_rule">Rule at which to stop when search up sequential nodes.</param>
		/// <param name="variable_type">The type of variable we care about.</param>
		public override void						Get_Variable_Names(List<string> varnames, csRuleClass base_rule, csValueType variable_type)
		{
			//First get all of the variables here at this level from the base.
			base.Get_Variable_Names(varnames, this, variable_type);

			//Then iterate over the items in this block to check for variable declarations.
			foreach (csRuleClass rule in RuleList)
			{
				//When we find the base rule, that means everything after the base rule in this block
				//is sequentially after the rule we were called from. (The rule which has the variable-
				//type parameter)
				if (rule == base_rule)
				{
					// A declaration at or after base_rule comes later in the sequence, so it is
					// not visible at the calling point.
					break;
				}
				if (rule.Is_Declaration())
				{
					string		name;
					csValueType	type = rule.Get_Declaration(out name);

					//If the types are compatible, add the name to the list of names.
					if (csValueType.Compatible_Types(variable_type, type))
					{
						varnames.Add(name);
					}
				}
			}
		}
		/// <summary>
		/// Get a variable's type.
		/// </summary>
		public override csValueType					Get_Variable_Type(string name, csRuleClass base_rule)
		{
			//First check if there are any declarations at this level in a sub-block.
			foreach (csRuleClass rule in RuleList)
			{
				//When we find the base rule, that means everything after the base rule in this block
				//is sequentially after the rule associated with the calling variable. 
				if (rule == base_rule)
				{
					break;
				}
				if (rule.Is_Declaration())
				{
					string		rule_name;
					csValueType	rule_type = rule.Get_Declaration(out rule_name);

					//If the names are matched we have a winner. Note
					//this works, since redefinition of variables is not allowed within sub-blocks.
					if (name == rule_name)
					{
						// The first earlier declaration with a matching name wins. This relies on
						// names never being declared twice within nested blocks.
						return rule_type;
					}
				}
			}

			//if we didn't have this variable at this level or a sub block level, pass the buck up.
			return base.Get_Variable_Type(name, this);
		}

		/// <summary>
		/// This routine will determine the referenced position of where the mouse will go if dropped here.
		/// The bounds reported for this item are the total bounds of all of the embedded rules--- not
		/// the evaluated dimensions of what 'begin ... end' would be on the display.
		/// </summary>
		public override bool						Will_Accept_Drag(System.Windows.Forms.DragEventArgs e, Point client_point, out int insert_y)
		{
			//Get the pixel height of our text for deciding where to put the insert sign above/below the begin/end
			SizeF	horizontal_size = TextRenderer.MeasureText("TEST", csUtility.SourceFont);
			// insert_y stays -1 when no position is found. The list-position code below uses -1 to
			// mean "append at the end".
			insert_y = -1;
			string s = (string)e.Data.GetData(DataFormats.StringFormat);
			csDragDropRuleObject drop = null;
			if (s == null)
			{
				// Palette drags carry a string, while moves inside the tree carry a
				// csDragDropRuleObject. This cast assumes one of the two is always present.
				drop = (csDragDropRuleObject)e.Data.GetData(typeof(csDragDropRuleObject));
				s = drop.Name;
			}

			//if we've got an empty true 'begin..end' block with no sub-rules, we need to test against
			//the special case of where to drop a new rule.
			if (RuleList.Count == 0 && !BracketWithBeginEnd && csCommandRuleFactory.the.Has_Rule(s))
			{
				// An empty unbracketed block has zero height, so a drop counts only within half a
				// text line of its top. With a 16 px line, the point must be less than 8 px from
				// Bounds.Y.
				if (Math.Abs(client_point.Y - Bounds.Y) < horizontal_size.Height / 2)
				{
					insert_y = Bounds.Y;
					return true;
				}
			}


			//do the overall bounds check first
			Rectangle bounds = Bounds;
			if (!BracketWithBeginEnd)
			{
				// Without begin/end an unbracketed block would have no area to drop into, so one
				// text line is added under its last rule.
				bounds.Height += (int)horizontal_size.Height;
			}
			if (client_point.Y < bounds.Top || client_point.Y > bounds.Bottom)
			{
				return false;
			}
			
			//
			//See if this drop is inside a child's bounds
			//
			foreach (csRuleClass child in RuleList)
			{
				//The child will figure out what to do with the drag operation.
				if (child.Will_Accept_Drag(e, client_point, out insert_y))
				{
					return true;
				}
			}

			//
			//  See if we have a good drop in a list position
			//
			if (csCommandRuleFactory.the.Has_Rule(s) || EditContext.ScriptRule.Is_Method_Name(s))
			{
				//figure out where we are in the list of rules.
				for (int i = 0; i < RuleList.Count; ++i)
				{
					// The rule goes in front of the first rule whose bottom lies below the
					// pointer, so the marker is drawn at that rule's top.
					if (client_point.Y < RuleList[i].Get_Drag_Drop_Bounds().Bottom)
					{
						insert_y = RuleList[i].Get_Drag_Drop_Bounds().Top;
						break;
					}
				}
				//If we're still not found, add it to the bottom of the list of rules.
				if (insert_y == -1)
				{
					if (BracketWithBeginEnd)
					{
						// When the pointer is past every rule in a bracketed block, the marker
						// goes above "end". This needs EndLabel, which exists only after
						// SetupDisplay.
						insert_y = EndLabel.Bounds.Top;
					}
					else
					{
						insert_y = Bounds.Bottom;
					}
				}
				return true;
			}
			return false;
		}
		/// <summary>
		/// Here we know we're in the area (passed from CommandBlock::WillAcceptDrag), but we
		/// have to decide if we're in the actual bounds of any of our sub lists.
		/// </summary>
		public override bool						DragDrop(System.Windows.Forms.DragEventArgs e, Point client_point)
		{
			//Get the pixel height of our text for deciding where to put the insert sign above/below the begin/end
			SizeF	horizontal_size = TextRenderer.MeasureText("TEST", csUtility.SourceFont);
			
			//
			//Anything dropped here is one level deeper, since we're a block
			//Parse this to figure out what we dropped.
			string			s = (string)e.Data.GetData(System.Windows.Forms.DataFormats.StringFormat);
			csDragDropRuleObject drop = null;
			if (s == null)
			{
				drop = (csDragDropRuleObject)e.Data.GetData(typeof(csDragDropRuleObject));
				//the rule has been detached from its instance in the tree, but we know its name. We also know it's
				//parent.
				s = drop.Name;
			}

			//if we've got an empty true 'begin..end' block with no sub-rules, we need to test against
			//the special case of where to drop a new rule.
			if (RuleList.Count == 0 && !BracketWithBeginEnd && csCommandRuleFactory.the.Has_Rule(s))
			{
				// This must use the same half-line test as Will_Accept_Drag, or the marker shown
				// would not match where the rule actually lands.
				if (Math.Abs(client_point.Y - Bounds.Y) < horizontal_size.Height / 2)
				{
					//if we have a null drop object, we're creating a rule from the command palette
					csRuleClass	rule;
					if (drop == null)
					{
						rule = csCommandRuleFactory.the.Create_Command(s, this);

						csInsertRuleClass	command = new csInsertRuleClass(this, RuleList.Count, rule);
						EditContext.Do_Edit_Command(command);
					}
					else
					{
						//This is a move of an existing rule, so deselect it and move it here.
						drop.Rule.Select(false);

						// The move records the source parent and index so that undo can put the
						// rule back where it was.
						csMoveRuleClass	move = new csMoveRuleClass(drop.Rule,drop.Parent,drop.Parent.Index_Of_Rule(drop.Rule),this,RuleList.Count);
						EditContext.Do_Edit_Command(move);
					}
					return true;
				}
			}


			//do the overall bounds check first
			Rectangle bounds = Bounds;
			if (!BracketWithBeginEnd)
			{
				bounds.Height += (int)horizontal_size.Height;
			}
			if (client_point.Y < bounds.Top || client_point.Y > bounds.Bottom)
			{
				return false;
			}
			
			//
			//See if we dropped in a child's bounds
			//
			foreach (csRuleClass child in RuleList)
			{
				if (child.DragDrop(e, client_point))
				{
					return true;
				}
			}
			//
			//  If not in a child, inserted this rule if it's legal here
			//
			if (csCommandRuleFactory.the.Has_Rule(s) || EditContext.ScriptRule.Is_Method_Name(s))
			{
				//if we have a null drop rule, we're creating the rule from the command palette
				csRuleClass					rule;
				if (drop == null)
				{
					//could be a method name, which needs a custom rule made for it.
					if (EditContext.ScriptRule.Is_Method_Name(s))
					{
						rule = new csCallMethodRuleClass(this, s);
					}
					else
					{
						rule = csCommandRuleFactory.the.Create_Command(s, this);
					}
				}
				else
				{
					rule = drop.Rule;
				}
				//figure out where we are in the list of rules.
				int		insert_pos = RuleList.Count;	//default is to put it in the end of the list
				for (int i = 0; i < RuleList.Count; ++i)
				{
					if (client_point.Y < RuleList[i].Get_Drag_Drop_Bounds().Bottom)
					{
						insert_pos = i;
						break;
					}
				}
				//If we had a null object rule, this is a new one and we do an insert (from the palette.)
				if (drop == null)
				{
					csInsertRuleClass		command = new csInsertRuleClass(this, insert_pos, rule);
					EditContext.Do_Edit_Command(command);
					// Editing starts only after the insert, so the new rule already sits in the
					// tree.
					rule.BeginEditing();

				}
				//Otherwise it was a move and we need to move it and delete it from its original position.
				else
				{
					drop.Rule.Select(false);


					//If they are moving it to after its original position we need to tweak the
					//insert position for the old position.
					csRuleClass	original_parent = drop.Parent;
					int			original_index = original_parent.Index_Of_Rule(drop.Rule);
					if (original_parent == this)
					{
						if (original_index < insert_pos)
						{
							// Removing the rule from this same list first shifts every later index
							// down by one. Say the rule moves from 1 to a drop before 4: the
							// target becomes 3.
							--insert_pos;
						}
						//if the original position is the same as the move index, there's no point in moving it
						//so don't do the move.
						if (original_index == insert_pos)
						{
							// Dropping a rule back into its own slot does nothing, so no no-op
							// command goes onto the undo stack.
							return true;
						}
					}


					csMoveRuleClass	move = new csMoveRuleClass(rule,original_parent,original_index,this,insert_pos);
					EditContext.Do_Edit_Command(move);
				}
				return true;
			}
			return false;
		}
		public override void						Write_Byte_Code(BinaryWriter buffer, csCompilerSymbolTable symbol_table, XmlDocument xml_doc, XmlNode node)
		{
			// Declarations inside the block are visible only until the block ends, so they leave
			// scope on exit.
			symbol_table.Enter_Scope();
			foreach (csRuleClass rule in RuleList)
			{
				rule.Write_Byte_Code(buffer,symbol_table, xml_doc, node);
			}
			symbol_table.Exit_Scope();
		}
		public override void						Write_Source_Code(TextWriter buffer, int indent, ref int line)
		{
			if (BracketWithBeginEnd)
			{
				// begin starts on a fresh line at the outer indent. The inner rules are one tab
				// deeper, and end goes back out.
				line++;
				buffer.Write("\r\n");

				for (int i = 0; i < indent; ++i)
				{
					buffer.Write("\t");
				}
				BeginLabel.Write_Source_Code(buffer, indent, ref line);
				indent++;
			}

			foreach (csRuleClass rule in RuleList)
			{
				rule.Write_Source_Code(buffer, indent, ref line);
			}
			if (BracketWithBeginEnd)
			{
				line++;
				indent--;
				buffer.Write("\r\n");

				for (int i = 0; i < indent; ++i)
				{
					buffer.Write("\t");
				}
				EndLabel.Write_Source_Code(buffer, indent, ref line);
			}
		}
		//
		// Display Code
		//
		//This class has a set of commands stored inside its contents, the parse functions for commands inside this collection is done
		//in this object. Note that this is also used as the command list in the 'if' command which adds another token into the command
		//set for that command. 
		public override void						SetupDisplay(csEditContextClass edit_context)
		{
			//Save the context for use by interior rules.
			EditContext = edit_context;

			//if this is the beginning node of a command, we need to set up the 'begin ... end' and eat two spaces below this to handle
			//the additional lines below this node.
			if (BracketWithBeginEnd)
			{
				// The labels exist only for bracketed blocks. Select, TearDownDisplay and
				// Write_Source_Code all assume they were built here before use.
				BeginLabel = new csSourceLabel(this, "begin", csLanguageItem.PlacementEnum.kBelowIndentNextLine);
				BeginLabel.SetupDisplay(edit_context);

				EndLabel = new csSourceLabel(this, "end", csLanguageItem.PlacementEnum.kUnindentBelowIndentNextLine);
				EndLabel.SetupDisplay(edit_context);
			}

			//Iterate over the currently available set of commands before calling their set up. This allows a (for example)
			//'call' command to have access to the defintion of the called function set up in a sequentially later command
			//in a source file.
			foreach (csRuleClass rule in RuleList)
			{
				rule.SetupDisplay(EditContext);
			}
		}
		/// <summary>
		/// bounds represent union of bounds of all component rules not including the begin ... end
		/// </summary>
		public override void						UpdateDisplay(ref System.Drawing.Point location, int indent, ref int line)
		{
			//an unbracketed block without rules only reserves an empty line
			if (!BracketWithBeginEnd && RuleList.Count == 0)
			{
				// An empty unbracketed block keeps a zero-size box one line down, which the drop
				// tests above grow into a target.
				Bounds = new Rectangle(location.X,location.Y+EditContext.LineFeedSize,0,0);
				return;
			}


			if (BracketWithBeginEnd)
			{
				location.X = EditContext.LeftMargin + indent*EditContext.IndentSize;
				// The block begins one line below the command that owns it.
				location.Y += EditContext.LineFeedSize;	//one for the command above
				line++;
				AddLineNumber(location, line);

				BeginLabel.UpdateDisplay(ref location, indent, ref line);
				Bounds = BeginLabel.Bounds;
				indent++;
			}

			for (int i = 0; i < RuleList.Count; ++i)
			{
				csRuleClass rule = RuleList[i];
				rule.UpdateDisplay(ref location, indent, ref line);
				if (i == 0 && !BracketWithBeginEnd)
				{
					// Unbracketed blocks have no begin label to start the union from, so the first
					// rule's box seeds it. Otherwise the old Bounds would leak in.
					Bounds = rule.Bounds;
				}
				else
				{
					Bounds = Rectangle.Union(Bounds, rule.Bounds);
				}
			}

			// end takes the outer indent again, and Bounds grows to cover it.
			if (BracketWithBeginEnd)
			{
				indent--;
				location.X = EditContext.LeftMargin + indent*EditContext.IndentSize;
				location.Y += EditContext.LineFeedSize;	//one for the command above

				line++;
				AddLineNumber(location, line);
				EndLabel.UpdateDisplay(ref location, indent, ref line);

				Bounds = Rectangle.Union(Bounds, EndLabel.Bounds);
			}
		}
		public override List<csLanguageItem>		GetSubItemList()
		{
			List<csLanguageItem>	items = new List<csLanguageItem>();

			if (BeginLabel != null)
			{
				items.Add(BeginLabel);
			}
			//This covers the case where we aren't bracketed but someone is trying to get the display
			//data. This can happen from the 'if' command which draws a command list for the 'else'
			//rule without a begin end.
			items.AddRange(RuleList);
			if (EndLabel != null)
			{
				items.Add(EndLabel);
			}
			return items;
		}
		public override void						TearDownDisplay()
		{
			// Teardown depends on BracketWithBeginEnd, but Select and GetSubItemList check the
			// labels for null. Changing the flag after SetupDisplay can leave the two out of step.
			if (BracketWithBeginEnd)
			{
				BeginLabel.TearDownDisplay();
				EndLabel.TearDownDisplay();	
			}
			foreach (csRuleClass rule in RuleList)
			{
				rule.TearDownDisplay();
			}
		}
		public override bool PopulateContextMenu(System.Drawing.Point p, ContextMenuStrip menu)
		{
			//Testing for just on test char gives a more accurate line height than finding out the height of
			//the string of text.
			SizeF	horizontal_size = TextRenderer.MeasureText("TEST", csUtility.SourceFont);

			//If we're a true 'begin .. end' command set it has the bounds of the underlying rules. However if we're being
			//used inside an 'if .. then .. else' statement, then we have to create a 'happy path' here for where
			//we go if we're > the left margin and not inside the bounds box. To do this we use the special tall rectangle
			//created below.
			Rectangle		bounds = Bounds;
			// An unbracketed list is widened one indent to the left and one line down. Clicks next
			// to an 'if' body then still reach this block.
			if (!BracketWithBeginEnd)
			{
				bounds.Height += (int)horizontal_size.Height;
				bounds.Width += EditContext.IndentSize;
				bounds.X -= EditContext.IndentSize;
			}


			//first see if the point is in this node's bounds, otherwise see if it's in a child's bounds.
			//if it is, let the child decide what items to put into the context menu. Rules and commands act
			//on their context menus differently.
			if (!bounds.Contains(p))
			{
				return false;
			}

			int			index = 0;
			// PasteBefore is static and shared by every block. It has to be reset for each menu,
			// or a paste could use a stale index from another block.
			PasteBefore = -1;	//if this isn't replaced by a child's selection, we'll finish it off later.
			foreach (csRuleClass rule in RuleList)
			{
				//is this a command that can handle its own stuff?
				if (rule.PopulateContextMenu(p, menu))
				{
					return true;
				}
				//or in our bounds directly ourselves (the general case for every command)
				Rectangle	command_bounds = rule.Bounds;
				if (command_bounds.Contains(p))
				{
					//record the selected rule for the event handlers below.
					SelectedRule = rule;

					//after capturing which rule it is, turn it on for selection
					SelectedRule.Select(true);

					ToolStripMenuItem	menu_item = new ToolStripMenuItem("Copy");
					menu_item.Click += new EventHandler(CopyClicked);
					menu.Items.Add(menu_item);

					menu_item = new ToolStripMenuItem("&Cut");
					menu_item.Click += new EventHandler(CutClicked);
					menu.Items.Add(menu_item);

					menu_item = new ToolStripMenuItem("&Delete");
					menu_item.Click += new EventHandler(DeleteClicked);
					menu.Items.Add(menu_item);
					if (Clipboard.ContainsText())
					{
						menu_item = new ToolStripMenuItem("&Paste");
						menu_item.Click += new EventHandler(PasteClicked);
						menu.Items.Add(menu_item);
						// Pasting from a rule's own menu inserts before that rule.
						PasteBefore = index;
					}
					{
						ToolStripMenuItem	comment_item = null;
						if (SelectedRule is csCommentRuleClass)
						{
							comment_item = new ToolStripMenuItem("Uncomment");
							comment_item.Click += new EventHandler(Uncomment_Clicked);
							menu.Items.Add(comment_item);
						}
						else
						{
							comment_item = new ToolStripMenuItem("Change to comment");
							comment_item.Click += new EventHandler(Comment_Clicked);
							menu.Items.Add(comment_item);
						}
					}

					//If the menu is closed restore the selection.
					menu.Closed += new ToolStripDropDownClosedEventHandler(Edit_Menu_Closed);

					return true;
				}

				++index;
			}

			if (Clipboard.ContainsText())
			{
				//if we're in the middle of the list somewhere, just paste after the last item clicked in the list. Otherwise
				//we are clicking in an empty space or near the begin/end and have to pick one of those.
				
				//nominal position.
				ToolStripMenuItem	menu_item = new ToolStripMenuItem("&Paste");
				menu_item.Click += new EventHandler(PasteClicked);
				menu.Items.Add(menu_item);

				//if they clicked on or before the 'begin', put it first. Otherwise put it at the end.
				if (BracketWithBeginEnd && PasteBefore == -1 && p.Y <= BeginLabel.Bounds.Bottom)
				{
					PasteBefore = 0;
				}
				else
				{
					PasteBefore = RuleList.Count;
				}

				Select(true);

				return true;
			}

			return false;
		}
		/// <summary>
		/// This routine overrides its parents version because we want to give a more detailed report indicating that 
		/// it won't Execute as described in the updated Task Script manual.
		/// </summary>
		/// <returns></returns>
		public override bool CheckForErrors()
		{
			bool				error = false;
			foreach (csLanguageItem item in RuleList)
			{
				//first clear any old errors
				item.ErrorText = "";
				// Each child's old error text is cleared, then every child is checked. The OR
				// keeps the first error without skipping later checks.
				error = item.CheckForErrors() || error;
			}

			//run through the list with an execution flag turning true when we get to one which
			//will halt execution. Mark as an error any remaining rules left.
			bool	can_never_execute = false;
			foreach (csRuleClass rule in RuleList)
			{
				// Every rule after the first one that halts execution is marked unreachable. The
				// halting rule itself is not.
				if (can_never_execute)
				{
					rule.ErrorText = "This code is unreachable and will not be executed.";
					error = true;
				}
				//note the cases where this is part of a method path
				if (rule.RuleHaltsExecution)
				{
					can_never_execute = true;
				}
			}
			return error;
		}
		public override void Select(bool select_on)
		{
			if (BeginLabel != null)
			{
				BeginLabel.Select(select_on);
				EndLabel.Select(select_on);
			}
			foreach (csRuleClass rule in RuleList)
			{
				rule.Select(select_on);
			}
		}
//
//Edit Event Handlers
//
		void CopyClicked(object sender, EventArgs e)
		{
			if (SelectedRule != null)
			{
				//get the text version of the rule and put it in the clipboard.
				SelectedRule.Select(false);

				//but only the a syntactically correct version is supported.
				if (SelectedRule.CheckForErrors())
				{
					csError.the.CantCutCopySaveError();
					return;
				}


				StringWriter		writer = new StringWriter();
				// Writing starts at indent 0 and a throwaway line counter. The clipboard text is
				// plain source, with no place in the document.
				int	line_number = -1;
				SelectedRule.Write_Source_Code(writer, 0, ref line_number);
				string	txt = writer.ToString();
				Clipboard.SetText(txt);
			}
		}
		void CutClicked(object sender, EventArgs e)
		{
			if (SelectedRule != null)
			{
				//get the text version of the rule and put it in the clipboard.
				SelectedRule.Select(false);

				//but only the a syntactically correct version is supported.
				if (SelectedRule.CheckForErrors())
				{
					csError.the.CantCutCopySaveError();
					return;
				}

				StringWriter		writer = new StringWriter();
				int	line_number = -1;
				SelectedRule.Write_Source_Code(writer, 0, ref line_number);
				string	txt = writer.ToString();
				Clipboard.SetText(txt);

				// The index is taken before the delete, so undo can put the rule back at the same
				// spot.
				int	insert_pos = RuleList.IndexOf(SelectedRule);
				csDeleteRuleClass		delete = new csDeleteRuleClass(this, insert_pos, SelectedRule);
				EditContext.Do_Edit_Command(delete);

				SelectedRule = null;
				EditContext.ResetEditCursor();
			}
		}
		void PasteClicked(object sender, EventArgs e)
		{
			Select(false);

			//Insert whatever we have on the clipboard before insert_pos
			string			txt = Clipboard.GetText();
			// The clipboard text is parsed as one command, with this block as its parent.
			Setup_Tokenizer_On_String(txt);


			csRuleClass	rule = csCommandRuleFactory.the.Parse_Source_Code(this, true);
			if (rule != null)
			{
				// PasteBefore was set by PopulateContextMenu, and then reset to -1 after use.
				csInsertRuleClass		insert = new csInsertRuleClass(this, PasteBefore, rule);
				EditContext.Do_Edit_Command(insert);

				//reset paste position
				PasteBefore = -1;

				return;
			}
			// On failure this reads the first recorded error. It assumes the parser has logged at
			// least one.
			MessageBox.Show(String.Format("Couldn't compile the text on the clipboard as a command. Error:{0}", csError.the.ErrorList[0]), "Paste Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
		}
		void DeleteClicked(object sender, EventArgs e)
		{
			if (SelectedRule != null)
			{
				SelectedRule.Select(false);
				int	index = RuleList.IndexOf(SelectedRule);
				csDeleteRuleClass		command = new csDeleteRuleClass(this, index, SelectedRule);
				EditContext.Do_Edit_Command(command);
				SelectedRule = null;

				EditContext.ResetEditCursor();
			}
		}
		void Comment_Clicked(object sender, EventArgs e)
		{
			// Only command rules can be turned into comments. Any other selection is ignored.
			if ((SelectedRule is csCommandRuleClass) || (SelectedRule is csPredefinedCommandRuleClass))
			{
				SelectedRule.Select(false);
				int	index = RuleList.IndexOf(SelectedRule);
				csConvertToCommentClass	to_comment = new csConvertToCommentClass (this, index, SelectedRule);
				EditContext.Do_Edit_Command(to_comment);
				SelectedRule = null;
				EditContext.ResetEditCursor();
			}
		}
		void Uncomment_Clicked(object sender, EventArgs e)
		{
			if (SelectedRule is csCommentRuleClass)
			{
				SelectedRule.Select(false);
				string			text = ((csCommentRuleClass)SelectedRule).Text;
				Setup_Tokenizer_On_String(text);

				// The comment's text is parsed as one command. Only if that succeeds does the swap
				// go onto the undo stack.
				csRuleClass	rule = csCommandRuleFactory.the.Parse_Source_Code(this, true);
				if (rule == null)
				{
					MessageBox.Show("Couldn't parse the comment as a command!");
					return;
				}
				int				index = RuleList.IndexOf(SelectedRule);
				csCommentToRuleClass		to_rule = new csCommentToRuleClass(this, index, (csCommentRuleClass)SelectedRule, rule);
				EditContext.Do_Edit_Command(to_rule);
				SelectedRule = null;
			}
		}

		void Edit_Menu_Closed(object sender, ToolStripDropDownClosedEventArgs e)
		{
			Select(false);
		}

		/// <summary>
		/// After Undo/Redo operation, the parent pointers for the command block may or might not
		/// be valid. Call this function to restore them all the way up.
		/// </summary>
		public override void CheckParentLinks()
		{
			// Repairs every child's parent link after undo/redo.
			foreach (csRuleClass rule in RuleList)
			{
				rule.Parent = this;
				rule.CheckParentLinks();
			}
		}
	}
}
