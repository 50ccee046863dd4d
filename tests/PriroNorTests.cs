/*
 * Drives PriroNor editing controls under xUnit: the auto-selecting text and number boxes, the RGBA
 * colour picker, the texture UV picker, the ZedGraph keyframe graph panel, and the Prefs colour
 * and vector classes through XmlSerializer. Private handlers and controls are reached by
 * reflection through Call and Field, and mouse events are built from graph data coordinates by
 * Pixel and Mouse. Modal dialogs the panel opens are filled in and closed with OK by
 * AnswerDialog's timer, from inside the dialog's own loop. PanelHost builds the shared fixture: a
 * shown form with a panel holding one float curve.
 */
using System;
using System.Collections;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Serialization;
using PriroNor;
using Xunit;
using ZedGraph;

namespace Tests
{
    public class PriroNorTests
    {
        /// <summary>
        /// Takes the first instance method, public or not, with that name and argument count, so
        /// overloads with the same count are not told apart; exceptions thrown inside come back
        /// wrapped in TargetInvocationException.
        /// </summary>
        private static object Call(object target, string method, params object[] args)
        {
            MethodInfo info = target.GetType().GetMethods(BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public)
                .First(m => m.Name == method && m.GetParameters().Length == args.Length);
            return info.Invoke(target, args);
        }

        private static T Field<T>(object target, string name)
        {
            // Walks up the base types because GetField on a derived type does not return private
            // fields declared in a base class.
            for (Type type = target.GetType(); type != null; type = type.BaseType)
            {
                FieldInfo info = type.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
                if (info != null)
                    return (T)info.GetValue(target);
            }
            throw new MissingFieldException(name);
        }

        /// <summary>Runs act on each new form of type T that shows up (a modal dialog), then closes it with OK.</summary>
        private static Timer AnswerDialog<T>(Action<T> act) where T : Form
        {
            // A Forms timer, so Tick runs on the UI thread, including inside the modal loop that
            // ShowDialog starts in the call under test.
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                foreach (T dialog in Application.OpenForms.OfType<T>().Where(f => f.Visible).ToList())
                {
                    // Stopping first makes each timer answer one dialog, even if act takes longer
                    // than the 50 ms interval.
                    timer.Stop();
                    act(dialog);
                    dialog.DialogResult = DialogResult.OK;
                }
            };
            timer.Start();
            return timer;
        }

        /// <summary>The host's side of a curve: counts what the panel stores.</summary>
        public class HostKeyData : KeyFrameData
        {
            /// <summary>
            /// Counts Update_Parameter calls; the UV edit is expected to cause exactly one.
            /// </summary>
            public int Updates;
            public bool Modified;
            public HostKeyData(string name, KeyFrameTypes type) : base(name, type, Color.Blue) { }
            public override void Set_Modified(bool value) { Modified = value; }
            public override void Update_Parameter() { Updates++; }
        }

        private static MouseEventArgs Mouse(PointF pt, MouseButtons button = MouseButtons.Left)
        {
            // Pixels are rounded to whole numbers, so a point reached this way can be a fraction
            // of a data unit off.
            return new MouseEventArgs(button, 1, (int)Math.Round(pt.X), (int)Math.Round(pt.Y), 0);
        }

        private static PointF Pixel(ZedGraphControl graph, double x, double y)
        {
            return graph.GraphPane.GeneralTransform(x, y, CoordType.AxisXYScale);
        }

        private class PanelHost
        {
            public Form Form = new Form { ClientSize = new Size(760, 640) };
            public KeyframeGraphPanel Panel;
            public HostKeyData Size = new HostKeyData("Size", KeyFrameData.KeyFrameTypes.KEYFRAMETYPE_FLOAT);
            public TreeNode SizeNode;
            public ZedGraphControl Graph;
            public int Modifications, TimeChanges;

