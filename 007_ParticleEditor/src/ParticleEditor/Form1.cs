using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Security.Permissions;
using System.Windows.Forms;
using PriroNor;
using Microsoft.Win32;

namespace ParticleEditor
{
    public partial class Form1 : System.Windows.Forms.Form
    {
        // List that contains all of the wrappers for each EmitterFile object
        private List<PEEmitterWrapperClass> EmitterList;

        // List that contains all of the loaded plug ins
        private ArrayList PlugInList;

        // Holds all of the methods that are not specific to any wrapper class
        private PEUtilClass PEUtil;

        // Stores the TreeView that is currently selected
        private System.Windows.Forms.TreeView SelectedTreeView;

        // Stores the wrapper class that is currently selected
        private PEDataWrapperClass SelectedWrapper;

        // Stores the private emitter that is currently selected
        private PEEmitterWrapperClass SelectedPrivateEmitter;

        // Stores the private renderable that is currently selected
        private PERenderableWrapperClass SelectedPrivateRenderable;

        // Stores the private spawner that is currently selected
        private PESpawnerWrapperClass SelectedPrivateSpawner;

        // Stores the public emitter that is currently selected
        private PEEmitterWrapperClass SelectedPublicEmitter;

        // Stores the public emitter that is currently stored in the preview area
        private PEEmitterWrapperClass PublicPreviewEmitter;

        // Stores the renderable that is tied to the spawner that is under the currently selected particle buffer
        private PERenderableWrapperClass SelectedRenderable;

        // Stores the particle buffer group that is currently selected
        private PEGroupWrapperClass CurrentlyDisplayedBufferGroup;

        // Stores the node that is being hovered over (used for drag and drop particle group visuals)
        private System.Windows.Forms.TreeNode DragHoverNode;

        // The directory that was current at launch (for relative directory rendering)
        private static string LaunchDirectory;

        // Pointer to the core of the renderer
        private unsafe AlamoShellClass* AlamoShell;

        // Index used for pasting duplicates (ensures uniqueness)
        private int UniqueEmitterNameIndex;

        // If true, all parameter values in the parameter window will be updated
        private bool ForceParameterUpdate;

        // Amount of time between checks for file changes
        private float FileUpdateInterval;

        // Stores the state of the RenderTimer_Tick loop
        private bool InRenderTick;

        // Prevents reentrancy in the stats tick
        private bool InStatsTick;

        // Prevents reentrancy in the autosave tick
        private bool InAutoSaveTick;

        // Prevents event handlers from firing in the middle of an event handler
        private bool LockEvents;

        // Set true if the form is closed in the middle of construction
        private bool ExitDuringConstruction;

        // Stores the editor preferences
        private ParticleEditorPreferencesClass Preferences;

        // Stores the public buffer window captions
        private PublicParticleBufferSettingsClass PublicBufferSettings;

        // Stores the part of the save file that I don't parse
        private ParticleEditorConfigClass Config;

        // The file that stores the preferences for the Particle Editor
        private string PreferencesFileName;

        // The config file name
        private string ConfigFileName;

        // The file name to load on initialization, if anything was passed into the editor
        private string LoadFile;

        // Stores the tooltip that is displayed when the user hovers over drag and drop source and target.
        private System.Windows.Forms.ToolTip TreeViewToolTip;

        // Stores the current modifier that was copied to the clip board
        private unsafe alPGPRenderable* CopiedRenderable;

        // Stores the current spawner that was copied to the clip board
        private unsafe alPGParticleSpawner* CopiedSpawner;

        // Stores the current buffer that was copied to the clip board
        private unsafe alPGParticleBuffer* CopiedBuffer;

        // Stores the current plugin that was copied to the clip board
        private unsafe alPGPPlugin* CopiedPlugin;

        // Signals that the last copy was a success
        private bool CopySuccess;

        // Keep around the public nodes in case we need them again when re-searching.
        private List<System.Windows.Forms.TreeNode> PublicNodeCache;

        // So we know when to initially fill form
        private bool FirstActivate;

        // Stores the parameter panel
        private PlugInParameterWindow PlugInWindow;

        // Stores the graph panel
        private PlugInGraphWindow GraphWindow;

        // Stores the simulation panel
        private SimulationWindow SimulationControlWindow;

        // Used to determine the state of the editor
        private enum StateEnum
        {
            /// <summary>
            /// INIT is pinned to 0, the state the field starts in, and the rest count up from it, so
            /// inserting or reordering members changes the numbers of every member after it. That
            /// matters anywhere a state is cast to or from int.
            /// </summary>
            INIT = 0,
            PLAYING,
            PAUSED,
            SINGLE_STEP,
            SHUTDOWN,
        };

        //tracks which mode the editor is in (simulate, play, step)
        private StateEnum PlayState;

