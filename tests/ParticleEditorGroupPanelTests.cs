/*
 * Drives the parameter window's group panel by setting its private controls, which are found by
 * field name through reflection. It then checks the native group and model structures, the saved
 * emitter file, and what the controls show after reopening. Shown, ShownModel and PluginsShown
 * turn the panel into comma-joined strings, so one assertion covers many controls. Browse answers
 * the model file dialog with its own timer while the base answerer is paused. A second test opens
 * a hand-written file whose values lie outside the controls' ranges and checks that they are
 * clamped.
 */
extern alias ParticleEditorAssembly;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Linq;
using ParticleEditorAssembly::ParticleEditor;
using Xunit;

namespace Tests
{
    // The parameter window's group panel driven through its own controls: a group's and a model's
    // values edited, shown back, written to the emitter file and shown again after reopening it.
    public class ParticleEditorGroupPanelTests : ParticleEditorWindowTest
    {
        private ParticleGroupPanel Panel()
        {
            object window = Field<object>("PlugInWindow");
            // The group panel is a private field of the parameter window, which is itself read
            // from the form.
            return (ParticleGroupPanel)window.GetType().GetField("GroupPanel", Any).GetValue(window);
        }

        private static T Control<T>(ParticleGroupPanel panel, string name)
        {
            // GetField returns null for a misspelt name, so the call then throws; the cast throws
            // when the field has another type.
            return (T)typeof(ParticleGroupPanel).GetField(name, Any).GetValue(panel);
        }

        private static decimal Value(ParticleGroupPanel panel, string name)
        {
            return Control<NumericUpDown>(panel, name).Value;
        }

        private static void Set(ParticleGroupPanel panel, string name, decimal value)
        {
            // The NumericUpDown Value setter throws on a value outside Minimum..Maximum instead of
            // clamping it. The test relies on the resulting value change reaching the group.
            Control<NumericUpDown>(panel, name).Value = value;
        }

        // The model browse button with the file dialog answered with the file (the window test's
        // answerer would press OK on it with no file).
        private void Browse(ParticleGroupPanel panel, string file)
        {
            Timer answerer = (Timer)typeof(ParticleEditorWindowTest).GetField("answerer", Any).GetValue(this);
            answerer.Stop();
            // Ticks every 50 ms while the modal dialog opened below runs its own message loop.
            Timer picker = new Timer { Interval = 50 };
            picker.Tick += (s, e) =>
            {
                // The forms are copied to a list first, because answering a dialog closes it and
                // changes OpenForms while it is being walked.
                foreach (Form dialog in Application.OpenForms.Cast<Form>().Where(f => f.Visible && f.Modal).ToList())
                {
                    // A file dialog appears as a form whose "owner" field holds the FileDialog.
                    // Any other modal form is answered OK, and its title is recorded in asked.
                    FieldInfo owner = dialog.GetType().GetField("owner", Any);
                    if (owner != null && owner.GetValue(dialog) is FileDialog file_dialog)
                    {
                        ((ComboBox)typeof(FileDialog).GetField("fileNameComboBox", Any).GetValue(file_dialog)).Text = file;
                        ((Button)typeof(FileDialog).GetField("openSaveButton", Any).GetValue(file_dialog)).PerformClick();
                    }
                    else
                    {
                        asked.Add(dialog.Text);
                        dialog.DialogResult = DialogResult.OK;
                    }
                }
            };
            picker.Start();
            // PerformClick returns only once the dialog has closed, so the timer has to be running
            // before the click.
            Control<Button>(panel, "ModelBrowseButton").PerformClick();
            // The picker is disposed and the base answerer restarted, so later dialogs are
            // answered the usual way.
            picker.Dispose();
            answerer.Start();
        }

