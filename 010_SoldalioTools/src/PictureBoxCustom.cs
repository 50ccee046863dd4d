/*
 * A PictureBox that draws its image with a chosen interpolation mode and half-pixel offset, shows
 * a gray caption label holding the control's Text, and can outline its client area with a frame.
 * The four fields are plain settings read only while painting. OnPaint copies Text into the label
 * and sets the Graphics modes, then base.OnPaint draws the image and raises Paint, where
 * PictureBoxCustom_Paint draws the frame over the image.
 */
#region Using directives

using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing.Drawing2D;

#endregion

namespace Soldalio.Tools
{
    /// <summary>
    /// Кастомный PictureBox, позволяющий рисовать на месте контрола
    /// </summary>
    public class PictureBoxCustom : System.Windows.Forms.PictureBox
    {
        #region Свойства управления видом и стилем отображения

        private bool m_drawFrame = false;
        private System.Drawing.Color m_frameColor = Color.HotPink;
        private float m_frameWidth = 8.0F;
        private InterpolationMode m_filteringMode = InterpolationMode.Default;

        /// <summary>
        /// Включение/выключение отображения рамки
        /// </summary>
        public bool DrawFrame
        {
            get { return m_drawFrame; }
            set { m_drawFrame = value; }
        }
        /// <summary>
        /// Цвет рамки
        /// </summary>
        public Color FrameColor
        {
            get { return m_frameColor; }
            set { m_frameColor = value; }
        }
        /// <summary>
        /// Ширина рамки
        /// </summary>
        public float FrameWidth
        {
            get { return m_frameWidth; }
            set { m_frameWidth = value; }
        }
        /// <summary>
        /// Режим фильтрации
        /// </summary>
        public InterpolationMode FilteringMode
        {
            get { return m_filteringMode; }
            set { m_filteringMode = value; }
        }

        #endregion
        #region Конструктор

        public PictureBoxCustom()
        {
            InitializeComponent();
        }

        #endregion
        #region Перегрузки функций предка и сообщения Windows

        protected override void OnPaint(PaintEventArgs e)
        {
            // The caption is refreshed only when the control repaints, so a new Text shows up on
            // the next paint.
            lblCaption.Text = this.Text;
            e.Graphics.InterpolationMode = this.FilteringMode;
            // Half offset samples at pixel centres, which stops a half-pixel shift when the image
            // is scaled.
            e.Graphics.PixelOffsetMode = PixelOffsetMode.Half;
            base.OnPaint(e);
        }

        #endregion
        #region Дизайнер

        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Label lblCaption;

        private void PictureBoxCustom_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
            if (this.DrawFrame)
            {
                Pen pen = new Pen(FrameColor);
                pen.Width = this.FrameWidth;
                // The pen is centred on the rectangle edges, so part of each stroke falls outside
                // the client area and is clipped; with the default width 8, about 4 pixels show
                // inside.
                e.Graphics.DrawRectangle(pen, this.ClientRectangle);
                pen.Dispose();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.lblCaption = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize) (this)).BeginInit();
            this.SuspendLayout();
            //
            // lblCaption
            //
            this.lblCaption.Location = new System.Drawing.Point(3, 3);
            this.lblCaption.Name = "lblCaption";
            this.lblCaption.Size = new System.Drawing.Size(this.Width, 500);
            this.lblCaption.ForeColor = System.Drawing.Color.Gray;
            this.lblCaption.Enabled = false;
            this.lblCaption.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.lblCaption);
            //
            // PictureBoxCustom
            //
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.PictureBoxCustom_Paint);
            ((System.ComponentModel.ISupportInitialize) (this)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

    }
}
