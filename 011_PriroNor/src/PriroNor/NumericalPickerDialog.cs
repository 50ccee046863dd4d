using System;
using System.Windows.Forms;

namespace PriroNor
{
	/// <summary>
	/// Asks for one key frame value; whole numbers for int and bool keys (a bool is 0 or 1).
	/// </summary>
	public class NumericalPickerDialog : Form
	{
		private AutoSelectingNumericUpDown ValueUpDown;
		private Button OKButton;
		private Button CancelDialogButton;

		public NumericalPickerDialog(double value, KeyFrameData.KeyFrameTypes key_frame_type)
		{
			ValueUpDown = new AutoSelectingNumericUpDown();
			ValueUpDown.Location = new System.Drawing.Point(12, 12);
			ValueUpDown.Size = new System.Drawing.Size(160, 20);
			bool whole = (key_frame_type == KeyFrameData.KeyFrameTypes.KEYFRAMETYPE_INT) || (key_frame_type == KeyFrameData.KeyFrameTypes.KEYFRAMETYPE_BOOL);
			ValueUpDown.DecimalPlaces = whole ? 0 : 3;
			ValueUpDown.Increment = whole ? 1.0m : 0.1m;
			ValueUpDown.Minimum = (key_frame_type == KeyFrameData.KeyFrameTypes.KEYFRAMETYPE_BOOL) ? 0.0m : Decimal.MinValue;
			ValueUpDown.Maximum = (key_frame_type == KeyFrameData.KeyFrameTypes.KEYFRAMETYPE_BOOL) ? 1.0m : Decimal.MaxValue;
			ValueUpDown.Value = Math.Min(ValueUpDown.Maximum, Math.Max(ValueUpDown.Minimum, Convert.ToDecimal(value)));
			OKButton = new Button();
			OKButton.Text = "OK";
			OKButton.DialogResult = DialogResult.OK;
			OKButton.Location = new System.Drawing.Point(12, 44);
			CancelDialogButton = new Button();
			CancelDialogButton.Text = "Cancel";
			CancelDialogButton.DialogResult = DialogResult.Cancel;
			CancelDialogButton.Location = new System.Drawing.Point(97, 44);
			Text = "Key Value";
			FormBorderStyle = FormBorderStyle.FixedDialog;
			StartPosition = FormStartPosition.CenterParent;
			ClientSize = new System.Drawing.Size(184, 80);
			AcceptButton = OKButton;
			CancelButton = CancelDialogButton;
			Controls.AddRange(new Control[] { ValueUpDown, OKButton, CancelDialogButton });
		}

		public double Value
		{
			get { return Convert.ToDouble(ValueUpDown.Value); }
		}
	}
}