        private static string Shown(ParticleGroupPanel panel)
        {
            // Each value is formatted with the invariant culture and "0.##": 2.25 stays "2.25",
            // 90.00 becomes "90" and -2 becomes "-2". Flags are appended only when set, and
            // "rotation off" is appended when the X rotation control is disabled.
            return string.Join(",", new[] { "GroupTranslationXUpDown", "GroupTranslationYUpDown", "GroupTranslationZUpDown", "GroupRotationXUpDown", "GroupRotationYUpDown", "GroupRotationZUpDown", "GroupScaleUpDown", "GroupStartDelayUpDown", "GroupStartDelayVariationUpDown", "GroupRandomSeedUpDown", "SortBiasUpDown" }.Select(n => Value(panel, n).ToString("0.##", System.Globalization.CultureInfo.InvariantCulture)))
                + (Control<CheckBox>(panel, "GroupVelocityAlignedCheckBox").Checked ? ",aligned" : "")
                + (Control<NumericUpDown>(panel, "GroupRotationXUpDown").Enabled ? "" : ",rotation off")
                + (Control<CheckBox>(panel, "ForceAlwaysSimulateCheckbox").Checked ? ",off screen" : "");
        }

        // The parameter panels on the colour, opacity and scale pages and on the light tab.
        private static string PluginsShown(ParticleGroupPanel panel)
        {
            // Gives one count per category page, then the light panel's count; "1,2,1,1" means one
            // panel on the first page, two on the second, one on the third, and one light plug-in.
            return string.Join(",", Control<TabControl>(panel, "CategoryTabControl").TabPages.Cast<TabPage>().Select(t => t.Controls.Count).Concat(new[] { Control<Panel>(panel, "LightPluginPanel").Controls.Count }));
        }

        private static string ShownModel(ParticleGroupPanel panel)
        {
            // The animation items are joined with "/" inside the comma-joined list, giving for
            // example "True,…TREE.alo,IDLE/SWAY,SWAY,2,True".
            return string.Join(",", Control<CheckBox>(panel, "ModelCheckBox").Checked, Control<TextBox>(panel, "ModelName").Text,
                string.Join("/", Control<ComboBox>(panel, "AnimationCombo").Items.Cast<string>()), Control<ComboBox>(panel, "AnimationCombo").SelectedItem,
                Value(panel, "LODNumericUpDown"), Control<CheckBox>(panel, "ModelFOWCheckBox").Checked);
        }

