using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Drawing;
using System.Windows.Forms;

using ClickScript.Sym;
using ClickScript.Edit;

namespace ClickScript.Rules
{
    /// <summary>
    /// Rule node for a parenthesised parameter list. ParameterList holds only the parameters, while
    /// Items (the display list) holds the left paren, the parameters and the right paren, so the
    /// two lists are offset by one.
    /// </summary>
    public class csParameterListRuleClass : csRuleClass
    {
        private csSourceLabel LeftParen;
        private csSourceLabel RightParen;

        private List<csRuleClass> ParameterList = new List<csRuleClass>();

        private csRuleClass SelectedRule;

        /// <summary>
        /// Static, so it is shared by every parameter list. It is set while the context menu is
        /// built and read when Paste is clicked, and -1 means no paste slot has been chosen.
        /// </summary>
        private static int PasteBefore = -1;

        //*********************************************************
        //	constructor
        //*********************************************************
        public csParameterListRuleClass(csRuleClass parent_rule) : base(parent_rule)
        {
            // The left paren goes on the next line indented, and the right paren unindents below
            // it, so each parameter sits on its own indented line.
            LeftParen = new csSourceLabel(this, "(", PlacementEnum.kBelowIndentNextLine);
            RightParen = new csSourceLabel(this, ")", PlacementEnum.kUnindentBelow);
        }

        //*********************************************************
        //	Accessors
        //*********************************************************
        public int Count
        {
            get
            {
                return ParameterList.Count;
            }
        }

        /// <summary>
        /// The cast assumes every entry is a csParameterRuleClass. Parsing a constant list adds
        /// csLockedParameterRuleClass entries, so those must derive from it or this throws.
        /// </summary>
        public csParameterRuleClass this[int i]
        {
            get
            {
                return (csParameterRuleClass)ParameterList[i];
            }
        }

        //*********************************************************
        // Add_Rule(csRuleClass rule)
        //  This function is used to add a rule to the parameter
        //	list while parsing the source code.
        //*********************************************************
        public void Add_Rule(csRuleClass rule)
        {
            ParameterList.Add(rule);
        }

        //*********************************************************
        // Insert_Rule(int index, csRuleClass rule)
        //  This function is used to add a rule to the parameter
        //	at the equivalent of "index" in the rule tree during
        //	editing.
        //*********************************************************
        public override void Insert_Rule(int index, csRuleClass rule)
        {
            // Items is one ahead of ParameterList because of the left paren at Items[0]. Parameter
            // index 2 is display item 3.
            ParameterList.Insert(index, rule);
            Items.Insert(index+1, rule);
        }

        //*********************************************************
        // Remove_Rule_At(int index)
        //  This function is used to remove the rule in the 
        //	parameter list at the equivalent of "index" in the
        //	rule tree during editing.
        //*********************************************************
        public override void Remove_Rule_At(int index)
        {
            // This uses the same +1 offset as Insert_Rule. Both lists must shrink together, or the
            // display and the parameters drift apart.
            ParameterList.RemoveAt(index);
            Items.RemoveAt(index + 1);
        }

        //*********************************************************
        // Index_Of_Rule(csRuleClass rule)
        //  This function is used to find the index of the specified
        //	rule.  This is used while editing to know whether an
        //	element is being dragged and dropped in the same 
        //	parameter list, or to another parameter list.
        // 
        //	If a rule isn't in the parameter list, -1 is returned.
        //*********************************************************
        public override int Index_Of_Rule(csRuleClass rule)
        {
            return ParameterList.IndexOf(rule);
        }

        //*********************************************************
        // Parse_Source_Code(csRuleClass parent_rule)
        //	This function parses the source code for a parameter list.
        //	It returns a rule if it was able to parse the source,
        //	otherwise it returns null.
        //*********************************************************
        static public csParameterListRuleClass Parse_Source_Code(csRuleClass parent_rule, bool allow_semantic_errors, bool constant)
        {
            csParameterListRuleClass rule;

            rule = new csParameterListRuleClass(parent_rule);

            if (csTokenizer.the.Get().Code == csTokenCodeEnum.T_LPAREN)
            {
                csTokenizer.the.Next();

                // The loop has no EOF check. It ends only at ')' or when a parameter parse fails.
                while (csTokenizer.the.Get().Code != csTokenCodeEnum.T_RPAREN)
                {
                    csRuleClass parameter;

                    // When constant is true, the list is parsed as locked parameters instead of
                    // editable ones.
                    if (constant)
                    {
                        parameter = csLockedParameterRuleClass.Parse_Source_Code(rule, allow_semantic_errors);
                    }
                    else
                    {
                        parameter = csParameterRuleClass.Parse_Source_Code(rule, allow_semantic_errors);
                    }

                    if (parameter == null)
                    {
                        return null;
                    }

                    rule.Add_Rule(parameter);
                }

                // This consumes the closing ')'.
                csTokenizer.the.Next();
            }

            return rule;
        }

