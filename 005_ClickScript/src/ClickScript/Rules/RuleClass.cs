/*
 * Provides two editor items for rule lines. One is a clickable label that calls a toggle callback.
 * The other is an inline value that shows a label and swaps in a text box while it is edited. Both
 * follow the same display cycle: SetupDisplay builds the label for an edit context, UpdateDisplay
 * lays the item out at a running location and keeps its controls in the rule panel only while they
 * overlap the visible area, and TearDownDisplay detaches them. For editable values, a static
 * FocusedValue marks the one value of each type argument being edited. BeginEditing, text and key
 * events, LostFocus and ForceEndEditing then carry it through editing, parsing, committing and the
 * owner's callbacks.
 */
using System;
using System.Xml.Serialization;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Text;
using PGWindows.Forms.Controls;

namespace ClickScript.Rules
{
	/// <summary>
	/// A rule item that exists only as a clickable label and writes no source text; clicking the
	/// label calls the OnToggled callback supplied by the owner.
	/// </summary>
	public class csToggleSyntax : csLanguageItem
	{
		public delegate void ToggleHandler();
		/// <summary>
		/// Invoked on every mouse-down on the label without a null check, so the owner must supply
		/// a handler.
		/// </summary>
		public ToggleHandler OnToggled;

        public csToggleSyntax(csLanguageItem parent, string label_text, ToggleHandler toggle_handler)
            : base(parent)
		{
			LabelText     = label_text;
			OnToggled     = toggle_handler;
		}

        public string Text
        {
            get
            {
                return LabelText;
            }
            // The label exists only after SetupDisplay, so before then only the stored text
            // changes and SetupDisplay picks it up.
            set
            {
				LabelText = value;
				if (ToggleLabel != null)
					ToggleLabel.Text = value;
            }
        }

        /// <param name="buffer"> The i/o buffer to write to </param>
        /// <param name="indent"> The number of space to indent source code (groups of 3 used bt csRuleClass) </param>
        /// <param name="line"> Remember the line number the (csRuleClass) is on, updated before returning. </param>
        public override void Write_Source_Code(System.IO.TextWriter buffer, int indent, ref int line)
        {
        }

        public void RequestDisplayUpdate()
        {
            EditContext.RequestDisplayUpdate();
        }

        /// <summary>
        /// Must run before UpdateDisplay, which uses EditContext and ToggleLabel without checks.
        /// </summary>
        public override void SetupDisplay(Edit.csEditContextClass edit_context)
        {
            EditContext = edit_context;
            ToggleLabel = csUtility.GenerateClickableLabel(LabelText, csUtility.SourceFont);
			ToggleLabel.MouseDown += SelectionLabel_MouseDown;
            ToggleLabel.ForeColor = Color.White;
            ToggleLabel.BackColor = Color.FromArgb(220, 220, 235);

            // Adding and then removing leaves the label detached with InRuleControl still false,
            // so the first UpdateDisplay that finds it on screen attaches it.
            EditContext.RuleControl.Controls.Add(ToggleLabel);
			EditContext.RuleControl.Controls.Remove(ToggleLabel);
        }

        /// <summary>
        /// Bounds are kept in scrolled-content coordinates, while the label's Location is in panel
        /// client coordinates.
        /// </summary>
        public override void UpdateDisplay(ref Point location, int indent, ref int line)
        {
            ToggleLabel.Text = Text;
            Bounds = new Rectangle(location.X, location.Y, ToggleLabel.Width, ToggleLabel.Height);

            // AutoScrollPosition is zero or negative once the panel is scrolled, so adding it
            // converts content to client coordinates; e.g. content Y 300 with the panel scrolled
            // 200 down gives Y 100.
            Rectangle view_port_bounds = new Rectangle(location.X + EditContext.RuleControl.AutoScrollPosition.X,
                                                       location.Y + EditContext.RuleControl.AutoScrollPosition.Y,
                                                       ToggleLabel.Width,
                                                       ToggleLabel.Height);

            // Only items that overlap the visible client area stay in the panel's Controls, so
            // off-screen items hold no child controls; InRuleControl keeps Add and Remove from
            // repeating.
            if (EditContext.RuleControl.ClientRectangle.IntersectsWith(view_port_bounds))
            {
                ToggleLabel.Location = view_port_bounds.Location;

                if (!InRuleControl)
                {
                    EditContext.RuleControl.Controls.Add(ToggleLabel);
                    InRuleControl = true;
                }
            }
            else
            {
                if (InRuleControl)
                {
					EditContext.RuleControl.Controls.Remove(ToggleLabel);
                    InRuleControl = false;
                }
            }

            // Advances the running X past this item plus the context's spacing so the next item
            // lands to its right; e.g. X 10, width 40 and spacing 5 give 55. location.Y is left
            // for the caller.
            location.X = Bounds.Right + EditContext.ItemSpacing;
        }

