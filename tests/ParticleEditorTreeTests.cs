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
            typeof(TreeView).GetMethod(on, Any, null, new[] { e.GetType() }, null).Invoke(tree, new object[] { e });
        }

        // Edits a node's label in the tree's edit box, as the Rename item starts it.
        private static void Rename(TreeNode node, string label)
        {
            node.TreeView.LabelEdit = true;
            node.BeginEdit();
            Application.DoEvents();
            ((TextBox)typeof(TreeView).GetField("edit_text_box", Any).GetValue(node.TreeView)).Text = label;
            node.EndEdit(false);
            Application.DoEvents();
        }

        [Fact]
        public void RenamingGroupSpawnerAndBuffer_RenamesTheirObjects_TheSpawnerFollowsItsBuffer_EmitterNodeKeepsItsName()
        {
            PEEmitterWrapperClass emitter = NewEmitter("Fire", "Flames", "Sparks", "SparkTrail");
            TreeNode group = Tree("SpawnerTreeView").Nodes[0].Nodes[0];
            Rename(Tree("SpawnerTreeView").Nodes[0], "Other");
            Rename(group, "Blaze");
            Rename(group.Nodes[0], "Embers");
            Rename(Tree("PrivateBufferTreeView").Nodes[0], "EmberTrail");
            Assert.Equal("Fire(Blaze(Embers(EmberTrail)))", Show(Tree("SpawnerTreeView").Nodes));
            Assert.Equal("Fire", emitter.Name);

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
            names.Enqueue("Ember"); names.Enqueue("EmberTrail");
            Click("AddParticleSpawnerMenuItem_Click");

            group.Checked = false;
            Raise(Tree("SpawnerTreeView"), "OnAfterCheck", new TreeViewEventArgs(group, TreeViewAction.ByMouse));
            Assert.False(group.Nodes[0].Checked);
            group.Nodes[1].Checked = true;
            Raise(Tree("SpawnerTreeView"), "OnAfterCheck", new TreeViewEventArgs(group.Nodes[1], TreeViewAction.ByMouse));
            Assert.True(emitter.Modified);

            XElement puffs = SaveAndReopen(emitter, "Puffs");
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
            Select("SpawnerTreeView", Tree("SpawnerTreeView").Nodes[0].Nodes[0]);
            names.Enqueue("SharedMist");
            Click("AddParticleBufferMenuItem_Click");
            names.Enqueue("Splash");
            Click("AddParticleBufferMenuItem_Click");
            TextBox filter = Field<TextBox>("PublicFilterBox");

            filter.Text = "mist";
            Assert.Equal("SharedMist", Show(Tree("PublicBufferTreeView").Nodes));
            filter.Text = "";
            Assert.Equal("SharedMist,Splash", Show(Tree("PublicBufferTreeView").Nodes));
        }

        // Drops a node on another as the tree does at the end of a drag.
        private static DragDropEffects Drop(TreeNode dragged, TreeNode target)
        {
            System.Drawing.Point point = target.TreeView.PointToScreen(new System.Drawing.Point(target.Bounds.X + 2, target.Bounds.Y + 2));
            DragEventArgs e = new DragEventArgs(new DataObject(dragged), 0, point.X, point.Y, DragDropEffects.All, DragDropEffects.None);
            Raise(target.TreeView, "OnDragDrop", e);
            return e.Effect;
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

            Assert.Equal(DragDropEffects.Link, Drop(buffers.Nodes[1], group.Nodes[0]));
            Assert.Equal(DragDropEffects.Move, Drop(group.Nodes[1], group.Nodes[0]));
            Assert.Equal(DragDropEffects.Move, Drop(buffers.Nodes[1], buffers.Nodes[0]));
            Assert.Equal(DragDropEffects.None, Drop(group, group.Nodes[0]));
            Assert.Equal("Dust(Clouds(Ember(EmberTrail),Puff(EmberTrail)))", Show(Tree("SpawnerTreeView").Nodes));
            Assert.Equal("EmberTrail,PuffTrail", Show(buffers.Nodes));

            XElement clouds = SaveAndReopen(emitter, "Clouds");
            Assert.Equal("EmberTrail,PuffTrail", string.Join(",", clouds.Elements("Buffer").Select(b => b.Attribute("Name").Value)));
            Assert.Equal("Ember=EmberTrail,Puff=EmberTrail", string.Join(",", clouds.Elements("ParticleSpawner").Select(s => s.Attribute("Name").Value + "=" + s.Attribute("Buffer").Value)));
            Assert.Equal("Dust(Clouds(Ember(EmberTrail),Puff(EmberTrail)))", Show(Tree("SpawnerTreeView").Nodes));
        }
    }
}
