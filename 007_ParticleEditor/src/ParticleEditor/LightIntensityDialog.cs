using System.Drawing;
using System.Windows.Forms;

namespace ParticleEditor
{
    /// <summary>
    /// Asks for the directional light intensity (0 to 10).
    /// </summary>
    public class LightIntensityDialog : Form
    {
        private readonly NumericUpDown IntensityUpDown = new NumericUpDown { Maximum = 10, DecimalPlaces = 2, Increment = 0.1m, Bounds = new Rectangle(97, 10, 75, 20) };

        public LightIntensityDialog()
        {
            Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Bounds = new Rectangle(12, 42, 75, 23) };
            Button cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Bounds = new Rectangle(97, 42, 75, 23) };
            Controls.AddRange(new Control[] { new Label { Text = "Intensity:", Bounds = new Rectangle(12, 12, 75, 20) }, IntensityUpDown, ok, cancel });
            AcceptButton = ok;
            CancelButton = cancel;
            ClientSize = new Size(184, 77);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowIcon = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Directional Light Intensity";
        }

        public float Intensity
        {
            get { return (float)IntensityUpDown.Value; }
            set { IntensityUpDown.Value = (decimal)value; }
        }
    }
}
