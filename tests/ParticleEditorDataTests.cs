/*
 * Drives the particle editor's main form the way a user would: the shared helpers select tree
 * nodes, invoke its private handlers, feed names to the dialogs it opens, and record each prompt
 * it shows in asked. Each test builds emitters through the menus, then checks three things: the
 * trees rendered as text, the native wrappers behind them, and the XML that Save_As writes and
 * Open_File reads back. One test instead runs the separate optimizer over a saved file.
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
using ParticleEditorPreferencesClass = ParticleEditorAssembly::ParticleEditorPreferencesClass;
using Xunit;

namespace Tests
{
    // The particle editor's emitter data (File, Group, Spawner and Buffer menus, node display,
    // autosave) driven through Form1's handlers, on emitter files it writes and reads back.
    public class ParticleEditorDataTests : ParticleEditorWindowTest
    {
        [Fact]
        public void NewEmitter_ChainsTheGroupSpawnerAndBufferDialogs_TheTreesShowTheEmitter_ItSavesAndOpens()
        {
            // The four names answer, in order, the emitter, group, spawner and buffer dialogs that
            // one New Emitter command opens one after another.
            PEEmitterWrapperClass emitter = NewEmitter("Fire", "Flames", "Sparks", "SparkTrail");

            Assert.Equal("Fire", emitter.Name);
            // The spawner and buffer dialogs share the title "New Particle...", so order is the
            // only way to tell them apart here.
            Assert.Equal(new[] { "New Emitter", "New Particle Group...", "New Particle...", "New Particle..." }, asked.ToArray());
            Assert.Equal("Fire(Flames(Sparks(SparkTrail)))", Show(Tree("SpawnerTreeView").Nodes));
            Assert.Equal("SparkTrail", Show(Tree("PrivateBufferTreeView").Nodes));
            Assert.True(emitter.NewFile);

            string file = Path.Combine(folder, "Fire.alo");
            Assert.True(emitter.Save_As(file, false));
            // Reading the written XML checks that the spawner records its buffer by name.
            XElement flames = Particle(file, "Flames");
            Assert.Equal("SparkTrail", (string)flames.Element("Buffer").Attribute("Name"));
            Assert.Equal("Sparks", (string)flames.Element("ParticleSpawner").Attribute("Name"));
            Assert.Equal("SparkTrail", (string)flames.Element("ParticleSpawner").Attribute("Buffer"));

            // Close acts on the selected emitter, so its root node is selected first.
            Select("SpawnerTreeView", Tree("SpawnerTreeView").Nodes[0]);
            Click("CloseMenuItem_Click");
            Assert.Empty(Tree("SpawnerTreeView").Nodes);
            Assert.Empty(Tree("PrivateBufferTreeView").Nodes);

            // Reopening shows the same tree, so the spawner's buffer name resolves back to the
            // buffer loaded from the file.
            Call("Open_File", file);
            Assert.Equal("Fire(Flames(Sparks(SparkTrail)))", Show(Tree("SpawnerTreeView").Nodes));
            Assert.Equal("SparkTrail", Show(Tree("PrivateBufferTreeView").Nodes));
        }

        [Fact]
        public void GroupSpawnerAndBufferMenus_AddAndDelete_KeepTheBufferReferences()
        {
            PEEmitterWrapperClass emitter = NewEmitter("Smoke", "Puffs", "Puff", "PuffTrail");
            // The group node is kept and selected again before each add, because an add can move
            // the selection to the new node.
            TreeNode group = Tree("SpawnerTreeView").Nodes[0].Nodes[0];

            // A second spawner into a second buffer, then a buffer of the group alone.
            Select("SpawnerTreeView", group);
            // Adding a spawner asks for two names, the spawner first and then the buffer it spawns
            // into.
            names.Enqueue("Ember"); names.Enqueue("EmberTrail");
            Click("AddParticleSpawnerMenuItem_Click");
            Select("SpawnerTreeView", group);
            names.Enqueue("Spare");
            Click("AddParticleBufferMenuItem_Click");
            Assert.Equal("Smoke(Puffs(Puff(PuffTrail),Ember(EmberTrail)))", Show(Tree("SpawnerTreeView").Nodes));
            Assert.Equal("PuffTrail,EmberTrail,Spare", Show(Tree("PrivateBufferTreeView").Nodes));

            // Deleting a buffer that a spawner spawns into keeps the spawner's buffer name.
            Select("PrivateBufferTreeView", Tree("PrivateBufferTreeView").Nodes[0]);
            // Both deletes ask for confirmation, and the default answer accepts them.
            Click("DeleteParticleBufferMenuItem_Click");
            Select("SpawnerTreeView", group.Nodes[1]);
            Click("DeleteParticleSpawnerMenuItem_Click");
            Assert.Equal(new[] { "Delete particle buffer 'PuffTrail'?", "Delete particle spawner 'Ember'?" }, asked.Where(a => a.StartsWith("Delete")).ToArray());
            // Puff still shows PuffTrail although that buffer is gone: deleting a buffer leaves
            // the spawner's reference untouched.
            Assert.Equal("Smoke(Puffs(Puff(PuffTrail)))", Show(Tree("SpawnerTreeView").Nodes));
            Assert.Equal("EmberTrail,Spare", Show(Tree("PrivateBufferTreeView").Nodes));

            string file = Path.Combine(folder, "Smoke.alo");
            Assert.True(emitter.Save_As(file, false));
            XElement puffs = Particle(file, "Puffs");
            Assert.Equal(new[] { "EmberTrail", "Spare" }, puffs.Elements("Buffer").Select(b => (string)b.Attribute("Name")).ToArray());
            // The saved file keeps that dangling reference as well.
            Assert.Equal("Puff=PuffTrail", string.Join(",", puffs.Elements("ParticleSpawner").Select(s => s.Attribute("Name").Value + "=" + s.Attribute("Buffer").Value)));

            // Answering No keeps the group; a group flagged public puts its new buffers in the public library.
            boxAnswer = 1;
            Select("SpawnerTreeView", group);
            Click("DeleteParticleGroupMenuItem_Click");
            // With No answered, the group and its emitter entry remain.
            Assert.Equal(1, emitter.GetRenderableCount());
            unsafe
            {
                // The flag is set straight in the native group's memory, not through any menu, so
                // offset and bit depend on the native layout.
                PEGroupWrapperClass group_wrapper = (PEGroupWrapperClass)emitter.GetRenderable(0);
                ((byte*)group_wrapper.GetGroup())[581] |= 8;
            }
            names.Enqueue("Shared");
            // The group is still selected from the refused delete, so the new buffer goes to it.
            Click("AddParticleBufferMenuItem_Click");
            Assert.Equal("Shared", Show(Tree("PublicBufferTreeView").Nodes));
            Assert.NotNull(PEDataUIMapper.Get().GetPublicBuffer("Shared"));
            // The private buffer list is unchanged: the public buffer went only to the public tree
            // and library.
            Assert.Equal("EmberTrail,Spare", Show(Tree("PrivateBufferTreeView").Nodes));
        }

        [Fact]
        public void SelectingANode_ShowsItsParametersAndOpensItsMenus()
        {
            PEEmitterWrapperClass emitter = NewEmitter("Rain", "Drops", "Drop", "DropTrail");
            unsafe
            {
                // Set on the native emitter, bypassing the UI, so the checkbox can only show it if
                // selection reads the native data.
                emitter.GetEmitter()->SetRemoveOnDeplete(true);
            }
            // Single also asserts that the form owns exactly one parameter window.
            PlugInParameterWindow window = form.OwnedForms.OfType<PlugInParameterWindow>().Single();

            Select("SpawnerTreeView", Tree("SpawnerTreeView").Nodes[0]);

            Assert.True(((CheckBox)typeof(PlugInParameterWindow).GetField("RemoveEmitterCheckbox", Any).GetValue(window)).Checked);
            Assert.Same(emitter, PEDataUIMapper.Get().GetData((Control)typeof(PlugInParameterWindow).GetField("EmitterPropertiesTab", Any).GetValue(window)));
            Assert.True(Field<MenuItem>("ParticleGroupMenu").Enabled);
            // Each tree's context menu is swapped to match the kind of node selected in it.
            Assert.Same(Field<ContextMenuStrip>("EmitterPopUpMenuStrip"), Tree("SpawnerTreeView").ContextMenuStrip);

            Select("PrivateBufferTreeView", Tree("PrivateBufferTreeView").Nodes[0]);
            Assert.Same(Field<ContextMenuStrip>("BufferPopupMenuStrip"), Tree("PrivateBufferTreeView").ContextMenuStrip);
        }

        [Fact]
        public void OpenSaveAndClose_CheckOutAReadOnlyFile_KeepRecentFiles_AndRejectABrokenFile()
        {
            string one = Path.Combine(folder, "one.alo");
            string two = Path.Combine(folder, "two.alo");
            NewEmitter("One", "G1", "S1", "B1").Save_As(one, false);
            NewEmitter("Two", "G2", "S2", "B2").Save_As(two, false);
            // Closing both emitters makes the opens below load them from disk.
            Dispose_Emitters();

            Call("Open_File", one);
            Call("Open_File", two);
            Call("Open_File", two);
            // The second open of the same path is refused, and the message names the file without
            // its extension.
            Assert.Contains("A file named two is already open.  Please close this before opening another.", asked);
            // Opened emitters take their file's name ("one"), not the name they were saved with
            // ("One").
            Assert.Equal("one(G1(S1(B1))),two(G2(S2(B2)))", Show(Tree("SpawnerTreeView").Nodes));
            // The recent list is newest first.
            Assert.Equal(new[] { two, one }, Field<ParticleEditorPreferencesClass>("Preferences").RecentlyOpenedFilenames.Cast<string>().Take(2).ToArray());

            // Saving a read-only file asks to open it for edit (p4 edit makes it writable).
            string log = Path.Combine(folder, "p4.log");
            Environment.SetEnvironmentVariable("P4STUB_LOG", log);
            string path = Environment.GetEnvironmentVariable("PATH");
            // Putting the stub directory first on PATH makes "p4" run the stub, which logs to the
            // file named by P4STUB_LOG; ":" is the Unix path separator.
            Environment.SetEnvironmentVariable("PATH", Path.Combine(Checkout(), "stubs", "p4") + ":" + path);
            try
            {
                File.SetAttributes(one, FileAttributes.ReadOnly);
                Select("SpawnerTreeView", Tree("SpawnerTreeView").Nodes[0]);
                Click("SaveMenuItem_Click");
            }
            finally
            {
                // Restored in finally so a failed save cannot leak the stub into other tests.
                Environment.SetEnvironmentVariable("PATH", path);
                Environment.SetEnvironmentVariable("P4STUB_LOG", null);
            }
            Assert.Contains(asked, a => a.StartsWith("File " + one + " is Read Only, Open for Edit from Perforce?"));
            Assert.Contains("edit", File.ReadAllText(log));
            // The file is writable again after the save.
            Assert.False((File.GetAttributes(one) & FileAttributes.ReadOnly) != 0);
            // Each save refreshes the buffers' heat shaders, kept in the file.
            Assert.Equal("true", (string)Particle(one, "G1").Element("Buffer").Attribute("HeatShader"));

            Select("SpawnerTreeView", Tree("SpawnerTreeView").Nodes[1]);
            Click("CloseMenuItem_Click");
            Assert.Equal("one(G1(S1(B1)))", Show(Tree("SpawnerTreeView").Nodes));

            string broken = Path.Combine(folder, "broken.alo");
            // Truncated XML makes loading fail.
            File.WriteAllText(broken, "<Emitter><Particle");
            // Added first so the assertion below shows that a failed open removes the file from
            // the recent list.
            Field<ParticleEditorPreferencesClass>("Preferences").Add_Recently_Opened(broken);
            Call("Open_File", broken);
            Assert.Contains("Error Loading File", asked);
            Assert.DoesNotContain(broken, Field<ParticleEditorPreferencesClass>("Preferences").RecentlyOpenedFilenames.Cast<string>());

            // A recent working directory becomes the working directory.
            var item = new MenuItem { Tag = folder };
            // The handler reads the directory from the item's Tag.
            Call("RecentWorkingDirectoryItem_Click", item, EventArgs.Empty);
            // The stored directory gets a trailing separator, and it moves to the top of the
            // recent-directories menu.
            Assert.Equal(folder + Path.DirectorySeparatorChar, Field<ParticleEditorPreferencesClass>("Preferences").WorkingDirectory);
            Assert.Equal(folder + Path.DirectorySeparatorChar, Field<MenuItem>("RecentWorkingDirectoriesMenuItem").MenuItems[0].Text);
        }

        [Fact]
        public void Autosave_WritesABackupOfEachEmitter_WhichKeepsItsOwnFile()
        {
            PEEmitterWrapperClass emitter = NewEmitter("Dust", "Cloud", "Mote", "MoteTrail");
            // The backup path is built under the working directory, which is set here with its
            // trailing separator.
            Field<ParticleEditorPreferencesClass>("Preferences").WorkingDirectory = folder + Path.DirectorySeparatorChar;

            // The timer handler is called directly rather than waiting for the timer.
            Call("AutoSaveTimer_Tick", form, EventArgs.Empty);

            // Backups go to Art/MODELSBACKUP under the working directory, named after the emitter
            // with a _BACKUP suffix.
            string backup = Path.Combine(folder, "Art", "MODELSBACKUP", "Dust_BACKUP.alo");
            Assert.Equal("MoteTrail", (string)Particle(backup, "Cloud").Element("Buffer").Attribute("Name"));
            // Writing the backup leaves the emitter unsaved and keeps its name.
            Assert.True(emitter.NewFile);
            Assert.Equal("Dust", emitter.Name);
        }

        [Fact]
        public void AnEmitterSavedInTheEditor_LoadsInTheOptimizer()
        {
            string data = Path.Combine(folder, "data");
            Directory.CreateDirectory(data);
            NewEmitter("Torch", "Flame", "Lick", "LickTrail").Save_As(Path.Combine(data, "Torch.alo"), false);
            string settings = Path.Combine(folder, "settings.xml");
            // The optimizer takes its scan root from the WorkingDirectory element of this settings
            // file.
            File.WriteAllText(settings, "<ApplicationSettings><WorkingDirectory>" + data + "</WorkingDirectory></ApplicationSettings>");
            var core = new ParticleOptimizer.ApplicationCore { SettingsFileName = settings };
            Assert.True(core.Initialize());
            using (var optimizer = new ParticleOptimizer.MainForm(core))
            {
                optimizer.Show();
                core.Scan_Button_Click(optimizer, EventArgs.Empty);
                // Each grid row is bound to one emitter's particle group, so one saved group gives
                // one row.
                Assert.Equal(new[] { "Torch/Flame" }, optimizer.ParticleGridView.Rows.Cast<DataGridViewRow>()
                    .Select(row => (ParticleOptimizer.ParticleData)row.DataBoundItem).Select(p => p.EmitterName + "/" + p.ParticleName).ToArray());
            }
        }

        /// <summary>
        /// Close acts on the selected root, so the first root is selected and closed until the tree
        /// is empty.
        /// </summary>
        private void Dispose_Emitters()
        {
            while (Tree("SpawnerTreeView").Nodes.Count > 0)
            {
                Select("SpawnerTreeView", Tree("SpawnerTreeView").Nodes[0]);
                Click("CloseMenuItem_Click");
            }
        }

        /// <summary>
        /// Climbs from the test assembly's folder to the first folder holding Games.sln. If none
        /// holds it, GetDirectoryName returns null at the root and Path.Combine throws.
        /// </summary>
        private static string Checkout()
        {
            string dir = Path.GetDirectoryName(typeof(ParticleEditorDataTests).Assembly.Location);
            while (!File.Exists(Path.Combine(dir, "Games.sln")))
            {
                dir = Path.GetDirectoryName(dir);
            }
            return dir;
        }
    }
}
