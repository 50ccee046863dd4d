/*
 * Drives the particle optimizer's main form. Initialize loads the settings, Register_Main_Form
 * applies them to the form, and closing the form saves them. Scan loads every emitter file under
 * the chosen folder and binds all their particles as grid rows. Edits flow through the form's data
 * bindings into ParticleData, and Refresh_View then re-reads every binding, repaints the grid and
 * updates the Save All button. Each save, whether of one row, of all, or prompted before a rescan
 * or close, goes through Save_Emitter, which can check a read-only file out first.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;
using ManagedUtility;

namespace ParticleOptimizer
{
    //===========================================================================
    // The tool's core: keeps the settings and the emitters loaded from the working folder, and
    // answers the main form's events.
    public class ApplicationCore : IParticleOptimizerUIManager
    {
        /// <summary>
        /// Search pattern handed to the recursive file search in Scan.
        /// </summary>
        private const string EmitterFilePattern = "*.alo";

        // Read by Initialize and written when the main form closes.
        public string SettingsFileName = Path.Combine(Application.StartupPath, "ParticleOptimizerSettings.xml");

        /// <summary>
        /// Null until Initialize runs, and nearly every handler reads it, so Initialize must come
        /// first.
        /// </summary>
        private ApplicationSettings settings;
        private MainForm mainForm;
        /// <summary>
        /// The open preview window, or null; View_Form_Closing clears it.
        /// </summary>
        private Form viewForm;
        /// <summary>
        /// Emitters from the last scan; their particles are the rows the grid shows.
        /// </summary>
        private List<EmitterData> emitters = new List<EmitterData>();
        /// <summary>
        /// Every binding on the main form, collected once by Bind_Edits_Only so Refresh_View can
        /// re-read them all.
        /// </summary>
        private List<Binding> bindings = new List<Binding>();

        //===========================================================================
        public bool Initialize()
        {
            // Initialize returns true whatever the load yields.
            settings = ApplicationSettings.Load(SettingsFileName);
            return true;
        }

        //===========================================================================
        public void Register_Main_Form(MainForm main_form)
        {
            mainForm = main_form;
            mainForm.CurrentPath = settings.WorkingDirectory;
            mainForm.AutoCheckout = settings.AutoCheckout;
            // A saved placement is used only once Main_Form_Resize has recorded one in Normal
            // state, and Manual start position keeps the form from being placed elsewhere.
            if (settings.MainFormLocationSet)
            {
                mainForm.StartPosition = FormStartPosition.Manual;
                mainForm.Location = settings.MainFormLocation;
                mainForm.Size = settings.MainFormSize;
                if (settings.MainFormMaximized)
                {
                    // Maximized is set after Location and Size, so those become the bounds the
                    // window restores to.
                    mainForm.WindowState = FormWindowState.Maximized;
                }
            }
            // Must run after the form's controls and their DataBindings exist, since bindings
            // added later are neither adjusted nor refreshed.
            Bind_Edits_Only(mainForm);
        }

        //===========================================================================
        // Mono's bindings drop the formatting the form asks for, with the BindingComplete events
        // that come with it, write a value back into the particle while they show it, write a
        // control's Enabled state whenever it changes, and fail the form's validation (so it
        // can't close) on a property that a particle lacks. Here they write only what the user
        // edits, and each edit shows in the partner control, the grid and the Save buttons.
        private void Bind_Edits_Only(Control parent)
        {
            foreach (Control control in parent.Controls)
            {
                foreach (Binding binding in control.DataBindings)
                {
                    // A binding may write back only if it is not bound to Enabled and its data
                    // member names a ParticleData property; for example, a binding to Enabled
                    // always gets Never.
                    bool edits = binding.PropertyName != "Enabled" && TypeDescriptor.GetProperties(typeof(ParticleData)).Find(binding.BindingMemberInfo.BindingField, false) != null;
                    DataSourceUpdateMode mode = edits ? binding.DataSourceUpdateMode : DataSourceUpdateMode.Never;
                    binding.DataSourceUpdateMode = mode;
                    binding.FormattingEnabled = true;
                    bindings.Add(binding);
                    // Writing back is switched off while a value is formatted for display, so
                    // showing a value can't write it into the particle.
                    binding.Format += delegate { binding.DataSourceUpdateMode = DataSourceUpdateMode.Never; };
                    binding.BindingComplete += delegate (object sender, BindingCompleteEventArgs e)
                    {
                        // The chosen mode is restored once the binding finishes, and only a
                        // successful write from a control refreshes every view.
                        binding.DataSourceUpdateMode = mode;
                        if (e.BindingCompleteContext == BindingCompleteContext.DataSourceUpdate && e.BindingCompleteState == BindingCompleteState.Success)
                        {
                            Refresh_View();
                        }
                    };
                }
                // Recursion reaches controls nested inside panels and group boxes.
                Bind_Edits_Only(control);
            }
        }

        //===========================================================================
        public void Main_Form_Activated(object sender, EventArgs e)
        {
            // The grid and controls read every value from the engine when they paint, so there
            // is nothing to bring up to date here.
        }

        //===========================================================================
        public void Main_Form_Resize(object sender, EventArgs e)
        {
            // The maximized flag is always tracked, but placement only in Normal state, so a
            // minimized or maximized window doesn't overwrite the restore bounds.
            settings.MainFormMaximized = mainForm.WindowState == FormWindowState.Maximized;
            if (mainForm.WindowState == FormWindowState.Normal)
            {
                settings.MainFormLocationSet = true;
                settings.MainFormLocation = mainForm.Location;
                settings.MainFormSize = mainForm.Size;
            }
        }

        //===========================================================================
        public void Main_Form_Closing(object sender, FormClosingEventArgs e)
        {
            // Cancel in the save prompt keeps the form open; Yes saves before closing.
            if (!Ask_To_Save_Changes())
            {
                e.Cancel = true;
                return;
            }
            // Recorded again here so the last placement is saved even if no resize event fired.
            Main_Form_Resize(sender, e);
            Store_View_Form_Settings();
            settings.WorkingDirectory = mainForm.CurrentPath;
            settings.AutoCheckout = mainForm.AutoCheckout;
            settings.Save(SettingsFileName);
        }

        //===========================================================================
        // Loads every emitter file under the working folder, one grid row per particle.
        public unsafe void Scan_Button_Click(object sender, EventArgs e)
        {
            // Unsaved changes are offered for saving before the emitters are replaced, and Cancel
            // aborts the scan.
            if (!Ask_To_Save_Changes())
            {
                return;
            }
            StringCollection files = new StringCollection();
            Module1.RecursiveFileSearch(mainForm.CurrentPath, EmitterFilePattern, files);

            // The old list is kept so its particles and emitters are disposed only after the grid
            // has been rebound to the new rows.
            List<EmitterData> old_emitters = emitters;
            List<ParticleData> particles = new List<ParticleData>();
            string failed_files = "";
            emitters = new List<EmitterData>();
            foreach (string file in files)
            {
                // A null result marks the file as failed, and the remaining files still load.
                alPGParticleEmitter* emitter = alPGParticleEmitter.Load(file);
                if (emitter == null)
                {
                    failed_files += file + "\n";
                    continue;
                }
                EmitterData emitter_data = new EmitterData(emitter, file, mainForm.ParticleGridView);
                emitters.Add(emitter_data);
                particles.AddRange(emitter_data.Particles);
            }
            settings.WorkingDirectory = mainForm.CurrentPath;
            // A new BindingList replaces the whole data source, so the grid and the bound controls
            // move to the new rows.
            mainForm.ParticleDataSource.DataSource = new BindingList<ParticleData>(particles);
            mainForm.SettingsControlsEnabled = particles.Count > 0;
            // Freshly loaded emitters have no changes yet.
            mainForm.SaveAllButtonEnabled = false;
            mainForm.Resize_Columns();

            foreach (EmitterData emitter_data in old_emitters)
            {
                foreach (ParticleData particle_data in emitter_data.Particles)
                {
                    particle_data.Dispose();
                }
                emitter_data.Dispose();
            }
            // All failures are reported together in one message after the scan.
            if (failed_files.Length > 0)
            {
                MessageBox.Show(string.Format("Unable to load these emitter files:\n{0}", failed_files), "Particle Optimizer Error",
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        //===========================================================================
        public void Browse_Button_Click(object sender, EventArgs e)
        {
            using (FolderBrowserDialog dialog = new FolderBrowserDialog())
            {
                dialog.Description = "Folder to scan for emitter files";
                dialog.SelectedPath = mainForm.CurrentPath;
                // Only OK changes the folder; nothing is loaded until Scan is pressed.
                if (dialog.ShowDialog(mainForm) == DialogResult.OK)
                {
                    mainForm.CurrentPath = dialog.SelectedPath;
                    settings.WorkingDirectory = dialog.SelectedPath;
                }
            }
        }

        //===========================================================================
        // Saves the emitter of the current row.
        public void Save_Button_Click(object sender, EventArgs e)
        {
            // Current is null when there are no rows, and the view is refreshed either way.
            ParticleData current = mainForm.ParticleDataSource.Current as ParticleData;
            if (current != null)
            {
                Save_Emitter(current.EmitterData);
            }
            Refresh_View();
        }

        //===========================================================================
        public void Save_All_Button_Click(object sender, EventArgs e)
        {
            foreach (EmitterData emitter_data in emitters)
            {
                if (emitter_data.Modified)
                {
                    Save_Emitter(emitter_data);
                }
            }
            Refresh_View();
        }

        //===========================================================================
        public void Auto_Checkout_Check_Box_Click(object sender, EventArgs e)
        {
            settings.AutoCheckout = mainForm.AutoCheckout;
        }

        //===========================================================================
        // Opens or closes the preview window. The renderer that draws the emitter in it is not
        // part of these machines, so it stays empty.
        public void Preview_Button_Changed(object sender, EventArgs e)
        {
            // Opens only when Preview is checked and no window is open, and closes only when it is
            // unchecked and one is open, so a repeated state changes nothing.
            if (mainForm.Preview && viewForm == null)
            {
                ParticleData current = mainForm.ParticleDataSource.Current as ParticleData;
                viewForm = new Form();
                viewForm.Text = current != null ? "Preview - " + current.EmitterName : "Preview";
                // Owned by the main form, so it stays above it and closes with it.
                viewForm.Owner = mainForm;
                if (settings.ViewFormLocationSet)
                {
                    viewForm.StartPosition = FormStartPosition.Manual;
                    viewForm.Location = settings.ViewFormLocation;
                    viewForm.Size = settings.ViewFormSize;
                    if (settings.ViewFormMaximized)
                    {
                        viewForm.WindowState = FormWindowState.Maximized;
                    }
                }
                viewForm.FormClosing += View_Form_Closing;
                viewForm.Show();
            }
            else if (!mainForm.Preview && viewForm != null)
            {
                // Closing raises View_Form_Closing, which stores the placement and clears
                // viewForm.
                viewForm.Close();
            }
        }

        //===========================================================================
        // Gives each selected particle that supports heat a heat and saturation visualizer.
        public unsafe void Convert_To_Heat_Button_Click(object sender, EventArgs e)
        {
            foreach (DataGridViewRow row in mainForm.ParticleGridView.SelectedRows)
            {
                ParticleData particle_data = (ParticleData)row.DataBoundItem;
                // Particles already using the heat visualizer are skipped, so pressing the button
                // twice doesn't replace it again.
                if (particle_data.SupportsHeat && particle_data.DoesNotUseHeatVisualizer)
                {
                    alPGParticle.Set_Visualizer(particle_data.Particle, (alPGPVisualizer*)alPGPHeatAndSaturationVisualizer.Create());
                    particle_data.Converted_To_Heat();
                    // Marked so the change shows in the row and the Save buttons once Refresh_View
                    // runs.
                    particle_data.Modified = true;
                }
            }
            Refresh_View();
        }

        //===========================================================================
        private void View_Form_Closing(object sender, FormClosingEventArgs e)
        {
            Store_View_Form_Settings();
            viewForm = null;
            // Unchecking Preview may raise Preview_Button_Changed, which then finds viewForm null
            // and does nothing.
            mainForm.Preview = false;
        }

        //===========================================================================
        private void Store_View_Form_Settings()
        {
            // Nothing is stored when no preview window is open.
            if (viewForm == null)
            {
                return;
            }
            settings.ViewFormMaximized = viewForm.WindowState == FormWindowState.Maximized;
            if (viewForm.WindowState == FormWindowState.Normal)
            {
                settings.ViewFormLocationSet = true;
                settings.ViewFormLocation = viewForm.Location;
                settings.ViewFormSize = viewForm.Size;
            }
        }

        //===========================================================================
        private void Refresh_View()
        {
            foreach (Binding binding in bindings)
            {
                // ReadValue copies each source value into its control, so edits made through one
                // control show in its partners.
                binding.ReadValue();
            }
            mainForm.ParticleGridView.Invalidate();
            // Save All is enabled exactly while some emitter is modified.
            mainForm.SaveAllButtonEnabled = emitters.Exists(emitter_data => emitter_data.Modified);
        }

        //===========================================================================
        // Offers to save modified emitters before they are dropped; false when the user cancels.
        private bool Ask_To_Save_Changes()
        {
            // No prompt when nothing is modified.
            if (!emitters.Exists(emitter_data => emitter_data.Modified))
            {
                return true;
            }
            DialogResult result = MessageBox.Show("Some emitters have unsaved changes. Save them?", "Particle Optimizer",
                                                  MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
            if (result == DialogResult.Yes)
            {
                // Only Cancel returns false, so after Yes the caller goes on even if a save fails.
                Save_All_Button_Click(this, EventArgs.Empty);
            }
            return result != DialogResult.Cancel;
        }

        //===========================================================================
        // A read-only file is checked out first when Auto Checkout is on.
        private unsafe bool Save_Emitter(EmitterData emitter_data)
        {
            string path = emitter_data.Path;
            // Check-out is tried only when Auto Checkout is on and the file is read-only.
            if (mainForm.AutoCheckout && Module1.IsFileReadOnly(path))
            {
                Cmd.Check_Out(path);
            }
            // Tested again after check-out, so a file that is still read-only is reported and not
            // saved.
            if (Module1.IsFileReadOnly(path))
            {
                MessageBox.Show(string.Format("File {0} is read only and was not saved.", path), "Particle Optimizer Error",
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            if (!alPGParticleEmitter.Save(emitter_data.Emitter, path))
            {
                MessageBox.Show(string.Format("Unable to save emitter file {0}!", path), "Particle Optimizer Error",
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            // Cleared only after a successful save, so a file that failed stays in the Save All
            // set.
            emitter_data.Modified = false;
            return true;
        }
    }
}