        [Fact]
        public unsafe void GroupPanel_EditsTheSelectedGroupAndAModel_ShowsThemBack_SavedAndReopened()
        {
            PEEmitterWrapperClass emitter = NewEmitter("Fire", "Flames", "Sparks", "SparkTrail");
            TreeView tree = Tree("SpawnerTreeView");
            // Selecting the first group under the emitter loads that group into the panel.
            Select(tree, tree.Nodes[0].Nodes[0]);
            ParticleGroupPanel panel = Panel();
            // A group shows these four tabs, while a model shows three.
            Assert.Equal("Common,Plugin,Light,Programmer", string.Join(",", Control<TabControl>(panel, "RenderableTabControl").TabPages.Cast<TabPage>().Select(t => t.Text)));
            Set(panel, "GroupTranslationXUpDown", 1.5m);
            Set(panel, "GroupTranslationZUpDown", -2m);
            Set(panel, "GroupRotationYUpDown", 90m);
            Set(panel, "GroupScaleUpDown", 2.25m);
            Set(panel, "GroupStartDelayUpDown", 0.5m);
            Set(panel, "GroupStartDelayVariationUpDown", 0.25m);
            Set(panel, "GroupRandomSeedUpDown", 77m);
            // Translation Y and rotations X and Z are left at zero.
            Set(panel, "SortBiasUpDown", -3m);
            Control<CheckBox>(panel, "GroupVelocityAlignedCheckBox").Checked = true;
            Control<CheckBox>(panel, "ForceAlwaysSimulateCheckbox").Checked = true;

            var group = emitter.GetRenderable(0).GetRenderable();
            // Read from the native group that the panel edits. velocity_aligned is masked with 4,
            // so only that bit is checked; random_seed is compared as an int and the rest as
            // floats.
            Assert.Equal(new object[] { 1.5f, 0f, -2f, 90f, 2.25f, 0.5f, 0.25f, 77, -3f, 4, 1 }, new object[] { group->translation[0], group->translation[1], group->translation[2], group->rotation[1], group->scale, group->start_delay, group->start_delay_variation, group->random_seed, group->sort_bias, group->velocity_aligned & 4, group->force_offscreen });
            Assert.True(emitter.Modified);

            // A light plug-in; colour and scale plug-ins take the place of their kind's, opacity ones add up.
            TabControl tabs = Control<TabControl>(panel, "RenderableTabControl");
            // Index 2 is the Light tab; the light button is pressed while it is on show, and pick
            // 1 answers the choice.
            tabs.SelectedTab = tabs.TabPages[2];
            picks.Enqueue(1);
            Control<Button>(panel, "AddLightPluginButton").PerformClick();
            tabs.SelectedTab = tabs.TabPages[1];
            TabControl categories = Control<TabControl>(panel, "CategoryTabControl");
            // Each pair is a category page index and the pick queued for it: two picks on the
            // first page, two on the second, and one on the third.
            foreach (int[] page_pick in new[] { new[] { 0, 0 }, new[] { 0, 1 }, new[] { 1, 0 }, new[] { 1, 1 }, new[] { 2, 2 } })
            {
                categories.SelectedIndex = page_pick[0];
                picks.Enqueue(page_pick[1]);
                Control<Button>(panel, "AddOrSetPluginButton").PerformClick();
            }
            // The first list offered for a pick holds eight plug-ins.
            Assert.Equal("Plug-in 10,Plug-in 28,Plug-in 46,Plug-in 64,Plug-in 82,Plug-in 100,Plug-in 118,Plug-in 136", lists[0]);
            PEGroupWrapperClass group_wrapper = (PEGroupWrapperClass)emitter.GetRenderable(0);
            // The native list holds five plug-ins: the second pick on the first page replaced the
            // first one, both picks on the second page stayed, and Plug-in 28 is the light
            // plug-in, as the saved Slot attributes show.
            string plugins = "Plug-in 29,Plug-in 12,Plug-in 30,Plug-in 49,Plug-in 28";
            Assert.Equal(plugins, string.Join(",", group_wrapper.GetPlugins().Select(p => p.GetName())));
            Assert.Equal("1,2,1,1", PluginsShown(panel));

            // A model beside the group, showing a model file and one of its animations.
            File.WriteAllText(Path.Combine(folder, "TREE.alo"), "");
            File.WriteAllText(Path.Combine(folder, "TREE_SWAY.ala"), "");
            File.WriteAllText(Path.Combine(folder, "TREE_IDLE.ALA"), "");
            File.WriteAllText(Path.Combine(folder, "ROCK_FALL.ala"), "");
            // The model is added beside the group, under the emitter node.
            Select(tree, tree.Nodes[0]);
            names.Enqueue("Tree");
            Click("AddModelPopupMenuItem_Click");
            Assert.Equal("Fire(Flames(Sparks(SparkTrail)),Tree)", Show(tree.Nodes));
            Assert.Equal("Common,Model,Programmer", string.Join(",", Control<TabControl>(panel, "RenderableTabControl").TabPages.Cast<TabPage>().Select(t => t.Text)));
            Control<TabControl>(panel, "RenderableTabControl").SelectedIndex = 1;
            Control<CheckBox>(panel, "ModelCheckBox").Checked = true;
            Browse(panel, Path.Combine(folder, "TREE.alo"));
            Control<ComboBox>(panel, "AnimationCombo").SelectedItem = "SWAY";
            Set(panel, "LODNumericUpDown", 2m);
            Control<CheckBox>(panel, "ModelFOWCheckBox").Checked = true;
            // The start delay and off-screen controls are shared with groups; set here, they
            // belong to the model, and they are checked on the model again after reopening.
            Set(panel, "GroupStartDelayUpDown", 1m);
            Control<CheckBox>(panel, "ForceAlwaysSimulateCheckbox").Checked = true;
            string model_shown = "True," + Path.Combine(folder, "TREE.alo") + ",IDLE/SWAY,SWAY,2,True";
            Assert.Equal(model_shown, ShownModel(panel));

            // The group shows what it was given.
            string shown = "1.5,0,-2,0,90,0,2.25,0.5,0.25,77,-3,aligned,rotation off,off screen";
            Select(tree, tree.Nodes[0].Nodes[0]);
            Assert.Equal(shown, Shown(panel));

            XElement flames = SaveAndReopen(emitter, "Flames");
            // The light plug-in is written first with Slot Light, followed by the four modifiers
            // in the group's own order.
            Assert.Equal("Light=28,RenderableModifier=29,RenderableModifier=12,RenderableModifier=30,RenderableModifier=49", string.Join(",", flames.Elements("Plugin").Select(p => (string)p.Attribute("Slot") + "=" + (string)p.Attribute("Type"))));
            // Vectors are written as space-separated triples, and VelocityAligned holds 4, the bit
            // masked above.
            Assert.Equal("0.5,0.25,77,-3,4,1.5 0 -2,0 90 0,2.25", string.Join(",", new[] { "StartDelay", "StartDelayVariation", "RandomSeed", "SortBias", "VelocityAligned", "Translation", "Rotation", "Scale" }.Select(a => (string)flames.Attribute(a))));
            XElement model = Particle(Path.Combine(folder, "Fire.alo"), "Tree");
            // In Fire.alo the model is the Particle element named Tree, with Type Model and its
            // settings on the AttachedModel child.
            Assert.Equal("Model,1,1,SWAY,2,1", string.Join(",", (string)model.Attribute("Type"), (string)model.Attribute("StartDelay"), (string)model.Element("AttachedModel").Attribute("Attached"), (string)model.Element("AttachedModel").Attribute("Animation"), (string)model.Element("AttachedModel").Attribute("LOD"), (string)model.Element("AttachedModel").Attribute("AffectedByFOW")));

            Assert.Equal("Fire(Flames(Sparks(SparkTrail)),Tree)", Show(tree.Nodes));
            Select(tree, tree.Nodes[0].Nodes[0]);
            Assert.Equal(shown, Shown(panel));
            // Reopening replaced the emitter list, so the group wrapper is fetched again.
            group_wrapper = (PEGroupWrapperClass)Field<List<PEEmitterWrapperClass>>("EmitterList").Single().GetRenderable(0);
            Assert.Equal(plugins, string.Join(",", group_wrapper.GetPlugins().Select(p => p.GetName())));
            Assert.Equal("1,2,1,1", PluginsShown(panel));
            // The light plug-in's delete button takes it from the group.
            Control light = Control<Panel>(panel, "LightPluginPanel").Controls[0];
            // The delete handler is invoked directly, with the light's panel as sender.
            light.GetType().GetMethod("PlugInParameterPanel_DeleteClick").Invoke(light, new object[] { light, EventArgs.Empty });
            Assert.Equal(0, group_wrapper.GetLightPluginCount());
            Assert.Equal("1,2,1,0", PluginsShown(panel));
            // The second child of the emitter is the model.
            Select(tree, tree.Nodes[0].Nodes[1]);
            Assert.Equal(model_shown, ShownModel(panel));
            Assert.Equal(1m, Value(panel, "GroupStartDelayUpDown"));
            Assert.True(Control<CheckBox>(panel, "ForceAlwaysSimulateCheckbox").Checked);
        }

