/*
 * Builds a fixed-size picker whose list holds the file names in the working directory's
 * Art/Textures folder for textures, or Art/Shaders for any other type, and whose text box holds
 * the chosen name. Clicking a list entry copies it into the box. A name not in the list can be
 * typed instead. The caller reads the box through SelectedResource after OK.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace ParticleEditor
{
    /// <summary>
    /// Picks a resource (a texture or a shader) by name: from the files in the working directory's
    /// Art/Textures or Art/Shaders folder, or typed.
    /// </summary>
    public class MegaFileResourceDialog : Form
    {
        private readonly ListBox ResourceList = new ListBox();
        private readonly TextBox NameBox = new TextBox();

        public string SelectedResource
        {
            get { return NameBox.Text; }
            set { NameBox.Text = value; }
        }

        public MegaFileResourceDialog(string resource, ResourceType type, ParticleEditorPreferencesClass prefs)
        {
            Text = "MegaFileResourceDialog";
            ClientSize = new System.Drawing.Size(266, 354);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            ResourceList.SetBounds(12, 12, 241, 277);
            NameBox.SetBounds(12, 295, 241, 20);
            // A null working directory is treated as empty, so the folder is then looked up
            // relative to the current directory.
            string folder = Path.Combine(Path.Combine(prefs.WorkingDirectory ?? "", "Art"), type == ResourceType.Texture ? "Textures" : "Shaders");
            // A missing folder leaves the list empty rather than raising an error.
            if (Directory.Exists(folder))
            {
                foreach (string file in Directory.GetFiles(folder))
                {
                    ResourceList.Items.Add(Path.GetFileName(file));
                }
            }
            // Picking an entry overwrites whatever was typed in the box.
            ResourceList.SelectedIndexChanged += (sender, e) => NameBox.Text = (string)ResourceList.SelectedItem;
            // The list has no selection yet, so the name passed in stays in the box until the user
            // picks something.
            SelectedResource = resource;
            Button ok_button = new Button();
            ok_button.Text = "OK";
            // Each button's DialogResult closes the modal dialog with that result, with no click
            // handler needed.
            ok_button.DialogResult = DialogResult.OK;
            ok_button.SetBounds(12, 321, 95, 26);
            Button cancel_button = new Button();
            cancel_button.Text = "Cancel";
            cancel_button.DialogResult = DialogResult.Cancel;
            cancel_button.SetBounds(113, 321, 95, 26);
            AcceptButton = ok_button;
            CancelButton = cancel_button;
            Controls.AddRange(new Control[] { ResourceList, NameBox, ok_button, cancel_button });
        }
    }
}
