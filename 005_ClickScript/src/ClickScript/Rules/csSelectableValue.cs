/*
 * Shows a value chosen from a csDynamicEnumeration as a clickable label in the rule editor, and
 * lets the user change it through a context menu. SetupDisplay must run first, because it stores
 * the edit context and builds the menu and label that the other display members use. A mouse-down
 * on the label opens the menu, and the clicked item is turned back into a value and applied
 * through an edit command. The label's background shows its state: pink for an error, orange for
 * deprecated, white otherwise, and light blue while selected.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.IO;

using ClickScript.Edit;

namespace ClickScript.Rules
{
	public class csSelectableValue<T> : csLanguageItem
	{
		public T Value
		{
			get
			{
				return EnumValue.Value;
			}
			set
			{
				EnumValue.Value = value;
				// The tooltip shows the current value only while there is no error, because an
				// error uses the tooltip for its message through ErrorText.
				if (Error == false && EditContext != null)
				{
					EditContext.RuleErrorTooltip.SetToolTip(ValueLabel, Value.ToString());
				}
			}
		}
		//-----------------------------------------------------------------------
		public csDynamicEnumeration<T> TheEnum { get { return EnumValue; } set { EnumValue = value; } }
		public csSelectableValue(csLanguageItem parent, csDynamicEnumeration<T> enum_value)
			: base(parent)
		{
			EnumValue = enum_value;
		}


		//-----------------------------------------------------------------------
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
					// An error outranks Deprecated when the colour is chosen, and Deprecated and
					// Select use the same rule, so all three paths give the same colour.
					ValueLabel.BackColor = (value == true) ? Color.Pink : (Deprecated == true ? Color.Orange : Color.White);
					ValueLabel.Invalidate();
				}

				// Clearing an error puts the current value back in the tooltip in place of the
				// error message.
				if (value == false && EditContext != null)
				{
					EditContext.RuleErrorTooltip.SetToolTip(ValueLabel, Value.ToString());
				}
			}
		}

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
					// Before SetupDisplay there is no edit context, so the text is only stored;
					// SetupDisplay applies it to the tooltip later.
					EditContext.RuleErrorTooltip.SetToolTip(ValueLabel, value);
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
				if (ValueLabel != null)
				{
					ValueLabel.BackColor = (Error == true) ? Color.Pink : (Deprecated == true ? Color.Orange : Color.White);
					ValueLabel.Invalidate();
				}
			}
		}

		public override void Write_Source_Code(TextWriter buffer, int indent, ref int line)
		{
			// Only the enumeration's text is written, with no indent or newline, and the line
			// count is left alone because the value sits inline within its parent's line.
			buffer.Write(EnumValue.ToString());
		}


		/// <summary>
		/// This relies on SetupDisplay having set EditContext.
		/// </summary>
		public void RequestDisplayUpdate()
		{
			EditContext.RequestDisplayUpdate();
		}



		//-----------------------------------------------------------------------
		public override void SetupDisplay(csEditContextClass edit_context)
		{
			EditContext = edit_context;
			ValueMenu = new ContextMenuStrip();

			UpdateMenuItems();

			ValueMenu.ItemClicked += new ToolStripItemClickedEventHandler(ValueMenu_ItemClicked);

			ValueLabel = csUtility.GenerateClickableLabel(EnumValue.ToString(), csUtility.SourceFont);

			ValueLabel.MouseDown += new MouseEventHandler(ValueLabel_MouseDown);

			// Assigning the stored error text, or otherwise the current value, goes through the
			// property setters, so the new label's tooltip matches its state.
			if (ErrorText != "")
			{
				ErrorText = ErrorTextInternal;
			}
			else
			{
				Value = EnumValue.Value;
			}

			// add and remove from control, we just want to force the control creation.
			EditContext.RuleControl.Controls.Add(ValueLabel);
			EditContext.RuleControl.Controls.Remove(ValueLabel);
		}
		//-----------------------------------------------------------------------
		public override void UpdateDisplay(ref Point location, int indent, ref int line)
		{
			// update field with current value.
			ValueLabel.Text = EnumValue.ToString();

			// Bounds is in document coordinates. The label is placed after adding
			// AutoScrollPosition, which is zero or negative when scrolled. For example, location
			// (50, 300) with scroll (0, -200) puts the label at (50, 100).
			Bounds = new Rectangle(location.X, location.Y, ValueLabel.Width, ValueLabel.Height);

			// add label field to control so it gets drawn.
			Rectangle me = new Rectangle(location.X + EditContext.RuleControl.AutoScrollPosition.X,
													location.Y + EditContext.RuleControl.AutoScrollPosition.Y,
													ValueLabel.Width, ValueLabel.Height);

			{
				Rectangle client = EditContext.RuleControl.ClientRectangle;
				// Only a label that falls inside the visible client area is kept as a child
				// control. InRuleControl tracks membership, so each label is added or removed just
				// once.
				if (client.IntersectsWith(me) == true)
				{
					UpdateMenuItems();

					ValueLabel.Location = me.Location;
					if (InRuleControl == false)
					{
						EditContext.RuleControl.Controls.Add(ValueLabel);
						InRuleControl = true;
					}
				}
				else if (InRuleControl == true)
				{
					EditContext.RuleControl.Controls.Remove(ValueLabel);
					InRuleControl = false;
				}
				// The caret moves past this label plus the item spacing whether or not the label
				// was drawn, so the items after it lay out the same either way.
				location.X = Bounds.Right + EditContext.ItemSpacing;
			}
		}

		//-----------------------------------------------------------------------
		public override void TearDownDisplay()
		{
			EditContext.RuleControl.Controls.Remove(ValueLabel);
			InRuleControl = false;
		}

		//-----------------------------------------------------------------------
		public override void Select(bool select_on)
		{
			if (select_on == true)
			{
				ValueLabel.BackColor = Color.LightBlue;
			}
			else
			{
				ValueLabel.BackColor = (Error == true) ? Color.Pink : (Deprecated == true ? Color.Orange : Color.White);
			}
		}

		//-----------------------------------------------------------------------
		public override bool FindText(string text, bool match_case, bool match_whole_word)
		{
			return Text_Matches(text, ValueLabel.Text, match_case, match_whole_word);
		}

		//-----------------------------------------------------------------------
		private void ValueMenu_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
		{
			// The clicked item's text is mapped back to a value, and the edit command applies it.
			T value = EnumValue.FromString(e.ClickedItem.ToString());
			csEditSelectableValue<T> edit_action = new csEditSelectableValue<T>(this, value);
			EditContext.Do_Edit_Command(edit_action);
		}

		//-----------------------------------------------------------------------
		private void ValueLabel_MouseDown(object sender, MouseEventArgs e)
		{
			// An empty menu means the enumeration offered no items when the menu was last rebuilt,
			// so a message is shown instead of an empty popup.
			if (ValueMenu.Items.Count == 0)
			{
				MessageBox.Show("No valid entries exist for this item.");
			}
			else
			{
				ValueMenu.Show(ValueLabel, e.Location);
			}
		}

		//-----------------------------------------------------------------------
		private void UpdateMenuItems()
		{
			// The menu is rebuilt from Get_Items on every visible layout pass, so it lists what
			// the enumeration returns at that moment.
			ValueMenu.Items.Clear();
			string[] item_names = EnumValue.Get_Items();

			foreach (string name in item_names)
			{
				ToolStripMenuItem item = new ToolStripMenuItem(name);
				item.Size = new System.Drawing.Size(116, 22);

				ValueMenu.Items.Add(new ToolStripMenuItem(name));
			}
		}

		//-----------------------------------------------------------------------
		ContextMenuStrip ValueMenu;
		Label ValueLabel;

		csDynamicEnumeration<T> EnumValue;

		bool InRuleControl = false;
	}
};