        /// <summary>
        /// Resetting InRuleControl lets a later UpdateDisplay attach the label again.
        /// </summary>
        public override void TearDownDisplay()
        {
			EditContext.RuleControl.Controls.Remove(ToggleLabel);
            InRuleControl= false;
		}

		void SelectionLabel_MouseDown(object sender, MouseEventArgs e)
		{
			OnToggled();
		}

		string LabelText;
		Label ToggleLabel;
        bool InRuleControl;
    }

    /// <summary>
    /// An inline value of a convertible type T shown as a label. Clicking the label overlays a text
    /// box, every text change is parsed into Value, and ending the edit commits through an edit
    /// command and the owner's callbacks.
    /// </summary>
    public class csEditableValue<T> : csLanguageItem where T: IConvertible
    {
        /// <summary>
        /// Order matters: CheckForErrors treats kIdentifier and every value after it as a name that
        /// must follow identifier rules, so new entries must keep that order.
        /// </summary>
        public enum FieldTypeEnum
        {
            kNoType                 = 0,
            kExpression             = 1, 
            kIntegerConstant        = 2, 
            kIdentifier             = 3,
            kObjectIdentifier       = 4, 
            kTriggerIdentifier      = 5, 
            kTimerIdentifier        = 6,
        }

        public delegate void BeginEditHandler();
        public delegate void ValueChangedHandler(T new_value);
        public delegate void EditingEndedHandler();

        // Default values for the above delegates.
        //
        private void DefaultOnBeginEdit()
        {
        }

        /// <summary>
        /// Used when the owner gives no handler: if the box was left empty, restores the value
        /// captured in SetupDisplay and asks for a redraw, so the label does not show an empty
        /// value.
        /// </summary>
        private void DefaultOnValueChanged(T new_value)
        {
            if (EditBox.Text == "")
            {
                Value = InitialValue;
                RequestDisplayUpdate();
            }
        }

        private void DefaultOnEditingEnded()
        {
        }

        public csEditableValue(csLanguageItem parent)
            : base(parent)
        {
            // The three callbacks start as defaults, so BeginEditing and ForceEndEditing can
            // invoke them without null checks; an owner may replace them.
            OnBeginEdit = DefaultOnBeginEdit;
            OnValueChanged = DefaultOnValueChanged;
            OnEditingEnded = DefaultOnEditingEnded;

            EditBox = new csExtendedTextBox();
            EditBox.Height = EditBox.Margin.Vertical + EditBox.Font.Height;
            EditBox.BorderStyle = BorderStyle.FixedSingle;
            EditBox.Font = csUtility.EditableFont;
            EditBox.Multiline = false;
            // The box stays hidden until BeginEditing places it over the label.
            EditBox.Visible = false;
            EditBox.KeyUp += EditBox_KeyUp;
            EditBox.KeyDown += EditBox_KeyDown;
            EditBox.TextChanged += EditBox_TextChanged;
            EditBox.LostFocus += EditBox_LostFocus;
            EditBox.EnableAutoDragDrop = true;
            EditBox.AllowDrop = true;
            EditBox.DragOver += EditBox_DragOver;

            // Before the label exists the setter only stores the color; SetupDisplay applies it.
            TextColor = Color.Blue;
        }

        public T Value
        {
            get
            {
                return TValue;
            }
            set
            {
                TValue = value;
            }
        }

