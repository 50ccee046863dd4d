/*
 * Runs the particle optimizer end to end: each test gets a fresh temporary folder with two emitter
 * files and a decoy text file, starts ApplicationCore on a settings file there, shows a MainForm
 * on it and calls the core's button handlers directly. Grid rows are read back as their bound
 * ParticleData, and private controls of the form are reached by reflection and set as a user
 * would. A timer started in the constructor closes each message box the program shows, so modal
 * errors do not stall a test and their captions can be asserted; Dispose deletes the folder.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ParticleOptimizer;
using Xunit;

namespace Tests
{
    // Drives ApplicationCore and MainForm joined as WinMain joins them, on emitter files written here.
    public class ParticleOptimizerTests : IDisposable
    {
        /// <summary>
        /// A new GUID per instance keeps each test's files apart, since xUnit builds a new instance
        /// of the class for every test method.
        /// </summary>
        private readonly string folder = Path.Combine(Path.GetTempPath(), "ParticleOptimizerTests", Guid.NewGuid().ToString("N"));
        private ApplicationCore core;
        private MainForm form;
        private readonly List<string> messageBoxes = new List<string>();
        /// <summary>
        /// A Windows Forms timer, so its Tick runs on the UI thread and keeps running while a modal
        /// message box pumps its own message loop.
        /// </summary>
        private readonly Timer messageBoxCloser = new Timer();

        /// <summary>
        /// Two particles: flame has a Billboard visualizer and smoke has none, and the scan test
        /// expects exactly that difference in SupportsHeat (true for flame, false for smoke).
        /// </summary>
        private const string Fire =
            "<Emitter><Particle Name=\"flame\"><Spawner GlobalLOD=\"4\" MinimumDynamicLOD=\"0.5\" NearDistance=\"100\" FarDistance=\"2000\" />" +
            "<Visualizer Type=\"Billboard\" /></Particle>" +
            "<Particle Name=\"smoke\"><Spawner GlobalLOD=\"2\" MinimumDynamicLOD=\"0.25\" NearDistance=\"50\" FarDistance=\"1500\" /></Particle></Emitter>";
        private const string Heat =
            "<Emitter><Particle Name=\"haze\"><Spawner GlobalLOD=\"3\" MinimumDynamicLOD=\"0.75\" NearDistance=\"10\" FarDistance=\"500\" />" +
            "<Visualizer Type=\"HeatAndSaturation\" HeatDistanceCutoff=\"200\" HeatDistortionScale=\"0.5\" SaturationScale=\"-1\" /></Particle></Emitter>";

        public ParticleOptimizerTests()
        {
            Directory.CreateDirectory(Path.Combine(folder, "data", "sub"));
            File.WriteAllText(Path.Combine(folder, "data", "fire.alo"), Fire);
            File.WriteAllText(Path.Combine(folder, "data", "sub", "heat.alo"), Heat);
            // The same emitter text under a .txt name; the scan is expected to list only the three
            // particles of the .alo files, so this file must add no rows.
            File.WriteAllText(Path.Combine(folder, "data", "notes.txt"), Fire);
            string stubs = Path.GetDirectoryName(typeof(ParticleOptimizerTests).Assembly.Location);
            while (!Directory.Exists(Path.Combine(stubs, "stubs", "p4")))
            {
                // The trailing '/' is trimmed first because GetDirectoryName of a path ending in a
                // separator returns that same folder, which would keep the loop from moving up.
                stubs = Path.GetDirectoryName(stubs.TrimEnd('/'));
            }
            string p4 = Path.Combine(stubs, "stubs", "p4");
            // Each message box the program shows is closed, and its caption noted.
            messageBoxCloser.Interval = 100;
            messageBoxCloser.Tick += delegate
            {
                foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList())
                {
                    messageBoxes.Add(box.Text);
                    box.Close();
                }
            };
            messageBoxCloser.Start();
            // The constructor runs once per test in one process, so the check stops the stub
            // folder from being prepended again each time; putting it first makes executables in
            // it win over any of the same name later on PATH, and ':' is the Unix separator.
            if (!Environment.GetEnvironmentVariable("PATH").StartsWith(p4))
            {
                Environment.SetEnvironmentVariable("PATH", p4 + ":" + Environment.GetEnvironmentVariable("PATH"));
            }
        }

        public void Dispose()
        {
            messageBoxCloser.Dispose();
            if (form != null)
            {
                form.Dispose();
            }
            // Some tests mark emitter files read-only; the attributes are reset so the recursive
            // Directory.Delete is not stopped by them.
            foreach (string file in Directory.GetFiles(folder, "*", SearchOption.AllDirectories))
            {
                File.SetAttributes(file, FileAttributes.Normal);
            }
            Directory.Delete(folder, true);
        }

        private string SettingsFile { get { return Path.Combine(folder, "settings.xml"); } }

        private void Start()
        {
            core = new ApplicationCore();
            core.SettingsFileName = SettingsFile;
            Assert.True(core.Initialize());
            form = new MainForm(core);
            form.Show();
            Application.DoEvents();
        }

        private void StartAndScan()
        {
            // Only WorkingDirectory is given, so other settings keep their defaults, and the tests
            // expect AutoCheckout to be on.
            File.WriteAllText(SettingsFile, "<ApplicationSettings><WorkingDirectory>" + Path.Combine(folder, "data") + "</WorkingDirectory></ApplicationSettings>");
            Start();
            core.Scan_Button_Click(form, EventArgs.Empty);
        }

        private T Control<T>(string name)
        {
            // GetField returns null for a name that is not a private instance field of MainForm,
            // so a wrong name ends in a NullReferenceException and a wrong T in an
            // InvalidCastException.
            return (T)typeof(MainForm).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        private List<ParticleData> Rows
        {
            get { return form.ParticleGridView.Rows.Cast<DataGridViewRow>().Select(row => (ParticleData)row.DataBoundItem).ToList(); }
        }

        private ParticleData Row(string particle)
        {
            return Rows.Single(row => row.ParticleName == particle);
        }

        // Makes the row of one particle current, then selects the rows of the given particles.
        private void Select(string current, params string[] particles)
        {
            // Moving the binding source's Position makes this particle the one shown in the bound
            // controls; DoEvents lets them refresh before the selection changes, so later control
            // edits start from this row's values.
            form.ParticleDataSource.Position = Rows.IndexOf(Row(current));
            Application.DoEvents();
            form.ParticleGridView.ClearSelection();
            foreach (DataGridViewRow row in form.ParticleGridView.Rows)
            {
                row.Selected = particles.Contains(((ParticleData)row.DataBoundItem).ParticleName);
            }
        }

        [Fact]
        public void Start_WithoutSettings_UsesAnExistingDefaultFolderAndAutoCheckout()
        {
            Start();
            Assert.True(Directory.Exists(form.CurrentPath), form.CurrentPath);
            // Without a settings file the working folder is expected to be the parent of the
            // process's current directory; both sides are made full paths and the trailing '/' is
            // trimmed so equal folders compare equal.
            Assert.Equal(Path.GetFullPath(Path.Combine(Directory.GetCurrentDirectory(), "..")), Path.GetFullPath(form.CurrentPath).TrimEnd('/'));
            Assert.True(form.AutoCheckout);
            Assert.False(form.SaveAllButtonEnabled);
        }

        [Fact]
        public void Scan_LoadsEveryEmitterFileBelowTheFolder_OneRowPerParticle_NoneModified()
        {
            StartAndScan();
            // Names are sorted before comparing because the order in which the scan visits files
            // is not fixed here.
            Assert.Equal(new[] { "fire/flame", "fire/smoke", "heat/haze" }, Rows.Select(row => row.EmitterName + "/" + row.ParticleName).OrderBy(name => name));
            ParticleData haze = Row("haze");
            Assert.Equal(GlobalLevelOfDetail.HighDetail, haze.GlobalLOD);
            Assert.Equal(0.75f, haze.MinimumDynamicLOD);
            Assert.Equal(10f, haze.DynamicLODNearDistance);
            Assert.Equal(500f, haze.DynamicLODFarDistance);
            Assert.True(haze.UsesHeatVisualizer);
            Assert.Equal(-1f, haze.SaturationScale);
            Assert.True(Row("flame").SupportsHeat);
            Assert.False(Row("flame").UsesHeatVisualizer);
            Assert.False(Row("smoke").SupportsHeat);

            // Showing each row in the bound controls changes nothing.
            foreach (ParticleData row in Rows)
            {
                Select(row.ParticleName, row.ParticleName);
            }
            Assert.All(Rows, row => Assert.False(row.Modified));
            Assert.Equal(500f, haze.DynamicLODFarDistance);
        }

        [Fact]
        public void Scan_ReportsAnEmitterThatFailsToLoad_AndLoadsTheOthers()
        {
            File.WriteAllText(Path.Combine(folder, "data", "sub", "broken.alo"), "<Emitter><Particle");
            // Well-formed XML whose GlobalLOD is not a number; a count of 3 rows shows particle x
            // is not loaded either.
            File.WriteAllText(Path.Combine(folder, "data", "bad.alo"), "<Emitter><Particle Name=\"x\"><Spawner GlobalLOD=\"high\" /></Particle></Emitter>");
            StartAndScan();
            // Two files fail, yet exactly one error box is expected, and the three particles of
            // the good files still load.
            Assert.Equal(new[] { "Particle Optimizer Error" }, messageBoxes);
            Assert.Equal(3, Rows.Count);
        }

        [Fact]
        public void EditLOD_OnSelectedRows_CopiesToEachAndMarksTheirEmittersModified()
        {
            StartAndScan();
            Select("haze", "haze", "flame");
            Control<NumericUpDown>("DLODFarDistanceUpDown").Value = 3000;
            // The track bar is expected to hold the minimum dynamic LOD times 1000: 200 gives 0.2
            // below.
            Control<TrackBar>("MinimumDLODTrackBar").Value = 200;
            Control<ComboBox>("ParticleGlobalLODComboBox").SelectedValue = GlobalLevelOfDetail.LowDetail;

            foreach (string particle in new[] { "haze", "flame" })
            {
                Assert.Equal(3000f, Row(particle).DynamicLODFarDistance);
                Assert.Equal(0.2f, Row(particle).MinimumDynamicLOD);
                Assert.Equal(GlobalLevelOfDetail.LowDetail, Row(particle).GlobalLOD);
                Assert.True(Row(particle).Modified);
            }
            Assert.Equal(1500f, Row("smoke").DynamicLODFarDistance);
            Assert.True(form.SaveAllButtonEnabled);
            Assert.True(form.SaveButtonEnabled);
        }

        [Fact]
        public void EditHeat_ThroughTrackBars_ReachesTheHeatVisualizer()
        {
            StartAndScan();
            Select("haze", "haze");
            // The two saturation expectations (750 gives 1.0 here, 0 gives -2 in the convert test)
            // fit saturation = value / 250 - 2.
            Control<TrackBar>("SaturationScaleTrackBar").Value = 750;
            Control<TrackBar>("HeatDistortionScaleTrackBar").Value = 250;
            Assert.Equal(1.0, Row("haze").SaturationScale, 4);
            Assert.Equal(0.5, Row("haze").HeatDistortionScale, 4);
            Assert.Equal(1.0, (double)Control<NumericUpDown>("SaturationScaleUpDown").Value, 4);
            Assert.True(Row("haze").Modified);
        }

        [Fact]
        public void ConvertToHeat_GivesOnlyParticlesThatSupportItAHeatVisualizer()
        {
            StartAndScan();
            Select("flame", "flame", "smoke");
            // flame has a visualizer and smoke has none; only flame is expected to change, and the
            // button is expected to be disabled afterwards.
            core.Convert_To_Heat_Button_Click(form, EventArgs.Empty);
            Assert.True(Row("flame").UsesHeatVisualizer);
            Assert.True(Row("flame").Modified);
            Assert.False(Row("smoke").UsesHeatVisualizer);
            Assert.False(Control<Button>("ConvertToHeatButton").Enabled);

            // 0 on the bar is the low end of the saturation mapping, -2, which the saved file must
            // show.
            Control<TrackBar>("SaturationScaleTrackBar").Value = 0;
            core.Save_Button_Click(form, EventArgs.Empty);
            string saved = File.ReadAllText(Path.Combine(folder, "data", "fire.alo"));
            Assert.Contains("<Visualizer Type=\"HeatAndSaturation\" HeatDistanceCutoff=", saved);
            Assert.Contains("SaturationScale=\"-2\"", saved);
        }

        [Fact]
        public void SaveAll_WritesEveryModifiedEmitter_CheckingOutReadOnlyFiles_AndARescanShowsTheValues()
        {
            StartAndScan();
            string fire = Path.Combine(folder, "data", "fire.alo");
            string heat = Path.Combine(folder, "data", "sub", "heat.alo");
            // fire.alo is made read-only; with AutoCheckout left on, Save All is expected to clear
            // the flag and write the file without any error box.
            File.SetAttributes(fire, FileAttributes.ReadOnly);
            Select("smoke", "smoke", "haze");
            Control<NumericUpDown>("DLODNearDistanceUpDown").Value = 75;

            core.Save_All_Button_Click(form, EventArgs.Empty);
            Assert.Equal(0, (int)(File.GetAttributes(fire) & FileAttributes.ReadOnly));
            Assert.All(Rows, row => Assert.False(row.Modified));
            Assert.False(form.SaveAllButtonEnabled);
            Assert.Contains("NearDistance=\"75\"", File.ReadAllText(heat));

            // The rescan reads the files again, so the values below come from disk; flame shares
            // fire.alo with smoke but keeps its own NearDistance of 100.
            core.Scan_Button_Click(form, EventArgs.Empty);
            Assert.Equal(75f, Row("smoke").DynamicLODNearDistance);
            Assert.Equal(75f, Row("haze").DynamicLODNearDistance);
            Assert.Equal(100f, Row("flame").DynamicLODNearDistance);
            Assert.Equal(-1f, Row("haze").SaturationScale);
            Assert.Empty(messageBoxes);
        }

        [Fact]
        public void Save_ReadOnlyFileWithoutAutoCheckout_IsRefusedAndStaysModified()
        {
            StartAndScan();
            string heat = Path.Combine(folder, "data", "sub", "heat.alo");
            File.SetAttributes(heat, FileAttributes.ReadOnly);
            // With AutoCheckout off, the save of the read-only heat.alo is expected to show one
            // error box, leave the file exactly as the Heat text, keep the row Modified and keep
            // the flag.
            Control<CheckBox>("AutoCheckoutCheckBox").Checked = false;
            Select("haze", "haze");
            Control<NumericUpDown>("DLODNearDistanceUpDown").Value = 75;

            core.Save_Button_Click(form, EventArgs.Empty);
            Assert.Equal(new[] { "Particle Optimizer Error" }, messageBoxes);
            Assert.Equal(Heat, File.ReadAllText(heat));
            Assert.True(Row("haze").Modified);
            Assert.NotEqual(0, (int)(File.GetAttributes(heat) & FileAttributes.ReadOnly));
        }

        [Fact]
        public void Preview_OpensAndClosesThePreviewWindow()
        {
            StartAndScan();
            // The field named PreviewButton is a CheckBox; checking it is expected to open a
            // window owned by the form and titled after the current emitter, fire.
            CheckBox preview = Control<CheckBox>("PreviewButton");
            preview.Checked = true;
            Form view = Application.OpenForms.Cast<Form>().Single(f => f.Owner == form);
            Assert.Equal("Preview - fire", view.Text);
            preview.Checked = false;
            Assert.DoesNotContain(view, Application.OpenForms.Cast<Form>());
        }

        [Fact]
        public void Settings_AreKeptForTheNextStart()
        {
            StartAndScan();
            // Only AutoCheckout is changed; after the form closes, the second Start is expected to
            // read it and the working folder back from SettingsFile.
            Control<CheckBox>("AutoCheckoutCheckBox").Checked = false;
            form.Close();
            form.Dispose();

            Start();
            Assert.Equal(Path.Combine(folder, "data"), form.CurrentPath);
            Assert.False(form.AutoCheckout);
            Assert.Empty(messageBoxes);
        }
    }
}
