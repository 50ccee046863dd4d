extern alias ParticleEditorAssembly;
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using ParticleEditorAssembly::ParticleEditor;
using Xunit;

namespace Tests
{
    // The particle editor's Edit menu (Cut, Copy, Paste) driven through Form1's handlers: groups,
    // spawners, buffers and plug-ins pasted as new native objects, in the trees, in the file
    // written and back after reopening it.
    public unsafe class ParticleEditorClipboardTests : ParticleEditorWindowTest
    {
        private TreeView Spawners => Tree("SpawnerTreeView");
        private TreeView Buffers => Tree("PrivateBufferTreeView");

        private PEEmitterWrapperClass Fire_With_Modifier_And_Renderer()
        {
            PEEmitterWrapperClass emitter = NewEmitter("Fire", "Flames", "Sparks", "SparkTrail");
            Select(Buffers, Buffers.Nodes[0]);
            picks.Enqueue(1);
            Click("AddModifierPlugIn_Click");
            picks.Enqueue(2);
            Click("AddVisualizerMenuItem_Click");
            return emitter;
        }

        [Fact]
        public void EditMenu_CutsCopiesAndPastesGroupsSpawnersBuffersPlugIns_TheyAreSavedAndReopened()
        {
            PEEmitterWrapperClass emitter = Fire_With_Modifier_And_Renderer();
            TreeNode fire = Spawners.Nodes[0];

            // A group pasted onto its emitter: a new group with new spawners, buffers and plug-ins.
            Select(Spawners, fire.Nodes[0]);
            Click("CopyMenuItem_Click");
            Select(Spawners, fire);
            Click("PasteMenuItem_Click");
            Assert.Equal("Fire(Flames(Sparks(SparkTrail)),Flames(Sparks(SparkTrail)))", Show(Spawners.Nodes));
            Assert.Equal("SparkTrail(Plug-in 24,Plug-in 52),SparkTrail(Plug-in 24,Plug-in 52)", Show(Buffers.Nodes));
            PEGroupWrapperClass flames = (PEGroupWrapperClass)emitter.GetRenderable(0);
            PEGroupWrapperClass copy = (PEGroupWrapperClass)emitter.GetRenderable(1);
            Assert.True(copy.GetGroup() != flames.GetGroup() && copy.GetBuffer(0).GetBuffer() != flames.GetBuffer(0).GetBuffer());
            Assert.True(copy.GetBuffer(0).GetModifier(0).GetPlugin() != flames.GetBuffer(0).GetModifier(0).GetPlugin());
            Assert.Equal(24, copy.GetBuffer(0).GetModifier(0).GetPlugin()->Number);
            Assert.Same(copy.GetBuffer(0), copy.GetSpawner(0).FindBuffer());

            // A spawner cut with its buffer, pasted with a copy of it (renamed: the group has one of
            // its name) into the other group.
            Select(Spawners, fire.Nodes[0].Nodes[0]);
            Click("CutMenuItem_Click");
            // Its group is selected, and the Edit menu offers the paste.
            Assert.Same(flames, Field<PEDataWrapperClass>("SelectedWrapper"));
            Click("EditMenu_Popup");
            Assert.True(Field<MenuItem>("PasteMenuItem").Enabled);
            Select(Spawners, fire.Nodes[1]);
            Click("Paste_Spawner_And_Private_Buffer");
            Assert.Equal("Fire(Flames,Flames(Sparks(SparkTrail),Sparks(SparkTrail1)))", Show(Spawners.Nodes));
            Assert.Equal(0, flames.GetSpawnerCount());
            Assert.Same(copy.GetBuffer(1), copy.GetSpawner(1).FindBuffer());

            // A buffer cut from the first group and pasted back into it.
            Select(Buffers, Buffers.Nodes[0]);
            Click("CutMenuItem_Click");
            Assert.Equal(0, flames.GetBufferCount());
            Select(Spawners, fire.Nodes[0]);
            Click("PasteMenuItem_Click");
            Assert.Equal("SparkTrail(Plug-in 24,Plug-in 52),SparkTrail1(Plug-in 24,Plug-in 52),SparkTrail(Plug-in 24,Plug-in 52)", Show(Buffers.Nodes));

            // A modifier cut from that buffer, pasted after another buffer's.
            Select(Buffers, Buffers.Nodes[2].Nodes[0]);
            Click("CutMenuItem_Click");
            Select(Buffers, Buffers.Nodes[1]);
            Click("PasteMenuItem_Click");
            string buffers = "SparkTrail(Plug-in 24,Plug-in 52),SparkTrail1(Plug-in 24,Plug-in 24,Plug-in 52),SparkTrail(Plug-in 52)";
            Assert.Equal(buffers, Show(Buffers.Nodes));
            Assert.True(emitter.Modified);

            string file = Path.Combine(folder, "Fire.alo");
            Assert.True(emitter.Save_As(file, false));
            XElement[] particles = XDocument.Load(file).Root.Elements("Particle").ToArray();
            Assert.Equal("SparkTrail:Renderer=52", string.Join(";", particles[0].Elements("Buffer").Select(Buffer_Text)));
            Assert.Equal("SparkTrail:Modifier=24,Renderer=52;SparkTrail1:Modifier=24,Modifier=24,Renderer=52", string.Join(";", particles[1].Elements("Buffer").Select(Buffer_Text)));
            Assert.Equal("Sparks>SparkTrail,Sparks>SparkTrail1", string.Join(",", particles[1].Elements("ParticleSpawner").Select(s => s.Attribute("Name").Value + ">" + s.Attribute("Buffer").Value)));
            Select(Spawners, fire);
            Click("CloseMenuItem_Click");
            Call("Open_File", file);
            Assert.Equal("Fire(Flames,Flames(Sparks(SparkTrail),Sparks(SparkTrail1)))", Show(Spawners.Nodes));
            Assert.Equal("SparkTrail(Plug-in 52),SparkTrail(Plug-in 24,Plug-in 52),SparkTrail1(Plug-in 24,Plug-in 24,Plug-in 52)", Show(Buffers.Nodes));
        }

        private static string Buffer_Text(XElement buffer)
        {
            return buffer.Attribute("Name").Value + ":" + string.Join(",", buffer.Elements("Plugin").Select(p => p.Attribute("Slot").Value + "=" + p.Attribute("Type").Value));
        }

        [Fact]
        public void Paste_IsRefusedWhereTheSelectionTakesNoPlugInOfItsKind_OnlyModifiersAreCut()
        {
            PEEmitterWrapperClass emitter = Fire_With_Modifier_And_Renderer();
            PESpawnerWrapperClass sparks = ((PEGroupWrapperClass)emitter.GetRenderable(0)).GetSpawner(0);

            // The renderer stays, and nothing is copied.
            Select(Buffers, Buffers.Nodes[0].Nodes[1]);
            Click("CutMenuItem_Click");
            Click("EditMenu_Popup");
            Assert.False(Field<MenuItem>("PasteMenuItem").Enabled);
            Assert.Equal("SparkTrail(Plug-in 24,Plug-in 52)", Show(Buffers.Nodes));

            // A renderer copied goes onto no spawner or emitter.
            Click("CopyMenuItem_Click");
            Select(Spawners, Spawners.Nodes[0].Nodes[0].Nodes[0]);
            Click("PasteMenuItem_Click");
            Select(Spawners, Spawners.Nodes[0]);
            Click("PasteMenuItem_Click");
            Assert.Null(sparks.GetPlugin());
            Assert.Equal("SparkTrail(Plug-in 24,Plug-in 52)", Show(Buffers.Nodes));
        }
    }
}