        /// <summary>
        /// A snapshot of Value taken at BeginEditing and refreshed after each commit;
        /// ForceEndEditing passes it, with the new value, to the edit command.
        /// </summary>
        protected T OldValue
        {
            get
            {
                return OldTValue;
            }
            set
            {
                OldTValue = value;
            }
        }

        public Point Location
        {
            get
            {
                return ValueLabel.Location;
            }
            set
            {
                ValueLabel.Location = value;
            }
        }

        public Color TextColor
        {
            get
            {
                return EditableValueTextColor;
            }
            set
            {
                EditableValueTextColor = value;
                if (ValueLabel != null)
                    ValueLabel.ForeColor = value;
            }
        }

        public override bool Error
        {
            get
            {
                return ErrorCondition;
            }
            set
            {
                ErrorCondition = value;
                if (ValueLabel != null)
                {
                    // Status colors by priority: pink for an error, else orange when deprecated,
                    // else white; the same rule is repeated in Deprecated, UpdateDisplay and
                    // Select.
                    ValueLabel.BackColor = value ? Color.Pink : Deprecated ? Color.Orange : Color.White;
                    ValueLabel.Invalidate();
                }

                // Clearing the error also empties the tooltip; setting it true leaves the tooltip
                // to ErrorText.
                if ((!value)&&(EditContext != null))
                    EditContext.RuleErrorTooltip.SetToolTip(ValueLabel, "");
            }
        }
        public override string ErrorText
        {
            get
            {
                return base.ErrorTextInternal;
            }
            set
            {
                // Before SetupDisplay there is no context, so only the stored text is kept and
                // SetupDisplay reattaches it.
                if (EditContext != null)
                    EditContext.RuleErrorTooltip.SetToolTip(ValueLabel, value);
                base.ErrorText = value;
            }
        }
        public override bool Deprecated
        {
            get
            {
                return base.Deprecated;
            }
            set
            {
                base.Deprecated = value;
                if (ValueLabel != null)
                {
                    ValueLabel.BackColor = Error ? Color.Pink : Deprecated ? Color.Orange : Color.White;
                    ValueLabel.Invalidate();
                }
            }
        }

        /// <param name="buffer"> The i/o buffer to write to </param>
        /// <param name="indent"> The number of space to indent source code (groups of 3 used bt csRuleClass) </param>
        /// <param name="line">
        /// Remember the line number to be written, updated before returning.
        /// FindCtxLineAndColumn() uses this, future functionality may use it as well.
        /// </param>
        public override void Write_Source_Code(System.IO.TextWriter buffer, int indent, ref int line)
        {
            // Emits the value's ToString form as it is, with no quoting or indentation.
            buffer.Write(Value.ToString());
        }

        public override void SetupDisplay(Edit.csEditContextClass edit_context)
        {
            EditContext = edit_context;
            // InitialValue holds the value at setup time; DefaultOnValueChanged falls back to it
            // when the box is emptied.
            InitialValue = Value;

            edit_context.RuleControl.Controls.Add(EditBox);
          
            ValueLabel = csUtility.GenerateClickableLabel(Value.ToString(), csUtility.SourceFont);
            ValueLabel.MouseDown += ValueLabel_MouseDown;
            ValueLabel.ForeColor = TextColor;
            // Reassigning a non-empty stored message runs the ErrorText setter again, which
            // attaches it as a tooltip to the newly built label.
            if (ErrorText != "")
                ErrorText = ErrorTextInternal;

            ValueLabel.AllowDrop = true;
            ValueLabel.DragOver += ValueLabel_DragOver;

            // As in csToggleSyntax, this leaves the label detached with InRuleControl false until
            // UpdateDisplay finds it on screen.
            EditContext.RuleControl.Controls.Add(ValueLabel);
			EditContext.RuleControl.Controls.Remove(ValueLabel);
		}

        public void RequestDisplayUpdate()
        {
            EditContext.RequestDisplayUpdate();
        }