        // Values that the file holds beyond what the controls take show at the controls' ends, and
        // an unaligned group's rotation can be edited.
        [Fact]
        public void GroupPanel_ShowsValuesOutsideItsControlsRangesAtTheirEnds()
        {
            string file = Path.Combine(folder, "Wide.alo");
            File.WriteAllText(file, "<Emitter><Particle Name=\"Wide\" Rotation=\"400 -720 10\" Scale=\"0\" StartDelay=\"100\" /></Emitter>");
            Call("Open_File", file);
            Select("SpawnerTreeView", Tree("SpawnerTreeView").Nodes[0].Nodes[0]);
            // The values are clamped: rotations 400 and -720 show as 360 and -360 while 10 stays;
            // scale 0 shows as 0.01; start delay 100 shows as 60. There is no "rotation off",
            // because the group is unaligned.
            Assert.Equal("0,0,0,360,-360,10,0.01,60,0,0,0", Shown(Panel()));
            // A seed above Int32's range, which the control takes, is kept at Int32's end.
            Set(Panel(), "GroupRandomSeedUpDown", 3000000000m);
            Select("SpawnerTreeView", Tree("SpawnerTreeView").Nodes[0].Nodes[0]);
            Assert.Equal((decimal)int.MaxValue, Value(Panel(), "GroupRandomSeedUpDown"));
        }
    }
}
