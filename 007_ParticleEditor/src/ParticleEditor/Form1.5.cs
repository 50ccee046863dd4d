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

        private void Dynamic_Settings_Changed(object sender, EventArgs e) { }
        private void RenderTimer_Tick(object sender, EventArgs e) { }
        private void Wind_Settings_Changed(object sender, EventArgs e) { }
    }
}
