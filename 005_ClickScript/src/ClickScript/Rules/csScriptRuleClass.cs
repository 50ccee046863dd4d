/*
 * Models a whole script as one editable rule: a "ClickScript" header with the script name, three
 * toggles, optional methods, events and states sections, and a closing "end". Parse_Source_Code
 * builds a script from the shared tokenizer in that fixed section order. Write_Byte_Code emits the
 * same three sections in the same order, with an empty entry for any section that is absent.
 * SetupDisplay lays out the display Items list, and its blank-line and end labels then serve as
 * insertion anchors for the Methods, EventHandlers and States setters. The toggle handlers add or
 * remove whole sections through edit commands on EditContext, and drag, drop and context-menu
 * requests are passed down to whichever sections exist.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.IO;
using System.Windows.Forms;

using System.Drawing;

using Val = ClickScript.Rules.csValue;

using ClickScript.Edit;
using ClickScript.Sym;

namespace ClickScript.Rules
{
    public class csScriptRuleClass : csRuleClass
    {
        #region script rule display properties
        /// <summary>
        /// These are the display items, which SetupDisplay adds to Items in a fixed order; the
        /// labels after each section (BlankLineLabel, BlankLineLabel2, EndLabel) are the anchors
        /// the section setters insert before.
        /// </summary>
        csSourceLabel ClickScriptLabel;
        csToggleSyntax MethodsToggle;
        csToggleSyntax EventsToggle;
        csToggleSyntax StatesToggle;
        csEditableValue<string> ScriptName;
        csSourceLabel BlankLineBeforeMethodList;
        csRuleClass MethodList;
        csSourceLabel BlankLineLabel;
        csRuleClass EventHandlerList;
        csSourceLabel BlankLineLabel2;
        csRuleClass StateList;
        csSourceLabel EndLabel;
        #endregion
        /// <summary>
        /// Builds the display items only; Items stays empty until SetupDisplay runs, so until then
        /// the section setters just store the field.
        /// </summary>
        public csScriptRuleClass() : base(null) 
        {
            ClickScriptLabel = new csSourceLabel(this, "ClickScript");
            BlankLineBeforeMethodList = new csSourceLabel(this, "", csLanguageItem.PlacementEnum.kBelow);
            BlankLineLabel = new csSourceLabel(this, "", csLanguageItem.PlacementEnum.kBelow);
            BlankLineLabel2 = new csSourceLabel(this, "", csLanguageItem.PlacementEnum.kBelow);
            EndLabel = new csSourceLabel(this, "end", csLanguageItem.PlacementEnum.kUnindentBelow);

            ScriptName = new csEditableValue<string>(this);
            ScriptName.Placement = PlacementEnum.kRightIndentNextLine;

            // Each toggle's handler adds its section when it is absent and removes it when it is
            // present.
            MethodsToggle = new csToggleSyntax(this, "methods", new csToggleSyntax.ToggleHandler(OnMethodsSelected));
            MethodsToggle.Placement = PlacementEnum.kRightWithGap;

            EventsToggle = new csToggleSyntax(this, "events", new csToggleSyntax.ToggleHandler(OnEventsSelected));
            EventsToggle.Placement = PlacementEnum.kRightWithGap;

            StatesToggle = new csToggleSyntax(this, "states", new csToggleSyntax.ToggleHandler(OnStatesSelected));
            StatesToggle.Placement = PlacementEnum.kRightWithGap;

            ClickScriptLabel.ForceDraw = EndLabel.ForceDraw = true;
        }

        /// <summary>
        /// The name also becomes the tab page's name and text in OnRequestDisplayUpdate.
        /// </summary>
        public string Name
        {
            get { return ScriptName.Value; }
            set { ScriptName.Value = value; }
        }

        /// <summary>
        /// OnMethodsSelected looks this property up by the string "Methods" for its edit commands,
        /// so the property name must stay in step with that string.
        /// </summary>
        public csRuleClass Methods
        {
            get { return MethodList; }
            set
            {
                // Before SetupDisplay has filled Items, only the field changes. Afterwards the old
                // list is taken out and the new one is inserted just before BlankLineLabel, so it
                // sits between the blank line before methods and the events section. Setting null
                // removes the section from the display.
                if (Items != null && Items.Count > 0)
                {
                    Items.Remove(MethodList);
                    if (value != null)
                    {
                        Items.Insert(Items.IndexOf(BlankLineLabel), value);
                    }
                }
                MethodList = value;
            }
        }

        /// <summary>
        /// Uses the same splicing as Methods, anchored before BlankLineLabel2; OnEventsSelected
        /// looks it up by the name "EventHandlers".
        /// </summary>
        public csRuleClass EventHandlers
        {
            get { return EventHandlerList; }
            set
            {
                if (Items != null && Items.Count > 0)
                {
                    Items.Remove(EventHandlerList);
                    if (value != null)
                    {
                        Items.Insert(Items.IndexOf(BlankLineLabel2), value);
                    }
                }
                EventHandlerList = value;
            }
        }

        /// <summary>
        /// Uses the same splicing, anchored before EndLabel so that states stay last;
        /// OnStatesSelected looks it up by the name "States".
        /// </summary>
        public csRuleClass States
        {
            get { return StateList; }
            set
            {
                if (Items != null && Items.Count > 0)
                {
                    Items.Remove(StateList);
                    if (value != null)
                    {
                        Items.Insert(Items.IndexOf(EndLabel), value);
                    }
                }
                StateList = value;
            }
        }

        /// <summary>
        /// Renames the hosting tab page and renumbers the lines; RuleControl's parent must be a
        /// TabPage, or the cast throws.
        /// </summary>
        public void OnRequestDisplayUpdate()
        {
            Panel ControlPanel = EditContext.RuleControl;
            TabPage ControlPage = (TabPage)ControlPanel.Parent;
            ControlPage.Name = Name;
            ControlPage.Text = Name;

            Point Location = new Point(EditContext.LeftMargin, EditContext.TopMargin);
            // The old line-number labels are removed from the panel before the list is cleared, so
            // repeated updates do not pile up labels.
            for (int i = 0; i < EditContext.LineNumbers.Count; i++ )
            {
                Label LineLabel = EditContext.LineNumbers[i];
                EditContext.RuleControl.Controls.Remove(LineLabel);
            }
            EditContext.LineNumbers.Clear();

            // Numbering starts at StartingLineNumber, and the header line gets its number here.
            // UpdateDisplay then advances Location and CurrentCount through every item, and the
            // final count is kept as EndingLineNumber.
            int CurrentCount = EditContext.StartingLineNumber;
            AddLineNumber(Location, CurrentCount);
            UpdateDisplay(ref Location, 0, ref CurrentCount);
            
            EditContext.EndingLineNumber = CurrentCount;
        }

        /// <summary>
        /// Appends the state names to the caller's list and adds nothing when there is no states
        /// section; the cast requires States to hold a csStateListClass.
        /// </summary>
        public void Get_State_Names(List<String> state_names)
        {
            if (StateList != null) 
            {
                ((csStateListClass)StateList).Get_State_Names(state_names);
            }
        }

        /// <summary>
        /// Returns -1 when there is no states section, otherwise whatever the state list answers.
        /// </summary>
        public int Get_State_Index(String state_name)
        {
            if (StateList == null) return -1;
            return ((csStateListClass)StateList).Get_State_Index(state_name);
        }

        /// <summary>
        /// Collects names from the base class with this rule as base_rule, then from the event
        /// handler list unless the query came from that list, so a request that started there is
        /// not sent back down to it.
        /// </summary>
        public override void Get_Variable_Names(List<string> varnames, csRuleClass base_rule, csValueType variable_type)
        {
            base.Get_Variable_Names(varnames, this, variable_type);
            if ((EventHandlerList != null) && (base_rule != EventHandlerList))
            {
                EventHandlerList.Get_Variable_Names(varnames, base_rule, variable_type);
            }
        }

        /// <summary>
        /// Event handler variables are checked first, so a name found there shadows a script-level
        /// one; kNoType from the list falls through to the base lookup.
        /// </summary>
        public override csValueType Get_Variable_Type(String name, csRuleClass base_rule)
        {
            if ((EventHandlerList != null) && (base_rule != EventHandlerList))
            {
                csValueType vt = EventHandlerList.Get_Variable_Type(name, this);
                if (vt != csValueType.kNoType) return vt;
            }
            return base.Get_Variable_Type(name, base_rule);
        }

        /// <summary>
        /// Returns true only when a methods section exists and has a method by that name.
        /// </summary>
        public bool Is_Method_Name(String name)
        {
            if (MethodList == null) return false;
            return (((csMethodListClass)MethodList).Get_Named_Method(name) != null);
        }

        /// <summary>
        /// Returns -1 when there is no methods section.
        /// </summary>
        public int Get_Method_Index(String name)
        {
            if (MethodList != null) return ((csMethodListClass)MethodList).Get_Named_Method_Index(name);
            return -1;
        }

        /// <summary>
        /// Returns null when there is no methods section.
        /// </summary>
        public csMethodClass Get_Method(String name)
        {
            if (MethodList != null) return ((csMethodListClass)MethodList).Get_Named_Method(name);
            return null;
        }



        /// <summary>
        /// Parses "ClickScript name [methods ...] [events ...] [states ...] end" and returns null
        /// on the first failure. Sections are optional but must come in this order: a states
        /// section before events, for example, leaves "events" where "end" is expected, and parsing
        /// fails. allow_semantic_errors is passed unchanged to each section parser.
        /// </summary>
        public static csScriptRuleClass Parse_Source_Code(bool allow_semantic_errors)
        {
            // Here we create a new rule container that will hold instructions from our parse
            // ClickScript
            csScriptRuleClass ScriptRule = new csScriptRuleClass();

            ScriptRule.Line = 1;
            if (!Skip_Token(csTokenCodeEnum.tcClickScript, "\"ClickScript\" keyword missing at the beginning of the script."))
                return null;

            // The name is read with Get and then stepped past with Next, so the section checks
            // below each see the token that follows it.
            csToken Token = csTokenizer.the.Get();
            if (Token.Code != csTokenCodeEnum.tcIdentifier)
            {
                csError.the.ReportParseError("Expecting a script name after ClickScript keyword.", Token);
                return null;
            }
            ScriptRule.Name = Token.GetString();

            Token = csTokenizer.the.Next();
            if (Token.Code == csTokenCodeEnum.tcMethods)
            {
                ScriptRule.Methods = csMethodListClass.Parse_Source_Code(ScriptRule, allow_semantic_errors);
                if (ScriptRule.Methods == null) return null;
            }

            // Each later check uses Get, relying on the previous section parser or the Next above
            // to have left the tokenizer on the following token.
            Token = csTokenizer.the.Get();
            if (Token.Code == csTokenCodeEnum.tcEvents)
            {
                ScriptRule.EventHandlers = csEventHandlerListClass.Parse_Source_Code(ScriptRule, allow_semantic_errors);
                if (ScriptRule.EventHandlers == null) return null;
            }

            Token = csTokenizer.the.Get();
            if (Token.Code == csTokenCodeEnum.tcStates)
            {
                ScriptRule.States = csStateListClass.Parse_Source_Code(ScriptRule, allow_semantic_errors);
                if (ScriptRule.States == null) return null;
            }

            if (!Skip_Token(csTokenCodeEnum.tcEnd, "Expecting \"end\" keyword at the end of the script.")) return null;

            return ScriptRule;
        }

        /// <summary>
        /// Offers the drag to methods, then events, then states; the first section that accepts
        /// wins, and its insert_y is returned. insert_y stays -1 when no section exists.
        /// </summary>
        public override bool Will_Accept_Drag(System.Windows.Forms.DragEventArgs e, Point client_point, out Int32 insert_y)
        {
            insert_y = -1;
            if (Methods != null && Methods.Will_Accept_Drag(e, client_point, out insert_y)) return true;
            if (EventHandlers != null && EventHandlers.Will_Accept_Drag(e, client_point, out insert_y)) return true;
            if (States != null && States.Will_Accept_Drag(e, client_point, out insert_y)) return true;

            return false;
        }

        /// <summary>
        /// Uses the same order as Will_Accept_Drag: the first section that handles the drop ends
        /// the search.
        /// </summary>
        public override bool DragDrop(System.Windows.Forms.DragEventArgs e, System.Drawing.Point client_point)
        {
            if (Methods != null && Methods.DragDrop(e, client_point)) return true;
            if (EventHandlers != null && EventHandlerList.DragDrop(e, client_point)) return true;
            if (States != null && States.DragDrop(e, client_point)) return true;

            return false;
        }

        /// <summary>
        /// Writes the script in two forms at once: an XML "ClickScript" element with a Name
        /// attribute under node, and a binary stream that begins with a magic number and version 1.
        /// The binary layout is fixed as methods, event handlers, states, then script-level
        /// variables, with an empty entry for any missing section so each section always appears in
        /// its place.
        /// </summary>
        public override void Write_Byte_Code(BinaryWriter buffer, csCompilerSymbolTable symbol_table, XmlDocument xml_doc, XmlNode node)
        {
            // Here we create a node for this script and add it to the parent node
            XmlNode ScriptRuleNode = xml_doc.CreateNode(XmlNodeType.Element, "ClickScript", null);
            ScriptRuleNode.Attributes.Append(Create_Attribute(xml_doc, "Name", Name));
            node.AppendChild(ScriptRuleNode);

            // we write out the magic number
            uint MagicNumber = 12357;
            buffer.Write(MagicNumber);

            // We write out the version number
            uint VersionNumber = 1;
            buffer.Write(VersionNumber);

            // This symbol table contains all script-level variables.
            csCompilerSymbolTable ScriptSymbolTable = new csCompilerSymbolTable(null);
            ScriptSymbolTable.Enter_Scope();
            if (Methods != null)
            {
                // here we get each method to write it's byte-code
                Methods.Write_Byte_Code(buffer, ScriptSymbolTable, xml_doc, ScriptRuleNode);
            }
            else
            {
                // but if there are no methods, then we need to add an empty entry to the byte-code's method vector
                csMethodListClass.Write_Zero_Methods_Byte_Code(buffer, xml_doc, ScriptRuleNode);
            }
            if (EventHandlers != null)
            {
                EventHandlers.Write_Byte_Code(buffer, ScriptSymbolTable, xml_doc, ScriptRuleNode);
            }
            else
            {
                // but if there are no event handlers, then we need to add an empty entry to the byte-code's event handler vector
                csEventHandlerListClass.Write_Zero_Handlers_Byte_Code(buffer, xml_doc, ScriptRuleNode);
            }

            if (States != null)
            {
                States.Write_Byte_Code(buffer, ScriptSymbolTable, xml_doc, ScriptRuleNode);
            }
            else
            {
                // but if there are no states, then we need to add an empty entry to the byte-code's state vector.
                csStateListClass.Write_Zero_States_Byte_Code(buffer, xml_doc, ScriptRuleNode);
            }

            ScriptSymbolTable.Exit_Scope();
            // we write out the variables declared at "script-level"
            ScriptSymbolTable.Write_Global_Variables(buffer, xml_doc, ScriptRuleNode);
        }

        /// <summary>
        /// Fills Items in display order and then lets the base class set up the display. Absent
        /// sections are skipped here and spliced in later by their setters, at the anchor labels
        /// added here.
        /// </summary>
        public override void SetupDisplay(csEditContextClass edit_context)
        {
            Items.Add(ClickScriptLabel);
            Items.Add(ScriptName);
            Items.Add(MethodsToggle);
            Items.Add(EventsToggle);
            Items.Add(StatesToggle);
            Items.Add(BlankLineBeforeMethodList);
            if (Methods != null) Items.Add(Methods);
            Items.Add(BlankLineLabel);
            if (EventHandlers != null) Items.Add(EventHandlers);
            Items.Add(BlankLineLabel2);
            if (States != null) Items.Add(States);
            Items.Add(EndLabel);

            base.SetupDisplay(edit_context);
        }

        /// <summary>
        /// Toggles the methods section. It creates an empty list when there is none; otherwise it
        /// deletes the existing list, asking for confirmation only when the list holds methods.
        /// Answering No leaves everything unchanged and skips the redraw. Both changes go through
        /// EditContext.Do_Edit_Command with the Methods PropertyInfo.
        /// </summary>
        public void OnMethodsSelected()
        {
            if (Methods == null)
            {
                csMethodListClass new_methods = new csMethodListClass(this);
                csSetRuleProperty Sprop = new csSetRuleProperty(this,
                    this.GetType().GetProperty("Methods"), new_methods);
                EditContext.Do_Edit_Command(Sprop);
            }
            else
            {
                if (((csMethodListClass)Methods).Count > 0)
                {
                    DialogResult Dlg = MessageBox.Show("Delete all the methods?", "Confirm Delete", MessageBoxButtons.YesNo);
                    if (Dlg == DialogResult.No) return;
                }
                csDeleteRuleProperty Dprop = new csDeleteRuleProperty(this,
                    this.GetType().GetProperty("Methods"));
                EditContext.Do_Edit_Command(Dprop);
            }

            this.RequestDisplayUpdate();
        }

        /// <summary>
        /// Works the same way as OnMethodsSelected for the events section, with its own
        /// confirmation.
        /// </summary>
        public void OnEventsSelected()
        {
            if (EventHandlers == null)
            {
                csEventHandlerListClass new_events = new csEventHandlerListClass(this);
                csSetRuleProperty Sprop = new csSetRuleProperty(this,
                    this.GetType().GetProperty("EventHandlers"), new_events);
                EditContext.Do_Edit_Command(Sprop);
            }
            else
            {
                if (((csEventHandlerListClass)EventHandlers).Count > 0)
                {
                    DialogResult Dlg = MessageBox.Show("Delete all the events?", "Confirm Delete", MessageBoxButtons.YesNo);
                    if (Dlg == DialogResult.No) return;
                }
                csDeleteRuleProperty Dprop = new csDeleteRuleProperty(this,
                    this.GetType().GetProperty("EventHandlers"));
                EditContext.Do_Edit_Command(Dprop);
            }
        }

        /// <summary>
        /// Works the same way for states, except that a new states list also gets a first state
        /// named "Start" at index 0.
        /// </summary>
        public void OnStatesSelected()
        {
            if (States == null)
            {
                csStateListClass new_states = new csStateListClass(this);
                csSetRuleProperty Sprop = new csSetRuleProperty(this,
                    this.GetType().GetProperty("States"), new_states);
                EditContext.Do_Edit_Command(Sprop);
                // The state is created with new_states as its parent and inserted by a second edit
                // command, only after the list has been set on this rule.
                csStateClass NewState = new csStateClass(new_states);
                NewState.Name = "Start";
                csInsertRuleClass Iprop = new csInsertRuleClass(new_states, 0, NewState);
                EditContext.Do_Edit_Command(Iprop);
            }
            else
            {
                if (((csStateListClass)States).Count > 0)
                {
                    DialogResult Dlg = MessageBox.Show("Delete all the states?", "Confirm Delete", MessageBoxButtons.YesNo);
                    if (Dlg == DialogResult.No) return;
                }
                csDeleteRuleProperty Dprop = new csDeleteRuleProperty(this,
                    this.GetType().GetProperty("States"));
                EditContext.Do_Edit_Command(Dprop);
            }
            this.RequestDisplayUpdate();
        }

        /// <summary>
        /// Ignores points outside this rule's Bounds; otherwise the first section that fills the
        /// menu, in methods, events, states order, ends the search.
        /// </summary>
        public override bool PopulateContextMenu(Point p, ContextMenuStrip menu)
        {
            if (Bounds.Contains(p) == false)
                return false;

            if (Methods != null && Methods.PopulateContextMenu(p, menu))
                return true;
            if (EventHandlers != null && EventHandlers.PopulateContextMenu(p, menu))
                return true;
            if (States != null && States.PopulateContextMenu(p, menu))
                return true;

            return false;

        }
    }
}
