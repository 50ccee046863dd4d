/*
 * Drives Form1's Plug In handlers by reflection through the shared window test base. Pick selects
 * a tree node, queues the list index that the picker is answered with, and invokes the handler.
 * The test fills a new emitter's buffer and spawner, checks each list and the tree, reorders and
 * deletes modifiers, then saves, closes and reopens the file and compares the tree and the file.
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
    // The particle editor's Plug In menu driven through Form1's handlers: the plug-ins picked land in
    // the buffer and spawner, in the tree, in the file written and back after reopening it.
    public class ParticleEditorPlugInTests : ParticleEditorWindowTest
    {
        private void Pick(string handler, TreeView tree, TreeNode node, int index)
        {
            // The index is queued before the click, so it is waiting when the handler's list
            // dialog is answered.
            Select(tree, node);
            picks.Enqueue(index);
            Click(handler);
        }

        [Fact]
        public void PlugInMenu_SetsCreatorKillerRendererTranslator_AddsMovesDeletesModifiers_TheyAreSavedAndReopened()
        {
            foreach (string name in new[] { "Fire", "Flames", "Sparks", "SparkTrail" })
            {
                // Four names are queued for the prompts NewMenuItem_Click raises, in the order it
                // asks for them.
                names.Enqueue(name);
            }
            Click("NewMenuItem_Click");
            TreeView buffers = Tree("PrivateBufferTreeView");
            TreeView spawners = Tree("SpawnerTreeView");
            TreeNode buffer = buffers.Nodes[0];

            // Index 1 of the spawner list is Plug-in 32, which the saved file's spawner shows as
            // Type 32.
            Pick("AddSpawnerMenuItem_Click", spawners, spawners.Nodes[0].Nodes[0].Nodes[0], 1);
            Pick("AddStomperMenuItem_Click", buffers, buffer, 0);
            Pick("AddVisualizerMenuItem_Click", buffers, buffer, 2);
            Pick("SetTransformerMenuItem_Click", buffers, buffer, 0);
            Pick("AddModifierPlugIn_Click", buffers, buffer, 0);
            Pick("AddModifierPlugIn_Click", buffers, buffer, 1);
            Pick("AddModifierPlugIn_Click", buffers, buffer, 2);
            // Each list holds the registry's plug-ins of the menu item's kind (18 kinds by turns).
            Assert.Equal("Plug-in 14,Plug-in 32,Plug-in 50,Plug-in 68,Plug-in 86,Plug-in 104,Plug-in 122", lists[0]);
            Assert.StartsWith("Plug-in 15,Plug-in 33", lists[1]);
            // lists[4] is the modifier list; picks 0, 1 and 2 give Plug-in 6, 24 and 42.
            Assert.Equal("Plug-in 6,Plug-in 24,Plug-in 42,Plug-in 60,Plug-in 78,Plug-in 96,Plug-in 114,Plug-in 132", lists[4]);
            // The tree lists the renderer 52, translator 17 and killer 15 after the modifiers, not
            // in the order they were set.
            Assert.Equal("SparkTrail(Plug-in 6,Plug-in 24,Plug-in 42,Plug-in 52,Plug-in 17,Plug-in 15)", string.Join(",", buffers.Nodes.Cast<TreeNode>().Select(n => n.Text + "(" + string.Join(",", n.Nodes.Cast<TreeNode>().Select(c => c.Text)) + ")")));

            // Plug-in 42 up before 24; then 6 deleted.
            Select(buffers, buffer.Nodes[2]);
            Click("MoveModifierUpMenuItem_Click");
            Select(buffers, buffer.Nodes[0]);
            Click("DeletePlugInMenuItem_Click");
            Select(buffers, buffer.Nodes[0]);
            Click("MoveModifierUpMenuItem_Click");
            // Moving node 2 up puts 42 before 24; deleting node 0 removes 6; moving the new first
            // node up leaves the order as it is.
            Assert.Equal("Plug-in 42,Plug-in 24,Plug-in 52,Plug-in 17,Plug-in 15", string.Join(",", buffer.Nodes.Cast<TreeNode>().Select(n => n.Text)));

            PEEmitterWrapperClass emitter = ((List<PEEmitterWrapperClass>)typeof(Form1).GetField("EmitterList", Any).GetValue(form)).Single();
            Assert.True(emitter.Modified);
            string file = Path.Combine(folder, "Fire.alo");
            Assert.True(emitter.Save_As(file, false));
            XElement particle = XDocument.Load(file).Root.Element("Particle");
            // The file keeps the tree's order, each plug-in as a Slot=Type pair.
            Assert.Equal("Modifier=42,Modifier=24,Renderer=52,Translator=17,Killer=15", string.Join(",", particle.Element("Buffer").Elements("Plugin").Select(p => p.Attribute("Slot").Value + "=" + p.Attribute("Type").Value)));
            Assert.Equal("32", particle.Element("ParticleSpawner").Element("Plugin").Attribute("Type").Value);

            Select(spawners, spawners.Nodes[0]);
            Click("CloseMenuItem_Click");
            // Open_File is private, so it is invoked by reflection with the saved path.
            typeof(Form1).GetMethod("Open_File", Any).Invoke(form, new object[] { file });
            Assert.Equal("Plug-in 42,Plug-in 24,Plug-in 52,Plug-in 17,Plug-in 15", string.Join(",", buffers.Nodes[0].Nodes.Cast<TreeNode>().Select(n => n.Text)));
            PEGroupWrapperClass group = (PEGroupWrapperClass)((List<PEEmitterWrapperClass>)typeof(Form1).GetField("EmitterList", Any).GetValue(form)).Single().GetRenderable(0);
            Assert.Equal("Plug-in 32", group.GetSpawner(0).GetPlugin().GetName());
        }
    }
}
