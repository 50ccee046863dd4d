/*
 * Checks Form1's start and exit: menus and trees once shown, the command-line file kept as a full
 * path, owned tool windows living and dying with the editor, preferences read at start and written
 * at close, and the File menu's recent list. Start writes or removes the preferences file before
 * each form, and Saved reads what the closed form wrote.
 */
extern alias ParticleEditorAssembly;
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Serialization;
using ParticleEditorAssembly::ParticleEditor;
using ParticleEditorPreferencesClass = ParticleEditorAssembly::ParticleEditorPreferencesClass;
using Xunit;

namespace Tests
{
    public class ParticleEditorTests
    {
        /// <summary>
        /// Under the test host this is the host's folder, where Form1 reads and writes its
        /// preferences.
        /// </summary>
        private static readonly string PreferencesFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ParticleEditorPreferences.xml");

        /// <summary>
        /// With these flags public fields are not found, and a missing name makes GetValue throw
        /// rather than return a default.
        /// </summary>
        private static T Field<T>(object target, string name)
        {
            return (T)target.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Static).GetValue(target);
        }

        /// <summary>Writes preferences as the editor saves them, then starts the editor as Main does.</summary>
        private static Form1 Start(ParticleEditorPreferencesClass prefs, params string[] args)
        {
            File.Delete(PreferencesFile);
            if (prefs != null)
            {
                prefs.Save(PreferencesFile);
            }
            Form1 form = new Form1(args);
            form.Show();
            // DoEvents runs what Show queued, so owned windows and trees exist before the checks.
            Application.DoEvents();
            return form;
        }

        private static ParticleEditorPreferencesClass Saved()
        {
            using (StreamReader reader = new StreamReader(PreferencesFile))
            {
                return (ParticleEditorPreferencesClass)new XmlSerializer(typeof(ParticleEditorPreferencesClass)).Deserialize(reader);
            }
        }

        [Fact]
        public void Start_ShowsTheMenusAndTreesAndKeepsTheFileNamedOnTheCommandLine()
        {
            Form1 form = Start(null);
            try
            {
                Assert.Same(Field<MainMenu>(form, "PEMainMenu"), form.Menu);
                // Ampersands are stripped, so "&File" compares as "File"; items must match in
                // count and order.
                Assert.Equal(new[] { "File", "Edit", "Group", "Spawner", "Buffer", "Plug In", "Settings" },
                    form.Menu.MenuItems.Cast<MenuItem>().Select(m => m.Text.Replace("&", "")).ToArray());
                foreach (string tree in new[] { "SpawnerTreeView", "PrivateBufferTreeView", "PublicBufferTreeView" })
                {
                    Assert.True(Field<TreeView>(form, tree).Visible, tree);
                }
            }
            finally
            {
                form.Close();
            }

            // This form is only constructed and never shown, so the relative name is resolved
            // against the current directory. Its owned forms are closed and it is disposed by
            // hand, as no Close runs for it.
            Form1 with_file = new Form1(new[] { "fire.alo" });
            Assert.Equal(Path.GetFullPath("fire.alo"), Field<string>(with_file, "LoadFile"));
            foreach (Form owned in with_file.OwnedForms)
            {
                owned.Close();
            }
            with_file.Dispose();
        }

        [Fact]
        public void OwnedWindows_OpenWithTheEditorAndAreDisposedWhenItCloses()
        {
            Form1 form = Start(null);
            Form[] owned = form.OwnedForms;
            Assert.Contains(owned, f => f is PlugInParameterWindow);
            Assert.Contains(owned, f => f is PlugInGraphWindow);
            Assert.Contains(owned, f => f is SimulationWindow);
            Assert.All(owned, f => Assert.True(f.Visible));

            // Closing the shown form disposes it and the owned windows captured before.
            form.Close();

            Assert.True(form.IsDisposed);
            Assert.All(owned, f => Assert.True(f.IsDisposed));
        }

        [Fact]
        public void Preferences_AreLoadedAtStartAndSavedWithTheWindowPlacesAtExit()
        {
            // One value is checked as loaded and the other as saved, covering both directions.
            var prefs = new ParticleEditorPreferencesClass { RenderTimerMiliseconds = 55, GridStep = 2.5f };
            Form1 form = Start(prefs);
            ParticleEditorPreferencesClass loaded = Field<ParticleEditorPreferencesClass>(form, "Preferences");
            Assert.Equal(55, loaded.RenderTimerMiliseconds);
            Assert.Same(loaded, ParticleEditorPreferencesClass.GlobalPrefs);
            PlugInParameterWindow plug_in = form.OwnedForms.OfType<PlugInParameterWindow>().Single();
            // The point saved at exit comes from the window as moved, not from the loaded
            // preferences.
            plug_in.Location = new System.Drawing.Point(123, 45);

            form.Close();

            ParticleEditorPreferencesClass saved = Saved();
            Assert.True(saved.WindowLocationsSet);
            Assert.Equal(new System.Drawing.Point(123, 45), saved.PlugInWindowLocation);
            Assert.Equal(2.5f, saved.GridStep);
        }

        [Fact]
        public void FileMenu_ListsRecentFilesAndExitCloses()
        {
            var prefs = new ParticleEditorPreferencesClass();
            prefs.Add_Recently_Opened("/data/fx/two.alo");
            // Two.alo is added first and one.alo second, so one.alo is listed first; Text is the
            // file name and Tag the full path.
            prefs.Add_Recently_Opened("/data/fx/one.alo");
            Form1 form = Start(prefs);
            MenuItem file_menu = Field<MenuItem>(form, "FileMenu");
            // SkipWhile stops at RecentFilesSeparator and Skip(1) drops it, leaving only the
            // recent items.
            MenuItem[] recent = file_menu.MenuItems.Cast<MenuItem>().SkipWhile(m => m != Field<MenuItem>(form, "RecentFilesSeparator")).Skip(1).ToArray();
            Assert.Equal(new[] { "one.alo", "two.alo" }, recent.Select(m => m.Text).ToArray());
            Assert.Equal("/data/fx/one.alo", recent[0].Tag);

            // Exit disposes the form, and the saved list keeps the newest-first order.
            Field<MenuItem>(form, "ExitMenuItem").PerformClick();

            Assert.True(form.IsDisposed);
            Assert.Equal(new[] { "/data/fx/one.alo", "/data/fx/two.alo" }, Saved().RecentlyOpenedFilenames.Cast<string>().ToArray());
        }
    }
}
