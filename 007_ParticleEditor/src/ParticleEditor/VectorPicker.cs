/*
 * Lets the user pick a 3D direction as two angles in radians: Direction, around the x-y plane, and
 * Altitude, above or below it. set_Vector turns a vector into the two angles, and get_Vector turns
 * them back through Calc_Vector. Sliders, up-downs and the disabled x/y/z boxes all show those two
 * fields. Each change handler writes the angles and then refreshes the other controls, with
 * PreventRecursion raised while the code itself assigns control values. Activated rebuilds every
 * control from the angles, so set_Vector belongs before the dialog is shown.
 */
namespace ParticleEditor
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Resources;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;
    using PriroNor;

    public partial class VectorPicker : Form
    {
        /// <summary>
        /// Radians; after set_Vector it lies in [-π, π], and Update_Sliders moves a negative value
        /// up by 2π.
        /// </summary>
        private float Direction;

        /// <summary>
        /// Radians; Atan2 with a non-negative second argument keeps it within [-π/2, π/2].
        /// </summary>
        private float Altitude;

        /// <summary>
        /// Raised by Update_Sliders and Update_UpDowns while they assign values, so the
        /// ValueChanged handlers ignore changes the code makes itself and don't loop.
        /// </summary>
        private bool PreventRecursion;

        private ToolTip MasterToolTip;

        private Panel VectorPanel;

        private Label DirectionHelpLabel;

        private TextBox XTextBox;

        private TextBox YTextBox;

        private TextBox ZTextBox;

        private AutoSelectingNumericUpDown AltitudeUpDown;

        private AutoSelectingNumericUpDown DirectionUpDown;

        private TrackBar AltitudeSlider;

        private TrackBar DirectionSlider;

        private Button OKButton;

        private new Button CancelButton;

        private Label XLabel;

        private Label YLabel;

        private Label ZLabel;

        private Label AltitudeLabel;

        private Label DirectionLabel;

        private Container components;

        private void DisposeComponents()
        {
            if (this.components != null)
            {
                this.components.Dispose();
            }
            if (this.MasterToolTip != null)
            {
                this.MasterToolTip.Dispose();
            }
        }

        private void InitializeComponent()
        {
            Size size;
            SizeF eff;
            Point point;
            Point point1;
            Size size3;
            Point point2;
            Size size4;
            Point point3;
            Point point4;
            Size size6;
            Point point5;
            Size size7;
            Point point6;
            Size size8;
            Point point7;
            Size size9;
            Point point8;
            Size size10;
            Point point9;
            Size size11;
            Point point10;
            Size size12;
            Point point11;
            Size size13;
            Point point12;
            Size size14;
            Size size15;
            Size size16;
            Point point13;
            Size size17;
            Point point14;
            Point point15;
            Size size19;
            Size size20;
            this.VectorPanel = new Panel();
            this.AltitudeUpDown = new AutoSelectingNumericUpDown();
            this.DirectionUpDown = new AutoSelectingNumericUpDown();
            this.AltitudeSlider = new TrackBar();
            this.DirectionSlider = new TrackBar();
            this.OKButton = new Button();
            this.CancelButton = new Button();
            this.XLabel = new Label();
            this.YLabel = new Label();
            this.ZLabel = new Label();
            this.AltitudeLabel = new Label();
            this.DirectionLabel = new Label();
            this.XTextBox = new TextBox();
            this.YTextBox = new TextBox();
            this.ZTextBox = new TextBox();
            this.DirectionHelpLabel = new Label();
            ((ISupportInitialize)this.AltitudeUpDown).BeginInit();
            ((ISupportInitialize)this.DirectionUpDown).BeginInit();
            ((ISupportInitialize)this.AltitudeSlider).BeginInit();
            ((ISupportInitialize)this.DirectionSlider).BeginInit();
            this.SuspendLayout();
            Color activeCaptionText = SystemColors.ActiveCaptionText;
            this.VectorPanel.BackColor = activeCaptionText;
            this.VectorPanel.BorderStyle = BorderStyle.Fixed3D;
            point = new Point(12, 12);
            this.VectorPanel.Location = point;
            this.VectorPanel.Name = "VectorPanel";
            size15 = new Size(275, 275);
            this.VectorPanel.Size = size15;
            this.VectorPanel.TabIndex = 0;
            this.VectorPanel.Paint += new PaintEventHandler(this.VectorPanel_Paint);
            this.AltitudeUpDown.DecimalPlaces = 2;
            point1 = new Point(407, 130);
            this.AltitudeUpDown.Location = point1;
            int[] numArray = new int[] { 90, 0, 0, 0 };
            this.AltitudeUpDown.Maximum = new decimal(numArray);
            int[] numArray1 = new int[] { 90, 0, 0, Int32.MinValue };
            this.AltitudeUpDown.Minimum = new decimal(numArray1);
            this.AltitudeUpDown.Name = "AltitudeUpDown";
            size13 = new Size(81, 20);
            this.AltitudeUpDown.Size = size13;
            this.AltitudeUpDown.TabIndex = 4;
            int[] numArray2 = new int[] { 90, 0, 0, Int32.MinValue };
            this.AltitudeUpDown.Value = new decimal(numArray2);
            this.AltitudeUpDown.ValueChanged += new EventHandler(this.AltitudeUpDown_ValueChanged);
            this.DirectionUpDown.DecimalPlaces = 2;
            point2 = new Point(407, 157);
            this.DirectionUpDown.Location = point2;
            int[] numArray3 = new int[] { 360, 0, 0, 0 };
            this.DirectionUpDown.Maximum = new decimal(numArray3);
            this.DirectionUpDown.Name = "DirectionUpDown";
            size14 = new Size(82, 20);
            this.DirectionUpDown.Size = size14;
            this.DirectionUpDown.TabIndex = 5;
            this.DirectionUpDown.ValueChanged += new EventHandler(this.DirectionUpDown_ValueChanged);
            point3 = new Point(303, 12);
            this.AltitudeSlider.Location = point3;
            this.AltitudeSlider.Maximum = 180;
            this.AltitudeSlider.Name = "AltitudeSlider";
            this.AltitudeSlider.Orientation = Orientation.Vertical;
            size12 = new Size(45, 275);
            this.AltitudeSlider.Size = size12;
            this.AltitudeSlider.TabIndex = 6;
            this.AltitudeSlider.TickFrequency = 45;
            this.AltitudeSlider.TickStyle = TickStyle.TopLeft;
            this.AltitudeSlider.ValueChanged += new EventHandler(this.AltitudeSlider_ValueChanged);
            point4 = new Point(13, 294);
            this.DirectionSlider.Location = point4;
            this.DirectionSlider.Maximum = 360;
            this.DirectionSlider.Name = "DirectionSlider";
            size11 = new Size(274, 45);
            this.DirectionSlider.Size = size11;
            this.DirectionSlider.TabIndex = 7;
            this.DirectionSlider.TickFrequency = 45;
            this.DirectionSlider.TickStyle = TickStyle.TopLeft;
            this.DirectionSlider.Value = 360;
            this.DirectionSlider.ValueChanged += new EventHandler(this.DirectionSlider_ValueChanged);
            this.OKButton.DialogResult = DialogResult.OK;
            point5 = new Point(407, 204);
            this.OKButton.Location = point5;
            this.OKButton.Name = "OKButton";
            size10 = new Size(75, 23);
            this.OKButton.Size = size10;
            this.OKButton.TabIndex = 8;
            this.OKButton.Text = "OK";
            this.OKButton.UseVisualStyleBackColor = true;
            this.CancelButton.DialogResult = DialogResult.Cancel;
            point6 = new Point(407, 234);
            this.CancelButton.Location = point6;
            this.CancelButton.Name = "CancelButton";
            size9 = new Size(75, 23);
            this.CancelButton.Size = size9;
            this.CancelButton.TabIndex = 9;
            this.CancelButton.Text = "Cancel";
            this.CancelButton.UseVisualStyleBackColor = true;
            this.XLabel.AutoSize = true;
            point7 = new Point(380, 18);
            this.XLabel.Location = point7;
            this.XLabel.Name = "XLabel";
            size7 = new Size(14, 13);
            this.XLabel.Size = size7;
            this.XLabel.TabIndex = 10;
            this.XLabel.Text = "X";
            this.YLabel.AutoSize = true;
            point8 = new Point(380, 45);
            this.YLabel.Location = point8;
            this.YLabel.Name = "YLabel";
            size6 = new Size(14, 13);
            this.YLabel.Size = size6;
            this.YLabel.TabIndex = 11;
            this.YLabel.Text = "Y";
            this.ZLabel.AutoSize = true;
            point9 = new Point(380, 72);
            this.ZLabel.Location = point9;
            this.ZLabel.Name = "ZLabel";
            size4 = new Size(14, 13);
            this.ZLabel.Size = size4;
            this.ZLabel.TabIndex = 12;
            this.ZLabel.Text = "Z";
            this.AltitudeLabel.AutoSize = true;
            point10 = new Point(362, 132);
            this.AltitudeLabel.Location = point10;
            this.AltitudeLabel.Name = "AltitudeLabel";
            size3 = new Size(42, 13);
            this.AltitudeLabel.Size = size3;
            this.AltitudeLabel.TabIndex = 13;
            this.AltitudeLabel.Text = "Altitude";
            this.DirectionLabel.AutoSize = true;
            point11 = new Point(355, 159);
            this.DirectionLabel.Location = point11;
            this.DirectionLabel.Name = "DirectionLabel";
            size = new Size(49, 13);
            this.DirectionLabel.Size = size;
            this.DirectionLabel.TabIndex = 14;
            this.DirectionLabel.Text = "Direction";
            this.XTextBox.Enabled = false;
            point12 = new Point(407, 16);
            this.XTextBox.Location = point12;
            this.XTextBox.Name = "XTextBox";
            size8 = new Size(82, 20);
            this.XTextBox.Size = size8;
            this.XTextBox.TabIndex = 15;
            this.XTextBox.Text = "0.0";
            this.YTextBox.Enabled = false;
            point13 = new Point(407, 43);
            this.YTextBox.Location = point13;
            this.YTextBox.Name = "YTextBox";
            size16 = new Size(82, 20);
            this.YTextBox.Size = size16;
            this.YTextBox.TabIndex = 16;
            this.YTextBox.Text = "0.0";
            this.ZTextBox.Enabled = false;
            point14 = new Point(407, 70);
            this.ZTextBox.Location = point14;
            this.ZTextBox.Name = "ZTextBox";
            size17 = new Size(82, 20);
            this.ZTextBox.Size = size17;
            this.ZTextBox.TabIndex = 17;
            this.ZTextBox.Text = "-1.0";
            point15 = new Point(358, 271);
            this.DirectionHelpLabel.Location = point15;
            this.DirectionHelpLabel.Name = "DirectionHelpLabel";
            size19 = new Size(130, 61);
            this.DirectionHelpLabel.Size = size19;
            this.DirectionHelpLabel.TabIndex = 18;
            this.DirectionHelpLabel.Text = "Note: Vector direction is from the center outwards.";
            this.AcceptButton = this.OKButton;
            eff = new SizeF(6f, 13f);
            this.AutoScaleDimensions = eff;
            this.AutoScaleMode = AutoScaleMode.Font;
            size20 = new Size(505, 341);
            this.ClientSize = size20;
            this.Controls.Add(this.DirectionHelpLabel);
            this.Controls.Add(this.ZTextBox);
            this.Controls.Add(this.YTextBox);
            this.Controls.Add(this.XTextBox);
            this.Controls.Add(this.DirectionLabel);
            this.Controls.Add(this.AltitudeLabel);
            this.Controls.Add(this.ZLabel);
            this.Controls.Add(this.YLabel);
            this.Controls.Add(this.XLabel);
            this.Controls.Add(this.CancelButton);
            this.Controls.Add(this.OKButton);
            this.Controls.Add(this.DirectionSlider);
            this.Controls.Add(this.AltitudeSlider);
            this.Controls.Add(this.DirectionUpDown);
            this.Controls.Add(this.AltitudeUpDown);
            this.Controls.Add(this.VectorPanel);
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.Name = "VectorPicker";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "VectorPicker";
            this.Activated += new EventHandler(this.VectorPicker_Activated);
            ((ISupportInitialize)this.AltitudeUpDown).EndInit();
            ((ISupportInitialize)this.DirectionUpDown).EndInit();
            ((ISupportInitialize)this.AltitudeSlider).EndInit();
            ((ISupportInitialize)this.DirectionSlider).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Writes into the caller's buffer, which must hold three floats, and returns the same
        /// pointer.
        /// </summary>
        public unsafe Vector3* get_Vector(Vector3* a)
        {
            this.Calc_Vector(a, this.Direction, this.Altitude);
            return a;
        }

        /// <summary>
        /// Only reads v. A zero vector gives 0 for both angles, since Atan2(0, 0) is 0.
        /// </summary>
        public unsafe void set_Vector(Vector3* v)
        {
            this.Direction = this.Calc_Direction(v);
            this.Altitude = this.Calc_Altitude(v);
        }

        /// <summary>
        /// Scales by 100 px from the panel centre: x goes right, z goes up, and y goes up at half
        /// scale. For example, (0,0,1) maps 100 px above the centre and (0,1,0) maps 50 px above
        /// it.
        /// </summary>
        private unsafe Point Project(Vector3* v)
        {
            Point point;
            float half_width = (float)this.VectorPanel.Width * 0.5f;
            float half_height = (float)this.VectorPanel.Height * 0.5f;
            // Floats 0, 1 and 2 of the Vector3 are read as x, y and z (4/4 and 8/4 are float
            // indices 1 and 2).
            float x = *(float*)v;
            point = new Point((int)((double)half_width + (double)x * 100), (int)(half_height + (-*((float*)v + 8 / 4) - *((float*)v + 4 / 4) * 0.5) * 100));
            return point;
        }

        private unsafe float Calc_Direction(Vector3* v)
        {
            // Angle from +x toward +y; for example (0,1,z) gives π/2 whatever z is.
            float y = *((float*)v + 4 / 4);
            float x = *(float*)v;
            return (float)Math.Atan2((double)y, (double)x);
        }

        /// <summary>
        /// Elevation over the length of the x-y projection; for example (1,0,1) gives Atan2(1, √1)
        /// = π/4.
        /// </summary>
        private unsafe float Calc_Altitude(Vector3* v)
        {
            double x = *(float*)v;
            double y = *((float*)v + 4 / 4);
            float length_squared = (float)(x * x + y * y + 0 * 0);
            float length = (float)Math.Sqrt((double)length_squared);
            float z = *((float*)v + 8 / 4);
            return (float)Math.Atan2((double)z, (double)length);
        }

        /// <summary>
        /// Its three products are laid out so Calc_Direction reads the direction from y over x and
        /// Calc_Altitude reads the altitude from z over the x-y length.
        /// </summary>
        private unsafe Vector3* Calc_Vector(Vector3* a, float direction, float altitude)
        {
            float sin_altitude = Module1.SinFloat(altitude);
            float sin_direction = Module1.SinFloat(direction);
            float cos_altitude = Module1.CosFloat(altitude);
            float cos_direction = Module1.CosFloat(direction);
            *(float*)a = (float)((double)Module1.CosFloat(altitude) * (double)cos_direction);
            *((float*)a + 4 / 4) = (float)((double)cos_altitude * (double)sin_direction);
            *((float*)a + 8 / 4) = sin_altitude;
            return a;
        }

        /// <summary>
        /// 57.2957… is 180/π. The int casts truncate toward zero.
        /// </summary>
        private void Update_Sliders()
        {
            this.PreventRecursion = true;
            // Works out to 90 plus the truncated altitude in degrees, so 30° puts the 0–180 slider
            // at 120.
            this.AltitudeSlider.Value = 90 - (int)(this.Altitude * -57.2957763671875);
            if (this.Direction < 0f)
            {
                this.Direction = (float)(this.Direction + 6.2831854820251465);
            }
            // The direction slider runs backwards: 90° sets it to 270, and -π/2 first becomes 3π/2
            // and then sets it to 90.
            this.DirectionSlider.Value = 360 - (int)(this.Direction * 57.2957763671875);
            this.PreventRecursion = false;
        }

        /// <summary>
        /// Runs each time the form is activated, so the controls always follow the current angles.
        /// </summary>
        private void VectorPicker_Activated(object sender, EventArgs e)
        {
            this.Update_Sliders();
            this.Update_UpDowns();
            this.VectorPanel.Invalidate();
        }

        private void AltitudeSlider_ValueChanged(object sender, EventArgs e)
        {
            if (!this.PreventRecursion)
            {
                // Turns slider 0–180 back into -90°..90° in radians, the inverse of
                // Update_Sliders.
                this.Altitude = (float)(this.AltitudeSlider.Value - 90) * 0.017453292f;
                this.Update_UpDowns();
                this.VectorPanel.Invalidate();
            }
        }

        private void DirectionSlider_ValueChanged(object sender, EventArgs e)
        {
            if (!this.PreventRecursion)
            {
                // Inverse of the reversed mapping; slider 270 gives 90°.
                this.Direction = (float)(360 - this.DirectionSlider.Value) * 0.017453292f;
                this.Update_UpDowns();
                this.VectorPanel.Invalidate();
            }
        }

        private void AltitudeUpDown_ValueChanged(object sender, EventArgs e)
        {
            if (!this.PreventRecursion)
            {
                this.Altitude = (float)this.AltitudeUpDown.Value * 0.017453292f;
                // Update_UpDowns rewrites this up-down as well, under PreventRecursion, before the
                // sliders catch up.
                this.Update_UpDowns();
                this.Update_Sliders();
                this.VectorPanel.Invalidate();
            }
        }

        private void DirectionUpDown_ValueChanged(object sender, EventArgs e)
        {
            if (!this.PreventRecursion)
            {
                this.Direction = (float)((double)((float)this.DirectionUpDown.Value) * 0.01745329238474369);
                this.Update_UpDowns();
                this.Update_Sliders();
                this.VectorPanel.Invalidate();
            }
        }

        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // base.Dispose(true) sits in finally, so it still runs when the try block returns or
            // DisposeComponents throws.
            if (disposing)
            {
                try
                {
                    this.DisposeComponents();
                    return;
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            base.Dispose(false);
        }
        public VectorPicker()
        {
            this.InitializeComponent();
            // The tooltip is not added to components, so DisposeComponents disposes it on its own.
            this.MasterToolTip = new ToolTip();
        }

        // The axes (x red, y green, z blue) and the vector from the panel's centre, placed as
        // Project places them.
        private unsafe void VectorPanel_Paint(object sender, PaintEventArgs e)
        {
            // One stack buffer serves first as each axis unit vector and then as the picked
            // vector.
            float* vector = stackalloc float[3];
            Point centre = new Point(this.VectorPanel.Width / 2, this.VectorPanel.Height / 2);
            Color[] colors = new Color[] { Color.Red, Color.Green, Color.Blue };
            for (int axis = 0; axis < 3; axis++)
            {
                vector[0] = vector[1] = vector[2] = 0.0f;
                vector[axis] = 1.0f;
                using (Pen pen = new Pen(colors[axis]))
                {
                    e.Graphics.DrawLine(pen, centre, this.Project((Vector3*)vector));
                }
            }
            this.get_Vector((Vector3*)vector);
            using (Pen pen = new Pen(Color.Yellow, 3.0f))
            {
                e.Graphics.DrawLine(pen, centre, this.Project((Vector3*)vector));
            }
        }

        // The angles in degrees in the up-downs, the vector's x, y, z in the boxes.
        private unsafe void Update_UpDowns()
        {
            this.PreventRecursion = true;
            // Clamped to the up-down's [-90, 90] range.
            this.AltitudeUpDown.Value = (decimal)Math.Max(-90.0, Math.Min(90.0, this.Altitude * 57.2957763671875));
            double direction = this.Direction * 57.2957763671875;
            // A negative direction is moved up by 360°, because the up-down keeps its default
            // Minimum of 0.
            this.DirectionUpDown.Value = (decimal)Math.Min(360.0, direction < 0.0 ? direction + 360.0 : direction);
            float* vector = stackalloc float[3];
            this.get_Vector((Vector3*)vector);
            // The invariant culture always gives '.' as the decimal separator.
            this.XTextBox.Text = vector[0].ToString("0.000", System.Globalization.CultureInfo.InvariantCulture);
            this.YTextBox.Text = vector[1].ToString("0.000", System.Globalization.CultureInfo.InvariantCulture);
            this.ZTextBox.Text = vector[2].ToString("0.000", System.Globalization.CultureInfo.InvariantCulture);
            this.PreventRecursion = false;
        }
    }
}