        //*********************************************************
        //	Will_Accept_Drag(DragEventArgs e, Point client_point, out int insert_y)
        //*********************************************************
        public override bool Will_Accept_Drag(DragEventArgs e, Point client_point, out int insert_y)
        {
            csDragDropRuleObject drag_rule = null;
            string display_name = (string)e.Data.GetData(DataFormats.StringFormat);

            insert_y = -1;

            // Text drags from the command palette carry a display name. Drags of existing rules
            // carry a csDragDropRuleObject instead. If neither is present, drag_rule is null and
            // this throws.
            if (display_name == null)
            {
                drag_rule = (csDragDropRuleObject)e.Data.GetData(typeof(csDragDropRuleObject));
                display_name = drag_rule.Name;
            }

            // ignore the y position outside of our rule.
            if ((client_point.Y < Bounds.Top) || (client_point.Y > Bounds.Bottom))
            {
                return false;
            }

            if (display_name == csParameterRuleClass.DisplayName)
            {
                // Look for the parameter we are inserting near.
                for (int i = 0; i < ParameterList.Count; ++i)
                {
                    if (client_point.Y < ParameterList[i].Get_Drag_Drop_Bounds().Bottom)
                    {
                        insert_y = ParameterList[i].Get_Drag_Drop_Bounds().Top;
                        break;
                    };
                }

                if (insert_y == -1)
                {
                    insert_y = RightParen.Bounds.Top;
                }

                return true;
            }

            return false;
        }

        //*********************************************************
        // DragDrop(DragEventArgs e, Point client_point)
        //	This function performs the action of dragging and dropping
        //	an object on us.  True is to be returned if we were able
        //	to drop the object.
        //*********************************************************
        public override bool DragDrop(DragEventArgs e, Point client_point)
        {
            csDragDropRuleObject drag_rule = null;
            string display_name = (string)e.Data.GetData(DataFormats.StringFormat);

            if (display_name == null)
            {
                drag_rule = (csDragDropRuleObject)e.Data.GetData(typeof(csDragDropRuleObject));
                display_name = drag_rule.Name;
            }

            // ignore the y position outside of our rule.
            if ((client_point.Y < Bounds.Top) || (client_point.Y > Bounds.Bottom))
            {
                return false;
            }

            if (display_name == csParameterRuleClass.DisplayName)
            {
                csRuleClass	parameter;

                if (drag_rule == null)
                {
                    parameter = new csParameterRuleClass(this);
                }
                else
                {
                    parameter = drag_rule.Rule;
                }

                // Default to adding to the end
                int insert_index = ParameterList.Count;

                // Look for the param we are inserting near.
                for (int i = 0; i < ParameterList.Count; ++i)
                {
                    if (client_point.Y < ParameterList[i].Get_Drag_Drop_Bounds().Bottom)
                    {
                        insert_index = i;
                        break;
                    };
                }

                // New rules go through an edit command so the insert can be undone. BeginEditing
                // runs after the rule has been placed in the tree.
                if (drag_rule == null)
                {
                    // Insert a new rule at this location
                    csInsertRuleClass command = new csInsertRuleClass(this, insert_index, parameter);
                    EditContext.Do_Edit_Command(command);
                    parameter.BeginEditing();
                }
                else
                {
                    drag_rule.Rule.Select(false);

                    csRuleClass old_parent;
                    int old_index;

                    old_parent = drag_rule.Parent;
                    // old_index has to be read before the move command runs, because the move
                    // changes the indexes.
                    old_index = old_parent.Index_Of_Rule(drag_rule.Rule);

                    // If we are moving in this parameter list we need to offset the insert index
                    if (old_parent == this)
                    {
                        if (old_index < insert_index)
                        {
                            insert_index -= 1;
                        }

                        // check for a drag to self
                        if (old_index == insert_index)
                        {
                            return true;
                        }
                    }

                    csMoveRuleClass	command = new csMoveRuleClass(parameter, old_parent, old_index, this, insert_index);
                    EditContext.Do_Edit_Command(command);
                }

                return true;
            }

            return false;
        }

        //*********************************************************
        //	Write_Byte_Code(BinaryWriter buffer)
        //			The parameter list writes no byte code of
        //		its own.
        //*********************************************************
        public override void Write_Byte_Code(BinaryWriter buffer, csCompilerSymbolTable symbol_table, System.Xml.XmlDocument xml_doc, System.Xml.XmlNode node)
        {
        }

        //*********************************************************
        // SetupDisplay()
        //      Used to initialize the display items.
        //*********************************************************
        public override void SetupDisplay(csEditContextClass edit_context)
        {
            Items.Add(LeftParen);

            for (int i = 0; i < ParameterList.Count; ++i)
            {
                Items.Add(ParameterList[i]);
            }

            Items.Add(RightParen);

            base.SetupDisplay(edit_context);
        }

