/*
 * Represents a source comment written as "comment: text". Parse_Source_Code requires a colon after
 * the keyword and takes the trimmed rest of the line as the text. The rule emits no byte code and
 * writes itself back on its own indented line. In the editor, its green label starts a drag with
 * the left mouse button and opens the parent rule's context menu with any other button.
 */
using System;
using System.IO;
using System.Drawing;
using System.Windows.Forms;

using ClickScript.Edit;
using ClickScript.Sym;
using System.Xml;

namespace ClickScript.Rules
{
    public class csCommentRuleClass : csWhitespaceRuleClass
    {
        #region Data
        /// <summary>
        /// This label is the part the user clicks and drags; the text beside it is editable
        /// separately.
        /// </summary>
        private csSourceLabel CommentLabel;

        private csEditableValue<string> CommentText;
        #endregion

        #region Creation
        public csCommentRuleClass(csRuleClass parent_rule) : base(parent_rule)
        {
            CommentLabel = new csSourceLabel(this, "comment:", csLanguageItem.PlacementEnum.kBelow);
            CommentText = new csEditableValue<string>(this);
            CommentLabel.TextColor = Color.Green;
            // This placeholder text is shown until the user types a comment.
            CommentText.Value = "<comment text>";
            CommentText.TextColor = Color.Green;
            // The mouse handler is attached to the label's underlying control, so clicks on the
            // text field do not trigger it.
            CommentLabel.Get_Label().MouseDown += new MouseEventHandler(csComment_MouseDown);
        }
        #endregion

        #region Properties
        public static int IdentifyingToken
        {
            get { return csToken.Tokens.kCommentColon; }
        }

        public static string DisplayName
        {
            get { return "comment:"; }
        }

        public string Text
        {
            get
            {
                return CommentText.Value;
            }
            set
            {
                CommentText.Value = value;
            }
        }
        #endregion

        #region Parsing
        public static csRuleClass Parse_Source_Code(csRuleClass parent_rule, bool allow_semantic_errors)
        {
            // skip the comment label.
            csTokenizer.the.Next();

            csToken token = csTokenizer.the.Get();

            if (token.Code != csToken.Tokens.kColon)
            {
                csError.the.ReportParseError("Looking for a colon after 'comment' keyword.", token);
                // Returning null leaves the colon check's error report in csError for the caller.
                return null; // not a comment after all...
            }

            csCommentRuleClass rule = new csCommentRuleClass(parent_rule);
            rule.Line = csTokenizer.the.Get().Line;
            // The text is read raw to the end of the line rather than tokenized, so any characters
            // are allowed; surrounding spaces are trimmed.
            string text = csTokenizer.the.GetTextToEndOfLine();
            rule.Text = text.Trim();

            // Next moves the tokenizer past the consumed line so the following command is parsed
            // next.
            csTokenizer.the.Next();
            return rule;
        }

        /// <summary>
        /// Comments produce no byte code, so the compiled program is the same with or without them.
        /// </summary>
        public override void Write_Byte_Code(BinaryWriter buffer, csCompilerSymbolTable symbol_table, XmlDocument xml_doc, XmlNode node)
        {
        }

        public override void Write_Source_Code(TextWriter buffer, int indent, ref int line)
        {
            // A line break is written first and the line counter is advanced, so every comment
            // starts on a new line; with indent 2 the line begins with two tabs.
            buffer.Write("\r\n");
            line++;
            for(uint i=0; i < indent; i++) buffer.Write("\t");

            buffer.Write("comment: ");
            buffer.Write(CommentText.Value.Trim());
        }
        #endregion

        public void csComment_MouseDown(Object sender, MouseEventArgs e)
        {
            // Any edit in progress is ended before a drag or menu starts.
            csEditContextClass.ForceEndEditing();

            Point point = e.Location;
            // e.Location is relative to the label, so the label's position is added to get
            // coordinates in its container.
            point.X += CommentLabel.Get_Label().Location.X;
            point.Y += CommentLabel.Get_Label().Location.Y;

            Point point2 = point;
            // WinForms reports AutoScrollPosition as negative when scrolled, so subtracting it
            // adds the scroll offset and gives a position in the scrolled content.
            point2.X -= EditContext.RuleControl.AutoScrollPosition.X;
            point2.Y -= EditContext.RuleControl.AutoScrollPosition.Y;

            if (e.Button == MouseButtons.Left)
            {
                // The comment is selected before the drag, and the drag is offered as a copy of
                // this rule.
                Select(true);
                // start dragdrop mode
                CommentLabel.Get_Label().DoDragDrop(new csDragDropRuleObject(DisplayName, ParentRule, this),
                                                    DragDropEffects.Copy);
            }
            else
            {
                ContextMenuStrip ctx_menu = new ContextMenuStrip();
                // The menu is filled by the parent rule with the scroll-adjusted point, but it is
                // shown at e.Location relative to the label.
                ParentRule.PopulateContextMenu(point2, ctx_menu);

                ctx_menu.Show(CommentLabel.Get_Label(), e.Location);
            }
        }

        #region Edit & Display

        // setup the items for the title display
        public override void SetupDisplay(csEditContextClass edit_context)
        {
            Items.Add(CommentLabel);
            Items.Add(CommentText);
            base.SetupDisplay(edit_context);
        }

        public override void BeginEditing()
        {
            // Editing a comment goes straight to its text field.
            CommentText.BeginEditing();
        }
        #endregion
    }
}
