extern alias ParticleEditorAssembly;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using ParticleEditorAssembly::ParticleEditor;
using Xunit;

namespace Tests
{
    // A model, the emitter's other renderable, driven through Form1's handlers: added to an emitter,
    // copied, pasted, cut and renamed through the model's tree menu and the Edit menu, saved and
    // reopened.
    public unsafe class ParticleEditorModelTests : ParticleEditorWindowTest
    {
        private TreeView Spawners => Tree("SpawnerTreeView");

        [Fact]
        public void Model_IsAddedCopiedPastedCutAndRenamed_TheCopyKeepsItsSettingsThroughSaveAndReopen()
        {
            PEEmitterWrapperClass emitter = NewEmitter("Forest", "Flames", "Sparks", "Trail");
            TreeNode forest = Spawners.Nodes[0];
            Select(Spawners, forest);
            names.Enqueue("Oak");
            Click("AddModelPopupMenuItem_Click");
            Assert.Equal("Forest(Flames(Sparks(Trail)),Oak)", Show(Spawners.Nodes));
            PEModelWrapperClass oak = (PEModelWrapperClass)emitter.GetRenderable(1);
            Assert.Same(oak, Field<PEDataWrapperClass>("SelectedWrapper"));
            oak.GetModel()->attached_params->affected_by_fow = 1;
            oak.GetModel()->attached_params->lod = 2;

            // Copy Model, then Paste on the emitter: a new model with the same settings.
            Click("Copy_Renderable");
            Select(Spawners, forest);
            Click("PasteMenuItem_Click");
            Assert.Equal("Forest(Flames(Sparks(Trail)),Oak,Oak)", Show(Spawners.Nodes));
            PEModelWrapperClass copy = (PEModelWrapperClass)emitter.GetRenderable(2);
            Assert.True(copy.GetModel() != oak.GetModel() && copy.GetModel()->attached_params != oak.GetModel()->attached_params);
            Assert.Equal(1, copy.GetModel()->attached_params->affected_by_fow);
            Assert.Equal(2, copy.GetModel()->attached_params->lod);

            // Cut Model takes the original out (the group's buffers stay) and selects the emitter;
            // the emitter's Paste Group item puts it back at the end.
            Select(Spawners, forest.Nodes[1]);
            Click("Cut_Renderable");
            Assert.Equal("Forest(Flames(Sparks(Trail)),Oak)", Show(Spawners.Nodes));
            Assert.Equal("Trail", Show(Tree("PrivateBufferTreeView").Nodes));
            Assert.Same(emitter, Field<PEDataWrapperClass>("SelectedWrapper"));
            Assert.Equal(new PERenderableWrapperClass[] { emitter.GetRenderable(0), copy }, Enumerable.Range(0, emitter.GetRenderableCount()).Select(emitter.GetRenderable));
            Click("Paste_Renderable");
            Assert.True(emitter.Modified);

            // Rename (the model's tree menu) names the pasted model.
            Click("RenameTreeViewPopUpMenuItem_Click");
            Application.DoEvents();
            ((TextBox)typeof(TreeView).GetField("edit_text_box", Any).GetValue(Spawners)).Text = "Elm";
            forest.Nodes[2].EndEdit(false);
            Application.DoEvents();
            Assert.Equal("Forest(Flames(Sparks(Trail)),Oak,Elm)", Show(Spawners.Nodes));

            XElement elm = SaveAndReopen(emitter, "Elm");
            Assert.Equal("Model", (string)elm.Attribute("Type"));
            Assert.Equal("1:2", elm.Element("AttachedModel").Attribute("AffectedByFOW").Value + ":" + elm.Element("AttachedModel").Attribute("LOD").Value);
            Assert.Equal("Forest(Flames(Sparks(Trail)),Oak,Elm)", Show(Spawners.Nodes));
            PEEmitterWrapperClass reopened = Field<List<PEEmitterWrapperClass>>("EmitterList").Single();
            Assert.Equal(2, ((PEModelWrapperClass)reopened.GetRenderable(2)).GetModel()->attached_params->lod);
        }

        // A model whose settings aren't numbers makes the file refused (the model and the groups read
        // before it freed), as a group's do.
        [Fact]
        public void Open_ModelWithSettingThatIsNoNumber_FileIsRefused()
        {
            string file = System.IO.Path.Combine(folder, "Bad.alo");
            new XElement("Emitter",
                new XElement("Particle", new XAttribute("Name", "Flames")),
                new XElement("Particle", new XAttribute("Name", "Oak"), new XAttribute("Type", "Model"),
                    new XElement("AttachedModel", new XAttribute("Attached", "1"), new XAttribute("AffectedByFOW", "0"), new XAttribute("LOD", "high")))).Save(file);
            Call("Open_File", file);
            Assert.Equal(new[] { "Error Loading File" }, asked);
            Assert.Empty(Field<List<PEEmitterWrapperClass>>("EmitterList"));
            Assert.Equal("", Show(Spawners.Nodes));
        }
    }
}
