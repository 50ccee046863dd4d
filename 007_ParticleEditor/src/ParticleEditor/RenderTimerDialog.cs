using System.Drawing;
using System.Windows.Forms;

namespace ParticleEditor
{
    /// <summary>
    /// Asks for the render timer interval, in milliseconds (1 to 1000).
    /// </summary>
    public class RenderTimerDialog : Form
    {
        private readonly NumericUpDown MillisecondsUpDown = new NumericUpDown { Minimum = 1, Maximum = 1000, Bounds = new Rectangle(97, 10, 75, 20) };

        public RenderTimerDialog()
        {
            Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Bounds = new Rectangle(12, 42, 75, 23) };
            Button cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Bounds = new Rectangle(97, 42, 75, 23) };
            Controls.AddRange(new Control[] { new Label { Text = "Milliseconds:", Bounds = new Rectangle(12, 12, 75, 20) }, MillisecondsUpDown, ok, cancel });
            AcceptButton = ok;
            CancelButton = cancel;
            ClientSize = new Size(184, 77);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowIcon = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Render Timer";
        }

        public int Milliseconds
        {
            get { return (int)MillisecondsUpDown.Value; }
            set { MillisecondsUpDown.Value = value; }
        }
    }
}
