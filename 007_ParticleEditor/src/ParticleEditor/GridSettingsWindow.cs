/*
 * A modal dialog for editing a grid's step, size and color, where the caller is expected to set
 * GridStep, GridSize and GridColor, show the dialog, and read the properties back when it returns
 * DialogResult.OK. The two spinners hold the step (0.50 to 20) and the size (10 to 500) as
 * decimals, and the properties convert them to and from float. The color button opens an
 * RGBAColorPicker seeded from the current color and the preferences' swatches, and a confirmed
 * pick is written back through GridColor.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using PriroNor;

namespace ParticleEditor
{
    public class GridSettingsWindow : Form
    {
        /// <summary>
        /// Its ColorSwatches are passed to the color picker, so this must be non-null before the
        /// color button is clicked.
        /// </summary>
        public ParticleEditorPreferencesClass PEPrefs;

        private AutoSelectingNumericUpDown GridStepUpDown;
        private AutoSelectingNumericUpDown GridSizeUpDown;
        private Label label1;
        private Label label2;
        private Button OKButton;
        private Button CancelButton;
        private Label label3;
        private Button GridColorButton;
        private Container components = null;
        /// <summary>
        /// Keeps the full ARGB color, alpha included, and is all zero until GridColor is first set.
        /// </summary>
        private Color ButtonColor;

        public GridSettingsWindow(ParticleEditorPreferencesClass prefs)
        {
            try
            {
                InitializeComponent();

                PEPrefs = prefs;
            }
            catch
            {
                // Disposes the partly built form before rethrowing, so a failed constructor leaves
                // no live handles.
                base.Dispose(true);
                throw;
            }
        }

        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                try
                {
                    if (components != null)
                    {
                        components.Dispose();
                    }
                }
                finally
                {
                    // Runs in finally so the base form is still disposed if disposing the
                    // components throws.
                    base.Dispose(disposing);
                }
            }
            else
            {
                base.Dispose(disposing);
            }
        }

        private void InitializeComponent()
        {
            GridStepUpDown = new AutoSelectingNumericUpDown();
            GridSizeUpDown = new AutoSelectingNumericUpDown();
            label1 = new Label();
            label2 = new Label();
            OKButton = new Button();
            CancelButton = new Button();
            label3 = new Label();
            GridColorButton = new Button();
            ((System.ComponentModel.ISupportInitialize)(GridStepUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(GridSizeUpDown)).BeginInit();
            SuspendLayout();
            // 
            // GridStepUpDown
            // 
            GridStepUpDown.DecimalPlaces = 2;
            GridStepUpDown.Location = new System.Drawing.Point(94, 7);
            GridStepUpDown.Maximum = new decimal(new int[] {
            20,
            0,
            0,
            0});
            GridStepUpDown.Minimum = new decimal(new int[] {
            5,
            0,
            0,
            65536});
            GridStepUpDown.Name = "GridStepUpDown";
            GridStepUpDown.Size = new System.Drawing.Size(59, 20);
            GridStepUpDown.TabIndex = 0;
            GridStepUpDown.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // GridSizeUpDown
            // 
            GridSizeUpDown.DecimalPlaces = 2;
            GridSizeUpDown.Location = new System.Drawing.Point(94, 37);
            GridSizeUpDown.Maximum = new decimal(new int[] {
            500,
            0,
            0,
            0});
            GridSizeUpDown.Minimum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            GridSizeUpDown.Name = "GridSizeUpDown";
            GridSizeUpDown.Size = new System.Drawing.Size(59, 20);
            GridSizeUpDown.TabIndex = 1;
            GridSizeUpDown.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new System.Drawing.Point(12, 9);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(54, 13);
            label1.TabIndex = 2;
            label1.Text = "Grid Step:";
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Location = new System.Drawing.Point(12, 39);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(52, 13);
            label2.TabIndex = 3;
            label2.Text = "Grid Size:";
            // 
            // OKButton
            // 
            OKButton.DialogResult = DialogResult.OK;
            OKButton.Location = new System.Drawing.Point(12, 125);
            OKButton.Name = "OKButton";
            OKButton.Size = new System.Drawing.Size(63, 21);
            OKButton.TabIndex = 4;
            OKButton.Text = "OK";
            OKButton.UseVisualStyleBackColor = true;
            // 
            // CancelButton
            // 
            CancelButton.DialogResult = DialogResult.Cancel;
            CancelButton.Location = new System.Drawing.Point(90, 125);
            CancelButton.Name = "CancelButton";
            CancelButton.Size = new System.Drawing.Size(63, 21);
            CancelButton.TabIndex = 5;
            CancelButton.Text = "Cancel";
            CancelButton.UseVisualStyleBackColor = true;
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.Location = new System.Drawing.Point(12, 69);
            label3.Name = "label3";
            label3.Size = new System.Drawing.Size(56, 13);
            label3.TabIndex = 6;
            label3.Text = "Grid Color:";
            // 
            // GridColorButton
            // 
            GridColorButton.BackColor = System.Drawing.Color.White;
            GridColorButton.Location = new System.Drawing.Point(94, 69);
            GridColorButton.Name = "GridColorButton";
            GridColorButton.Size = new System.Drawing.Size(32, 32);
            GridColorButton.TabIndex = 7;
            GridColorButton.UseVisualStyleBackColor = false;
            GridColorButton.Click += new EventHandler(Grid_Color_Button_Clicked);
            // 
            // GridSettingsWindow
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(165, 158);
            Controls.Add(GridColorButton);
            Controls.Add(label3);
            Controls.Add(CancelButton);
            Controls.Add(OKButton);
            Controls.Add(label2);
            Controls.Add(label1);
            Controls.Add(GridSizeUpDown);
            Controls.Add(GridStepUpDown);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "GridSettingsWindow";
            ShowIcon = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Grid Settings";
            ((System.ComponentModel.ISupportInitialize)(GridStepUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(GridSizeUpDown)).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        public float GridStep
        {
            get { return (float)Convert.ToDouble(GridStepUpDown.Value); }
            set 
            { 
                decimal tmp = Convert.ToDecimal(value);
                // A value outside the spinner's Minimum/Maximum throws rather than being clamped.
                GridStepUpDown.Value = tmp;
            }
        }
        public float GridSize
        {
            get { return (float)Convert.ToDouble(GridSizeUpDown.Value); }
            set 
            {
                decimal tmp = Convert.ToDecimal(value);
                GridSizeUpDown.Value = tmp;
            }
        }
        public Color GridColor
        {
            get { return ButtonColor; }
            set 
            {             
                ButtonColor = value;
                
                // Only the button's display is forced opaque, because a Button rejects a
                // translucent BackColor, while ButtonColor keeps the real alpha.
                Color set_color = Color.FromArgb(255, ButtonColor.R, ButtonColor.G, ButtonColor.B);

                GridColorButton.BackColor = set_color;                
            }
        }

        //Handles the custom Color Picker colors and picks the new color
        private void Grid_Color_Button_Clicked(object sender, EventArgs e)
        {   
            RGBAColorPicker customColorPicker = new RGBAColorPicker(PEPrefs.ColorSwatches);
            // Each channel is scaled from 0–255 to 0–1, so 255 becomes 1.0.
            customColorPicker.R = (float)((uint)ButtonColor.R / 255.0);
            customColorPicker.G = (float)((uint)ButtonColor.G / 255.0);
            customColorPicker.B = (float)((uint)ButtonColor.B / 255.0);
            customColorPicker.A = (float)((uint)ButtonColor.A / 255.0);
            if (customColorPicker.ShowDialog(this) == DialogResult.OK)
            {
                // Scaling back truncates, so 0.5 becomes 127.
                Color cur_color = Color.FromArgb((int)(customColorPicker.A * 255.0), (int)(customColorPicker.R * 255.0), (int)(customColorPicker.G * 255.0), (int)(customColorPicker.B * 255.0));
                GridColor = cur_color;
            }
        }
    }
}
