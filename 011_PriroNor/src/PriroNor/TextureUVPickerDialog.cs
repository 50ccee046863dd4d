/*
 * A Windows Forms dialog for picking a rectangle of a texture in normalized 0 to 1 coordinates,
 * with optional horizontal and vertical flips. The user can click a grid cell over the stretched
 * image or edit four numeric fields. The public U, V, DU, DV, HFlip and VFlip values read straight
 * from the controls, so the controls hold the current selection. When Slotted is true, a list of
 * TexCoord slots is shown. Field edits write through to the slot at CurrentSlot, and picking a
 * list entry loads that slot back into the fields. Conversion helpers map a TexCoord to four
 * floats, where a flip is stored as a negative extent measured from the far edge.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace PriroNor
{
    /// <summary>
    /// Field handlers index SlotList by CurrentSlot, so while Slotted the list must hold an entry
    /// at that index before any field changes.
    /// </summary>
    public class TextureUVPickerDialog : Form
    {
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// InitializeComponent must run first so the controls exist before they are assigned. The
        /// slot list starts empty and its group starts hidden.
        /// </summary>
        public TextureUVPickerDialog(String texture_file_name, Bitmap current_image)
        {
            InitializeComponent();
            CurrentImage = current_image;
            // The label shows whatever Module1.crt returns for the file name, not necessarily the
            // raw name.
            TextureNameTextBox.Text = Module1.crt(texture_file_name, false);

            SlotList = new ArrayList();
        }

        /// <summary>
        /// Left edge as a fraction of texture width. The private setter assigns the up-down, which
        /// raises ValueChanged and so runs XNumericUpDown_Changed. The up-down has Maximum 1 and
        /// the default Minimum 0, so NumericUpDown throws on any value outside that range.
        /// </summary>
        public float U
        {
            get
            {
                return (float)Convert.ToDouble(XNumericUpDown.Value);
            }
            private set
            {
                XNumericUpDown.Value = Convert.ToDecimal(value);
            }
        }
        /// <summary>
        /// Top edge as a fraction of texture height. Setting it runs YNumericUpDown_Changed.
        /// </summary>
        public float V
        {
            get
            {
                return (float)Convert.ToDouble(YNumericUpDown.Value);
            }
            private set
            {
                YNumericUpDown.Value = Convert.ToDecimal(value);
            }
        }

        /// <summary>
        /// Width as a fraction of texture width. Setting it runs WidthNumericUpDown_Changed, which
        /// can also change the grid selection.
        /// </summary>
        public float DU
        {
            get
            {
                return (float)Convert.ToDouble(WidthNumericUpDown.Value);
            }
            private set
            {
                WidthNumericUpDown.Value = Convert.ToDecimal(value);
            }
        }
        /// <summary>
        /// Height as a fraction of texture height. Setting it runs HeightNumericUpDown_Changed,
        /// which can also change the grid selection.
        /// </summary>
        public float DV
        {
            get
            {
                return (float)Convert.ToDouble(HeightNumericUpDown.Value);
            }
            private set
            {
                HeightNumericUpDown.Value = Convert.ToDecimal(value);
            }
        }

        /// <summary>
        /// Flip flags live only in the check boxes. Setting one raises CheckedChanged.
        /// </summary>
        public bool HFlip
        {
            get
            {
                return HFlipCheckBox.Checked;
            }
            private set
            {
                HFlipCheckBox.Checked = value;
            }
        }

        public bool VFlip
        {
            get
            {
                return VFlipCheckBox.Checked;
            }
            private set
            {
                VFlipCheckBox.Checked = value;
            }
        }

        /// <summary>
        /// The same list instance the dialog edits, so callers see every added, deleted or modified
        /// slot.
        /// </summary>
        public ArrayList Slots
        {
            get { return SlotList; }
        }

        /// <summary>
        /// Hiding the slots group centres the coordinates group in the control panel. For example,
        /// a client width of 380 and a group width of 197 give X = 183 / 2 = 91 with integer
        /// division. Showing the group again does not move the coordinates group back.
        /// </summary>
        public bool Slotted
        {
            get { return SlottedUVs; }
            set
            {
                if(value)
                    SlotsGroupBox.Show();
                else
                {
                    SlotsGroupBox.Hide();
                    Point lp = new Point();
                    lp.X = (ControlPanel.ClientRectangle.Width - TextureCoordinatesGroupBox.Size.Width) / 2;
                    lp.Y = (ControlPanel.ClientRectangle.Height - TextureCoordinatesGroupBox.Size.Height) / 2;
                    TextureCoordinatesGroupBox.Location = lp;
                }
                SlottedUVs = value;
            }
        }

        /// <summary>
        /// Disposed together with the form in Dispose when it is non-null.
        /// </summary>
        System.ComponentModel.Container components;

        /// <summary>
        /// Designer layout. It also attaches every change handler, so any control value assigned
        /// after this call runs those handlers.
        /// </summary>
        private void InitializeComponent()
        {
            this.ControlPanel = new System.Windows.Forms.Panel();
            this.SlotsGroupBox = new System.Windows.Forms.GroupBox();
            this.SlotsListBox = new System.Windows.Forms.ListBox();
            this.AddSlotButton = new System.Windows.Forms.Button();
            this.DeleteSlotButton = new System.Windows.Forms.Button();
            this.TextureCoordinatesGroupBox = new System.Windows.Forms.GroupBox();
            this.HFlipCheckBox = new System.Windows.Forms.CheckBox();
            this.VFlipCheckBox = new System.Windows.Forms.CheckBox();
            this.XNumericUpDown = new PriroNor.AutoSelectingNumericUpDown();
            this.HeightLabel = new System.Windows.Forms.Label();
            this.YNumericUpDown = new PriroNor.AutoSelectingNumericUpDown();
            this.WidthLabel = new System.Windows.Forms.Label();
            this.WidthNumericUpDown = new PriroNor.AutoSelectingNumericUpDown();
            this.YLabel = new System.Windows.Forms.Label();
            this.HeightNumericUpDown = new PriroNor.AutoSelectingNumericUpDown();
            this.XLabel = new System.Windows.Forms.Label();
            this.GridSizeComboBox = new System.Windows.Forms.ComboBox();
            this.CancelButton = new System.Windows.Forms.Button();
            this.OKButton = new System.Windows.Forms.Button();
            this.TextureNameTextBox = new System.Windows.Forms.Label();
            this.TextureNameLabel = new System.Windows.Forms.Label();
            this.TexturePanel = new System.Windows.Forms.Panel();
            this.ControlPanel.SuspendLayout();
            this.SlotsGroupBox.SuspendLayout();
            this.TextureCoordinatesGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.XNumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.YNumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.WidthNumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.HeightNumericUpDown)).BeginInit();
            this.SuspendLayout();
            // 
            // ControlPanel
            // 
            this.ControlPanel.AutoScroll = true;
            this.ControlPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ControlPanel.Controls.Add(this.SlotsGroupBox);
            this.ControlPanel.Controls.Add(this.TextureCoordinatesGroupBox);
            this.ControlPanel.Controls.Add(this.GridSizeComboBox);
            this.ControlPanel.Controls.Add(this.CancelButton);
            this.ControlPanel.Controls.Add(this.OKButton);
            this.ControlPanel.Controls.Add(this.TextureNameTextBox);
            this.ControlPanel.Controls.Add(this.TextureNameLabel);
            this.ControlPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.ControlPanel.Location = new System.Drawing.Point(0, 317);
            this.ControlPanel.Name = "ControlPanel";
            this.ControlPanel.Size = new System.Drawing.Size(380, 217);
            this.ControlPanel.TabIndex = 1;
            // 
            // SlotsGroupBox
            // 
            this.SlotsGroupBox.Controls.Add(this.SlotsListBox);
            this.SlotsGroupBox.Controls.Add(this.AddSlotButton);
            this.SlotsGroupBox.Controls.Add(this.DeleteSlotButton);
            this.SlotsGroupBox.Location = new System.Drawing.Point(11, 44);
            this.SlotsGroupBox.Name = "SlotsGroupBox";
            this.SlotsGroupBox.Size = new System.Drawing.Size(153, 160);
            this.SlotsGroupBox.TabIndex = 16;
            this.SlotsGroupBox.TabStop = false;
            this.SlotsGroupBox.Text = "Slots";
            this.SlotsGroupBox.Visible = false;
            // 
            // SlotsListBox
            // 
            this.SlotsListBox.FormattingEnabled = true;
            this.SlotsListBox.Location = new System.Drawing.Point(6, 24);
            this.SlotsListBox.Name = "SlotsListBox";
            this.SlotsListBox.Size = new System.Drawing.Size(141, 95);
            this.SlotsListBox.TabIndex = 2;
            this.SlotsListBox.SelectedIndexChanged += new System.EventHandler(this.SlotsListBox_SelectedIndexChanged);
            // 
            // AddSlotButton
            // 
            this.AddSlotButton.Location = new System.Drawing.Point(6, 133);
            this.AddSlotButton.Name = "AddSlotButton";
            this.AddSlotButton.Size = new System.Drawing.Size(46, 21);
            this.AddSlotButton.TabIndex = 1;
            this.AddSlotButton.Text = "Add";
            this.AddSlotButton.UseVisualStyleBackColor = true;
            this.AddSlotButton.Click += new System.EventHandler(this.AddSlotButton_Click);
            // 
            // DeleteSlotButton
            // 
            this.DeleteSlotButton.Location = new System.Drawing.Point(101, 133);
            this.DeleteSlotButton.Name = "DeleteSlotButton";
            this.DeleteSlotButton.Size = new System.Drawing.Size(46, 21);
            this.DeleteSlotButton.TabIndex = 0;
            this.DeleteSlotButton.Text = "Delete";
            this.DeleteSlotButton.UseVisualStyleBackColor = true;
            this.DeleteSlotButton.Click += new System.EventHandler(this.DeleteSlotButton_Click);
            // 
            // TextureCoordinatesGroupBox
            // 
            this.TextureCoordinatesGroupBox.Controls.Add(this.HFlipCheckBox);
            this.TextureCoordinatesGroupBox.Controls.Add(this.VFlipCheckBox);
            this.TextureCoordinatesGroupBox.Controls.Add(this.XNumericUpDown);
            this.TextureCoordinatesGroupBox.Controls.Add(this.HeightLabel);
            this.TextureCoordinatesGroupBox.Controls.Add(this.YNumericUpDown);
            this.TextureCoordinatesGroupBox.Controls.Add(this.WidthLabel);
            this.TextureCoordinatesGroupBox.Controls.Add(this.WidthNumericUpDown);
            this.TextureCoordinatesGroupBox.Controls.Add(this.YLabel);
            this.TextureCoordinatesGroupBox.Controls.Add(this.HeightNumericUpDown);
            this.TextureCoordinatesGroupBox.Controls.Add(this.XLabel);
            this.TextureCoordinatesGroupBox.Location = new System.Drawing.Point(170, 44);
            this.TextureCoordinatesGroupBox.Name = "TextureCoordinatesGroupBox";
            this.TextureCoordinatesGroupBox.Size = new System.Drawing.Size(197, 119);
            this.TextureCoordinatesGroupBox.TabIndex = 15;
            this.TextureCoordinatesGroupBox.TabStop = false;
            this.TextureCoordinatesGroupBox.Text = "Texture Coordinates";
            // 
            // HFlipCheckBox
            // 
            this.HFlipCheckBox.AutoSize = true;
            this.HFlipCheckBox.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.HFlipCheckBox.Location = new System.Drawing.Point(30, 43);
            this.HFlipCheckBox.Name = "HFlipCheckBox";
            this.HFlipCheckBox.Size = new System.Drawing.Size(53, 17);
            this.HFlipCheckBox.TabIndex = 17;
            this.HFlipCheckBox.Text = "H Flip";
            this.HFlipCheckBox.UseVisualStyleBackColor = true;
            this.HFlipCheckBox.CheckedChanged += new System.EventHandler(this.HFlipCheckBox_CheckedChanged);
            // 
            // VFlipCheckBox
            // 
            this.VFlipCheckBox.AutoSize = true;
            this.VFlipCheckBox.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.VFlipCheckBox.Location = new System.Drawing.Point(31, 95);
            this.VFlipCheckBox.Name = "VFlipCheckBox";
            this.VFlipCheckBox.Size = new System.Drawing.Size(52, 17);
            this.VFlipCheckBox.TabIndex = 18;
            this.VFlipCheckBox.Text = "V Flip";
            this.VFlipCheckBox.UseVisualStyleBackColor = true;
            this.VFlipCheckBox.CheckedChanged += new System.EventHandler(this.VFlipCheckBox_CheckedChanged);
            // 
            // XNumericUpDown
            // 
            this.XNumericUpDown.DecimalPlaces = 3;
            this.XNumericUpDown.Increment = new decimal(new int[] {
            625,
            0,
            0,
            262144});
            this.XNumericUpDown.Location = new System.Drawing.Point(25, 17);
            this.XNumericUpDown.Maximum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.XNumericUpDown.Name = "XNumericUpDown";
            this.XNumericUpDown.Size = new System.Drawing.Size(58, 20);
            this.XNumericUpDown.TabIndex = 6;
            this.XNumericUpDown.ValueChanged += new System.EventHandler(this.XNumericUpDown_Changed);
            // 
            // HeightLabel
            // 
            this.HeightLabel.Location = new System.Drawing.Point(89, 69);
            this.HeightLabel.Name = "HeightLabel";
            this.HeightLabel.Size = new System.Drawing.Size(39, 16);
            this.HeightLabel.TabIndex = 13;
            this.HeightLabel.Text = "Height";
            this.HeightLabel.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // YNumericUpDown
            // 
            this.YNumericUpDown.DecimalPlaces = 3;
            this.YNumericUpDown.Increment = new decimal(new int[] {
            625,
            0,
            0,
            262144});
            this.YNumericUpDown.Location = new System.Drawing.Point(25, 69);
            this.YNumericUpDown.Maximum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.YNumericUpDown.Name = "YNumericUpDown";
            this.YNumericUpDown.Size = new System.Drawing.Size(58, 20);
            this.YNumericUpDown.TabIndex = 7;
            this.YNumericUpDown.ValueChanged += new System.EventHandler(this.YNumericUpDown_Changed);
            // 
            // WidthLabel
            // 
            this.WidthLabel.Location = new System.Drawing.Point(91, 17);
            this.WidthLabel.Name = "WidthLabel";
            this.WidthLabel.Size = new System.Drawing.Size(35, 16);
            this.WidthLabel.TabIndex = 12;
            this.WidthLabel.Text = "Width";
            this.WidthLabel.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // WidthNumericUpDown
            // 
            this.WidthNumericUpDown.DecimalPlaces = 3;
            this.WidthNumericUpDown.Increment = new decimal(new int[] {
            625,
            0,
            0,
            262144});
            this.WidthNumericUpDown.Location = new System.Drawing.Point(130, 17);
            this.WidthNumericUpDown.Maximum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.WidthNumericUpDown.Name = "WidthNumericUpDown";
            this.WidthNumericUpDown.Size = new System.Drawing.Size(58, 20);
            this.WidthNumericUpDown.TabIndex = 8;
            this.WidthNumericUpDown.ValueChanged += new System.EventHandler(this.WidthNumericUpDown_Changed);
            // 
            // YLabel
            // 
            this.YLabel.Location = new System.Drawing.Point(9, 69);
            this.YLabel.Name = "YLabel";
            this.YLabel.Size = new System.Drawing.Size(11, 16);
            this.YLabel.TabIndex = 11;
            this.YLabel.Text = "Y";
            this.YLabel.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // HeightNumericUpDown
            // 
            this.HeightNumericUpDown.DecimalPlaces = 3;
            this.HeightNumericUpDown.Increment = new decimal(new int[] {
            625,
            0,
            0,
            262144});
            this.HeightNumericUpDown.Location = new System.Drawing.Point(131, 69);
            this.HeightNumericUpDown.Maximum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.HeightNumericUpDown.Name = "HeightNumericUpDown";
            this.HeightNumericUpDown.Size = new System.Drawing.Size(58, 20);
            this.HeightNumericUpDown.TabIndex = 9;
            this.HeightNumericUpDown.ValueChanged += new System.EventHandler(this.HeightNumericUpDown_Changed);
            // 
            // XLabel
            // 
            this.XLabel.Location = new System.Drawing.Point(5, 17);
            this.XLabel.Name = "XLabel";
            this.XLabel.Size = new System.Drawing.Size(14, 16);
            this.XLabel.TabIndex = 10;
            this.XLabel.Text = "X";
            this.XLabel.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // GridSizeComboBox
            // 
            this.GridSizeComboBox.Items.AddRange(new object[] {
            "No Grid",
            "Grid 2x2",
            "Grid 4x4",
            "Grid 8x8",
            "Grid 16x16"});
            this.GridSizeComboBox.Location = new System.Drawing.Point(248, 17);
            this.GridSizeComboBox.Name = "GridSizeComboBox";
            this.GridSizeComboBox.Size = new System.Drawing.Size(119, 21);
            this.GridSizeComboBox.TabIndex = 14;
            this.GridSizeComboBox.Text = "Grid 8x8";
            this.GridSizeComboBox.SelectedIndexChanged += new System.EventHandler(this.GridSizeComboBox_SelectedIndexChanged);
            // 
            // CancelButton
            // 
            this.CancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.CancelButton.Location = new System.Drawing.Point(292, 181);
            this.CancelButton.Name = "CancelButton";
            this.CancelButton.Size = new System.Drawing.Size(75, 23);
            this.CancelButton.TabIndex = 4;
            this.CancelButton.Text = "Cancel";
            // 
            // OKButton
            // 
            this.OKButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.OKButton.Location = new System.Drawing.Point(209, 181);
            this.OKButton.Name = "OKButton";
            this.OKButton.Size = new System.Drawing.Size(75, 23);
            this.OKButton.TabIndex = 3;
            this.OKButton.Text = "OK";
            // 
            // TextureNameTextBox
            // 
            this.TextureNameTextBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.TextureNameTextBox.Location = new System.Drawing.Point(67, 18);
            this.TextureNameTextBox.Name = "TextureNameTextBox";
            this.TextureNameTextBox.Size = new System.Drawing.Size(175, 20);
            this.TextureNameTextBox.TabIndex = 2;
            this.TextureNameTextBox.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // TextureNameLabel
            // 
            this.TextureNameLabel.Location = new System.Drawing.Point(8, 20);
            this.TextureNameLabel.Name = "TextureNameLabel";
            this.TextureNameLabel.Size = new System.Drawing.Size(52, 16);
            this.TextureNameLabel.TabIndex = 1;
            this.TextureNameLabel.Text = "Texture:";
            this.TextureNameLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // TexturePanel
            // 
            this.TexturePanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TexturePanel.Location = new System.Drawing.Point(0, 0);
            this.TexturePanel.Name = "TexturePanel";
            this.TexturePanel.Size = new System.Drawing.Size(380, 317);
            this.TexturePanel.TabIndex = 2;
            this.TexturePanel.Paint += new System.Windows.Forms.PaintEventHandler(this.TexturePanel_Paint);
            this.TexturePanel.Click += new System.EventHandler(this.TexturePanel_Click);
            // 
            // TextureUVPickerDialog
            // 
            this.AcceptButton = this.OKButton;
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(380, 534);
            this.Controls.Add(this.TexturePanel);
            this.Controls.Add(this.ControlPanel);
            this.Name = "TextureUVPickerDialog";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Texture UV Picker";
            this.ControlPanel.ResumeLayout(false);
            this.SlotsGroupBox.ResumeLayout(false);
            this.TextureCoordinatesGroupBox.ResumeLayout(false);
            this.TextureCoordinatesGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.XNumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.YNumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.WidthNumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.HeightNumericUpDown)).EndInit();
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Draws on a Graphics from CreateGraphics rather than e.Graphics and disposes it at the
        /// end. Layers are drawn in order: black fill, the image stretched to the whole panel, grid
        /// lines, then the yellow selection outline.
        /// </summary>
        private void TexturePanel_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
            var self = (Panel)sender;
            Graphics g = self.CreateGraphics();

            float flStepX;
            float flCurrX;
            float flCurrY;
            float flStepY;
            Pen gray_pen;
            Point p;
            int texture_grid_size;
            int i;
            int rect_x;
            int rect_y;
            int rect_width;
            int rect_height;
            float texture_height;
            float texture_width;
            int x_line;
            int y_line;
            gray_pen = new Pen(Color.Gray, 1.0f);

            g.FillRectangle(Brushes.Black, 0, 0, self.Width, self.Height);
            if (CurrentImage != null)
            {
                var all_arg = new Rectangle(new Point(0, 0),
                                        new Size(self.Width, self.Height));
                g.DrawImage(CurrentImage, all_arg);
            }
            // Combo index k means 2^k cells per side. Index 0 ("No Grid") and a negative index
            // draw no lines.
            if (GridSizeComboBox.SelectedIndex > 0)
            {
                // Example: index 3 gives 8 cells. On a 380-pixel-wide panel the step is 47.5, so
                // lines fall at 47, 95, 142 and so on. The eighth line lands on the right edge at
                // 380.
                texture_grid_size = (1 << GridSizeComboBox.SelectedIndex);
                flStepX = (float)self.Width / (float)texture_grid_size;
                flStepY = (float)self.Height / (float)texture_grid_size;
                flCurrX = flStepX;
                if (0 < texture_grid_size)
                {
                    i = 0;
                    do
                    {
                        x_line = (int)flCurrX;
                        p = new Point(x_line, self.Height);
                        g.DrawLine(gray_pen, new Point(x_line, 0), p);
                        flCurrX += flStepX;
                        i = i + 1;
                    }
                    while (i < texture_grid_size);
                }
                flCurrY = flStepY;
                if (0 < texture_grid_size)
                {
                    i = 0;
                    do
                    {
                        y_line = (int)flCurrY;
                        p = new Point(self.Width, y_line);
                        g.DrawLine(gray_pen, new Point(0, y_line), p);
                        flCurrY += flStepY;
                        i = i + 1;
                    }
                    while (i < texture_grid_size);
                }
            }
            // Normalized values scale by the panel size, not the image size, because the image is
            // stretched to fill the panel. Flips are not drawn.
            texture_width = self.Width;
            texture_height = self.Height;
            rect_x = (int)((double)U * texture_width);
            rect_y = (int)((double)V * texture_height);
            rect_width = (int)((double)DU * texture_width);
            rect_height = (int)((double)DV * texture_height);

            // Moved in and shrunk by one pixel so the outline sits inside the cell's left and top
            // grid lines.
            g.DrawRectangle(Pens.Yellow, rect_x + 1, rect_y + 1, rect_width - 1, rect_height - 1);
            if (g != null)
              g.Dispose();
        }


        /// <summary>
        /// The grid only affects painting here, so a repaint is all that is needed.
        /// </summary>
        private void GridSizeComboBox_SelectedIndexChanged(object sender,
                                                           EventArgs e)
        {
            TexturePanel.Invalidate();
        }

        /// <summary>
        /// Snaps the selection to the grid cell under the mouse. It reads the mouse position when
        /// the click is handled and converts it to panel coordinates.
        /// </summary>
        private void TexturePanel_Click(object sender, EventArgs e)
        {
            int i_grid;
            var self = (Panel)sender;
            i_grid = 1 << GridSizeComboBox.SelectedIndex;
            Point mouse_loc = new Point();
            mouse_loc = Control.MousePosition;
            var mouse_Client = self.PointToClient(mouse_loc);
            // Example: an 8x8 grid on a 380-pixel panel gives div_x = 47.5, so a click at x = 200
            // lands in column i = 4.
            float div_x = ((float)self.Width / (float)i_grid);
            float div_y = ((float)self.Height / (float)i_grid);
            int i = (int)((float)mouse_Client.X / div_x);
            int j = (int)((float)mouse_Client.Y / div_y);

            // Cell size comes from the image in whole pixels. For a 256-pixel image and 8 cells, w
            // = 32, so U = 128 / 256 = 0.5 and DU = 0.125. When the size does not divide evenly,
            // integer division rounds the cell down.
            int w = (int)CurrentImage.Width / i_grid;
            int h = (int)CurrentImage.Height / i_grid;
            float iw = (float)CurrentImage.Width;
            float ih = (float)CurrentImage.Height;

            // Each assignment runs that field's change handler. That writes into the current slot
            // when Slotted, and DU and DV set the grid index again (0.125 gives index 3).
            U = ((float)(w * i) / iw);
            V = ((float)(h * j) / ih);

            DU = (float)w / iw;
            DV = (float)h / ih;
            this.TexturePanel.Invalidate();
        }

        /// <summary>
        /// updates the slot list in the window
        /// </summary>
        public void Update_Slots(int sel_index)
        {
            // Rebuilds every entry, numbered from 1, with values shown to two decimals.
            SlotsListBox.Items.Clear();
            for (int i = 0; i < Slots.Count; ++i)
            {
                var coord = (TexCoord)Slots[i];
                SlotsListBox.Items.Add(string.Format("{0}: x{1:0.00} y{2:0.00} w{3:0.00} h{4:0.00}, hf{5} vf{6}",
                                                    i + 1, coord.u, coord.v, coord.du, coord.dv, coord.hflip,
                                                    coord.vflip));
            }
            // Setting the selection raises SelectedIndexChanged, which sets CurrentSlot and loads
            // that slot into the fields. The Delete button is disabled when one slot or none
            // remains, so the user cannot empty the list through the dialog.
            SlotsListBox.SelectedIndex = sel_index;
            if (Slots.Count <= 1)
                DeleteSlotButton.Enabled = false;
            else
                DeleteSlotButton.Enabled = true;
        }

        /// <summary>
        /// updates the currently selected item
        /// </summary>
        public void Update_Item()
        {
            // Detached so that replacing the entry's text cannot rerun the selection handler and
            // reload the fields while one of them is being edited. It is reattached below.
            SlotsListBox.SelectedIndexChanged -= new System.EventHandler(this.SlotsListBox_SelectedIndexChanged);
            var coord = (TexCoord)Slots[CurrentSlot];
            SlotsListBox.Items[CurrentSlot] = string.Format("{0}: x{1:0.00} y{2:0.00} w{3:0.00} h{4:0.00}, hf{5} vf{6}",
              CurrentSlot + 1, coord.u, coord.v, coord.du, coord.dv, coord.hflip, coord.vflip);
            SlotsListBox.Invalidate();
            SlotsListBox.SelectedIndexChanged += new System.EventHandler(this.SlotsListBox_SelectedIndexChanged);
        }

        /// <summary>
        /// While Slotted, the new value is copied into the current slot and its list text is
        /// refreshed. The panel is repainted either way.
        /// </summary>
        private void XNumericUpDown_Changed(object sender, EventArgs e)
        {
            if (Slotted)
            {
                var val = (float)Convert.ToDouble(XNumericUpDown.Value);
                ((TexCoord)SlotList[CurrentSlot]).u = val;
                Update_Item();
            }
            TexturePanel.Invalidate();
        }

        private void YNumericUpDown_Changed(object sender, EventArgs e)
        {
            if (Slotted)
            {
                var val = (float)Convert.ToDouble(YNumericUpDown.Value);
                ((TexCoord)SlotList[CurrentSlot]).v = val;
                Update_Item();
            }
            TexturePanel.Invalidate();
        }

        private void WidthNumericUpDown_Changed(object sender, EventArgs e)
        {
            int i_grid;
            float val;
            // Zero is skipped, which leaves the grid unchanged.
            if (WidthNumericUpDown.Value != (decimal)0)
            {

                decimal div_width = WidthNumericUpDown.Value;
                double rd_width = 1.0 / Convert.ToDouble(div_width);
                // Grid index is floor(log2(1 / width)). For example, 0.25 gives 4, then 2, which
                // is "Grid 4x4". 0.3 gives 1.74, which becomes index 1. Width 1 gives "No Grid".
                double n = Math.Log(rd_width, 2.0);
                i_grid = (int)n;
                
                // Very small widths would give indexes past the last item. For example, 0.001
                // gives 9, which is clamped to 4 ("Grid 16x16").
                if (i_grid >= GridSizeComboBox.Items.Count)
                    i_grid = GridSizeComboBox.Items.Count - 1;
                // Changing the index runs the combo handler, which repaints. Width and height both
                // drive this combo, so the last one edited wins.
                GridSizeComboBox.SelectedIndex = i_grid;

            }
            if (Slotted)
            {
                val = (float)Convert.ToDouble(WidthNumericUpDown.Value);
                ((TexCoord)SlotList[CurrentSlot]).du = val;
                Update_Item();
            }
            TexturePanel.Invalidate();
        }

        void HeightNumericUpDown_Changed(object sender, System.EventArgs e)
        {
            int i_grid;
            float val_in_float;
            if (HeightNumericUpDown.Value != (decimal)0)
            {

                // Same mapping as for width: floor(log2(1 / height)), clamped to the last grid
                // item.
                decimal div_height = HeightNumericUpDown.Value;
                double rd_height = 1.0 / Convert.ToDouble(div_height);
                double n = Math.Log(rd_height, 2.0);
                i_grid = (int)n;
                
                if (i_grid >= GridSizeComboBox.Items.Count)
                    i_grid = GridSizeComboBox.Items.Count - 1;
                GridSizeComboBox.SelectedIndex = i_grid;

            }
            if (Slotted)
            {
                val_in_float = (float)Convert.ToDouble(HeightNumericUpDown.Value);
                ((TexCoord)SlotList[CurrentSlot]).dv = val_in_float;
                Update_Item();
            }
            TexturePanel.Invalidate();
        }

        /// <summary>
        /// Copies the flip into the current slot when Slotted. Flips never change the outline that
        /// is drawn.
        /// </summary>
        private void HFlipCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            if (Slotted)
            {
                ((TexCoord)SlotList[CurrentSlot]).hflip = HFlipCheckBox.Checked;
                Update_Item();
            }
            TexturePanel.Invalidate();
        }

        private void VFlipCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            if (Slotted)
            {
                ((TexCoord)SlotList[CurrentSlot]).vflip = VFlipCheckBox.Checked;
                Update_Item();
            }
            TexturePanel.Invalidate();
        }

        /// <summary>
        /// Loads the chosen slot into the fields. The four numeric handlers are detached while
        /// loading, so the load does not write back into the slot or change the grid combo.
        /// </summary>
        private void SlotsListBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            XNumericUpDown.ValueChanged -= new System.EventHandler(this.XNumericUpDown_Changed);
            YNumericUpDown.ValueChanged -= new System.EventHandler(this.YNumericUpDown_Changed);
            WidthNumericUpDown.ValueChanged -= new System.EventHandler(this.WidthNumericUpDown_Changed);
            HeightNumericUpDown.ValueChanged -= new System.EventHandler(this.HeightNumericUpDown_Changed);
            int index = SlotsListBox.SelectedIndex;
            CurrentSlot = index;
            TexCoord coord = (TexCoord)SlotList[index];
            decimal a = Convert.ToDecimal(coord.u);
            XNumericUpDown.Value = a;
            decimal b = Convert.ToDecimal(coord.v);
            YNumericUpDown.Value = b;
            decimal c = Convert.ToDecimal(coord.du);
            WidthNumericUpDown.Value = c;
            decimal d = Convert.ToDecimal(coord.dv);
            HeightNumericUpDown.Value = d;
            // The flip handlers stay attached. They write the value just loaded back into the same
            // slot and refresh its entry.
            HFlipCheckBox.Checked = coord.hflip;
            VFlipCheckBox.Checked = coord.vflip;
            XNumericUpDown.ValueChanged += new System.EventHandler(this.XNumericUpDown_Changed);
            YNumericUpDown.ValueChanged += new System.EventHandler(this.YNumericUpDown_Changed);
            WidthNumericUpDown.ValueChanged += new System.EventHandler(this.WidthNumericUpDown_Changed);
            HeightNumericUpDown.ValueChanged += new System.EventHandler(this.HeightNumericUpDown_Changed);
            TexturePanel.Invalidate();
        }



        /// <summary>
        /// A new slot starts at the origin and is one grid cell square. Index 3 gives 1 / 8 = 0.125
        /// for both width and height. It takes the flips currently ticked, and Update_Slots then
        /// selects and loads it.
        /// </summary>
        private void AddSlotButton_Click(object sender, EventArgs e)
        {
            var new_coord = new TexCoord();
            new_coord.u = 0.0f;
            new_coord.v = 0.0f;
            new_coord.du = (float)(1.0 / (1 << GridSizeComboBox.SelectedIndex));
            new_coord.dv = new_coord.du;
            new_coord.hflip = HFlipCheckBox.Checked;
            new_coord.vflip = VFlipCheckBox.Checked;
            Slots.Add(new_coord);
            Update_Slots(Slots.Count - 1);
        }

        private void DeleteSlotButton_Click(object sender, EventArgs e)
        {
            // Example: with three slots, deleting index 2 leaves two, so CurrentSlot is clamped to
            // 1 and reselected.
            Slots.RemoveAt(CurrentSlot);
            if (CurrentSlot >= Slots.Count)
                CurrentSlot = Slots.Count - 1;
            Update_Slots(CurrentSlot);
        }

        /// <summary>
        /// sets the dialog coordinates from floats
        /// </summary>
        public void Set_From_Floats(float x, float y, float z, float w)
        {
            // Each property assignment runs its change handler, so while Slotted the values are
            // also written into the current slot.
            TexCoord coord = Floats_To_TexCoord(x, y, z, w);
            U = coord.u;
            V = coord.v;
            DU = coord.du;
            DV = coord.dv;
            HFlip = coord.hflip;
            VFlip = coord.vflip;
        }

        /// <summary>
        /// gets float coordinates from the controls as vector4
        /// </summary>
        public unsafe Vector4* Get_Vector4(Vector4* a)
        {
            // Writes into the caller's Vector4 and returns the same pointer. The caller owns that
            // memory, which must hold four consecutive floats.
            var coord = new TexCoord();
            coord.u = U;
            coord.v = V;
            coord.du = DU;
            coord.dv = DV;
            coord.hflip = HFlip;
            coord.vflip = VFlip;
            TexCoord_To_Vector4(a, coord);
            return a;
        }

        /// <summary>
        /// converts TexCoord to Vector4
        /// </summary>
        public unsafe Vector4* TexCoord_To_Vector4(Vector4* a, TexCoord coord)
        {
            float x = coord.u;
            float y = coord.v;
            float z = coord.du;
            float w = coord.dv;
            *(float*)a = x;
            ((float*)a)[1] = y;
            ((float*)a)[2] = z;
            ((float*)a)[3] = w;
            // A flip stores the far edge as the origin and negates the extent. Example: u = 0.25
            // and du = 0.125 become x = 0.375 and z = -0.125.
            if (coord.hflip)
            {
                *(float*)a = (float)((double)x + (double)z);
                ((float*)a)[2] = -z;
            }
            if (coord.vflip)
            {
                ((float*)a)[1] = (float)((double)y + (double)w);
                ((float*)a)[3] = -w;
            }
            return a;
        }

        /// <summary>
        /// converts floats to tex coord
        /// </summary>
        public TexCoord Floats_To_TexCoord(float x, float y, float z, float w)
        {
            // Inverse of TexCoord_To_Vector4. A negative extent marks a flip, and the origin is
            // moved back by its size, so 0.375 and -0.125 give u = 0.25 and du = 0.125. A zero
            // extent always comes back unflipped.
            var coord = new TexCoord();
            if (z < 0.0f)
            {
                float dz = -z;
                coord.du = dz;
                coord.u = (float)((double)x - (double)dz);
                coord.hflip = true;
            }
            else
            {
                coord.du = z;
                coord.u = x;
                coord.hflip = false;
            }
            if (w < 0.0f)
            {
                float dw = -w;
                coord.dv = dw;
                coord.v = (float)((double)y - (double)dw);
                coord.vflip = true;
            }
            else
            {
                coord.dv = w;
                coord.v = y;
                coord.vflip = false;
            }
            return coord;
        }

        /// <summary>
        /// adds a slot for a uv set
        /// </summary>
        public void Add_Slot(float x, float y, float z, float w)
        {
            // Appends without refreshing the list box. Call Update_Slots to show the new slot.
            TexCoord coord = Floats_To_TexCoord(x, y, z, w);
            Slots.Add(coord);
        }

        /// <summary>
        /// gets a slot's uv set as Vector4
        /// </summary>
        public unsafe Vector4* Get_Slot(Vector4* a, int index)
        {
            // Converts the stored slot with the same flip encoding as Get_Vector4.
            var coord = (TexCoord)Slots[index];
            TexCoord_To_Vector4(a, coord);
            return a;
        }

        /// <summary>
        /// gets a slot's uv set as TexCoord
        /// </summary>
        public TexCoord Get_TexCoord(int index)
        {
            // The field edits elsewhere assign through a cast from the list, which compiles only
            // for a reference type. So this returns the stored object itself, and changing it
            // changes the slot.
            return (TexCoord)Slots[index];
        }

        /// <summary>
        /// gets the number of slots
        /// </summary>
        public int Get_Num_Slots()
        {
            return Slots.Count;
        }

        /// <summary>
        /// Drawn stretched in the panel. Its pixel size sets the cell size on click.
        /// </summary>
        Bitmap CurrentImage;
        bool SlottedUVs;

        /// <summary>
        /// Holds TexCoord instances. It is exposed through Slots.
        /// </summary>
        System.Collections.ArrayList SlotList;
        /// <summary>
        /// Index of the slot that field edits write to. It is set by list selection and clamped
        /// after a delete.
        /// </summary>
        int CurrentSlot;
        private System.Windows.Forms.GroupBox TextureCoordinatesGroupBox;
        private System.Windows.Forms.GroupBox SlotsGroupBox;
        private System.Windows.Forms.ListBox SlotsListBox;
        private System.Windows.Forms.Button AddSlotButton;
        private System.Windows.Forms.Button DeleteSlotButton;
        private System.Windows.Forms.CheckBox HFlipCheckBox;
        private System.Windows.Forms.CheckBox VFlipCheckBox;
        private System.Windows.Forms.Panel ControlPanel;
        private System.Windows.Forms.Label TextureNameLabel;
        private System.Windows.Forms.Label TextureNameTextBox;
        private System.Windows.Forms.Button OKButton;
        private System.Windows.Forms.Button CancelButton;
        private AutoSelectingNumericUpDown XNumericUpDown;
        private AutoSelectingNumericUpDown YNumericUpDown;
        private AutoSelectingNumericUpDown HeightNumericUpDown;
        private AutoSelectingNumericUpDown WidthNumericUpDown;
        private System.Windows.Forms.Label XLabel;
        private System.Windows.Forms.Label YLabel;
        private System.Windows.Forms.Label HeightLabel;
        private System.Windows.Forms.Label WidthLabel;
        private System.Windows.Forms.ComboBox GridSizeComboBox;
        private System.Windows.Forms.Panel TexturePanel;


    }
}
