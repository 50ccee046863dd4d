using System.Drawing;
using System.Windows.Forms;

namespace ParticleEditor
{
    /// <summary>
    /// Asks for one number: a label, an up-down box and OK / Cancel. The settings dialogs that ask
    /// for a single value set the box's range.
    /// </summary>
    public class NumberDialog : Form
    {
        protected readonly NumericUpDown NumberUpDown = new NumericUpDown { Bounds = new Rectangle(97, 10, 75, 20) };

        protected NumberDialog(string title, string label)
        {
            Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Bounds = new Rectangle(12, 42, 75, 23) };
            Button cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Bounds = new Rectangle(97, 42, 75, 23) };
            Controls.AddRange(new Control[] { new Label { Text = label, Bounds = new Rectangle(12, 12, 75, 20) }, NumberUpDown, ok, cancel });
            AcceptButton = ok;
            CancelButton = cancel;
            ClientSize = new Size(184, 77);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowIcon = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = title;
        }
    }
}
