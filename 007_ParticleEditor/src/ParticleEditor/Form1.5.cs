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
        private void BackgroundColorMenuItem_Click(object sender, EventArgs e) { }
        private void CubemapSphLightingMenuItem_Click(object sender, EventArgs e) { }
        private void GridSettingsMenuItem_Click(object sender, EventArgs e) { }
        private void SetShaderDirectoriesMenuItem_Click(object sender, EventArgs e) { }
        private void SetTextureDirectoriesMenuItem_Click(object sender, EventArgs e) { }
        private void ShowDebugLightMeshesMenuItem_Click(object sender, EventArgs e) { }
    }
}
