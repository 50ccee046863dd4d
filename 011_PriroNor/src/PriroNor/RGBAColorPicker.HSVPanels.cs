namespace PriroNor
{
    public partial class RGBAColorPicker
    {
        /// <summary>
        /// Takes hue, saturation and value from the RGB channels and moves the hue slider to match.
        /// A grey has no hue, so the hue shown is kept.
        /// </summary>
        private unsafe void Update_HSV_Controls()
        {
            float h, s, v;
            this.RGBtoHSV((float)this.Red / 255f, (float)this.Green / 255f, (float)this.Blue / 255f, &h, &s, &v);
            if (h >= 0f)
            {
                this.Hue = h;
            }
            this.Saturation = s;
            this.Value = v;
            bool old_prevent = this.PreventRecursion;
            this.PreventRecursion = true;
            this.HueSlider.Value = this.HueSlider.Maximum - (int)System.Math.Round(this.Hue);
            this.PreventRecursion = old_prevent;
            this.SaturationBrightnessPanel.Invalidate();
            this.AlphaPanel.Invalidate();
        }

        /// <summary>
        /// Sets the RGB channels and their up-downs from hue, saturation and value. The up-downs'
        /// handlers take HSV back from the rounded channels, so the exact HSV is restored after.
        /// </summary>
        private unsafe void Update_RGB_Controls()
        {
            float r, g, b;
            float hue = this.Hue, saturation = this.Saturation, value = this.Value;
            this.HSVtoRGB(&r, &g, &b, hue, saturation, value);
            this.Red = (int)(r * 255f + 0.5f);
            this.Green = (int)(g * 255f + 0.5f);
            this.Blue = (int)(b * 255f + 0.5f);
            this.RedUpDown.Value = this.Red;
            this.GreenUpDown.Value = this.Green;
            this.BlueUpDown.Value = this.Blue;
            this.Hue = hue;
            this.Saturation = saturation;
            this.Value = value;
            this.AlphaPanel.Invalidate();
        }

        /// <summary>
        /// The hue strip: hue 0 at the top to 360 at the bottom, as the inverted hue slider beside it.
        /// </summary>
        private unsafe void HuePanel_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
            float r, g, b;
            for (int y = 0; y < this.HuePanel.Height; y++)
            {
                this.HSVtoRGB(&r, &g, &b, 360f * (float)y / (float)this.HuePanel.Height, 1f, 1f);
                using (System.Drawing.Pen pen = new System.Drawing.Pen(System.Drawing.Color.FromArgb((int)(r * 255f), (int)(g * 255f), (int)(b * 255f))))
                {
                    e.Graphics.DrawLine(pen, 0, y, this.HuePanel.Width, y);
                }
            }
        }

        /// <summary>
        /// The part [left, right) x [top, bottom) of the saturation/value square for a hue, as 32-bit
        /// pixels in a block from AllocHGlobal that the caller frees: saturation grows to the right,
        /// value to the top.
        /// </summary>
        private unsafe uint* Make_HSV_Bitmap(float hue, int top, int left, int right, int bottom, int width, int height)
        {
            uint* pixels = (uint*)System.Runtime.InteropServices.Marshal.AllocHGlobal((right - left) * (bottom - top) * 4);
            float r, g, b;
            for (int y = top; y < bottom; y++)
            {
                for (int x = left; x < right; x++)
                {
                    this.HSVtoRGB(&r, &g, &b, hue, (float)x / (float)width, (float)(height - y) / (float)height);
                    pixels[(y - top) * (right - left) + (x - left)] = 0xFF000000u | ((uint)(r * 255f) << 16) | ((uint)(g * 255f) << 8) | (uint)(b * 255f);
                }
            }
            return pixels;
        }

        /// <summary>
        /// The alpha strip: the current colour from opaque at the top to clear at the bottom, as the
        /// alpha slider beside it, over a checker board that shows the transparency.
        /// </summary>
        private void AlphaPanel_Do_Paint(int top, int bottom, int left, int right)
        {
            System.Drawing.Graphics graphics = this.AlphaPanel.CreateGraphics();
            graphics.SetClip(System.Drawing.Rectangle.FromLTRB(left, top, right, bottom));
            int height = this.AlphaPanel.Height;
            for (int y = 0; y < height; y += 8)
            {
                for (int x = 0; x < this.AlphaPanel.Width; x += 8)
                {
                    graphics.FillRectangle(((x + y) / 8 % 2 == 0) ? System.Drawing.Brushes.White : System.Drawing.Brushes.Gray, x, y, 8, 8);
                }
            }
            for (int y = 0; y < height; y++)
            {
                using (System.Drawing.Pen pen = new System.Drawing.Pen(System.Drawing.Color.FromArgb(255 * (height - y) / height, this.Red, this.Green, this.Blue)))
                {
                    graphics.DrawLine(pen, 0, y, this.AlphaPanel.Width, y);
                }
            }
            graphics.Dispose();
        }
    }
}
