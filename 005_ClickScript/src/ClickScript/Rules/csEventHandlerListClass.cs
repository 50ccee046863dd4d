/*
 * Holds the entries of an 'events ... end' block (event handlers, comments, blank lines and global
 * declarations) in one ordered list. It drives parsing, byte code, source text, layout and editing
 * for them. Parse_Source_Code reads entries until the end token through
 * Parse_Event_Handler_List_Entry, which paste also reuses. Drops, cuts, deletes and pastes are
 * handed to EditContext.Do_Edit_Command as insert, move or delete command objects.
 * PopulateContextMenu records SelectedRule and the static PasteBefore index that the menu click
 * handlers later read, so building the menu must come before those handlers run.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.IO;

using ClickScript.Lex;
using ClickScript.Sym;
using ClickScript.Edit;
using ClickScript.Error;

using System.Drawing;
using System.Windows.Forms;

namespace ClickScript.Rules
{
    public class csEventHandlerListClass : csRuleClass
    {
        private csSourceLabel EventsLabel;
        private csSourceLabel BlankLineLabel;
        private csSourceLabel EndLabel;
        /// <summary>
        /// Static, so every events list shares one value. It is the index PasteClicked inserts at.
        /// PopulateContextMenu sets it, and it holds -1 when no paste position has been chosen or
        /// after a paste.
        /// </summary>
        private static int PasteBefore = 1;

        /// <summary>
        /// Entry the context menu was opened on. The Copy, Cut, Delete and Paste handlers act on
        /// it, and cut, delete and paste clear it afterwards.
        /// </summary>
        private csRuleClass SelectedRule; 

        /// <summary>
        /// Entries in source order. This order drives display, source output, byte code, and which
        /// globals later entries can see.
        /// </summary>
        List<csRuleClass> EventHandlerList = new List<csRuleClass>();

        public csEventHandlerListClass(csRuleClass parent_rule) : base(parent_rule)
        {
            EventsLabel = new csSourceLabel(this, "events", csLanguageItem.PlacementEnum.kBelowIndentNextLine);
            BlankLineLabel = new csSourceLabel(this, "", csLanguageItem.PlacementEnum.kBelow);
            EndLabel = new csSourceLabel(this, "end", csLanguageItem.PlacementEnum.kUnindentBelow);
            Placement = csLanguageItem.PlacementEnum.kBelow;
        }

        public int Count
        {
            get { return EventHandlerList.Count; }
        }

        // drag drop methods
        public override bool Will_Accept_Drag(DragEventArgs e, Point client_point, out int insert_y)
        {
            // -1 marks that no insertion line has been found yet.
            insert_y = -1;

            // ask all of the contained rules if they will accept this drag and drop
            foreach (csRuleClass rule in EventHandlerList)
            {
                if (rule.Will_Accept_Drag(e, client_point, out insert_y))
                {
                    return true; // don't need to do anything else.
                }
            }

            // find out what they are dragging. If it's not a string, the it's an existing rule.
            string rule_name = (string)e.Data.GetData(DataFormats.StringFormat);
            csDragDropRuleObject drag_rule = null;
            if (rule_name == null)
            {
                drag_rule = (csDragDropRuleObject)e.Data.GetData(typeof(csDragDropRuleObject));
                rule_name = drag_rule.Name;
            }

            // Only factory-known event handlers, comments, blank lines and global declarations may
            // sit directly in this block.
            if(csEventHandlerRuleFactory.the.Has_Rule(rule_name) || 
                rule_name == csCommentRuleClass.DisplayName || 
                rule_name == csBlankLineRuleClass.DisplayName ||
                rule_name == csGlobalVariableDeclarationRuleClass.DisplayName)
            {
                // Only the vertical position is tested against the block; X is ignored.
                if (client_point.Y >= Bounds.Top && client_point.Y <= Bounds.Bottom)
                {
                    // see if they are near an existing rule
                    for (int i = 0; i < EventHandlerList.Count; i++)
                    {
                        if (client_point.Y < EventHandlerList[i].Get_Drag_Drop_Bounds().Bottom)
                        {
                            insert_y = EventHandlerList[i].Get_Drag_Drop_Bounds().Top;
                            break;
                        }
                    }

                    // not near an event handler, must be after the 'end'
                    if (insert_y == -1)
                    {
                        insert_y = EndLabel.Bounds.Y;
                    }

                    return true;
                }
            }

            return false;
        }

        public override bool DragDrop(DragEventArgs e, Point client_point)
        {
            // ask all of the event handlers to do a drag drop
            foreach (csRuleClass rule in EventHandlerList)
            {
                if (rule.DragDrop(e, client_point))
                {
                    return true; // don't need to do anything else.
                }
            }

            // find out what they are dragging. If it's not a string, the it's an existing rule.
            string rule_name = (string)e.Data.GetData(DataFormats.StringFormat);
            csDragDropRuleObject drag_rule = null;
            if (rule_name == null)
            {
                drag_rule = (csDragDropRuleObject)e.Data.GetData(typeof(csDragDropRuleObject));
                rule_name = drag_rule.Name;
            }

            if (csEventHandlerRuleFactory.the.Has_Rule(rule_name) || 
                rule_name == csCommentRuleClass.DisplayName ||
                rule_name == csBlankLineRuleClass.DisplayName ||
                rule_name == csGlobalVariableDeclarationRuleClass.DisplayName)
            {
                // see if there the drop is within the script
                if (client_point.Y >= Bounds.Top && client_point.Y <= Bounds.Bottom)
                {
                    csRuleClass new_rule = null;
                    // if not creating it from an existing rule
                    if (drag_rule == null)
                    {
                        // A fresh rule is built from the dragged name. The final else is a blank
                        // line because the check above admits only four kinds.
                        if (csEventHandlerRuleFactory.the.Has_Rule(rule_name))
                        {
                            new_rule = csEventHandlerRuleFactory.the.Create_Event_Handler(rule_name, this);
                        }
                        else if (rule_name == csGlobalVariableDeclarationRuleClass.DisplayName)
                        {
                            new_rule = new csGlobalVariableDeclarationRuleClass(this);
                        }
                        else if (rule_name == csCommentRuleClass.DisplayName)
                        {
                            new_rule = new csCommentRuleClass(this);
                        }
                        else
                        {
                            new_rule = new csBlankLineRuleClass(this);
                        }
                    }
                    else
                    {
                        new_rule = drag_rule.Rule;
                    }

                    // figure the position to insert the new event handler. default to the end of the list.
                    int insert_at = EventHandlerList.Count;
                    // Same rule as the insert line shown during the drag: the drop goes before the
                    // first entry whose bottom is below the pointer, or at the end if there is
                    // none.
                    for (int i = 0; i < EventHandlerList.Count; i++)
                    {
                        if (client_point.Y < EventHandlerList[i].Get_Drag_Drop_Bounds().Bottom)
                        {
                            insert_at = i;
                            break;
                        }
                    }

                    // A new rule is added through an insert command and then enters editing.
                    if (drag_rule == null)
                    {
                        // perform insert
                        csInsertRuleClass insert = new csInsertRuleClass(this, insert_at, new_rule);
                        EditContext.Do_Edit_Command(insert);
                        new_rule.BeginEditing();
                    }
                    else
                    {
                        // perform moved rule
                        drag_rule.Rule.Select(false);
                        // The source parent and index are captured before the move command takes
                        // the rule out of its old place.
                        csRuleClass old_parent = drag_rule.Parent;
                        int old_index = old_parent.Index_Of_Rule(drag_rule.Rule);

                        // do we know this is no-op?
                        if (old_parent == this)
                        {
                            // Within the same list, removing the rule first shifts later entries
                            // up by one, so the target drops by one. For example, moving index 1
                            // onto entry 3 gives insert_at 2.
                            if (old_index < insert_at)
                            {
                                insert_at--;
                            }

                            // Dropping a rule on itself or on the entry just below it ends with
                            // equal indexes, and nothing is done.
                            if (old_index == insert_at)
                            {
                                return true;
                            }
                        }
                        // delete from the old parent, insert into the new parent
                        csMoveRuleClass move = new csMoveRuleClass(new_rule, old_parent, old_index, this, insert_at);
                        EditContext.Do_Edit_Command(move);
                    }
                    return true;
                }
            }
            return false;
        }

        // generic container rule methods
        public void Add_Event_Handler(csRuleClass rule)
        {
            // Appends without an edit command; the parser uses it while building the list.
            EventHandlerList.Add(rule);
        }

        public override void Insert_Rule(int index, csRuleClass rule)
        {
            // No range check here; List<T> throws ArgumentOutOfRangeException for an index below 0
            // or above Count.
            EventHandlerList.Insert(index, rule);
        }

        public override void Remove_Rule_At(int index)
        {
            // The index must be below Count, or List<T> throws.
            EventHandlerList.RemoveAt(index);
        }

        public override int Index_Of_Rule(csRuleClass rule)
        {
            // Returns -1 when the rule is not a direct entry of this list.
            return EventHandlerList.IndexOf(rule);
        }

        // semantic analysis methods
        public static csRuleClass Parse_Source_Code(csRuleClass parent_rule, bool allow_semantic_errors)
        {
            csEventHandlerListClass list = new csEventHandlerListClass(parent_rule);

            // see if there's some rules to parse
            csToken next = csTokenizer.the.Next();
            // Each entry parser leaves the tokenizer on the token after its entry, so Get re-reads
            // that token without advancing. An immediate 'end' leaves the list empty.
            while (next.Code != (int)csTokenizer.csTokensEnum.kEnd)
            {
                csRuleClass entry = Parse_Event_Handler_List_Entry(list, allow_semantic_errors);
                if (entry == null)
                {
                    // One entry that fails to parse abandons the whole block.
                    return null;
                }

                list.Add_Event_Handler(entry);
                next = csTokenizer.the.Get();
            }

            // Consumes the closing 'end'; if it is missing, the parse fails.
            if (!Skip_Token((int)csTokenizer.csTokensEnum.kEnd, "Looking for 'end' keyword at the end of the 'events' block."))
            {
                return null;
            }

            return list;
        }

        public static csRuleClass Parse_Event_Handler_List_Entry(csRuleClass parent_rule, bool allow_semantic_errors)
        {
            csRuleClass entry;
            csToken next = csTokenizer.the.Get();
            // Dispatch is on the current token. Anything that is not a comment, global or blank
            // line goes to the event handler factory.
            switch (next.Code)
            {
                case (int)csTokenizer.csTokensEnum.kCommentToken:
                    {
                        entry = csCommentRuleClass.Parse_Source_Code(parent_rule, allow_semantic_errors);
                        if (entry != null)
                        {
                            // Read after parsing, so this is the line of the token that follows
                            // the entry. The same happens in every case here.
                            entry.Line = csTokenizer.the.Get().Line;
                        }
                        break;
                    }

                case (int)csTokenizer.csTokensEnum.kGlobal:
                    {
                        entry = csGlobalVariableDeclarationRuleClass.Parse_Source_Code(parent_rule, allow_semantic_errors);
                        if (entry != null)
                        {
                            entry.Line = csTokenizer.the.Get().Line;
                        }
                        break;
                    }

                case (int)csTokenizer.csTokensEnum.kBlankLineToken:
                    {
                        entry = csBlankLineRuleClass.Parse_Source_Code(parent_rule, allow_semantic_errors);
                        if (entry != null)
                        {
                            entry.Line = csTokenizer.the.Get().Line;
                        }
                        break;
                    }

                default:
                    {
                        entry = csEventHandlerRuleFactory.the.Parse_Source_Code(parent_rule, allow_semantic_errors);
                        if (entry != null)
                        {
                            entry.Line = csTokenizer.the.Get().Line;
                        }
                        break;
                    }
            }
            
            return entry;
        }

        public override void Get_Variable_Names(List<string> varnames, csRuleClass base_rule, csValueType variable_type)
        {
            // ask our parent for its list
            base.Get_Variable_Names(varnames, this, variable_type);

            string name;
            csValueType type;

            // add all local declarations
            foreach (csRuleClass rule in EventHandlerList)
            {
                // Only declarations above the asking entry are visible. When base_rule is not in
                // this list, every declaration is scanned.
                if (rule == base_rule)
                {
                    break;
                }

                if (rule.Is_Declaration())
                {
                    type = rule.Get_Declaration(out name);
                    // Only names whose type is compatible with the requested type are offered.
                    if (csValueType.Compatible_Types(type, variable_type))
                    {
                        varnames.Add(name);
                    }
                }
            }
        }

        public override csValueType Get_Variable_Type(string name, csRuleClass base_rule)
        {
            string varname;
            csValueType vartype;

            // A local declaration above base_rule wins over enclosing scopes, and the first match
            // in list order is returned. Names not found here are looked up in the parent.
            foreach (csRuleClass rule in EventHandlerList)
            {
                if (rule == base_rule)
                {
                    break;
                }

                if (rule.Is_Declaration())
                {
                    vartype = rule.Get_Declaration(out varname);
                    if (name == varname)
                    {
                        return vartype;
                    }
                }
            }

            return base.Get_Variable_Type(name, this);
        }

        // Static method to produce code for the zero EventHandler case 
        public static void Write_Zero_Handlers_Byte_Code(BinaryWriter buffer, XmlDocument xml_doc, XmlNode node)
        {
            // Produces the same header Write_Byte_Code writes for a list without handlers: an
            // empty EventHandlers node and a 4-byte zero count.
            XmlNode handlers_node = xml_doc.CreateNode(XmlNodeType.Element, "EventHandlers", null);
            node.AppendChild(handlers_node);

            int count = 0;
            buffer.Write(count);
        }

        // byte code generation/manipulation methods
        override public void Write_Byte_Code(BinaryWriter buffer, csCompilerSymbolTable symbol_table, XmlDocument xml_doc, XmlNode node)
        {
            XmlNode handlers_node = xml_doc.CreateNode(XmlNodeType.Element, "EventHandlers", null);
            node.AppendChild(handlers_node);

            // The count covers only csEventHandlerClass entries and is written as a 4-byte
            // integer. Comments and blank lines produce no code. Global declarations are written
            // in list order between handlers but are not counted.
            int count = 0;
            foreach (csRuleClass rule in EventHandlerList)
            {
                if (rule is csEventHandlerClass)
                {
                    count++;
                }
            }
            buffer.Write(count);

            foreach (csRuleClass rule in EventHandlerList)
            {
                if (rule is csEventHandlerClass)
                {
                    rule.Write_Byte_Code(buffer, symbol_table, xml_doc, handlers_node);
                }
                else if (rule is csGlobalVariableDeclarationRuleClass)
                {
                    rule.Write_Byte_Code(buffer, symbol_table, xml_doc, handlers_node);
                }
            }
        }

        // source code generation methods
        override public void Write_Source_Code(TextWriter buffer, int indent, ref int line)
        {
            // 'events'
            EventsLabel.Write_Source_Code(buffer, indent, ref line);
            // The line break ends the 'events' line; line counts each break written here.
            buffer.Write("\r\n");
            line++;

            // contents
            foreach (csRuleClass entry in EventHandlerList)
            {
                // Entries are written one indent level deeper than the block.
                entry.Write_Source_Code(buffer, indent + 1, ref line);
            }

            // A line break and the block's own tabs come before 'end', so 'end' sits at the
            // block's indent level.
            buffer.Write("\r\n");
            line++;
            for (int i = 0; i < indent; i++)
            {
                buffer.Write("\t");
            }

            // 'end'
            EndLabel.Write_Source_Code(buffer, indent, ref line);
        }

        // display/editing methods
        override public void SetupDisplay(csEditContextClass edit_context)
        {
            // EditContext is kept for the drop and menu handlers that issue edit commands later.
            EditContext = edit_context;
            EventsLabel.SetupDisplay(edit_context);
            BlankLineLabel.SetupDisplay(edit_context);
            foreach (csRuleClass rule in EventHandlerList)
            {
                rule.SetupDisplay(EditContext);
            }
            EndLabel.SetupDisplay(edit_context);
        }

        override public void UpdateDisplay(ref Point location, int indent, ref int line)
        {
            // event label on its own line
            EventsLabel.UpdateDisplay(ref location, indent, ref line);
            // Bounds restart from the label on every layout pass and then grow by union over
            // everything placed below it.
            Bounds = EventsLabel.Bounds;
            indent++;

            // go to new line for all event handlers
            location.X = EditContext.LeftMargin + indent * EditContext.IndentSize;
            // Moves to a new line one level deeper. For example, LeftMargin 10, IndentSize 20 and
            // a block at indent 1 put entries at X 50.
            location.Y += EditContext.LineFeedSize;
            line++;
            AddLineNumber(location, line);

            // blank line label
            BlankLineLabel.UpdateDisplay(ref location, indent, ref line);
            Bounds = Rectangle.Union(Bounds, BlankLineLabel.Bounds);

            foreach (csRuleClass rule in EventHandlerList)
            {
                rule.UpdateDisplay(ref location, indent, ref line);
                Bounds = Rectangle.Union(Bounds, rule.Bounds);
            }

            // put the 'end' back to the original indent level, on the next line
            indent--;
            // After the entries, another line feed returns to the block's original indent for
            // 'end'.
            location.X = EditContext.LeftMargin + indent * EditContext.IndentSize;
            location.Y += EditContext.LineFeedSize;
            line++;
            AddLineNumber(location, line);
            EndLabel.UpdateDisplay(ref location, indent, ref line);
            Bounds = Rectangle.Union(Bounds, EndLabel.Bounds);
        }

        override public List<csLanguageItem> GetSubItemList()
        {
            // us, plus our items
            List<csLanguageItem> items = new List<csLanguageItem>();
            
            // Holds the 'events' label, the entries in order and the 'end' label; BlankLineLabel
            // is not included.
            items.Add(EventsLabel);
            items.AddRange(EventHandlerList);
            items.Add(EndLabel);

            return items;
        }

        override public void TearDownDisplay()
        {
            // Releases the same labels and entries that SetupDisplay prepared.
            EventsLabel.TearDownDisplay();
            BlankLineLabel.TearDownDisplay();
            EndLabel.TearDownDisplay();
            foreach (csRuleClass rule in EventHandlerList)
            {
                rule.TearDownDisplay();
            }
        }

        // context menu methods
        override public bool PopulateContextMenu(Point p, ContextMenuStrip menu)
        {
            Rectangle bounds = Bounds;
            // Points outside the block are left to other rules.
            if (!bounds.Contains(p))
            {
                return false;
            }

            int offset = 0;
            // Stays -1 until a paste position is chosen below.
            PasteBefore = -1;
            foreach (csRuleClass rule in EventHandlerList)
            {
                // Entries get the first chance, so a click inside a handler builds that handler's
                // own menu.
                if (rule.PopulateContextMenu(p, menu))
                {
                    return true;
                }
                else if (rule.Bounds.Contains(p))
                {
                    // The clicked entry is highlighted and kept for the menu handlers. Paste here
                    // inserts before it, since offset equals its index.
                    SelectedRule = rule;
                    SelectedRule.Select(true);

                    ToolStripMenuItem copy = new ToolStripMenuItem("Copy");
                    copy.Click += new EventHandler(CopyClicked);
                    menu.Items.Add(copy);

                    ToolStripMenuItem cut = new ToolStripMenuItem("&Cut");
                    cut.Click += new EventHandler(CutClicked);
                    menu.Items.Add(cut);

                    ToolStripMenuItem delete = new ToolStripMenuItem("&Delete");
                    delete.Click += new EventHandler(DeleteClicked);
                    menu.Items.Add(delete);

                    // Paste is offered only when the clipboard holds text.
                    if (Clipboard.ContainsText())
                    {
                        ToolStripMenuItem paste = new ToolStripMenuItem("&Paste");
                        paste.Click += new EventHandler(PasteClicked);
                        menu.Items.Add(paste);

                        PasteBefore = offset;
                    }

                    // Removes the highlight when the menu closes.
                    menu.Closed += new ToolStripDropDownClosedEventHandler(Edit_Menu_Closed);

                    return true;
                }
                // offset tracks the index of the entry being tested.
                offset++;
            }

            // clicked after the last rule, give them the option of pasting
            if (Clipboard.ContainsText())
            {
                // Any point in the block that is not on an entry, including the labels, offers
                // only Paste, which appends at the end of the list.
                ToolStripMenuItem paste = new ToolStripMenuItem("&Paste");
                paste.Click += new EventHandler(PasteClicked);
                menu.Items.Add(paste);

                PasteBefore = EventHandlerList.Count;

                return true;
            }

            // Off every entry and without clipboard text, no items are added.
            return false;
        }

        public override bool CheckForErrors()
        {
            bool has_error = false;
            bool entered = false;
            bool left = false;
            foreach (csLanguageItem item in EventHandlerList)
            {
                // Every entry is checked, because the call runs before |= combines its result.
                has_error |= item.CheckForErrors();
                if (item is csEventHandlerClass)
                {
                    csEventHandlerClass myitem = (csEventHandlerClass) item;
                    // The first enter-state handler and the first leave-state handler pass, and
                    // each later one of the same type gets error text. For example, with three
                    // enter-state handlers the second and third are flagged.
                    if (myitem.Description.EventType == csXMLEnumerations.EventsTypes.Get("kEnterState"))
                    {
                        if(!entered)
                        {
                            entered = true;
                        }
                        else 
                        {
                            myitem.ErrorText = "Each state can only have one onEnterState handler.";
                            has_error = true;
                        }
                    }
                    if (myitem.Description.EventType == csXMLEnumerations.EventsTypes.Get("kLeaveState"))
                    {
                        if(!left)
                        {
                            left = true;
                        }
                        else
                        {
                            myitem.ErrorText = "Each state can only have one onLeaveState handler.";
                            has_error = true;
                        }
                    }
                }
            }

            return has_error;
        }

        public override void Select(bool select_on)
        {
            // Passes the highlight to both labels and every entry.
            EventsLabel.Select(select_on);
            EndLabel.Select(select_on);
            foreach (csRuleClass rule in EventHandlerList)
            {
                rule.Select(select_on);
            }
        }

        private void CopyClicked(object sender, EventArgs e)
        {
            if (SelectedRule != null)
            {
                SelectedRule.Select(false);
                // A rule that reports errors is not copied; the cut/copy/save error is raised
                // instead.
                if (SelectedRule.CheckForErrors())
                {
                    csError.the.CantCutCopySaveError();
                }
                else
                {
                    // get this rule as source code
                    TextWriter buffer = new StringWriter();
                    int line = -1;
                    // Written at indent 0, so the clipboard text carries no leading tabs from the
                    // rule's depth. The line counter is not used afterwards.
                    SelectedRule.Write_Source_Code(buffer, 0, ref line);

                    // copy it to the clipboard
                    string src_code = buffer.ToString();
                    Clipboard.SetText(src_code);
                }
            }
        }

        private void CutClicked(object sender, EventArgs e)
        {
            if (SelectedRule != null)
            {
                SelectedRule.Select(false);

                // Same error gate as Copy, so a rule with errors is neither copied nor deleted.
                if (SelectedRule.CheckForErrors())
                {
                    csError.the.CantCutCopySaveError();
                }
                else
                {
                    // get this rule as source code
                    TextWriter buffer = new StringWriter();
                    int line = -1;
                    SelectedRule.Write_Source_Code(buffer, 0, ref line);

                    // copy it to the clipboard
                    string src_code = buffer.ToString();
                    Clipboard.SetText(src_code);

                    // The index is looked up when the item is clicked and passed with the rule to
                    // a delete command.
                    int delete_at = EventHandlerList.IndexOf(SelectedRule);
                    csDeleteRuleClass delete = new csDeleteRuleClass(this, delete_at, SelectedRule);
                    EditContext.Do_Edit_Command(delete);
                    SelectedRule = null;
                    EditContext.ResetEditCursor();
                }
            }
        }

        private void PasteClicked(object sender, EventArgs e)
        {
            // get the clipboard
            string text = Clipboard.GetText();
            // The clipboard text becomes the tokenizer input, and one entry is parsed from it with
            // semantic errors allowed. Text after that first entry is not read.
            Setup_Tokenizer_On_String(text);
            csRuleClass rule = Parse_Event_Handler_List_Entry(this, true);
            if (rule != null)
            {
                // Inserted at the position chosen in PopulateContextMenu; PasteBefore then returns
                // to -1.
                csInsertRuleClass insert = new csInsertRuleClass(this, PasteBefore, rule);
                EditContext.Do_Edit_Command(insert);
                PasteBefore = -1;
            }
            else
            {
                // On failure, the first reported error is shown.
                MessageBox.Show(String.Format("Couldn't compile the text on the clipboard as an event handler. Error:{0}", csError.the.ErrorList[0]), "Paste Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            // Clears the highlight and the selection whether or not the paste worked.
            if (SelectedRule != null)
            {
                SelectedRule.Select(false);
                SelectedRule = null; 
            }
        }

        private void DeleteClicked(object sender, EventArgs e)
        {
            if (SelectedRule != null)
            {
                SelectedRule.Select(false);
                // Delete skips the error check that Cut uses, so a rule with errors can still be
                // removed.
                int delete_at = EventHandlerList.IndexOf(SelectedRule);
                csDeleteRuleClass delete = new csDeleteRuleClass(this, delete_at, SelectedRule);
                EditContext.Do_Edit_Command(delete);
                SelectedRule = null;
                EditContext.ResetEditCursor();
            }
        }

        void Edit_Menu_Closed(object sender, ToolStripDropDownClosedEventArgs e)
        {
            if (SelectedRule != null)
            {
                // Only the highlight is cleared; SelectedRule stays set for the click handlers.
                SelectedRule.Select(false);
            }
        }

        // For validation of the parent link (for testing)
        public override void CheckParentLinks()
        {
            // Recurses into every entry.
            foreach (csRuleClass rule in EventHandlerList)
            {
                rule.CheckParentLinks();
            }
        }
    }
}
