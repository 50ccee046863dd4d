using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace ParticleEditor
{
    // Members that the editor's code calls or its designer wires, whose jobs are written with the
    // emitter data, editing and settings ([pe-data], [pe-edit], [pe-windows]): declared here so that
    // the form compiles. They do nothing yet; README lists them.
    public unsafe partial class Form1
    {
        public void Start_Animation() { }
        public void Renderable_Modifier_Deleted(PEPluginWrapperClass plugin) { }
        private TreeNode Make_Model_Tree_Node(PERenderableWrapperClass model) { return null; }
        private PEEmitterWrapperClass Make_Public_Copy(alPGParticleBuffer* buffer) { return null; }
        private void AddModelMenuItem_Common() { }

        private void AddBufferNameMenuItem_Click(object sender, EventArgs e) { }
        private void AddBufferToolStripMenuItem1_Click(object sender, EventArgs e) { }
        private void AlwaysAwakePopUpMenuItem_Click(object sender, EventArgs e) { }
        private void BackgroundColorMenuItem_Click(object sender, EventArgs e) { }
        private void BufferPopupMenuStrip_Opened(object sender, EventArgs e) { }
        private void CopyBufferNameMenuItem_Click(object sender, EventArgs e) { }
        private void Copy_Buffer(object sender, EventArgs e) { }
        private void Copy_Plugin(object sender, EventArgs e) { }
        private void Copy_Renderable(object sender, EventArgs e) { }
        private void Copy_Spawner(object sender, EventArgs e) { }
        private void CubemapSphLightingMenuItem_Click(object sender, EventArgs e) { }
        private void Cut_Buffer(object sender, EventArgs e) { }
        private void Cut_Plugin(object sender, EventArgs e) { }
        private void Cut_Renderable(object sender, EventArgs e) { }
        private void Cut_Spawner(object sender, EventArgs e) { }
        private void Dynamic_Settings_Changed(object sender, EventArgs e) { }
        private void GridSettingsMenuItem_Click(object sender, EventArgs e) { }
        private void HideAllOthersMenuItem_Click(object sender, EventArgs e) { }
        private void ParticleGroupPopUpMenuStrip_Popup(object sender, EventArgs e) { }
        private void PasteBufferNameMenuItem_Click(object sender, EventArgs e) { }
        private void Paste_Buffer(object sender, EventArgs e) { }
        private void Paste_Plugin(object sender, EventArgs e) { }
        private void Paste_Renderable(object sender, EventArgs e) { }
        private void Paste_Spawner(object sender, EventArgs e) { }
        private void Paste_Spawner_And_Private_Buffer(object sender, EventArgs e) { }
        private void RenderTimer_Tick(object sender, EventArgs e) { }
        private void SetShaderDirectoriesMenuItem_Click(object sender, EventArgs e) { }
        private void SetTextureDirectoriesMenuItem_Click(object sender, EventArgs e) { }
        private void ShowDebugLightMeshesMenuItem_Click(object sender, EventArgs e) { }
        private void SpawnerTreeViewPopUpMenu_Popup(object sender, EventArgs e) { }
        private void UniquePluginPopUpMenuStrip_Popup(object sender, EventArgs e) { }
        private void Wind_Settings_Changed(object sender, EventArgs e) { }
        private void ParticleGroupPopUpMenuStrip_Opening(object sender, CancelEventArgs e) { }
        private void PublicBufferTreeView_DragDrop(object sender, DragEventArgs e) { }
        private void TreeView_MouseMove(object sender, MouseEventArgs e) { }
    }
}
