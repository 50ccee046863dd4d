/*
 * Exercises the plug-in parameter window by reflection on the shared window test base. A timer
 * replaces the base's dialog answerer, so each modal dialog a parameter control opens is filled in
 * once before the base's Answer presses OK. Shown walks the category tabs' panels to their plug-in
 * wrappers and pairs every parameter with the controls the UI mapper built for it. Native reads
 * the value from the native parameter memory, and Show reads what the controls display. The main
 * test edits one parameter of each kind, checks both readings, saves and reopens, then checks them
 * again against the file as well.
 */
extern alias ParticleEditorAssembly;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Linq;
using ParticleEditorAssembly::ParticleEditor;
using PriroNor;
using Xunit;
using Kind = ParticleEditorAssembly::ParameterClass.ParameterType;

namespace Tests
{
    // The particle editor's plug-in parameter window: a selected plug-in's buffer shows its plug-ins
    // on their category tabs; each kind's control edits the native value and shows it back, and the
    // values are saved and reopened.
    public class ParticleEditorParameterTests : ParticleEditorWindowTest
    {
        /// <summary>
        /// Polls every 50 ms for modal dialogs; as a Windows Forms timer it ticks on the UI thread,
        /// so it fires while a control's ShowDialog is pumping messages.
        /// </summary>
        private readonly Timer dialogs = new Timer { Interval = 50 };
        /// <summary>
        /// Dialogs already edited; HashSet.Add returns false for a repeat, so a dialog still open
        /// on a later tick is not edited a second time.
        /// </summary>
        private readonly HashSet<Form> edited = new HashSet<Form>();

