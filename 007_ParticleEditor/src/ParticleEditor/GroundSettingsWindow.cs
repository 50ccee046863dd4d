/*
 * A modal Windows Forms dialog for editing ground, hill and water settings. A caller writes the
 * public float, color and string properties, shows the form, and reads them back; each property
 * goes straight to or from its control, with no separate copy. The OK and Cancel buttons set the
 * form's DialogResult, so nothing here applies or reverts values. The color button and the two
 * "..." buttons open child dialogs and write their results into this form's state only when those
 * dialogs return OK. The preferences object passed in is kept for those child dialogs.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using PriroNor;
using ZenvoTia;

namespace ParticleEditor
{
    /// <summary>
    /// Window for editing ground plane settings.
    /// </summary>
    public class GroundSettingsWindow : System.Windows.Forms.Form
    {
        /// <summary>
        /// The height, size, water and hill-height spinners run from -1000 to 1000 with two
        /// decimals, and setting their Value outside that range throws ArgumentOutOfRangeException.
        /// </summary>
        private PriroNor.AutoSelectingNumericUpDown GroundHeightUpDown;
        private PriroNor.AutoSelectingNumericUpDown GroundSizeUpDown;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button OKButton;
        private System.Windows.Forms.Button CancelButton;
        private System.Windows.Forms.Label label3;
        /// <summary>
        /// Holds the ground color as given, alpha included; only the button's BackColor is made
        /// opaque.
        /// </summary>
        private Color ButtonColor;
        private System.Windows.Forms.Button GroundColorButton;
        private System.Windows.Forms.TextBox GroundTextureName;
        private System.Windows.Forms.Button GroundTextureBrowseButton;
        private System.Windows.Forms.Label GroundTextureNameLabel;
        private System.Windows.Forms.Label GroundBumpTextureNameLabel;
        private System.Windows.Forms.Button GroundBumpTextureBrowseButton;
        private System.Windows.Forms.TextBox GroundBumpTextureName;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private PriroNor.AutoSelectingNumericUpDown WaterHeightUpDown;
        private PriroNor.AutoSelectingNumericUpDown HillHeightUpDown;
        private System.Windows.Forms.Label label6;
        /// <summary>
        /// Its minimum is -1.00, its step 0.01, and its maximum is left at the NumericUpDown
        /// default of 100.
        /// </summary>
        private PriroNor.AutoSelectingNumericUpDown HillFrequencyUpDown;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;

        /// <summary>
        /// Its color swatches seed the picker, and the whole object goes to both texture browse
        /// dialogs.
        /// </summary>
        ParticleEditorPreferencesClass PEPrefs;
        public GroundSettingsWindow(ParticleEditorPreferencesClass prefs)
        {
            PEPrefs = prefs;
            InitializeComponent();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if (components != null) 
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }


        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            GroundHeightUpDown = new PriroNor.AutoSelectingNumericUpDown();
            GroundSizeUpDown = new PriroNor.AutoSelectingNumericUpDown();
            label1 = new System.Windows.Forms.Label();
            label2 = new System.Windows.Forms.Label();
            OKButton = new System.Windows.Forms.Button();
            CancelButton = new System.Windows.Forms.Button();
            label3 = new System.Windows.Forms.Label();
            GroundColorButton = new System.Windows.Forms.Button();
            GroundTextureName = new System.Windows.Forms.TextBox();
            GroundTextureBrowseButton = new System.Windows.Forms.Button();
            GroundTextureNameLabel = new System.Windows.Forms.Label();
            GroundBumpTextureNameLabel = new System.Windows.Forms.Label();
            GroundBumpTextureBrowseButton = new System.Windows.Forms.Button();
            GroundBumpTextureName = new System.Windows.Forms.TextBox();
            label4 = new System.Windows.Forms.Label();
            label5 = new System.Windows.Forms.Label();
            WaterHeightUpDown = new PriroNor.AutoSelectingNumericUpDown();
            HillHeightUpDown = new PriroNor.AutoSelectingNumericUpDown();
            label6 = new System.Windows.Forms.Label();
            HillFrequencyUpDown = new PriroNor.AutoSelectingNumericUpDown();
            ((System.ComponentModel.ISupportInitialize)(GroundHeightUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(GroundSizeUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(WaterHeightUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(HillHeightUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(HillFrequencyUpDown)).BeginInit();
            this.SuspendLayout();
            // 
            // GroundHeightUpDown
            // 
            this.GroundHeightUpDown.DecimalPlaces = 2;
            this.GroundHeightUpDown.Location = new System.Drawing.Point(94, 7);
            this.GroundHeightUpDown.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.GroundHeightUpDown.Minimum = new decimal(new int[] {
            1000,
            0,
            0,
            -2147483648});
            this.GroundHeightUpDown.Name = "GroundHeightUpDown";
            this.GroundHeightUpDown.Size = new System.Drawing.Size(59, 20);
            this.GroundHeightUpDown.TabIndex = 0;
            this.GroundHeightUpDown.Value = new decimal(new int[] {
            100,
            0,
            0,
            -2147483648});
            // 
            // GroundSizeUpDown
            // 
            this.GroundSizeUpDown.DecimalPlaces = 2;
            this.GroundSizeUpDown.Location = new System.Drawing.Point(94, 37);
            this.GroundSizeUpDown.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.GroundSizeUpDown.Minimum = new decimal(new int[] {
            1000,
            0,
            0,
            -2147483648});
            this.GroundSizeUpDown.Name = "GroundSizeUpDown";
            this.GroundSizeUpDown.Size = new System.Drawing.Size(59, 20);
            this.GroundSizeUpDown.TabIndex = 1;
            this.GroundSizeUpDown.Value = new decimal(new int[] {
            200,
            0,
            0,
            0});
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(79, 13);
            this.label1.TabIndex = 2;
            this.label1.Text = "Ground Height:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 39);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(68, 13);
            this.label2.TabIndex = 3;
            this.label2.Text = "Ground Size:";
            // 
            // OKButton
            // 
            this.OKButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.OKButton.Location = new System.Drawing.Point(12, 294);
            this.OKButton.Name = "OKButton";
            this.OKButton.Size = new System.Drawing.Size(63, 21);
            this.OKButton.TabIndex = 4;
            this.OKButton.Text = "OK";
            this.OKButton.UseVisualStyleBackColor = true;
            // 
            // CancelButton
            // 
            this.CancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.CancelButton.Location = new System.Drawing.Point(90, 294);
            this.CancelButton.Name = "CancelButton";
            this.CancelButton.Size = new System.Drawing.Size(63, 21);
            this.CancelButton.TabIndex = 5;
            this.CancelButton.Text = "Cancel";
            this.CancelButton.UseVisualStyleBackColor = true;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 69);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(72, 13);
            this.label3.TabIndex = 6;
            this.label3.Text = "Ground Color:";
            // 
            // GroundColorButton
            // 
            this.GroundColorButton.BackColor = System.Drawing.Color.White;
            this.GroundColorButton.Location = new System.Drawing.Point(94, 69);
            this.GroundColorButton.Name = "GroundColorButton";
            this.GroundColorButton.Size = new System.Drawing.Size(32, 32);
            this.GroundColorButton.TabIndex = 7;
            this.GroundColorButton.UseVisualStyleBackColor = false;
            this.GroundColorButton.Click += new System.EventHandler(this.Ground_Color_Button_Clicked);
            // 
            // GroundTextureName
            // 
            this.GroundTextureName.Location = new System.Drawing.Point(61, 223);
            this.GroundTextureName.Name = "GroundTextureName";
            this.GroundTextureName.Size = new System.Drawing.Size(165, 20);
            this.GroundTextureName.TabIndex = 8;
            // 
            // GroundTextureBrowseButton
            // 
            this.GroundTextureBrowseButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.GroundTextureBrowseButton.Location = new System.Drawing.Point(232, 220);
            this.GroundTextureBrowseButton.Name = "GroundTextureBrowseButton";
            this.GroundTextureBrowseButton.Size = new System.Drawing.Size(22, 23);
            this.GroundTextureBrowseButton.TabIndex = 9;
            this.GroundTextureBrowseButton.Text = "...";
            this.GroundTextureBrowseButton.UseVisualStyleBackColor = true;
            this.GroundTextureBrowseButton.Click += new System.EventHandler(this.GroundTextureBrowseButton_Click);
            // 
            // GroundTextureNameLabel
            // 
            this.GroundTextureNameLabel.AutoSize = true;
            this.GroundTextureNameLabel.Location = new System.Drawing.Point(12, 217);
            this.GroundTextureNameLabel.Name = "GroundTextureNameLabel";
            this.GroundTextureNameLabel.Size = new System.Drawing.Size(43, 26);
            this.GroundTextureNameLabel.TabIndex = 10;
            this.GroundTextureNameLabel.Text = "Texture\r\nName:";
            // 
            // GroundBumpTextureNameLabel
            // 
            this.GroundBumpTextureNameLabel.AutoSize = true;
            this.GroundBumpTextureNameLabel.Location = new System.Drawing.Point(12, 251);
            this.GroundBumpTextureNameLabel.Name = "GroundBumpTextureNameLabel";
            this.GroundBumpTextureNameLabel.Size = new System.Drawing.Size(38, 26);
            this.GroundBumpTextureNameLabel.TabIndex = 13;
            this.GroundBumpTextureNameLabel.Text = "Bump \r\nName:";
            // 
            // GroundBumpTextureBrowseButton
            // 
            this.GroundBumpTextureBrowseButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.GroundBumpTextureBrowseButton.Location = new System.Drawing.Point(232, 254);
            this.GroundBumpTextureBrowseButton.Name = "GroundBumpTextureBrowseButton";
            this.GroundBumpTextureBrowseButton.Size = new System.Drawing.Size(22, 23);
            this.GroundBumpTextureBrowseButton.TabIndex = 12;
            this.GroundBumpTextureBrowseButton.Text = "...";
            this.GroundBumpTextureBrowseButton.UseVisualStyleBackColor = true;
            this.GroundBumpTextureBrowseButton.Click += new System.EventHandler(this.GroundBumpTextureBrowseButton_Click);
            // 
            // GroundBumpTextureName
            // 
            this.GroundBumpTextureName.Location = new System.Drawing.Point(61, 257);
            this.GroundBumpTextureName.Name = "GroundBumpTextureName";
            this.GroundBumpTextureName.Size = new System.Drawing.Size(165, 20);
            this.GroundBumpTextureName.TabIndex = 11;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(12, 170);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(73, 13);
            this.label4.TabIndex = 17;
            this.label4.Text = "Water Height:";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(12, 114);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(58, 13);
            this.label5.TabIndex = 16;
            this.label5.Text = "Hill Height:";
            // 
            // WaterHeightUpDown
            // 
            this.WaterHeightUpDown.DecimalPlaces = 2;
            this.WaterHeightUpDown.Location = new System.Drawing.Point(94, 168);
            this.WaterHeightUpDown.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.WaterHeightUpDown.Minimum = new decimal(new int[] {
            1000,
            0,
            0,
            -2147483648});
            this.WaterHeightUpDown.Name = "WaterHeightUpDown";
            this.WaterHeightUpDown.Size = new System.Drawing.Size(59, 20);
            this.WaterHeightUpDown.TabIndex = 15;
            this.WaterHeightUpDown.Value = new decimal(new int[] {
            90,
            0,
            0,
            -2147483648});
            // 
            // HillHeightUpDown
            // 
            this.HillHeightUpDown.DecimalPlaces = 2;
            this.HillHeightUpDown.Location = new System.Drawing.Point(94, 112);
            this.HillHeightUpDown.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.HillHeightUpDown.Minimum = new decimal(new int[] {
            1000,
            0,
            0,
            -2147483648});
            this.HillHeightUpDown.Name = "HillHeightUpDown";
            this.HillHeightUpDown.Size = new System.Drawing.Size(59, 20);
            this.HillHeightUpDown.TabIndex = 14;
            this.HillHeightUpDown.Value = new decimal(new int[] {
            20,
            0,
            0,
            0});
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(12, 141);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(77, 13);
            this.label6.TabIndex = 19;
            this.label6.Text = "Hill Frequency:";
            // 
            // HillFrequencyUpDown
            // 
            this.HillFrequencyUpDown.DecimalPlaces = 3;
            this.HillFrequencyUpDown.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.HillFrequencyUpDown.Location = new System.Drawing.Point(94, 139);
            this.HillFrequencyUpDown.Minimum = new decimal(new int[] {
            100,
            0,
            0,
            -2147483648});
            this.HillFrequencyUpDown.Name = "HillFrequencyUpDown";
            this.HillFrequencyUpDown.Size = new System.Drawing.Size(59, 20);
            this.HillFrequencyUpDown.TabIndex = 18;
            this.HillFrequencyUpDown.Value = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            // 
            // GroundSettingsWindow
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(267, 337);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.HillFrequencyUpDown);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.WaterHeightUpDown);
            this.Controls.Add(this.HillHeightUpDown);
            this.Controls.Add(this.GroundBumpTextureNameLabel);
            this.Controls.Add(this.GroundBumpTextureBrowseButton);
            this.Controls.Add(this.GroundBumpTextureName);
            this.Controls.Add(this.GroundTextureNameLabel);
            this.Controls.Add(this.GroundTextureBrowseButton);
            this.Controls.Add(this.GroundTextureName);
            this.Controls.Add(this.GroundColorButton);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.CancelButton);
            this.Controls.Add(this.OKButton);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.GroundSizeUpDown);
            this.Controls.Add(this.GroundHeightUpDown);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "GroundSettingsWindow";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Ground Settings";
            ((System.ComponentModel.ISupportInitialize)(this.GroundHeightUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.GroundSizeUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.WaterHeightUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.HillHeightUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.HillFrequencyUpDown)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        /// <summary>
        /// Global ground plane height
        /// </summary>
        public float GroundHeight
        {
            // Reads the decimal spinner value and narrows it to float through double, so tiny
            // rounding differences from the shown value can occur.
            get { return (float)Convert.ToDouble(this.GroundHeightUpDown.Value); }
            set 
            {
                // A float outside the spinner's range makes the next assignment throw instead of
                // clamping.
                decimal val = Convert.ToDecimal(value);
                this.GroundHeightUpDown.Value = val;
            }
        }

        /// <summary>
        /// Height of hills
        /// </summary>
        public float HillHeight
        {
            get { return (float)Convert.ToDouble(this.HillHeightUpDown.Value); }
            set 
            {
                decimal val = Convert.ToDecimal(value);
                this.HillHeightUpDown.Value = val;
            }
        }

        /// <summary>
        /// Frequency of hills
        /// </summary>
        public float HillFrequency
        {
            get { return (float)Convert.ToDouble(this.HillFrequencyUpDown.Value); }
            set 
            {
                decimal val = Convert.ToDecimal(value);
                this.HillFrequencyUpDown.Value = val;
            }
        }

        /// <summary>
        /// Global water plane height
        /// </summary>
        public float WaterHeight
        {
            get { return (float)Convert.ToDouble(this.WaterHeightUpDown.Value); }
            set 
            {
                decimal val = Convert.ToDecimal(value);
                this.WaterHeightUpDown.Value = val;
            }
        }

        /// <summary>
        /// Size of ground plane
        /// </summary>
        public float GroundSize
        {
            get { return (float)Convert.ToDouble(this.GroundSizeUpDown.Value); }
            set
            {
                decimal val = Convert.ToDecimal(value);
                this.GroundSizeUpDown.Value = val;
            }
        }

        /// <summary>
        /// Color of ground
        /// </summary>
        public Color GroundColor
        {
            // Returns the stored color, alpha included, not the button's opaque BackColor.
            get { return ButtonColor; }
            set 
            {
                ButtonColor = value;
                // Alpha is forced to 255 so the swatch always shows a solid color, whatever alpha
                // the stored value has.
                Color c = Color.FromArgb(255, value.R, value.G, value.B);
                this.GroundColorButton.BackColor = c;
            }
        }


        /// <summary>
        /// Name of ground texture
        /// </summary>
        public string GroundTexture
        {
            get { return this.GroundTextureName.Text; }
            set { this.GroundTextureName.Text = value; }
        }

        /// <summary>
        /// Name of ground bump map
        /// </summary>
        public string GroundBumpTexture
        {
            get { return this.GroundBumpTextureName.Text; }
            set { this.GroundBumpTextureName.Text = value; }
        }
        /// <summary>
        /// User clicked the color button.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Ground_Color_Button_Clicked(object sender, System.EventArgs e)
        {
            // A new picker is built on each click, seeded from the shared swatches in the
            // preferences.
            RGBAColorPicker picker = new RGBAColorPicker(PEPrefs.ColorSwatches);
            picker.AlphaEnabled = false;
            // Byte channels map to the picker's 0..1 floats, e.g. 255 becomes 1.0 and 0 stays 0.0.
            picker.R = (float)(ButtonColor.R / 255.0);
            picker.G = (float)(ButtonColor.G / 255.0);
            picker.B = (float)(ButtonColor.B / 255.0);
            // Alpha is still passed even though alpha editing is off, so the picker hands it back
            // in its result.
            picker.A = (float)(ButtonColor.A / 255.0);

            // Passing this form as owner keeps the picker modal over the settings dialog.
            DialogResult result = picker.ShowDialog(this);
            if (result == DialogResult.OK)
            {
                // The (int) casts truncate rather than round, so a channel value like 127.5
                // becomes 127.
                Color newColor = Color.FromArgb((int)(picker.A * 255.0), (int)(picker.R * 255.0), (int)(picker.G * 255.0), (int)(picker.B * 255.0));
                // Going through the property keeps the stored color and the button swatch in step.
                this.GroundColor = newColor; 
            }
        }

        /// <summary>
        /// Browse to texture button clicked.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void GroundTextureBrowseButton_Click(object sender, System.EventArgs e)
        {
            // The current text is passed in as the starting resource; the dialog is shown without
            // an owner.
            MegaFileResourceDialog dialog = new MegaFileResourceDialog(GroundTextureName.Text, ResourceType.Texture, PEPrefs);
            DialogResult result = dialog.ShowDialog();
            // On Cancel or any other result the typed name is left as it was.
            if (result == DialogResult.OK)
            {
                this.GroundTextureName.Text = dialog.SelectedResource;
            }
        }

        /// <summary>
        /// Browse to bump texture button clicked.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void GroundBumpTextureBrowseButton_Click(object sender, System.EventArgs e)
        {
            // Same as the texture browse, but it reads and writes the bump texture text box.
            MegaFileResourceDialog dialog = new MegaFileResourceDialog(GroundBumpTextureName.Text, ResourceType.Texture, PEPrefs);
            DialogResult result = dialog.ShowDialog();
            if (result == DialogResult.OK)
            {
                this.GroundBumpTextureName.Text = dialog.SelectedResource;
            }
        }

    }
}
