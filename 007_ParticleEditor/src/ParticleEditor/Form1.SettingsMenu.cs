/*
 * Each Settings dialog is filled from the preferences, writes back only on OK, and the render
 * panel is invalidated either way so the preview redraws. Edit_Directories builds its form in code
 * and changes the string collection it is given in place, so the preferences see the new list
 * without any assignment. Apply_Settings_Preferences sets each display toggle by first checking
 * its menu item the opposite way and then calling that item's click handler. A handler that flips
 * the check, as ShowDebugLightMeshesMenuItem_Click does, then leaves the item, and whatever the
 * handler passes on, at the kept value.
 */
using System;
using System.Collections.Specialized;
using System.Windows.Forms;

namespace ParticleEditor
{
    // The Settings menu's dialogs and the debug light meshes toggle, and the display settings that
    // the preferences bring back at the start.
    public partial class Form1
    {
        private void BackgroundColorMenuItem_Click(object sender, EventArgs e)
        {
            PriroNor.RGBAColorPicker dialog = new PriroNor.RGBAColorPicker(Preferences.ColorSwatches);
            // Alpha is hidden and the colour is saved with alpha 1.0, so the background is always
            // opaque.
            dialog.AlphaEnabled = false;
            dialog.R = Preferences.BackgroundColor.Get_Rf();
            dialog.G = Preferences.BackgroundColor.Get_Gf();
            dialog.B = Preferences.BackgroundColor.Get_Bf();

            if (dialog.ShowDialog() == DialogResult.OK)
            {
                // A new PrefsColorClass replaces the old one; GridColor below is changed in place
                // through Set_Color instead.
                Preferences.BackgroundColor = new PriroNor.PrefsColorClass(dialog.R, dialog.G, dialog.B, 1.0f);
            }

            // Runs on Cancel too, which then only repaints.
            RenderPanel.Invalidate();
        }

        private void CubemapSphLightingMenuItem_Click(object sender, EventArgs e)
        {
            CubemapSphDialog dialog = new CubemapSphDialog(Preferences);
            dialog.CubemapSphTexture = Preferences.CubemapSphTexture;
            dialog.Intensity = Preferences.CubemapSphIntensity;

            // Texture and intensity are written together, and only on OK; Cancel keeps both old
            // values.
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                Preferences.CubemapSphTexture = dialog.CubemapSphTexture;
                Preferences.CubemapSphIntensity = dialog.Intensity;
            }

            RenderPanel.Invalidate();
        }

        private void GridSettingsMenuItem_Click(object sender, EventArgs e)
        {
            GridSettingsWindow dialog = new GridSettingsWindow(Preferences);
            dialog.GridStep = Preferences.GridStep;
            dialog.GridSize = Preferences.GridSize;
            dialog.GridColor = Preferences.GridColor.Get_Color();

            if (dialog.ShowDialog() == DialogResult.OK)
            {
                Preferences.GridStep = dialog.GridStep;
                Preferences.GridSize = dialog.GridSize;
                // The grid step, size and colour are all taken from the dialog at once, so a
                // cancelled dialog changes none of them.
                Preferences.GridColor.Set_Color(dialog.GridColor);
            }

            RenderPanel.Invalidate();
        }

        private void ShowDebugLightMeshesMenuItem_Click(object sender, EventArgs e)
        {
            // The menu check flips first and the preference copies it, so the two cannot disagree.
            ShowDebugLightMeshesMenuItem.Checked = !ShowDebugLightMeshesMenuItem.Checked;
            Preferences.ShowDebugLightMeshes = ShowDebugLightMeshesMenuItem.Checked;
            RenderPanel.Invalidate();
        }

        private void SetShaderDirectoriesMenuItem_Click(object sender, EventArgs e)
        {
            // The preference's own collection is passed, not a copy, so an OK replaces its
            // contents directly.
            Edit_Directories("Additional Shader Directories", Preferences.AdditionalShaderDirectories);
        }

        private void SetTextureDirectoriesMenuItem_Click(object sender, EventArgs e)
        {
            Edit_Directories("Additional Texture Directories", Preferences.AdditionalTextureDirectories);
        }