        /// <summary>
        /// Same visibility rule as csToggleSyntax.UpdateDisplay, but the edit box is attached and
        /// detached along with the label, and the label's text and status color are refreshed only
        /// while it is visible.
        /// </summary>
        public override void UpdateDisplay(ref Point location, int indent, ref int line)
        {
            Bounds = new Rectangle(location.X, location.Y, ValueLabel.Width, ValueLabel.Height);

            Rectangle view_port_bounds = new Rectangle(location.X + EditContext.RuleControl.AutoScrollPosition.X,
                                                       location.Y + EditContext.RuleControl.AutoScrollPosition.Y,
                                                       ValueLabel.Width,
                                                       ValueLabel.Height);
            
            if (EditContext.RuleControl.ClientRectangle.IntersectsWith(view_port_bounds))
            {
                ValueLabel.Location = view_port_bounds.Location;
                ValueLabel.Text = Value.ToString();
                ValueLabel.BackColor = Error ? Color.Pink : Deprecated ? Color.Orange : Color.White;
                
                if (!InRuleControl)
                {
                    EditContext.RuleControl.Controls.Add(EditBox);
                    EditContext.RuleControl.Controls.Add(ValueLabel);
                    InRuleControl = true;
                }
            }
            else
            {
                if (InRuleControl)
                {
                    EditContext.RuleControl.Controls.Remove(EditBox);
                    EditContext.RuleControl.Controls.Remove(ValueLabel);
                    InRuleControl = false;
                }
            }

            location.X = Bounds.Right + EditContext.ItemSpacing;
        }

        public override void TearDownDisplay()
        {
            EditContext.RuleControl.Controls.Remove(EditBox);
            EditContext.RuleControl.Controls.Remove(ValueLabel);
            InRuleControl= false;
        }


        /// <summary>
        /// Parses the box text into T. On failure Value keeps its last good value and the text
        /// turns red; e.g. for int, "12a" throws FormatException and stays red until corrected.
        /// </summary>
        private void UpdateValue()
        {
            bool fGoodValue = true;

            try
            {
                Value = (T)Convert.ChangeType(EditBox.Text, typeof(T));
            }
            catch (Exception)
            {
                fGoodValue = false;
            }

            if (fGoodValue)
                EditBox.ForeColor = Color.Blue;
            else
                EditBox.ForeColor = Color.Red;
        }

        /// <summary>
        /// FocusedValue is static per closed type, so a csEditableValue&lt;int&gt; and a
        /// csEditableValue&lt;string&gt; can each hold focus at once; within one T, starting a new
        /// edit first commits the old one.
        /// </summary>
        public void BeginEditing()
        {
            // Go to edit mode.
            Rectangle label_bounds = ValueLabel.Bounds;

            // Before switching to us, make sure no one else was in edit mode.
            if (FocusedValue != null)
            {
                ForceEndEditing();
            }
            OldValue = Value;
            FocusedValue = this;
			ValueLabel.Visible = false;
			// The box covers the label's area widened by one font height and is raised by half the
			// box's extra height so the text lines up; e.g. box height 20 and font height 14 move
			// it up 3.
			label_bounds.Width += EditBox.Font.Height;
			label_bounds.Y -= (EditBox.Height - EditBox.Font.Height) / 2; // make it lined up with the text
			EditBox.Bounds = label_bounds;
            EditBox.MinimumSize = new Size(4 * EditBox.Font.Height, EditBox.Font.Height + EditBox.Margin.Vertical);
            EditBox.ForeColor = Color.Blue;
			// FocusedValue is already this, so this assignment fires TextChanged and parses the
			// current text back into Value.
			EditBox.Text = Value.ToString();
            EditBox.BringToFront();
            
            EditBox.Visible = true;
            EditBox.SelectionUnderlineStyle = csExtendedTextBox.UnderlineStyle.None;
            EditBox.SelectionUnderlineColor = csExtendedTextBox.UnderlineColor.Black;
			// Giving the box focus is what lets LostFocus end the edit later; SelectAll makes
			// typing replace the old text.
			EditBox.FindForm().ActiveControl = EditBox;
            FocusedValue.OnBeginEdit();
            EditBox.SelectAll();
        }

        public void EndEditing()
        {
            Error = false;

            // Focusing the parent moves focus off the box; if that raises LostFocus,
            // ForceEndEditing has already cleared FocusedValue, and the check below prevents a
            // second commit.
            ValueLabel.Parent.Focus();
            if (FocusedValue == this)
                ForceEndEditing();
        }