        /// <summary>
        /// Ticks on this timer are guarded by InStatsTick, so a tick that arrives while the
        /// previous one is still running is not processed twice.
        /// </summary>
        private System.Windows.Forms.Timer StatsTimer;

        // Pop-up context menu that only becomes visible when the user clicks on an emitter in the tree view
        private System.Windows.Forms.ContextMenuStrip EmitterPopUpMenuStrip;
        /// <summary>
        /// The tree views use ContextMenuStrip pop-ups from here on, while
        /// MainEditTreeViewPopUpMenu below is an older ContextMenu. Items of one kind cannot be
        /// moved into a menu of the other kind.
        /// </summary>
        private System.Windows.Forms.ContextMenuStrip ParticleGroupPopUpMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem NewEmitterPopUpMenuItem;
        private System.Windows.Forms.ToolStripMenuItem CloseEmitterPopUpMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem AddParticlePopUpMenuItem;
        private System.Windows.Forms.ContextMenuStrip SpawnerPopUpMenuStrip;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem SetCreatorPopUpMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripMenuItem DeleteParticlePopUpMenuItem;
        private System.Windows.Forms.ContextMenuStrip UniquePluginPopUpMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem SetUniquePluginPopUpMenuItem;
        private System.Windows.Forms.ContextMenuStrip ModifierPluginPopUpMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem DeleteModifierPluginPopUpMenuItem;
        private System.Windows.Forms.ToolStripMenuItem CopyParticlePopUpMenuItem;
        private System.Windows.Forms.ToolStripMenuItem CutParticlePopUpMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        private System.Windows.Forms.ToolStripMenuItem PasteSpawnerAndBufferPopUpMenuItem;
        private System.Windows.Forms.ToolStripMenuItem CopyUniquePluginPopUpMenuItem;
        private System.Windows.Forms.ToolStripMenuItem CopyModifierPluginPopUpMenuItem;
        private System.Windows.Forms.ToolStripMenuItem CutModifierPluginPopUpMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator8;

        /// <summary>
        /// The main menu bar is built from MenuItem objects, not ToolStripMenuItem. Edit, grid and
        /// display options added here must be MenuItems to attach to PEMainMenu.
        /// </summary>
        private System.Windows.Forms.MenuItem EditMenu;
        private System.Windows.Forms.MenuItem CopyMenuItem;
        private System.Windows.Forms.MenuItem CutMenuItem;
        private System.Windows.Forms.MenuItem menuItem6;
        private System.Windows.Forms.MenuItem ShowGridMenuItem;
        private System.Windows.Forms.MenuItem GridSettingsMenuItem;

        private System.Windows.Forms.ToolStripMenuItem RenameParticlePopUpMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator9;

        private System.Windows.Forms.MenuItem menuItem12;
        private System.Windows.Forms.MenuItem ShowBackgroundImageMenuItem;
        private System.Windows.Forms.MenuItem SetBackgroundImageMenuItem;

        private System.Windows.Forms.MenuItem menuItem10;
        private System.Windows.Forms.MenuItem ShowGroundPlaneMenuItem;

        private System.Windows.Forms.MenuItem menuItem13;
        private System.Windows.Forms.MenuItem EnableShadowsMenuItem;

        private System.Windows.Forms.MenuItem menuItem14;
        private System.Windows.Forms.MenuItem ShowBoundsMenuItem;
        private System.Windows.Forms.ToolStripMenuItem AlwaysAwakePopUpMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator10;
        private System.Windows.Forms.MenuItem menuItem11;

        private System.Windows.Forms.MenuItem EnableHeatMenuItem;
        private System.Windows.Forms.MenuItem menuItem15;
        private System.Windows.Forms.MenuItem ShowAxesMenuItem;
        private System.Windows.Forms.MenuItem menuItem18;

        private System.Windows.Forms.MenuItem SetShaderDirectoriesMenuItem;
        private System.Windows.Forms.MenuItem SetTextureDirectoriesMenuItem;

        private System.Windows.Forms.MenuItem RecentWorkingDirectoriesMenuItem;
        private System.Windows.Forms.MenuItem exitSeparator;

        private System.Windows.Forms.MenuItem NoRecentWorkingDirectoriesMenuItem;

