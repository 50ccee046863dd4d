/*
 * Base for built-in commands that can be dragged by their keyword label. Setup_Drag_Drop hooks the
 * label's mouse-down event. The left button starts a copy drag, and any other button shows the
 * parent rule's context menu. The class also keeps a list of buffer offsets, filled by
 * Add_Break_Entry and emptied by Clear_Break_Entries.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using ClickScript.Edit;
using ClickScript.Sym;

namespace ClickScript.Rules
{
    public abstract class csPredefinedCommandRuleClass : csRuleClass
    {
        protected csSourceLabel DragLabel;
        protected string DragName;
        public bool ContainsBreakRule = false;
        protected List<int> BreakJumpLocations = new List<int>();
        public csPredefinedCommandRuleClass(csRuleClass parent_rule)
            : base(parent_rule)
        {
        }

        /// <summary>
        /// Must be called after the label is created, because it subscribes to that label's
        /// MouseDown event.
        /// </summary>
        protected virtual void Setup_Drag_Drop(csSourceLabel drag_label, string drag_name)
        {
            DragLabel = drag_label;
            DragName = drag_name;
            DragLabel.Get_Label().MouseDown += new MouseEventHandler(SourceLabel_MouseDown);
        }

        public virtual void SourceLabel_MouseDown(object sender, MouseEventArgs e)
        {
            // Any open edit ends before a drag or a menu starts.
            csEditContextClass.ForceEndEditing();

            // e.Location is relative to the label, so the label's location is added. Subtracting
            // AutoScrollPosition then gives content coordinates for the context-menu lookup.
            Point p = e.Location;
            p.X += DragLabel.Get_Label().Location.X;
            p.Y += DragLabel.Get_Label().Location.Y;

            Point p2 = p;
            p2.X -= EditContext.RuleControl.AutoScrollPosition.X;
            p2.Y -= EditContext.RuleControl.AutoScrollPosition.Y;

            if (e.Button == MouseButtons.Left)
            {
                DragLabel.Get_Label().DoDragDrop(new csDragDropRuleObject(DragName, ParentRule, this), DragDropEffects.Copy);
            }
            else
            {
                ContextMenuStrip menu = new ContextMenuStrip();
                ParentRule.PopulateContextMenu(p2, menu);
                menu.Show(DragLabel.Get_Label(), e.Location);
            }
        }

        public void Add_Break_Entry(int buffer_offset)
        {
            BreakJumpLocations.Add(buffer_offset);
        }

        public void Clear_Break_Entries()
        {
            BreakJumpLocations.Clear();
        }

        public virtual bool IsBreakableRule
        {
            get { return (false); }
        }
    }
}