        // The folders one a line; Browse adds one. Kept only on OK.
        private void Edit_Directories(string title, StringCollection directories)
        {
            Form dialog = new Form { Text = title, Name = "DirectoriesDialog", ClientSize = new System.Drawing.Size(400, 200), FormBorderStyle = FormBorderStyle.FixedDialog, MaximizeBox = false, MinimizeBox = false, StartPosition = FormStartPosition.CenterParent };
            TextBox list = new TextBox { Multiline = true, AcceptsReturn = true, ScrollBars = ScrollBars.Vertical, Bounds = new System.Drawing.Rectangle(8, 8, 384, 150) };
            // StringCollection can't be given to TextBox.Lines, so it is copied into an array of
            // the same length first.
            string[] lines = new string[directories.Count];
            directories.CopyTo(lines, 0);
            list.Lines = lines;
            Button browse = new Button { Text = "Browse...", Bounds = new System.Drawing.Rectangle(8, 166, 75, 23) };
            Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Bounds = new System.Drawing.Rectangle(236, 166, 75, 23) };
            Button cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Bounds = new System.Drawing.Rectangle(317, 166, 75, 23) };
            browse.Click += (s, a) =>
            {
                // The folder browser opens at the working directory rather than at any listed
                // folder.
                FolderBrowserDialog folder = new FolderBrowserDialog { SelectedPath = Preferences.WorkingDirectory };
                if (folder.ShowDialog(dialog) == DialogResult.OK)
                {
                    // A newline goes in front only when the text is not empty and doesn't already
                    // end with one. For example, "a" plus folder "b" gives "a", newline, "b", and
                    // empty text takes "b" alone.
                    list.AppendText((list.Text.Length > 0 && !list.Text.EndsWith(Environment.NewLine) ? Environment.NewLine : "") + folder.SelectedPath);
                }
            };
            dialog.Controls.AddRange(new Control[] { list, browse, ok, cancel });
            // Enter and Escape close the form as OK and Cancel, since both buttons carry a
            // DialogResult.
            dialog.AcceptButton = ok;
            dialog.CancelButton = cancel;

            if (dialog.ShowDialog(this) == DialogResult.OK)
            {
                // On OK the whole list is rebuilt from the text. Each line is trimmed, blank lines
                // are dropped, and duplicates are kept, so "  x  " is stored as "x".
                directories.Clear();
                foreach (string line in list.Lines)
                {
                    if (line.Trim().Length > 0)
                    {
                        directories.Add(line.Trim());
                    }
                }
            }
        }

        // The display toggles as the preferences keep them, each passed to the renderer by its own
        // handler, and the render timer's interval.
        private void Apply_Settings_Preferences()
        {
            // The same interval is the simulated time each RenderTimer_Tick passes to UpdateShell,
            // so it sets both frame rate and step size.
            RenderTimer.Interval = Preferences.RenderTimerMiliseconds;
            // Set directly rather than through Apply_Toggle, because its handler also writes the
            // preference and flips the check.
            ShowDebugLightMeshesMenuItem.Checked = Preferences.ShowDebugLightMeshes;
            Apply_Toggle(ShowGridMenuItem, Preferences.ShowGrid, ShowGridMenuItem_Click);
            Apply_Toggle(ShowBackgroundImageMenuItem, Preferences.ShowBackgroundImage, ShowBackgroundImageMenuItem_Click);
            Apply_Toggle(ShowGroundPlaneMenuItem, Preferences.ShowGroundPlane, ShowGroundPlaneMenuItem_Click);
            Apply_Toggle(ShowPropsMenuItem, Preferences.ShowProps, ShowPropsMenuItem_Click);
            Apply_Toggle(ShowAxesMenuItem, Preferences.RenderAxes, ShowAxesMenuItem_Click);
            Apply_Toggle(ShowSelectedTransformMenuItem, Preferences.RenderSelectedTransform, ShowSelectedTransformMenuItem_Click);
            Apply_Toggle(EnableShadowsMenuItem, Preferences.EnableShadows, EnableShadowsMenuItem_Click);
            Apply_Toggle(ShowBoundsMenuItem, Preferences.ShowBounds, ShowBoundsMenuItem_Click);
            Apply_Toggle(EnableHeatMenuItem, Preferences.HeatEnabled, EnableHeatMenuItem_Click);
            Apply_Toggle(EnableBloomMenuItem, Preferences.BloomEnabled, EnableBloomMenuItem_Click);
            Apply_Toggle(EnableWireframeMenuItem, Preferences.WireframeEnabled, EnableWireframeMenuItem_Click);
            Apply_Toggle(LightPrepassRendererMenuItem, Preferences.LPPRendererEnabled, LightPrepassRendererMenuItem_Click);
        }

        private void Apply_Toggle(MenuItem item, bool on, EventHandler handler)
        {
            // With on = true the item is unchecked here, and a handler that flips it ends checked,
            // matching the preference.
            item.Checked = !on;
            handler(item, EventArgs.Empty);
        }
    }
}
