/*
 * Base node of the editable script tree. Each item holds ordered child items and a placement that
 * tells its parent where to put it relative to the previous child. One placement walk drives two
 * outputs: Write_Source_Code emits tab-indented text, and UpdateDisplay lays out controls in the
 * edit context set by SetupDisplay. Both pass a running line counter through the tree by
 * reference. Error, ErrorText, CheckForErrors and Select pass state through the same children, and
 * GetParentPath records the index route from an item up to the root. SetupDisplay must run before
 * UpdateDisplay or AddLineNumber, because both read EditContext.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Drawing;
using System.Windows.Forms;

using ClickScript.Edit;
using ClickScript.Rules;
using ClickScript.Sym;

namespace ClickScript.Rules
{
    public abstract class csLanguageItem
    {
        /// <summary>
        /// Each value pairs a position relative to the previous sibling with an optional indent
        /// change, applied before the item (the unindent cases) or after it (the indent cases),
        /// that affects the siblings that follow inside the same parent call.
        /// </summary>
        public enum PlacementEnum
        {
            kRight,                     // to the right of the previous element
            kRightWithGap,              // with the RightWithGapGap offset
            kRightIndentNextLine,       // right, and indent subsequent lines
            kBelow,                     // goes below
            kBelowIndentNextLine,       // below, and indent subsequent lines
            kUnindentBelow,             // go below, and unindent ruleElements that follow going forward.
            kUnindentBelowIndentNextLine,   // go below, and unindent the current line
        }
        
        /// <summary>
        /// Defaults to kRight, so an item continues the current line unless told otherwise.
        /// </summary>
        private PlacementEnum RulePlacement = PlacementEnum.kRight;
        /// <summary>
        /// Assigned by SetupDisplay and null until then; UpdateDisplay and AddLineNumber
        /// dereference it.
        /// </summary>
        public csEditContextClass EditContext = null;

        protected bool ErrorCondition = false;              // set when an error exists at this level
        protected Rectangle BoundsRect = new Rectangle();
        protected string ErrorTextInternal = "";
        protected bool IsDeprecated = false;            // set when the string has been marked as deprecated
        /// <summary>
        /// Stays -1 until a source write or a layout pass assigns it.
        /// </summary>
        protected int SourceLineNumber = -1;                // the line number representing the beginning of this element

        
        public csLanguageItem Parent = null;
        /// <summary>
        /// Child items in output order; subclasses fill it in SetupDisplay and TearDownDisplay
        /// empties it.
        /// </summary>
        protected List<csLanguageItem> Items = new List<csLanguageItem>();

        public csLanguageItem(csLanguageItem parent)
        {
            this.Parent = parent;
        }

        public PlacementEnum Placement
        {
            get { return RulePlacement; }
            set { RulePlacement = value; }
        }

        public Rectangle Bounds
        {
            get { return BoundsRect; }
            protected set { BoundsRect = value; }
        }

        /// <summary>
        /// Clearing the flag also clears any stored text through ErrorText. That setter calls back
        /// here with false, but the text is already empty by then, so the mutual calls stop after
        /// one round trip.
        /// </summary>
        public virtual bool Error
        {
            get { return ErrorCondition; }
            set
            {
                ErrorCondition = value;
                if (value == false && ErrorTextInternal != "") { ErrorText = ""; }
            }
        }

        /// <summary>
        /// A non-empty text raises the error flag and an empty one clears it, so the flag and the
        /// text stay consistent whichever one is set.
        /// </summary>
        public virtual string ErrorText
        {
            get
            {
                return (ErrorTextInternal);
            }
            set
            {
                ErrorTextInternal = value;
                if (value != "") { Error = true; }
                else { Error = false; }
            }
        }

        public virtual bool Deprecated
        {
            get { return (IsDeprecated); }
            set { IsDeprecated = value; }
        }

        public virtual int Line
        {
            get { return (SourceLineNumber); }
            set { SourceLineNumber = value; }
        }

        /// <summary>
        /// Writes the children in order, placing each one by its Placement. indent is a value
        /// parameter, so indent changes for later siblings end with this call and never reach the
        /// caller. line is by reference and grows by one at each line break across the whole tree.
        /// Example: at indent 1, a kBelowIndentNextLine child writes CRLF, one tab and the child,
        /// and later siblings then start at indent 2.
        /// </summary>
        public virtual void Write_Source_Code(TextWriter buffer, int indent, ref int line)
        {
            foreach (csLanguageItem item in Items)
            {
                if (item.Placement == PlacementEnum.kRight)
                {
                    // Line ends up holding the line on which the last child began.
                    Line = line;
                    item.Write_Source_Code(buffer, indent, ref line);
                    buffer.Write(" ");
                    continue;
                }

                if (item.Placement == PlacementEnum.kRightWithGap)
                {
                    Line = line;
                    // A tab, rather than only the previous trailing space, separates this child
                    // from the one before.
                    buffer.Write("\t");
                    item.Write_Source_Code(buffer, indent, ref line);
                    buffer.Write(" ");
                    continue;
                }

                if (item.Placement == PlacementEnum.kRightIndentNextLine)
                {
                    Line = line;
                    item.Write_Source_Code(buffer, indent, ref line);
                    buffer.Write(" ");
                    // The indent grows only after the child is written, so it affects the
                    // following lines and not this one.
                    ++indent;
                    continue;
                }

                if (item.Placement == PlacementEnum.kBelow)
                {
                    // A CRLF break followed by one tab per indent level starts the child on a
                    // fresh line.
                    buffer.Write("\r\n");
                    ++line;

                    Line = line;
                    for (int i = 0; i < indent; i++)
                    {
                        buffer.Write("\t");
                    }
                    item.Write_Source_Code(buffer, indent, ref line);
                    buffer.Write(" ");
                    continue;
                }

                if (item.Placement == PlacementEnum.kBelowIndentNextLine)
                {
                    buffer.Write("\r\n");
                    ++line;

                    Line = line;
                    for (int i = 0; i < indent; i++)
                    {
                        buffer.Write("\t");
                    }
                    item.Write_Source_Code(buffer, indent, ref line);
                    buffer.Write(" ");
                    ++indent;
                    continue;
                }

                if (item.Placement == PlacementEnum.kUnindentBelow)
                {
                    // The indent drops before the break, so this child is itself written one level
                    // shallower; no trailing space is written after it.
                    --indent;
                    buffer.Write("\r\n");
                    ++line;

                    Line = line;
                    for (int i = 0; i < indent; i++)
                    {
                        buffer.Write("\t");
                    }
                    item.Write_Source_Code(buffer, indent, ref line);
                    continue;
                }

                if (item.Placement == PlacementEnum.kUnindentBelowIndentNextLine)
                {
                    // The level drops for this child and is restored afterwards, so this child
                    // sits one level out while siblings after it return to the previous depth.
                    // Example: at indent 2 the child is written at 1 and later siblings at 2.
                    --indent;
                    buffer.Write("\r\n");
                    ++line;

                    Line = line;
                    for (int i = 0; i < indent; i++)
                    {
                        buffer.Write("\t");
                    }
                    item.Write_Source_Code(buffer, indent, ref line);
                    buffer.Write(" ");
                    ++indent;
                    continue;
                }
            }
        }

        /// <summary>
        /// Stores the context on every item in the subtree, because later layout and line-number
        /// calls need it.
        /// </summary>
        public virtual void SetupDisplay(csEditContextClass edit_context)
        {
            EditContext = edit_context;
            foreach (csLanguageItem item in Items)
            {
                item.SetupDisplay(edit_context);
            }
        }

        /// <summary>
        /// Lays the children out like Write_Source_Code but in pixels, with location moving through
        /// each child by reference. A line break sets X to LeftMargin plus indent times IndentSize
        /// and adds LineFeedSize to Y. Example: LeftMargin 10, IndentSize 20 and indent 2 give X =
        /// 50. This item's Bounds becomes the union of its children's bounds.
        /// </summary>
        public virtual void UpdateDisplay(ref Point location, int indent, ref int line)
        {
            for (int i = 0; i < Items.Count; i++)
            {
                csLanguageItem item = Items[i];
                if (item.Placement == PlacementEnum.kRight)
                {
                    item.UpdateDisplay(ref location, indent, ref line);
                }
                else if (item.Placement == PlacementEnum.kRightWithGap)
                {
                    // Adds a horizontal offset from the edit context, taking the place of the tab
                    // used in text output.
                    location.X += EditContext.RightWithGapGap;
                    item.UpdateDisplay(ref location, indent, ref line);
                }
                else if (item.Placement == PlacementEnum.kRightIndentNextLine)
                {
                    item.UpdateDisplay(ref location, indent, ref line);
                    ++indent;
                }
                else if (item.Placement == PlacementEnum.kBelow)
                {
                    location.X = EditContext.LeftMargin + (indent * EditContext.IndentSize);
                    location.Y += EditContext.LineFeedSize;
                    line += 1;
                    // Line numbers are added only where a child starts a new line, so children
                    // that continue a line get none.
                    AddLineNumber(location, line);

                    item.UpdateDisplay(ref location, indent, ref line);
                }
                else if (item.Placement == PlacementEnum.kBelowIndentNextLine)
                {
                    location.X = EditContext.LeftMargin + (indent * EditContext.IndentSize);
                    location.Y += EditContext.LineFeedSize;
                    line += 1;
                    AddLineNumber(location, line);

                    item.UpdateDisplay(ref location, indent, ref line);
                    ++indent;
                }
                else if (item.Placement == PlacementEnum.kUnindentBelow)
                {
                    --indent;

                    location.X = EditContext.LeftMargin + (indent * EditContext.IndentSize);
                    location.Y += EditContext.LineFeedSize;
                    line += 1;
                    AddLineNumber(location, line);

                    item.UpdateDisplay(ref location, indent, ref line);
                }
                else if (item.Placement == PlacementEnum.kUnindentBelowIndentNextLine)
                {
                    --indent;

                    location.X = EditContext.LeftMargin + (indent * EditContext.IndentSize);
                    location.Y += EditContext.LineFeedSize;
                    line += 1;
                    AddLineNumber(location, line);

                    item.UpdateDisplay(ref location, indent, ref line);
                    ++indent;
                }

                Line = line;
                // The first child replaces the old Bounds instead of being unioned with it, so
                // bounds from an earlier layout do not carry over.
                if (i == 0)
                {
                    Bounds = item.Bounds;
                }
                else
                {
                    Bounds = Rectangle.Union(Bounds, item.Bounds);
                }
            }
        }

        /// <summary>
        /// Adds a line-number label only when drawing is enabled and the line start is visible.
        /// Each label is kept in EditContext.LineNumbers as well as added to the control.
        /// </summary>
        protected void AddLineNumber(Point location, int line_number)
        {
            Point p = location;
            // WinForms reports AutoScrollPosition as zero or negative once scrolled, so adding it
            // turns the content position into the client position used for the visibility test and
            // for the label's Y.
            p.X += EditContext.RuleControl.AutoScrollPosition.X;
            p.Y += EditContext.RuleControl.AutoScrollPosition.Y;

            if (EditContext.DrawLineNumbers == false) { return; }

            if (EditContext.RuleControl.ClientRectangle.Contains(p) == false) { return; }

            Label line_number_label = null;
            line_number_label = new Label();
            line_number_label = csUtility.GenerateSourceLabel(line_number.ToString(), csUtility.SourceFont);
            line_number_label.ForeColor = Color.DarkCyan;
            EditContext.LineNumbers.Add(line_number_label);

            line_number_label.Text = line_number.ToString();
            // X is fixed at the base margin, so the numbers form a column whatever the indent.
            line_number_label.Location = new Point(EditContext.BaseLeftMargin, p.Y);
            EditContext.RuleControl.Controls.Add(line_number_label);
        }

        /// <summary>
        /// Children are torn down before the list is cleared, so a later SetupDisplay can refill
        /// Items without duplicates.
        /// </summary>
        public virtual void TearDownDisplay()
        {
            // tell the children to clean up
            foreach (csLanguageItem item in Items)
            {
                item.TearDownDisplay();
            }
            Items.Clear();
        }

        /// <summary>
        /// Every child is checked with no early exit, so each one refreshes its own error state
        /// even after an error is found. The result is true if any child reports an error.
        /// </summary>
        public virtual bool CheckForErrors()
        {
            bool result = false;
            foreach (csLanguageItem item in Items)
            {
                result = item.CheckForErrors() ? true : result;
            }
            return (result);
        }

        public virtual void Select(bool select_on)
        {
            foreach (csLanguageItem item in Items)
            {
                item.Select(select_on);
            }
        }
        
        public virtual List<csLanguageItem> GetSubItemList()
        {
            return (Items);
        }

        /// <summary>
        /// Searches for search_text inside item_text, ordinal and case-insensitive unless
        /// match_case is set. For a whole-word match, the characters just before and just after the
        /// hit must not be letters, digits or underscores. Example: searching "count" in "count_x"
        /// fails as a whole word because '_' follows, but matches otherwise.
        /// </summary>
        protected bool Text_Matches(string search_text, string item_text, bool match_case, bool match_whole_word)
        {
            StringComparison comparison = StringComparison.OrdinalIgnoreCase;
            if (match_case == true)
            {
                comparison = StringComparison.Ordinal;
            }

            // find the item_text string in the search text
            int index = item_text.IndexOf(search_text, comparison);
            if (index == -1) { return (false); }

            // should we match the whole word
            if (match_whole_word == true)
            {
                // check letter before and after for whole word match
                if (index != 0)
                {
                    if ((Char.IsLetterOrDigit(item_text, index - 1)) || (item_text[index-1] == '_')) { return (false); }
                }
                if ((index + search_text.Length) < item_text.Length)
                {
                    if ((Char.IsLetterOrDigit(item_text, index + search_text.Length)) || (item_text[index + search_text.Length] == '_')) { return (false); }
                }
            }

            // we have a match
            return (true);
        }

        /// <summary>
        /// Default reports no match, so an item without its own override never matches a search.
        /// </summary>
        public virtual bool FindText(string text, bool match_case, bool match_whole_word)
        {
            return (false);
        }

        /// <summary>
        /// Builds the path from the root down to this item: it inserts its own entry at the front
        /// and then recurses into Parent. The index is the position, in this item's sub-items, of
        /// path[0].Item, the entry the child just inserted. On a first call with an empty path it
        /// is -1, or the last index when previous is set. Example: previous true, an empty path and
        /// three sub-items give index 2.
        /// </summary>
        public void GetParentPath(ref List<csSourceTraverse> path, bool previous)
        {
            int index = -1;
            List<csLanguageItem> item_list = GetSubItemList();
            if (previous && item_list != null)
            {
                index = item_list.Count - 1;
            }

            if (path.Count > 0 && item_list.Count > 0)
            {
                index = item_list.IndexOf(path[0].Item);
            }

            csSourceTraverse trav = new csSourceTraverse(index, this);
            path.Insert(0, trav);

            if (Parent != null)
            {
                Parent.GetParentPath(ref path, previous);
            }
        }
    }
}