       public override bool CheckForErrors()
        {
            Error = false;

            // Identifier-kind fields are checked on the label text: the first char must be a
            // letter, every char a letter or digit, and the text must not be a keyword. Each
            // failure overwrites ErrorText, so the last failing check's message is kept; e.g.
            // "9lives" fails the first-letter test while its characters pass the loop. Chars
            // beyond the map's 256 entries count as invalid, and empty text reaches only the
            // keyword lookup.
            if (FieldType >= FieldTypeEnum.kIdentifier)
            {
                char[] label_chars = ValueLabel.Text.ToCharArray();
                if( label_chars.Length > 0 )
                {
                    if (label_chars[0] >= csToken.CharacterCodeMap.Length ||
                        csToken.CharacterCodeMap[label_chars[0]] != csToken.csCC.Letter)
                    {
                        ErrorText = "Names (identifiers) must start with a letter!";
                    }
                }
                for (int nChar = 0; nChar < label_chars.Length; ++nChar )
                {
                    csToken.csCC cc = label_chars[nChar] < csToken.CharacterCodeMap.Length ? csToken.CharacterCodeMap[label_chars[nChar]] : csToken.csCC.Error;
                    if ((cc != csToken.csCC.Letter)  &&
                        (cc != csToken.csCC.Digit) )
                    {
                        ErrorText = "Names (identifiers) can only contain numbers and letters";
                    }
                }

                // A code other than -1 means the text is a language keyword.
                int nDummy = csTokenCodeEnum.Get_Token_Code(ValueLabel.Text);
                if (nDummy != -1)
                    ErrorText = "Names (identifiers) cannot match a reserved word or keyword in the language.";
            }
            return Error;
        }

        /// <summary>
        /// Static: commits whichever value of this T is focused, whichever instance makes the call.
        /// </summary>
        public static void ForceEndEditing()
        {
            // Remember the value that was in the focused (This is a static)
            csEditableValue<T> EndedEditingValue  = FocusedValue;

            if (FocusedValue != null)
            {
                // Order: record the edit command with the new and old value, tell the owner
                // through OnValueChanged, then sync OldValue so the next edit is compared against
                // the committed value.
                Edit.csEditEditableValue<T> edit_command = new Edit.csEditEditableValue<T>(FocusedValue, FocusedValue.Value, FocusedValue.OldValue);
                FocusedValue.EditContext.Do_Edit_Command(edit_command);
                FocusedValue.OnValueChanged(FocusedValue.Value);
                FocusedValue.OldValue = FocusedValue.Value;

                FocusedValue.ValueLabel.Visible = true;
                FocusedValue.EditBox.Visible = false;
                // Cleared before OnEditingEnded runs below, so a handler that begins another edit
                // does not commit this value a second time.
                FocusedValue = null;
            }

            // Tell the user of the EditableValue 
            // (Of the form EditableValue<type>.ForceEndEditing())
            // That they are no longer in edit mode.
            if (EndedEditingValue != null)
                EndedEditingValue.OnEditingEnded();
        }


        /// <summary>
        /// Treats offset as one-based: offset 5 selects from index 4, and 0 or less starts at 0.
        /// The span gets a red wavy underline until BeginEditing resets the style.
        /// </summary>
        public void HighlightError(int offset, int span)
        {
            EditBox.SelectionStart = (offset > 0) ? offset - 1 : 0;
            EditBox.SelectionLength = span;
            EditBox.SelectionUnderlineColor = csExtendedTextBox.UnderlineColor.Red;
            EditBox.SelectionUnderlineStyle = csExtendedTextBox.UnderlineStyle.Wave;
        }

        /// <summary>
        /// Selection shows light blue; deselecting restores the status color.
        /// </summary>
        public override void Select(bool select_on)
        {
            if (select_on)
            {
                ValueLabel.BackColor = Color.LightBlue;
            }
            else
            {
                ValueLabel.BackColor = Error ? Color.Pink : Deprecated ? Color.Orange : Color.White;
            }
        }

       public override bool FindText(string text, bool match_case, bool match_whole_word)
        {
            return Text_Matches(text, ValueLabel.Text, match_case, match_whole_word);
        }

