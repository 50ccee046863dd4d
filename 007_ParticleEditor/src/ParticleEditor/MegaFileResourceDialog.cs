using System;
using System.Windows.Forms;

namespace ParticleEditor
{
    /// <summary>
    /// Picks a resource (e.g. a texture) by name. The picking is written with the settings windows
    /// ([pe-windows]).
    /// </summary>
    public class MegaFileResourceDialog : Form
    {
        public string SelectedResource;

        public MegaFileResourceDialog(string resource, ResourceType type, ParticleEditorPreferencesClass prefs)
        {
            SelectedResource = resource;
            Text = "MegaFileResourceDialog";
        }
    }
}