        public ParticleEditorParameterTests()
        {
            // The base answers every dialog with OK; the parameters' dialogs get an edit first.
            Timer answerer = (Timer)typeof(ParticleEditorWindowTest).GetField("answerer", Any).GetValue(this);
            // The base's answerer is stopped so it cannot press OK before Edit has changed the
            // dialog; this tick edits first and then calls the same Answer.
            answerer.Stop();
            dialogs.Tick += (s, e) =>
            {
                // The query is materialised with ToList before any dialog is edited, so the loop
                // never enumerates OpenForms while the edits run.
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Visible && f.Modal && edited.Add(f)).ToList())
                {
                    Edit(f);
                }
                typeof(ParticleEditorWindowTest).GetMethod("Answer", Any).Invoke(this, null);
            };
            dialogs.Start();
        }

        public override void Dispose()
        {
            // The dialog timer is disposed before the base's own clean-up runs.
            dialogs.Dispose();
            base.Dispose();
        }

        /// <summary>
        /// Sets each dialog to what the edits table expects: spark.tga as the texture, a UV slot
        /// 0.5 0.5 0.25 0.25 added after the existing 0 0 1 1, the first listed buffer (read back
        /// as Trail), altitude 90 (stored as 1 0 0), and red. Dialogs of any other type are only
        /// answered.
        /// </summary>
        private static void Edit(Form f)
        {
            if (f is MegaFileResourceDialog)
            {
                ((MegaFileResourceDialog)f).SelectedResource = "spark.tga";
            }
            else if (f is TextureUVPickerDialog)
            {
                ((TextureUVPickerDialog)f).Add_Slot(0.5f, 0.5f, 0.25f, 0.25f);
            }
            else if (f is BufferSelectionDialog)
            {
                Private<ListBox>(f, "bufferListBox").SelectedIndex = 0;
            }
            else if (f is VectorPicker)
            {
                Private<TrackBar>(f, "AltitudeSlider").Value = 90;
            }
            else if (f is RGBAColorPicker)
            {
                ((RGBAColorPicker)f).RGBAColor = Color.Red;
            }
        }

        /// <summary>
        /// Reads an instance field by name from the owner's runtime type; a missing name makes
        /// GetField return null, so GetValue throws, and the cast throws if the field holds another
        /// type.
        /// </summary>
        private static T Private<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, Any).GetValue(owner);
        }

        // Each parameter of the plug-ins the window shows, with the controls built for it.
        private List<Tuple<PEParameterWrapperClass, List<Component>>> Shown()
        {
            // Only PlugInParameterPanel controls count; the mapper turns each panel back into its
            // plug-in wrapper, and indexes 0 to GetParameterCount minus one give its parameters,
            // so the list follows tab, panel and parameter order.
            TabControl tabs = Private<TabControl>(Field<PlugInParameterWindow>("PlugInWindow"), "CategoryTabControl");
            return tabs.TabPages.Cast<TabPage>().SelectMany(p => p.Controls.OfType<PlugInParameterPanel>())
                .Select(p => (PEPluginWrapperClass)PEDataUIMapper.Get().GetData(p))
                .SelectMany(p => Enumerable.Range(0, p.GetParameterCount()).Select(p.GetParameter))
                .Select(p => Tuple.Create(p, PEDataUIMapper.Get().GetComponents(p))).ToList();
        }

        private static unsafe Kind KindOf(PEParameterWrapperClass parameter)
        {
            return parameter.GetParameter()->Type;
        }

        // The native value as the emitter file holds it: numbers from byte 28, UV slots split by ';',
        // the string kinds as an engine string (characters in place up to 15, else their pointer).
        private static unsafe string Native(PEParameterWrapperClass parameter)
        {
            byte* value = (byte*)parameter.GetParameter() + 28;
            switch (KindOf(parameter))
            {
            case Kind.Int:
            case Kind.Bitfield:
                return (*(int*)value).ToString();
            case Kind.Bool:
                // A bool is one signed byte, so true reads as "1", the value the edits table
                // expects.
                return (*(sbyte*)value).ToString();
            case Kind.Float:
                return join((float*)value, 1);
            case Kind.Vector3:
                return join((float*)value, 3);
            case Kind.Color:
                return join((float*)value, 4);
            case Kind.Shape:
                // A shape is an int followed by 12 floats; the Shape edit's combo index 2 and
                // first number 2 read back as "2 2 0 0 0 0 1 0 0 1 0 1 1".
                return *(int*)value + " " + join((float*)value + 1, 12);
            case Kind.UVDUVList:
                // A UV list holds its slot count at the value and a pointer to the slot floats 4
                // bytes later; each slot is 4 floats, so slot i starts at slots + 4 * i, and two
                // slots read as "0 0 1 1;0.5 0.5 0.25 0.25".
                float* slots = *(float**)(value + 4);
                return string.Join(";", Enumerable.Range(0, *(int*)value).Select(i => join(slots + 4 * i, 4)));
            default:
                // The word 20 bytes into the value is the one compared with 16; new string(sbyte*)
                // reads up to the first zero byte.
                return new string(*(uint*)(value + 20) >= 16 ? *(sbyte**)value : (sbyte*)value);
            }
        }

        /// <summary>
        /// Copies count floats from native memory into a managed array and formats each with "R"
        /// under the invariant culture, so 2.5 reads as "2.5" whatever the machine's culture.
        /// </summary>
        private static unsafe string join(float* values, int count)
        {
            float[] copy = new float[count];
            System.Runtime.InteropServices.Marshal.Copy((IntPtr)values, copy, 0, count);
            return string.Join(" ", copy.Select(v => v.ToString("R", System.Globalization.CultureInfo.InvariantCulture)));
        }

        // What the kind's controls show.
        private static string Show(Kind kind, List<Component> controls)
        {
            switch (kind)
            {
            case Kind.Int:
            case Kind.Float:
                // Int and Float both show a track bar and an up-down; the Float edit 2.5 shows as
                // "25/2.5", and the file test's clamped 10 shows as "100/10".
                return controls.OfType<TrackBar>().Single().Value + "/" + controls.OfType<NumericUpDown>().Single().Value;
            case Kind.Bool:
                return controls.OfType<RadioButton>().Single().Checked.ToString();
            case Kind.Bitfield:
                // Bitfield shows the texts of the checked boxes; with 1 and 2 already checked and
                // 3 added it shows "1,2,3", while the native int reads 14, bits 1, 2 and 3.
                return string.Join(",", controls.OfType<CheckBox>().Where(c => c.Checked).Select(c => c.Text));
            case Kind.Color:
                // The button's back colour as hex ARGB; red gives FFFF0000.
                return ((Button)controls[0]).BackColor.ToArgb().ToString("X");
            case Kind.Shape:
                ShapeParameterEditor editor = (ShapeParameterEditor)controls[0];
                return editor.Controls.OfType<ComboBox>().Single().Text + " " + editor.Controls.OfType<NumericUpDown>().First().Value;
            case Kind.UVDUVList:
                // A UV list has no value in its controls to compare, so only its native value is
                // checked.
                return "";
            case Kind.BufferReference:
                // Text and box colour name together: an empty name on a red box gives " Red".
                return controls.OfType<TextBox>().Single().Text + " " + controls.OfType<TextBox>().Single().BackColor.Name;
            default:
                return controls.OfType<TextBox>().Single().Text;
            }
        }

        [Fact]
        public void ParameterWindow_EditsEachKindInTheNativePlugIn_ShowsItBack_SavesAndReopens()
        {
            PEEmitterWrapperClass emitter = NewEmitter("Fire", "Flames", "Sparks", "Trail");
            TreeView buffers = Tree("PrivateBufferTreeView");
            // Each pass reselects the buffer and queues the list index the modifier picker is
            // answered with, adding list entries 0, 1 and 2 in that order.
            foreach (int pick in new[] { 0, 1, 2 })
            {
                Select(buffers, buffers.Nodes[0]);
                picks.Enqueue(pick);
                Click("AddModifierPlugIn_Click");
            }
            // Modifiers 6, 24 and 42 on the ANIMATION page, shown with the buffer's tabs.
            Select(buffers, buffers.Nodes[0].Nodes[1]);
            TabControl tabs = Private<TabControl>(Field<PlugInParameterWindow>("PlugInWindow"), "CategoryTabControl");
            Assert.Equal("BUFFER,ANIMATION,COLORIZATION,MOTION,ROTATION,SCALE,EMISSIONQUALIFIER,EMISSIONQUANTITY,EMISSIONRATE,DESPAWN", string.Join(",", tabs.TabPages.Cast<TabPage>().Select(p => p.Text)));
            Assert.Equal("Plug-in 6,Plug-in 24,Plug-in 42", string.Join(",", tabs.SelectedTab.Controls.OfType<PlugInParameterPanel>().Select(p => p.PluginName)));

            // Per kind: the edit applied to its controls, the expected native value and the
            // expected shown value; button edits open a dialog that the constructor's timer fills
            // in through Edit before answering it.
            var edits = new Dictionary<Kind, Tuple<Action<List<Component>>, string, string>>
            {
                { Kind.Int, Tuple.Create<Action<List<Component>>, string, string>(c => c.OfType<NumericUpDown>().Single().Value = 77, "77", "77/77") },
                { Kind.Float, Tuple.Create<Action<List<Component>>, string, string>(c => c.OfType<NumericUpDown>().Single().Value = 2.5m, "2.5", "25/2.5") },
                { Kind.String, Tuple.Create<Action<List<Component>>, string, string>(c => c.OfType<TextBox>().Single().Text = "Embers", "Embers", "Embers") },
                { Kind.TextureName, Tuple.Create<Action<List<Component>>, string, string>(c => c.OfType<Button>().Single().PerformClick(), "spark.tga", "spark.tga") },
                { Kind.Bool, Tuple.Create<Action<List<Component>>, string, string>(c => c.OfType<RadioButton>().Single().Checked = true, "1", "True") },
                { Kind.Shape, Tuple.Create<Action<List<Component>>, string, string>(c => { ShapeParameterEditor e = (ShapeParameterEditor)c[0]; e.Controls.OfType<ComboBox>().Single().SelectedIndex = 2; e.Controls.OfType<NumericUpDown>().First().Value = 2; }, "2 2 0 0 0 0 1 0 0 1 0 1 1", "BOX 2") },
                { Kind.UVDUVList, Tuple.Create<Action<List<Component>>, string, string>(c => c.OfType<Button>().Single().PerformClick(), "0 0 1 1;0.5 0.5 0.25 0.25", "") },
                { Kind.Bitfield, Tuple.Create<Action<List<Component>>, string, string>(c => c.OfType<CheckBox>().Single(b => b.Text == "3").Checked = true, "14", "1,2,3") },
                { Kind.BufferReference, Tuple.Create<Action<List<Component>>, string, string>(c => c.OfType<Button>().Single().PerformClick(), "Trail", "Trail Control") },
                { Kind.Vector3, Tuple.Create<Action<List<Component>>, string, string>(c => c.OfType<Button>().Single().PerformClick(), "1 0 0", "1, 0, 0") },
                { Kind.Color, Tuple.Create<Action<List<Component>>, string, string>(c => ((Button)c[0]).PerformClick(), "1 0 0 1", "FFFF0000") },
            };
            // The first parameter of each kind is edited; a buffer reference naming no buffer shows red.
            List<Tuple<PEParameterWrapperClass, List<Component>>> kinds = Shown().GroupBy(p => KindOf(p.Item1)).Select(g => g.First()).ToList();
            // One entry is expected for each of the 11 kinds in the edits table.
            Assert.Equal(11, kinds.Count);
            Assert.Equal(" Red", Show(Kind.BufferReference, kinds.Single(p => KindOf(p.Item1) == Kind.BufferReference).Item2));
            foreach (var parameter in kinds)
            {
                // Modified is cleared before each edit, so the assert after it shows that this
                // edit alone set the emitter's modified flag.
                emitter.Modified = false;
                edits[KindOf(parameter.Item1)].Item1(parameter.Item2);
                // DoEvents lets pending window messages run before the values are read.
                Application.DoEvents();
                Assert.True(emitter.Modified, KindOf(parameter.Item1).ToString());
                Assert.Equal(edits[KindOf(parameter.Item1)].Item2, Native(parameter.Item1));
                Assert.Equal(edits[KindOf(parameter.Item1)].Item3, Show(KindOf(parameter.Item1), parameter.Item2));
            }
            // Keys of the form plug-in name, "/", parameter name, used to find the same parameters
            // after reopening by name rather than by object.
            string[] names = kinds.Select(p => p.Item1.GetParentPlugin().GetName() + "/" + p.Item1.GetName()).ToArray();

            XElement particle = SaveAndReopen(emitter, "Flames");
            // Keys are built the same way from the file, e.g. Type 42 and Name Speed give "Plug-in
            // 42/Speed"; two parameters with the same key would make ToDictionary throw.
            Dictionary<string, string> saved = particle.Element("Buffer").Elements("Plugin").SelectMany(p => p.Elements("Parameter").Select(e => Tuple.Create("Plug-in " + (string)p.Attribute("Type") + "/" + (string)e.Attribute("Name"), (string)e.Attribute("Value")))).ToDictionary(t => t.Item1, t => t.Item2);
            // Selecting the buffer node again shows its plug-ins for Shown.
            Select(buffers, buffers.Nodes[0]);
            List<Tuple<PEParameterWrapperClass, List<Component>>> reopened = Shown();
            for (int i = 0; i < names.Length; i++)
            {
                var parameter = reopened.Single(p => p.Item1.GetParentPlugin().GetName() + "/" + p.Item1.GetName() == names[i]);
                Tuple<Action<List<Component>>, string, string> edit = edits[KindOf(parameter.Item1)];
                // After reopening, each value is checked three ways: as written in the file, in
                // native memory and in the controls.
                Assert.Equal(edit.Item2, saved[names[i]]);
                Assert.Equal(edit.Item2, Native(parameter.Item1));
                Assert.Equal(edit.Item3, Show(KindOf(parameter.Item1), parameter.Item2));
            }
        }

        // Angles typed into the vector picker are kept as typed, fractions included.
        [Fact]
        public void VectorPicker_KeepsTheTypedAngles()
        {
            using (VectorPicker picker = new VectorPicker())
            {
                Private<NumericUpDown>(picker, "AltitudeUpDown").Value = 45.5m;
                Private<NumericUpDown>(picker, "DirectionUpDown").Value = 90m;
                // Both values are compared after rounding to two places, so 45.5 must come back
                // within that precision.
                Assert.Equal(45.5m, Math.Round(Private<NumericUpDown>(picker, "AltitudeUpDown").Value, 2));
                Assert.Equal(90m, Math.Round(Private<NumericUpDown>(picker, "DirectionUpDown").Value, 2));
            }
        }

        // A float read from the file outside its extents is shown, and kept, at the nearest one; a
        // value that isn't a number keeps the file from opening.
        [Fact]
        public void ParameterValuesFromFile_OutOfRangeFloatClamped_MalformedNumberNotOpened()
        {
            string file = Path.Combine(folder, "Smoke.alo");
            // One Modifier plug-in of type 42 with a Speed parameter; {0} takes the value under
            // test.
            string text = "<Emitter><Particle Name=\"Puffs\"><Buffer Name=\"Haze\"><Plugin Slot=\"Modifier\" Type=\"42\"><Parameter Name=\"Speed\" Value=\"{0}\" /></Plugin></Buffer></Particle></Emitter>";
            File.WriteAllText(file, string.Format(text, "50"));
            Call("Open_File", file);
            TreeView buffers = Tree("PrivateBufferTreeView");
            Select(buffers, buffers.Nodes[0]);
            var speed = Shown().Single(p => p.Item1.GetName() == "Speed");
            // 50 is above the extents, so it is shown as 10 in the up-down and 100 on the bar, and
            // native memory holds 10.
            Assert.Equal("100/10", Show(Kind.Float, speed.Item2));
            Assert.Equal("10", Native(speed.Item1));

            // The open emitter is closed first, so the empty emitter list afterwards comes from
            // the failed open alone.
            Select("SpawnerTreeView", Tree("SpawnerTreeView").Nodes[0]);
            Click("CloseMenuItem_Click");
            File.WriteAllText(file, string.Format(text, "fast"));
            Call("Open_File", file);
            // The last entry in asked must be the load error's title.
            Assert.Equal("Error Loading File", asked.Last());
            Assert.Empty(Field<List<PEEmitterWrapperClass>>("EmitterList"));
        }
    }
}