        private System.Windows.Forms.MenuItem SetWorkingDirectoryMenuItem;
        private System.Windows.Forms.MenuItem LightPrepassRendererMenuItem;
        private System.Windows.Forms.ToolStripMenuItem HideAllOthersMenuItem;
        private System.Windows.Forms.MenuItem menuItem17;
        private System.Windows.Forms.MenuItem DeleteGroupTreeViewPopupMenuItem;
        private System.Windows.Forms.MenuItem AddGroupTreeViewPopupMenuItem;
        private System.Windows.Forms.ToolStripMenuItem AddGroupPopupMenuItem;
        private System.Windows.Forms.ToolStripMenuItem DeleteGroupPopupMenuItem;
        private System.Windows.Forms.MenuItem ParticleGroupMenu;
        private System.Windows.Forms.MenuItem AddParticleGroupMenuItem;
        private System.Windows.Forms.MenuItem DeleteParticleGroupMenuItem;
        private System.Windows.Forms.ToolStripMenuItem PasteParticleGroupPopUpMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator11;
        private System.Windows.Forms.ToolStripMenuItem CopyParticleGroupPopUpMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator12;
        private System.Windows.Forms.ToolStripMenuItem HideAllOtherGroupsMenuItem;
        private System.Windows.Forms.ToolStripMenuItem CutParticleGroupPopUpMenuItem;
        private System.Windows.Forms.MenuItem menuItem4;
        private System.Windows.Forms.MenuItem ShowDebugLightMeshesMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripMenuItem RenameParticleGroupPopupMenuItem;

        private System.Windows.Forms.MenuItem CubemapSphLightingMenuItem;

        /// <summary>
        /// Ticks on this timer are guarded by InAutoSaveTick, so a slow save cannot be started
        /// again by the next tick before it finishes.
        /// </summary>
        private System.Windows.Forms.Timer AutoSaveTimer;

        private System.Windows.Forms.MenuItem ShowPropsMenuItem;
        private System.Windows.Forms.MenuItem LoadTerrainFileMenuItem;
        private System.Windows.Forms.ToolStripMenuItem AddModelPopupMenuItem;
        private System.Windows.Forms.MenuItem DeleteModelTreeViewPopUpMenuItem;
        private System.Windows.Forms.MenuItem AddModelTreeViewPopupMenuItem;
        private System.Windows.Forms.MenuItem menuItem19;
        private System.Windows.Forms.ContextMenuStrip ModelPopUpMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem4;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem5;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem6;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator13;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem7;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator14;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem8;
        private System.Windows.Forms.MenuItem EnableBloomMenuItem;
        private System.Windows.Forms.MenuItem EnableWireframeMenuItem;
        private System.Windows.Forms.SplitContainer TreeRenderSplitContainer;
        private System.Windows.Forms.Panel StatsPanel;
        private System.Windows.Forms.Label ParticleStatsLabel;
        private System.Windows.Forms.Label GroupCountLabel;
        private System.Windows.Forms.Label ParticleCountLabel;
        private System.Windows.Forms.Label EmitterCountLabel;
        private System.Windows.Forms.TreeView PrivateBufferTreeView;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.MenuItem AddParticleBufferMenuItem;
        private System.Windows.Forms.MenuItem DeleteParticleBufferMenuItem;
        private System.Windows.Forms.MenuItem BufferMenu;
        private System.Windows.Forms.ContextMenuStrip BufferPopupMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem AddModifierToolstripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator15;
        private System.Windows.Forms.ToolStripMenuItem SetVisualizerPopupMenuItem;
        private System.Windows.Forms.ToolStripMenuItem SetTransformerPopupMenuItem;
        private System.Windows.Forms.ToolStripMenuItem SetStomperPopupMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator16;
        private System.Windows.Forms.ToolStripMenuItem PastePluginPopUpMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator17;
        private System.Windows.Forms.ToolStripMenuItem CopyBufferToolstripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem CutBufferToolstripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator18;
        private System.Windows.Forms.ToolStripMenuItem RenameBufferPopupMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator19;
        private System.Windows.Forms.ToolStripMenuItem DeleteBufferPopupMenuItem;
        private System.Windows.Forms.ToolStripMenuItem addBufferToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem PasteBufferToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem PasteSpawnerToolStripMenuItem;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TreeView PublicBufferTreeView;
        private System.Windows.Forms.ContextMenuStrip BufferNamePopupMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem AddBufferNameMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripMenuItem CopyBufferNameMenuItem;
        private System.Windows.Forms.ToolStripMenuItem PasteBufferNameMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator22;
        private System.Windows.Forms.ToolStripMenuItem RenameBufferNameMenuItem;
        private System.Windows.Forms.ToolStripMenuItem AddBufferToolStripMenuItem1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator20;
        private System.Windows.Forms.SplitContainer BufferSplitContainer;
        private System.Windows.Forms.SplitContainer SpawnerBufferSplitContainer;
        private System.Windows.Forms.MenuItem ShowSelectedTransformMenuItem;
        private System.Windows.Forms.MenuItem SavePublicBuffersMenuItem;
        private PriroNor.AutoSelectingTextBox PublicFilterBox;
        private System.Windows.Forms.MenuItem PasteMenuItem;

