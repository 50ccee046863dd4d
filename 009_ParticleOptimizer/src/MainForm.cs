/*
 * Acts as the view layer for an external UI manager: the constructor builds the controls, fills
 * the global LOD choice list, routes form and button events to the manager's handlers, and only
 * then registers the form with it. The manager drives the form back through these properties,
 * which expose the binding source, grid, path text and checkbox states. Setters for AutoCheckout
 * and Preview detach the manager's handler while they change the value, so a change made from code
 * is not reported back to the manager as a user click. SettingsControlsEnabled unlocks the editing
 * panels together.
 */
using System;
using System.Windows.Forms;

namespace ParticleOptimizer
{
    //===========================================================================
    public partial class MainForm : Form
    {
        //===========================================================================
        public MainForm(IParticleOptimizerUIManager ui_manager)
        {
            // Must run first: every control field used below is null until InitializeComponent
            // creates it.
            InitializeComponent();
            uiManager = ui_manager;

            // globalLODOptions is the shared list behind both the grid's Global LOD column and
            // ParticleGlobalLODComboBox; both show each entry's Name and store its Level, and the
            // order added here is the drop-down order.
            globalLODOptions.Add(new ParticleGlobalLODData(GlobalLevelOfDetail.LowestDetail, "Lowest"));
            globalLODOptions.Add(new ParticleGlobalLODData(GlobalLevelOfDetail.LowDetail, "Low"));
            globalLODOptions.Add(new ParticleGlobalLODData(GlobalLevelOfDetail.MediumDetail, "Medium"));
            globalLODOptions.Add(new ParticleGlobalLODData(GlobalLevelOfDetail.HighDetail, "High"));
            globalLODOptions.Add(new ParticleGlobalLODData(GlobalLevelOfDetail.HighestDetail, "Highest"));

            Activated += ui_manager.Main_Form_Activated;
            FormClosing += ui_manager.Main_Form_Closing;
            Resize += ui_manager.Main_Form_Resize;

            ScanButton.Click += ui_manager.Scan_Button_Click;
            BrowseButton.Click += ui_manager.Browse_Button_Click;
            SaveButton.Click += ui_manager.Save_Button_Click;
            SaveAllButton.Click += ui_manager.Save_All_Button_Click;
            AutoCheckoutCheckBox.CheckedChanged += ui_manager.Auto_Checkout_Check_Box_Click;
            PreviewButton.CheckedChanged += ui_manager.Preview_Button_Changed;
            ConvertToHeatButton.Click += ui_manager.Convert_To_Heat_Button_Click;
            // Registering after all handlers are attached and options filled means the manager
            // receives a fully wired form.
            ui_manager.Register_Main_Form(this);
        }

        //===========================================================================
        public System.Windows.Forms.BindingSource ParticleDataSource
        {
            get
            {
                return particleDataSource;
            }
        }

        //===========================================================================
        public System.Windows.Forms.DataGridView ParticleGridView
        {
            get
            {
                return particleGridView;
            }
        }

        //===========================================================================
        public string CurrentPath
        {
            get
            {
                return PathTextBox.Text;
            }
            set
            {
                PathTextBox.Text = value;
            }
        }

        //===========================================================================
        public bool AutoCheckout
        {
            get
            {
                return AutoCheckoutCheckBox.Checked;
            }
            set
            {
                // Detaching around the assignment stops CheckedChanged from calling the manager
                // when the value is set from code; if the value is unchanged, no event would fire
                // anyway.
                if (uiManager != null)
                {
                    AutoCheckoutCheckBox.CheckedChanged -= uiManager.Auto_Checkout_Check_Box_Click;
                }

                AutoCheckoutCheckBox.Checked = value;

                if (uiManager != null)
                {
                    AutoCheckoutCheckBox.CheckedChanged += uiManager.Auto_Checkout_Check_Box_Click;
                }
            }
        }

        //===========================================================================
        public bool Preview
        {
            get
            {
                return PreviewButton.Checked;
            }
            set
            {
                if (uiManager != null)
                {
                    // Same detach-set-reattach pattern as AutoCheckout, so the manager's preview
                    // handler runs only on user toggles.
                    PreviewButton.CheckedChanged -= uiManager.Preview_Button_Changed;
                }

                PreviewButton.Checked = value;

                if (uiManager != null)
                {
                    PreviewButton.CheckedChanged += uiManager.Preview_Button_Changed;
                }
            }
        }

        //===========================================================================
        public bool SettingsControlsEnabled
        {
            get
            {
                return settingsControlsEnabled;
            }
            set
            {
                // Acts only on a real change, so repeated sets do not refresh the grid again.
                // HeatSettingsGroupBox is not toggled here because its Enabled is bound to the
                // current item's SupportsHeat.
                if (settingsControlsEnabled != value)
                {
                    particleGridView.Enabled = value;
                    LODSettingsGroupBox.Enabled = value;
                    OtherGroupBox.Enabled = value;
                    PreviewButton.Enabled = value;
                    // The designer starts every grid column hidden; this loop shows them on either
                    // transition, so columns stay visible once settings have been enabled.
                    foreach (DataGridViewColumn column in particleGridView.Columns)
                    {
                        column.Visible = true;
                    }
                    particleGridView.Refresh();
                    settingsControlsEnabled = value;
                }
            }
        }

        //===========================================================================
        public bool SaveButtonEnabled
        {
            get
            {
                return SaveButton.Enabled;
            }
            set
            {
                // SaveButton.Enabled is also data-bound to the current item's Modified property,
                // so a later binding update can overwrite the value set here.
                SaveButton.Enabled = value;
            }
        }

        //===========================================================================
        public bool SaveAllButtonEnabled
        {
            get
            {
                return SaveAllButton.Enabled;
            }
            set
            {
                SaveAllButton.Enabled = value;
            }
        }

        //===========================================================================
        public void Resize_Columns()
        {
            // First pass lets each column size itself to fit every cell's content.
            foreach (DataGridViewColumn column in particleGridView.Columns)
            {
                column.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            }

            // Second pass freezes the measured width: reading Width while AllCells is active gives
            // the fitted size (say 88), then switching to None and writing 88 back keeps that
            // width fixed when rows change later and lets the user resize the column by hand.
            foreach (DataGridViewColumn column in particleGridView.Columns)
            {
                int width = column.Width;
                column.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                column.Width = width;
            }
        }

        //===========================================================================
        private void particleGridView_SelectionChanged(object sender, EventArgs e)
        {
            int selected_rows = particleGridView.SelectedRows.Count;
        }

        //===========================================================================
        private void particleDataSource_CurrentChanged(object sender, EventArgs e)
        {
        }
    };
};