        //*********************************************************
        // PopulateContextMenu
        //  Given the point, this function adds any additional
        //	menu items from the sub-rules, and sets itself to be
        //	a rule to potentially paste before.
        //*********************************************************
        public override bool PopulateContextMenu(Point p, ContextMenuStrip menu)
        {
            SizeF string_size = TextRenderer.MeasureText("TEST", csUtility.SourceFont);
            int index;
            Rectangle rect;

            rect = Bounds;
            if (!rect.Contains(p))
            {
                return false;
            }

            index = 0;
            // This is reset on every menu build so that a stale slot from another list is not
            // reused.
            PasteBefore = -1;

            foreach (csRuleClass rule in ParameterList)
            {
                // Child rules get the first chance to fill the menu. If one handles it, this list
                // adds nothing.
                if (rule.PopulateContextMenu(p, menu))
                {
                    return true;
                }

                rect = rule.Bounds;

                // We are pointing at one of the parameter rules
                if (rect.Contains(p))
                {
                    SelectedRule = rule;
                    SelectedRule.Select(true);

                    ToolStripMenuItem menu_item;

					menu_item = new ToolStripMenuItem("Copy");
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

                        // Pasting over a parameter inserts the new one before it.
                        PasteBefore = index;
                    }

                    menu.Closed += new ToolStripDropDownClosedEventHandler(Edit_Menu_Closed);

                    return true;
                }

                ++index;
            }

            if (Clipboard.ContainsText())
            {
                ToolStripMenuItem menu_item;

                menu_item = new ToolStripMenuItem("&Paste");
                menu_item.Click += new EventHandler(PasteClicked);
                menu.Items.Add(menu_item);

                // PasteBefore is always -1 at this point, because it is reset above and only set
                // on paths that return. A click on or above the '(' pastes at the front, and
                // anything else appends.
                if (PasteBefore == -1 && p.Y <= LeftParen.Bounds.Bottom)
                {
                    PasteBefore = 0;
                }
                else
                {
                    PasteBefore = ParameterList.Count;
                }

                Select(true);

                return true;
            }

            return false;
        }

        void CopyClicked(Object sender, EventArgs e)
        {
            if (SelectedRule != null)
            {
                SelectedRule.Select(false);

                // A rule that has errors cannot be written back as source, so copying it is
                // refused.
                if (SelectedRule.CheckForErrors())
                {
                    csError.the.CantCutCopySaveError();

                    return;
                }

                StringWriter	buffer = new StringWriter();
                // The line counter is not needed for clipboard text.
                int dummy = -1;

                SelectedRule.Write_Source_Code(buffer, 0, ref dummy);
                string source = buffer.ToString();

                Clipboard.SetText(source);
            }
        }

        void CutClicked(object sender, EventArgs e)
        {
            if (SelectedRule != null)
            {
                SelectedRule.Select(false);

                if (SelectedRule.CheckForErrors())
                {
                    csError.the.CantCutCopySaveError();

                    return;
                }

                StringWriter	buffer = new StringWriter();
                int dummy = -1;

                SelectedRule.Write_Source_Code(buffer, 0, ref dummy);
                string source = buffer.ToString();

                Clipboard.SetText(source);

                // The index is read after the clipboard is written, and the delete command removes
                // the rule so the cut can be undone.
                int index = ParameterList.IndexOf(SelectedRule);

                // Do an edit command to remove it.
                csDeleteRuleClass cmd = new csDeleteRuleClass(this, index, SelectedRule);
                EditContext.Do_Edit_Command(cmd);

                SelectedRule = null;
                EditContext.ResetEditCursor();
            }
        }

        void PasteClicked(object sender, EventArgs e)
        {
            Select(false);

            string source = Clipboard.GetText();
            // Parsing reuses the global tokenizer on the clipboard text. Semantic errors are
            // allowed so that partly valid text still pastes.
            Setup_Tokenizer_On_String(source);

            csRuleClass rule = csParameterRuleClass.Parse_Source_Code(this, true);
            if (rule != null)
            {
                csInsertRuleClass command;

                command = new csInsertRuleClass(this, PasteBefore, rule);
                EditContext.Do_Edit_Command(command);

                PasteBefore = -1;
            }
            else
            {
                // This assumes the failed parse recorded at least one error. If ErrorList is
                // empty, indexing it throws.
                MessageBox.Show(String.Format("Couldn't compile the text on the clipboard as a parameter. Error:{0}", csError.the.ErrorList[0]), "Paste Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        void DeleteClicked(object sender, EventArgs e)
        {
            if (SelectedRule != null)
            {
                SelectedRule.Select(false);

                int index = ParameterList.IndexOf(SelectedRule);

                // Do an edit command to remove it.
                csDeleteRuleClass cmd = new csDeleteRuleClass(this, index, SelectedRule);
                EditContext.Do_Edit_Command(cmd);

                SelectedRule = null;
                EditContext.ResetEditCursor();
            }
        }

        void Edit_Menu_Closed(object sender, ToolStripDropDownClosedEventArgs e)
        {
            this.Select(false);
        }
        
        //*********************************************************
        //	Used when loading a saved graph
        //*********************************************************
        public override void CheckParentLinks()
        {
            foreach (csRuleClass rule in ParameterList)
            {
                rule.CheckParentLinks();
            }
        }
    }
}
