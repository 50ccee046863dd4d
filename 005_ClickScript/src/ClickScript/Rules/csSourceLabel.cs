using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.IO;

using ClickScript.Edit;

namespace ClickScript.Rules
{
	/// <summary>
	/// A source label is a bit of text in the field displayed to the user.
	/// </summary>
	public class csSourceLabel : csLanguageItem
	{
		Color TextColorInternal = Color.Black;

		public Label TextLabel;
        public bool ForceDraw;
		string SourceText;


        bool InRuleControl = false;


		/// <summary>
		/// Base constructor.
		/// </summary>
		public csSourceLabel(csLanguageItem parent, string text)
            : base(parent)
		{
			SourceText = text;
			Initialize();
		}

		/// <summary>
		/// Constructor that allows the user to set the placement of the label explicitly.
		/// </summary>
		public csSourceLabel(csLanguageItem parent, string text, PlacementEnum pl)
            : base(parent)
		{
			SourceText = text;
			this.Placement = pl;
			Initialize();
		}

		void Initialize()
		{
			TextLabel = csUtility.GenerateSourceLabel(SourceText, csUtility.SourceFont);
			TextLabel.Text = SourceText;
			TextLabel.ForeColor = TextColor;
		}

		/// <summary>
		/// The text shown by the label.
		/// </summary>
		public string Text
		{
			set
			{
				SourceText = value;

				if (TextLabel != null)
					TextLabel.Text = value;
			}
			get
			{
				return SourceText;
			}
		}


		/// <summary>
		/// Whenever the error state is changed, we update the
		/// color of the label.
		/// </summary>
		public override bool Error
		{
			get
			{
				return ErrorCondition;
			}
			set
			{
				ErrorCondition = value;
				if (TextLabel != null)
				{
					// Error colour takes priority over deprecated, which takes priority over plain
					// white; Deprecated and Select use the same order.
					TextLabel.BackColor = value ? Color.Pink : Deprecated ? Color.Orange : Color.White;
					TextLabel.Invalidate();
				}

				if (! value && EditContext != null)
				{
					// Clearing the error also clears its tooltip; this needs an edit context,
					// which exists only after SetupDisplay.
					EditContext.RuleErrorTooltip.SetToolTip(TextLabel, "");
				}
			}
		}

        /// <summary>
        /// New explanatory tooltips!
        /// </summary>
        public override string ErrorText
        {
            get
            {
                return ErrorTextInternal;
            }
            set
            {
				if (EditContext != null)
				{
					EditContext.RuleErrorTooltip.SetToolTip(TextLabel, value);
				}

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

				if (TextLabel != null)
				{
					TextLabel.BackColor = Error ? Color.Pink : Deprecated ? Color.Orange : Color.White;
					TextLabel.Invalidate();
				}
			}
		}

		/// <summary>
		/// The color of the label's text.
		/// </summary>
		public Color TextColor
		{
			set
			{
				TextColorInternal = value;
				if (TextLabel != null)
					TextLabel.ForeColor = value;
			}
			get
			{
				return TextColorInternal;
			}
		}

		/// <summary>
		/// Used when deselecting the label after an error has probably
		/// been fixed.
		/// </summary>
		public Color BackColor
		{
			set
			{
				TextLabel.BackColor = value;
			}
			get
			{
				return TextLabel.BackColor;
			}
		}

		/// <summary>
		/// Used by csRuleClass to determine whether this item is a label.
		/// Slowly phasing out this approach to identifying this type of object.
		/// </summary>
		/// <returns></returns>
		public Label Get_Label()
		{
			return TextLabel;
		}

		public override void Write_Source_Code(TextWriter buffer, int indent, ref int line)
		{
			buffer.Write(SourceText);
		}

		public override void SetupDisplay(csEditContextClass edit_context)
		{
			EditContext = edit_context;


			/// This prevents an exception with focus.
			EditContext.RuleControl.Controls.Add(TextLabel);
			EditContext.RuleControl.Controls.Remove(TextLabel);
		}


		public override void UpdateDisplay(ref Point location, int indent, ref int line)
		{
			// Bounds are kept in unscrolled layout coordinates, while the control is placed at the
			// scrolled position.
			this.Bounds = new Rectangle(location.X, location.Y, TextLabel.Width, TextLabel.Height);

            Rectangle visible_bounds = new Rectangle(location.X + EditContext.RuleControl.AutoScrollPosition.X, location.Y + EditContext.RuleControl.AutoScrollPosition.Y, TextLabel.Width, TextLabel.Height);

            // Labels outside the visible area are taken off the control unless ForceDraw is set,
            // which keeps the control count small.
            if (ForceDraw || EditContext.RuleControl.ClientRectangle.IntersectsWith(visible_bounds))
			{
				TextLabel.Location = visible_bounds.Location;

                /// Don't keep re-adding or context menus don't know where to appear.
                if (! InRuleControl)
                {
                    EditContext.RuleControl.Controls.Add(TextLabel);
                    InRuleControl = true;
                }
			}
			else
			{
                if (InRuleControl)
                {
                    EditContext.RuleControl.Controls.Remove(TextLabel);
                    InRuleControl = false;
                }
			}

			// Moves the layout cursor right past this label by the edit context's item spacing.
			location.X = this.Bounds.Right + EditContext.ItemSpacing;
		}

		public override void TearDownDisplay()
		{
			EditContext.RuleControl.Controls.Remove(TextLabel);
            InRuleControl = false;
		}


		/// <summary>
		/// Allow this to be invalidated.
		/// </summary>
		public void Invalidate()
		{
			TextLabel.Invalidate();
		}

		public override void Select(bool select_on)
		{
			if (select_on)
			{
				TextLabel.BackColor = Color.LightBlue;
			}
			else
			{
				TextLabel.BackColor = Error ? Color.Pink : Deprecated ? Color.Orange : Color.White;
			}

			this.Invalidate();
		}

		public override bool FindText(string text, bool match_case, bool match_whole_word)
		{
			return Text_Matches(text, TextLabel.Text, match_case, match_whole_word);
		}
	}
}
