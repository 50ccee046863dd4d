namespace ParticleEditor
{
    using System;
    using System.Windows.Forms;
    using System.ComponentModel;

    /// <summary>
    /// Summary description for Form1.
    /// </summary>
    public partial class Form1 : System.Windows.Forms.Form
    {
        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            this.PEMainMenu = new System.Windows.Forms.MainMenu(this.components);
            this.FileMenu = new System.Windows.Forms.MenuItem();
            this.NewMenuItem = new System.Windows.Forms.MenuItem();
            this.OpenMenuItem = new System.Windows.Forms.MenuItem();
            this.CloseMenuItem = new System.Windows.Forms.MenuItem();
            this.SaveMenuItem = new System.Windows.Forms.MenuItem();
            this.SavePublicBuffersMenuItem = new System.Windows.Forms.MenuItem();
            this.SaveAsMenuItem = new System.Windows.Forms.MenuItem();
            this.workingDirectorySeparator = new System.Windows.Forms.MenuItem();
            this.SetWorkingDirectoryMenuItem = new System.Windows.Forms.MenuItem();
            this.RecentWorkingDirectoriesMenuItem = new System.Windows.Forms.MenuItem();
            this.NoRecentWorkingDirectoriesMenuItem = new System.Windows.Forms.MenuItem();
            this.LoadTerrainFileMenuItem = new System.Windows.Forms.MenuItem();
            this.exitSeparator = new System.Windows.Forms.MenuItem();
            this.ExitMenuItem = new System.Windows.Forms.MenuItem();
            this.RecentFilesSeparator = new System.Windows.Forms.MenuItem();
            this.EditMenu = new System.Windows.Forms.MenuItem();
            this.CutMenuItem = new System.Windows.Forms.MenuItem();
            this.CopyMenuItem = new System.Windows.Forms.MenuItem();
            this.PasteMenuItem = new System.Windows.Forms.MenuItem();
            this.ParticleGroupMenu = new System.Windows.Forms.MenuItem();
            this.AddParticleGroupMenuItem = new System.Windows.Forms.MenuItem();
            this.DeleteParticleGroupMenuItem = new System.Windows.Forms.MenuItem();
            this.SpawnerMenu = new System.Windows.Forms.MenuItem();
            this.AddParticleSpawnerMenuItem = new System.Windows.Forms.MenuItem();
            this.DeleteParticleSpawnerMenuItem = new System.Windows.Forms.MenuItem();
            this.BufferMenu = new System.Windows.Forms.MenuItem();
            this.AddParticleBufferMenuItem = new System.Windows.Forms.MenuItem();
            this.DeleteParticleBufferMenuItem = new System.Windows.Forms.MenuItem();
            this.PlugInMenu = new System.Windows.Forms.MenuItem();
            this.AddSpawnerMenuItem = new System.Windows.Forms.MenuItem();
            this.AddStomperMenuItem = new System.Windows.Forms.MenuItem();
            this.AddVisualizerMenuItem = new System.Windows.Forms.MenuItem();
            this.SetTransformerMenuItem = new System.Windows.Forms.MenuItem();
            this.menuItem2 = new System.Windows.Forms.MenuItem();
            this.AddModifierPlugIn = new System.Windows.Forms.MenuItem();
            this.DeletePlugInMenuItem = new System.Windows.Forms.MenuItem();
            this.MoveModifierUpMenuItem = new System.Windows.Forms.MenuItem();
            this.MoveModifierDownMenuItem = new System.Windows.Forms.MenuItem();
            this.SettingsMenu = new System.Windows.Forms.MenuItem();
            this.BackgroundColorMenuItem = new System.Windows.Forms.MenuItem();
            this.menuItem9 = new System.Windows.Forms.MenuItem();
            this.CubemapSphLightingMenuItem = new System.Windows.Forms.MenuItem();
            this.menuItem8 = new System.Windows.Forms.MenuItem();
            this.RenderTimerMilisecondsMenuItem = new System.Windows.Forms.MenuItem();
            this.menuItem6 = new System.Windows.Forms.MenuItem();
            this.ShowGridMenuItem = new System.Windows.Forms.MenuItem();
            this.GridSettingsMenuItem = new System.Windows.Forms.MenuItem();
            this.menuItem12 = new System.Windows.Forms.MenuItem();
            this.ShowBackgroundImageMenuItem = new System.Windows.Forms.MenuItem();
            this.SetBackgroundImageMenuItem = new System.Windows.Forms.MenuItem();
            this.menuItem10 = new System.Windows.Forms.MenuItem();
            this.ShowGroundPlaneMenuItem = new System.Windows.Forms.MenuItem();
            this.ShowPropsMenuItem = new System.Windows.Forms.MenuItem();
            this.menuItem15 = new System.Windows.Forms.MenuItem();
            this.ShowAxesMenuItem = new System.Windows.Forms.MenuItem();
            this.ShowSelectedTransformMenuItem = new System.Windows.Forms.MenuItem();
            this.menuItem13 = new System.Windows.Forms.MenuItem();
            this.EnableShadowsMenuItem = new System.Windows.Forms.MenuItem();
            this.menuItem14 = new System.Windows.Forms.MenuItem();
            this.ShowBoundsMenuItem = new System.Windows.Forms.MenuItem();
            this.menuItem11 = new System.Windows.Forms.MenuItem();
            this.EnableHeatMenuItem = new System.Windows.Forms.MenuItem();
            this.EnableBloomMenuItem = new System.Windows.Forms.MenuItem();
            this.EnableWireframeMenuItem = new System.Windows.Forms.MenuItem();
            this.menuItem4 = new System.Windows.Forms.MenuItem();
            this.LightPrepassRendererMenuItem = new System.Windows.Forms.MenuItem();
            this.ShowDebugLightMeshesMenuItem = new System.Windows.Forms.MenuItem();
            this.menuItem18 = new System.Windows.Forms.MenuItem();
            this.SetShaderDirectoriesMenuItem = new System.Windows.Forms.MenuItem();
            this.SetTextureDirectoriesMenuItem = new System.Windows.Forms.MenuItem();
            this.SpawnerTreeView = new System.Windows.Forms.TreeView();
            this.EmitterPopUpMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.NewEmitterPopUpMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.CloseEmitterPopUpMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.AddGroupPopupMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.AddModelPopupMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.PasteParticleGroupPopUpMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.TreeViewImageList = new System.Windows.Forms.ImageList(this.components);
            this.ParticleGroupPopUpMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.HideAllOtherGroupsMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.AddParticlePopUpMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.PasteSpawnerAndBufferPopUpMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.PasteSpawnerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.AlwaysAwakePopUpMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator11 = new System.Windows.Forms.ToolStripSeparator();
            this.CopyParticleGroupPopUpMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.CutParticleGroupPopUpMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.RenameParticleGroupPopupMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator12 = new System.Windows.Forms.ToolStripSeparator();
            this.DeleteGroupPopupMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripSeparator10 = new System.Windows.Forms.ToolStripSeparator();
            this.MainEditTreeViewPopUpMenu = new System.Windows.Forms.ContextMenu();
            this.NewEmitterTreeVeiwPopUpMenuItem = new System.Windows.Forms.MenuItem();
            this.CloseEmitterTreeViewPopUpMenuItem = new System.Windows.Forms.MenuItem();
            this.menuItem17 = new System.Windows.Forms.MenuItem();
            this.DeleteGroupTreeViewPopupMenuItem = new System.Windows.Forms.MenuItem();
            this.AddGroupTreeViewPopupMenuItem = new System.Windows.Forms.MenuItem();
            this.menuItem5 = new System.Windows.Forms.MenuItem();
            this.DeleteModelTreeViewPopUpMenuItem = new System.Windows.Forms.MenuItem();
            this.AddModelTreeViewPopupMenuItem = new System.Windows.Forms.MenuItem();
            this.menuItem19 = new System.Windows.Forms.MenuItem();
            this.DeleteParticleTreeViewPopUpMenuItem = new System.Windows.Forms.MenuItem();
            this.AddParticleTreeViewPopUpMenuItem = new System.Windows.Forms.MenuItem();
            this.menuItem3 = new System.Windows.Forms.MenuItem();
            this.SetSpawnerTreeViewPopUpMenuItem = new System.Windows.Forms.MenuItem();
            this.SetVisualizerTreeViewPopUpMenuItem = new System.Windows.Forms.MenuItem();
            this.SetTransformerTreeViewPopUpMenuItem = new System.Windows.Forms.MenuItem();
            this.SetStomperTreeViewPopUpMenuItem = new System.Windows.Forms.MenuItem();
            this.menuItem1 = new System.Windows.Forms.MenuItem();
            this.AddModifierTreeViewPopUpMenuItem = new System.Windows.Forms.MenuItem();
            this.DeleteModifierTreeViewPopUpMenuItem = new System.Windows.Forms.MenuItem();
            this.RenderPanel = new System.Windows.Forms.Panel();
            this.RenderTimer = new System.Windows.Forms.Timer(this.components);
            this.ToolbarImageList = new System.Windows.Forms.ImageList(this.components);
            this.StatsTimer = new System.Windows.Forms.Timer(this.components);
            this.SpawnerPopUpMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.HideAllOthersMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.SetCreatorPopUpMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.AddBufferToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator20 = new System.Windows.Forms.ToolStripSeparator();
            this.CopyParticlePopUpMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.CutParticlePopUpMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.RenameParticlePopUpMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
            this.DeleteParticlePopUpMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.UniquePluginPopUpMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.SetUniquePluginPopUpMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.CopyUniquePluginPopUpMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ModifierPluginPopUpMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.CopyModifierPluginPopUpMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.CutModifierPluginPopUpMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            this.DeleteModifierPluginPopUpMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.AutoSaveTimer = new System.Windows.Forms.Timer(this.components);
            this.ModelPopUpMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem4 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItem5 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem6 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator13 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItem7 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator14 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItem8 = new System.Windows.Forms.ToolStripMenuItem();
            this.TreeRenderSplitContainer = new System.Windows.Forms.SplitContainer();
            this.SpawnerBufferSplitContainer = new System.Windows.Forms.SplitContainer();
            this.label2 = new System.Windows.Forms.Label();
            this.BufferSplitContainer = new System.Windows.Forms.SplitContainer();
            this.label1 = new System.Windows.Forms.Label();
            this.PrivateBufferTreeView = new System.Windows.Forms.TreeView();
            this.PublicFilterBox = new PriroNor.AutoSelectingTextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.PublicBufferTreeView = new System.Windows.Forms.TreeView();
            this.StatsPanel = new System.Windows.Forms.Panel();
            this.ParticleStatsLabel = new System.Windows.Forms.Label();
            this.GroupCountLabel = new System.Windows.Forms.Label();
            this.ParticleCountLabel = new System.Windows.Forms.Label();
            this.EmitterCountLabel = new System.Windows.Forms.Label();
            this.BufferPopupMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.addBufferToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.AddModifierToolstripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator15 = new System.Windows.Forms.ToolStripSeparator();
            this.SetVisualizerPopupMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.SetTransformerPopupMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.SetStomperPopupMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator16 = new System.Windows.Forms.ToolStripSeparator();
            this.PastePluginPopUpMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator17 = new System.Windows.Forms.ToolStripSeparator();
            this.CopyBufferToolstripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.CutBufferToolstripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.PasteBufferToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator18 = new System.Windows.Forms.ToolStripSeparator();
            this.RenameBufferPopupMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator19 = new System.Windows.Forms.ToolStripSeparator();
            this.DeleteBufferPopupMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.BufferNamePopupMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.AddBufferNameMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.CopyBufferNameMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.PasteBufferNameMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator22 = new System.Windows.Forms.ToolStripSeparator();
            this.RenameBufferNameMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.EmitterPopUpMenuStrip.SuspendLayout();
            this.ParticleGroupPopUpMenuStrip.SuspendLayout();
            this.SpawnerPopUpMenuStrip.SuspendLayout();
            this.UniquePluginPopUpMenuStrip.SuspendLayout();
            this.ModifierPluginPopUpMenuStrip.SuspendLayout();
            this.ModelPopUpMenuStrip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TreeRenderSplitContainer)).BeginInit();
            this.TreeRenderSplitContainer.Panel1.SuspendLayout();
            this.TreeRenderSplitContainer.Panel2.SuspendLayout();
            this.TreeRenderSplitContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SpawnerBufferSplitContainer)).BeginInit();
            this.SpawnerBufferSplitContainer.Panel1.SuspendLayout();
            this.SpawnerBufferSplitContainer.Panel2.SuspendLayout();
            this.SpawnerBufferSplitContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.BufferSplitContainer)).BeginInit();
            this.BufferSplitContainer.Panel1.SuspendLayout();
            this.BufferSplitContainer.Panel2.SuspendLayout();
            this.BufferSplitContainer.SuspendLayout();
            this.StatsPanel.SuspendLayout();
            this.BufferPopupMenuStrip.SuspendLayout();
            this.BufferNamePopupMenuStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // PEMainMenu
            // 
            this.PEMainMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.FileMenu,
            this.EditMenu,
            this.ParticleGroupMenu,
            this.SpawnerMenu,
            this.BufferMenu,
            this.PlugInMenu,
            this.SettingsMenu});
            // 
            // FileMenu
            // 
            this.FileMenu.Index = 0;
            this.FileMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.NewMenuItem,
            this.OpenMenuItem,
            this.CloseMenuItem,
            this.SaveMenuItem,
            this.SavePublicBuffersMenuItem,
            this.SaveAsMenuItem,
            this.workingDirectorySeparator,
            this.SetWorkingDirectoryMenuItem,
            this.RecentWorkingDirectoriesMenuItem,
            this.LoadTerrainFileMenuItem,
            this.exitSeparator,
            this.ExitMenuItem,
            this.RecentFilesSeparator});
            this.FileMenu.Text = "&File";
            this.FileMenu.Popup += new System.EventHandler(this.FileMenu_Popup);
            // 
            // NewMenuItem
            // 
            this.NewMenuItem.Index = 0;
            this.NewMenuItem.Shortcut = System.Windows.Forms.Shortcut.CtrlN;
            this.NewMenuItem.Text = "&New Emitter...";
            this.NewMenuItem.Click += new System.EventHandler(this.NewMenuItem_Click);
            // 
            // OpenMenuItem
            // 
            this.OpenMenuItem.Index = 1;
            this.OpenMenuItem.Shortcut = System.Windows.Forms.Shortcut.CtrlO;
            this.OpenMenuItem.Text = "&Open";
            this.OpenMenuItem.Click += new System.EventHandler(this.OpenMenuItem_Click);
            // 
            // CloseMenuItem
            // 
            this.CloseMenuItem.Index = 2;
            this.CloseMenuItem.Text = "&Close";
            this.CloseMenuItem.Click += new System.EventHandler(this.CloseMenuItem_Click);
            // 
            // SaveMenuItem
            // 
            this.SaveMenuItem.Index = 3;
            this.SaveMenuItem.Shortcut = System.Windows.Forms.Shortcut.CtrlS;
            this.SaveMenuItem.Text = "&Save";
            this.SaveMenuItem.Click += new System.EventHandler(this.SaveMenuItem_Click);
            // 
            // SavePublicBuffersMenuItem
            // 
            this.SavePublicBuffersMenuItem.Index = 4;
            this.SavePublicBuffersMenuItem.Text = "Save Public Buffers";
            this.SavePublicBuffersMenuItem.Click += new System.EventHandler(this.SavePublicBuffersMenuItem_Click);
            // 
            // SaveAsMenuItem
            // 
            this.SaveAsMenuItem.Index = 5;
            this.SaveAsMenuItem.Text = "Save As";
            this.SaveAsMenuItem.Click += new System.EventHandler(this.SaveAsMenuItem_Click);
            // 
            // workingDirectorySeparator
            // 
            this.workingDirectorySeparator.Index = 6;
            this.workingDirectorySeparator.Text = "-";
            // 
            // SetWorkingDirectoryMenuItem
            // 
            this.SetWorkingDirectoryMenuItem.Index = 7;
            this.SetWorkingDirectoryMenuItem.Text = "Project Setup...";
            this.SetWorkingDirectoryMenuItem.Click += new System.EventHandler(this.SetWorkingDirectoryMenuItem_Click);
            // 
            // RecentWorkingDirectoriesMenuItem
            // 
            this.RecentWorkingDirectoriesMenuItem.Enabled = false;
            this.RecentWorkingDirectoriesMenuItem.Index = 8;
            this.RecentWorkingDirectoriesMenuItem.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.NoRecentWorkingDirectoriesMenuItem});
            this.RecentWorkingDirectoriesMenuItem.Text = "Recent Working Directories";
            // 
            // NoRecentWorkingDirectoriesMenuItem
            // 
            this.NoRecentWorkingDirectoriesMenuItem.Index = 0;
            this.NoRecentWorkingDirectoriesMenuItem.Text = "None";
            // 
            // LoadTerrainFileMenuItem
            // 
            this.LoadTerrainFileMenuItem.Index = 9;
            this.LoadTerrainFileMenuItem.Shortcut = System.Windows.Forms.Shortcut.CtrlL;
            this.LoadTerrainFileMenuItem.Text = "Load Terrain File";
            this.LoadTerrainFileMenuItem.Click += new System.EventHandler(this.LoadTerrainFileMenuItem_Click);
            // 
            // exitSeparator
            // 
            this.exitSeparator.Index = 10;
            this.exitSeparator.Text = "-";
            // 
            // ExitMenuItem
            // 
            this.ExitMenuItem.Index = 11;
            this.ExitMenuItem.Text = "E&xit";
            this.ExitMenuItem.Click += new System.EventHandler(this.ExitMenuItem_Click);
            // 
            // RecentFilesSeparator
            // 
            this.RecentFilesSeparator.Index = 12;
            this.RecentFilesSeparator.Text = "-";
            // 
            // EditMenu
            // 
            this.EditMenu.Enabled = false;
            this.EditMenu.Index = 1;
            this.EditMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.CutMenuItem,
            this.CopyMenuItem,
            this.PasteMenuItem});
            this.EditMenu.Text = "&Edit";
            this.EditMenu.Popup += new System.EventHandler(this.EditMenu_Popup);
            // 
            // CutMenuItem
            // 
            this.CutMenuItem.Enabled = false;
            this.CutMenuItem.Index = 0;
            this.CutMenuItem.Shortcut = System.Windows.Forms.Shortcut.CtrlX;
            this.CutMenuItem.Text = "Cut";
            this.CutMenuItem.Click += new System.EventHandler(this.CutMenuItem_Click);
            // 
            // CopyMenuItem
            // 
            this.CopyMenuItem.Enabled = false;
            this.CopyMenuItem.Index = 1;
            this.CopyMenuItem.Shortcut = System.Windows.Forms.Shortcut.CtrlC;
            this.CopyMenuItem.Text = "&Copy";
            this.CopyMenuItem.Click += new System.EventHandler(this.CopyMenuItem_Click);
            // 
            // PasteMenuItem
            // 
            this.PasteMenuItem.Enabled = false;
            this.PasteMenuItem.Index = 2;
            this.PasteMenuItem.Shortcut = System.Windows.Forms.Shortcut.CtrlV;
            this.PasteMenuItem.Text = "Paste";
            this.PasteMenuItem.Click += new System.EventHandler(this.PasteMenuItem_Click);
            // 
            // ParticleGroupMenu
            // 
            this.ParticleGroupMenu.Enabled = false;
            this.ParticleGroupMenu.Index = 2;
            this.ParticleGroupMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.AddParticleGroupMenuItem,
            this.DeleteParticleGroupMenuItem});
            this.ParticleGroupMenu.Text = "&Group";
            this.ParticleGroupMenu.Popup += new System.EventHandler(this.ParticleGroupMenu_Popup);
            // 
            // AddParticleGroupMenuItem
            // 
            this.AddParticleGroupMenuItem.Index = 0;
            this.AddParticleGroupMenuItem.Text = "Add Group";
            this.AddParticleGroupMenuItem.Click += new System.EventHandler(this.AddParticleGroupMenuItem_Click);
            // 
            // DeleteParticleGroupMenuItem
            // 
            this.DeleteParticleGroupMenuItem.Index = 1;
            this.DeleteParticleGroupMenuItem.Text = "Delete Group";
            this.DeleteParticleGroupMenuItem.Click += new System.EventHandler(this.DeleteParticleGroupMenuItem_Click);
            // 
            // SpawnerMenu
            // 
            this.SpawnerMenu.Enabled = false;
            this.SpawnerMenu.Index = 3;
            this.SpawnerMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.AddParticleSpawnerMenuItem,
            this.DeleteParticleSpawnerMenuItem});
            this.SpawnerMenu.Text = "&Spawner";
            this.SpawnerMenu.Popup += new System.EventHandler(this.SpawnerMenu_Popup);
            // 
            // AddParticleSpawnerMenuItem
            // 
            this.AddParticleSpawnerMenuItem.Index = 0;
            this.AddParticleSpawnerMenuItem.Text = "Add Spawner";
            this.AddParticleSpawnerMenuItem.Click += new System.EventHandler(this.AddParticleSpawnerMenuItem_Click);
            // 
            // DeleteParticleSpawnerMenuItem
            // 
            this.DeleteParticleSpawnerMenuItem.Index = 1;
            this.DeleteParticleSpawnerMenuItem.Text = "Delete Spawner";
            this.DeleteParticleSpawnerMenuItem.Click += new System.EventHandler(this.DeleteParticleSpawnerMenuItem_Click);
            // 
            // BufferMenu
            // 
            this.BufferMenu.Enabled = false;
            this.BufferMenu.Index = 4;
            this.BufferMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.AddParticleBufferMenuItem,
            this.DeleteParticleBufferMenuItem});
            this.BufferMenu.Text = "&Buffer";
            this.BufferMenu.Popup += new System.EventHandler(this.SpawnerMenu_Popup);
            // 
            // AddParticleBufferMenuItem
            // 
            this.AddParticleBufferMenuItem.Index = 0;
            this.AddParticleBufferMenuItem.Text = "Add Buffer";
            this.AddParticleBufferMenuItem.Click += new System.EventHandler(this.AddParticleBufferMenuItem_Click);
            // 
            // DeleteParticleBufferMenuItem
            // 
            this.DeleteParticleBufferMenuItem.Index = 1;
            this.DeleteParticleBufferMenuItem.Text = "Delete Buffer";
            this.DeleteParticleBufferMenuItem.Click += new System.EventHandler(this.DeleteParticleBufferMenuItem_Click);
            // 
            // PlugInMenu
            // 
            this.PlugInMenu.Enabled = false;
            this.PlugInMenu.Index = 5;
            this.PlugInMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.AddSpawnerMenuItem,
            this.AddStomperMenuItem,
            this.AddVisualizerMenuItem,
            this.SetTransformerMenuItem,
            this.menuItem2,
            this.AddModifierPlugIn,
            this.DeletePlugInMenuItem,
            this.MoveModifierUpMenuItem,
            this.MoveModifierDownMenuItem});
            this.PlugInMenu.Text = "Plug In";
            this.PlugInMenu.Popup += new System.EventHandler(this.PlugInMenu_Popup);
            // 
            // AddSpawnerMenuItem
            // 
            this.AddSpawnerMenuItem.Index = 0;
            this.AddSpawnerMenuItem.Text = "Set Creator";
            this.AddSpawnerMenuItem.Click += new System.EventHandler(this.AddSpawnerMenuItem_Click);
            // 
            // AddStomperMenuItem
            // 
            this.AddStomperMenuItem.Index = 1;
            this.AddStomperMenuItem.Text = "Set Killer";
            this.AddStomperMenuItem.Click += new System.EventHandler(this.AddStomperMenuItem_Click);
            // 
            // AddVisualizerMenuItem
            // 
            this.AddVisualizerMenuItem.Index = 2;
            this.AddVisualizerMenuItem.Text = "Set Renderer";
            this.AddVisualizerMenuItem.Click += new System.EventHandler(this.AddVisualizerMenuItem_Click);
            // 
            // SetTransformerMenuItem
            // 
            this.SetTransformerMenuItem.Index = 3;
            this.SetTransformerMenuItem.Text = "Set Translator";
            this.SetTransformerMenuItem.Click += new System.EventHandler(this.SetTransformerMenuItem_Click);
            // 
            // menuItem2
            // 
            this.menuItem2.Index = 4;
            this.menuItem2.Text = "-";
            // 
            // AddModifierPlugIn
            // 
            this.AddModifierPlugIn.Index = 5;
            this.AddModifierPlugIn.Text = "Add Modifier";
            this.AddModifierPlugIn.Click += new System.EventHandler(this.AddModifierPlugIn_Click);
            // 
            // DeletePlugInMenuItem
            // 
            this.DeletePlugInMenuItem.Index = 6;
            this.DeletePlugInMenuItem.Shortcut = System.Windows.Forms.Shortcut.Del;
            this.DeletePlugInMenuItem.Text = "Delete Modifier";
            this.DeletePlugInMenuItem.Click += new System.EventHandler(this.DeletePlugInMenuItem_Click);
            // 
            // MoveModifierUpMenuItem
            // 
            this.MoveModifierUpMenuItem.Index = 7;
            this.MoveModifierUpMenuItem.Text = "Move Modifier Up";
            this.MoveModifierUpMenuItem.Click += new System.EventHandler(this.MoveModifierUpMenuItem_Click);
            // 
            // MoveModifierDownMenuItem
            // 
            this.MoveModifierDownMenuItem.Index = 8;
            this.MoveModifierDownMenuItem.Text = "Move Modifier Down";
            this.MoveModifierDownMenuItem.Click += new System.EventHandler(this.MoveModifierDownMenuItem_Click);
            // 
            // SettingsMenu
            // 
            this.SettingsMenu.Index = 6;
            this.SettingsMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.BackgroundColorMenuItem,
            this.menuItem9,
            this.CubemapSphLightingMenuItem,
            this.menuItem8,
            this.RenderTimerMilisecondsMenuItem,
            this.menuItem6,
            this.ShowGridMenuItem,
            this.GridSettingsMenuItem,
            this.menuItem12,
            this.ShowBackgroundImageMenuItem,
            this.SetBackgroundImageMenuItem,
            this.menuItem10,
            this.ShowGroundPlaneMenuItem,
            this.ShowPropsMenuItem,
            this.menuItem15,
            this.ShowAxesMenuItem,
            this.ShowSelectedTransformMenuItem,
            this.menuItem13,
            this.EnableShadowsMenuItem,
            this.menuItem14,
            this.ShowBoundsMenuItem,
            this.menuItem11,
            this.EnableHeatMenuItem,
            this.EnableBloomMenuItem,
            this.EnableWireframeMenuItem,
            this.menuItem4,
            this.LightPrepassRendererMenuItem,
            this.ShowDebugLightMeshesMenuItem,
            this.menuItem18,
            this.SetShaderDirectoriesMenuItem,
            this.SetTextureDirectoriesMenuItem});
            this.SettingsMenu.Text = "Settings";
            // 
            // BackgroundColorMenuItem
            // 
            this.BackgroundColorMenuItem.Index = 0;
            this.BackgroundColorMenuItem.Text = "Background Color...";
            this.BackgroundColorMenuItem.Click += new System.EventHandler(this.BackgroundColorMenuItem_Click);
            // 
            // menuItem9
            // 
            this.menuItem9.Index = 1;
            this.menuItem9.Text = "-";
            // 
            // CubemapSphLightingMenuItem
            // 
            this.CubemapSphLightingMenuItem.Index = 2;
            this.CubemapSphLightingMenuItem.Text = "Cubemap Spherical Harmonic Lighting...";
            this.CubemapSphLightingMenuItem.Click += new System.EventHandler(this.CubemapSphLightingMenuItem_Click);
            // 
            // menuItem8
            // 
            this.menuItem8.Index = 3;
            this.menuItem8.Text = "-";
            // 
            // RenderTimerMilisecondsMenuItem
            // 
            this.RenderTimerMilisecondsMenuItem.Index = 4;
            this.RenderTimerMilisecondsMenuItem.Text = "Render Timer Milliseconds...";
            this.RenderTimerMilisecondsMenuItem.Click += new System.EventHandler(this.RenderTimerMilisecondsMenuItem_Click);
            // 
            // menuItem6
            // 
            this.menuItem6.Index = 5;
            this.menuItem6.Text = "-";
            // 
            // ShowGridMenuItem
            // 
            this.ShowGridMenuItem.Index = 6;
            this.ShowGridMenuItem.Text = "Show Grid";
            this.ShowGridMenuItem.Click += new System.EventHandler(this.ShowGridMenuItem_Click);
            // 
            // GridSettingsMenuItem
            // 
            this.GridSettingsMenuItem.Index = 7;
            this.GridSettingsMenuItem.Text = "Grid Settings...";
            this.GridSettingsMenuItem.Click += new System.EventHandler(this.GridSettingsMenuItem_Click);
            // 
            // menuItem12
            // 
            this.menuItem12.Index = 8;
            this.menuItem12.Text = "-";
            // 
            // ShowBackgroundImageMenuItem
            // 
            this.ShowBackgroundImageMenuItem.Index = 9;
            this.ShowBackgroundImageMenuItem.Text = "Show Background Image";
            this.ShowBackgroundImageMenuItem.Click += new System.EventHandler(this.ShowBackgroundImageMenuItem_Click);
            // 
            // SetBackgroundImageMenuItem
            // 
            this.SetBackgroundImageMenuItem.Index = 10;
            this.SetBackgroundImageMenuItem.Text = "Set Background Image...";
            this.SetBackgroundImageMenuItem.Click += new System.EventHandler(this.SetBackgroundImageMenuItem_Click);
            // 
            // menuItem10
            // 
            this.menuItem10.Index = 11;
            this.menuItem10.Text = "-";
            // 
            // ShowGroundPlaneMenuItem
            // 
            this.ShowGroundPlaneMenuItem.Index = 12;
            this.ShowGroundPlaneMenuItem.Text = "Show Terrain";
            this.ShowGroundPlaneMenuItem.Click += new System.EventHandler(this.ShowGroundPlaneMenuItem_Click);
            // 
            // ShowPropsMenuItem
            // 
            this.ShowPropsMenuItem.Index = 13;
            this.ShowPropsMenuItem.Text = "Show Props";
            this.ShowPropsMenuItem.Click += new System.EventHandler(this.ShowPropsMenuItem_Click);
            // 
            // menuItem15
            // 
            this.menuItem15.Index = 14;
            this.menuItem15.Text = "-";
            // 
            // ShowAxesMenuItem
            // 
            this.ShowAxesMenuItem.Index = 15;
            this.ShowAxesMenuItem.Text = "Show Axes";
            this.ShowAxesMenuItem.Click += new System.EventHandler(this.ShowAxesMenuItem_Click);
            // 
            // ShowSelectedTransformMenuItem
            // 
            this.ShowSelectedTransformMenuItem.Index = 16;
            this.ShowSelectedTransformMenuItem.Text = "Show Selected Transform";
            this.ShowSelectedTransformMenuItem.Click += new System.EventHandler(this.ShowSelectedTransformMenuItem_Click);
            // 
            // menuItem13
            // 
            this.menuItem13.Index = 17;
            this.menuItem13.Text = "-";
            // 
            // EnableShadowsMenuItem
            // 
            this.EnableShadowsMenuItem.Index = 18;
            this.EnableShadowsMenuItem.Text = "Enable Shadows";
            this.EnableShadowsMenuItem.Click += new System.EventHandler(this.EnableShadowsMenuItem_Click);
            // 
            // menuItem14
            // 
            this.menuItem14.Index = 19;
            this.menuItem14.Text = "-";
            // 
            // ShowBoundsMenuItem
            // 
            this.ShowBoundsMenuItem.Index = 20;
            this.ShowBoundsMenuItem.Text = "Show Bounds";
            this.ShowBoundsMenuItem.Click += new System.EventHandler(this.ShowBoundsMenuItem_Click);
            // 
            // menuItem11
            // 
            this.menuItem11.Index = 21;
            this.menuItem11.Text = "-";
            // 
            // EnableHeatMenuItem
            // 
            this.EnableHeatMenuItem.Index = 22;
            this.EnableHeatMenuItem.Text = "Enable Heat";
            this.EnableHeatMenuItem.Click += new System.EventHandler(this.EnableHeatMenuItem_Click);
            // 
            // EnableBloomMenuItem
            // 
            this.EnableBloomMenuItem.Index = 23;
            this.EnableBloomMenuItem.Text = "Enable Bloom";
            this.EnableBloomMenuItem.Click += new System.EventHandler(this.EnableBloomMenuItem_Click);
            // 
            // EnableWireframeMenuItem
            // 
            this.EnableWireframeMenuItem.Index = 24;
            this.EnableWireframeMenuItem.Text = "Enable Wireframe";
            this.EnableWireframeMenuItem.Click += new System.EventHandler(this.EnableWireframeMenuItem_Click);
            // 
            // menuItem4
            // 
            this.menuItem4.Index = 25;
            this.menuItem4.Text = "-";
            // 
            // LightPrepassRendererMenuItem
            // 
            this.LightPrepassRendererMenuItem.Index = 26;
            this.LightPrepassRendererMenuItem.Text = "Light Pre-pass Renderer";
            this.LightPrepassRendererMenuItem.Click += new System.EventHandler(this.LightPrepassRendererMenuItem_Click);
            // 
            // ShowDebugLightMeshesMenuItem
            // 
            this.ShowDebugLightMeshesMenuItem.Index = 27;
            this.ShowDebugLightMeshesMenuItem.Text = "Show Debug Light Meshes";
            this.ShowDebugLightMeshesMenuItem.Click += new System.EventHandler(this.ShowDebugLightMeshesMenuItem_Click);
            // 
            // menuItem18
            // 
            this.menuItem18.Index = 28;
            this.menuItem18.Text = "-";
            // 
            // SetShaderDirectoriesMenuItem
            // 
            this.SetShaderDirectoriesMenuItem.Index = 29;
            this.SetShaderDirectoriesMenuItem.Text = "Set Additional Shader Directories...";
            this.SetShaderDirectoriesMenuItem.Click += new System.EventHandler(this.SetShaderDirectoriesMenuItem_Click);
            // 
            // SetTextureDirectoriesMenuItem
            // 
            this.SetTextureDirectoriesMenuItem.Index = 30;
            this.SetTextureDirectoriesMenuItem.Text = "Set Additional Texture Directories...";
            this.SetTextureDirectoriesMenuItem.Click += new System.EventHandler(this.SetTextureDirectoriesMenuItem_Click);
            // 
            // SpawnerTreeView
            // 
            this.SpawnerTreeView.AllowDrop = true;
            this.SpawnerTreeView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.SpawnerTreeView.BackColor = System.Drawing.SystemColors.Window;
            this.SpawnerTreeView.CheckBoxes = true;
            this.SpawnerTreeView.ContextMenuStrip = this.EmitterPopUpMenuStrip;
            this.SpawnerTreeView.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawText;
            this.SpawnerTreeView.HideSelection = false;
            this.SpawnerTreeView.ImageIndex = 1;
            this.SpawnerTreeView.ImageList = this.TreeViewImageList;
            this.SpawnerTreeView.Location = new System.Drawing.Point(0, 24);
            this.SpawnerTreeView.Margin = new System.Windows.Forms.Padding(0);
            this.SpawnerTreeView.Name = "SpawnerTreeView";
            this.SpawnerTreeView.SelectedImageIndex = 1;
            this.SpawnerTreeView.Size = new System.Drawing.Size(210, 623);
            this.SpawnerTreeView.StateImageList = this.TreeViewImageList;
            this.SpawnerTreeView.TabIndex = 0;
            this.SpawnerTreeView.TabStop = false;
            this.SpawnerTreeView.AfterLabelEdit += new System.Windows.Forms.NodeLabelEditEventHandler(this.TreeView_AfterEdit);
            this.SpawnerTreeView.AfterCheck += new System.Windows.Forms.TreeViewEventHandler(this.SpawnerTreeView_AfterCheck);
            this.SpawnerTreeView.DrawNode += new System.Windows.Forms.DrawTreeNodeEventHandler(this.TreeView_DrawTreeNodeHighlightSelectedEvenWithoutFocus);
            this.SpawnerTreeView.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.TreeView_ItemDrag);
            this.SpawnerTreeView.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.TreeView_AfterSelect);
            this.SpawnerTreeView.DragDrop += new System.Windows.Forms.DragEventHandler(this.SpawnerTreeView_DragDrop);
            this.SpawnerTreeView.DragEnter += new System.Windows.Forms.DragEventHandler(this.SpawnerTreeView_DragEnter);
            this.SpawnerTreeView.DragOver += new System.Windows.Forms.DragEventHandler(this.SpawnerTreeView_DragEnter);
            this.SpawnerTreeView.MouseDown += new System.Windows.Forms.MouseEventHandler(this.TreeView_MouseDown);
            this.SpawnerTreeView.MouseMove += new System.Windows.Forms.MouseEventHandler(this.TreeView_MouseMove);
            // 
            // EmitterPopUpMenuStrip
            // 
            this.EmitterPopUpMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.NewEmitterPopUpMenuItem,
            this.CloseEmitterPopUpMenuItem,
            this.AddGroupPopupMenuItem,
            this.AddModelPopupMenuItem,
            this.PasteParticleGroupPopUpMenuItem});
            this.EmitterPopUpMenuStrip.Name = "EmitterPopUpMenuStrip";
            this.EmitterPopUpMenuStrip.Size = new System.Drawing.Size(145, 114);
            this.EmitterPopUpMenuStrip.Opened += new System.EventHandler(this.EmitterPopUpMenuStrip_Popup);
            // 
            // NewEmitterPopUpMenuItem
            // 
            this.NewEmitterPopUpMenuItem.Name = "NewEmitterPopUpMenuItem";
            this.NewEmitterPopUpMenuItem.Size = new System.Drawing.Size(144, 22);
            this.NewEmitterPopUpMenuItem.Text = "New Emitter";
            this.NewEmitterPopUpMenuItem.Click += new System.EventHandler(this.NewEmitterTreeVeiwPopUpMenuItem_Click);
            // 
            // CloseEmitterPopUpMenuItem
            // 
            this.CloseEmitterPopUpMenuItem.Enabled = false;
            this.CloseEmitterPopUpMenuItem.Name = "CloseEmitterPopUpMenuItem";
            this.CloseEmitterPopUpMenuItem.Size = new System.Drawing.Size(144, 22);
            this.CloseEmitterPopUpMenuItem.Text = "Close Emitter";
            this.CloseEmitterPopUpMenuItem.Click += new System.EventHandler(this.CloseEmitterTreeViewPopUpMenuItem_Click);
            // 
            // AddGroupPopupMenuItem
            // 
            this.AddGroupPopupMenuItem.Name = "AddGroupPopupMenuItem";
            this.AddGroupPopupMenuItem.Size = new System.Drawing.Size(144, 22);
            this.AddGroupPopupMenuItem.Text = "Add Group";
            this.AddGroupPopupMenuItem.Click += new System.EventHandler(this.AddParticleGroupTreeViewPopUpMenuItem_Click);
            // 
            // AddModelPopupMenuItem
            // 
            this.AddModelPopupMenuItem.Name = "AddModelPopupMenuItem";
            this.AddModelPopupMenuItem.Size = new System.Drawing.Size(144, 22);
            this.AddModelPopupMenuItem.Text = "Add Model";
            this.AddModelPopupMenuItem.Click += new System.EventHandler(this.AddModelPopupMenuItem_Click);
            // 
            // PasteParticleGroupPopUpMenuItem
            // 
            this.PasteParticleGroupPopUpMenuItem.Enabled = false;
            this.PasteParticleGroupPopUpMenuItem.Name = "PasteParticleGroupPopUpMenuItem";
            this.PasteParticleGroupPopUpMenuItem.Size = new System.Drawing.Size(144, 22);
            this.PasteParticleGroupPopUpMenuItem.Text = "Paste Group";
            this.PasteParticleGroupPopUpMenuItem.Click += new System.EventHandler(this.Paste_Renderable);
            // 
            // TreeViewImageList
            // 
            this.TreeViewImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("TreeViewImageList.ImageStream")));
            this.TreeViewImageList.TransparentColor = System.Drawing.Color.White;
            this.TreeViewImageList.Images.SetKeyName(0, "invisible.bmp");
            this.TreeViewImageList.Images.SetKeyName(1, "visible.bmp");
            this.TreeViewImageList.Images.SetKeyName(2, "");
            this.TreeViewImageList.Images.SetKeyName(3, "");
            this.TreeViewImageList.Images.SetKeyName(4, "ParticleGroup.bmp");
            this.TreeViewImageList.Images.SetKeyName(5, "Model.bmp");
            this.TreeViewImageList.Images.SetKeyName(6, "Spawner.bmp");
            this.TreeViewImageList.Images.SetKeyName(7, "");
            this.TreeViewImageList.Images.SetKeyName(8, "PrivateBuffer.bmp");
            this.TreeViewImageList.Images.SetKeyName(9, "PublicBuffer.bmp");
            this.TreeViewImageList.Images.SetKeyName(10, "PublicBufferCheckedOut.bmp");
            this.TreeViewImageList.Images.SetKeyName(11, "MissingPrivateBuffer.bmp");
            this.TreeViewImageList.Images.SetKeyName(12, "MissingPublicBuffer.bmp");
            this.TreeViewImageList.Images.SetKeyName(13, "");
            this.TreeViewImageList.Images.SetKeyName(14, "BufferPlugin.bmp");
            this.TreeViewImageList.Images.SetKeyName(15, "");
            this.TreeViewImageList.Images.SetKeyName(16, "");
            this.TreeViewImageList.Images.SetKeyName(17, "");
            this.TreeViewImageList.Images.SetKeyName(18, "");
            this.TreeViewImageList.Images.SetKeyName(19, "");
            this.TreeViewImageList.Images.SetKeyName(20, "");
            this.TreeViewImageList.Images.SetKeyName(21, "");
            this.TreeViewImageList.Images.SetKeyName(22, "");
            this.TreeViewImageList.Images.SetKeyName(23, "");
            this.TreeViewImageList.Images.SetKeyName(24, "LightSource.bmp");
            this.TreeViewImageList.Images.SetKeyName(25, "Curve.bmp");
            // 
            // ParticleGroupPopUpMenuStrip
            // 
            this.ParticleGroupPopUpMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.HideAllOtherGroupsMenuItem,
            this.AddParticlePopUpMenuItem,
            this.PasteSpawnerAndBufferPopUpMenuItem,
            this.PasteSpawnerToolStripMenuItem,
            this.AlwaysAwakePopUpMenuItem,
            this.toolStripSeparator11,
            this.CopyParticleGroupPopUpMenuItem,
            this.CutParticleGroupPopUpMenuItem,
            this.toolStripSeparator5,
            this.RenameParticleGroupPopupMenuItem,
            this.toolStripSeparator12,
            this.DeleteGroupPopupMenuItem});
            this.ParticleGroupPopUpMenuStrip.Name = "ParticleGroupPopUpMenuStrip";
            this.ParticleGroupPopUpMenuStrip.Size = new System.Drawing.Size(195, 220);
            this.ParticleGroupPopUpMenuStrip.Opening += new System.ComponentModel.CancelEventHandler(this.ParticleGroupPopUpMenuStrip_Opening);
            this.ParticleGroupPopUpMenuStrip.Opened += new System.EventHandler(this.ParticleGroupPopUpMenuStrip_Popup);
            // 
            // HideAllOtherGroupsMenuItem
            // 
            this.HideAllOtherGroupsMenuItem.Name = "HideAllOtherGroupsMenuItem";
            this.HideAllOtherGroupsMenuItem.Size = new System.Drawing.Size(194, 22);
            this.HideAllOtherGroupsMenuItem.Text = "Show Only This Object";
            this.HideAllOtherGroupsMenuItem.Click += new System.EventHandler(this.HideAllOthersMenuItem_Click);
            // 
            // AddParticlePopUpMenuItem
            // 
            this.AddParticlePopUpMenuItem.Enabled = false;
            this.AddParticlePopUpMenuItem.Name = "AddParticlePopUpMenuItem";
            this.AddParticlePopUpMenuItem.Size = new System.Drawing.Size(194, 22);
            this.AddParticlePopUpMenuItem.Text = "Add Particle";
            this.AddParticlePopUpMenuItem.Click += new System.EventHandler(this.AddParticleTreeViewPopUpMenuItem_Click);
            // 
            // PasteSpawnerAndBufferPopUpMenuItem
            // 
            this.PasteSpawnerAndBufferPopUpMenuItem.Enabled = false;
            this.PasteSpawnerAndBufferPopUpMenuItem.Name = "PasteSpawnerAndBufferPopUpMenuItem";
            this.PasteSpawnerAndBufferPopUpMenuItem.Size = new System.Drawing.Size(194, 22);
            this.PasteSpawnerAndBufferPopUpMenuItem.Text = "Paste Spawner+Buffer";
            this.PasteSpawnerAndBufferPopUpMenuItem.Click += new System.EventHandler(this.Paste_Spawner_And_Private_Buffer);
            // 
            // PasteSpawnerToolStripMenuItem
            // 
            this.PasteSpawnerToolStripMenuItem.Enabled = false;
            this.PasteSpawnerToolStripMenuItem.Name = "PasteSpawnerToolStripMenuItem";
            this.PasteSpawnerToolStripMenuItem.Size = new System.Drawing.Size(194, 22);
            this.PasteSpawnerToolStripMenuItem.Text = "Paste Spawner Only";
            this.PasteSpawnerToolStripMenuItem.Click += new System.EventHandler(this.Paste_Spawner);
            // 
            // AlwaysAwakePopUpMenuItem
            // 
            this.AlwaysAwakePopUpMenuItem.Enabled = false;
            this.AlwaysAwakePopUpMenuItem.Name = "AlwaysAwakePopUpMenuItem";
            this.AlwaysAwakePopUpMenuItem.Size = new System.Drawing.Size(194, 22);
            this.AlwaysAwakePopUpMenuItem.Text = "Always Awake";
            this.AlwaysAwakePopUpMenuItem.Click += new System.EventHandler(this.AlwaysAwakePopUpMenuItem_Click);
            // 
            // toolStripSeparator11
            // 
            this.toolStripSeparator11.Name = "toolStripSeparator11";
            this.toolStripSeparator11.Size = new System.Drawing.Size(191, 6);
            // 
            // CopyParticleGroupPopUpMenuItem
            // 
            this.CopyParticleGroupPopUpMenuItem.Name = "CopyParticleGroupPopUpMenuItem";
            this.CopyParticleGroupPopUpMenuItem.Size = new System.Drawing.Size(194, 22);
            this.CopyParticleGroupPopUpMenuItem.Text = "Copy Group";
            this.CopyParticleGroupPopUpMenuItem.Click += new System.EventHandler(this.Copy_Renderable);
            // 
            // CutParticleGroupPopUpMenuItem
            // 
            this.CutParticleGroupPopUpMenuItem.Name = "CutParticleGroupPopUpMenuItem";
            this.CutParticleGroupPopUpMenuItem.Size = new System.Drawing.Size(194, 22);
            this.CutParticleGroupPopUpMenuItem.Text = "Cut Group";
            this.CutParticleGroupPopUpMenuItem.Click += new System.EventHandler(this.Cut_Renderable);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(191, 6);
            // 
            // RenameParticleGroupPopupMenuItem
            // 
            this.RenameParticleGroupPopupMenuItem.Name = "RenameParticleGroupPopupMenuItem";
            this.RenameParticleGroupPopupMenuItem.Size = new System.Drawing.Size(194, 22);
            this.RenameParticleGroupPopupMenuItem.Text = "Rename";
            this.RenameParticleGroupPopupMenuItem.Click += new System.EventHandler(this.RenameTreeViewPopUpMenuItem_Click);
            // 
            // toolStripSeparator12
            // 
            this.toolStripSeparator12.Name = "toolStripSeparator12";
            this.toolStripSeparator12.Size = new System.Drawing.Size(191, 6);
            // 
            // DeleteGroupPopupMenuItem
            // 
            this.DeleteGroupPopupMenuItem.Name = "DeleteGroupPopupMenuItem";
            this.DeleteGroupPopupMenuItem.Size = new System.Drawing.Size(194, 22);
            this.DeleteGroupPopupMenuItem.Text = "Delete";
            this.DeleteGroupPopupMenuItem.Click += new System.EventHandler(this.DeleteRenderableTreeViewPopUpMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(151, 6);
            // 
            // toolStripSeparator10
            // 
            this.toolStripSeparator10.Name = "toolStripSeparator10";
            this.toolStripSeparator10.Size = new System.Drawing.Size(151, 6);
            // 
            // MainEditTreeViewPopUpMenu
            // 
            this.MainEditTreeViewPopUpMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.NewEmitterTreeVeiwPopUpMenuItem,
            this.CloseEmitterTreeViewPopUpMenuItem,
            this.menuItem17,
            this.DeleteGroupTreeViewPopupMenuItem,
            this.AddGroupTreeViewPopupMenuItem,
            this.menuItem5,
            this.DeleteModelTreeViewPopUpMenuItem,
            this.AddModelTreeViewPopupMenuItem,
            this.menuItem19,
            this.DeleteParticleTreeViewPopUpMenuItem,
            this.AddParticleTreeViewPopUpMenuItem,
            this.menuItem3,
            this.SetSpawnerTreeViewPopUpMenuItem,
            this.SetVisualizerTreeViewPopUpMenuItem,
            this.SetTransformerTreeViewPopUpMenuItem,
            this.SetStomperTreeViewPopUpMenuItem,
            this.menuItem1,
            this.AddModifierTreeViewPopUpMenuItem,
            this.DeleteModifierTreeViewPopUpMenuItem});
            this.MainEditTreeViewPopUpMenu.Popup += new System.EventHandler(this.SpawnerTreeViewPopUpMenu_Popup);
            // 
            // NewEmitterTreeVeiwPopUpMenuItem
            // 
            this.NewEmitterTreeVeiwPopUpMenuItem.Index = 0;
            this.NewEmitterTreeVeiwPopUpMenuItem.Text = "New Emitter";
            this.NewEmitterTreeVeiwPopUpMenuItem.Click += new System.EventHandler(this.NewEmitterTreeVeiwPopUpMenuItem_Click);
            // 
            // CloseEmitterTreeViewPopUpMenuItem
            // 
            this.CloseEmitterTreeViewPopUpMenuItem.Index = 1;
            this.CloseEmitterTreeViewPopUpMenuItem.Text = "Close Emitter";
            this.CloseEmitterTreeViewPopUpMenuItem.Click += new System.EventHandler(this.CloseEmitterTreeViewPopUpMenuItem_Click);
            // 
            // menuItem17
            // 
            this.menuItem17.Index = 2;
            this.menuItem17.Text = "-";
            // 
            // DeleteGroupTreeViewPopupMenuItem
            // 
            this.DeleteGroupTreeViewPopupMenuItem.Index = 3;
            this.DeleteGroupTreeViewPopupMenuItem.Text = "Delete Group";
            this.DeleteGroupTreeViewPopupMenuItem.Click += new System.EventHandler(this.DeleteRenderableTreeViewPopUpMenuItem_Click);
            // 
            // AddGroupTreeViewPopupMenuItem
            // 
            this.AddGroupTreeViewPopupMenuItem.Index = 4;
            this.AddGroupTreeViewPopupMenuItem.Text = "Add Group";
            this.AddGroupTreeViewPopupMenuItem.Click += new System.EventHandler(this.AddParticleGroupTreeViewPopUpMenuItem_Click);
            // 
            // menuItem5
            // 
            this.menuItem5.Index = 5;
            this.menuItem5.Text = "-";
            // 
            // DeleteModelTreeViewPopUpMenuItem
            // 
            this.DeleteModelTreeViewPopUpMenuItem.Index = 6;
            this.DeleteModelTreeViewPopUpMenuItem.Text = "Delete Model";
            this.DeleteModelTreeViewPopUpMenuItem.Click += new System.EventHandler(this.DeleteRenderableTreeViewPopUpMenuItem_Click);
            // 
            // AddModelTreeViewPopupMenuItem
            // 
            this.AddModelTreeViewPopupMenuItem.Index = 7;
            this.AddModelTreeViewPopupMenuItem.Text = "Add Model";
            this.AddModelTreeViewPopupMenuItem.Click += new System.EventHandler(this.AddModelPopupMenuItem_Click);
            // 
            // menuItem19
            // 
            this.menuItem19.Index = 8;
            this.menuItem19.Text = "-";
            // 
            // DeleteParticleTreeViewPopUpMenuItem
            // 
            this.DeleteParticleTreeViewPopUpMenuItem.Index = 9;
            this.DeleteParticleTreeViewPopUpMenuItem.Text = "Delete Particle";
            this.DeleteParticleTreeViewPopUpMenuItem.Click += new System.EventHandler(this.DeleteParticleTreeViewPopUpMenuItem_Click);
            // 
            // AddParticleTreeViewPopUpMenuItem
            // 
            this.AddParticleTreeViewPopUpMenuItem.Index = 10;
            this.AddParticleTreeViewPopUpMenuItem.Text = "Add Particle";
            this.AddParticleTreeViewPopUpMenuItem.Click += new System.EventHandler(this.AddParticleTreeViewPopUpMenuItem_Click);
            // 
            // menuItem3
            // 
            this.menuItem3.Index = 11;
            this.menuItem3.Text = "-";
            // 
            // SetSpawnerTreeViewPopUpMenuItem
            // 
            this.SetSpawnerTreeViewPopUpMenuItem.Index = 12;
            this.SetSpawnerTreeViewPopUpMenuItem.Text = "Set Creator";
            this.SetSpawnerTreeViewPopUpMenuItem.Click += new System.EventHandler(this.SetSpawnerTreeViewPopUpMenuItem_Click);
            // 
            // SetVisualizerTreeViewPopUpMenuItem
            // 
            this.SetVisualizerTreeViewPopUpMenuItem.Index = 13;
            this.SetVisualizerTreeViewPopUpMenuItem.Text = "Set Renderer";
            this.SetVisualizerTreeViewPopUpMenuItem.Click += new System.EventHandler(this.SetVisualizerTreeViewPopUpMenuItem_Click);
            // 
            // SetTransformerTreeViewPopUpMenuItem
            // 
            this.SetTransformerTreeViewPopUpMenuItem.Index = 14;
            this.SetTransformerTreeViewPopUpMenuItem.Text = "Set Translator";
            this.SetTransformerTreeViewPopUpMenuItem.Click += new System.EventHandler(this.SetTransformerTreeViewPopUpMenuItem_Click);
            // 
            // SetStomperTreeViewPopUpMenuItem
            // 
            this.SetStomperTreeViewPopUpMenuItem.Index = 15;
            this.SetStomperTreeViewPopUpMenuItem.Text = "Set Killer";
            this.SetStomperTreeViewPopUpMenuItem.Click += new System.EventHandler(this.SetStomperTreeViewPopUpMenuItem_Click);
            // 
            // menuItem1
            // 
            this.menuItem1.Index = 16;
            this.menuItem1.Text = "-";
            // 
            // AddModifierTreeViewPopUpMenuItem
            // 
            this.AddModifierTreeViewPopUpMenuItem.Index = 17;
            this.AddModifierTreeViewPopUpMenuItem.Text = "Add Modifier";
            this.AddModifierTreeViewPopUpMenuItem.Click += new System.EventHandler(this.AddModifierTreeViewPopUpMenuItem_Click);
            // 
            // DeleteModifierTreeViewPopUpMenuItem
            // 
            this.DeleteModifierTreeViewPopUpMenuItem.Index = 18;
            this.DeleteModifierTreeViewPopUpMenuItem.Text = "Delete Modifier";
            this.DeleteModifierTreeViewPopUpMenuItem.Click += new System.EventHandler(this.DeleteModifierTreeViewPopUpMenuItem_Click);
            // 
            // RenderPanel
            // 
            this.RenderPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.RenderPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.RenderPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.RenderPanel.Location = new System.Drawing.Point(0, 0);
            this.RenderPanel.Margin = new System.Windows.Forms.Padding(0);
            this.RenderPanel.Name = "RenderPanel";
            this.RenderPanel.Size = new System.Drawing.Size(753, 704);
            this.RenderPanel.TabIndex = 1;
            this.RenderPanel.SizeChanged += new System.EventHandler(this.RenderPanel_Resize);
            this.RenderPanel.Paint += new System.Windows.Forms.PaintEventHandler(this.RenderPanel_Paint);
            this.RenderPanel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.RenderPanel_MouseDown);
            this.RenderPanel.MouseEnter += new System.EventHandler(this.RenderPanel_MouseEnter);
            this.RenderPanel.MouseMove += new System.Windows.Forms.MouseEventHandler(this.RenderPanel_MouseMove);
            this.RenderPanel.MouseUp += new System.Windows.Forms.MouseEventHandler(this.RenderPanel_MouseUp);
            // 
            // RenderTimer
            // 
            this.RenderTimer.Interval = 20;
            this.RenderTimer.Tick += new System.EventHandler(this.RenderTimer_Tick);
            // 
            // ToolbarImageList
            // 
            this.ToolbarImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ToolbarImageList.ImageStream")));
            this.ToolbarImageList.TransparentColor = System.Drawing.Color.Transparent;
            this.ToolbarImageList.Images.SetKeyName(0, "");
            this.ToolbarImageList.Images.SetKeyName(1, "");
            this.ToolbarImageList.Images.SetKeyName(2, "");
            this.ToolbarImageList.Images.SetKeyName(3, "");
            // 
            // StatsTimer
            // 
            this.StatsTimer.Interval = 50;
            this.StatsTimer.Tick += new System.EventHandler(this.StatsTimer_Tick);
            // 
            // SpawnerPopUpMenuStrip
            // 
            this.SpawnerPopUpMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.HideAllOthersMenuItem,
            this.toolStripSeparator2,
            this.SetCreatorPopUpMenuItem,
            this.toolStripSeparator3,
            this.AddBufferToolStripMenuItem1,
            this.toolStripSeparator20,
            this.CopyParticlePopUpMenuItem,
            this.CutParticlePopUpMenuItem,
            this.toolStripSeparator6,
            this.RenameParticlePopUpMenuItem,
            this.toolStripSeparator9,
            this.DeleteParticlePopUpMenuItem});
            this.SpawnerPopUpMenuStrip.Name = "ParticlePopUpMenuStrip";
            this.SpawnerPopUpMenuStrip.ShowCheckMargin = true;
            this.SpawnerPopUpMenuStrip.ShowImageMargin = false;
            this.SpawnerPopUpMenuStrip.Size = new System.Drawing.Size(199, 188);
            this.SpawnerPopUpMenuStrip.Opened += new System.EventHandler(this.ParticlePopUpMenuStrip_Popup);
            // 
            // HideAllOthersMenuItem
            // 
            this.HideAllOthersMenuItem.Name = "HideAllOthersMenuItem";
            this.HideAllOthersMenuItem.Size = new System.Drawing.Size(198, 22);
            this.HideAllOthersMenuItem.Text = "Show Only This Particle";
            this.HideAllOthersMenuItem.Click += new System.EventHandler(this.HideAllOthersMenuItem_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(195, 6);
            // 
            // SetCreatorPopUpMenuItem
            // 
            this.SetCreatorPopUpMenuItem.Name = "SetCreatorPopUpMenuItem";
            this.SetCreatorPopUpMenuItem.Size = new System.Drawing.Size(198, 22);
            this.SetCreatorPopUpMenuItem.Text = "Set Creator";
            this.SetCreatorPopUpMenuItem.Click += new System.EventHandler(this.SetSpawnerTreeViewPopUpMenuItem_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(195, 6);
            this.toolStripSeparator3.Click += new System.EventHandler(this.toolStripSeparator3_Click);
            // 
            // AddBufferToolStripMenuItem1
            // 
            this.AddBufferToolStripMenuItem1.Name = "AddBufferToolStripMenuItem1";
            this.AddBufferToolStripMenuItem1.Size = new System.Drawing.Size(198, 22);
            this.AddBufferToolStripMenuItem1.Text = "Add Buffer";
            this.AddBufferToolStripMenuItem1.Click += new System.EventHandler(this.AddBufferToolStripMenuItem1_Click);
            // 
            // toolStripSeparator20
            // 
            this.toolStripSeparator20.Name = "toolStripSeparator20";
            this.toolStripSeparator20.Size = new System.Drawing.Size(195, 6);
            // 
            // CopyParticlePopUpMenuItem
            // 
            this.CopyParticlePopUpMenuItem.Name = "CopyParticlePopUpMenuItem";
            this.CopyParticlePopUpMenuItem.Size = new System.Drawing.Size(198, 22);
            this.CopyParticlePopUpMenuItem.Text = "Copy Spawner";
            this.CopyParticlePopUpMenuItem.Click += new System.EventHandler(this.Copy_Spawner);
            // 
            // CutParticlePopUpMenuItem
            // 
            this.CutParticlePopUpMenuItem.Name = "CutParticlePopUpMenuItem";
            this.CutParticlePopUpMenuItem.Size = new System.Drawing.Size(198, 22);
            this.CutParticlePopUpMenuItem.Text = "Cut Spawner";
            this.CutParticlePopUpMenuItem.Click += new System.EventHandler(this.Cut_Spawner);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(195, 6);
            // 
            // RenameParticlePopUpMenuItem
            // 
            this.RenameParticlePopUpMenuItem.Name = "RenameParticlePopUpMenuItem";
            this.RenameParticlePopUpMenuItem.Size = new System.Drawing.Size(198, 22);
            this.RenameParticlePopUpMenuItem.Text = "Rename";
            this.RenameParticlePopUpMenuItem.Click += new System.EventHandler(this.RenameTreeViewPopUpMenuItem_Click);
            // 
            // toolStripSeparator9
            // 
            this.toolStripSeparator9.Name = "toolStripSeparator9";
            this.toolStripSeparator9.Size = new System.Drawing.Size(195, 6);
            // 
            // DeleteParticlePopUpMenuItem
            // 
            this.DeleteParticlePopUpMenuItem.Name = "DeleteParticlePopUpMenuItem";
            this.DeleteParticlePopUpMenuItem.Size = new System.Drawing.Size(198, 22);
            this.DeleteParticlePopUpMenuItem.Text = "Delete";
            this.DeleteParticlePopUpMenuItem.Click += new System.EventHandler(this.DeleteParticleTreeViewPopUpMenuItem_Click);
            // 
            // UniquePluginPopUpMenuStrip
            // 
            this.UniquePluginPopUpMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.SetUniquePluginPopUpMenuItem,
            this.CopyUniquePluginPopUpMenuItem});
            this.UniquePluginPopUpMenuStrip.Name = "UniquePluginPopUpMenuStrip";
            this.UniquePluginPopUpMenuStrip.ShowImageMargin = false;
            this.UniquePluginPopUpMenuStrip.Size = new System.Drawing.Size(115, 48);
            this.UniquePluginPopUpMenuStrip.Opened += new System.EventHandler(this.UniquePluginPopUpMenuStrip_Popup);
            // 
            // SetUniquePluginPopUpMenuItem
            // 
            this.SetUniquePluginPopUpMenuItem.Name = "SetUniquePluginPopUpMenuItem";
            this.SetUniquePluginPopUpMenuItem.Size = new System.Drawing.Size(114, 22);
            this.SetUniquePluginPopUpMenuItem.Text = "Set Plugin";
            // 
            // CopyUniquePluginPopUpMenuItem
            // 
            this.CopyUniquePluginPopUpMenuItem.Name = "CopyUniquePluginPopUpMenuItem";
            this.CopyUniquePluginPopUpMenuItem.Size = new System.Drawing.Size(114, 22);
            this.CopyUniquePluginPopUpMenuItem.Text = "Copy Plugin";
            this.CopyUniquePluginPopUpMenuItem.Click += new System.EventHandler(this.Copy_Plugin);
            // 
            // ModifierPluginPopUpMenuStrip
            // 
            this.ModifierPluginPopUpMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.CopyModifierPluginPopUpMenuItem,
            this.CutModifierPluginPopUpMenuItem,
            this.toolStripSeparator8,
            this.DeleteModifierPluginPopUpMenuItem});
            this.ModifierPluginPopUpMenuStrip.Name = "ModifierPluginPopUpMenuStrip";
            this.ModifierPluginPopUpMenuStrip.ShowImageMargin = false;
            this.ModifierPluginPopUpMenuStrip.Size = new System.Drawing.Size(115, 76);
            // 
            // CopyModifierPluginPopUpMenuItem
            // 
            this.CopyModifierPluginPopUpMenuItem.Name = "CopyModifierPluginPopUpMenuItem";
            this.CopyModifierPluginPopUpMenuItem.Size = new System.Drawing.Size(114, 22);
            this.CopyModifierPluginPopUpMenuItem.Text = "Copy Plugin";
            this.CopyModifierPluginPopUpMenuItem.Click += new System.EventHandler(this.Copy_Plugin);
            // 
            // CutModifierPluginPopUpMenuItem
            // 
            this.CutModifierPluginPopUpMenuItem.Name = "CutModifierPluginPopUpMenuItem";
            this.CutModifierPluginPopUpMenuItem.Size = new System.Drawing.Size(114, 22);
            this.CutModifierPluginPopUpMenuItem.Text = "Cut Plugin";
            this.CutModifierPluginPopUpMenuItem.Click += new System.EventHandler(this.Cut_Plugin);
            // 
            // toolStripSeparator8
            // 
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            this.toolStripSeparator8.Size = new System.Drawing.Size(111, 6);
            // 
            // DeleteModifierPluginPopUpMenuItem
            // 
            this.DeleteModifierPluginPopUpMenuItem.Name = "DeleteModifierPluginPopUpMenuItem";
            this.DeleteModifierPluginPopUpMenuItem.Size = new System.Drawing.Size(114, 22);
            this.DeleteModifierPluginPopUpMenuItem.Text = "Delete";
            this.DeleteModifierPluginPopUpMenuItem.Click += new System.EventHandler(this.DeleteModifierTreeViewPopUpMenuItem_Click);
            // 
            // AutoSaveTimer
            // 
            this.AutoSaveTimer.Interval = 60000;
            this.AutoSaveTimer.Tick += new System.EventHandler(this.AutoSaveTimer_Tick);
            // 
            // ModelPopUpMenuStrip
            // 
            this.ModelPopUpMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem1,
            this.toolStripMenuItem4,
            this.toolStripSeparator7,
            this.toolStripMenuItem5,
            this.toolStripMenuItem6,
            this.toolStripSeparator13,
            this.toolStripMenuItem7,
            this.toolStripSeparator14,
            this.toolStripMenuItem8});
            this.ModelPopUpMenuStrip.Name = "ParticleGroupPopUpMenuStrip";
            this.ModelPopUpMenuStrip.Size = new System.Drawing.Size(195, 154);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(194, 22);
            this.toolStripMenuItem1.Text = "Show Only This Object";
            this.toolStripMenuItem1.Click += new System.EventHandler(this.HideAllOthersMenuItem_Click);
            // 
            // toolStripMenuItem4
            // 
            this.toolStripMenuItem4.Enabled = false;
            this.toolStripMenuItem4.Name = "toolStripMenuItem4";
            this.toolStripMenuItem4.Size = new System.Drawing.Size(194, 22);
            this.toolStripMenuItem4.Text = "Always Awake";
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            this.toolStripSeparator7.Size = new System.Drawing.Size(191, 6);
            // 
            // toolStripMenuItem5
            // 
            this.toolStripMenuItem5.Name = "toolStripMenuItem5";
            this.toolStripMenuItem5.Size = new System.Drawing.Size(194, 22);
            this.toolStripMenuItem5.Text = "Copy Model";
            this.toolStripMenuItem5.Click += new System.EventHandler(this.Copy_Renderable);
            // 
            // toolStripMenuItem6
            // 
            this.toolStripMenuItem6.Name = "toolStripMenuItem6";
            this.toolStripMenuItem6.Size = new System.Drawing.Size(194, 22);
            this.toolStripMenuItem6.Text = "Cut Model";
            this.toolStripMenuItem6.Click += new System.EventHandler(this.Cut_Renderable);
            // 
            // toolStripSeparator13
            // 
            this.toolStripSeparator13.Name = "toolStripSeparator13";
            this.toolStripSeparator13.Size = new System.Drawing.Size(191, 6);
            // 
            // toolStripMenuItem7
            // 
            this.toolStripMenuItem7.Name = "toolStripMenuItem7";
            this.toolStripMenuItem7.Size = new System.Drawing.Size(194, 22);
            this.toolStripMenuItem7.Text = "Rename";
            this.toolStripMenuItem7.Click += new System.EventHandler(this.RenameTreeViewPopUpMenuItem_Click);
            // 
            // toolStripSeparator14
            // 
            this.toolStripSeparator14.Name = "toolStripSeparator14";
            this.toolStripSeparator14.Size = new System.Drawing.Size(191, 6);
            // 
            // toolStripMenuItem8
            // 
            this.toolStripMenuItem8.Name = "toolStripMenuItem8";
            this.toolStripMenuItem8.Size = new System.Drawing.Size(194, 22);
            this.toolStripMenuItem8.Text = "Delete";
            this.toolStripMenuItem8.Click += new System.EventHandler(this.DeleteRenderableTreeViewPopUpMenuItem_Click);
            // 
            // TreeRenderSplitContainer
            // 
            this.TreeRenderSplitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TreeRenderSplitContainer.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.TreeRenderSplitContainer.Location = new System.Drawing.Point(0, 0);
            this.TreeRenderSplitContainer.Margin = new System.Windows.Forms.Padding(0);
            this.TreeRenderSplitContainer.Name = "TreeRenderSplitContainer";
            // 
            // TreeRenderSplitContainer.Panel1
            // 
            this.TreeRenderSplitContainer.Panel1.Controls.Add(this.SpawnerBufferSplitContainer);
            this.TreeRenderSplitContainer.Panel1.Controls.Add(this.StatsPanel);
            this.TreeRenderSplitContainer.Panel1.Paint += new System.Windows.Forms.PaintEventHandler(this.splitContainer1_Panel1_Paint);
            // 
            // TreeRenderSplitContainer.Panel2
            // 
            this.TreeRenderSplitContainer.Panel2.Controls.Add(this.RenderPanel);
            this.TreeRenderSplitContainer.Size = new System.Drawing.Size(1186, 704);
            this.TreeRenderSplitContainer.SplitterDistance = 429;
            this.TreeRenderSplitContainer.TabIndex = 9;
            // 
            // SpawnerBufferSplitContainer
            // 
            this.SpawnerBufferSplitContainer.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.SpawnerBufferSplitContainer.Location = new System.Drawing.Point(3, 9);
            this.SpawnerBufferSplitContainer.Margin = new System.Windows.Forms.Padding(0);
            this.SpawnerBufferSplitContainer.Name = "SpawnerBufferSplitContainer";
            // 
            // SpawnerBufferSplitContainer.Panel1
            // 
            this.SpawnerBufferSplitContainer.Panel1.Controls.Add(this.label2);
            this.SpawnerBufferSplitContainer.Panel1.Controls.Add(this.SpawnerTreeView);
            // 
            // SpawnerBufferSplitContainer.Panel2
            // 
            this.SpawnerBufferSplitContainer.Panel2.Controls.Add(this.BufferSplitContainer);
            this.SpawnerBufferSplitContainer.Size = new System.Drawing.Size(423, 647);
            this.SpawnerBufferSplitContainer.SplitterDistance = 210;
            this.SpawnerBufferSplitContainer.TabIndex = 12;
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(58, 5);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(96, 13);
            this.label2.TabIndex = 11;
            this.label2.Text = "Emitters/Spawners";
            // 
            // BufferSplitContainer
            // 
            this.BufferSplitContainer.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.BufferSplitContainer.Location = new System.Drawing.Point(1, 0);
            this.BufferSplitContainer.Margin = new System.Windows.Forms.Padding(0);
            this.BufferSplitContainer.Name = "BufferSplitContainer";
            this.BufferSplitContainer.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // BufferSplitContainer.Panel1
            // 
            this.BufferSplitContainer.Panel1.Controls.Add(this.label1);
            this.BufferSplitContainer.Panel1.Controls.Add(this.PrivateBufferTreeView);
            // 
            // BufferSplitContainer.Panel2
            // 
            this.BufferSplitContainer.Panel2.Controls.Add(this.PublicFilterBox);
            this.BufferSplitContainer.Panel2.Controls.Add(this.label3);
            this.BufferSplitContainer.Panel2.Controls.Add(this.PublicBufferTreeView);
            this.BufferSplitContainer.Size = new System.Drawing.Size(211, 647);
            this.BufferSplitContainer.SplitterDistance = 305;
            this.BufferSplitContainer.TabIndex = 12;
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(69, 5);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(76, 13);
            this.label1.TabIndex = 10;
            this.label1.Text = "Private Buffers";
            this.label1.Click += new System.EventHandler(this.label1_Click);
            // 
            // PrivateBufferTreeView
            // 
            this.PrivateBufferTreeView.AllowDrop = true;
            this.PrivateBufferTreeView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.PrivateBufferTreeView.BackColor = System.Drawing.SystemColors.Window;
            this.PrivateBufferTreeView.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawText;
            this.PrivateBufferTreeView.HideSelection = false;
            this.PrivateBufferTreeView.ImageIndex = 1;
            this.PrivateBufferTreeView.ImageList = this.TreeViewImageList;
            this.PrivateBufferTreeView.Location = new System.Drawing.Point(0, 24);
            this.PrivateBufferTreeView.Margin = new System.Windows.Forms.Padding(0);
            this.PrivateBufferTreeView.Name = "PrivateBufferTreeView";
            this.PrivateBufferTreeView.SelectedImageIndex = 1;
            this.PrivateBufferTreeView.Size = new System.Drawing.Size(208, 281);
            this.PrivateBufferTreeView.StateImageList = this.TreeViewImageList;
            this.PrivateBufferTreeView.TabIndex = 1;
            this.PrivateBufferTreeView.TabStop = false;
            this.PrivateBufferTreeView.AfterLabelEdit += new System.Windows.Forms.NodeLabelEditEventHandler(this.TreeView_AfterEdit);
            this.PrivateBufferTreeView.DrawNode += new System.Windows.Forms.DrawTreeNodeEventHandler(this.TreeView_DrawTreeNodeHighlightSelectedEvenWithoutFocus);
            this.PrivateBufferTreeView.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.TreeView_ItemDrag);
            this.PrivateBufferTreeView.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.TreeView_AfterSelect);
            this.PrivateBufferTreeView.DragDrop += new System.Windows.Forms.DragEventHandler(this.PrivateBufferTreeView_DragDrop);
            this.PrivateBufferTreeView.DragEnter += new System.Windows.Forms.DragEventHandler(this.BufferTreeView_DragEnter);
            this.PrivateBufferTreeView.DragOver += new System.Windows.Forms.DragEventHandler(this.BufferTreeView_DragEnter);
            this.PrivateBufferTreeView.MouseDown += new System.Windows.Forms.MouseEventHandler(this.TreeView_MouseDown);
            this.PrivateBufferTreeView.MouseMove += new System.Windows.Forms.MouseEventHandler(this.TreeView_MouseMove);
            // 
            // PublicFilterBox
            // 
            this.PublicFilterBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.PublicFilterBox.Location = new System.Drawing.Point(0, 24);
            this.PublicFilterBox.Name = "PublicFilterBox";
            this.PublicFilterBox.Size = new System.Drawing.Size(208, 20);
            this.PublicFilterBox.TabIndex = 14;
            this.PublicFilterBox.TextChanged += new System.EventHandler(this.PublicFilterBox_TextChanged);
            // 
            // label3
            // 
            this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(69, 6);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(70, 13);
            this.label3.TabIndex = 13;
            this.label3.Text = "Public Library";
            this.label3.Click += new System.EventHandler(this.label3_Click);
            // 
            // PublicBufferTreeView
            // 
            this.PublicBufferTreeView.AllowDrop = true;
            this.PublicBufferTreeView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.PublicBufferTreeView.BackColor = System.Drawing.SystemColors.Window;
            this.PublicBufferTreeView.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawText;
            this.PublicBufferTreeView.HideSelection = false;
            this.PublicBufferTreeView.ImageIndex = 1;
            this.PublicBufferTreeView.ImageList = this.TreeViewImageList;
            this.PublicBufferTreeView.Location = new System.Drawing.Point(0, 47);
            this.PublicBufferTreeView.Margin = new System.Windows.Forms.Padding(0);
            this.PublicBufferTreeView.Name = "PublicBufferTreeView";
            this.PublicBufferTreeView.SelectedImageIndex = 1;
            this.PublicBufferTreeView.Size = new System.Drawing.Size(208, 291);
            this.PublicBufferTreeView.StateImageList = this.TreeViewImageList;
            this.PublicBufferTreeView.TabIndex = 12;
            this.PublicBufferTreeView.TabStop = false;
            this.PublicBufferTreeView.AfterLabelEdit += new System.Windows.Forms.NodeLabelEditEventHandler(this.TreeView_AfterEdit);
            this.PublicBufferTreeView.DrawNode += new System.Windows.Forms.DrawTreeNodeEventHandler(this.TreeView_DrawTreeNodeHighlightSelectedEvenWithoutFocus);
            this.PublicBufferTreeView.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.TreeView_ItemDrag);
            this.PublicBufferTreeView.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.TreeView_AfterSelect);
            this.PublicBufferTreeView.DragDrop += new System.Windows.Forms.DragEventHandler(this.PublicBufferTreeView_DragDrop);
            this.PublicBufferTreeView.DragEnter += new System.Windows.Forms.DragEventHandler(this.BufferTreeView_DragEnter);
            this.PublicBufferTreeView.DragOver += new System.Windows.Forms.DragEventHandler(this.BufferTreeView_DragEnter);
            this.PublicBufferTreeView.MouseDown += new System.Windows.Forms.MouseEventHandler(this.TreeView_MouseDown);
            this.PublicBufferTreeView.MouseMove += new System.Windows.Forms.MouseEventHandler(this.TreeView_MouseMove);
            // 
            // StatsPanel
            // 
            this.StatsPanel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.StatsPanel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.StatsPanel.Controls.Add(this.ParticleStatsLabel);
            this.StatsPanel.Controls.Add(this.GroupCountLabel);
            this.StatsPanel.Controls.Add(this.ParticleCountLabel);
            this.StatsPanel.Controls.Add(this.EmitterCountLabel);
            this.StatsPanel.Location = new System.Drawing.Point(3, 659);
            this.StatsPanel.Name = "StatsPanel";
            this.StatsPanel.Size = new System.Drawing.Size(423, 45);
            this.StatsPanel.TabIndex = 9;
            // 
            // ParticleStatsLabel
            // 
            this.ParticleStatsLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.ParticleStatsLabel.Location = new System.Drawing.Point(118, 23);
            this.ParticleStatsLabel.Name = "ParticleStatsLabel";
            this.ParticleStatsLabel.Size = new System.Drawing.Size(298, 18);
            this.ParticleStatsLabel.TabIndex = 3;
            this.ParticleStatsLabel.Text = "Scene: 0";
            this.ParticleStatsLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // GroupCountLabel
            // 
            this.GroupCountLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.GroupCountLabel.Location = new System.Drawing.Point(118, 4);
            this.GroupCountLabel.Name = "GroupCountLabel";
            this.GroupCountLabel.Size = new System.Drawing.Size(298, 16);
            this.GroupCountLabel.TabIndex = 6;
            this.GroupCountLabel.Text = "Group: 0";
            this.GroupCountLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // ParticleCountLabel
            // 
            this.ParticleCountLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.ParticleCountLabel.Location = new System.Drawing.Point(1, 4);
            this.ParticleCountLabel.Name = "ParticleCountLabel";
            this.ParticleCountLabel.Size = new System.Drawing.Size(111, 16);
            this.ParticleCountLabel.TabIndex = 7;
            this.ParticleCountLabel.Text = "Particle: 0";
            this.ParticleCountLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // EmitterCountLabel
            // 
            this.EmitterCountLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.EmitterCountLabel.Location = new System.Drawing.Point(1, 23);
            this.EmitterCountLabel.Name = "EmitterCountLabel";
            this.EmitterCountLabel.Size = new System.Drawing.Size(111, 18);
            this.EmitterCountLabel.TabIndex = 5;
            this.EmitterCountLabel.Text = "Emitter: 0";
            this.EmitterCountLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // BufferPopupMenuStrip
            // 
            this.BufferPopupMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.addBufferToolStripMenuItem,
            this.AddModifierToolstripMenuItem,
            this.toolStripSeparator15,
            this.SetVisualizerPopupMenuItem,
            this.SetTransformerPopupMenuItem,
            this.SetStomperPopupMenuItem,
            this.toolStripSeparator16,
            this.PastePluginPopUpMenuItem,
            this.toolStripSeparator17,
            this.CopyBufferToolstripMenuItem,
            this.CutBufferToolstripMenuItem,
            this.PasteBufferToolStripMenuItem,
            this.toolStripSeparator18,
            this.RenameBufferPopupMenuItem,
            this.toolStripSeparator19,
            this.DeleteBufferPopupMenuItem});
            this.BufferPopupMenuStrip.Name = "ParticlePopUpMenuStrip";
            this.BufferPopupMenuStrip.ShowCheckMargin = true;
            this.BufferPopupMenuStrip.ShowImageMargin = false;
            this.BufferPopupMenuStrip.Size = new System.Drawing.Size(147, 276);
            this.BufferPopupMenuStrip.Opened += new System.EventHandler(this.BufferPopupMenuStrip_Opened);
            // 
            // addBufferToolStripMenuItem
            // 
            this.addBufferToolStripMenuItem.Name = "addBufferToolStripMenuItem";
            this.addBufferToolStripMenuItem.Size = new System.Drawing.Size(146, 22);
            this.addBufferToolStripMenuItem.Text = "Add Buffer";
            this.addBufferToolStripMenuItem.Click += new System.EventHandler(this.AddBufferToolStripMenuItem1_Click);
            // 
            // AddModifierToolstripMenuItem
            // 
            this.AddModifierToolstripMenuItem.Name = "AddModifierToolstripMenuItem";
            this.AddModifierToolstripMenuItem.Size = new System.Drawing.Size(146, 22);
            this.AddModifierToolstripMenuItem.Text = "Add Modifier";
            this.AddModifierToolstripMenuItem.Click += new System.EventHandler(this.AddModifierTreeViewPopUpMenuItem_Click);
            // 
            // toolStripSeparator15
            // 
            this.toolStripSeparator15.Name = "toolStripSeparator15";
            this.toolStripSeparator15.Size = new System.Drawing.Size(143, 6);
            // 
            // SetVisualizerPopupMenuItem
            // 
            this.SetVisualizerPopupMenuItem.Name = "SetVisualizerPopupMenuItem";
            this.SetVisualizerPopupMenuItem.Size = new System.Drawing.Size(146, 22);
            this.SetVisualizerPopupMenuItem.Text = "Set Renderer";
            this.SetVisualizerPopupMenuItem.Click += new System.EventHandler(this.SetVisualizerTreeViewPopUpMenuItem_Click);
            // 
            // SetTransformerPopupMenuItem
            // 
            this.SetTransformerPopupMenuItem.Name = "SetTransformerPopupMenuItem";
            this.SetTransformerPopupMenuItem.Size = new System.Drawing.Size(146, 22);
            this.SetTransformerPopupMenuItem.Text = "Set Translator";
            this.SetTransformerPopupMenuItem.Click += new System.EventHandler(this.SetTransformerTreeViewPopUpMenuItem_Click);
            // 
            // SetStomperPopupMenuItem
            // 
            this.SetStomperPopupMenuItem.Name = "SetStomperPopupMenuItem";
            this.SetStomperPopupMenuItem.Size = new System.Drawing.Size(146, 22);
            this.SetStomperPopupMenuItem.Text = "Set Killer";
            this.SetStomperPopupMenuItem.Click += new System.EventHandler(this.SetStomperTreeViewPopUpMenuItem_Click);
            // 
            // toolStripSeparator16
            // 
            this.toolStripSeparator16.Name = "toolStripSeparator16";
            this.toolStripSeparator16.Size = new System.Drawing.Size(143, 6);
            // 
            // PastePluginPopUpMenuItem
            // 
            this.PastePluginPopUpMenuItem.Name = "PastePluginPopUpMenuItem";
            this.PastePluginPopUpMenuItem.Size = new System.Drawing.Size(146, 22);
            this.PastePluginPopUpMenuItem.Text = "Paste Plugin";
            this.PastePluginPopUpMenuItem.Click += new System.EventHandler(this.Paste_Plugin);
            // 
            // toolStripSeparator17
            // 
            this.toolStripSeparator17.Name = "toolStripSeparator17";
            this.toolStripSeparator17.Size = new System.Drawing.Size(143, 6);
            // 
            // CopyBufferToolstripMenuItem
            // 
            this.CopyBufferToolstripMenuItem.Name = "CopyBufferToolstripMenuItem";
            this.CopyBufferToolstripMenuItem.Size = new System.Drawing.Size(146, 22);
            this.CopyBufferToolstripMenuItem.Text = "Copy Buffer";
            this.CopyBufferToolstripMenuItem.Click += new System.EventHandler(this.Copy_Buffer);
            // 
            // CutBufferToolstripMenuItem
            // 
            this.CutBufferToolstripMenuItem.Name = "CutBufferToolstripMenuItem";
            this.CutBufferToolstripMenuItem.Size = new System.Drawing.Size(146, 22);
            this.CutBufferToolstripMenuItem.Text = "Cut Buffer";
            this.CutBufferToolstripMenuItem.Click += new System.EventHandler(this.Cut_Buffer);
            // 
            // PasteBufferToolStripMenuItem
            // 
            this.PasteBufferToolStripMenuItem.Name = "PasteBufferToolStripMenuItem";
            this.PasteBufferToolStripMenuItem.Size = new System.Drawing.Size(146, 22);
            this.PasteBufferToolStripMenuItem.Text = "Paste Buffer";
            this.PasteBufferToolStripMenuItem.Click += new System.EventHandler(this.Paste_Buffer);
            // 
            // toolStripSeparator18
            // 
            this.toolStripSeparator18.Name = "toolStripSeparator18";
            this.toolStripSeparator18.Size = new System.Drawing.Size(143, 6);
            // 
            // RenameBufferPopupMenuItem
            // 
            this.RenameBufferPopupMenuItem.Name = "RenameBufferPopupMenuItem";
            this.RenameBufferPopupMenuItem.Size = new System.Drawing.Size(146, 22);
            this.RenameBufferPopupMenuItem.Text = "Rename";
            this.RenameBufferPopupMenuItem.Click += new System.EventHandler(this.RenameTreeViewPopUpMenuItem_Click);
            // 
            // toolStripSeparator19
            // 
            this.toolStripSeparator19.Name = "toolStripSeparator19";
            this.toolStripSeparator19.Size = new System.Drawing.Size(143, 6);
            // 
            // DeleteBufferPopupMenuItem
            // 
            this.DeleteBufferPopupMenuItem.Name = "DeleteBufferPopupMenuItem";
            this.DeleteBufferPopupMenuItem.Size = new System.Drawing.Size(146, 22);
            this.DeleteBufferPopupMenuItem.Text = "Delete";
            this.DeleteBufferPopupMenuItem.Click += new System.EventHandler(this.DeleteParticleBufferMenuItem_Click);
            // 
            // BufferNamePopupMenuStrip
            // 
            this.BufferNamePopupMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.AddBufferNameMenuItem,
            this.toolStripSeparator4,
            this.CopyBufferNameMenuItem,
            this.PasteBufferNameMenuItem,
            this.toolStripSeparator22,
            this.RenameBufferNameMenuItem});
            this.BufferNamePopupMenuStrip.Name = "ParticlePopUpMenuStrip";
            this.BufferNamePopupMenuStrip.ShowCheckMargin = true;
            this.BufferNamePopupMenuStrip.ShowImageMargin = false;
            this.BufferNamePopupMenuStrip.Size = new System.Drawing.Size(138, 104);
            // 
            // AddBufferNameMenuItem
            // 
            this.AddBufferNameMenuItem.Name = "AddBufferNameMenuItem";
            this.AddBufferNameMenuItem.Size = new System.Drawing.Size(137, 22);
            this.AddBufferNameMenuItem.Text = "Add Buffer";
            this.AddBufferNameMenuItem.Click += new System.EventHandler(this.AddBufferNameMenuItem_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(134, 6);
            // 
            // CopyBufferNameMenuItem
            // 
            this.CopyBufferNameMenuItem.Name = "CopyBufferNameMenuItem";
            this.CopyBufferNameMenuItem.Size = new System.Drawing.Size(137, 22);
            this.CopyBufferNameMenuItem.Text = "Copy Buffer";
            this.CopyBufferNameMenuItem.Click += new System.EventHandler(this.CopyBufferNameMenuItem_Click);
            // 
            // PasteBufferNameMenuItem
            // 
            this.PasteBufferNameMenuItem.Name = "PasteBufferNameMenuItem";
            this.PasteBufferNameMenuItem.Size = new System.Drawing.Size(137, 22);
            this.PasteBufferNameMenuItem.Text = "Paste Buffer";
            this.PasteBufferNameMenuItem.Click += new System.EventHandler(this.PasteBufferNameMenuItem_Click);
            // 
            // toolStripSeparator22
            // 
            this.toolStripSeparator22.Name = "toolStripSeparator22";
            this.toolStripSeparator22.Size = new System.Drawing.Size(134, 6);
            // 
            // RenameBufferNameMenuItem
            // 
            this.RenameBufferNameMenuItem.Name = "RenameBufferNameMenuItem";
            this.RenameBufferNameMenuItem.Size = new System.Drawing.Size(137, 22);
            this.RenameBufferNameMenuItem.Text = "Rename";
            this.RenameBufferNameMenuItem.Click += new System.EventHandler(this.RenameTreeViewPopUpMenuItem_Click);
            // 
            // Form1
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(1186, 704);
            this.Controls.Add(this.TreeRenderSplitContainer);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "Form1";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Soldalio Particle Editor.";
            this.Activated += new System.EventHandler(this.Form1_Activated);
            this.Closing += new System.ComponentModel.CancelEventHandler(this.Form1_Closing);
            this.Load += new System.EventHandler(this.Form1_Load);
            this.Resize += new System.EventHandler(this.Form1_Resize);
            this.EmitterPopUpMenuStrip.ResumeLayout(false);
            this.ParticleGroupPopUpMenuStrip.ResumeLayout(false);
            this.SpawnerPopUpMenuStrip.ResumeLayout(false);
            this.UniquePluginPopUpMenuStrip.ResumeLayout(false);
            this.ModifierPluginPopUpMenuStrip.ResumeLayout(false);
            this.ModelPopUpMenuStrip.ResumeLayout(false);
            this.TreeRenderSplitContainer.Panel1.ResumeLayout(false);
            this.TreeRenderSplitContainer.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.TreeRenderSplitContainer)).EndInit();
            this.TreeRenderSplitContainer.ResumeLayout(false);
            this.SpawnerBufferSplitContainer.Panel1.ResumeLayout(false);
            this.SpawnerBufferSplitContainer.Panel1.PerformLayout();
            this.SpawnerBufferSplitContainer.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.SpawnerBufferSplitContainer)).EndInit();
            this.SpawnerBufferSplitContainer.ResumeLayout(false);
            this.BufferSplitContainer.Panel1.ResumeLayout(false);
            this.BufferSplitContainer.Panel1.PerformLayout();
            this.BufferSplitContainer.Panel2.ResumeLayout(false);
            this.BufferSplitContainer.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.BufferSplitContainer)).EndInit();
            this.BufferSplitContainer.ResumeLayout(false);
            this.StatsPanel.ResumeLayout(false);
            this.BufferPopupMenuStrip.ResumeLayout(false);
            this.BufferNamePopupMenuStrip.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
