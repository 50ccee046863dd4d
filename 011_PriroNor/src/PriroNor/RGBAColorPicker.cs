/*
 * Color-picking dialog that shows and returns an RGBA color through RGBAColor and lets the user
 * edit it on a saturation/value square, hue and alpha sliders, four 0–255 up-downs and a grid of
 * sixteen swatch buttons. The color is held twice: as integer channels 0–255 and as hue in degrees
 * plus saturation and value in 0–1. Edits on one side are pushed to the other through
 * Update_HSV_Controls or Update_RGB_Controls, with RGBtoHSV and HSVtoRGB as the color-space
 * conversions. The square is painted from a native pixel buffer for just the dirty area. The
 * swatch buttons are seeded from, and written back to, the swatch objects passed to the
 * constructor by index.
 */
namespace PriroNor
{
    public partial class RGBAColorPicker : System.Windows.Forms.Form
    {
        /// <summary>
        /// Swatch objects from the caller; may be null. Entry j pairs with ColorButtons[j], both
        /// when seeding the buttons and when ColorToSwatchButton_Click writes colors back.
        /// </summary>
        private PriroNor.PrefsColorClass[] ColorSwatches;
        /// <summary>
        /// Red, Green, Blue and Alpha are channel values 0–255; RGBAColor and the R/G/B/A getters
        /// are computed from these fields, not read from the controls.
        /// </summary>
        private int Red;
        private int Green;
        private int Blue;
        private int Alpha;
        /// <summary>
        /// Hue is in degrees (the slider yields 0–360); Saturation and Value are fractions 0–1 that
        /// place the marker on the saturation/value panel.
        /// </summary>
        private float Hue;
        private float Saturation;
        private float Value;
        private System.Windows.Forms.Button ColorButton1;
        private System.Windows.Forms.Button ColorButton2;
        private System.Windows.Forms.Button ColorButton3;
        private System.Windows.Forms.Button ColorButton4;
        private System.Windows.Forms.Button ColorButton14;
        private System.Windows.Forms.Button ColorButton13;
        private System.Windows.Forms.Button ColorButton8;
        private System.Windows.Forms.Button ColorButton7;
        private System.Windows.Forms.Button ColorButton6;
        private System.Windows.Forms.Button ColorButton5;
        private System.Windows.Forms.Button ColorButton15;
        private System.Windows.Forms.Button ColorButton12;
        private System.Windows.Forms.Button ColorButton11;
        private System.Windows.Forms.Button ColorButton10;
        private System.Windows.Forms.Button ColorButton9;
        private System.Windows.Forms.Button ColorButton16;
        /// <summary>
        /// Set while the code itself writes control values; HueSlider_ValueChanged ignores slider
        /// changes while it is true. The up-down handlers do not read it.
        /// </summary>
        private bool PreventRecursion;
        /// <summary>
        /// Set by a press on the saturation/value panel; MouseMove tracks the pointer only once
        /// this is true.
        /// </summary>
        private bool MouseClicked;
        /// <summary>
        /// The sixteen swatch buttons in row-major order of the 4×4 grid (1–4 top row through 13–16
        /// bottom row), the order the swatch array is matched against.
        /// </summary>
        private System.Windows.Forms.Button[] ColorButtons;
        private System.Windows.Forms.Button ColorToSwatchButton;
        private System.Windows.Forms.Button SwatchToColorButton;
        private System.Windows.Forms.Button SelectedButton;
        private System.Windows.Forms.Panel SaturationBrightnessPanel;
        private System.Windows.Forms.Panel HuePanel;
        private System.Windows.Forms.TrackBar HueSlider;
        private System.Windows.Forms.Panel AlphaPanel;
        private System.Windows.Forms.TrackBar AlphaSlider;
        private System.Windows.Forms.Label RedLabel;
        private System.Windows.Forms.Label GreenLabel;
        private System.Windows.Forms.Label BlueLabel;
        private System.Windows.Forms.Label AlphaLabel;
        private PriroNor.AutoSelectingNumericUpDown RedUpDown;
        private PriroNor.AutoSelectingNumericUpDown GreenUpDown;
        private PriroNor.AutoSelectingNumericUpDown BlueUpDown;
        private PriroNor.AutoSelectingNumericUpDown AlphaUpDown;
        private new System.Windows.Forms.Button CancelButton;
        private System.Windows.Forms.Button OKButton;
        private System.ComponentModel.Container components;

        /// <summary>
        /// Last clamped panel point handled by MouseMove, used to skip recomputation when the
        /// pointer has not reached a new pixel; being static, it is shared by all picker instances.
        /// </summary>
        private static int LastMouseX;
        private static int LastMouseY;

        public System.Drawing.Color RGBAColor
        {
            get
            {
                return System.Drawing.Color.FromArgb(this.Alpha, this.Red, this.Green, this.Blue);
            }
            set
            {
                // Each channel is scaled to 0–1 and assigned through R, G, B and A, which scale
                // back by 255 and truncate; each of the four assignments triggers
                // Update_HSV_Controls.
                this.R = (float)((uint)value.R / 255d);
                this.G = (float)((uint)value.G / 255d);
                this.B = (float)((uint)value.B / 255d);
                this.A = (float)((uint)value.A / 255d);
            }
        }

        public bool AlphaEnabled
        {
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
            get
            {
                // Only the up-down's state is read; the setter keeps it and the alpha slider in
                // step.
                return this.AlphaUpDown.Enabled;
            }
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
            set
            {
                this.AlphaUpDown.Enabled = value;
                this.AlphaSlider.Enabled = value;
            }
        }

        public float R
        {
            get
            {
                return (float)((float)this.Red / 255d);
            }
            set
            {
                // Truncates: 0.5 gives 127 and 1.0 gives 255. Inputs outside 0–1 give a number
                // outside the up-down's 0–255 range, so setting its Value throws after Red has
                // already changed.
                int num = (int)(value * 255d);
                this.Red = num;
                this.PreventRecursion = true;
                decimal num2 = (decimal)num;
                // When the number differs, this raises RedUpDown_ValueChanged, which also stores
                // Red and refreshes HSV; PreventRecursion does not stop that handler.
                this.RedUpDown.Value = num2;
                this.PreventRecursion = false;
                this.Update_HSV_Controls();
            }
        }

        public float G
        {
            get
            {
                return (float)((float)this.Green / 255d);
            }
            set
            {
                // Same scaling and truncation as R, including the 0–1 input range.
                int num = (int)(value * 255d);
                this.Green = num;
                this.PreventRecursion = true;
                decimal num2 = (decimal)num;
                this.GreenUpDown.Value = num2;
                this.PreventRecursion = false;
                this.Update_HSV_Controls();
            }
        }

