extern alias ParticleEditorAssembly;
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ParticleEditorAssembly::ParticleEditor;
using Xunit;
using Preferences = ParticleEditorAssembly::ParticleEditorPreferencesClass;

namespace Tests
{
    // The simulation window driven through its own buttons and controls: the preview's play, pause,
    // single step and stop, its settings kept in the preferences for the next run, the parent model
    // with its bone and animation lists; and Settings > Load Terrain File.
    public unsafe class ParticleEditorSimulationTests : ParticleEditorWindowTest
    {
        private SimulationWindow Window => Field<SimulationWindow>("SimulationControlWindow");

        private T Control<T>(string name)
        {
            return (T)typeof(SimulationWindow).GetField(name, Any).GetValue(Window);
        }

        private string State => Field<object>("PlayState").ToString();

        private string Runtime => Control<Label>("RuntimeLabel").Text;

        private void Tick()
        {
            Click("RenderTimer_Tick");
        }

        // Runs the action with the file dialog it opens answered with the file name.
        private void AnswerFileDialog(string file, Action action)
        {
            Timer answerer = (Timer)typeof(ParticleEditorWindowTest).GetField("answerer", Any).GetValue(this);
            answerer.Stop();
            using (Timer picker = new Timer { Interval = 50 })
            {
                picker.Tick += (s, e) =>
                {
                    foreach (Form dialog in Application.OpenForms.Cast<Form>().Where(f => f.Visible && f.Modal).ToList())
                    {
                        if (dialog.GetType().GetField("owner", Any)?.GetValue(dialog) is FileDialog file_dialog)
                        {
                            ((ComboBox)typeof(FileDialog).GetField("fileNameComboBox", Any).GetValue(file_dialog)).Text = file;
                            ((Button)typeof(FileDialog).GetField("openSaveButton", Any).GetValue(file_dialog)).PerformClick();
                        }
                    }
                };
                picker.Start();
                action();
            }
            answerer.Start();
        }

