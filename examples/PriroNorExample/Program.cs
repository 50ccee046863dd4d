/*
 * Builds a demo window for the PriroNor curve editor and its two pickers, and prints each edit to
 * the console. Main fills a KeyframeGraphPanel with four ExampleKeyData curves. Two are scalar
 * curves under an Emitter tree node on the main graph. The other two, a colour curve and a UV
 * curve, sit on extra graphs, and their keys carry their values in PointPair.Tag rather than in Y.
 * Each curve object is both what the panel is given and where its callbacks land, so
 * Update_Parameter prints the curve's own GraphPointList. Two buttons open modal pickers seeded
 * with fixed values, and an optional timer closes the form so Application.Run returns.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using PriroNor;
using ZedGraph;

namespace PriroNorExample
{
    /// <summary>
    /// Shows the PriroNor controls that no program of the tool set calls yet:
    ///   PriroNorExample.exe [SECONDS]
    /// opens a window with a KeyframeGraphPanel over a few curves of an emitter (size and count on
    /// the main graph, a colour strip and a UV strip over a checker texture), and buttons that open
    /// the RGBAColorPicker and the TextureUVPickerDialog. Edits are printed. With SECONDS the window
    /// closes itself after that time.
    /// </summary>
    public static class Program
    {
        /// <summary>The host's side of a curve: prints what the panel stores.</summary>
        public class ExampleKeyData : KeyFrameData
        {
            public ExampleKeyData(string name, KeyFrameTypes type, Color color) : base(name, type, color) { }

            /// <summary>
            /// The value is ignored and only the name is logged, so a call with false prints the
            /// same line as a call with true.
            /// </summary>
            public override void Set_Modified(bool value) { Console.WriteLine("{0} modified", Name); }

            public override void Update_Parameter()
            {
                Console.Write("{0}:", Name);
                // Each key prints as time=value, and the value's form is chosen by the Tag's type.
                // A Vector4WrapperClass prints as uv(...) and an RGBAWrapperClass as rgba(...).
                // Any other key, including one with a null Tag, falls back to Y. So the colour key
                // at (2, 0) prints 2=rgba(0 0 1 0.5), not 2=0.
                foreach (PointPair pair in GraphPointList)
                    Console.Write(" {0:0.##}={1}", pair.X, pair.Tag is ZenvoTia.Vector4WrapperClass v ? string.Format("uv({0:0.##} {1:0.##} {2:0.##} {3:0.##})", v.X, v.Y, v.Z, v.W)
                        : pair.Tag is ZenvoTia.RGBAWrapperClass c ? string.Format("rgba({0:0.##} {1:0.##} {2:0.##} {3:0.##})", c.r, c.g, c.b, c.a) : pair.Y.ToString("0.##"));
                Console.WriteLine();
            }
        }

        /// <summary>
        /// Draws a size×size image of 32-pixel squares, where a square is coloured when the sum of
        /// its column and row indices is even. For example, pixel (40, 10) is in square (1, 0), the
        /// sum is odd, so the pixel is white. Coloured pixels take red from x and green from y, and
        /// Color.FromArgb rejects values over 255, so size must be at most 256.
        /// </summary>
        public static Bitmap Checker(int size)
        {
            var bitmap = new Bitmap(size, size);
            for (int x = 0; x < size; x++)
                for (int y = 0; y < size; y++)
                    bitmap.SetPixel(x, y, ((x / 32 + y / 32) % 2 == 0) ? Color.FromArgb(255, x, y, 128) : Color.White);
            return bitmap;
        }

        [STAThread]
        public static int Main(string[] args)
        {
            // Without an argument, seconds stays 0 and no timer is made; int.Parse throws on a
            // non-numeric argument before any window opens.
            int seconds = (args.Length > 0) ? int.Parse(args[0]) : 0;
            Application.EnableVisualStyles();
            // Sixteen swatches ramp from blue to red: i/15 gives red 0 at i = 0 and 1 at i = 15,
            // blue runs the other way, and green stays at 0.5. The same array goes to the panel
            // and to the colour picker.
            var swatches = new PrefsColorClass[16];
            for (int i = 0; i < swatches.Length; i++) swatches[i] = new PrefsColorClass(i / 15f, 0.5f, 1f - i / 15f, 1f);

            var form = new Form { Text = "PriroNor example", ClientSize = new Size(760, 680) };
            // Placed 40 pixels down so it sits below the two buttons, which are at y = 8.
            var panel = new KeyframeGraphPanel(form, swatches, AppDomain.CurrentDomain.BaseDirectory) { Location = new Point(0, 40) };
            var images = new ImageList();
            // Two blank 16×16 entries; the tree node calls below pass 0 and 1 as their index
            // argument.
            images.Images.Add(new Bitmap(16, 16));
            images.Images.Add(new Bitmap(16, 16));
            panel.TreeImageList = images;
            panel.ShowTimeIndicator = true;
            panel.ParametersModified += (s, e) => Console.WriteLine("parameters modified");
            // The handler reads panel.CurrentTime itself rather than taking it from the event
            // arguments, so it prints the value as it stands when the event fires.
            panel.CurrentTimeChanged += (s, e) => Console.WriteLine("current time {0:0.##}", panel.CurrentTime);

            // The top-level node has a null parent and a TreeTagID wrapping a string, while the
            // curve nodes wrap their key data.
            TreeNode emitter = panel.Add_Curve_Tree_Node(null, "Emitter", 0, new TreeTagID("Emitter"));
            var size = new ExampleKeyData("Size", KeyFrameData.KeyFrameTypes.KEYFRAMETYPE_FLOAT, Color.Blue) { ParentName = "Emitter" };
            // Size gets keys (0, 1), (1, 4) and (2, 2) from paired X and Y arrays. Size and Count
            // both go on the graph returned by Get_Key_Frame_Graph, and their ParentName matches
            // the Emitter node's text.
            panel.Add_Curve(size, panel.Add_Curve_Tree_Node(emitter, "Size", 1, new TreeTagID(size)), panel.Get_Key_Frame_Graph(), new PointPairList(new double[] { 0, 1, 2 }, new double[] { 1, 4, 2 }));
            var count = new ExampleKeyData("Count", KeyFrameData.KeyFrameTypes.KEYFRAMETYPE_INT, Color.Green) { ParentName = "Emitter" };
            panel.Add_Curve(count, panel.Add_Curve_Tree_Node(emitter, "Count", 1, new TreeTagID(count)), panel.Get_Key_Frame_Graph(), new PointPairList(new double[] { 0, 2 }, new double[] { 3, 6 }));

            // Colour has no ParentName and no tree node (null is passed below), and it gets its
            // own graph from Add_RGBA_Graph, placed after a heading. Its keys hold Y = 0 and carry
            // the colour in Tag, going from opaque red at 0 to half-transparent blue at 2.
            var colour = new ExampleKeyData("Colour", KeyFrameData.KeyFrameTypes.KEYFRAMETYPE_COLOR, Color.Red);
            var colour_keys = new PointPairList();
            colour_keys.Add(new PointPair(0, 0) { Tag = new ZenvoTia.RGBAWrapperClass(1f, 0f, 0f, 1f) });
            colour_keys.Add(new PointPair(2, 0) { Tag = new ZenvoTia.RGBAWrapperClass(0f, 0f, 1f, 0.5f) });
            panel.Add_Additional_Graph_Heading("Emitter");
            panel.Add_Curve(colour, null, panel.Add_RGBA_Graph(colour), colour_keys);

            // The 256-pixel checker is the largest size Checker accepts; TextureName and Texture
            // are what the UV dialog below is opened with.
            var uvs = new ExampleKeyData("UVs", KeyFrameData.KeyFrameTypes.KEYFRAMETYPE_UV, Color.Purple) { Texture = Checker(256), TextureName = "checker.png" };
            var uv_keys = new PointPairList();
            // Each UV key's Tag holds four floats, and Update_Parameter prints them in X, Y, Z, W
            // order.
            uv_keys.Add(new PointPair(0, 0) { Tag = new ZenvoTia.Vector4WrapperClass(0f, 0f, 0.5f, 0.5f) });
            uv_keys.Add(new PointPair(1.5, 0) { Tag = new ZenvoTia.Vector4WrapperClass(0.5f, 0.5f, 0.5f, 0.5f) });
            panel.Add_Curve(uvs, null, panel.Add_UVDUV_Graph(uvs), uv_keys);
            panel.Frame_All();

            var colour_button = new Button { Text = "Colour...", Location = new Point(8, 8), Width = 100 };
            colour_button.Click += (s, e) =>
            {
                // The picker starts at opaque (200, 100, 50), and R, G, B and A are read only on
                // OK. Dispose runs in both cases because a form shown with ShowDialog is not
                // disposed when it closes.
                var picker = new RGBAColorPicker(swatches) { RGBAColor = Color.FromArgb(255, 200, 100, 50) };
                if (picker.ShowDialog(form) == DialogResult.OK)
                    Console.WriteLine("picked rgba {0:0.##} {1:0.##} {2:0.##} {3:0.##}", picker.R, picker.G, picker.B, picker.A);
                picker.Dispose();
            };
            var uv_button = new Button { Text = "UVs...", Location = new Point(116, 8), Width = 100 };
            uv_button.Click += (s, e) =>
            {
                var picker = new TextureUVPickerDialog("checker.png", uvs.Texture);
                // The dialog is seeded with fixed floats, including a negative third value, before
                // it is shown. The printout reports U, V, DU, DV and both flip flags as the dialog
                // holds them.
                picker.Set_From_Floats(0.25f, 0f, -0.25f, 0.5f);
                if (picker.ShowDialog(form) == DialogResult.OK)
                    Console.WriteLine("picked uv {0:0.###} {1:0.###} {2:0.###} {3:0.###} hflip {4} vflip {5}", picker.U, picker.V, picker.DU, picker.DV, picker.HFlip, picker.VFlip);
                picker.Dispose();
            };
            // The panel at y = 40 sits below the buttons at y = 8, so they do not overlap.
            form.Controls.AddRange(new Control[] { colour_button, uv_button, panel });
            if (seconds > 0)
            {
                // A Windows Forms timer ticks on the UI thread, so form.Close can be called
                // directly in its handler. For example, an argument of 5 gives Interval 5000 ms.
                var timer = new Timer { Interval = seconds * 1000 };
                timer.Tick += (s, e) => form.Close();
                timer.Start();
            }
            // Blocks until the form closes, whether by the user or by the timer, and then Main
            // returns 0.
            Application.Run(form);
            return 0;
        }
    }
}
