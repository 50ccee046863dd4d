/*
 * Drives the editor form end to end through its private handlers and controls. Each test gets a
 * fresh temp folder holding an events XML file, an audio tree and a backup folder, and the
 * registry key points at these folders before the form is built. Click runs one handler while a
 * WinForms timer answers every modal message box or file and folder dialog it opens, and records
 * each message text in boxes so tests can assert on warnings. Dispose puts back the registry
 * values captured in the constructor and deletes the folder.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;
using Editor = SFXEventXMLEditor.SFXEventXMLEditor;

namespace Tests
{
    // Drives the real editor form through its handlers. The registry (Mono: ~/.mono/registry), the current
    // directory and MSS_PLAY_LOG are process-wide, so these tests share one collection.
    [Collection("Registry")]
    public class SFXEventXMLEditorTests : IDisposable
    {
        /// <summary>
        /// The two presets differ in case, and the events refer to them in yet another case. The
        /// sample names mix extensions and case. VO_Hello has one sample but two text IDs, which
        /// the Open test expects to trigger a warning. The last SFXEvent has no name, and the Open
        /// test's expected list leaves it out.
        /// </summary>
        const string Xml = @"<SFXEvents>
  <SFXEvent Name=""_preset_ui""><IsPreset>True</IsPreset><IsGUI>yes</IsGUI><Priority>2</Priority><MinVolume>80</MinVolume><AttachmentBoneName>ROOT</AttachmentBoneName></SFXEvent>
  <SFXEvent Name=""_PRESET_VO""><IsPreset>True</IsPreset><IsLocalized>1</IsLocalized><Priority>4</Priority></SFXEvent>
  <SFXEvent Name=""UI_Click"" Preset=""_preset_ui""><Priority>3</Priority>
    <SampleNamesList><entry>ui_click_01.wav</entry><entry>UI_CLICK_02.MP3</entry></SampleNamesList></SFXEvent>
  <SFXEvent Name=""UI_Hover"" Preset=""_PRESET_UI""><ChainedSFXEvent>UI_Click</ChainedSFXEvent></SFXEvent>
  <SFXEvent Name=""VO_Hello"" Preset=""_PRESET_VO"">
    <SampleNamesList><entry>VO_HELLO_01.WAV</entry></SampleNamesList><LocalizedTextIDs><entry>TXT_HELLO</entry><entry>TXT_HELLO_2</entry></LocalizedTextIDs></SFXEvent>
  <SFXEvent/>
</SFXEvents>";
        const string KeyPath = @"Software\Soldalio\SFXEventXMLEditor";
        /// <summary>
        /// These flags reach private instance fields and methods, both on the editor and on
        /// WinForms dialog internals.
        /// </summary>
        static readonly BindingFlags Any = BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance;

        /// <summary>
        /// xUnit builds a new instance for each test, so each test gets its own folder.
        /// </summary>
        readonly string dir = Path.Combine(Path.GetTempPath(), "sfx_" + Guid.NewGuid().ToString("N"));
        readonly string xml, audio, backup;
        readonly Dictionary<string, object> savedRegistry;
        readonly List<string> boxes = new List<string>();   // texts of the message boxes answered
        Editor form;

        public SFXEventXMLEditorTests()
        {
            // The upper-case file name is what the Save test expects at the end of the backup
            // file's name.
            xml = Path.Combine(dir, "EVENTS.XML"); audio = Path.Combine(dir, "audio"); backup = Path.Combine(dir, "backup");
            Directory.CreateDirectory(Path.Combine(audio, "ui")); Directory.CreateDirectory(backup);
            File.WriteAllText(xml, Xml);
            // The sample sits in a subfolder with a different case and extension from the XML
            // entry; the Preview test expects it to be found there.
            File.WriteAllText(Path.Combine(audio, "ui", "UI_CLICK_01.BINKA"), "one");
            File.WriteAllText(Path.Combine(audio, "vo_hello_01.binka"), "vo");
            using (var key = Registry.CurrentUser.CreateSubKey(KeyPath))
            {
                // The existing values are captured before anything is overwritten, so Dispose can
                // restore them.
                savedRegistry = key.GetValueNames().ToDictionary(n => n, n => key.GetValue(n));
                // These values must be written before the form is built, because the Start test
                // expects the new form to show them.
                key.SetValue("ProjectAudioFolderPath", audio); key.SetValue("XMLBackupFolderPath", backup);
                key.SetValue("SourceAudioAssetType", "ASSET_BINKA");
            }
            form = new Editor();
            form.Show();
            // Mono's file dialogs start in the last folder they used, or ~/Desktop, which may not exist.
            Ctl<FileDialog>("OpenSFXEventXMLFilesDialog").InitialDirectory = Ctl<FileDialog>("SaveSFXEventXMLFilesDialog").InitialDirectory = dir;
        }

        public void Dispose()
        {
            // All values are deleted first, which also drops any the test added, such as
            // ProjectXMLFolderPath; then only the captured values are written back.
            form.Dispose();
            using (var key = Registry.CurrentUser.CreateSubKey(KeyPath))
            {
                foreach (string n in key.GetValueNames()) key.DeleteValue(n);
                foreach (var kv in savedRegistry) key.SetValue(kv.Key, kv.Value);
            }
            // This clears the immutable flag set by the read-only test; while that flag is set,
            // Directory.Delete fails on the file. Chattr swallows every error, so the call does
            // nothing harmful where the flag was never set.
            Chattr("-i", xml);
            Directory.Delete(dir, true);
        }

        /// <summary>
        /// GetField returns null for an unknown name, so a misspelt control name ends in a
        /// NullReferenceException.
        /// </summary>
        T Ctl<T>(string name) => (T)typeof(Editor).GetField(name, Any).GetValue(form);
        static object Field(object o, string name)
        {
            // The loop walks up the base types because GetField does not return private fields
            // declared on a base class. It has no stop condition, so a name found on no type ends
            // in a NullReferenceException once t becomes null.
            for (var t = o.GetType(); ; t = t.BaseType)
                if (t.GetField(name, Any) is FieldInfo f) return f.GetValue(o);
        }
        /// <summary>
        /// The method is looked up on t, not on o's runtime type, so a non-public method declared
        /// on a base class such as FileDialog can be reached.
        /// </summary>
        static void Invoke(object o, Type t, string name, params object[] args) => t.GetMethod(name, Any).Invoke(o, args);

        // Calls a handler of the form; answers each message box with its first button (OK / Yes) and each
        // file or folder dialog with `answer`.
        void Click(string handler, string answer = null)
        {
            // A WinForms timer ticks on the UI thread, and the modal dialog's own message loop
            // keeps pumping those ticks while the handler is blocked inside ShowDialog.
            var timer = new System.Windows.Forms.Timer { Interval = 50 };
            int ticks = 0;
            // Records the dialog already answered, so a later tick does not fill it again while
            // its posted answer is still pending.
            Form answered = null;
            timer.Tick += (s, e) =>
            {
                // The forms are copied to a list first, because answering a form closes it and
                // changes Application.OpenForms during the loop.
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Visible && f.Modal && f != form).ToList())
                {
                    // ticks counts every visit to a modal form over the whole Click, not per
                    // dialog. After 100 visits, about five seconds for a single box, each open
                    // dialog is cancelled and logged as "stuck", so the test fails on an assertion
                    // instead of hanging.
                    if (++ticks > 100) { boxes.Add("stuck: " + f.Text); f.DialogResult = DialogResult.Cancel; continue; }
                    if (f.GetType().Name == "MessageBoxForm")
                    {
                        boxes.Add((string)Field(f, "msgbox_text"));
                        ((Button[])Field(f, "buttons"))[0].PerformClick();
                    }
                    // Every CommonDialog field of the editor is checked, and the dialog is matched
                    // to the modal form f through the dialog's internal "form" field.
                    foreach (var d in typeof(Editor).GetFields(Any).Select(fi => fi.GetValue(form)).OfType<CommonDialog>())
                    {
                        if (Field(d, "form") != f || f == answered) continue;
                        answered = f;
                        if (d is FileDialog)   // posted: a save may ask whether to overwrite, and the timer must answer that too
                        {
                            f.BeginInvoke((Action)(() =>
                            {
                                ((ComboBox)Field(d, "fileNameComboBox")).Text = answer;
                                // Typing the path and running the handler behind the Open/Save
                                // button makes the dialog accept the path as if the user had
                                // clicked it.
                                Invoke(d, typeof(FileDialog), "OnClickOpenSaveButton", null, EventArgs.Empty);
                            }));
                        }
                        else
                        {
                            ((FolderBrowserDialog)d).SelectedPath = answer;
                            ((Button)Field(d, "okButton")).PerformClick();
                        }
                    }
                }
            };
            timer.Start();
            // The form is passed as sender. The call returns only after the handler and all of its
            // dialogs finish, and the timer is then disposed so it answers nothing in later code.
            try { Invoke(form, typeof(Editor), handler, form, EventArgs.Empty); }
            finally { timer.Dispose(); }
        }

        void Open() => Click("OpenSFXEventsToolStripMenuItem_Click", xml);
        /// <summary>
        /// The ListBox index is taken from SFXEventsList, which assumes both hold the same order.
        /// An unknown name gives -1, which clears the selection.
        /// </summary>
        void Select(string name) => Ctl<ListBox>("SFXEventsListBox").SelectedIndex = form.SFXEventsList.FindIndex(ev => ev.Name == name);
        SFXEventClass Event(string name) => form.SFXEventsList.Find(ev => ev.Name == name);

        static void Chattr(string flag, string path)
        {
            // Standard error is redirected so chattr's messages stay out of the test output. The
            // exit code is ignored, and failure to start, such as when the tool is absent, is
            // swallowed.
            try { using (var p = Process.Start(new ProcessStartInfo("chattr", flag + " \"" + path + "\"") { UseShellExecute = false, RedirectStandardError = true })) p.WaitForExit(); }
            catch (Exception) { }
        }

        [Fact]
        public void Start_OpensWithDefaultPresetAndSavedFolders()
        {
            // A new form holds only the built-in default preset until a file is opened.
            Assert.Equal(new[] { "_PRESET_DEFAULT" }, form.SFXEventsList.Select(ev => ev.Name));
            Assert.Equal(audio, Ctl<TextBox>("ProjectAudioFileFolderTextBox").Text);
            Assert.Equal(backup, Ctl<TextBox>("XMLBackupFolderTextBox").Text);
            // "ASSET_BINKA" in the registry selects the BINKA format.
            Assert.True(Ctl<RadioButton>("BINKARadioButton").Checked);
        }

        [Fact]
        public void Open_ReadsPresetsAndEvents_AndShowsSpecifiedOrFromPreset()
        {
            Open();
            // Events come back in file order and preset names are upper-cased. The nameless
            // element is dropped, and preset references still resolve whatever their case.
            Assert.Equal(new[] { "_PRESET_UI", "_PRESET_VO", "UI_Click", "UI_Hover", "VO_Hello" }, form.SFXEventsList.Select(ev => ev.Name));
            Assert.Contains(boxes, b => b.Contains("'VO_Hello' has 1 main Samples, but 2 Localized Text IDs"));
            Select("UI_Click");
            // Entries are upper-cased and take the extension of the selected format:
            // ui_click_01.wav becomes UI_CLICK_01.BINKA, and UI_CLICK_02.MP3 becomes
            // UI_CLICK_02.BINKA.
            Assert.Equal(new[] { "UI_CLICK_01.BINKA", "UI_CLICK_02.BINKA" }, Ctl<ListBox>("SampleNamesListBox").Items.Cast<string>());
            // Priority 3 is the event's own value and is labelled "[specified]". MinVolume 80 and
            // bone ROOT come from _preset_ui.
            Assert.Equal(3, Ctl<NumericUpDown>("PriorityNumericUpDown").Value);
            Assert.Equal("[specified]", Ctl<Label>("PriorityLabel2").Text);
            Assert.Equal(80, Ctl<NumericUpDown>("MinVolumeNumericUpDown").Value);
            Assert.Equal("ROOT", Ctl<TextBox>("AttachmentBoneNameTextBox").Text);
            Assert.Equal("_PRESET_UI", Ctl<ComboBox>("UsesPresetComboBox").Text);
        }

        [Fact]
        public void Open_WithoutPreset_LoadsNothing()
        {
            // The file's only event names a preset that the file never defines.
            File.WriteAllText(xml, "<SFXEvents><SFXEvent Name=\"A\" Preset=\"P\"><Priority>2</Priority></SFXEvent></SFXEvents>");
            Open();
            Assert.Contains(boxes, b => b.Contains("no Preset SFXEvents found"));
            Assert.Empty(form.SFXEventsList);
        }

        [Fact]
        public void Open_SelfClosingElements_LoseNoEventOrEntry()
        {
            // An empty SampleNamesList, an empty entry and a self-closing Is3D must not stop
            // reading: the empty entry is skipped and the second event is still read.
            File.WriteAllText(xml, "<SFXEvents><SFXEvent Name=\"P\"><IsPreset>True</IsPreset><SampleNamesList/><LocalizedTextIDs><entry/><entry>T1</entry>" +
                "<entry>T2</entry></LocalizedTextIDs><Is3D/></SFXEvent><SFXEvent Name=\"A\" Preset=\"P\"><Priority>5</Priority></SFXEvent></SFXEvents>");
            Open();
            Assert.Empty(Event("P").SampleNamesList);
            Assert.Equal(new[] { "T1", "T2" }, Event("P").LocalizedTextIDs);
            Assert.Equal(5, Event("A").Priority);
        }

        [Fact]
        public void OpenAndSave_UnderCommaDecimalCulture_KeepDotDecimals()
        {
            var culture = Thread.CurrentThread.CurrentCulture;
            // de-DE writes decimals with a comma, so this test checks that 0.5 is both read and
            // saved with a dot. The finally block restores the culture because xUnit may run other
            // tests on the same thread.
            Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("de-DE");
            try
            {
                File.WriteAllText(xml, "<SFXEvents><SFXEvent Name=\"P\"><IsPreset>True</IsPreset><Probability>0.5</Probability></SFXEvent></SFXEvents>");
                Open();
                Assert.Equal(0.5f, Event("P").Probability);
                Click("SaveSFXEventsToolStripMenuItem_Click", xml);
                Assert.Contains("<Probability>0.5</Probability>", File.ReadAllText(xml));
            }
            finally { Thread.CurrentThread.CurrentCulture = culture; }
        }

        [Fact]
        public void Save_WritesFileAndBackupCopy_AndReloads()
        {
            Open();
            Select("UI_Hover");
            // The control writes straight into the selected event, so the save includes the
            // change.
            Ctl<NumericUpDown>("PriorityNumericUpDown").Value = 5;
            Click("SaveSFXEventsToolStripMenuItem_Click", xml);
            var copy = Assert.Single(Directory.GetFiles(backup));
            Assert.StartsWith("BACKUP - ", Path.GetFileName(copy));
            Assert.EndsWith(" - EVENTS.XML", copy);
            // The backup holds the file as it was before this save.
            Assert.Equal(Xml, File.ReadAllText(copy));
            // Opening again re-reads the file from disk, so the asserts check what was written.
            Open();
            Assert.Equal(5, Event("UI_Hover").Priority);
            Assert.Equal("UI_Click", Event("UI_Hover").ChainedSFXEventName);
        }

        [Fact]
        public void Save_ToReadOnlyFile_IsRefused()
        {
            File.SetAttributes(xml, FileAttributes.ReadOnly);
            Chattr("+i", xml);   // root may write any file: only an immutable one reads as read-only
            Open();
            // The warning appears on open, before any edit is made.
            Assert.Contains(boxes, b => b.Contains("is READ-ONLY. If you make modifications"));
            Click("SaveSFXEventsToolStripMenuItem_Click", xml);
            Assert.Contains(boxes, b => b.Contains("is READ-ONLY and cannot be written to"));
            // The refused save leaves the file unchanged and writes no backup.
            Assert.Equal(Xml, File.ReadAllText(xml));
            Assert.Empty(Directory.GetFiles(backup));
        }

        [Fact]
        public void NewCopyRenameDelete()
        {
            Open();
            Click("NewPresetSFXEventToolStripMenuItem_Click");
            Click("NewSFXEventToolStripMenuItem_Click");
            Select("UI_Click");
            Click("NewCopySFXEventButton_Click");
            // The new preset and new event get fixed default names, and the copy takes the
            // selected event's name plus "_COPY" and its sample list.
            Assert.True(Event("_PRESET_NEW").IsPreset);
            Assert.False(Event("SFXEVENT_NEW").IsPreset);
            Assert.Equal(new[] { "UI_CLICK_01.BINKA", "UI_CLICK_02.BINKA" }, Event("UI_Click_COPY").SampleNamesList);
            Select("_PRESET_VO");
            Ctl<TextBox>("SFXEventNameTextBox").Text = "_PRESET_SPEECH";
            Click("RenameThisSFXEventButton_Click");
            // Renaming a preset also renames the reference in VO_Hello, which uses it.
            Assert.Equal("_PRESET_SPEECH", Event("VO_Hello").PresetName);
            Select("_PRESET_SPEECH");
            Click("DeleteThisSFXEventButton_Click");
            // The preset delete is refused with a message and the preset stays; an ordinary event
            // is then removed.
            Assert.Contains(boxes, b => b.Contains("can't delete SFXEvent Preset '_PRESET_SPEECH'"));
            Assert.NotNull(Event("_PRESET_SPEECH"));
            Select("UI_Hover");
            Click("DeleteThisSFXEventButton_Click");
            Assert.Null(Event("UI_Hover"));
        }

        [Fact]
        public void Edit_FlagsNumbersTexts_PresetAndDefaultToPreset()
        {
            Open();
            Select("UI_Hover");
            var ev = form.CurrentSelectedSFXEvent;
            Ctl<CheckBox>("IsHUDVOCheckBox").Checked = true;
            Ctl<CheckBox>("Is3DCheckBox").Checked = true;
            Ctl<NumericUpDown>("MaxVolumeNumericUpDown").Value = 42;
            Ctl<TextBox>("OverlapTestNameTextBox").Text = "DOOR";
            // Each control writes into the event as soon as it changes, and checking Is3D clears
            // Is2D.
            Assert.True(ev.IsHUDVO && ev.Is3D && !ev.Is2D);
            Assert.Equal(42, ev.MaxVolume);
            Assert.Equal("DOOR", ev.OverlapTestName);
            Assert.Equal("[specified]", Ctl<Label>("OverlapTestNameLabel2").Text);
            Ctl<ComboBox>("UsesPresetComboBox").SelectedItem = "_PRESET_VO";
            Assert.Equal("_PRESET_VO", ev.PresetName);
            Click("DefaultAllSettingsToPresetButton_Click");
            // Resetting to preset copies _PRESET_VO's Priority 4 and IsLocalized. OverlapTestName,
            // which the preset does not set, goes back to "", and the name is kept.
            Assert.Equal(4, ev.Priority);
            Assert.True(ev.IsLocalized);
            Assert.Equal("", ev.OverlapTestName);
            Assert.Equal("UI_Hover", ev.Name);
        }

        [Fact]
        public void SampleAndTextIDLists_AddMoveRemove()
        {
            Open();
            Select("UI_Click");
            Click("SampleNamesListAddButton_Click", Path.Combine(audio, "vo_hello_01.binka"));
            // The file picked in the dialog goes in upper-cased and first in the list.
            Assert.Equal(new[] { "VO_HELLO_01.BINKA", "UI_CLICK_01.BINKA", "UI_CLICK_02.BINKA" }, Event("UI_Click").SampleNamesList);
            Click("SampleNameDownButton_Click");
            Click("SampleNamesListRemoveButton_Click");
            // Down and then Remove act on the added sample, so the list ends as it began.
            Assert.Equal(new[] { "UI_CLICK_01.BINKA", "UI_CLICK_02.BINKA" }, Event("UI_Click").SampleNamesList);
            Ctl<TextBox>("AddTextIDTextBox").Text = "TXT_A";
            Click("LocalizedTextIDsAddButton_Click");
            Assert.Empty(Event("UI_Click").LocalizedTextIDs);          // not a localized event
            Select("VO_Hello");
            Ctl<TextBox>("AddTextIDTextBox").Text = "txt_bye_3";
            Click("LocalizedTextIDsAddButton_Click");
            Click("TextIDDownButton_Click");
            // The lower-case ID is stored upper-cased, and after Down it sits between the two
            // existing IDs; Remove then takes it out again.
            Assert.Equal(new[] { "TXT_HELLO", "TXT_BYE_3", "TXT_HELLO_2" }, Event("VO_Hello").LocalizedTextIDs);
            Click("LocalizedTextIDsRemoveButton_Click");
            Assert.Equal(new[] { "TXT_HELLO", "TXT_HELLO_2" }, Event("VO_Hello").LocalizedTextIDs);
        }

        [Fact]
        public void TextID_WithBadCharacter_IsRefused()
        {
            Open();
            Select("VO_Hello");
            Ctl<TextBox>("AddTextIDTextBox").Text = "TXT-BAD";
            Click("LocalizedTextIDsAddButton_Click");
            // The hyphen makes the ID invalid, so the list is left unchanged.
            Assert.Equal(new[] { "TXT_HELLO", "TXT_HELLO_2" }, Event("VO_Hello").LocalizedTextIDs);
        }

        [Fact]
        public void Search_ForwardAndBack_Wraps()
        {
            Open();
            var list = Ctl<ListBox>("SFXEventsListBox");
            Select("VO_Hello");
            Ctl<TextBox>("SearchSFXEventsTextBox").Text = "ui";
            Click("SearchSFXEventsButton_Click");
            // The search starts after VO_Hello, the last event, and wraps to the top. It matches
            // "ui" in _PRESET_UI regardless of case.
            Assert.Equal("_PRESET_UI", list.SelectedItem);
            Click("SearchSFXEventsButton_Click");
            Assert.Equal("UI_Click", list.SelectedItem);
            Click("SearchSFXEventsReverseButton_Click");
            Assert.Equal("_PRESET_UI", list.SelectedItem);
            Click("SearchSFXEventsReverseButton_Click");
            // Going back from _PRESET_UI wraps to the end and skips VO_Hello, which has no "ui",
            // landing on UI_Hover.
            Assert.Equal("UI_Hover", list.SelectedItem);
        }

        [Fact]
        public void Preview_RunsThePlayerOnTheSampleFoundInTheAudioFolder()
        {
            string log = Path.Combine(dir, "play.log"), cwd = Environment.CurrentDirectory;
            // The log variable and the current directory are process-wide, so both are restored in
            // finally. The directory becomes the editor assembly's folder, where preview is run
            // from.
            Environment.SetEnvironmentVariable("MSS_PLAY_LOG", log);
            Environment.CurrentDirectory = Path.GetDirectoryName(typeof(Editor).Assembly.Location);
            try
            {
                Open();
                Select("UI_Click");
                Click("SamplePreviewButton_Click");
                // The log appears asynchronously, so the test polls for up to ten seconds, 100
                // tries of 100 ms.
                for (int i = 0; i < 100 && !File.Exists(log); i++) Thread.Sleep(100);
                // UI_CLICK_01.BINKA is found in the ui subfolder of the audio folder.
                Assert.Contains("playing " + Path.Combine(audio, "ui", "UI_CLICK_01.BINKA"), File.ReadAllText(log));
            }
            finally { Environment.CurrentDirectory = cwd; Environment.SetEnvironmentVariable("MSS_PLAY_LOG", null); }
        }

        [Fact]
        public void FolderPickersAndFormat_AreKeptInTheRegistry()
        {
            Open();
            Click("ProjectXMLFileFolderButton_Click", dir);
            Click("ProjectAudioFileFolderButton_Click", Path.Combine(audio, "ui"));
            Ctl<RadioButton>("WAVRadioButton").Checked = true;
            // Switching to WAV re-extends every sample name of the event.
            Assert.Equal(new[] { "UI_CLICK_01.WAV", "UI_CLICK_02.WAV" }, Event("UI_Click").SampleNamesList);
            using (var key = Registry.CurrentUser.OpenSubKey(KeyPath))
            {
                // Each folder pick and the format choice are written to the registry at once.
                Assert.Equal(dir, key.GetValue("ProjectXMLFolderPath"));
                Assert.Equal(Path.Combine(audio, "ui"), key.GetValue("ProjectAudioFolderPath"));
                Assert.Equal("ASSET_WAV", key.GetValue("SourceAudioAssetType"));
            }
        }
    }
}
