using System;
using System.Windows.Forms;

namespace ParticleEditor
{
    /// <summary>
    /// The owned window that shows the key frame graph of a keyed parameter.
    /// </summary>
    public class PlugInGraphWindow : Form
    {
        public PlugInGraphWindow(Object parent_form, String executable_directory, ImageList image_list, PEUtilClass pe_util, ParticleEditorPreferencesClass prefs, ParticleEditorConfigClass config)
        {
            this.Text = "Graph";
        }

        // Written with the key frame graph ([pe-windows]).
        public void Clear_Controls() { }
    }
}
