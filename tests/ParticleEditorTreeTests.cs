/*
 * Each test builds an emitter with the base's NewEmitter, edits it through Form1's handlers,
 * raised TreeView events and simulated drops, then checks the trees, the XML that SaveAndReopen
 * writes, and the trees rebuilt from it. Names and picks are queued before a click and taken in
 * order by the dialogs it opens, so queue order must match dialog order.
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
    // The particle editor's tree views (rename, show/hide by check box, public library filter,
    // drag and drop) driven through the events Form1's designer wires.
    public class ParticleEditorTreeTests : ParticleEditorWindowTest
    {
        // Raises a TreeView event as the control does.
        private static void Raise(TreeView tree, string on, EventArgs e)
        {
            // Matches the On method whose single parameter is exactly the argument's type, so
            // TreeViewEventArgs selects OnAfterCheck(TreeViewEventArgs).
            typeof(TreeView).GetMethod(on, Any, null, new[] { e.GetType() }, null).Invoke(tree, new object[] { e });
        }

        [Fact]
        public void RenamingGroupSpawnerAndBuffer_RenamesTheirObjects_TheSpawnerFollowsItsBuffer_EmitterNodeKeepsItsName()
        {
            // The four names answer the emitter, group, spawner and buffer dialogs in that order,
            // giving Fire(Flames(Sparks(SparkTrail))).
            PEEmitterWrapperClass emitter = NewEmitter("Fire", "Flames", "Sparks", "SparkTrail");
            TreeNode group = Tree("SpawnerTreeView").Nodes[0].Nodes[0];
            Rename(Tree("SpawnerTreeView").Nodes[0], "Other");
            Rename(group, "Blaze");
            Rename(group.Nodes[0], "Embers");
            // Renaming the buffer in the private tree also renames the node under Embers, since
            // the spawner's child shows its buffer's name.
            Rename(Tree("PrivateBufferTreeView").Nodes[0], "EmberTrail");
            Assert.Equal("Fire(Blaze(Embers(EmberTrail)))", Show(Tree("SpawnerTreeView").Nodes));
            Assert.Equal("Fire", emitter.Name);

            // After the round trip the file holds Blaze with buffer EmberTrail and spawner Embers
            // writing into it, and the reopened tree matches.
            XElement blaze = SaveAndReopen(emitter, "Blaze");
            Assert.Equal("EmberTrail", (string)blaze.Element("Buffer").Attribute("Name"));
            Assert.Equal("Embers=EmberTrail", (string)blaze.Element("ParticleSpawner").Attribute("Name") + "=" + (string)blaze.Element("ParticleSpawner").Attribute("Buffer"));
            Assert.Equal("Fire(Blaze(Embers(EmberTrail)))", Show(Tree("SpawnerTreeView").Nodes));
        }

        [Fact]
        public void UncheckingAGroup_HidesItsSpawners_CheckingASpawnerShowsIt_KeptInTheFile()
        {
            PEEmitterWrapperClass emitter = NewEmitter("Smoke", "Puffs", "Puff", "PuffTrail");
            TreeNode group = Tree("SpawnerTreeView").Nodes[0].Nodes[0];
            Select("SpawnerTreeView", group);
            // The spawner dialog takes Ember and the buffer dialog that follows takes EmberTrail,
            // so Ember spawns into a new EmberTrail.
            names.Enqueue("Ember"); names.Enqueue("EmberTrail");
            Click("AddParticleSpawnerMenuItem_Click");

            group.Checked = false;
            // The check is set and then raised with ByMouse, as a click would raise it; unchecking
            // the group unchecks Puff.
            Raise(Tree("SpawnerTreeView"), "OnAfterCheck", new TreeViewEventArgs(group, TreeViewAction.ByMouse));
            Assert.False(group.Nodes[0].Checked);
            group.Nodes[1].Checked = true;
            Raise(Tree("SpawnerTreeView"), "OnAfterCheck", new TreeViewEventArgs(group.Nodes[1], TreeViewAction.ByMouse));
            Assert.True(emitter.Modified);

            XElement puffs = SaveAndReopen(emitter, "Puffs");
            // Hidden is written as the opposite of the check: unchecked Puff is true, checked
            // Ember is false, and reopening gives the check boxes back.
            Assert.Equal("Puff=true,Ember=false", string.Join(",", puffs.Elements("ParticleSpawner").Select(s => s.Attribute("Name").Value + "=" + s.Attribute("Hidden").Value)));
            group = Tree("SpawnerTreeView").Nodes[0].Nodes[0];
            Assert.Equal("False,True", string.Join(",", group.Nodes.Cast<TreeNode>().Select(n => n.Checked)));
        }

        [Fact]
        public void FilterBox_ShowsOnlyThePublicBuffersWhoseNamesHoldItsText()
        {
            PEEmitterWrapperClass emitter = NewEmitter("Rain", "Drops", "Drop", "DropTrail");
            unsafe
            {
                ((byte*)((PEGroupWrapperClass)emitter.GetRenderable(0)).GetGroup())[581] |= 8;
            }
            // Both buffers are added to the selected group; with an empty filter the public tree
            // lists them in the order they were added.
            Select("SpawnerTreeView", Tree("SpawnerTreeView").Nodes[0].Nodes[0]);
            names.Enqueue("SharedMist");
            Click("AddParticleBufferMenuItem_Click");
            names.Enqueue("Splash");
            Click("AddParticleBufferMenuItem_Click");
            TextBox filter = Field<TextBox>("PublicFilterBox");

            // Lowercase mist finds SharedMist, so matching ignores case and looks anywhere in the
            // name; Splash drops out.
            filter.Text = "mist";
            Assert.Equal("SharedMist", Show(Tree("PublicBufferTreeView").Nodes));
            filter.Text = "";
            Assert.Equal("SharedMist,Splash", Show(Tree("PublicBufferTreeView").Nodes));
        }

        // Drops a node on another as the tree does at the end of a drag.
        private static DragDropEffects Drop(TreeNode dragged, TreeNode target)
        {
            // Center gives a point two pixels inside the node's top-left corner, so the drop lands
            // on that node.
            return Drop(dragged, target.TreeView, Center(target));
        }

        [Fact]
        public void DroppingABufferOnASpawner_AttachesIt_SpawnersAndBuffersOfAGroupSwapPlaces()
        {
            PEEmitterWrapperClass emitter = NewEmitter("Dust", "Clouds", "Puff", "PuffTrail");
            TreeNode group = Tree("SpawnerTreeView").Nodes[0].Nodes[0];
            Select("SpawnerTreeView", group);
            names.Enqueue("Ember"); names.Enqueue("EmberTrail");
            Click("AddParticleSpawnerMenuItem_Click");
            TreeView buffers = Tree("PrivateBufferTreeView");

            // EmberTrail dropped on Puff links, so Puff now spawns into EmberTrail, while
            // PuffTrail stays in the private tree.
            Assert.Equal(DragDropEffects.Link, Drop(buffers.Nodes[1], group.Nodes[0]));
            // Ember dropped on Puff moves ahead of it, giving Ember then Puff; next, EmberTrail
            // moves ahead of PuffTrail in the private tree.
            Assert.Equal(DragDropEffects.Move, Drop(group.Nodes[1], group.Nodes[0]));
            Assert.Equal(DragDropEffects.Move, Drop(buffers.Nodes[1], buffers.Nodes[0]));
            // A group dropped on its own spawner is refused with None and changes nothing.
            Assert.Equal(DragDropEffects.None, Drop(group, group.Nodes[0]));
            Assert.Equal("Dust(Clouds(Ember(EmberTrail),Puff(EmberTrail)))", Show(Tree("SpawnerTreeView").Nodes));
            Assert.Equal("EmberTrail,PuffTrail", Show(buffers.Nodes));

            XElement clouds = SaveAndReopen(emitter, "Clouds");
            Assert.Equal("EmberTrail,PuffTrail", string.Join(",", clouds.Elements("Buffer").Select(b => b.Attribute("Name").Value)));
            Assert.Equal("Ember=EmberTrail,Puff=EmberTrail", string.Join(",", clouds.Elements("ParticleSpawner").Select(s => s.Attribute("Name").Value + "=" + s.Attribute("Buffer").Value)));
            Assert.Equal("Dust(Clouds(Ember(EmberTrail),Puff(EmberTrail)))", Show(Tree("SpawnerTreeView").Nodes));
        }

        [Fact]
        public void ContextMenus_ShowOnlyThis_AlwaysAwake_AddBufferOfASpawnerAndOfItsBufferName_KeptInTheFile()
        {
            PEEmitterWrapperClass emitter = NewEmitter("Fire", "Flames", "Sparks", "SparkTrail");
            TreeNode group = Tree("SpawnerTreeView").Nodes[0].Nodes[0];
            Select("SpawnerTreeView", group);
            names.Enqueue("Ember"); names.Enqueue("EmberTrail");
            Click("AddParticleSpawnerMenuItem_Click");
            ToolStripMenuItem awake = Field<ToolStripMenuItem>("AlwaysAwakePopUpMenuItem");

            Select("SpawnerTreeView", group);
            Assert.Same(Field<ContextMenuStrip>("ParticleGroupPopUpMenuStrip"), Tree("SpawnerTreeView").ContextMenuStrip);
            System.ComponentModel.CancelEventArgs opening = new System.ComponentModel.CancelEventArgs();
            // Opening gets its own CancelEventArgs so that Cancel can be read afterwards; Popup
            // then sets the items, and Always Awake must start enabled and unchecked.
            Call("ParticleGroupPopUpMenuStrip_Opening", form, opening);
            Click("ParticleGroupPopUpMenuStrip_Popup");
            Assert.False(opening.Cancel || !awake.Enabled || awake.Checked);
            Click("AlwaysAwakePopUpMenuItem_Click");
            Assert.True(awake.Checked);

            Select("SpawnerTreeView", group.Nodes[0]);
            // Hide All Others on Sparks leaves Sparks checked and Ember unchecked.
            Click("HideAllOthersMenuItem_Click");
            Assert.Equal("True,False", string.Join(",", group.Nodes.Cast<TreeNode>().Select(n => n.Checked)));
            names.Enqueue("Glow");
            // With Sparks selected this makes buffer Glow and points Sparks at it; with Ember's
            // buffer node selected, AddBufferNameMenuItem makes Smoke for Ember, and the old
            // buffers stay listed.
            Click("AddBufferToolStripMenuItem1_Click");
            Select("SpawnerTreeView", group.Nodes[1].Nodes[0]);
            names.Enqueue("Smoke");
            Click("AddBufferNameMenuItem_Click");
            Assert.Equal("Fire(Flames(Sparks(Glow),Ember(Smoke)))", Show(Tree("SpawnerTreeView").Nodes));
            Assert.Equal("SparkTrail,EmberTrail,Glow,Smoke", Show(Tree("PrivateBufferTreeView").Nodes));
            Select("PrivateBufferTreeView", Tree("PrivateBufferTreeView").Nodes[0]);
            Click("BufferPopupMenuStrip_Opened");
            // Nothing has been copied yet, so Paste is disabled when the buffer menu opens.
            Assert.False(Field<ToolStripMenuItem>("PasteBufferToolStripMenuItem").Enabled);

            XElement flames = SaveAndReopen(emitter, "Flames");
            // Always Awake comes back in the group's Flags and the item is checked again after
            // reopening; Hidden keeps the result of Hide All Others.
            Assert.Equal("16", (string)flames.Attribute("Flags"));
            Assert.Equal("Sparks=Glow=false,Ember=Smoke=true", string.Join(",", flames.Elements("ParticleSpawner").Select(s => s.Attribute("Name").Value + "=" + s.Attribute("Buffer").Value + "=" + s.Attribute("Hidden").Value)));
            Select("SpawnerTreeView", Tree("SpawnerTreeView").Nodes[0].Nodes[0]);
            Click("ParticleGroupPopUpMenuStrip_Popup");
            Assert.True(awake.Checked);

            // The buffer-name items: Sparks' buffer copied and pasted for Ember, which spawns into the copy.
            group = Tree("SpawnerTreeView").Nodes[0].Nodes[0];
            Select("SpawnerTreeView", group.Nodes[0].Nodes[0]);
            Click("CopyBufferNameMenuItem_Click");
            Select("SpawnerTreeView", group.Nodes[1].Nodes[0]);
            // Pasting on Ember's buffer node makes a copy of Glow named Glow1, since Glow is
            // taken, and points Ember at it.
            Click("PasteBufferNameMenuItem_Click");
            Assert.Equal("Fire(Flames(Sparks(Glow),Ember(Glow1)))", Show(Tree("SpawnerTreeView").Nodes));
            Assert.Equal("SparkTrail,EmberTrail,Glow,Smoke,Glow1", Show(Tree("PrivateBufferTreeView").Nodes));
        }

        [Fact]
        public void KillerNode_ItsMenuSetsAnother_DeletingItEmptiesTheSlot()
        {
            PEEmitterWrapperClass emitter = NewEmitter("Ash", "Flakes", "Flake", "FlakeTrail");
            TreeView buffers = Tree("PrivateBufferTreeView");
            Select(buffers, buffers.Nodes[0]);
            picks.Enqueue(0);
            // The stomper and modifier dialogs each take pick 0 from the queue as their list
            // index.
            Click("AddStomperMenuItem_Click");
            picks.Enqueue(0);
            Click("AddModifierPlugIn_Click");
            // The first child is the modifier and shows the modifier menu; the second is the
            // unique slot, whose Popup titles its item Set Killer.
            Select(buffers, buffers.Nodes[0].Nodes[0]);
            Assert.Same(Field<ContextMenuStrip>("ModifierPluginPopUpMenuStrip"), buffers.ContextMenuStrip);

            Select(buffers, buffers.Nodes[0].Nodes[1]);
            Assert.Same(Field<ContextMenuStrip>("UniquePluginPopUpMenuStrip"), buffers.ContextMenuStrip);
            Click("UniquePluginPopUpMenuStrip_Popup");
            ToolStripMenuItem set = Field<ToolStripMenuItem>("SetUniquePluginPopUpMenuItem");
            Assert.Equal("Set Killer", set.Text);
            // Pick 1 from the offered list sets the killer to what the tree shows as Plug-in 21,
            // beside the modifier.
            picks.Enqueue(1);
            set.PerformClick();
            Assert.Equal("FlakeTrail(Plug-in 6,Plug-in 21)", Show(buffers.Nodes));

            Select(buffers, buffers.Nodes[0].Nodes[1]);
            Click("DeletePlugInMenuItem_Click");
            // Deleting the killer node empties the slot, so the tree and the file keep only the
            // modifier.
            Assert.Equal("FlakeTrail(Plug-in 6)", Show(buffers.Nodes));
            XElement flakes = SaveAndReopen(emitter, "Flakes");
            Assert.Equal("Modifier=6", string.Join(",", flakes.Element("Buffer").Elements("Plugin").Select(p => p.Attribute("Slot").Value + "=" + p.Attribute("Type").Value)));
        }

        [Fact]
        public void DeletingAGroupsModifier_TakesItOutOfTheGroup()
        {
            PEEmitterWrapperClass emitter = NewEmitter("Haze", "Layers", "Layer", "LayerTrail");
            PEGroupWrapperClass group = (PEGroupWrapperClass)emitter.GetRenderable(0);
            PEPluginWrapperClass modifier;
            unsafe
            {
                // The modifier is added straight to the group wrapper, not through the form;
                // Modified is cleared so that only the deletion can set it.
                modifier = group.AddModifier((ParticleEditorAssembly::alPGPRenderableModifier*)ParticleEditorAssembly::alPGPPlugin.Create(7));
            }
            emitter.Modified = false;
            form.Renderable_Modifier_Deleted(modifier);
            Assert.Equal(0, group.GetModifierCount());
            unsafe
            {
                Assert.Equal(0, group.GetGroup()->Modifiers.Count);
            }
            Assert.True(emitter.Modified);
        }

        [Fact]
        public void PrivateBufferDroppedOnThePublicLibrary_BecomesAPublicBufferThere_LibraryBuffersMoveBeforeTheOneDroppedOn()
        {
            string log = Path.Combine(folder, "p4.log");
            string path = Environment.GetEnvironmentVariable("PATH");
            string dir = Path.GetDirectoryName(typeof(ParticleEditorTreeTests).Assembly.Location);
            // Walks up from the test assembly's folder to the one holding Games.sln, where the
            // stubs folder lives.
            while (!File.Exists(Path.Combine(dir, "Games.sln")))
            {
                dir = Path.GetDirectoryName(dir);
            }
            Environment.SetEnvironmentVariable("P4STUB_LOG", log);
            // The stub folder goes ahead of the rest of PATH so that a p4 command run during the
            // drop finds the stub, whose log must later hold add.
            Environment.SetEnvironmentVariable("PATH", Path.Combine(dir, "stubs", "p4") + ":" + path);
            // The public library is the base directory, outside the test folder, so its files are
            // removed in finally.
            string library = AppDomain.CurrentDomain.BaseDirectory;
            try
            {
                PEEmitterWrapperClass emitter = NewEmitter("Mist", "Veils", "Veil", "VeilTrail");
                Select("SpawnerTreeView", Tree("SpawnerTreeView").Nodes[0].Nodes[0]);
                names.Enqueue("Wisp");
                Click("AddParticleBufferMenuItem_Click");
                TreeView buffers = Tree("PrivateBufferTreeView");
                TreeView library_tree = Tree("PublicBufferTreeView");
                // A point five pixels in from the tree's left side and up from its bottom, used as
                // a drop on no particular node.
                System.Drawing.Point empty = library_tree.PointToScreen(new System.Drawing.Point(5, library_tree.Height - 5));

                // Each private buffer dropped there is copied: Copy is returned, and the buffer
                // appears in the library while staying in the private tree.
                Assert.Equal(DragDropEffects.Copy, Drop(buffers.Nodes[0], library_tree, empty));
                Assert.Equal(DragDropEffects.Copy, Drop(buffers.Nodes[1], library_tree, empty));
                Assert.Equal("VeilTrail,Wisp", Show(library_tree.Nodes));
                Assert.Equal("VeilTrail,Wisp", Show(buffers.Nodes));
                // The copy is written as Wisp.alo beside the program: a Particle named Wisp with
                // Flags 8, holding buffer Wisp.
                XElement copy = Particle(Path.Combine(library, "Wisp.alo"), "Wisp");
                Assert.Equal("8", (string)copy.Attribute("Flags"));
                Assert.Equal("Wisp", (string)copy.Element("Buffer").Attribute("Name"));
                Assert.Contains("add", File.ReadAllText(log));
                Drop(buffers.Nodes[0], library_tree, empty);
                // Dropping VeilTrail a second time is refused, and the base's answerer records the
                // message box text in asked.
                Assert.Contains("Unable to add emitter VeilTrail; a public emitter of that name already exists.", asked);

                // Wisp dropped on VeilTrail moves ahead of it, and a node dropped on itself gives
                // None; PublicParticleBuffers.xml then lists the files in the new order.
                Assert.Equal(DragDropEffects.Move, Drop(library_tree.Nodes[1], library_tree, Center(library_tree.Nodes[0])));
                Assert.Equal(DragDropEffects.None, Drop(library_tree.Nodes[0], library_tree, Center(library_tree.Nodes[0])));
                Assert.Equal("Wisp,VeilTrail", Show(library_tree.Nodes));
                Assert.Equal(new[] { "Wisp.alo", "VeilTrail.alo" }, XDocument.Load(Path.Combine(library, "PublicParticleBuffers.xml")).Root.Elements("File").Select(f => f.Value));
                Assert.False(((PEBufferWrapperClass)PEDataUIMapper.Get().GetData(buffers.Nodes[0])).IsPublic());
            }
            finally
            {
                // Restores PATH and clears the log variable even when an assertion fails, so later
                // tests run without the stub.
                Environment.SetEnvironmentVariable("PATH", path);
                Environment.SetEnvironmentVariable("P4STUB_LOG", null);
                File.Delete(Path.Combine(library, "VeilTrail.alo"));
                File.Delete(Path.Combine(library, "Wisp.alo"));
            }
        }
    }
}