        // Event handler to allow editing of value.
        void ValueLabel_MouseDown(object sender, MouseEventArgs e)
        {
            BeginEditing();
        }

        void EditBox_KeyDown(object sender, KeyEventArgs e)
        {
            
            // Marking Enter handled on key-down keeps the box from acting on it; KeyUp ends the
            // edit.
            if (e.KeyCode == Keys.Enter)
                e.Handled = true;
        }

        void EditBox_KeyUp(object sender, KeyEventArgs e)
        {
            // Ignores events unless this value is the one being edited. Enter and Escape both end
            // the edit the same way, committing the current Value.
            if ((sender == EditBox)&&(FocusedValue == this))
            {
                switch (e.KeyCode)
                {
                    case Keys.Enter:
                        EndEditing(); 
                        break;
                    case Keys.Escape:
                        EndEditing();
                        break;
                }
            }
        }

        void EditBox_TextChanged(object sender, EventArgs e)
        {
            // Ignores text set while this value is not focused. Otherwise it parses the text, then
            // fits the box to it plus two font heights, e.g. 50 px of text at font height 14 gives
            // 78, bounded below by MinimumSize.
            if ((sender == EditBox) && (FocusedValue == this))
            {
                UpdateValue();

                EditBox.Size = TextRenderer.MeasureText(EditBox.Text, EditBox.Font);
                EditBox.Width += 2 * EditBox.Font.Height;
            }
        }

        void EditBox_LostFocus(object sender, EventArgs e)
        {
            // Any loss of focus commits the edit.
            ForceEndEditing();
        }

        void ValueLabel_DragOver(object sender, DragEventArgs e)
        {
            // For expression fields, dragging the name of a known function rule over the label
            // opens the editor and allows a copy; other text is refused, and drags without string
            // data return with no effect set.
            string text = (string)e.Data.GetData(DataFormats.StringFormat);

            if (text == null)
                return;
            else if ((FieldType == FieldTypeEnum.kExpression) &&
                (csFunctionRuleFactory.the.Has_Rule(text)))
            {
                e.Effect = DragDropEffects.Copy;
                BeginEditing();
                // A box holding exactly the placeholder "my_value" is cleared so the dropped name
                // replaces it.
                if (EditBox.Text == "my_value")
                    EditBox.Text = "";
            }
            else
            {
                e.Effect = DragDropEffects.None;
            }
        }

        void EditBox_DragOver(object sender, DragEventArgs e)
        {
            // No context means SetupDisplay has not run.
            if (EditContext == null) return;

            string text = (string)e.Data.GetData(DataFormats.StringFormat);

            // Drags carrying no string data are allowed as moves; string data is accepted only as
            // a function rule name in expression fields.
            if (text == null)
            {
                e.Effect = DragDropEffects.Move;
            }
            else if ((FieldType == FieldTypeEnum.kExpression) &&
                (csFunctionRuleFactory.the.Has_Rule(text)))
            {
                e.Effect = DragDropEffects.Copy;
            }
            else
            {
                e.Effect = DragDropEffects.None;
            }
        }

        /// <summary>
        /// Shown only while not editing; BeginEditing hides it and ForceEndEditing shows it again.
        /// </summary>
        private Label ValueLabel;
        // String to display while uneditable.
        private static csEditableValue<T> FocusedValue;    // Only one of these can be focused at a time.
        protected csExtendedTextBox EditBox;  // String being edited..
        private T TValue;
        private T OldTValue;
        public T InitialValue;                // So the user can pass it on to OnEndEdit.

        // Callback handlers for events that occur during the run time of editing this value.
        public delegate void InvalidateHandler(Rectangle child_rect);
        public InvalidateHandler Invalidate;

        public BeginEditHandler OnBeginEdit;
        public ValueChangedHandler OnValueChanged;
        public EditingEndedHandler OnEditingEnded;

        Color EditableValueTextColor;
        /// <summary>
        /// Tracks membership in RuleControl.Controls so UpdateDisplay adds or removes controls only
        /// on a change.
        /// </summary>
        bool InRuleControl; // Are we actually in the Rule Panel?
        public FieldTypeEnum FieldType;
    };
};
