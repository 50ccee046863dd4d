/*
 * Checks that a keyed plug-in parameter is drawn on the key frame graph and that edits made on the
 * graph reach the parameter's native key array. The constructor replaces the base class's dialog
 * answerer with a timer that first turns any open colour picker blue. Keyed walks the parameter
 * window's tabs to find parameters with key data, and Native reads their keys straight from native
 * memory. Mouse feeds faked mouse events to the panel's private handlers at graph coordinates. The
 * test then saves and reopens the emitter, and checks the keys in the file, in native memory and
 * on the curve.
 */
extern alias ParticleEditorAssembly;
using System;
using System.Collections;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Linq;
using ParticleEditorAssembly::ParticleEditor;
using PriroNor;
using Xunit;
using ZedGraph;

namespace Tests
{
    // The key frame graph window: a keyed parameter of the plug-in on show draws its curve there;
    // keys added and moved on the graph go into the plug-in's native keys, and are saved and
    // opened with the emitter.
    public class ParticleEditorGraphTests : ParticleEditorWindowTest
    {
        /// <summary>
        /// Ticks every 50 ms on the UI message loop, so it also runs while a modal dialog is
        /// blocking a button click.
        /// </summary>
        private readonly Timer dialogs = new Timer { Interval = 50 };

        public ParticleEditorGraphTests()
        {
            // The colour picker gets blue before the base answers it.
            Timer answerer = (Timer)typeof(ParticleEditorWindowTest).GetField("answerer", Any).GetValue(this);
            // Stopped so that only this class's timer answers dialogs; otherwise the base timer
            // could close the picker before its colour is set.
            answerer.Stop();
            dialogs.Tick += (s, e) =>
            {
                // Every open picker is set, not just the first, and Answer runs only afterwards on
                // the same tick.
                foreach (RGBAColorPicker picker in Application.OpenForms.OfType<RGBAColorPicker>())
                {
                    picker.RGBAColor = Color.Blue;
                }
                typeof(ParticleEditorWindowTest).GetMethod("Answer", Any).Invoke(this, null);
            };
            dialogs.Start();
        }

        public override void Dispose()
        {
            // Disposed before the base tears down, so no tick can run Answer during or after that
            // teardown.
            dialogs.Dispose();
            base.Dispose();
        }

        private KeyframeGraphPanel GraphPanel()
        {
            // Single throws when the form owns no graph window or more than one, or when that
            // window does not hold exactly one panel, so each call also checks there is exactly
            // one.
            return form.OwnedForms.OfType<PlugInGraphWindow>().Single().Controls.OfType<KeyframeGraphPanel>().Single();
        }

        // The keyed parameters of the plug-ins the parameter window shows.
        private PEParameterWrapperClass[] Keyed()
        {
            object window = Field<object>("PlugInWindow");
            TabControl tabs = (TabControl)window.GetType().GetField("CategoryTabControl", Any).GetValue(window);
            // Each parameter panel is mapped back to its plug-in wrapper through the data/UI
            // mapper. Every index from 0 to GetParameterCount()-1 is read, and only the parameters
            // with non-null key data are kept.
            return tabs.TabPages.Cast<TabPage>().SelectMany(p => p.Controls.OfType<PlugInParameterPanel>())
                .Select(p => (PEPluginWrapperClass)PEDataUIMapper.Get().GetData(p))
                .SelectMany(p => Enumerable.Range(0, p.GetParameterCount()).Select(p.GetParameter))
                .Where(p => p.GetKeyData() != null).ToArray();
        }

        // The native keys as time and value, the keys split by ';'.
        private static unsafe string Native(PEParameterWrapperClass parameter)
        {
            // The key pointer is read at offset 28 of the native parameter and the key count at
            // offset 40. Each key is two floats, time then value, so a count of 2 over the floats
            // 0, 8, 1, 4 gives "0 8;1 4".
            byte* keyed = (byte*)parameter.GetParameter();
            float* keys = *(float**)(keyed + 28);
            return string.Join(";", Enumerable.Range(0, *(int*)(keyed + 40)).Select(i => keys[2 * i] + " " + keys[2 * i + 1]));
        }

        private static string Points(CurveItem curve)
        {
            // Uses the same "time value;time value" format as Native, so the curve, the native
            // keys and the file's Value attribute can be compared as plain strings.
            return string.Join(";", Enumerable.Range(0, curve.Points.Count).Select(i => curve.Points[i].X + " " + curve.Points[i].Y));
        }

        private void Mouse(KeyframeGraphPanel panel, string handler, double x, double y)
        {
            ZedGraphControl graph = panel.Get_Key_Frame_Graph();
            // Axis coordinates are turned into pixels through the pane's transform and rounded, so
            // the handler sees the pixel where that point is drawn; for example, (1, 8) lands on
            // the key at time 1.
            PointF pixel = graph.GraphPane.GeneralTransform(x, y, CoordType.AxisXYScale);
            // The handler is invoked by reflection with the graph as sender and a single
            // left-button click at those pixels.
            typeof(KeyframeGraphPanel).GetMethod(handler, Any).Invoke(panel, new object[] { graph, new MouseEventArgs(MouseButtons.Left, 1, (int)Math.Round(pixel.X), (int)Math.Round(pixel.Y), 0) });
        }

