/*
 * Starts the editor with one main window, and sets that window up and tears it down. The
 * constructor loads the preferences first, because the public buffer settings and the simulation
 * window both take them. It then builds the controls and menus, loads the public buffer library
 * and creates the owned graph, plug-in and simulation windows. The simulation window's buttons and
 * settings raise events that this form handles. On closing, window places go into the same
 * preferences object, which is written back to the file it was read from.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;

namespace ParticleEditor
{
    public partial class Form1
    {
        /// <summary>
        /// Windows Forms needs the UI thread in a single-threaded apartment, for example for drag
        /// and drop and the clipboard.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.Run(new Form1(args));
        }

        /// <summary>
        /// Loads the preferences (beside the program), the config and the public buffer library,
        /// builds the window and its owned windows, and keeps a file named on the command line for
        /// Form1_Load to open.
        /// </summary>
        public Form1(string[] args)
        {
            LaunchDirectory = Environment.CurrentDirectory;
            // The preferences are kept beside the executable, not in the working directory, so
            // they are the same whichever directory the editor starts from.
            PreferencesFileName = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ParticleEditorPreferences.xml");
            Preferences = ParticleEditorPreferencesClass.Load(PreferencesFileName);
            ParticleEditorPreferencesClass.GlobalPrefs = Preferences;
            Config = new ParticleEditorConfigClass();
            PEUtil = new PEUtilClass(Config);
            // This needs PEUtil and Preferences, so it comes after them, and it gets the same
            // library file that Load_Public_Buffers reads below.
            PublicBufferSettings = new PublicParticleBufferSettingsClass(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "PublicParticleBuffers.xml"), this, PEUtil, Preferences);
            EmitterList = new List<PEEmitterWrapperClass>();
            PublicNodeCache = new List<TreeNode>();
            FirstActivate = true;

            // The controls exist only after this call, so setting the menu, adding menu items and
            // loading the library must follow it.
            InitializeComponent();
            Menu = PEMainMenu;
            // Form1.SettingsTreesAndSimulation.cs's light handlers have no item in the designer's Settings menu.
            SettingsMenu.MenuItems.Add("Ambient Light Color...", LightDirectionMenuItem_Click);
            SettingsMenu.MenuItems.Add("Directional Light Intensity...", DirectionalLightIntensityMenuItem_Click);
            Load_Public_Buffers(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "PublicParticleBuffers.xml"));
            Update_Recently_Opened_Files_Menus();
            Update_Recent_Working_Directories_Menus();
            Apply_Settings_Preferences();

            Create_Graph_Window();
            Create_Plug_In_Window();
            Create_Simulation_Window();

            // Only the first argument is used. It is made absolute now, against the directory the
            // editor started in, so a later change of working directory can't change which file
            // opens.
            if (args.Length > 0)
            {
                LoadFile = Path.GetFullPath(args[0]);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void Create_Simulation_Window()
        {
            SimulationControlWindow = new SimulationWindow(Preferences, LaunchDirectory);
            // WindowLocationsSet turns true only when the main window closes and saves, so on a
            // first run the window keeps its default place.
            if (Preferences.WindowLocationsSet)
            {
                SimulationControlWindow.Location = Preferences.SimulationWindowLocation;
            }
            SimulationControlWindow.PlayButtonClicked += Simulation_Play_Button_Clicked;
            SimulationControlWindow.StopButtonClicked += Simulation_Stop_Button_Clicked;
            SimulationControlWindow.PauseButtonClicked += Simulation_Pause_Button_Clicked;
            SimulationControlWindow.SingleStepButtonClicked += Simulation_Single_Step_Button_Clicked;
            SimulationControlWindow.RestartParametersChanged += Restart_Parameters_Changed;
            SimulationControlWindow.RemoveEmitterParametersChanged += Remove_Emitter_Parameters_Changed;
            SimulationControlWindow.MotionSimulationParametersChanged += Motion_Simulation_Parameters_Changed;
            SimulationControlWindow.HideEmitterParametersChanged += Hide_Emitter_Parameters_Changed;
            SimulationControlWindow.HideEmitterPulse += Hide_Emitter_Pulse;
            SimulationControlWindow.CodeSpawn += Code_Spawn;
            SimulationControlWindow.DynamicSettingsChanged += Dynamic_Settings_Changed;
            SimulationControlWindow.GlobalLODChanged += Global_LOD_Changed;
            SimulationControlWindow.AlternateIndexChanged += Alternate_Index_Changed;
            SimulationControlWindow.ProjectileSettingsChanged += Projectile_Settings_Changed;
            SimulationControlWindow.SleepSimulationSettingsChanged += Sleep_Simulation_Settings_Changed;
            SimulationControlWindow.WindChanged += Wind_Settings_Changed;
            // As an owned window it stays above the main window and is minimized and closed along
            // with it.
            AddOwnedForm(SimulationControlWindow);
            // With KeyPreview on, the window's key presses reach OwnedWindow_KeyDown before its
            // controls see them.
            SimulationControlWindow.KeyPreview = true;
            SimulationControlWindow.KeyDown += OwnedWindow_KeyDown;
            Restore_Simulation_Settings();
            SimulationControlWindow.Show();
        }

        /// <summary>
        /// Keeps the window places and sizes in the preferences, closes the owned windows and saves
        /// the preferences.
        /// </summary>
        private void Form1_Closing(object sender, CancelEventArgs e)
        {
            // Place and size are kept only in the normal state, because maximized or minimized
            // bounds would overwrite them. The stored values stay the last normal ones, and the
            // flag restores the maximized state.
            Preferences.MainWindowMaximized = WindowState == FormWindowState.Maximized;
            if (WindowState == FormWindowState.Normal)
            {
                Preferences.MainWindowLocation = Location;
                Preferences.MainWindowSize = Size;
            }
            // The simulation is shut down before the windows that control and show it are
            // destroyed.
            Shut_Down_Simulation();
            Destroy_Graph_Window();
            Destroy_Plug_In_Window();
            Destroy_Simulation_Window();
            Preferences.WindowLocationsSet = true;
            Preferences.Save(PreferencesFileName);
        }

        private void Form1_Resize(object sender, EventArgs e)
        {
            RenderPanel.Invalidate();
        }

        // The tree views draw their nodes themselves only to show the selection without focus.
        private void TreeView_DrawTreeNodeHighlightSelectedEvenWithoutFocus(object sender, DrawTreeNodeEventArgs e)
        {
            e.DrawDefault = true;
        }

        // Empty handlers the designer wired to labels, a panel and a separator.
        private void label1_Click(object sender, EventArgs e) { }
        private void label3_Click(object sender, EventArgs e) { }
        private void splitContainer1_Panel1_Paint(object sender, PaintEventArgs e) { }
        private void toolStripSeparator3_Click(object sender, EventArgs e) { }
    }
}
