/*
 * Keeps the editing state of one script: a linear undo/redo history of edit commands, layout
 * settings, unsaved-change flags and a search cursor. Commands enter through Do_Edit_Command,
 * which drops any redo tail, appends the command and applies it. Undo and Do then move
 * CommandIndex back and forth through the list. RequestDisplayUpdate redraws the script rule and
 * reruns error checking. Find and Find_Previous walk the tree of language items depth-first from
 * the search cursor, using a stack of csSourceTraverse entries, and move the cursor to each hit so
 * the next search resumes from there.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ClickScript.Rules;

namespace ClickScript.Edit {
    /// <summary>
    /// One step of a search path. In Find, an ItemIndex of -1 means the item is neither tested nor
    /// entered yet. In Find_Previous it means the item's children are done and the item itself is
    /// next to test.
    /// </summary>
    public class csSourceTraverse {
        public csLanguageItem Item;
        public int ItemIndex;

        public csSourceTraverse() {
            Item = null;
            ItemIndex = -1;
        }

        public csSourceTraverse(csLanguageItem item) {
            Item = item;
            ItemIndex = -1;
        }

        public csSourceTraverse(int item_index, csLanguageItem item) {
            Item = item;
            ItemIndex = item_index;
        }
    }

    public class csEditContextClass {
        private csScriptRuleClass ScriptRuleInternal;
        /// <summary>
        /// Commands before CommandIndex are applied, those from CommandIndex on are undone and can
        /// be redone; with 5 commands and CommandIndex 3, two redo steps remain.
        /// </summary>
        private List<csEditCommandClass> CommandList = new List<csEditCommandClass>();
        private int CommandIndex;
        private Panel RuleDisplayControl;

        // Layout Variables
        public int BaseLeftMargin = 10;
        public int LineNumberWidth = 50;
        public int TopMargin = 10;
        public int LineFeedSize = 14;
        public int IndentSize = 20;
        public int ExtraLineSpacing = 3;
        public int RightWithGapGap = 10;
        public int ItemSpacing = 3;

        public TreeNode MethodTreeNode;
        public ToolTip RuleErrorTooltip;

        // For line numbers
        public List<Label> LineNumbers = new List<Label>();
        public int StartingLineNumber = 1;
        public int EndingLineNumber = 1;
        public bool DrawLineNumbers = true;

        // For saving
        private bool UnsavedChangesInternal = false;
        /// <summary>
        /// Set whenever UnsavedChanges becomes true and cleared only through NeedsAutosave, so
        /// clearing one flag leaves the other unchanged.
        /// </summary>
        private bool UnsavedChangesAutosave = false;
        /// <summary>
        /// Static, so one file name is shared by every edit context.
        /// </summary>
        public static string FileName = null;

        // For searching
        public csLanguageItem SearchCursorInternal = null;


        public csEditContextClass(Panel rule_control, ToolTip error_tooltip, TreeNode method_tree_node, csScriptRuleClass script_rule) {
            RuleControl = rule_control;
            RuleErrorTooltip = error_tooltip;
            MethodTreeNode = method_tree_node;
            ScriptRuleInternal = script_rule;
        }

        /// <summary>
        /// Static members of a generic class exist once per closed type, so each of the three
        /// closed types has to be told separately.
        /// </summary>
        public static void ForceEndEditing() {
            csEditableValue<int>.ForceEndEditing();
            csEditableValue<float>.ForceEndEditing();
            csEditableValue<string>.ForceEndEditing();
        }

        public void ResetEditCursor() {
            SearchCursor = null;
        }

        #region Properties
        /// <summary>
        /// Base margin plus line-number width: 10 + 50 = 60 with the defaults.
        /// </summary>
        public int LeftMargin
        {
            get { return BaseLeftMargin + LineNumberWidth; }
        }
        public bool UnsavedChanges
        {
            get { return UnsavedChangesInternal; }
            // Setting true also raises the autosave flag; setting false leaves that flag as it is.
            set {
                UnsavedChangesInternal = value;
                if (value) {
                    UnsavedChangesAutosave = true;
                }
            }
        }
        public bool NeedsAutosave
        {
            get { return UnsavedChangesAutosave; }
            set { UnsavedChangesAutosave = value; }
        }
        public Panel RuleControl
        {
            get { return RuleDisplayControl; }
            protected set { RuleDisplayControl = value; }
        }
        public csScriptRuleClass ScriptRule
        {
            get { return ScriptRuleInternal; }
        }
        public csLanguageItem SearchCursor
        {
            get { return SearchCursorInternal; }
            set { SearchCursorInternal = value; }
        }
        #endregion

        #region Update, Do and Undo
        /// <summary>
        /// The display is refreshed before errors are checked, and the shared error list is cleared
        /// in between so it holds only this check's results; the wait cursor shows meanwhile.
        /// </summary>
        public void RequestDisplayUpdate() {
            RuleControl.Cursor = Cursors.WaitCursor;
            ScriptRule.OnRequestDisplayUpdate();
            csError.the.Clear();
            ScriptRule.CheckForErrors();
            RuleControl.Cursor = Cursors.Arrow;
        }

        public void Do_Edit_Command(csEditCommandClass edit_command) {
            // True when redo steps remain; a new command discards them. With Count 5 and
            // CommandIndex 3, entries 3 and 4 go, the new command becomes entry 3, and Do runs it
            // and sets CommandIndex to 4.
            if (CommandList.Count - 1 >= CommandIndex) {
                CommandList.RemoveRange(CommandIndex, CommandList.Count - CommandIndex);
            }
            CommandList.Add(edit_command);
            Do();
            UnsavedChanges = true;
        }

        public void Do() {
            // Nothing left to redo.
            if (CommandIndex == CommandList.Count) {
                return;
            }

            CommandList[CommandIndex].Do();
            CommandIndex++;
        }

        public void Undo() {
            // At the start of history there is nothing to undo; decrementing first makes
            // CommandIndex point at the command being undone.
            if (CommandIndex == 0) {
                return;
            }

            CommandIndex--;
            CommandList[CommandIndex].Undo();
        }
        #endregion
        #region Search
        /// <summary>
        /// Pre-order depth-first search: an item is tested when first reached, then its children in
        /// order, then its next sibling. For root R with children A and B, and A with child C, the
        /// order is R, A, C, B.
        /// </summary>
        public csLanguageItem Find(bool find_again, string text, bool match_case, bool match_whole_word) {
            if (text == null) {
                return null;
            }

            // With no cursor the search starts at the script root, and find_again is reset so the
            // root itself is tested.
            if (SearchCursor == null) {
                SearchCursor = ScriptRule;
                find_again = false;
            }

            List<csSourceTraverse> trail = new List<csSourceTraverse>();
            // The loop treats the last trail entry as the current item.
            SearchCursor.GetParentPath(ref trail, false);
            // Don't find the item the cursor is already at
            // With find_again the current item is not tested again, but the search still descends
            // into its sub-items before moving on to its parent's next child.
            bool skip_current = find_again;

            csSourceTraverse current;
            csLanguageItem item;
            while (trail.Count > 0) {
                current = trail[trail.Count - 1];
                item = current.Item;

                // ItemIndex -1 marks the first visit, the only time an item is tested.
                if (current.ItemIndex == -1 && !skip_current) {
                    if (item.FindText(text, match_case, match_whole_word)) {
                        SearchCursor = item;
                        return item;
                    }
                }
                skip_current = false;

                List<csLanguageItem> sub_items = item.GetSubItemList();
                if (sub_items == null || sub_items.Count == 0) {
                    trail.RemoveAt(trail.Count - 1);
                    continue;
                }

                // Advances to the next child before pushing it, so coming back to this entry moves
                // on; past the last child, the entry is popped.
                int index = ++(trail[trail.Count - 1].ItemIndex);
                if (index >= sub_items.Count) {
                    trail.RemoveAt(trail.Count - 1);
                    continue;
                }

                csLanguageItem go_here = sub_items[index];
                trail.Add(new csSourceTraverse(go_here));
            }

            // Didn't find it at all
            SearchCursor = null;
            // The cursor was cleared just above, so the next call starts again at the root and the
            // search wraps around.
            return null;
        }

        /// <summary>
        /// Visits items in exactly the reverse of Find's order: it enters the last child first and
        /// tests an item only after all its children, once its index has counted down to -1. For R
        /// with children A and B, and A with child C, the order is B, C, A, R.
        /// </summary>
        public csLanguageItem Find_Previous(bool find_again, string text, bool match_case, bool match_whole_word) {
            if (text == null) {
                return null;
            }

            if (SearchCursor == null) {
                SearchCursor = ScriptRule;
                find_again = false;
            }

            List<csSourceTraverse> trail = new List<csSourceTraverse>();
            SearchCursor.GetParentPath(ref trail, true);

            // Find the previous item
            if (find_again) {
                trail.RemoveAt(trail.Count - 1);
                if (trail.Count > 0) {
                    trail[trail.Count - 1].ItemIndex--;
                }
            }

            csSourceTraverse current;
            csLanguageItem item;
            int index;
            while (trail.Count > 0) {
                current = trail[trail.Count - 1];
                item = current.Item;
                index = current.ItemIndex;

                List<csLanguageItem> sub_items = item.GetSubItemList();
                // A child index of 0 or more means a subtree remains: push that child positioned
                // at its own last child, or at -1 when it has none.
                if (sub_items != null && index >= 0) {
                    csLanguageItem go_here = sub_items[index];
                    List<csLanguageItem> go_here_subs = go_here.GetSubItemList();
                    int last_index = -1;
                    if (go_here_subs != null) {
                        last_index = go_here.GetSubItemList().Count - 1;
                    }
                    trail.Add(new csSourceTraverse(last_index, go_here));
                    continue;
                }

                if (index == -1) {
                    if (item.FindText(text, match_case, match_whole_word)) {
                        SearchCursor = item;
                        return item;
                    }
                    trail.RemoveAt(trail.Count - 1);
                }

                // Step the parent back one child; at -1 the parent is tested on the next pass.
                if (trail.Count > 0) {
                    trail[trail.Count - 1].ItemIndex--;
                }
            }

            // Didn't find it at all
            SearchCursor = null;
            return null;
        }
        #endregion
    }
}