        [Fact]
        public void KeyedParameter_CurveOnTheGraphWindow_KeysAddedAndMovedInThePlugIn_SavedAndReopened()
        {
            PEEmitterWrapperClass emitter = NewEmitter("Fire", "Flames", "Sparks", "Trail");
            TreeView buffers = Tree("PrivateBufferTreeView");
            Select(buffers, buffers.Nodes[0]);
            // Index 4 answers the choice the add handler offers; the selection that follows
            // expects the added plug-in to be named Plug-in 78.
            picks.Enqueue(4);
            Click("AddModifierPlugIn_Click");
            Select(buffers, buffers.Nodes[0].Nodes.Cast<TreeNode>().Single(n => n.Text == "Plug-in 78"));

            // Plug-in 78's Speed is keyed: its curve is on the graph, in the colour its button picks.
            PEParameterWrapperClass speed = Keyed().Single();
            Assert.Equal("Plug-in 78/Speed", speed.GetParentPlugin().GetName() + "/" + speed.GetName());
            KeyframeGraphPanel panel = GraphPanel();
            CurveItem curve = panel.Get_Key_Frame_Graph().GraphPane.CurveList.Single();
            Assert.Equal("Speed", curve.Label.Text);
            // Before any edit there are two keys, both at value 8.
            Assert.Equal("0 8;1 8", Points(curve));
            Button button = PEDataUIMapper.Get().GetComponents(speed).OfType<Button>().Single();
            button.PerformClick();
            Assert.Equal(Color.Blue.ToArgb(), curve.Color.ToArgb());
            Assert.Equal(Color.Blue.ToArgb(), button.BackColor.ToArgb());

            // The key at time 1 dragged down to 4, then a key added at 0.5, 2: both in the plug-in.
            panel.SnapX = panel.SnapY = true;
            // Snapping to 0.5 on both axes keeps the targets (1, 4) and (0.5, 2) exact, even after
            // pixel rounding moves the point slightly.
            panel.SnapAmountX = panel.SnapAmountY = 0.5f;
            // Cleared so that the assertion after the drag shows that the drag itself marked the
            // emitter as modified.
            emitter.Modified = false;
            // Down, move and up are sent in this order, so the key at (1, 8) is grabbed, dragged
            // and released.
            Mouse(panel, "KeyFrameGraph_MouseDownEvent", 1, 8);
            Mouse(panel, "KeyFrameGraph_MouseMoveEvent", 1, 4);
            Mouse(panel, "KeyFrameGraph_MouseUpEvent", 1, 4);
            Assert.Equal("0 8;1 4", Native(speed));
            Assert.True(emitter.Modified);
            ZedGraphControl graph = panel.Get_Key_Frame_Graph();
            // AllGraphs maps each graph control to its own context object, which Process_Key_Add
            // takes as its last argument.
            object context = ((Hashtable)typeof(KeyframeGraphPanel).GetField("AllGraphs", Any).GetValue(panel))[graph];
            // The point is passed in pixels; the new key at time 0.5 ends up between the keys at 0
            // and 1 in native memory.
            typeof(KeyframeGraphPanel).GetMethod("Process_Key_Add", Any).Invoke(panel, new object[] { graph, graph.GraphPane, graph.GraphPane.GeneralTransform(0.5, 2, CoordType.AxisXYScale), context });
            Assert.Equal("0 8;0.5 2;1 4", Native(speed));

            XElement particle = SaveAndReopen(emitter, "Flames");
            // In the file, the keys are kept as the Value attribute of the Speed parameter under
            // plug-in type 78, in the same format.
            Assert.Equal("0 8;0.5 2;1 4", (string)particle.Element("Buffer").Elements("Plugin").Single(p => (string)p.Attribute("Type") == "78").Elements("Parameter").Single(p => (string)p.Attribute("Name") == "Speed").Attribute("Value"));
            // Reopening replaces the wrappers, so the plug-in is selected again and Speed is
            // looked up afresh before its native keys are read.
            Select(buffers, buffers.Nodes[0].Nodes.Cast<TreeNode>().Single(n => n.Text == "Plug-in 78"));
            speed = Keyed().Single();
            Assert.Equal("0 8;0.5 2;1 4", Native(speed));
            Assert.Equal("0 8;0.5 2;1 4", Points(GraphPanel().Get_Key_Frame_Graph().GraphPane.CurveList.Single()));

            // Another node on show takes the curve off the graph.
            Select("SpawnerTreeView", Tree("SpawnerTreeView").Nodes[0]);
            // The graph window stays open, but its curve list is emptied.
            Assert.Empty(GraphPanel().Get_Key_Frame_Graph().GraphPane.CurveList);
        }
    }
}
