/*
 * Drives the asset-processing tool's main form end to end in a throwaway folder, with real shell
 * scripts standing in for the tools it runs. The constructor writes a fresh tree for each test: a
 * config, an environment file, three tool scripts, the input files and a copied spreadsheet. Open
 * builds the form the way the program's entry point does. Choose checks file sets, and Click
 * presses a button and pumps events until no process runs. Read and Data resolve outputs under
 * Data/PC, the platform the form starts on. Dispose closes the form, restores the working
 * directory and deletes the folder.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using Xunit;
using Tool = Soldalio.AssetProcess.AssetProcessTool;

namespace Tests
{
    /// <summary>
    /// xUnit makes a new instance for each test, so every test gets its own root folder, its own
    /// form and its own Dispose.
    /// </summary>
    public class AssetProcessToolTests : IDisposable
    {
        // Platform * holds the tools and file sets that PC, XBOX360 and PS share; the environment
        // settings hide PS and leave PC's Levels out.
        const string Config = @"<?xml version=""1.0"" encoding=""utf-8""?>
<AssetProcess Game=""Trial"">
  <Platform Name=""*"">
    <Keywords>
      <Keyword Key=""$quality$"" Replace=""high""/>
    </Keywords>
    <Localization>
      <Text Name=""English""/>
      <Text Name=""German""/>
    </Localization>
    <Tools>
      <Tool Name=""single"" Path=""Tools\single.sh"">
        <BatchType>Single</BatchType>
        <AdditionalCommandLine Text=""-q $quality$""/>
      </Tool>
      <Tool Name=""batch"" Path=""Tools\batch.sh"">
        <BatchType>Batch</BatchType>
        <BatchSize>1</BatchSize>
      </Tool>
      <Tool Name=""dir"" Path=""Tools\dir.sh"">
        <BatchType>None</BatchType>
      </Tool>
    </Tools>
    <FileSets>
      <FileSet Name=""Art"">
        <Files Input=""Art\*.tga"">
          <Output Spec=""$data$\Art\*.tga"" ProcessType=""Copy""/>
        </Files>
      </FileSet>
      <FileSet Name=""Models"">
        <Files Input=""Models\*.src"">
          <Output Spec=""$data$\Models\*.mdl"" ProcessType=""Tool"" Tool=""single"" CommandLine=""$InFile$ $OutFile$""/>
          <Dependency Input=""Shared\*.inc""/>
          <Dependency InputList=""Shared\deps.lst""/>
        </Files>
      </FileSet>
      <FileSet Name=""Sounds"">
        <Files Input=""Sounds\*.wav"">
          <Output Spec=""$data$\Sounds\*.snd"" ProcessType=""Tool"" Tool=""batch"" CommandLine=""$BatchFile$""/>
        </Files>
      </FileSet>
      <FileSet Name=""Levels"">
        <Files Input=""Levels\*.lvl"">
          <Output Spec=""$data$\Levels\*.bin"" ProcessType=""Tool"" Tool=""dir"" CommandLine=""$InDir$ $OutDir$""/>
        </Files>
      </FileSet>
      <FileSet Name=""Text"">
        <Files Input=""Text\*.xls"">
          <Output Spec=""$data$\Text\Text_$TEXTLANGUAGE$.bin"" ProcessType=""Text"" CommandLine=""SPEECHEVENTFILE""/>
          <Output Spec=""$data$\Text\SPEECHEVENTS.XML"" ProcessType=""Dependency""/>
        </Files>
      </FileSet>
      <FileSet Name=""Deploy"">
        <Files Input=""$data$\*"" Action=""Deploy"">
          <Output Spec=""$Root$\$deploy$\*"" ProcessType=""Copy""/>
        </Files>
      </FileSet>
    </FileSets>
  </Platform>
  <Platform Name=""PC"" Type=""PC"">
    <Keywords>
      <Keyword Key=""$data$"" Replace=""Data\PC""/>
      <Keyword Key=""$deploy$"" Replace=""Deploy\PC""/>
    </Keywords>
  </Platform>
  <Platform Name=""XBOX360"" Type=""XBOX360"">
    <Keywords>
      <Keyword Key=""$data$"" Replace=""Data\XBOX360""/>
      <Keyword Key=""$deploy$"" Replace=""Deploy\XBOX360""/>
    </Keywords>
  </Platform>
  <Platform Name=""PS"" Type=""PC"">
    <Keywords>
      <Keyword Key=""$data$"" Replace=""Data\PS""/>
    </Keywords>
  </Platform>
</AssetProcess>";

        /// <summary>
        /// Disabling PS keeps it out of the platform list. Ignoring Levels on PC leaves that set
        /// listed but unchecked, which makes the default choice partial. These elements use a
        /// lower-case name attribute, unlike the config.
        /// </summary>
        const string Environment = @"<Environment>
  <Platform name=""PS""><Enabled>false</Enabled></Platform>
  <Platform name=""PC""><IgnoreFileSet>Levels</IgnoreFileSet></Platform>
</Environment>";

        /// <summary>
        /// The GUID's N format is 32 hex digits without hyphens, so parallel or repeated runs never
        /// share a folder.
        /// </summary>
        readonly string root = Path.Combine(Path.GetTempPath(), "assetprocess-" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// Saved so that Dispose can put the working directory back, whatever the form has set it
        /// to.
        /// </summary>
        readonly string cwd = System.Environment.CurrentDirectory;
        /// <summary>
        /// Stays null until Open; Dispose closes it only when a test opened one.
        /// </summary>
        Tool form;

        public AssetProcessToolTests()
        {
            // Open hands this path to the form. Test 1 shows the debug log being written next to
            // the config it loads.
            Write("AssetProcess.xml", Config);
            Write("AssetProcessEnvironment.xml", Environment);
            // Writes "single" and every argument into its second argument, the output. So m1.mdl
            // ends up holding "single <input> <output> -q high", the rule's command line with the
            // tool's extra options appended.
            Write("Tools/single.sh", "#!/bin/sh\necho \"single $*\" > \"$2\"\n");
            // Takes the batch file as $1 and pulls out each <Output> value. It then writes "batch
            // <batch file>" plus the whole batch file into that output, which lets test 4 inspect
            // the batch's Input and Output elements.
            Write("Tools/batch.sh", "#!/bin/sh\ngrep -o '<Output>[^<]*' \"$1\" | sed 's/<Output>//' | while read o; do { echo \"batch $1\"; cat \"$1\"; } > \"$o\"; done\n");
            // For each .lvl file in the input folder ($1), writes "dir" and both folder arguments
            // into <name>.bin in the output folder ($2).
            Write("Tools/dir.sh", "#!/bin/sh\nfor f in \"$1\"/*.lvl; do echo \"dir $*\" > \"$2/$(basename \"$f\" .lvl).bin\"; done\n");
            // Waiting for chmod ensures the scripts are executable before any test makes the form
            // run them.
            Process.Start("chmod", "+x " + Path.Combine(root, "Tools", "single.sh") + " " + Path.Combine(root, "Tools", "batch.sh") + " " + Path.Combine(root, "Tools", "dir.sh")).WaitForExit();
            // Each input holds its own file name, so a copied output can be identified by its
            // content, for example "a.tga".
            foreach (string file in new[] { "Art/a.tga", "Art/sub/b.tga", "Models/m1.src", "Models/m2.src", "Sounds/s1.wav", "Sounds/s2.wav", "Levels/l1.lvl", "Levels/l2.lvl" })
                Write(file, Path.GetFileName(file));
            // common.inc matches the Models rule's Shared\*.inc dependency.
            Write("Shared/common.inc", "common");
            Write("Shared/listed.dat", "listed");
            // The list file names listed.dat with a backslash, the same way the config writes its
            // paths.
            Write("Shared/deps.lst", "Shared\\listed.dat\n");
            Directory.CreateDirectory(Path.Combine(root, "Text"));
            // CodeBase is a file URI; LocalPath turns it into a path, so the spreadsheet is found
            // in data/tools beside the test assembly.
            File.Copy(Path.Combine(Path.GetDirectoryName(new Uri(typeof(AssetProcessToolTests).Assembly.CodeBase).LocalPath), "data", "tools", "dialog.xls"),
                Path.Combine(root, "Text", "dialog.xls"));
        }

        public void Dispose()
        {
            // The form is closed before the working directory is restored and the folder deleted.
            if (form != null)
                form.Close();
            System.Environment.CurrentDirectory = cwd;
            // The config's file watchers still log each deletion into the debug log there.
            for (int tries = 0; Directory.Exists(root); tries++)
            {
                // If deletion keeps failing with IOException, the loop sleeps 100 ms after each of
                // tries 0 to 20. That gives about 2.1 seconds of retries before the 22nd failure
                // is rethrown.
                try { Directory.Delete(root, true); }
                catch (IOException) { if (tries > 20) throw; Thread.Sleep(100); }
            }
        }

        /// <summary>
        /// Names use forward slashes; Path.Combine keeps them as they are, and the parent folders
        /// are created first.
        /// </summary>
        void Write(string name, string text)
        {
            string path = Path.Combine(root, name);
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            File.WriteAllText(path, text);
        }

        /// <summary>
        /// $data$ is Data\PC on the PC platform, so its outputs land here.
        /// </summary>
        string Data(string name) { return Path.Combine(root, "Data", "PC", name); }
        /// <summary>
        /// Trim drops the newline that echo adds, so contents can be compared exactly.
        /// </summary>
        string Read(string name) { return File.ReadAllText(Data(name)).Trim(); }

        /// <summary>The form as Program.Main makes it: the config from the command line, Program.Instance set, shown.</summary>
        void Open(string config = null)
        {
            // Set before the constructor runs, because the new form reads this static as its
            // config path.
            Tool.CommandLineConfigOverride = config ?? Path.Combine(root, "AssetProcess.xml");
            form = new Tool();
            // Instance is a non-public static field, so it can only be set through reflection.
            typeof(Tool).Assembly.GetType("Soldalio.AssetProcess.Program").GetField("Instance", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, form);
            form.Show();
        }

        /// <summary>
        /// Searches every nested control. Indexing [0] throws if no control has that name.
        /// </summary>
        T Get<T>(string name) where T : Control { return (T)form.Controls.Find(name, true)[0]; }
        string Log { get { return Get<TextBox>("logTextBox").Text; } }
        CheckedListBox FileSets { get { return Get<CheckedListBox>("fileSetsListBox"); } }

        /// <summary>Checks only the named file sets of the chosen platform.</summary>
        void Choose(params string[] sets)
        {
            // Every set not named is unchecked, so the choice replaces the previous one rather
            // than adding to it.
            for (int i = 0; i < FileSets.Items.Count; i++)
                FileSets.SetItemChecked(i, sets.Contains((string)FileSets.Items[i]));
        }

        /// <summary>Clicks a button, then runs Program's loop until no asset process is running.</summary>
        void Click(string button)
        {
            // Handles pending messages first, as Program's loop would, before the click starts a
            // job.
            form.PollExternalMessages();
            Get<Button>(button).PerformClick();
            Pump(() => !form.Asset_Process_In_Progress());
        }

        void Pump(Func<bool> until)
        {
            // Runs at least once, with 10 ms between polls, for up to 30 seconds.
            Stopwatch watch = Stopwatch.StartNew();
            do
            {
                Application.DoEvents();
                form.PollExternalMessages();
                Thread.Sleep(10);
            }
            while (!until() && watch.Elapsed.TotalSeconds < 30);
            // After one last poll, the assert turns a timeout into a failure rather than letting
            // the test go on early.
            form.PollExternalMessages();
            Assert.True(until(), "timed out");
        }

        // Job 1: one window per program; a second start only says that the first is running.
        [Fact]
        public void SecondStartSaysItIsAlreadyRunning()
        {
            // The second instance gets its own folder and its own copy of the config, so any debug
            // log it writes can be told apart from the first instance's.
            string exe = new Uri(typeof(Tool).Assembly.CodeBase).LocalPath, other = Path.Combine(root, "other");
            Directory.CreateDirectory(other);
            File.Copy(Path.Combine(root, "AssetProcess.xml"), Path.Combine(other, "AssetProcess.xml"));
            Process first = Process.Start(new ProcessStartInfo("mono", "\"" + exe + "\" \"" + Path.Combine(root, "AssetProcess.xml") + "\"") { UseShellExecute = false });
            Process second = null;
            try
            {
                Stopwatch watch = Stopwatch.StartNew();
                // The first instance's debug log appearing is the sign that it has loaded its
                // config; this waits up to 20 seconds for it.
                while (!File.Exists(Path.Combine(root, "AssetProcessDebug.log")) && watch.Elapsed.TotalSeconds < 20)
                    Thread.Sleep(100);
                Assert.True(File.Exists(Path.Combine(root, "AssetProcessDebug.log")), "the first start loads its config");

                second = Process.Start(new ProcessStartInfo("mono", "\"" + exe + "\" \"" + Path.Combine(other, "AssetProcess.xml") + "\"") { UseShellExecute = false });
                // WaitForExit returning false means the second process is still alive after 4
                // seconds, blocked on its message. The missing log below shows that it never
                // loaded its own config.
                Assert.False(second.WaitForExit(4000), "the second start waits on its message");
                Assert.False(File.Exists(Path.Combine(other, "AssetProcessDebug.log")));
                Assert.False(first.HasExited);
            }
            finally
            {
                // Both processes are killed if still alive, so no instance outlives the test and
                // keeps root in use.
                if (second != null && !second.HasExited) second.Kill();
                if (!first.HasExited) first.Kill();
                first.WaitForExit();
            }
        }

        // Job 2: platforms merged with *, environment settings applied.
        [Fact]
        public void ConfigListsPlatformsAndFileSetsAsTheEnvironmentSays()
        {
            Open();
            ComboBox platforms = Get<ComboBox>("platformComboBox");
            // PS is missing from the list because the environment disables it.
            Assert.Equal(new[] { "PC", "XBOX360" }, platforms.Items.Cast<string>());
            Assert.Contains("Trial", form.Text);
            // The Deploy set does not appear among the listed file sets.
            Assert.Equal(new[] { "Art", "Models", "Sounds", "Levels", "Text" }, FileSets.Items.Cast<string>());
            // Levels is listed but unchecked because PC ignores it.
            Assert.Equal(new[] { "Art", "Models", "Sounds", "Text" }, FileSets.CheckedItems.Cast<string>());
            Assert.True(form.PartialProcess);
            // On XBOX360 nothing is ignored, so all five sets are checked and the choice is no
            // longer partial.
            platforms.SelectedItem = "XBOX360";
            Assert.Equal(5, FileSets.CheckedItems.Count);
            Assert.False(form.PartialProcess);
        }

        // Job 3: Copy rules copy new and changed inputs into the chosen platform's folder only.
        [Fact]
        public void ProcessCopiesChangedInputs()
        {
            Open();
            Choose("Art");
            Click("processButton");
            Assert.Equal("a.tga", Read("Art/a.tga"));
            Assert.Equal("b.tga", Read("Art/sub/b.tga"));
            // Only PC's data folder exists; no other platform's outputs were made.
            Assert.Equal(new[] { "PC" }, Directory.GetDirectories(Path.Combine(root, "Data")).Select(Path.GetFileName));

            // This output is made newer than its unchanged input, so it is left alone. Its input
            // a.tga is pushed one minute into the future, so that one is copied again.
            File.WriteAllText(Data("Art/sub/b.tga"), "kept");
            File.WriteAllText(Path.Combine(root, "Art", "a.tga"), "changed");
            File.SetLastWriteTimeUtc(Path.Combine(root, "Art", "a.tga"), DateTime.UtcNow.AddMinutes(1));
            Click("processButton");
            Assert.Equal("changed", Read("Art/a.tga"));
            Assert.Equal("kept", Read("Art/sub/b.tga"));

            // With the whole input folder gone, processing must still finish without reporting a
            // failure.
            Directory.Delete(Path.Combine(root, "Art"), true);
            Click("processButton");
            Assert.DoesNotContain("Asset Process failed", Log);
        }

        // Job 4: tools run per file, per batch and per folder with their keywords filled in; a new
        // tool version cleans that tool's outputs first.
        [Fact]
        public void ProcessRunsToolsPerFileBatchAndFolder()
        {
            // Adds a tool that no file set uses and whose script does not exist.
            Write("AssetProcess.xml", Config.Replace("<Tools>", "<Tools><Tool Name=\"spare\" Path=\"spare.sh\"/>"));
            Open();
            Choose("Models", "Sounds", "Levels");
            Click("processButton");
            Assert.Equal("single " + Path.Combine(root, "Models", "m1.src") + " " + Data("Models/m1.mdl") + " -q high", Read("Models/m1.mdl"));
            // The batch tool was handed a temporary batch file in root; the check below shows it
            // is deleted once the run ends.
            Assert.StartsWith("batch " + Path.Combine(root, "AssetProcessBatch_"), Read("Sounds/s1.snd"));
            Assert.Contains("<Input>" + Path.Combine(root, "Sounds", "s1.wav") + "</Input>", Read("Sounds/s1.snd"));
            Assert.Contains("<Output>" + Data("Sounds/s1.snd") + "</Output>", Read("Sounds/s1.snd"));
            Assert.Empty(Directory.GetFiles(root, "AssetProcessBatch_*"));
            // The folder tool receives the input and output folders, not single files.
            Assert.Equal("dir " + Path.Combine(root, "Levels") + " " + Path.Combine(root, "Data", "PC", "Levels"), Read("Levels/l2.bin"));

            // Records 0.9 as the stored version of single.sh. The log shows "0.9 -> " because the
            // script reports an empty version.
            form.CurrentConfigSettings.SetToolVersion(Path.Combine("Tools", "single.sh"), "0.9");
            File.WriteAllText(Data("Models/m1.mdl"), "stale");
            File.WriteAllText(Data("Sounds/s1.snd"), "kept");
            // Both outputs are dated an hour ahead, so timestamps alone would rebuild neither.
            // m1.mdl is rebuilt because its tool's version changed, while s1.snd keeps its
            // content.
            File.SetLastWriteTimeUtc(Data("Models/m1.mdl"), DateTime.UtcNow.AddHours(1));
            File.SetLastWriteTimeUtc(Data("Sounds/s1.snd"), DateTime.UtcNow.AddHours(1));
            Click("processButton");
            Assert.Contains("Tools/single.sh is out of date (0.9 -> )", Log);
            Assert.StartsWith("single ", Read("Models/m1.mdl"));
            Assert.Equal("kept", Read("Sounds/s1.snd"));
        }

        // Process: a dependency (by spec or listed in a file) newer than the outputs rebuilds them.
        [Fact]
        public void NewerDependenciesRebuildOutputs()
        {
            Open();
            Choose("Models");
            Click("processButton");
            // Overwrites m1.mdl with "stale" and shifts its time and one dependency's time by the
            // given hours from now, then runs a process.
            Action<int, string, int> stale = (hours, dependency, dependencyHours) =>
            {
                File.WriteAllText(Data("Models/m1.mdl"), "stale");
                File.SetLastWriteTimeUtc(Data("Models/m1.mdl"), DateTime.UtcNow.AddHours(hours));
                File.SetLastWriteTimeUtc(Path.Combine(root, "Shared", dependency), DateTime.UtcNow.AddHours(dependencyHours));
                Click("processButton");
            };
            // Output at +1 h, listed.dat at -1 h: the dependency is older, so the stale output
            // stays.
            stale(1, "listed.dat", -1);
            Assert.Equal("stale", Read("Models/m1.mdl"));
            // listed.dat at +2 h is newer than the output at +1 h, so m1.mdl is rebuilt.
            stale(1, "listed.dat", 2);
            Assert.StartsWith("single ", Read("Models/m1.mdl"));
            // Output at +3 h is newer than listed.dat at +2 h, so here only common.inc at +4 h
            // triggers the rebuild.
            stale(3, "common.inc", 4);
            Assert.StartsWith("single ", Read("Models/m1.mdl"));
        }

        // Job 5: Excel text sheets localised into per-language tables, named in the case of the
        // spec, and the speech events; the tables are up to date and used afterwards.
        [Fact]
        public void ProcessLocalisesTextSheets()
        {
            Open();
            Choose("Text");
            Click("processButton");
            Assert.Contains("[Text] Processed 2 Text IDs", Log);
            // The English table begins with a 32-bit count of entries: 2, matching the logged
            // count.
            Assert.Equal(2, BitConverter.ToInt32(File.ReadAllBytes(Data("Text/Text_ENGLISH.bin")), 0));
            // The German table holds UTF-16 text, so the umlauts and ß read back through
            // Encoding.Unicode.
            Assert.Contains("Grüß dich", Encoding.Unicode.GetString(File.ReadAllBytes(Data("Text/Text_GERMAN.bin"))));
            var xml = new XmlDocument();
            xml.Load(Data("Text/SPEECHEVENTS.XML"));
            Assert.Equal("GREETING", xml.SelectSingleNode("/SpeechEvents/SpeechEvent/@Name").Value);
            // A second process with nothing changed, followed by delete-unused over all sets.
            Click("processButton");
            Choose("Art", "Models", "Sounds", "Levels", "Text");
            Click("deleteUnusedButton");
            // "Text IDs" appears only once in the log, so neither the second process nor
            // delete-unused processed the sheet again.
            Assert.Equal(Log.IndexOf("Text IDs"), Log.LastIndexOf("Text IDs"));
            // Delete-unused keeps the tables, because a rule still makes them.
            Assert.True(File.Exists(Data("Text/Text_GERMAN.bin")));
        }

        // Job 6: Deploy copies what the Deploy rules match to their outputs.
        [Fact]
        public void DeployCopiesProcessedFiles()
        {
            Open();
            Choose("Art");
            Click("processButton");
            Click("deployButton");
            Assert.Equal("a.tga", File.ReadAllText(Path.Combine(root, "Deploy", "PC", "Art", "a.tga")));
            // Deploy keeps the sub folder structure under Deploy/PC.
            Assert.Equal("b.tga", File.ReadAllText(Path.Combine(root, "Deploy", "PC", "Art", "sub", "b.tga")));
            Assert.Contains("[Deploy] PC: Deployed 2 files", Log);
        }

        // Job 7: Clean deletes the outputs of the chosen file sets only.
        [Fact]
        public void CleanDeletesOutputsOfChosenFileSets()
        {
            Open();
            Choose("Art", "Models");
            Click("processButton");
            Choose("Art");
            // Only Art is chosen for the clean, so the Models output from the same process
            // survives.
            Click("cleanButton");
            Assert.False(File.Exists(Data("Art/a.tga")));
            Assert.False(File.Exists(Data("Art/sub/b.tga")));
            Assert.True(File.Exists(Data("Models/m1.mdl")));
        }

        // Job 8: files under $Root$\$data$ that no rule makes are deleted, not on a partial choice.
        [Fact]
        public void DeleteUnusedOnlyWhenAllFileSetsAreChosen()
        {
            Open();
            Choose("Art");
            Click("processButton");
            File.WriteAllText(Data("Art/stray.tga"), "stray");
            Click("deleteUnusedButton");
            // With only Art checked the choice is partial, so delete-unused refuses and the stray
            // file stays.
            Assert.Contains("Partial process in progress, no deletes can take place", Log);
            Assert.True(File.Exists(Data("Art/stray.tga")));

            Choose("Art", "Models", "Sounds", "Levels", "Text");
            Click("deleteUnusedButton");
            Assert.False(File.Exists(Data("Art/stray.tga")));
            Assert.True(File.Exists(Data("Art/a.tga")));
        }

        // Job 9: a full run ends at full progress; Abort stops running tools and deletes their outputs.
        [Fact]
        public void FullRunReachesTheEndAndAbortStopsTools()
        {
            Open();
            Choose("Art", "Models", "Sounds", "Levels", "Text");
            Click("processButton");
            // Progress is compared to 1 within three decimal places.
            Assert.Equal(1f, form.GetProgress(), 3);
            Assert.Equal(Get<ProgressBar>("progressBar").Maximum, Get<ProgressBar>("progressBar").Value);

            // exec replaces the shell with sleep, so the tool keeps running for 30 seconds after
            // writing "partial".
            Write("Tools/single.sh", "#!/bin/sh\necho partial > \"$2\"\nexec sleep 30\n");
            // Inputs dated a minute ahead force both models to be rebuilt.
            File.SetLastWriteTimeUtc(Path.Combine(root, "Models", "m1.src"), DateTime.UtcNow.AddMinutes(1));
            File.SetLastWriteTimeUtc(Path.Combine(root, "Models", "m2.src"), DateTime.UtcNow.AddMinutes(1));
            Choose("Models");
            // Pressed directly rather than through Click, because this run would not end until the
            // scripts finished sleeping.
            form.PollExternalMessages();
            Get<Button>("processButton").PerformClick();
            // Both outputs are "partial" at the same time, so both tools are running when Abort is
            // pressed.
            Pump(() => File.Exists(Data("Models/m1.mdl")) && Read("Models/m1.mdl") == "partial"
                && File.Exists(Data("Models/m2.mdl")) && Read("Models/m2.mdl") == "partial");
            Assert.True(form.Asset_Process_In_Progress());
            Click("abortButton");
            Assert.False(form.Asset_Process_In_Progress());
            Assert.Contains("[PC] Asset Process aborted", Log);
            // The killed tools' outputs are deleted after the abort.
            Pump(() => !File.Exists(Data("Models/m1.mdl")) && !File.Exists(Data("Models/m2.mdl")));

            // A task seen finished by a query is still finished for a later wait.
            var manager = new Soldalio.AssetProcess.TaskManager();
            var task = new Soldalio.AssetProcess.TaskManager.Task(data => { }, null);
            manager.AddTask(task);
            // The empty task finishes almost at once; polling it marks it as seen finished.
            Pump(() => manager.QueryIsFinishedOne(task));
            // The wait runs on another thread so that a hang fails the 5-second Join instead of
            // blocking the test.
            var wait = new Thread(() => manager.BlockUntilFinishedOne(task));
            wait.Start();
            Assert.True(wait.Join(5000));
        }

        // Error paths: a tool that fails is reported with its stderr and exit code; a config that
        // cannot be read is reported and leaves the job buttons off.
        [Fact]
        public void ToolFailuresAndBadConfigsAreReported()
        {
            // The script fails only for inputs containing m2, writing "bad input" to stderr and
            // exiting with code 3, so m1 still succeeds.
            Write("Tools/single.sh", "#!/bin/sh\necho \"single $*\" > \"$2\"\ncase \"$1\" in *m2*) echo \"bad input\" >&2; exit 3;; esac\n");
            Open();
            Choose("Models");
            Click("processButton");
            Assert.Contains("ERROR [single.sh] bad input", Log);
            Assert.Contains("m2.mdl -q high exited with code 3", Log);
            Assert.DoesNotContain("m1.mdl -q high exited", Log);
            // Open assigns the new form to the field, so Dispose closes that second form.
            form.Close();

            // A config path that does not exist must be reported in the log and leave the job
            // buttons disabled.
            Open(Path.Combine(root, "missing.xml"));
            Assert.Contains("ERROR [Config] " + Path.Combine(root, "missing.xml"), Log);
            Assert.False(Get<Button>("processButton").Enabled);
        }
    }
}