#if DESIGNER_FIELD_COPY // Form1.cs declares these 186 fields: this repeat stays out of the build.
        private global::System.Windows.Forms.MainMenu PEMainMenu;
        private global::System.Windows.Forms.MenuItem FileMenu;
        private global::System.Windows.Forms.MenuItem OpenMenuItem;
        private global::System.Windows.Forms.MenuItem ExitMenuItem;
        private global::System.Windows.Forms.MenuItem CloseMenuItem;
        private global::System.Windows.Forms.MenuItem SaveMenuItem;
        private global::System.Windows.Forms.MenuItem SaveAsMenuItem;
        private global::System.Windows.Forms.MenuItem NewMenuItem;
        private global::System.Windows.Forms.MenuItem ParticleGroupMenu;
        private global::System.Windows.Forms.MenuItem SpawnerMenu;
        private global::System.Windows.Forms.MenuItem PlugInMenu;
        private global::System.Windows.Forms.MenuItem AddSpawnerMenuItem;
        private global::System.Windows.Forms.MenuItem AddStomperMenuItem;
        private global::System.Windows.Forms.MenuItem AddVisualizerMenuItem;
        private global::System.Windows.Forms.MenuItem AddParticleGroupMenuItem;
        private global::System.Windows.Forms.MenuItem DeleteParticleGroupMenuItem;
        private global::System.Windows.Forms.MenuItem AddParticleSpawnerMenuItem;
        private global::System.Windows.Forms.MenuItem DeleteParticleSpawnerMenuItem;
        private global::System.Windows.Forms.MenuItem DeletePlugInMenuItem;
        private global::System.Windows.Forms.MenuItem SettingsMenu;
        private global::System.Windows.Forms.MenuItem AddModifierPlugIn;
        private global::System.Windows.Forms.Timer RenderTimer;
        private global::System.Windows.Forms.Timer StatsTimer;
        private global::System.Windows.Forms.TreeView SpawnerTreeView;
        private global::System.Windows.Forms.ImageList TreeViewImageList;
        private global::System.Windows.Forms.ToolStripMenuItem DeleteParticlePopUpMenuItem;
        private global::System.Windows.Forms.Timer AutoSaveTimer;
        private global::System.Windows.Forms.ContextMenu MainEditTreeViewPopUpMenu;
        private global::System.Windows.Forms.MenuItem NewEmitterTreeVeiwPopUpMenuItem;
        private global::System.Windows.Forms.MenuItem CloseEmitterTreeViewPopUpMenuItem;
        private global::System.Windows.Forms.MenuItem DeleteGroupTreeViewPopupMenuItem;
        private global::System.Windows.Forms.MenuItem AddGroupTreeViewPopupMenuItem;
        private global::System.Windows.Forms.MenuItem DeleteModelTreeViewPopUpMenuItem;
        private global::System.Windows.Forms.MenuItem AddModelTreeViewPopupMenuItem;
        private global::System.Windows.Forms.MenuItem DeleteParticleTreeViewPopUpMenuItem;
        private global::System.Windows.Forms.MenuItem AddParticleTreeViewPopUpMenuItem;
        private global::System.Windows.Forms.MenuItem SetSpawnerTreeViewPopUpMenuItem;
        private global::System.Windows.Forms.MenuItem SetVisualizerTreeViewPopUpMenuItem;
        private global::System.Windows.Forms.MenuItem SetTransformerTreeViewPopUpMenuItem;
        private global::System.Windows.Forms.MenuItem SetStomperTreeViewPopUpMenuItem;
        private global::System.Windows.Forms.MenuItem AddModifierTreeViewPopUpMenuItem;
        private global::System.Windows.Forms.MenuItem DeleteModifierTreeViewPopUpMenuItem;
        private global::System.Windows.Forms.MenuItem SetTransformerMenuItem;
        private global::System.Windows.Forms.MenuItem menuItem1;
        private global::System.Windows.Forms.MenuItem menuItem3;
        private global::System.Windows.Forms.MenuItem menuItem5;
        private global::System.Windows.Forms.MenuItem menuItem17;
        private global::System.Windows.Forms.MenuItem menuItem19;
        private global::System.Windows.Forms.MenuItem GridSettingsMenuItem;
        private global::System.Windows.Forms.MenuItem menuItem6;
        private global::System.Windows.Forms.MenuItem ShowGridMenuItem;
        private global::System.Windows.Forms.MenuItem workingDirectorySeparator;
        private global::System.Windows.Forms.MenuItem SetWorkingDirectoryMenuItem;
        private global::System.Windows.Forms.MenuItem ShowBackgroundImageMenuItem;
        private global::System.Windows.Forms.MenuItem SetBackgroundImageMenuItem;
        private global::System.Windows.Forms.MenuItem menuItem10;
        private global::System.Windows.Forms.MenuItem LoadTerrainFileMenuItem;
        private global::System.Windows.Forms.MenuItem SavePublicBuffersMenuItem;
        private global::System.Windows.Forms.ImageList ToolbarImageList;
        private global::System.Windows.Forms.MenuItem LightPrepassRendererMenuItem;
        private global::System.Windows.Forms.Panel RenderPanel;
        private global::System.Windows.Forms.ContextMenuStrip SpawnerPopUpMenuStrip;
        private global::System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private global::System.Windows.Forms.ToolStripMenuItem CutParticlePopUpMenuItem;
        private global::System.Windows.Forms.ToolStripMenuItem CopyParticlePopUpMenuItem;
        private global::System.Windows.Forms.ToolStripMenuItem RenameParticlePopUpMenuItem;
        private global::System.Windows.Forms.ToolStripSeparator toolStripSeparator10;
        private global::System.Windows.Forms.ContextMenuStrip ParticleGroupPopUpMenuStrip;
        private global::System.Windows.Forms.ToolStripMenuItem AddParticlePopUpMenuItem;
        private global::System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private global::System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private global::System.Windows.Forms.ToolStripMenuItem SetCreatorPopUpMenuItem;
        private global::System.Windows.Forms.ContextMenuStrip UniquePluginPopUpMenuStrip;
        private global::System.Windows.Forms.ToolStripSeparator toolStripSeparator9;
        private global::System.Windows.Forms.ToolStripMenuItem CopyUniquePluginPopUpMenuItem;
        private global::System.Windows.Forms.ToolStripMenuItem SetUniquePluginPopUpMenuItem;
        private global::System.Windows.Forms.ContextMenuStrip ModifierPluginPopUpMenuStrip;
        private global::System.Windows.Forms.ToolStripMenuItem CopyModifierPluginPopUpMenuItem;
        private global::System.Windows.Forms.ToolStripMenuItem CutModifierPluginPopUpMenuItem;
        private global::System.Windows.Forms.ToolStripSeparator toolStripSeparator8;
        private global::System.Windows.Forms.ToolStripMenuItem DeleteModifierPluginPopUpMenuItem;
        private global::System.Windows.Forms.MenuItem menuItem9;
        private global::System.Windows.Forms.MenuItem ShowPropsMenuItem;
        private global::System.Windows.Forms.MenuItem menuItem11;
        private global::System.Windows.Forms.MenuItem BackgroundColorMenuItem;
        private global::System.Windows.Forms.MenuItem CubemapSphLightingMenuItem;
        private global::System.Windows.Forms.MenuItem menuItem8;
        private global::System.Windows.Forms.MenuItem RenderTimerMilisecondsMenuItem;
        private global::System.Windows.Forms.ContextMenuStrip ModelPopUpMenuStrip;
        private global::System.Windows.Forms.ToolStripSeparator toolStripSeparator12;
        private global::System.Windows.Forms.ToolStripMenuItem DeleteGroupPopupMenuItem;
        private global::System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private global::System.Windows.Forms.ToolStripMenuItem RenameParticleGroupPopupMenuItem;
        private global::System.Windows.Forms.SplitContainer TreeRenderSplitContainer;
        private global::System.Windows.Forms.SplitContainer SpawnerBufferSplitContainer;
        private global::System.Windows.Forms.SplitContainer BufferSplitContainer;
        private global::System.Windows.Forms.TreeView PrivateBufferTreeView;
        private global::System.Windows.Forms.TreeView PublicBufferTreeView;
        private global::System.Windows.Forms.MenuItem ShowSelectedTransformMenuItem;
        private global::System.Windows.Forms.MenuItem ShowAxesMenuItem;
        private global::System.Windows.Forms.MenuItem menuItem13;
        private global::System.Windows.Forms.MenuItem EnableHeatMenuItem;
        private global::System.Windows.Forms.MenuItem EnableWireframeMenuItem;
        private global::System.Windows.Forms.MenuItem EnableShadowsMenuItem;
        private global::System.Windows.Forms.MenuItem menuItem14;
        private global::System.Windows.Forms.MenuItem ShowBoundsMenuItem;
        private global::System.Windows.Forms.MenuItem menuItem15;
        private global::System.Windows.Forms.MenuItem ShowGroundPlaneMenuItem;
        private global::System.Windows.Forms.MenuItem SetTextureDirectoriesMenuItem;
        private global::System.Windows.Forms.MenuItem SetShaderDirectoriesMenuItem;
        private global::System.Windows.Forms.MenuItem menuItem4;
        private global::System.Windows.Forms.MenuItem menuItem18;
        private global::System.Windows.Forms.Panel StatsPanel;
        private global::System.Windows.Forms.Label EmitterCountLabel;
        private global::System.Windows.Forms.Label ParticleStatsLabel;
        private global::System.Windows.Forms.Label ParticleCountLabel;
        private global::System.Windows.Forms.Label GroupCountLabel;
        private global::System.Windows.Forms.Label label2;
        private global::System.Windows.Forms.Label label1;
        private global::System.Windows.Forms.ContextMenuStrip BufferPopupMenuStrip;
        private global::System.Windows.Forms.ToolStripMenuItem addBufferToolStripMenuItem;
        private global::System.Windows.Forms.ToolStripMenuItem SetStomperPopupMenuItem;
        private global::System.Windows.Forms.ToolStripMenuItem SetVisualizerPopupMenuItem;
        private global::System.Windows.Forms.ToolStripMenuItem SetTransformerPopupMenuItem;
        private global::System.Windows.Forms.ToolStripMenuItem CopyBufferToolstripMenuItem;
        private global::System.Windows.Forms.ToolStripMenuItem CutBufferToolstripMenuItem;
        private global::System.Windows.Forms.ToolStripMenuItem PasteBufferToolStripMenuItem;
        private global::System.Windows.Forms.ToolStripMenuItem PastePluginPopUpMenuItem;
        private global::System.Windows.Forms.ToolStripSeparator toolStripSeparator15;
        private global::System.Windows.Forms.ToolStripSeparator toolStripSeparator16;
        private global::System.Windows.Forms.ToolStripSeparator toolStripSeparator17;
        private global::System.Windows.Forms.ToolStripSeparator toolStripSeparator18;
        private global::System.Windows.Forms.ToolStripMenuItem RenameBufferPopupMenuItem;
        private global::System.Windows.Forms.ToolStripSeparator toolStripSeparator19;
        private global::System.Windows.Forms.ToolStripMenuItem DeleteBufferPopupMenuItem;
        private global::System.Windows.Forms.MenuItem AddParticleBufferMenuItem;
        private global::System.Windows.Forms.MenuItem DeleteParticleBufferMenuItem;
        private global::System.Windows.Forms.MenuItem BufferMenu;
        private global::System.Windows.Forms.MenuItem RecentWorkingDirectoriesMenuItem;
        private global::System.Windows.Forms.MenuItem NoRecentWorkingDirectoriesMenuItem;
        private global::System.Windows.Forms.MenuItem menuItem2;
        private global::System.Windows.Forms.MenuItem EditMenu;
        private global::System.Windows.Forms.MenuItem CutMenuItem;
        private global::System.Windows.Forms.MenuItem CopyMenuItem;
        private global::System.Windows.Forms.MenuItem PasteMenuItem;
        private global::System.Windows.Forms.ContextMenuStrip BufferNamePopupMenuStrip;
        private global::System.Windows.Forms.ToolStripMenuItem AddBufferNameMenuItem;
        private global::System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private global::System.Windows.Forms.ToolStripMenuItem CopyBufferNameMenuItem;
        private global::System.Windows.Forms.ToolStripMenuItem PasteBufferNameMenuItem;
        private global::System.Windows.Forms.ToolStripSeparator toolStripSeparator22;
        private global::System.Windows.Forms.ToolStripMenuItem RenameBufferNameMenuItem;
        private global::System.Windows.Forms.ToolStripMenuItem CopyParticleGroupPopUpMenuItem;
        private global::System.Windows.Forms.ToolStripMenuItem CutParticleGroupPopUpMenuItem;
        private global::System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        private global::System.Windows.Forms.MenuItem exitSeparator;
        private global::System.Windows.Forms.MenuItem RecentFilesSeparator;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem4;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem5;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem6;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator13;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem7;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator14;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem8;
        private PriroNor.AutoSelectingTextBox PublicFilterBox;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ToolStripMenuItem HideAllOthersMenuItem;
        private System.Windows.Forms.ToolStripMenuItem HideAllOtherGroupsMenuItem;
        private System.Windows.Forms.ToolStripMenuItem AddGroupPopupMenuItem;
        private System.Windows.Forms.ToolStripMenuItem AddModelPopupMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator11;
        private System.Windows.Forms.ToolStripMenuItem AlwaysAwakePopUpMenuItem;
        private ToolStripMenuItem PasteParticleGroupPopUpMenuItem;
        private ToolStripMenuItem PasteSpawnerAndBufferPopUpMenuItem;
        private ToolStripMenuItem PasteSpawnerToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator20;
        private ToolStripMenuItem AddBufferToolStripMenuItem1;
        private ToolStripMenuItem AddModifierToolstripMenuItem;
        private ToolStripMenuItem NewEmitterPopUpMenuItem;
        private ToolStripMenuItem CloseEmitterPopUpMenuItem;
        private ContextMenuStrip EmitterPopUpMenuStrip;
        private MenuItem menuItem12;
        private MenuItem EnableBloomMenuItem;
        private MenuItem ShowDebugLightMeshesMenuItem;
#endif
    }
}