        public float B
        {
            get
            {
                return (float)((float)this.Blue / 255d);
            }
            set
            {
                // Same scaling and truncation as R, including the 0–1 input range.
                int num = (int)(value * 255d);
                this.Blue = num;
                this.PreventRecursion = true;
                decimal num2 = (decimal)num;
                this.BlueUpDown.Value = num2;
                this.PreventRecursion = false;
                this.Update_HSV_Controls();
            }
        }

        public float A
        {
            get
            {
                return (float)((float)this.Alpha / 255d);
            }
            set
            {
                // Same scaling as R; the alpha slider is also moved so both alpha controls show
                // the new value.
                int num = (int)(value * 255d);
                this.Alpha = num;
                this.PreventRecursion = true;
                decimal num2 = (decimal)num;
                this.AlphaUpDown.Value = num2;
                this.AlphaSlider.Value = this.Alpha;
                this.PreventRecursion = false;
                this.Update_HSV_Controls();
            }
        }

        public RGBAColorPicker(PriroNor.PrefsColorClass[] color_swatches)
        {
            // Marks a completed constructor; if any step throws, the finally block disposes the
            // form and the exception still propagates.
            bool flag = false;
            try
            {
                // Must run first: it creates the buttons that the array below and the swatch loop
                // rely on.
                this.InitializeComponent();
                this.ColorSwatches = color_swatches;
                this.PreventRecursion = false;
                this.MouseClicked = false;
                // Starts as opaque white; HSV (0, 0, 1) is the same color, so both representations
                // agree before any control is touched.
                this.Alpha = 255;
                this.Blue = 255;
                this.Green = 255;
                this.Red = 255;
                this.Hue = 0f;
                this.Saturation = 0f;
                this.Value = 1f;
                // Ordered 1..16 by name, which is row by row on the form, not the field
                // declaration order.
                this.ColorButtons = new System.Windows.Forms.Button[]
                {
                    this.ColorButton1,
                    this.ColorButton2,
                    this.ColorButton3,
                    this.ColorButton4,
                    this.ColorButton5,
                    this.ColorButton6,
                    this.ColorButton7,
                    this.ColorButton8,
                    this.ColorButton9,
                    this.ColorButton10,
                    this.ColorButton11,
                    this.ColorButton12,
                    this.ColorButton13,
                    this.ColorButton14,
                    this.ColorButton15,
                    this.ColorButton16
                };
                // A null array leaves every button at its designer red. Fewer than sixteen
                // swatches leave the rest red; more than sixteen index past ColorButtons and abort
                // construction.
                if (color_swatches != null)
                {
                    int i = 0;
                    int num = color_swatches.Length - 1;
                    int num2 = num;
                    for (int j = i; j <= num2; j++)
                    {
                        System.Drawing.Color color = color_swatches[j].Get_Color();
                        this.ColorButtons[j].BackColor = color;
                        // Border and hover/press colors match the fill, so only the selected
                        // button shows a visible (black) border.
                        this.ColorButtons[j].FlatAppearance.BorderColor = this.ColorButtons[j].BackColor;
                        this.ColorButtons[j].FlatAppearance.MouseDownBackColor = this.ColorButtons[j].BackColor;
                        this.ColorButtons[j].FlatAppearance.MouseOverBackColor = this.ColorButtons[j].BackColor;
                    }
                }
                // Button 1 starts selected so the copy buttons always have a target.
                this.SelectedButton = this.ColorButton1;
                this.SelectedButton.FlatAppearance.BorderColor = System.Drawing.Color.Black;
                flag = true;
            }
            finally
            {
                if (!flag)
                {
                    base.Dispose(true);
                }
            }
        }

        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions()]
        protected override void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
        {
            // The return inside try still runs the finally, so base.Dispose is called exactly once
            // on either path.
            if (disposing)
            {
                try
                {
                    this.ReleaseComponents();
                    return;
                }
                finally
                {
                    base.Dispose(disposing);
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Disposes the designer component container when one has been set.
        /// </summary>
        private void ReleaseComponents()
        {
            System.ComponentModel.Container components = this.components;
            if (components != null)
            {
                ((System.IDisposable)components).Dispose();
            }
        }

        /// <summary>
        /// Creates and lays out the controls and wires their events. The saturation/value panel is
        /// 255×255 pixels, the hue slider runs 0–360 with a tick every 60, and the alpha slider and
        /// all four up-downs run 0–255 (minimum left at the default 0). Every swatch button starts
        /// red and flat with a 2-pixel border and shares ColorButton_Click; OK and Cancel close the
        /// form with their DialogResult, and OK is the accept button.
        /// </summary>
        private void InitializeComponent()
        {
            this.SaturationBrightnessPanel = new System.Windows.Forms.Panel();
            this.HuePanel = new System.Windows.Forms.Panel();
            this.HueSlider = new System.Windows.Forms.TrackBar();
            this.AlphaPanel = new System.Windows.Forms.Panel();
            this.AlphaSlider = new System.Windows.Forms.TrackBar();
            this.RedLabel = new System.Windows.Forms.Label();
            this.GreenLabel = new System.Windows.Forms.Label();
            this.BlueLabel = new System.Windows.Forms.Label();
            this.AlphaLabel = new System.Windows.Forms.Label();
            this.RedUpDown = new PriroNor.AutoSelectingNumericUpDown();
            this.GreenUpDown = new PriroNor.AutoSelectingNumericUpDown();
            this.BlueUpDown = new PriroNor.AutoSelectingNumericUpDown();
            this.AlphaUpDown = new PriroNor.AutoSelectingNumericUpDown();
            this.CancelButton = new System.Windows.Forms.Button();
            this.OKButton = new System.Windows.Forms.Button();
            this.ColorButton1 = new System.Windows.Forms.Button();
            this.ColorButton2 = new System.Windows.Forms.Button();
            this.ColorButton3 = new System.Windows.Forms.Button();
            this.ColorButton4 = new System.Windows.Forms.Button();
            this.ColorButton14 = new System.Windows.Forms.Button();
            this.ColorButton13 = new System.Windows.Forms.Button();
            this.ColorButton8 = new System.Windows.Forms.Button();
            this.ColorButton7 = new System.Windows.Forms.Button();
            this.ColorButton6 = new System.Windows.Forms.Button();
            this.ColorButton5 = new System.Windows.Forms.Button();
            this.ColorButton15 = new System.Windows.Forms.Button();
            this.ColorButton12 = new System.Windows.Forms.Button();
            this.ColorButton11 = new System.Windows.Forms.Button();
            this.ColorButton10 = new System.Windows.Forms.Button();
            this.ColorButton9 = new System.Windows.Forms.Button();
            this.ColorButton16 = new System.Windows.Forms.Button();
            this.ColorToSwatchButton = new System.Windows.Forms.Button();
            this.SwatchToColorButton = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)this.HueSlider).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.AlphaSlider).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.RedUpDown).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.GreenUpDown).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.BlueUpDown).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.AlphaUpDown).BeginInit();
            base.SuspendLayout();
            this.SaturationBrightnessPanel.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.SaturationBrightnessPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.SaturationBrightnessPanel.Location = new System.Drawing.Point(12, 12);
            this.SaturationBrightnessPanel.Name = "SaturationBrightnessPanel";
            this.SaturationBrightnessPanel.Size = new System.Drawing.Size(255, 255);
            this.SaturationBrightnessPanel.TabIndex = 0;
            this.SaturationBrightnessPanel.Paint += new System.Windows.Forms.PaintEventHandler(this.SaturationBrightnessPanel_Paint);
            this.SaturationBrightnessPanel.MouseMove += new System.Windows.Forms.MouseEventHandler(this.SaturationBrightnessPanel_MouseMove);
            this.SaturationBrightnessPanel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.SaturationBrightnessPanel_MouseDown);
            this.SaturationBrightnessPanel.MouseUp += new System.Windows.Forms.MouseEventHandler(this.SaturationBrightnessPanel_MouseUp);
            this.HuePanel.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.HuePanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.HuePanel.Location = new System.Drawing.Point(282, 12);
            this.HuePanel.Name = "HuePanel";
            this.HuePanel.Size = new System.Drawing.Size(40, 255);
            this.HuePanel.TabIndex = 1;
            this.HuePanel.Paint += new System.Windows.Forms.PaintEventHandler(this.HuePanel_Paint);
            this.HueSlider.Location = new System.Drawing.Point(326, 1);
            this.HueSlider.Maximum = 360;
            this.HueSlider.Name = "HueSlider";
            this.HueSlider.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.HueSlider.Size = new System.Drawing.Size(45, 278);
            this.HueSlider.TabIndex = 14;
            this.HueSlider.TickFrequency = 60;
            this.HueSlider.TickStyle = System.Windows.Forms.TickStyle.TopLeft;
            this.HueSlider.ValueChanged += new System.EventHandler(this.HueSlider_ValueChanged);
            this.AlphaPanel.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.AlphaPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.AlphaPanel.Location = new System.Drawing.Point(377, 12);
            this.AlphaPanel.Name = "AlphaPanel";
            this.AlphaPanel.Size = new System.Drawing.Size(40, 255);
            this.AlphaPanel.TabIndex = 3;
            this.AlphaPanel.Paint += new System.Windows.Forms.PaintEventHandler(this.AlphaPanel_Paint);
            this.AlphaSlider.Location = new System.Drawing.Point(420, 1);
            this.AlphaSlider.Maximum = 255;
            this.AlphaSlider.Name = "AlphaSlider";
            this.AlphaSlider.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.AlphaSlider.Size = new System.Drawing.Size(45, 278);
            this.AlphaSlider.TabIndex = 4;
            this.AlphaSlider.TickFrequency = 32;
            this.AlphaSlider.TickStyle = System.Windows.Forms.TickStyle.TopLeft;
            this.AlphaSlider.ValueChanged += new System.EventHandler(this.AlphaSlider_ValueChanged);
            this.RedLabel.AutoSize = true;
            this.RedLabel.Location = new System.Drawing.Point(491, 20);
            this.RedLabel.Name = "RedLabel";
            this.RedLabel.Size = new System.Drawing.Size(27, 13);
            this.RedLabel.TabIndex = 5;
            this.RedLabel.Text = "Red";
            this.RedLabel.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            this.GreenLabel.AutoSize = true;
            this.GreenLabel.Location = new System.Drawing.Point(482, 47);
            this.GreenLabel.Name = "GreenLabel";
            this.GreenLabel.Size = new System.Drawing.Size(36, 13);
            this.GreenLabel.TabIndex = 6;
            this.GreenLabel.Text = "Green";
            this.GreenLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.BlueLabel.AutoSize = true;
            this.BlueLabel.Location = new System.Drawing.Point(490, 75);
            this.BlueLabel.Name = "BlueLabel";
            this.BlueLabel.Size = new System.Drawing.Size(28, 13);
            this.BlueLabel.TabIndex = 7;
            this.BlueLabel.Text = "Blue";
            this.BlueLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.AlphaLabel.AutoSize = true;
            this.AlphaLabel.Location = new System.Drawing.Point(484, 101);
            this.AlphaLabel.Name = "AlphaLabel";
            this.AlphaLabel.Size = new System.Drawing.Size(34, 13);
            this.AlphaLabel.TabIndex = 8;
            this.AlphaLabel.Text = "Alpha";
            this.RedUpDown.Location = new System.Drawing.Point(522, 18);
            this.RedUpDown.Maximum = new decimal(new int[]
            {
                255,
                0,
                0,
                0
            });
            this.RedUpDown.Name = "RedUpDown";
            this.RedUpDown.Size = new System.Drawing.Size(71, 20);
            this.RedUpDown.TabIndex = 9;
            this.RedUpDown.ValueChanged += new System.EventHandler(this.RedUpDown_ValueChanged);
            this.GreenUpDown.Location = new System.Drawing.Point(522, 45);
            this.GreenUpDown.Maximum = new decimal(new int[]
            {
                255,
                0,
                0,
                0
            });
            this.GreenUpDown.Name = "GreenUpDown";
            this.GreenUpDown.Size = new System.Drawing.Size(71, 20);
            this.GreenUpDown.TabIndex = 10;
            this.GreenUpDown.ValueChanged += new System.EventHandler(this.GreenUpDown_ValueChanged);
            this.BlueUpDown.Location = new System.Drawing.Point(522, 72);
            this.BlueUpDown.Maximum = new decimal(new int[]
            {
                255,
                0,
                0,
                0
            });
            this.BlueUpDown.Name = "BlueUpDown";
            this.BlueUpDown.Size = new System.Drawing.Size(71, 20);
            this.BlueUpDown.TabIndex = 11;
            this.BlueUpDown.ValueChanged += new System.EventHandler(this.BlueUpDown_ValueChanged);
            this.AlphaUpDown.Location = new System.Drawing.Point(522, 99);
            this.AlphaUpDown.Maximum = new decimal(new int[]
            {
                255,
                0,
                0,
                0
            });
            this.AlphaUpDown.Name = "AlphaUpDown";
            this.AlphaUpDown.Size = new System.Drawing.Size(71, 20);
            this.AlphaUpDown.TabIndex = 12;
            this.AlphaUpDown.ValueChanged += new System.EventHandler(this.AlphaUpDown_ValueChanged);
            this.CancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.CancelButton.Location = new System.Drawing.Point(93, 274);
            this.CancelButton.Name = "CancelButton";
            this.CancelButton.Size = new System.Drawing.Size(75, 23);
            this.CancelButton.TabIndex = 13;
            this.CancelButton.Text = "Cancel";
            this.CancelButton.UseVisualStyleBackColor = true;
            this.OKButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.OKButton.Location = new System.Drawing.Point(12, 274);
            this.OKButton.Name = "OKButton";
            this.OKButton.Size = new System.Drawing.Size(75, 23);
            this.OKButton.TabIndex = 1;
            this.OKButton.Text = "OK";
            this.OKButton.UseVisualStyleBackColor = true;
            this.ColorButton1.BackColor = System.Drawing.Color.Red;
            this.ColorButton1.FlatAppearance.BorderColor = System.Drawing.Color.Red;
            this.ColorButton1.FlatAppearance.BorderSize = 2;
            this.ColorButton1.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Red;
            this.ColorButton1.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Red;
            this.ColorButton1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ColorButton1.Location = new System.Drawing.Point(491, 134);
            this.ColorButton1.Name = "ColorButton1";
            this.ColorButton1.Size = new System.Drawing.Size(20, 20);
            this.ColorButton1.TabIndex = 15;
            this.ColorButton1.TabStop = false;
            this.ColorButton1.UseVisualStyleBackColor = false;
            this.ColorButton1.Click += new System.EventHandler(this.ColorButton_Click);
            this.ColorButton2.BackColor = System.Drawing.Color.Red;
            this.ColorButton2.FlatAppearance.BorderColor = System.Drawing.Color.Red;
            this.ColorButton2.FlatAppearance.BorderSize = 2;
            this.ColorButton2.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Red;
            this.ColorButton2.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Red;
            this.ColorButton2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ColorButton2.Location = new System.Drawing.Point(517, 134);
            this.ColorButton2.Name = "ColorButton2";
            this.ColorButton2.Size = new System.Drawing.Size(20, 20);
            this.ColorButton2.TabIndex = 16;
            this.ColorButton2.TabStop = false;
            this.ColorButton2.UseVisualStyleBackColor = false;
            this.ColorButton2.Click += new System.EventHandler(this.ColorButton_Click);
            this.ColorButton3.BackColor = System.Drawing.Color.Red;
            this.ColorButton3.FlatAppearance.BorderColor = System.Drawing.Color.Red;
            this.ColorButton3.FlatAppearance.BorderSize = 2;
            this.ColorButton3.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Red;
            this.ColorButton3.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Red;
            this.ColorButton3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ColorButton3.Location = new System.Drawing.Point(543, 134);
            this.ColorButton3.Name = "ColorButton3";
            this.ColorButton3.Size = new System.Drawing.Size(20, 20);
            this.ColorButton3.TabIndex = 17;
            this.ColorButton3.TabStop = false;
            this.ColorButton3.UseVisualStyleBackColor = false;
            this.ColorButton3.Click += new System.EventHandler(this.ColorButton_Click);
            this.ColorButton4.BackColor = System.Drawing.Color.Red;
            this.ColorButton4.FlatAppearance.BorderColor = System.Drawing.Color.Red;
            this.ColorButton4.FlatAppearance.BorderSize = 2;
            this.ColorButton4.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Red;
            this.ColorButton4.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Red;
            this.ColorButton4.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ColorButton4.Location = new System.Drawing.Point(569, 134);
            this.ColorButton4.Name = "ColorButton4";
            this.ColorButton4.Size = new System.Drawing.Size(20, 20);
            this.ColorButton4.TabIndex = 18;
            this.ColorButton4.TabStop = false;
            this.ColorButton4.UseVisualStyleBackColor = false;
            this.ColorButton4.Click += new System.EventHandler(this.ColorButton_Click);
            this.ColorButton14.BackColor = System.Drawing.Color.Red;
            this.ColorButton14.FlatAppearance.BorderColor = System.Drawing.Color.Red;
            this.ColorButton14.FlatAppearance.BorderSize = 2;
            this.ColorButton14.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Red;
            this.ColorButton14.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Red;
            this.ColorButton14.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ColorButton14.Location = new System.Drawing.Point(517, 212);
            this.ColorButton14.Name = "ColorButton14";
            this.ColorButton14.Size = new System.Drawing.Size(20, 20);
            this.ColorButton14.TabIndex = 19;
            this.ColorButton14.TabStop = false;
            this.ColorButton14.UseVisualStyleBackColor = false;
            this.ColorButton14.Click += new System.EventHandler(this.ColorButton_Click);
            this.ColorButton13.BackColor = System.Drawing.Color.Red;
            this.ColorButton13.FlatAppearance.BorderColor = System.Drawing.Color.Red;
            this.ColorButton13.FlatAppearance.BorderSize = 2;
            this.ColorButton13.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Red;
            this.ColorButton13.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Red;
            this.ColorButton13.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ColorButton13.Location = new System.Drawing.Point(491, 212);
            this.ColorButton13.Name = "ColorButton13";
            this.ColorButton13.Size = new System.Drawing.Size(20, 20);
            this.ColorButton13.TabIndex = 24;
            this.ColorButton13.TabStop = false;
            this.ColorButton13.UseVisualStyleBackColor = false;
            this.ColorButton13.Click += new System.EventHandler(this.ColorButton_Click);
            this.ColorButton8.BackColor = System.Drawing.Color.Red;
            this.ColorButton8.FlatAppearance.BorderColor = System.Drawing.Color.Red;
            this.ColorButton8.FlatAppearance.BorderSize = 2;
            this.ColorButton8.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Red;
            this.ColorButton8.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Red;
            this.ColorButton8.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ColorButton8.Location = new System.Drawing.Point(569, 160);
            this.ColorButton8.Name = "ColorButton8";
            this.ColorButton8.Size = new System.Drawing.Size(20, 20);
            this.ColorButton8.TabIndex = 23;
            this.ColorButton8.TabStop = false;
            this.ColorButton8.UseVisualStyleBackColor = false;
            this.ColorButton8.Click += new System.EventHandler(this.ColorButton_Click);
            this.ColorButton7.BackColor = System.Drawing.Color.Red;
            this.ColorButton7.FlatAppearance.BorderColor = System.Drawing.Color.Red;
            this.ColorButton7.FlatAppearance.BorderSize = 2;
            this.ColorButton7.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Red;
            this.ColorButton7.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Red;
            this.ColorButton7.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ColorButton7.Location = new System.Drawing.Point(543, 160);
            this.ColorButton7.Name = "ColorButton7";
            this.ColorButton7.Size = new System.Drawing.Size(20, 20);
            this.ColorButton7.TabIndex = 22;
            this.ColorButton7.TabStop = false;
            this.ColorButton7.UseVisualStyleBackColor = false;
            this.ColorButton7.Click += new System.EventHandler(this.ColorButton_Click);
            this.ColorButton6.BackColor = System.Drawing.Color.Red;
            this.ColorButton6.FlatAppearance.BorderColor = System.Drawing.Color.Red;
            this.ColorButton6.FlatAppearance.BorderSize = 2;
            this.ColorButton6.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Red;
            this.ColorButton6.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Red;
            this.ColorButton6.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ColorButton6.Location = new System.Drawing.Point(517, 160);
            this.ColorButton6.Name = "ColorButton6";
            this.ColorButton6.Size = new System.Drawing.Size(20, 20);
            this.ColorButton6.TabIndex = 21;
            this.ColorButton6.TabStop = false;
            this.ColorButton6.UseVisualStyleBackColor = false;
            this.ColorButton6.Click += new System.EventHandler(this.ColorButton_Click);
            this.ColorButton5.BackColor = System.Drawing.Color.Red;
            this.ColorButton5.FlatAppearance.BorderColor = System.Drawing.Color.Red;
            this.ColorButton5.FlatAppearance.BorderSize = 2;
            this.ColorButton5.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Red;
            this.ColorButton5.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Red;
            this.ColorButton5.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ColorButton5.Location = new System.Drawing.Point(491, 160);
            this.ColorButton5.Name = "ColorButton5";
            this.ColorButton5.Size = new System.Drawing.Size(20, 20);
            this.ColorButton5.TabIndex = 20;
            this.ColorButton5.TabStop = false;
            this.ColorButton5.UseVisualStyleBackColor = false;
            this.ColorButton5.Click += new System.EventHandler(this.ColorButton_Click);
            this.ColorButton15.BackColor = System.Drawing.Color.Red;
            this.ColorButton15.FlatAppearance.BorderColor = System.Drawing.Color.Red;
            this.ColorButton15.FlatAppearance.BorderSize = 2;
            this.ColorButton15.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Red;
            this.ColorButton15.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Red;
            this.ColorButton15.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ColorButton15.Location = new System.Drawing.Point(543, 212);
            this.ColorButton15.Name = "ColorButton15";
            this.ColorButton15.Size = new System.Drawing.Size(20, 20);
            this.ColorButton15.TabIndex = 29;
            this.ColorButton15.TabStop = false;
            this.ColorButton15.UseVisualStyleBackColor = false;
            this.ColorButton15.Click += new System.EventHandler(this.ColorButton_Click);
            this.ColorButton12.BackColor = System.Drawing.Color.Red;
            this.ColorButton12.FlatAppearance.BorderColor = System.Drawing.Color.Red;
            this.ColorButton12.FlatAppearance.BorderSize = 2;
            this.ColorButton12.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Red;
            this.ColorButton12.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Red;
            this.ColorButton12.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ColorButton12.Location = new System.Drawing.Point(569, 186);
            this.ColorButton12.Name = "ColorButton12";
            this.ColorButton12.Size = new System.Drawing.Size(20, 20);
            this.ColorButton12.TabIndex = 28;
            this.ColorButton12.TabStop = false;
            this.ColorButton12.UseVisualStyleBackColor = false;
            this.ColorButton12.Click += new System.EventHandler(this.ColorButton_Click);
            this.ColorButton11.BackColor = System.Drawing.Color.Red;
            this.ColorButton11.FlatAppearance.BorderColor = System.Drawing.Color.Red;
            this.ColorButton11.FlatAppearance.BorderSize = 2;
            this.ColorButton11.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Red;
            this.ColorButton11.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Red;
            this.ColorButton11.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ColorButton11.Location = new System.Drawing.Point(543, 186);
            this.ColorButton11.Name = "ColorButton11";
            this.ColorButton11.Size = new System.Drawing.Size(20, 20);
            this.ColorButton11.TabIndex = 27;
            this.ColorButton11.TabStop = false;
            this.ColorButton11.UseVisualStyleBackColor = false;
            this.ColorButton11.Click += new System.EventHandler(this.ColorButton_Click);
            this.ColorButton10.BackColor = System.Drawing.Color.Red;
            this.ColorButton10.FlatAppearance.BorderColor = System.Drawing.Color.Red;
            this.ColorButton10.FlatAppearance.BorderSize = 2;
            this.ColorButton10.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Red;
            this.ColorButton10.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Red;
            this.ColorButton10.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ColorButton10.Location = new System.Drawing.Point(517, 186);
            this.ColorButton10.Name = "ColorButton10";
            this.ColorButton10.Size = new System.Drawing.Size(20, 20);
            this.ColorButton10.TabIndex = 26;
            this.ColorButton10.TabStop = false;
            this.ColorButton10.UseVisualStyleBackColor = false;
            this.ColorButton10.Click += new System.EventHandler(this.ColorButton_Click);
            this.ColorButton9.BackColor = System.Drawing.Color.Red;
            this.ColorButton9.FlatAppearance.BorderColor = System.Drawing.Color.Red;
            this.ColorButton9.FlatAppearance.BorderSize = 2;
            this.ColorButton9.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Red;
            this.ColorButton9.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Red;
            this.ColorButton9.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ColorButton9.Location = new System.Drawing.Point(491, 186);
            this.ColorButton9.Name = "ColorButton9";
            this.ColorButton9.Size = new System.Drawing.Size(20, 20);
            this.ColorButton9.TabIndex = 25;
            this.ColorButton9.TabStop = false;
            this.ColorButton9.UseVisualStyleBackColor = false;
            this.ColorButton9.Click += new System.EventHandler(this.ColorButton_Click);
            this.ColorButton16.BackColor = System.Drawing.Color.Red;
            this.ColorButton16.FlatAppearance.BorderColor = System.Drawing.Color.Red;
            this.ColorButton16.FlatAppearance.BorderSize = 2;
            this.ColorButton16.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Red;
            this.ColorButton16.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Red;
            this.ColorButton16.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ColorButton16.Location = new System.Drawing.Point(569, 212);
            this.ColorButton16.Name = "ColorButton16";
            this.ColorButton16.Size = new System.Drawing.Size(20, 20);
            this.ColorButton16.TabIndex = 30;
            this.ColorButton16.TabStop = false;
            this.ColorButton16.UseVisualStyleBackColor = false;
            this.ColorButton16.Click += new System.EventHandler(this.ColorButton_Click);
            this.ColorToSwatchButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.ColorToSwatchButton.Location = new System.Drawing.Point(491, 245);
            this.ColorToSwatchButton.Name = "ColorToSwatchButton";
            this.ColorToSwatchButton.Size = new System.Drawing.Size(98, 23);
            this.ColorToSwatchButton.TabIndex = 32;
            this.ColorToSwatchButton.Text = "Color to Swatch";
            this.ColorToSwatchButton.UseVisualStyleBackColor = true;
            this.ColorToSwatchButton.Click += new System.EventHandler(this.ColorToSwatchButton_Click);
            this.SwatchToColorButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.SwatchToColorButton.Location = new System.Drawing.Point(491, 274);
            this.SwatchToColorButton.Name = "SwatchToColorButton";
            this.SwatchToColorButton.Size = new System.Drawing.Size(98, 23);
            this.SwatchToColorButton.TabIndex = 33;
            this.SwatchToColorButton.Text = "Swatch to Color";
            this.SwatchToColorButton.UseVisualStyleBackColor = true;
            this.SwatchToColorButton.Click += new System.EventHandler(this.SwatchToColorButton_Click);
            this.AcceptButton = this.OKButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(612, 309);
            base.Controls.Add(this.SwatchToColorButton);
            base.Controls.Add(this.ColorToSwatchButton);
            base.Controls.Add(this.ColorButton16);
            base.Controls.Add(this.ColorButton15);
            base.Controls.Add(this.ColorButton12);
            base.Controls.Add(this.ColorButton11);
            base.Controls.Add(this.ColorButton10);
            base.Controls.Add(this.ColorButton9);
            base.Controls.Add(this.ColorButton13);
            base.Controls.Add(this.ColorButton8);
            base.Controls.Add(this.ColorButton7);
            base.Controls.Add(this.ColorButton6);
            base.Controls.Add(this.ColorButton5);
            base.Controls.Add(this.ColorButton14);
            base.Controls.Add(this.ColorButton4);
            base.Controls.Add(this.ColorButton3);
            base.Controls.Add(this.ColorButton2);
            base.Controls.Add(this.ColorButton1);
            base.Controls.Add(this.OKButton);
            base.Controls.Add(this.CancelButton);
            base.Controls.Add(this.AlphaUpDown);
            base.Controls.Add(this.BlueUpDown);
            base.Controls.Add(this.GreenUpDown);
            base.Controls.Add(this.RedUpDown);
            base.Controls.Add(this.AlphaLabel);
            base.Controls.Add(this.BlueLabel);
            base.Controls.Add(this.GreenLabel);
            base.Controls.Add(this.RedLabel);
            base.Controls.Add(this.AlphaSlider);
            base.Controls.Add(this.AlphaPanel);
            base.Controls.Add(this.HueSlider);
            base.Controls.Add(this.HuePanel);
            base.Controls.Add(this.SaturationBrightnessPanel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "RGBAColorPicker";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "RGBAColorPicker";
            ((System.ComponentModel.ISupportInitialize)this.HueSlider).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.AlphaSlider).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.RedUpDown).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.GreenUpDown).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.BlueUpDown).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.AlphaUpDown).EndInit();
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        /// <summary>
        /// RGB to HSV for inputs in 0–1: v is the largest channel, s the spread divided by it, and
        /// h the angle in degrees. Example r=1, g=0.5, b=0: max 1, min 0, delta 1, red is max,
        /// h=(0.5−0)/1=0.5, giving 30°, with s=1 and v=1.
        /// </summary>
        private unsafe void RGBtoHSV(float r, float g, float b, float* h, float* s, float* v)
        {
            float min = r;
            if (g < r)
            {
                min = g;
            }
            if (b < min)
            {
                min = b;
            }
            float max = r;
            if (g > r)
            {
                max = g;
            }
            if (b > max)
            {
                max = b;
            }
            *v = max;
            float delta = (float)((double)max - (double)min);
            // Near-grey colors (channels within 0.0001 of each other) get s=0 and h=−1 as a no-hue
            // marker; for non-negative inputs this also keeps max above zero for the division
            // below.
            if (delta < 0.0001f)
            {
                *s = 0f;
                *h = -1f;
            }
            else
            {
                *s = (float)((double)delta / (double)max);
                // The largest channel picks the sector offset 0, 2 or 4; ties go to red first,
                // then green.
                if (r == max)
                {
                    *h = (float)(((double)g - (double)b) / (double)delta);
                }
                else
                {
                    if (g == max)
                    {
                        *h = (float)(((double)b - (double)r) / (double)delta + 2.0);
                    }
                    else
                    {
                        *h = (float)(((double)r - (double)g) / (double)delta + 4.0);
                    }
                }
                float degrees = (float)((double)*h * 60.0);
                *h = degrees;
                // Red-dominant colors with b>g give a negative angle: r=1, g=0, b=0.5 gives
                // −0.5×60 = −30, wrapped to 330.
                if (degrees < 0f)
                {
                    *h = degrees + (float)360.0;
                }
            }
        }

        /// <summary>
        /// Inverse of RGBtoHSV: h in degrees, s and v in 0–1, outputs in 0–1.
        /// </summary>
        private unsafe void HSVtoRGB(float* r, float* g, float* b, float h, float s, float v)
        {
            // No saturation means grey, so hue is ignored, including the −1 no-hue marker.
            if (s == 0f)
            {
                *b = v;
                *g = v;
                *r = v;
            }
            else
            {
                // Only one wrap is applied, so 360 (hue slider at its bottom) becomes 0, while 720
                // or more stays high and falls into the default case.
                if (h >= (float)360.0)
                {
                    h -= (float)360.0;
                }
                h = (float)(h / 60.0);
                // num is the sector 0–5 and num2 the fraction within it; num3, num4 and num5 are
                // the low, falling and rising channel levels. Example h=30, s=1, v=1: h=0.5,
                // sector 0, fraction 0.5, num3=0, num4=0.5, num5=0.5, giving r=1, g=0.5, b=0,
                // which matches the RGBtoHSV example.
                int num = (int)h;
                float num2 = (float)((double)h - (double)num);
                float num3 = (float)((1.0 - (double)s) * (double)v);
                float num4 = (float)((1.0 - (double)s * (double)num2) * (double)v);
                float num5 = (float)((1.0 - (1.0 - (double)num2) * (double)s) * (double)v);
                switch (num)
                {
                    case 0:
                        *r = v;
                        *g = num5;
                        *b = num3;
                        break;
                    case 1:
                        *r = num4;
                        *g = v;
                        *b = num3;
                        break;
                    case 2:
                        *r = num3;
                        *g = v;
                        *b = num5;
                        break;
                    case 3:
                        *r = num3;
                        *g = num4;
                        *b = v;
                        break;
                    case 4:
                        *r = num5;
                        *g = num3;
                        *b = v;
                        break;
                    // Sector 5 (300° up to 360°), and any sector number outside 0–4.
                    default:
                        *r = v;
                        *g = num3;
                        *b = num4;
                        break;
                }
            }
        }

        /// <summary>
        /// The Green, Blue and Red handlers copy their spinner into the field and refresh the HSV
        /// side; the up-down's 0–255 range keeps the cast within the channel range.
        /// </summary>
        private void GreenUpDown_ValueChanged(object sender, System.EventArgs e)
        {
            decimal value = this.GreenUpDown.Value;
            this.Green = unchecked((int)value);
            this.Update_HSV_Controls();
        }

        private void BlueUpDown_ValueChanged(object sender, System.EventArgs e)
        {
            decimal value = this.BlueUpDown.Value;
            this.Blue = unchecked((int)value);
            this.Update_HSV_Controls();
        }

        private void RedUpDown_ValueChanged(object sender, System.EventArgs e)
        {
            decimal value = this.RedUpDown.Value;
            this.Red = unchecked((int)value);
            this.Update_HSV_Controls();
        }

        /// <summary>
        /// Alpha does not touch HSV; it is only mirrored into the slider. That raises
        /// AlphaSlider_ValueChanged, which writes back the same number, and the exchange stops
        /// because neither control raises ValueChanged for an unchanged value.
        /// </summary>
        private void AlphaUpDown_ValueChanged(object sender, System.EventArgs e)
        {
            decimal value = this.AlphaUpDown.Value;
            this.Alpha = unchecked((int)value);
            this.AlphaSlider.Value = (int)this.AlphaUpDown.Value;
        }

        /// <summary>
        /// Mirrors the slider into the field and the up-down; see AlphaUpDown_ValueChanged for why
        /// this does not loop.
        /// </summary>
        private void AlphaSlider_ValueChanged(object sender, System.EventArgs e)
        {
            this.Alpha = this.AlphaSlider.Value;
            decimal value = unchecked((decimal)this.AlphaSlider.Value);
            this.AlphaUpDown.Value = value;
        }

        private void HueSlider_ValueChanged(object sender, System.EventArgs e)
        {
            if (!this.PreventRecursion)
            {
                // The vertical slider has its minimum at the bottom, so the value is inverted: the
                // top (360) gives hue 0, 300 gives 60, and the bottom (0) gives 360, which
                // HSVtoRGB wraps to 0.
                this.Hue = (float)this.HueSlider.Maximum - (float)this.HueSlider.Value;
                this.Update_RGB_Controls();
                // The whole panel is redrawn because every pixel of the gradient depends on hue.
                // Arguments are top, bottom, left, right.
                this.SaturationBrightnessPanel_Do_Paint(0, this.SaturationBrightnessPanel.Height, 0, this.SaturationBrightnessPanel.Width);
            }
        }

        /// <summary>
        /// Draws the given edges (not sizes) straight onto the panel through CreateGraphics, then
        /// the marker, then the alpha strip.
        /// </summary>
        private unsafe void SaturationBrightnessPanel_Do_Paint(int clip_top, int clip_bottom, int clip_left, int clip_right)
        {
            System.Drawing.Graphics graphics = this.SaturationBrightnessPanel.CreateGraphics();
            // Make_HSV_Bitmap returns a native buffer covering only the clip area at 4 bytes per
            // pixel; it is released with FreeHGlobal at the end.
            uint* ptr = this.Make_HSV_Bitmap(this.Hue, clip_top, clip_left, clip_right, clip_bottom, this.SaturationBrightnessPanel.Width, this.SaturationBrightnessPanel.Height);
            int width = clip_right - clip_left;
            System.Drawing.Imaging.PixelFormat pixelFormat = System.Drawing.Imaging.PixelFormat.Format32bppRgb;
            System.IntPtr ptr2 = (System.IntPtr)ptr;
            // The Bitmap wraps the buffer with stride width×4 and does not own it, so it must be
            // disposed before the buffer is freed; the order of Dispose and FreeHGlobal below
            // matters.
            System.Drawing.Bitmap bitmap = new System.Drawing.Bitmap(width, clip_bottom - clip_top, width * 4, pixelFormat, ptr2);
            System.Drawing.Point point = new System.Drawing.Point(clip_left, clip_top);
            graphics.DrawImageUnscaled(bitmap, point);
            bitmap.Dispose();
            // Marker x = W×S, and y = H − H×V because value grows upward. Example on the 255-pixel
            // panel with S=0.5, V=1: the marker lands at (127, 0).
            int marker_x = (int)((float)this.SaturationBrightnessPanel.Width * this.Saturation);
            int value_height = (int)((float)this.SaturationBrightnessPanel.Height * this.Value);
            int marker_y = this.SaturationBrightnessPanel.Height - value_height;
            System.Drawing.Color white = System.Drawing.Color.White;
            // Three rings of radius 3, 4 and 5 in white, black and white, so at least one ring
            // contrasts with any background.
            using (System.Drawing.Pen pen = new System.Drawing.Pen(white)) graphics.DrawEllipse(pen, marker_x - 3, marker_y - 3, 6, 6);
            System.Drawing.Color black = System.Drawing.Color.Black;
            using (System.Drawing.Pen pen2 = new System.Drawing.Pen(black)) graphics.DrawEllipse(pen2, marker_x - 4, marker_y - 4, 8, 8);
            System.Drawing.Color white2 = System.Drawing.Color.White;
            using (System.Drawing.Pen pen3 = new System.Drawing.Pen(white2)) graphics.DrawEllipse(pen3, marker_x - 5, marker_y - 5, 10, 10);
            graphics.Dispose();
            // The alpha strip is repainted over its full area after every saturation/value redraw.
            this.AlphaPanel_Do_Paint(0, this.AlphaPanel.Bottom, 0, this.AlphaPanel.Right);
            System.Runtime.InteropServices.Marshal.FreeHGlobal(ptr2);
        }

        /// <summary>
        /// An empty clip rectangle falls back to the whole panel. Right and Bottom go into the
        /// width and height variables because Do_Paint takes edges, not sizes.
        /// </summary>
        private void SaturationBrightnessPanel_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
            int height = this.SaturationBrightnessPanel.Height;
            int width = this.SaturationBrightnessPanel.Width;
            int left = 0;
            int top = 0;
            if (e.ClipRectangle.Width != 0 && e.ClipRectangle.Height != 0)
            {
                left = e.ClipRectangle.Left;
                top = e.ClipRectangle.Top;
                width = e.ClipRectangle.Right;
                height = e.ClipRectangle.Bottom;
            }
            this.SaturationBrightnessPanel_Do_Paint(top, height, left, width);
        }

        private void AlphaPanel_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
            this.AlphaPanel_Do_Paint(e.ClipRectangle.Top, e.ClipRectangle.Bottom, e.ClipRectangle.Left, e.ClipRectangle.Right);
        }

        /// <summary>
        /// Starts the drag and handles the press point at once, so a click without any motion still
        /// moves the marker.
        /// </summary>
        private void SaturationBrightnessPanel_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            this.MouseClicked = true;
            this.SaturationBrightnessPanel_MouseMove(sender, e);
        }

        private void SaturationBrightnessPanel_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (System.Windows.Forms.MouseButtons.Left == e.Button && this.MouseClicked)
            {
                // Invalidates the 16×16 square around the old marker (the outer ring spans about
                // 11 pixels) so the next paint erases it by redrawing the gradient there.
                int num = (int)((float)this.SaturationBrightnessPanel.Width * this.Saturation);
                int num2 = (int)((float)this.SaturationBrightnessPanel.Height * this.Value);
                int num3 = this.SaturationBrightnessPanel.Height - num2;
                System.Drawing.Rectangle rectangle = new System.Drawing.Rectangle(num - 8, num3 - 8, 16, 16);
                this.SaturationBrightnessPanel.Invalidate(rectangle);
                // Reads the screen cursor instead of e.Location, then clamps it into 0..Width and
                // 0..Height, so dragging outside the panel pins S and V at 0 or 1.
                System.Drawing.Point mousePosition = System.Windows.Forms.Control.MousePosition;
                System.Drawing.Point point = this.SaturationBrightnessPanel.PointToClient(mousePosition);
                if (point.X > this.SaturationBrightnessPanel.Width)
                {
                    point.X = this.SaturationBrightnessPanel.Width;
                }
                else
                {
                    if (point.X < 0)
                    {
                        point.X = 0;
                    }
                }
                if (point.Y > this.SaturationBrightnessPanel.Height)
                {
                    point.Y = this.SaturationBrightnessPanel.Height;
                }
                else
                {
                    if (point.Y < 0)
                    {
                        point.Y = 0;
                    }
                }
                // Skips work when the clamped point equals the last one. Because the fields are
                // static, a first press at the last recorded point, even one from another picker
                // instance, changes nothing.
                if (LastMouseX != point.X || LastMouseY != point.Y)
                {
                    LastMouseX = point.X;
                    LastMouseY = point.Y;
                    double num4 = (double)point.X;
                    // Example on the 255×255 panel: point (51, 204) gives S = 51/255 = 0.2 and V =
                    // (255−204)/255 = 0.2.
                    this.Saturation = (float)(num4 / (float)this.SaturationBrightnessPanel.Width);
                    double num5 = (double)(this.SaturationBrightnessPanel.Height - point.Y);
                    this.Value = (float)(num5 / (float)this.SaturationBrightnessPanel.Height);
                    num = (int)((float)this.SaturationBrightnessPanel.Width * this.Saturation);
                    num2 = (int)((float)this.SaturationBrightnessPanel.Height * this.Value);
                    num3 = this.SaturationBrightnessPanel.Height - num2;
                    // The new marker area is invalidated too, so the paint handler draws the
                    // marker at its new spot.
                    rectangle = new System.Drawing.Rectangle(num - 8, num3 - 8, 16, 16);
                    this.SaturationBrightnessPanel.Invalidate(rectangle);
                    this.Update_RGB_Controls();
                }
            }
        }

        /// <summary>
        /// On release, the RGB side is refreshed once more and the alpha strip is repainted.
        /// </summary>
        private void SaturationBrightnessPanel_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            this.Update_RGB_Controls();
            this.AlphaPanel.Invalidate();
        }

        /// <summary>
        /// Resets every border to its own fill, which hides it, then gives the clicked button a
        /// black border. All buttons wired to this handler are Buttons, so the cast holds.
        /// </summary>
        private void ColorButton_Click(object sender, System.EventArgs e)
        {
            int i = 0;
            int num = this.ColorButtons.Length - 1;
            int num2 = num;
            for (int j = i; j <= num2; j++)
            {
                this.ColorButtons[j].FlatAppearance.BorderColor = this.ColorButtons[j].BackColor;
            }
            this.SelectedButton = (System.Windows.Forms.Button)sender;
            this.SelectedButton.FlatAppearance.BorderColor = System.Drawing.Color.Black;
        }

        private void ColorToSwatchButton_Click(object sender, System.EventArgs e)
        {
            // Stores the current color, alpha included, in the selected button and its hover/press
            // colors; the border stays black as the selection mark.
            this.SelectedButton.BackColor = System.Drawing.Color.FromArgb(this.Alpha, this.Red, this.Green, this.Blue);
            this.SelectedButton.FlatAppearance.MouseDownBackColor = this.SelectedButton.BackColor;
            this.SelectedButton.FlatAppearance.MouseOverBackColor = this.SelectedButton.BackColor;
            // Every swatch receives its button's color through Set_Color, not just the changed
            // one. This happens right away, whether the dialog later ends with OK or Cancel.
            if (this.ColorSwatches != null)
            {
                int i = 0;
                int num = this.ColorSwatches.Length - 1;
                int num2 = num;
                for (int j = i; j <= num2; j++)
                {
                    this.ColorSwatches[j].Set_Color(this.ColorButtons[j].BackColor);
                }
            }
        }

        private void SwatchToColorButton_Click(object sender, System.EventArgs e)
        {
            // Loads the selected swatch through the up-downs; each one whose number changes raises
            // its handler, which stores the field and, for alpha, moves the slider.
            this.PreventRecursion = true;
            this.RedUpDown.Value = (decimal)this.SelectedButton.BackColor.R;
            this.GreenUpDown.Value = (decimal)this.SelectedButton.BackColor.G;
            this.BlueUpDown.Value = (decimal)this.SelectedButton.BackColor.B;
            this.AlphaUpDown.Value = (decimal)this.SelectedButton.BackColor.A;
            this.PreventRecursion = false;
            // A final HSV refresh covers the case where no up-down changed, so none of their
            // handlers ran.
            this.Update_HSV_Controls();
        }
    }
}