        [Fact]
        public void PlayPauseStepStop_DriveTheLoop_AndTheWindowsSettingsAreKeptForTheNextRun()
        {
            PEEmitterWrapperClass emitter = NewEmitter("Fire", "Flames", "Sparks", "Trail");
            int frame = Field<Timer>("RenderTimer").Interval;

            // Play simulates the selected emitter from its start (the window reads its default-mesh
            // flag from the shell's emitter), a timer interval a frame.
            *((byte*)emitter.GetEmitter() + 332) |= 4;
            Control<Button>("StopButton").PerformClick();
            Control<Button>("PlayButton").PerformClick();
            Assert.Equal("PLAYING", State);
            Assert.True(Field<Timer>("RenderTimer").Enabled);
            Assert.True(Control<bool>("DisplayDefaultMesh"));
            Tick();
            Tick();
            Tick();
            Assert.Equal(string.Format("Runtime: 00:00:{0:00}", 3 * frame / 10), Runtime);

            // Pause holds the time; a single step moves one frame and stays paused; Pause plays on.
            Control<Button>("PauseButton").PerformClick();
            Tick();
            Assert.Equal(string.Format("Runtime: 00:00:{0:00} (Paused)", 3 * frame / 10), Runtime);
            Control<Button>("SingleStepButton").PerformClick();
            Tick();
            Tick();
            Assert.Equal("PAUSED", State);
            Assert.Equal(string.Format("Runtime: 00:00:{0:00} (Paused)", 4 * frame / 10), Runtime);
            Control<Button>("PauseButton").PerformClick();
            Tick();
            Assert.Equal(string.Format("Runtime: 00:00:{0:00}", 5 * frame / 10), Runtime);

            // Sleep is kept at once and shows on the next frame.
            Control<CheckBox>("SleepSimulationCheckBox").Checked = true;
            Tick();
            Assert.Equal("Sleep", Control<Label>("AwakeStateLabel").Text);

            // Stop ends it; Play again starts over; a step from stopped plays one frame.
            Control<Button>("StopButton").PerformClick();
            Assert.Equal("INIT", State);
            Assert.Equal("Stopped", Runtime);
            Assert.False(Field<Timer>("RenderTimer").Enabled);
            Control<Button>("SingleStepButton").PerformClick();
            Tick();
            Assert.Equal(string.Format("Runtime: 00:00:{0:00} (Paused)", frame / 10), Runtime);

            // The window's settings, kept in the preferences at exit and shown again at the next start.
            Control<CheckBox>("RestartIntervalCheckBox").Checked = true;
            Control<NumericUpDown>("RestartIntervalUpDown").Value = 20;
            Control<CheckBox>("RemoveEmitterCheckBox").Checked = true;
            Control<NumericUpDown>("RemoveEmitterTimeUpDown").Value = 7;
            Control<CheckBox>("MotionActiveCheckBox").Checked = true;
            Control<ComboBox>("MotionTypeComboBox").SelectedIndex = 1;
            Control<NumericUpDown>("MotionSizeUpDown").Value = 12.5m;
            Control<NumericUpDown>("ProjectileFlightDurationUpDown").Value = 2.5m;
            Control<NumericUpDown>("DynamicSettingsAttractorTargetYUpDown").Value = 4;
            Control<NumericUpDown>("TargetRadiusUpDown").Value = 3;
            Control<NumericUpDown>("WindXUpDown").Value = -2;
            Control<NumericUpDown>("WindSpeedUpDown").Value = 6;
            // Alternate index restarts the simulation.
            Control<NumericUpDown>("AlternateIndexUpDown").Value = 3;
            Assert.Equal("PLAYING", State);
            Tick();
            Assert.Equal(string.Format("Runtime: 00:00:{0:00}", frame / 10), Runtime);
            string expected = "True,True,20,True,7,True,1,12.5,0 4 0,2.5,3,-2 1 1,6";
            form.Close();
            Preferences saved = Preferences.Load(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ParticleEditorPreferences.xml"));
            Assert.Equal(expected, string.Join(",", saved.SleepTestActive, saved.RestartOnInterval, saved.RestartInterval, saved.RemoveEmitter, saved.RemoveEmitterTime, saved.MotionActive, saved.MotionType, saved.MotionSize, saved.AttractorTargetPosition.x + " " + saved.AttractorTargetPosition.y + " " + saved.AttractorTargetPosition.z, saved.ProjectileFlightDuration, saved.TargetRadius, saved.WindDirection.x + " " + saved.WindDirection.y + " " + saved.WindDirection.z, saved.WindSpeed));

            using (Form1 next = new Form1(new string[0]))
            {
                next.Show();
                SimulationWindow window = (SimulationWindow)typeof(Form1).GetField("SimulationControlWindow", Any).GetValue(next);
                Assert.Equal(expected, string.Join(",", window.SleepSimulationActive, window.RestartOnInterval, window.RestartInterval, window.RemoveEmitter, window.RemoveEmitterTime, window.MotionActive, window.MotionType, window.MotionSize, window.AttractorTarget.x + " " + window.AttractorTarget.y + " " + window.AttractorTarget.z, window.ProjectileFlightDuration, window.TargetRadius, window.Wind.x + " " + window.Wind.y + " " + window.Wind.z, window.WindSpeed));
                next.Close();
            }
        }

        [Fact]
        public void ParentModel_ListsItsBonesAndAnimations_ThePicksAreKeptInThePreferences()
        {
            File.WriteAllText(Path.Combine(folder, "TREE.alo"), "");
            File.WriteAllText(Path.Combine(folder, "TREE_SWAY.ala"), "");
            File.WriteAllText(Path.Combine(folder, "TREE_IDLE.ala"), "");
            Preferences preferences = Field<Preferences>("Preferences");
            ComboBox bones = Control<ComboBox>("BoneCombo");
            ComboBox animations = Control<ComboBox>("AnimationCombo");

            // The Hierarchical Model page with no model yet: nothing to list.
            Control<TabControl>("SimulationTabControl").SelectedIndex = 1;
            Application.DoEvents();
            Control<TabControl>("ParentTypeTabControl").SelectedIndex = 1;
            Assert.Equal(1, preferences.ParentType);
            Assert.Empty(bones.Items);
            Assert.Empty(animations.Items);

            // A model: its animations, and a bone list of "NONE" (the model has no bones).
            AnswerFileDialog(Path.Combine(folder, "TREE.alo"), () => Control<Button>("ModelBrowseButton").PerformClick());
            Assert.Equal(Path.Combine(folder, "TREE.alo"), Control<TextBox>("ModelName").Text);
            Assert.Equal(Path.Combine(folder, "TREE.alo"), preferences.BaseModelName);
            Assert.Equal("NONE", string.Join(",", bones.Items.Cast<string>()));
            Assert.Equal("IDLE,SWAY", string.Join(",", animations.Items.Cast<string>()));
            bones.SelectedIndex = 0;
            animations.SelectedItem = "SWAY";
            Assert.Equal("NONE,SWAY", preferences.BoneName + "," + preferences.AnimationName);

            // No parent: the model is let go; back on the model page it is loaded again with the picks.
            Control<TabControl>("ParentTypeTabControl").SelectedIndex = 0;
            Assert.Equal(0, preferences.ParentType);
            Assert.Empty(animations.Items);
            Control<TabControl>("ParentTypeTabControl").SelectedIndex = 1;
            Assert.Equal("SWAY", animations.SelectedItem);
            Assert.Equal("NONE", bones.SelectedItem);

            // The next start loads the model again, with its lists and picks.
            form.Close();
            using (Form1 next = new Form1(new string[0]))
            {
                SimulationWindow window = (SimulationWindow)typeof(Form1).GetField("SimulationControlWindow", Any).GetValue(next);
                ComboBox next_bones = (ComboBox)typeof(SimulationWindow).GetField("BoneCombo", Any).GetValue(window);
                ComboBox next_animations = (ComboBox)typeof(SimulationWindow).GetField("AnimationCombo", Any).GetValue(window);
                Assert.Equal("IDLE,SWAY:SWAY:NONE", string.Join(",", next_animations.Items.Cast<string>()) + ":" + next_animations.SelectedItem + ":" + next_bones.SelectedItem);
                next.Close();
            }
        }

        [Fact]
        public void LoadTerrainFile_OpensInTheWorkingDirectorysMaps_TheTerrainIsKeptAndThePreviewPlays()
        {
            string maps = Path.Combine(folder, "Art", "Maps");
            Directory.CreateDirectory(maps);
            File.WriteAllText(Path.Combine(maps, "hills.ter"), "");
            Preferences preferences = Field<Preferences>("Preferences");

            // No working directory: the dialog opens in the current folder (a folder that isn't
            // there would leave Mono's dialog unable to open a file).
            AnswerFileDialog(Path.Combine(maps, "hills.ter"), () => Click("LoadTerrainFileMenuItem_Click"));
            Assert.Equal(Path.Combine(maps, "hills.ter"), preferences.TerrainFileName);
            Click("Simulation_Stop_Button_Clicked");
            preferences.TerrainFileName = null;
            preferences.WorkingDirectory = folder + Path.DirectorySeparatorChar;

            // The bare name is found in the folder the dialog opens in.
            AnswerFileDialog("hills.ter", () => Click("LoadTerrainFileMenuItem_Click"));
            Assert.Equal(Path.Combine(maps, "hills.ter"), preferences.TerrainFileName);
            Assert.Equal("PLAYING", State);
        }
    }
}
