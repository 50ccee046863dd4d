/*
 * Numeric spin box that selects all of its text when it gains focus, and selects it again on the
 * first mouse press after that. A click would otherwise put a caret into the selection.
 * AlreadyFocused is cleared on enter and leave and set by that first press. Later presses leave
 * the caret where the user clicked. Disposing detaches a UserPreferenceChanged handler looked up
 * by name on this instance.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Win32;

namespace PriroNor
{
	public class AutoSelectingNumericUpDown : NumericUpDown
	{
		protected bool AlreadyFocused = false;

		public AutoSelectingNumericUpDown()
			: base()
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
			// Passing false for throwOnBindFailure makes CreateDelegate return null instead of
			// throwing when no method by that name binds.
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
					// The finally block makes base disposal run even if the unhooking throws.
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
