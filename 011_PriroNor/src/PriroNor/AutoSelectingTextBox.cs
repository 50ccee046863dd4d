/*
 * Text box that selects all of its text when it gains focus, and selects it again on the first
 * mouse press after that. AlreadyFocused is cleared on enter and leave and set by that first
 * press, so later clicks place the caret normally. Disposing detaches a UserPreferenceChanged
 * handler found by name on this instance, then disposes the base in a finally block.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Win32;

namespace PriroNor
{
	public class AutoSelectingTextBox : TextBox
	{
		protected bool AlreadyFocused = false;

		public AutoSelectingTextBox() : base()
		{
		}

		protected override void OnEnter(EventArgs e)
		{
			base.OnEnter(e);
			this.Select(0, this.Text.Length);
			AlreadyFocused = false;
		}

		protected override void OnLeave(EventArgs e)
		{
			base.OnLeave(e);
			AlreadyFocused = false;
		}

		protected override void OnMouseDown(MouseEventArgs e)
		{
			base.OnMouseDown(e);
			if (!AlreadyFocused)
			{
				this.Select(0, this.Text.Length);
				AlreadyFocused = true;
			}
		}

		private void UnhookSystemEvents()
		{
			SystemEvents.UserPreferenceChanged -= (UserPreferenceChangedEventHandler)Delegate.CreateDelegate(typeof(UserPreferenceChangedEventHandler), this, "UserPreferenceChanged", false, false);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				try
				{
					UnhookSystemEvents();
				}
				finally
				{
					base.Dispose(true);
				}
			}
			else
			{
				base.Dispose(false);
			}
		}
	}
}
