/*
 * Modal dialog that edits a cubemap texture path and an intensity value, both held only in its
 * controls and exposed through CubemapSphTexture and Intensity. OK and Cancel only set
 * DialogResult, so reading the values back and acting on the result is left to the code that shows
 * the dialog. The browse button fills the path from a .dds file picker that opens under the
 * preferences' working directory. Reset sets the path back to "None" and leaves intensity as it
 * is.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace ParticleEditor
{
    public class CubemapSphDialog : Form
    {
        private ParticleEditorPreferencesClass PEPrefs;
        private Button CubemapSphDialogReset;
        private NumericUpDown CubemapSphIntensitySS;
        private Label IntensityLabel;
        private GroupBox groupBox1;
        private Label GroundTextureNameLabel;
        private Button CubemapSphTextureBrowseButton;
        private TextBox CubemapSphName;
        private Button OKButton;
        private Button CancelButton;
        private Container components;

        public CubemapSphDialog(ParticleEditorPreferencesClass prefs)
            : base()
        {
            this.PEPrefs = prefs;
            this.InitializeComponent();
        }

        public String CubemapSphTexture
        {
            get
            {
                return this.CubemapSphName.Text;
            }
            set
            {
                this.CubemapSphName.Text = value;
            }
        }

        /// <summary>
        /// Intensity is stored as the NumericUpDown's decimal Value. Setting a number outside the
        /// box's 0 to 2 range throws, because NumericUpDown rejects out-of-range values.
        /// </summary>
        public Single Intensity
        {
            get
            {
                return (Single)Convert.ToDouble(CubemapSphIntensitySS.Value);
            }
            set
            {
                Decimal value2 = Convert.ToDecimal(value);
                this.CubemapSphIntensitySS.Value = value2;
            }
        }

        /// <summary>
        /// The intensity box gets two decimal places and the default minimum of 0. Its increment is
        /// 0.01, built from decimal bits with a low word of 1 and scale 2 in the flags word (1 /
        /// 10^2), and its maximum is 2.
        /// </summary>
        private void InitializeComponent()
        {
            this.CubemapSphDialogReset = new Button();
            this.CubemapSphIntensitySS = new NumericUpDown();
            this.IntensityLabel = new Label();
            this.groupBox1 = new GroupBox();
            this.GroundTextureNameLabel = new Label();
            this.CubemapSphTextureBrowseButton = new Button();
            this.CubemapSphName = new TextBox();
            this.OKButton = new Button();
            this.CancelButton = new Button();
            CubemapSphIntensitySS.BeginInit();
            groupBox1.SuspendLayout();
            base.SuspendLayout();
            this.CubemapSphDialogReset.Location = new Point(6, 19);
            this.CubemapSphDialogReset.Name = "CubemapSphDialogReset";
            this.CubemapSphDialogReset.Size = new Size(248, 0x17);
            this.CubemapSphDialogReset.TabIndex = 0;
            this.CubemapSphDialogReset.Text = "Reset";
            this.CubemapSphDialogReset.UseVisualStyleBackColor = true;
            this.CubemapSphDialogReset.Click += new EventHandler(this.CubemapSphDialogReset_Click);
            this.CubemapSphIntensitySS.DecimalPlaces = 2;
            int[] bits = new Int32[4];
            bits[0] = 1;
            bits[2] = 0;
            bits[3] = 0x20000;
            decimal increment = new decimal(bits);
            this.CubemapSphIntensitySS.Increment = increment;
            this.CubemapSphIntensitySS.Location = new Point(0x86, 0x4e);
            int[] numArray2 = new Int32[4];
            numArray2[0] = 2;
            numArray2[2] = 0;
            numArray2[3] = 0;
            decimal num2 = new decimal(numArray2);
            this.CubemapSphIntensitySS.Maximum = num2;
            this.CubemapSphIntensitySS.Name = "CubemapSphIntensitySS";
            this.CubemapSphIntensitySS.Size = new Size(120, 20);
            this.CubemapSphIntensitySS.TabIndex = 2;
            this.IntensityLabel.AutoSize = true;
            this.IntensityLabel.Location = new Point(9, 80);
            this.IntensityLabel.Name = "IntensityLabel";
            this.IntensityLabel.Size = new Size(0x2e, 13);
            this.IntensityLabel.TabIndex = 4;
            this.IntensityLabel.Text = "Intensity";
            this.groupBox1.Controls.Add(this.GroundTextureNameLabel);
            this.groupBox1.Controls.Add(this.CubemapSphTextureBrowseButton);
            this.groupBox1.Controls.Add(this.CubemapSphName);
            this.groupBox1.Controls.Add(this.IntensityLabel);
            this.groupBox1.Controls.Add(this.CubemapSphIntensitySS);
            this.groupBox1.Controls.Add(this.CubemapSphDialogReset);
            this.groupBox1.Location = new Point(12, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(260, 0x6b);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.GroundTextureNameLabel.AutoSize = true;
            this.GroundTextureNameLabel.Location = new Point(8, 0x37);
            this.GroundTextureNameLabel.Name = "GroundTextureNameLabel";
            this.GroundTextureNameLabel.Size = new Size(0x34, 13);
            this.GroundTextureNameLabel.TabIndex = 13;
            this.GroundTextureNameLabel.Text = "Cubemap";
            this.CubemapSphTextureBrowseButton.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.CubemapSphTextureBrowseButton.Location = new Point(0xe9, 0x31);
            this.CubemapSphTextureBrowseButton.Name = "CubemapSphTextureBrowseButton";
            this.CubemapSphTextureBrowseButton.Size = new Size(0x16, 0x17);
            this.CubemapSphTextureBrowseButton.TabIndex = 12;
            this.CubemapSphTextureBrowseButton.Text = "...";
            this.CubemapSphTextureBrowseButton.UseVisualStyleBackColor = true;
            this.CubemapSphTextureBrowseButton.Click += new EventHandler(this.CubemapSphTextureBrowseButton_Click);
            this.CubemapSphName.Location = new Point(0x3e, 0x34);
            this.CubemapSphName.Name = "CubemapSphName";
            this.CubemapSphName.Size = new Size(0xa5, 20);
            this.CubemapSphName.TabIndex = 11;
            this.OKButton.DialogResult = DialogResult.OK;
            this.OKButton.Location = new Point(0x4b, 0x81);
            this.OKButton.Name = "OKButton";
            this.OKButton.Size = new Size(0x3f, 0x15);
            this.OKButton.TabIndex = 5;
            this.OKButton.Text = "OK";
            this.OKButton.UseVisualStyleBackColor = true;
            this.CancelButton.DialogResult = DialogResult.Cancel;
            this.CancelButton.Location = new Point(0x95, 130);
            this.CancelButton.Name = "CancelButton";
            this.CancelButton.Size = new Size(0x3f, 0x15);
            this.CancelButton.TabIndex = 6;
            this.CancelButton.Text = "Cancel";
            this.CancelButton.UseVisualStyleBackColor = true;
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(0x11c, 0xa1);
            base.Controls.Add(this.CancelButton);
            base.Controls.Add(this.OKButton);
            base.Controls.Add(this.groupBox1);
            base.Name = "CubemapSphDialog";
            this.Text = "CubemapSphDialog";
            CubemapSphIntensitySS.EndInit();
            groupBox1.ResumeLayout(false);
            groupBox1.PerformLayout();
            base.ResumeLayout(false);
        }

        private void CubemapSphDialogReset_Click(Object sender, EventArgs e)
        {
            this.CubemapSphName.Text = "None";
            this.CubemapSphTexture = "None";
        }

        private void CubemapSphTextureBrowseButton_Click(Object sender, EventArgs e)
        {
            OpenFileDialog fileDialog = new OpenFileDialog();

            fileDialog.DefaultExt = "dds";
            fileDialog.Filter = "dds files(*.dds)|*.dds";
            // The picker opens in WorkingDirectory plus Art\Textures\DDS. Cancelling leaves the
            // text box unchanged, and OK puts the full path from FileName into it.
            fileDialog.InitialDirectory = this.PEPrefs.WorkingDirectory + "\\Art\\Textures\\DDS";

            if (fileDialog.ShowDialog() == DialogResult.OK)
            {
                this.CubemapSphName.Text = fileDialog.FileName;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (!disposing)
            {
                base.Dispose(false);
            }
            else
            {
                try
                {
                    if (this.components != null)
                    {
                        this.components.Dispose();
                    }
                }
                finally
                {
                    base.Dispose(true);
                }
            }
        }
    }
}