        private System.Windows.Forms.Panel RenderPanel;
        private System.Windows.Forms.TreeView SpawnerTreeView;
        private System.Windows.Forms.ImageList TreeViewImageList;
        /// <summary>
        /// MainMenu is the menu type that takes MenuItem children. It cannot hold the ToolStrip
        /// items used by the pop-up menus above.
        /// </summary>
        private System.Windows.Forms.MainMenu PEMainMenu;
        private System.Windows.Forms.MenuItem FileMenu;
        private System.Windows.Forms.MenuItem SettingsMenu;
        private System.Windows.Forms.MenuItem NewMenuItem;
        private System.Windows.Forms.MenuItem OpenMenuItem;
        private System.Windows.Forms.MenuItem SaveMenuItem;
        private System.Windows.Forms.MenuItem SaveAsMenuItem;
        private System.Windows.Forms.MenuItem CloseMenuItem;
        private System.Windows.Forms.MenuItem ExitMenuItem;
        private System.Windows.Forms.MenuItem SpawnerMenu;
        private System.Windows.Forms.MenuItem AddParticleSpawnerMenuItem;
        private System.Windows.Forms.MenuItem DeleteParticleSpawnerMenuItem;
        private System.Windows.Forms.MenuItem PlugInMenu;
        private System.Windows.Forms.MenuItem DeletePlugInMenuItem;
        private System.Windows.Forms.MenuItem MoveModifierUpMenuItem;
        private System.Windows.Forms.MenuItem MoveModifierDownMenuItem;
        private System.Windows.Forms.MenuItem AddSpawnerMenuItem;
        private System.Windows.Forms.MenuItem AddStomperMenuItem;
        private System.Windows.Forms.MenuItem AddVisualizerMenuItem;
        private System.Windows.Forms.MenuItem AddModifierPlugIn;
        private System.Windows.Forms.MenuItem SetTransformerMenuItem;
        private System.Windows.Forms.MenuItem BackgroundColorMenuItem;
        private System.Windows.Forms.MenuItem RecentFilesSeparator;
        private System.Windows.Forms.MenuItem RenderTimerMilisecondsMenuItem;
        private System.Windows.Forms.MenuItem CloseEmitterTreeViewPopUpMenuItem;
        /// <summary>
        /// This is a ContextMenu, not a ContextMenuStrip, so its children are the MenuItem fields
        /// named ...TreeViewPopUpMenuItem.
        /// </summary>
        private System.Windows.Forms.ContextMenu MainEditTreeViewPopUpMenu;
        private System.Windows.Forms.MenuItem NewEmitterTreeVeiwPopUpMenuItem;
        private System.Windows.Forms.MenuItem AddParticleTreeViewPopUpMenuItem;
        private System.Windows.Forms.MenuItem DeleteParticleTreeViewPopUpMenuItem;
        private System.Windows.Forms.MenuItem SetSpawnerTreeViewPopUpMenuItem;
        private System.Windows.Forms.MenuItem AddModifierTreeViewPopUpMenuItem;
        private System.Windows.Forms.MenuItem DeleteModifierTreeViewPopUpMenuItem;
        private System.Windows.Forms.MenuItem SetVisualizerTreeViewPopUpMenuItem;
        private System.Windows.Forms.MenuItem SetStomperTreeViewPopUpMenuItem;
        private System.Windows.Forms.MenuItem SetTransformerTreeViewPopUpMenuItem;
        private System.Windows.Forms.ImageList ToolbarImageList;
        /// <summary>
        /// Ticks on this timer are guarded by InRenderTick, so a frame that takes longer than the
        /// interval does not start a second render on top of itself.
        /// </summary>
        private System.Windows.Forms.Timer RenderTimer;
        private System.Windows.Forms.MenuItem menuItem1;
        private System.Windows.Forms.MenuItem menuItem2;
        private System.Windows.Forms.MenuItem menuItem3;
        private System.Windows.Forms.MenuItem menuItem5;
        private System.Windows.Forms.MenuItem workingDirectorySeparator;
        private System.Windows.Forms.MenuItem menuItem8;
        private System.Windows.Forms.MenuItem menuItem9;
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// IndexerName only renames the compiled indexer property from "Item" to "EmitterFile". C#
        /// callers inside the class still write this[i]. Because the indexer is private, the name
        /// is visible only through reflection.
        /// </summary>
        [System.Runtime.CompilerServices.IndexerName("EmitterFile")]
        private PEEmitterWrapperClass this[int i]
        {
            // There is no range check here. An index outside 0..EmitterList.Count-1 throws from
            // the List, and calling this before EmitterList is assigned throws a
            // NullReferenceException.
            get { return EmitterList[i]; }
        }
    }
}