            public PanelHost()
            {
                Panel = new KeyframeGraphPanel(Form, null, ".");
                var images = new ImageList();
                images.Images.Add(new Bitmap(16, 16));
                images.Images.Add(new Bitmap(16, 16));
                Panel.TreeImageList = images;
                Panel.ParametersModified += (s, e) => Modifications++;
                Panel.CurrentTimeChanged += (s, e) => TimeChanges++;
                Form.Controls.Add(Panel);
                TreeNode root = Panel.Add_Curve_Tree_Node(null, "Emitter", 0, new TreeTagID("Emitter"));
                SizeNode = Panel.Add_Curve_Tree_Node(root, "Size", 1, new TreeTagID(Size));
                Graph = Panel.Get_Key_Frame_Graph();
                // Keys (0,0), (1,10) and (2,5); the tests expect them to give MinTime 0, MaxTime 2
                // and values 0 to 10.
                Panel.Add_Curve(Size, SizeNode, Graph, new PointPairList(new double[] { 0, 1, 2 }, new double[] { 0, 10, 5 }));
                Form.Show();
                Panel.Frame_All();
                Application.DoEvents();
            }
        }

        [Fact]
        public void AutoSelectingControlsSelectAllOnEnterAndFirstClickAndCloseCleanly()
        {
            var form = new Form();
            var box = new AutoSelectingTextBox { Text = "hello world" };
            var number = new AutoSelectingNumericUpDown { Maximum = 1000, Value = 123 };
            form.Controls.Add(box);
            form.Controls.Add(number);
            form.Show();
            box.Select(2, 0);
            Call(box, "OnEnter", EventArgs.Empty);
            Assert.Equal(box.Text.Length, box.SelectionLength);
            box.Select(3, 0);
            Call(box, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0));
            Assert.Equal(box.Text.Length, box.SelectionLength);
            box.Select(3, 0);
            Call(box, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0));
            // Only the first mouse down after entering selects all; this second one leaves the
            // caret placement alone.
            Assert.NotEqual(box.Text.Length, box.SelectionLength);
            // The numeric box edits through a child TextBox, whose selection OnEnter is expected
            // to widen to the whole "123".
            TextBox edit = number.Controls.OfType<TextBox>().First();
            edit.Select(1, 0);
            Call(number, "OnEnter", EventArgs.Empty);
            Assert.Equal("123", edit.SelectedText);
            form.Close();
            form.Dispose();
            Assert.True(number.IsDisposed && box.IsDisposed);
        }

        [Fact]
        public void ColorPickerPicksWithSquareSlidersBoxesAndSwatches()
        {
            var swatches = new[] { new PrefsColorClass(0, 0, 255, 255), new PrefsColorClass(0, 255, 0, 128) };
            var picker = new RGBAColorPicker(swatches);
            picker.Show();
            Application.DoEvents();
            picker.RGBAColor = Color.FromArgb(255, 255, 0, 0);
            Assert.Equal(Color.FromArgb(255, 255, 0, 0), picker.RGBAColor);

            // Hue slider (inverted: 360 - 120 is hue 120, green), value and saturation kept.
            Field<TrackBar>(picker, "HueSlider").Value = 240;
            Assert.Equal(Color.FromArgb(255, 0, 255, 0), picker.RGBAColor);

            // The saturation/value square: half saturation, full value, under the mouse.
            Panel square = Field<Panel>(picker, "SaturationBrightnessPanel");
            // The event arguments carry (0,0), so the pick is expected to come from
            // Cursor.Position: half the width is saturation 0.5 and the top edge value 1, giving G
            // = 1 and R = B near 0.5.
            Cursor.Position = square.PointToScreen(new Point(square.Width / 2, 0));
            Call(picker, "SaturationBrightnessPanel_MouseDown", square, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
            Call(picker, "SaturationBrightnessPanel_MouseUp", square, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
            Assert.Equal(1f, picker.G);
            Assert.InRange(picker.R, 0.48f, 0.52f);
            Assert.Equal(picker.R, picker.B);

            // RGBA boxes and the alpha slider.
            Field<NumericUpDown>(picker, "BlueUpDown").Value = 200;
            // 51 / 255 = 0.2: the alpha slider and box run from 0 to 255 while A runs from 0 to 1.
            Field<TrackBar>(picker, "AlphaSlider").Value = 51;
            Assert.Equal(200 / 255f, picker.B);
            Assert.Equal(0.2f, picker.A);
            Assert.Equal(51m, Field<NumericUpDown>(picker, "AlphaUpDown").Value);

            // Swatches: the current colour into the first swatch, the second swatch into the colour.
            Call(picker, "ColorToSwatchButton_Click", null, EventArgs.Empty);
            Assert.Equal(picker.RGBAColor, swatches[0].Get_Color());
            // ColorButton2 is expected to make the second swatch current, so its (0,255,0) with
            // alpha 128 is copied in next; 128 / 255 is about 0.502, hence A = 0.5 to two places.
            Call(picker, "ColorButton_Click", Field<Button>(picker, "ColorButton2"), EventArgs.Empty);
            Call(picker, "SwatchToColorButton_Click", null, EventArgs.Empty);
            Assert.Equal(Color.FromArgb(128, 0, 255, 0), picker.RGBAColor);
            Assert.Equal(0.5f, picker.A, 2);
            picker.Close();
            picker.Dispose();
        }

        [Fact]
        public unsafe void UVPickerPicksGridCellFlipsAndSlots()
        {
            // Only the file name of the backslash-separated path is expected in the label.
            var picker = new TextureUVPickerDialog("..\\Art\\Textures\\Game\\smoke.tga", new Bitmap(256, 256));
            Assert.Equal("smoke.tga", Field<System.Windows.Forms.Label>(picker, "TextureNameTextBox").Text);
            picker.Show();
            Application.DoEvents();
            // Index 3 is expected to give cells an eighth of the texture on each side, matching DU
            // and DV of 0.125.
            Field<ComboBox>(picker, "GridSizeComboBox").SelectedIndex = 3;
            Panel texture = Field<Panel>(picker, "TexturePanel");
            // The point is 2 pixels inside column 3, row 1 of that 8 × 8 grid, clear of the cell
            // edges, so U = 3/8 = 0.375 and V = 1/8 = 0.125.
            Cursor.Position = texture.PointToScreen(new Point(texture.Width * 3 / 8 + 2, texture.Height / 8 + 2));
            Call(picker, "TexturePanel_Click", texture, EventArgs.Empty);
            Assert.Equal(new[] { 0.375f, 0.125f, 0.125f, 0.125f }, new[] { picker.U, picker.V, picker.DU, picker.DV });
            Field<CheckBox>(picker, "HFlipCheckBox").Checked = true;
            Vector4 uv;
            picker.Get_Vector4(&uv);
            // With HFlip the vector starts at the cell's right edge and runs back: X = 0.375 +
            // 0.125 = 0.5 and Z = -0.125.
            Assert.Equal(new[] { 0.5f, 0.125f, -0.125f, 0.125f }, new[] { uv.X, uv.Y, uv.Z, uv.W });
            // Reading the flipped vector back is expected to set HFlip and recover U = 0.5 - 0.125
            // = 0.375.
            picker.Set_From_Floats(uv.X, uv.Y, uv.Z, uv.W);
            Assert.True(picker.HFlip);
            Assert.Equal(0.375f, picker.U);

            picker.Slotted = true;
            picker.Add_Slot(0f, 0f, 0.5f, 0.5f);
            // This slot's negative height is expected to show as VFlip once Update_Slots(1) loads
            // it into the controls.
            picker.Add_Slot(0.5f, 0.5f, 0.5f, -0.5f);
            picker.Update_Slots(1);
            Assert.True(picker.VFlip);
            // The X box edits the loaded slot 1; its size and flip stay as added.
            Field<NumericUpDown>(picker, "XNumericUpDown").Value = 0.25m;
            picker.Get_Slot(&uv, 1);
            Assert.Equal(new[] { 0.25f, 0.5f, 0.5f, -0.5f }, new[] { uv.X, uv.Y, uv.Z, uv.W });
            Call(picker, "DeleteSlotButton_Click", null, EventArgs.Empty);
            Assert.Equal(1, picker.Get_Num_Slots());
            Assert.False(Field<Button>(picker, "DeleteSlotButton").Enabled);
            picker.Close();
            picker.Dispose();
        }

        [Fact]
        public void GraphPanelAddsSelectsDragsAndDeletesKeys()
        {
            var host = new PanelHost();
            KeyframeGraphPanel panel = host.Panel;
            ZedGraphControl graph = host.Graph;
            Assert.Equal(0f, panel.MinTime);
            Assert.Equal(2f, panel.MaxTime);

            // A click on a key selects it and moves the current time there; a drag moves it.
            Call(panel, "KeyFrameGraph_MouseDownEvent", graph, Mouse(Pixel(graph, 1, 10)));
            // CurrentTimeChanged is expected to fire once and the key at (1,10) to be the only one
            // in SelectedPoints.
            Assert.Equal(1f, panel.CurrentTime);
            Assert.Equal(1, host.TimeChanges);
            Assert.Single(host.Size.SelectedPoints);
            Call(panel, "KeyFrameGraph_MouseMoveEvent", graph, Mouse(Pixel(graph, 1.5, 8)));
            Call(panel, "KeyFrameGraph_MouseUpEvent", graph, Mouse(Pixel(graph, 1.5, 8)));
            // One ParametersModified event is expected for the whole drag, and the pixel rounding
            // in Mouse is why the new position is checked by range.
            Assert.Equal(1, host.Modifications);
            PointPair moved = host.Size.GraphPointList[1];
            Assert.InRange(moved.X, 1.45, 1.55);
            Assert.InRange(moved.Y, 7.8, 8.2);

            // Add with snapping: x to the 0.5 grid.
            panel.SnapX = true;
            panel.SnapAmountX = 0.5f;
            // A click at x 0.7 is expected to snap to 0.5, giving keys at 0, 0.5, 1.5 and 2 with
            // the dragged key at 1.5.
            GraphGeneralAdd(panel, graph, 0.7, 3);
            Assert.Equal(new[] { 0, 0.5, 1.5, 2 }, host.Size.GraphPointList.Select(p => Math.Round(p.X, 1)).ToArray());

            // Box select from empty space around the first two keys, then delete them.
            Call(panel, "KeyFrameGraph_MouseDownEvent", graph, Mouse(Pixel(graph, -0.1, -2)));
            Call(panel, "KeyFrameGraph_MouseMoveEvent", graph, Mouse(Pixel(graph, 0.7, 4)));
            Call(panel, "KeyFrameGraph_MouseUpEvent", graph, Mouse(Pixel(graph, 0.7, 4)));
            Assert.Equal(2, host.Size.SelectedPoints.Count);
            // AllGraphs maps each graph control to its per-graph state, which the key handlers
            // take as their last argument.
            var context = ((Hashtable)Field<Hashtable>(panel, "AllGraphs"))[graph];
            Call(panel, "Process_Key_Delete", graph, graph.GraphPane, context);
            Assert.Equal(new[] { 1.5, 2 }, host.Size.GraphPointList.Select(p => Math.Round(p.X, 1)).ToArray());

            // The minimum key count holds: deleting every key leaves MinKeyFrames of them.
            panel.MinKeyFrames = 1;
            host.Size.SelectedPoints = new ArrayList(host.Size.GraphPointList.Cast<PointPair>().ToList());
            Call(panel, "Process_Key_Delete", graph, graph.GraphPane, context);
            Assert.Single(host.Size.GraphPointList);

            // With editing off nothing is added.
            panel.EnableEditing = false;
            GraphGeneralAdd(panel, graph, 1, 1);
            Assert.Single(host.Size.GraphPointList);
            host.Form.Close();
            host.Form.Dispose();
        }

        private static void GraphGeneralAdd(KeyframeGraphPanel panel, ZedGraphControl graph, double x, double y)
        {
            var context = Field<Hashtable>(panel, "AllGraphs")[graph];
            // The selection is rebuilt from the curve tree before the add, which gets the pixel of
            // (x,y) and the graph's state from AllGraphs.
            panel.Restore_Selection_From_Curve_Tree();
            Call(panel, "Process_Key_Add", graph, graph.GraphPane, Pixel(graph, x, y), context);
        }

        [Fact]
        public void GraphPanelEditsValuesColoursAndUVsThroughTheirDialogs()
        {
            var host = new PanelHost();
            KeyframeGraphPanel panel = host.Panel;
            ZedGraphControl graph = host.Graph;

            // Double-click a key: the number picker sets its value.
            using (AnswerDialog<NumericalPickerDialog>(d => d.Controls.OfType<NumericUpDown>().First().Value = 7.5m))
                Call(panel, "KeyFrameGraph_DoubleClickEvent", graph, Mouse(Pixel(graph, 2, 5)));
            // The hit key is index 2 at (2,5), and 7.5 replaces its value.
            Assert.Equal(7.5, host.Size.GraphPointList[2].Y);

            // A colour strip: double-click a key, pick a colour.
            var colour = new HostKeyData("Colour", KeyFrameData.KeyFrameTypes.KEYFRAMETYPE_COLOR);
            var colour_keys = new PointPairList();
            colour_keys.Add(new PointPair(0, 0) { Tag = new ZenvoTia.RGBAWrapperClass(1f, 0f, 0f, 1f) });
            colour_keys.Add(new PointPair(2, 0) { Tag = new ZenvoTia.RGBAWrapperClass(0f, 0f, 1f, 1f) });
            ZedGraphControl colour_graph = panel.Add_RGBA_Graph(colour);
            panel.Add_Curve(colour, null, colour_graph, colour_keys);

            // A UV strip over a texture.
            var uvs = new HostKeyData("UVs", KeyFrameData.KeyFrameTypes.KEYFRAMETYPE_UV) { Texture = new Bitmap(64, 64), TextureName = "smoke.tga" };
            var uv_keys = new PointPairList();
            uv_keys.Add(new PointPair(1, 0) { Tag = new ZenvoTia.Vector4WrapperClass(0f, 0f, 1f, 1f) });
            ZedGraphControl uv_graph = panel.Add_UVDUV_Graph(uvs);
            panel.Add_Curve(uvs, null, uv_graph, uv_keys);
            panel.Frame_All();
            Application.DoEvents();

            using (AnswerDialog<RGBAColorPicker>(d => d.RGBAColor = Color.FromArgb(255, 0, 255, 0)))
                Call(panel, "KeyFrameGraph_DoubleClickEvent", colour_graph, Mouse(Pixel(colour_graph, 2, 0)));
            var picked = (ZenvoTia.RGBAWrapperClass)colour_keys[1].Tag;
            Assert.Equal(new[] { 0f, 1f, 0f, 1f }, new[] { picked.r, picked.g, picked.b, picked.a });
            Assert.True(colour.Modified);

            // Ctrl+click on the strip, the boxes set to (0, 127, 255): the new key has that colour.
            Process.Start("xdotool", "windowfocus --sync " + host.Form.Handle.ToInt64()).WaitForExit();
            Process.Start("xdotool", "keydown ctrl").WaitForExit();
            for (int i = 0; i < 20 && Control.ModifierKeys != Keys.Control; i++) { Application.DoEvents(); System.Threading.Thread.Sleep(10); }
            using (AnswerDialog<RGBAColorPicker>(d => { Field<NumericUpDown>(d, "RedUpDown").Value = 0; Field<NumericUpDown>(d, "GreenUpDown").Value = 127; Field<NumericUpDown>(d, "BlueUpDown").Value = 255; }))
                Call(panel, "RGBAGraphControl_MouseDownEvent", colour_graph, Mouse(Pixel(colour_graph, 1, 0)));
            Process.Start("xdotool", "keyup ctrl").WaitForExit();
            var added = (ZenvoTia.RGBAWrapperClass)colour_keys[1].Tag;
            // 127 / 255 is about 0.498, so channels are rounded to one place before comparing with
            // (0, 0.5, 1, 1).
            Assert.Equal(new[] { 0f, 0.5f, 1f, 1f }, new[] { added.r, added.g, added.b, added.a }.Select(c => (float)Math.Round(c, 1)));

            using (AnswerDialog<TextureUVPickerDialog>(d => d.Set_From_Floats(0.5f, 0f, -0.25f, 0.5f)))
                Call(panel, "KeyFrameGraph_DoubleClickEvent", uv_graph, Mouse(Pixel(uv_graph, 1, 0)));
            var uv = (ZenvoTia.Vector4WrapperClass)uv_keys[0].Tag;
            Assert.Equal(new[] { 0.5f, 0f, -0.25f, 0.5f }, new[] { uv.X, uv.Y, uv.Z, uv.W });
            Assert.Equal(1, uvs.Updates);
            Assert.True(host.Modifications >= 3);
            host.Form.Close();
            host.Form.Dispose();
        }

        [Fact]
        public void GraphPanelHidesCurvesFramesAndKeepsTimeInRange()
        {
            var host = new PanelHost();
            KeyframeGraphPanel panel = host.Panel;
            host.SizeNode.Checked = false;
            Call(panel, "CurveTreeView_AfterCheck", null, new TreeViewEventArgs(host.SizeNode, TreeViewAction.ByMouse));
            Assert.False(host.Size.Curve.IsVisible);
            // The hidden curve is expected to drop out of the key data found under the root node.
            Assert.Empty(panel.Recursive_Find_Key_Data(host.SizeNode.Parent));

            // Framing: the curve's keys give the extents; none at all fall back to the default sizes.
            double xmin = 0, xmax = 0, ymin = 0, ymax = 0;
            // Extents still come from the Size keys while the curve is hidden: 0 to 2 in time and
            // 0 to 10 in value.
            Assert.True(panel.Get_Key_Extents(ref xmin, ref xmax, ref ymin, ref ymax));
            Assert.Equal(new[] { 0.0, 2, 0, 10 }, new[] { xmin, xmax, ymin, ymax });
            panel.CurrentTime = 1.5f;
            panel.MaxTime = 1f;
            // Lowering MaxTime below the current time pulls the current time down to 1.
            Assert.Equal(1f, panel.CurrentTime);
            // A time a little past the scroll bar's end (here 4) puts the bar at its end.
            panel.CurrentTime = 6f;
            Assert.Equal(6f, panel.CurrentTime);
            // With the curves cleared, Frame_All falls back to a time range of 0 to 1.
            panel.Clear_Controls(true);
            panel.Frame_All();
            Assert.Equal(new[] { 0f, 1f }, new[] { panel.MinTime, panel.MaxTime });
            host.Form.Close();
            host.Form.Dispose();
        }

        public class Preferences
        {
            public PrefsColorClass Background = new PrefsColorClass(0.5f, 0.25f, 1f, 1f);
            public PrefsVector3Class Gravity = new PrefsVector3Class(0f, -9.8f, 0f);
        }

        [Fact]
        public unsafe void PrefsClassesRoundTripThroughXmlAndConvertToVectors()
        {
            var serializer = new XmlSerializer(typeof(Preferences));
            var writer = new StringWriter();
            var prefs = new Preferences();
            prefs.Background.Set_Color(Color.FromArgb(255, 255, 128, 0));
            serializer.Serialize(writer, prefs);
            var read = (Preferences)serializer.Deserialize(new StringReader(writer.ToString()));
            Assert.Equal(Color.FromArgb(255, 255, 128, 0), read.Background.Get_Color());
            Assert.Equal(-9.8f, read.Gravity.y);
            Vector4 v4;
            read.Background.Get_Color_Vector4(&v4);
            // Channels come out divided by 255 with alpha last: the 128 green becomes 128 / 255.
            Assert.Equal(new[] { 1f, 128 / 255f, 0f, 1f }, new[] { v4.X, v4.Y, v4.Z, v4.W });
            Vector3 v3;
            new PrefsColorClass(0.5f, 0.25f, 1f, 1f).Get_Color_Vector3(&v3);
            // Constructor floats become bytes by truncation: 0.5 × 255 = 127.5 gives 127 and 0.25
            // × 255 = 63.75 gives 63, read back over 255.
            Assert.Equal(new[] { 127 / 255f, 63 / 255f, 1f }, new[] { v3.X, v3.Y, v3.Z });
            read.Background.Set_Color_Floats(0.2f, 0.4f, 0.6f);
            Assert.Equal(255, read.Background.A);
            read.Background.R = 300;
            // R beyond 255 reaches Color.FromArgb, which throws ArgumentException for any
            // component outside 0 to 255.
            Assert.Throws<ArgumentException>(() => read.Background.Get_Color());
        }
    }
}
