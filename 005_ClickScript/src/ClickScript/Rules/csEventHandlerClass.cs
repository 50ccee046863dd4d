/*
 * Builds the editable form of an event handler from a csEventHandlerRuleDescription, parses its
 * source text, and writes its bytecode section. Initialize turns each description element into one
 * item: a label for a token code or an edit field for a parameter. It then appends the locked
 * parameter list, a placeholder command block and a trailing blank line. Because of this, Items[j]
 * lines up with Elements[j] for the parser to fill in. Parse_Event_Handler_Rule reads tokens in
 * that same order and swaps the parsed command block into its slot. Write_Byte_Code reserves a
 * header, writes the parameter values, emits the body in a new scope and then goes back to fill
 * the header in.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using System.Xml;
using System.Drawing;
using System.Diagnostics;
using System.Windows.Forms;

using ClickScript.Sym;
using ClickScript.Edit;

namespace ClickScript.Rules
{
	public class csEventHandlerClass : csRuleClass
	{
		/// <summary>
		/// An empty label placed below the handler; its height is also used to trim the drag-drop
		/// bounds.
		/// </summary>
		private csSourceLabel BlankLineLabel;

		private csEventHandlerRuleDescription  EventHandlerDescription;

		private csCommandBlockRuleClass CommandRuleBlock = null;

		private csParameterListRuleClass ParameterRuleList = null;

		/// <summary>
		/// Position of the command block in Items, kept so the CommandBlock setter can replace that
		/// entry in place; it stays -1 until Initialize runs.
		/// </summary>
		private int CommandBlockItemIndex = -1;


		public csEventHandlerClass(csRuleClass parent_rule, csEventHandlerRuleDescription description)
			: base(parent_rule)
		{
			BlankLineLabel = new csSourceLabel(this, "", PlacementEnum.kBelow);

            Initialize(description);
		}

		/// <summary>
		/// Sets up the edit fields associated with this header.
		/// </summary>
		void Initialize(csEventHandlerRuleDescription description)
		{
			EventHandlerDescription = description;

    		// One item is added per element, in element order, which lets the parser address each
    		// edit field by the element's index.
    		for (int i = 0; i < EventHandlerDescription.Elements.Count; i++)
			{
				if (EventHandlerDescription.Elements[i].GetType() == typeof(int))
				{
					int token_code = (int) (EventHandlerDescription.Elements[i]);
					string name = csTokenCodeEnum.Get_Token_Name(token_code);

					csSourceLabel label = new csSourceLabel(this, name);
					Items.Add(label);
				}
				else if (EventHandlerDescription.Elements[i].GetType() == typeof(csParameterDescription))
				{
					csParameterDescription p = (csParameterDescription) (EventHandlerDescription.Elements[i]);

                    csLanguageItem edit_value_item = null;
					switch ((int)p.VarType)
					{
                        // String parameters start out showing the parameter name as their text.
                        case (int)csValueType.kString:
                            edit_value_item = new csEditableValue<string>(this) { Value = p.Name, FieldType = p.FieldType };
                            break;
						case (int)csValueType.kInteger:
							if (p.IsEnum)
							{
								// Enumerated integers get a selectable field whose initial value
								// is the first label's value.
								csDynamicParameterEnum dynamic_enum = new csDynamicParameterEnum(p.EnumeLabels);
								edit_value_item = new csSelectableValue<int>(this, dynamic_enum);
							}
							else
							{
								edit_value_item = new csEditableValue<int>(this);
							}
							break;
                        default:
                            Debug.Assert(false);
                            // An unsupported parameter type stops setup here, before the parameter
                            // list, the command block and the mouse hook are added.
                            return;
					}

					Items.Add(edit_value_item);
				}
				else
				{
					Debug.Assert(false);
				}
			}

			// Requires at least one element. The mouse hook below also requires the first element
			// to be a token code, since Items[0] is cast to csSourceLabel.
			Items[0].Placement = PlacementEnum.kBelow;

            ParameterRuleList = new csParameterListRuleClass(this);
            for (int i = 0; i < EventHandlerDescription.Parameters.Count; i++)
            {
                csParameterDescription param_desc = EventHandlerDescription.Parameters[i];
                // Each declared parameter becomes a locked entry with the description's name and
                // type; these entries are what Get_Variable_Names and Get_Variable_Type expose to
                // the handler body.
                csLockedParameterRuleClass locked_param = new csLockedParameterRuleClass(ParameterRuleList);
                ParameterRuleList.Add_Rule(locked_param);
                locked_param.Name = param_desc.Name;
                locked_param.ParameterType = param_desc.VarType;
            }
            Items.Add(ParameterRuleList);

			CommandRuleBlock = new csCommandBlockRuleClass(this);
			// Recorded before the Add, so it holds the index the block lands at.
			CommandBlockItemIndex = Items.Count;
			Items.Add(this.CommandBlock);

			Items.Add(BlankLineLabel);

			((csSourceLabel)(Items[0])).Get_Label().MouseDown += new System.Windows.Forms.MouseEventHandler(csEventHandler_MouseDown);
		}

        /// <summary>
        /// We have to add the extra parameters to the list of variable names that csambda rules
        /// will use to populate their UI.
        /// </summary>
        /// <param name="varnames"></param>
        /// <param name="base_rule"></param>
        public override void Get_Variable_Names(List<string> varnames, csRuleClass base_rule, csValueType variable_type)
        {
            // Outer variables are collected first, with this handler passed as the base rule; the
            // handler's own parameters are then appended when their type is compatible with the
            // requested one.
            base.Get_Variable_Names(varnames, this, variable_type);

			for (int i = 0; i < ParameterRuleList.Count; i++)
			{
				if (csValueType.Compatible_Types(ParameterRuleList[i].ParameterType, variable_type))
				{
					varnames.Add(ParameterRuleList[i].Name);
				}
			}
        }

        public override csValueType Get_Variable_Type(string name, csRuleClass base_rule)
        {
			// Parameters are searched before the base lookup, so a parameter hides an outer
			// variable that has the same name.
			for (int i = 0; i < ParameterRuleList.Count; i++)
			{
				if (name == ParameterRuleList[i].Name)
				{
					return ParameterRuleList[i].ParameterType;
				}
			}

            return base.Get_Variable_Type(name, this);
        }

		/// <summary>
		/// Copies the parameter types in from another parameter list. Allow us to use this handforth as a destination
		/// during a paste parameter list operation.
		/// </summary>
        public csParameterListRuleClass ParameterList
        {
            set
            {
                // Only names are copied, and only for as many entries as both lists have. For
                // example, with 3 source and 2 destination parameters, the first 2 names are
                // replaced and all types stay unchanged.
                for (int i = 0; i < Math.Min(value.Count, this.ParameterList.Count); i++)
                {
                    csParameterRuleClass param = this.ParameterList[i];
                    param.Name = value[i].Name;
                }
            }
            private get
            {
                return ParameterRuleList;
            }
        }

		public csCommandBlockRuleClass CommandBlock
		{
			set
			{
                // Overwrites the slot the placeholder block took in Initialize, so later walks
                // over Items for display and bytecode see the new block.
                this.CommandRuleBlock = value;
				Items[CommandBlockItemIndex] = this.CommandRuleBlock;
			}
			private get
			{
				return CommandRuleBlock;
			}
		}

		public csEventHandlerRuleDescription Description
		{
			get
			{
				return EventHandlerDescription;
			}
		}

		/// <summary>
		/// Creates a new event handler command.
		/// </summary>
        public static csRuleClass Parse_Event_Handler_Rule(csRuleClass parent_rule, bool allow_semantic_errors, csEventHandlerRuleDescription description)
        {
			// Constructing the rule builds all items first, so each parsed value can be written
			// into Items[j] for element j.
			csEventHandlerClass event_handler_rule = new csEventHandlerClass(parent_rule, description);

			for (int j = 0; j < description.Elements.Count; j++)
			{
				// The current token is read before the element is examined. Token elements advance
				// through Skip_Token, and parameter elements advance through Next at the end of
				// their branch.
				csToken token = csTokenizer.the.Get();

				object obj = description.Elements[j];
				if (obj.GetType() == typeof(int))
				{
					// If the function is just composed of tokens, skip past them.
					int needed_token = (int) obj;
					if (!Skip_Token(needed_token, string.Format("Looking for '{0}' keyword in command '{1}'",
						csTokenCodeEnum.Get_Token_Name(needed_token),
						description.DisplayName)))
					{
						return null;
					}
				}
				else if (obj.GetType() == typeof(csParameterDescription))
				{
					csParameterDescription parameter_desc = (csParameterDescription) obj;
					switch ((int)parameter_desc.VarType)
					{
                        case (int)csValueType.kString:
                            if (token.Code != TokenCodeEnum.kQuotedString
								&& token.Code != TokenCodeEnum.kIdentifier)
							{
								csError.the.ReportParseError("Looking for an identifier or a quoted string and found something else.", token);
								return null;
							}

                            // Quoted strings keep their quotes so they stay distinct from
                            // identifiers; Write_Byte_Code strips the quotes again.
                            if (token.Code == TokenCodeEnum.kQuotedString)
                            {
                                ((csEditableValue<string>)(event_handler_rule.Items[j])).Value = "\"" + token.GetString() + "\"";
                            }
                            else
                            {
                                ((csEditableValue<string>)(event_handler_rule.Items[j])).Value = token.GetString();
                            }

                            ((csEditableValue<string>)(event_handler_rule.Items[j])).FieldType = parameter_desc.FieldType;

                            break;
                        case (int)csValueType.kInteger:
							if (parameter_desc.IsEnum)
							{
								if (token.Code != TokenCodeEnum.kIdentifier)
								{
									csError.the.ReportParseError("Looking for a name (enumerated value name) and found something else.", token);
									return null;
								}

								((csSelectableValue<int>)(event_handler_rule.Items[j])).TheEnum.Set_From_String(token.GetString());
							}
							else
							{
								if (token.Code != TokenCodeEnum.kInteger)
								{
									csError.the.ReportParseError("Looking for an integer number (constant) and found something else.", token);
									return null;
								}

								((csEditableValue<int>)(event_handler_rule.Items[j])).Value = csTokenizer.the.Get().GetInteger();
							}
							break;
                        default:
                            Debug.Assert(false);
                            return null;
					}

					// Consumes the parameter token that was just checked and stored.
					csTokenizer.the.Next();
				}
				else
				{
					Debug.Assert(false);
                    return null;
				}
			}


			// We only support constant parameter lists on event handlers.
			csParameterListRuleClass.Parse_Source_Code(event_handler_rule, allow_semantic_errors, true);

			/// Now, we parse a command block for the block of commands in this
			/// body.
			csCommandBlockRuleClass command_block_rule = csCommandBlockRuleClass.Parse_Source_Code(event_handler_rule, allow_semantic_errors);

			// A failed command block parse discards the whole handler.
			if (command_block_rule == null)
			{
				return null;
			}

            // Puts the parsed block into the slot the placeholder held.
            event_handler_rule.CommandBlock = command_block_rule;

			return event_handler_rule;
		}

        public override Rectangle Get_Drag_Drop_Bounds()
        {
            Rectangle bounds = this.Bounds;
            // Removes two blank-line heights from the drop area; with a 200-pixel rule and a
            // 15-pixel blank label, the area is 170 pixels tall.
            bounds.Height -= (this.BlankLineLabel.Bounds.Height * 2);
            return bounds;
        }

        /// <summary>
        /// Drag checks and drops are handed straight to the command block, so commands can only
        /// land in the handler's body.
        /// </summary>
        public override bool Will_Accept_Drag(DragEventArgs e, Point client_point, out int insert_y)
        {
            return this.CommandBlock.Will_Accept_Drag(e, client_point, out insert_y);
        }

        public override bool DragDrop(DragEventArgs e, Point client_point)
        {
            return this.CommandBlock.DragDrop(e, client_point);
        }

        public void csEventHandler_MouseDown(object sender, MouseEventArgs e)
		{
			// Ends any open edit before selecting the handler or opening a menu.
			csEditContextClass.ForceEndEditing();

			csSourceLabel label = (csSourceLabel)(Items[0]);

			// The mouse position is relative to the label, so the label's location is added to
			// convert it to rule control coordinates.
			Point point = e.Location;
			point.X += label.Get_Label().Location.X;
			point.Y += label.Get_Label().Location.Y;

			Point client_pt = point;
            // AutoScrollPosition is negative when the control is scrolled, so subtracting it gives
            // content coordinates; when scrolled down 100 pixels, Y grows by 100.
            client_pt.X -= EditContext.RuleControl.AutoScrollPosition.X;
            client_pt.Y -= EditContext.RuleControl.AutoScrollPosition.Y;

			// The left button selects the handler and starts a copy drag of it; any other button
			// shows the parent rule's context menu, built for the content point.
			if (e.Button == MouseButtons.Left)
			{
				this.Select(true);
                label.Get_Label().DoDragDrop(new csDragDropRuleObject(this.EventHandlerDescription.DisplayName, this.ParentRule, this), DragDropEffects.Copy);
			}
			else
			{
				ContextMenuStrip menu = new ContextMenuStrip();
				ParentRule.PopulateContextMenu(client_pt, menu);
				menu.Show(label.Get_Label(), e.Location);
			}
		}


		/// <summary>
		/// Writes event handler bytecode. VM code begins here because code blocks are relative to
		/// specific sections of code and the body of an event handler would be a primary section.
		/// </summary>
		/// <param name="symbol_table"></param>
		/// <param name="buffer"></param>
        public override void Write_Byte_Code(BinaryWriter buffer, csCompilerSymbolTable symbol_table, XmlDocument xml_doc, XmlNode node)
        {
            XmlNode event_handler_node = xml_doc.CreateNode(XmlNodeType.Element, "EventHandler", null);
            event_handler_node.Attributes.Append(Create_Attribute(xml_doc, "Name", this.Description.DisplayName));
            node.AppendChild(event_handler_node);

			/// Store a spot for the section header.
			int header_location = (int)buffer.Seek(0, SeekOrigin.Current);
			// Four -1 placeholders reserve the header (symbol count, parameter count, event type
			// and code size), because those values are only known after the body is written.
			int temp_ii = -1;

			// Symbol count.
			buffer.Write(temp_ii);
			// Parameter count.
			buffer.Write(temp_ii);
			// Event type.
			buffer.Write(temp_ii);
			// Code size.
			buffer.Write(temp_ii);

			/// How many bytes of strings are there?
			int string_length = 0;
			// This size pass must test items in the same order, with the same types and the same
			// quote stripping, as the write pass below, or the stored length won't match the bytes
			// written. Labels, the parameter list and the command block match none of the tests
			// and add nothing.
			for (int i = 0; i < Items.Count; i++)
			{
				csLanguageItem item = Items[i];
				if (item is csEditableValue<int>)
				{
					// An integer counts 1, in the same units that CalculatePaddedStringLength
					// returns.
					string_length += 1;
				}
				else if (item is csEditableValue<string>)
				{
					string str = ((csEditableValue<string>)item).Value;
					str = str.Replace("\"", "");
					// A string counts its padded length plus one.
					string_length += csGlue.CalculatePaddedStringLength(str) + 1;
				}
				else if (item is csSelectableValue<int>)
				{
					string_length += 1;
				}
			}
			buffer.Write(string_length);

			/// Write out the parameter values.
			for (int i = 0; i < Items.Count; i++)
			{
				csLanguageItem item = Items[i];
				if (item is csEditableValue<int>)
				{
					buffer.Write(((csEditableValue<int>)item).Value);
				}
				else if (item is csEditableValue<string>)
				{
					string str = ((csEditableValue<string>)item).Value;
					str = str.Replace("\"", "");
					csGlue.WriteStringIntoBuffer(buffer, str, true);
				}
				else if (item is csSelectableValue<int>)
				{
					buffer.Write(((csSelectableValue<int>)item).Value);
				}
			}

			// Marks where the code starts; code size is measured from here, so the header and
			// parameter values are left out of it.
			int section_header_end = (int)buffer.Seek(0, SeekOrigin.Current);

			/// Write a VM code block.
			csCompilerSymbolTable new_symbol_table = new csCompilerSymbolTable(symbol_table);
			// The body gets its own scope under the caller's table, and the handler's parameters
			// are added in list order.
			new_symbol_table.Enter_Scope();
			new_symbol_table.Set_Parameter_Count(this.ParameterList.Count);
			for (int i = 0; i < ParameterRuleList.Count; i++)
			{
				new_symbol_table.Add_Parameter(ParameterRuleList[i].Name, ParameterRuleList[i].ParameterType);
			}

			CommandBlock.Write_Byte_Code(buffer, new_symbol_table, xml_doc, event_handler_node);

            event_handler_node.AppendChild(this.Create_Code_Offset_XML_Node(xml_doc, "VMDone", buffer));

            // VMDone ends the section; its offset is recorded in the XML before the opcode is
            // written.
            buffer.Write(csXMLEnumerations.OpCodes.Get("VMDone"));


			// Clean up
			int section_end = (int)buffer.Seek(0, SeekOrigin.Current);
			new_symbol_table.Exit_Scope();

			// Goes back to overwrite the four placeholders, then returns to section_end so that
			// later writes append after this section.
			buffer.Seek(header_location, SeekOrigin.Begin);

			buffer.Write(new_symbol_table.Count); // Symbol count
			buffer.Write(this.ParameterList.Count); // Parameter count
			buffer.Write(this.EventHandlerDescription.EventType); // Event type
			// Code size is counted in 4-byte words: if the body and VMDone took 40 bytes, 10 is
			// written.
			buffer.Write((section_end - section_header_end) / 4); // Code size

			buffer.Seek(section_end, SeekOrigin.Begin);
		}

        public override void UpdateDisplay(ref Point location, int indent, ref int line)
        {
            base.UpdateDisplay(ref location, indent, ref line);
        }

		/// <summary>
		/// The items stay: they are built once, in Initialize, not by SetupDisplay.
		/// </summary>
		public override void TearDownDisplay()
		{
			foreach (csLanguageItem item in Items)
			{
				item.TearDownDisplay();
			}
		}

		public override bool PopulateContextMenu(Point p, ContextMenuStrip menu)
		{
			// A point outside this handler returns false so callers can try other rules; inside
			// it, the command block builds the menu.
			if (! Bounds.Contains(p))
				return false;

			return CommandBlock.PopulateContextMenu(p, menu);
		}


		/// <summary>
		/// Makes sure we're only found in the FSM.
		/// </summary>
		/// <returns></returns>
		public override bool CheckForErrors()
		{
			// Handlers marked OnlyAllowedInStates must sit inside a csStateClass, checked one or
			// two levels up. The result combines the first label's error with the base checks.
			if (EventHandlerDescription.OnlyAllowedInStates)
			{
				csRuleClass parent = ParentRule;
				if (Parent != null)
					parent = parent.ParentRule;

				if (parent is csStateClass)
				{
					Items[0].Error = false;
				}
				else
				{
					Items[0].ErrorText = String.Format("{0} event handlers can only be used inside state event blocks.", this.Items[0].ToString());
				}

				return Items[0].Error || base.CheckForErrors();
			}

            return base.CheckForErrors();
		}
	}
}
