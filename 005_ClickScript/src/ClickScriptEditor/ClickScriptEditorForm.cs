/*
 * Builds and runs the editor window: a palette of rule names to drag, one tab per script with a
 * scrolling panel laid out by that script's edit context, and a status bar that error reports go
 * to. Mouse and drag events on a panel are turned into unscrolled layout coordinates and handed to
 * the script rule, which decides hits, drop positions and menus. Loading parses every script
 * before any tab is replaced, and saving checks every script before any is written. Compiling
 * saves first and judges success by which output files were freshly written. The edit context's
 * static FileName holds the open file's name for the title, save and compile.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;

using ClickScript;
using ClickScript.Edit;
using ClickScript.Rules;
using IPCChannelTypeClass = ZenvoTia.IPC.IPCChannelTypeClass;

namespace ClickScriptEditor
{
    /// <summary>
    /// The editor's main window: one tab per script of the open file, each a scrolling panel that
    /// its edit context lays the script out on; the palette of rules to drag in; the status bar
    /// that csError reports to. Main polls the engine channel and calls SaveFile/LoadFile.
    /// </summary>
    public class ClickScriptEditorForm : Form
    {
        IPCChannelTypeClass ToServerChannel;
        IPCChannelTypeClass FromServerChannel;
        StartupOptions Options;

        MenuStrip MainMenu;
        FlowLayoutPanel FindBar;
        TextBox FindTextBox;
        CheckBox MatchCaseButton;
        CheckBox WholeWordButton;
        SplitContainer Split;
        TreeView PaletteTree;
        TabControl ScriptTabs;
        StatusStrip Status;
        ToolStripStatusLabel StatusLabel;
        ToolTip RuleErrorTooltip = new ToolTip();
        Label DropMarker;

        /// <summary>
        /// The current tab's method node, shown at the palette's root while that tab is selected.
        /// </summary>
        TreeNode ShownMethodsNode;
        /// <summary>
        /// The last item Find selected; it is dropped when the tabs are closed or an undo or redo
        /// runs, so an item that may be gone isn't reused.
        /// </summary>
        csLanguageItem FoundItem;
        string LastFindText;

        const string FileFilter = "ClickScript files (*.txt)|*.txt|All files (*.*)|*.*";

        public ClickScriptEditorForm(IPCChannelTypeClass to_server, IPCChannelTypeClass from_server, StartupOptions options)
        {
            ToServerChannel = to_server;
            FromServerChannel = from_server;
            Options = options;
            InitializeComponent();

            // Set before the first script is created, so any message from then on reaches the
            // status bar.
            csError.the.ErrorStatusLabel = StatusLabel;
            Fill_Palette();
            New_Script();
        }

        void InitializeComponent()
        {
            Text = "ClickScript Editor";
            Size = new Size(1000, 700);

            MainMenu = new MenuStrip();
            ToolStripMenuItem file = new ToolStripMenuItem("&File");
            file.DropDownItems.Add(Menu_Item("&New", Keys.Control | Keys.N, delegate { New_Script(); }));
            file.DropDownItems.Add(Menu_Item("&Open...", Keys.Control | Keys.O, delegate { Open_Clicked(); }));
            file.DropDownItems.Add(Menu_Item("&Save", Keys.Control | Keys.S, delegate { Save_Clicked(); }));
            file.DropDownItems.Add(Menu_Item("Save &As...", Keys.None, delegate { Save_As_Clicked(); }));
            ToolStripMenuItem edit = new ToolStripMenuItem("&Edit");
            edit.DropDownItems.Add(Menu_Item("&Undo", Keys.Control | Keys.Z, delegate { Undo_Redo(true); }));
            edit.DropDownItems.Add(Menu_Item("&Redo", Keys.Control | Keys.Y, delegate { Undo_Redo(false); }));
            edit.DropDownItems.Add(Menu_Item("&Find", Keys.F3, delegate { Find(false); }));
            edit.DropDownItems.Add(Menu_Item("Find &previous", Keys.Shift | Keys.F3, delegate { Find(true); }));
            ToolStripMenuItem build = new ToolStripMenuItem("&Build");
            build.DropDownItems.Add(Menu_Item("&Compile", Keys.F7, delegate { Compile_Clicked(); }));
            ToolStripMenuItem recompile = Menu_Item("&Recompile all", Keys.None, delegate { Recompile_All(); });
            // the folder comes from -recompileallscripts
            recompile.Enabled = Options.RecompileAllScriptsFolder != null;
            build.DropDownItems.Add(recompile);
            MainMenu.Items.AddRange(new ToolStripItem[] { file, edit, build });

            FindBar = new FlowLayoutPanel() { Dock = DockStyle.Top, Height = 28 };
            FindTextBox = new TextBox() { Width = 200 };
            FindTextBox.KeyDown += delegate(object sender, KeyEventArgs e) { if (e.KeyCode == Keys.Enter) Find(false); };
            MatchCaseButton = new CheckBox() { Text = "Match case", AutoSize = true };
            WholeWordButton = new CheckBox() { Text = "Whole word", AutoSize = true };
            FindBar.Controls.AddRange(new Control[] { new Label() { Text = "Find:", AutoSize = true, Anchor = AnchorStyles.Left }, FindTextBox, MatchCaseButton, WholeWordButton });

            PaletteTree = new TreeView() { Dock = DockStyle.Fill };
            PaletteTree.ItemDrag += PaletteTree_ItemDrag;
            ScriptTabs = new TabControl() { Dock = DockStyle.Fill };
            ScriptTabs.SelectedIndexChanged += delegate { Show_Methods_Node(); };
            Split = new SplitContainer() { Dock = DockStyle.Fill, FixedPanel = FixedPanel.Panel1 };
            Split.Panel1.Controls.Add(PaletteTree);
            Split.Panel2.Controls.Add(ScriptTabs);

            StatusLabel = new ToolStripStatusLabel() { Spring = true, TextAlign = ContentAlignment.MiddleLeft };
            // a fixed height: a first message must not resize the script panel, which lays out and checks again
            Status = new StatusStrip() { AutoSize = false, Height = 24 };
            Status.Items.Add(StatusLabel);

            // the line where a dragged rule would go
            DropMarker = new Label() { BackColor = Color.Black, Height = 2, Visible = false };

            Controls.Add(Split);
            Controls.Add(FindBar);
            Controls.Add(MainMenu);
            Controls.Add(Status);
            MainMenuStrip = MainMenu;
            Split.SplitterDistance = 250;
        }

        static ToolStripMenuItem Menu_Item(string text, Keys keys, EventHandler click)
        {
            ToolStripMenuItem item = new ToolStripMenuItem(text, null, click);
            // Keys.None leaves an item with no shortcut.
            item.ShortcutKeys = keys;
            return item;
        }

        /// <summary>
        /// The palette: the command, event handler and function rules registered from the language
        /// set, and the parts of a script that the lists accept by name.
        /// </summary>
        void Fill_Palette()
        {
            // Each factory adds a node for each rule it registers; the script group is fixed names
            // that drop targets such as the methods list compare by text.
            TreeNode commands = new TreeNode("commands");
            csCommandRuleFactory.the.Add_Drag_Drop_Rules(commands);
            TreeNode events = new TreeNode("event handlers");
            csEventHandlerRuleFactory.the.Add_Drag_Drop_Rules(events);
            TreeNode functions = new TreeNode("functions");
            csFunctionRuleFactory.the.Add_Drag_Drop_Rules(functions);
            TreeNode script = new TreeNode("script");
            foreach (string name in new string[] { csStateClass.DisplayName, csMethodClass.DisplayName, csParameterRuleClass.DisplayName, csGlobalVariableDeclarationRuleClass.DisplayName })
                script.Nodes.Add(name);

            PaletteTree.Nodes.AddRange(new TreeNode[] { script, commands, events, functions });
            commands.Expand();
        }

        void PaletteTree_ItemDrag(object sender, ItemDragEventArgs e)
        {
            // Any in-place edit is finished first, so its text is committed before a drop changes
            // the script.
            csEditContextClass.ForceEndEditing();
            // The payload is only the node's text, so a drop target decides by comparing it with
            // its rule display names.
            PaletteTree.DoDragDrop(((TreeNode)e.Item).Text, DragDropEffects.Copy);
        }

        #region Script tabs

        csEditContextClass Current_Context()
        {
            // Null when no tab exists, for instance after Close_Scripts.
            if (ScriptTabs.SelectedTab == null)
                return null;
            return (csEditContextClass)ScriptTabs.SelectedTab.Tag;
        }

        IEnumerable<csEditContextClass> Contexts()
        {
            // Tab order, which is also the order scripts are saved in.
            foreach (TabPage page in ScriptTabs.TabPages)
                yield return (csEditContextClass)page.Tag;
        }

        /// <summary>
        /// A tab holding a panel that the script's edit context lays the script out on.
        /// </summary>
        csEditContextClass Add_Script_Tab(csScriptRuleClass script, int starting_line)
        {
            TabPage page = new TabPage(script.Name);
            Panel panel = new Panel() { Dock = DockStyle.Fill, AutoScroll = true, AllowDrop = true, BackColor = Color.White };
            page.Controls.Add(panel);
            ScriptTabs.TabPages.Add(page);

            // Each context gets its own methods tree node, which Show_Methods_Node puts in the
            // palette while this tab is current.
            csEditContextClass context = new csEditContextClass(panel, RuleErrorTooltip, new TreeNode("methods"), script);
            context.StartingLineNumber = starting_line;
            // Both the page and the panel carry the context, so handlers can reach it from either
            // one.
            page.Tag = context;
            panel.Tag = context;
            panel.DragOver += RulePanel_DragOver;
            panel.DragDrop += RulePanel_DragDrop;
            panel.DragLeave += delegate { DropMarker.Visible = false; };
            panel.MouseDown += RulePanel_MouseDown;
            // only the rules in view have controls: lay out again when the view moves
            panel.Scroll += delegate { context.RequestDisplayUpdate(); };
            panel.MouseWheel += delegate { context.RequestDisplayUpdate(); };
            panel.Resize += delegate { context.RequestDisplayUpdate(); };

            // Setup comes before the first layout request, so the script's labels exist when
            // layout runs.
            script.SetupDisplay(context);
            context.RequestDisplayUpdate();
            return context;
        }

        void Show_Methods_Node()
        {
            // The previous tab's node is removed before the current one is added, so the palette
            // never shows two.
            if (ShownMethodsNode != null)
                PaletteTree.Nodes.Remove(ShownMethodsNode);
            csEditContextClass context = Current_Context();
            ShownMethodsNode = (context == null) ? null : context.MethodTreeNode;
            if (ShownMethodsNode != null)
                PaletteTree.Nodes.Add(ShownMethodsNode);
        }

        void Close_Scripts()
        {
            csEditContextClass.ForceEndEditing();
            FoundItem = null;
            // a removed page must not hold the focus: Mono's TabControl would then enter itself
            // with its old selected index and throw
            ScriptTabs.Focus();
            // Pages are removed from index 0 until none are left; disposing a page also disposes
            // the panel it holds.
            while (ScriptTabs.TabPages.Count > 0)
            {
                TabPage page = ScriptTabs.TabPages[0];
                ScriptTabs.TabPages.Remove(page);
                page.Dispose();
            }
            // With no tabs left, the palette's method node is removed.
            Show_Methods_Node();
        }

        void Update_Title()
        {
            Text = "ClickScript Editor - " + (csEditContextClass.FileName ?? "(new)");
        }

        #endregion

        #region Drag, drop and context menu

        /// <summary>
        /// Rule bounds are in the panel's unscrolled layout; e holds screen coordinates.
        /// </summary>
        static Point Layout_Point(Panel panel, int screen_x, int screen_y)
        {
            // PointToClient gives visible coordinates, and AutoScrollPosition is zero or negative,
            // so subtracting it adds the scrolled amount: scrolled down 300, a point 50 below the
            // panel's top gives layout Y 350.
            Point p = panel.PointToClient(new Point(screen_x, screen_y));
            p.X -= panel.AutoScrollPosition.X;
            p.Y -= panel.AutoScrollPosition.Y;
            return p;
        }

        void RulePanel_DragOver(object sender, DragEventArgs e)
        {
            Panel panel = (Panel)sender;
            csEditContextClass context = (csEditContextClass)panel.Tag;
            int insert_y;
            // The script rule decides and returns insert_y in layout coordinates.
            if (context.ScriptRule.Will_Accept_Drag(e, Layout_Point(panel, e.X, e.Y), out insert_y))
            {
                e.Effect = DragDropEffects.Copy;
                // Back to visible coordinates: scrolled down 300, insert_y 350 draws the marker at
                // 50; it spans the panel's width less one margin on each side.
                DropMarker.Bounds = new Rectangle(context.LeftMargin, insert_y + panel.AutoScrollPosition.Y, panel.ClientSize.Width - 2 * context.LeftMargin, 2);
                // There is one marker control, moved into whichever panel is being dragged over.
                panel.Controls.Add(DropMarker);
                DropMarker.Visible = true;
                DropMarker.BringToFront();
            }
            else
            {
                e.Effect = DragDropEffects.None;
                DropMarker.Visible = false;
            }
        }

        void RulePanel_DragDrop(object sender, DragEventArgs e)
        {
            Panel panel = (Panel)sender;
            csEditContextClass context = (csEditContextClass)panel.Tag;
            DropMarker.Visible = false;
            // The marker leaves the panel before the drop changes the layout.
            panel.Controls.Remove(DropMarker);
            if (!context.ScriptRule.DragDrop(e, Layout_Point(panel, e.X, e.Y)))
                csError.the.ReportGenericError("A rule can't go there.");
        }

        /// <summary>
        /// A right click beside the rules: the menu of the list or block under the mouse (paste).
        /// </summary>
        void RulePanel_MouseDown(object sender, MouseEventArgs e)
        {
            Panel panel = (Panel)sender;
            // Any button ends in-place editing; only a right click goes on to the menu.
            csEditContextClass.ForceEndEditing();
            if (e.Button != MouseButtons.Right)
                return;

            csEditContextClass context = (csEditContextClass)panel.Tag;
            ContextMenuStrip menu = new ContextMenuStrip();
            // The same shift as Layout_Point; e is already in panel client coordinates here.
            Point p = new Point(e.X - panel.AutoScrollPosition.X, e.Y - panel.AutoScrollPosition.Y);
            // The menu is shown only if some rule added items to it.
            if (context.ScriptRule.PopulateContextMenu(p, menu))
                menu.Show(panel, e.Location);
        }

        #endregion

        #region Files

        /// <summary>
        /// File / New: one empty script in a file not yet named.
        /// </summary>
        void New_Script()
        {
            Close_Scripts();
            csEditContextClass.FileName = null;
            csScriptRuleClass script = new csScriptRuleClass();
            script.Name = "NewScript";
            Add_Script_Tab(script, 1);
            Show_Methods_Node();
            Update_Title();
        }

        void Open_Clicked()
        {
            using (OpenFileDialog dialog = new OpenFileDialog() { Filter = FileFilter })
            {
                if (dialog.ShowDialog(this) == DialogResult.OK)
                    LoadFile(dialog.FileName);
            }
        }

        bool Save_Clicked()
        {
            // A file with no name yet goes through Save As.
            if (csEditContextClass.FileName == null)
                return Save_As_Clicked();
            return SaveFile(csEditContextClass.FileName);
        }

        bool Save_As_Clicked()
        {
            using (SaveFileDialog dialog = new SaveFileDialog() { Filter = FileFilter })
            {
                if (dialog.ShowDialog(this) != DialogResult.OK)
                    return false;
                return SaveFile(dialog.FileName);
            }
        }

        /// <summary>
        /// Writes every script of the open file as source; a script with errors isn't saved
        /// (SaveScriptData from the engine comes here too).
        /// </summary>
        public bool SaveFile(string filename)
        {
            csEditContextClass.ForceEndEditing();
            // Every script is checked before anything is written, so an error leaves the file on
            // disk untouched; the failing script's tab is brought to front.
            foreach (csEditContextClass context in Contexts())
            {
                if (context.ScriptRule.CheckForErrors())
                {
                    // RuleControl's parent is the tab page made in Add_Script_Tab.
                    ScriptTabs.SelectedTab = (TabPage)context.RuleControl.Parent;
                    csError.the.CantCutCopySaveError();
                    return false;
                }
            }

            // Overwrites the file as ASCII; each script is followed by a line break, and line runs
            // on across scripts as LoadFile expects.
            using (StreamWriter writer = new StreamWriter(filename, false, Encoding.ASCII))
            {
                int line = 1;
                foreach (csEditContextClass context in Contexts())
                {
                    context.ScriptRule.Write_Source_Code(writer, 0, ref line);
                    writer.Write("\r\n");
                    ++line;
                    // A script is marked saved only once it has been written.
                    context.UnsavedChanges = false;
                }
            }
            csEditContextClass.FileName = filename;
            Update_Title();
            csError.the.ReportStatusGreen("Saved " + filename);
            return true;
        }

        /// <summary>
        /// Opens each script of the file in a tab (LoadScriptData from the engine comes here too).
        /// A file that doesn't parse leaves the open scripts as they are, with the error in the
        /// status bar.
        /// </summary>
        public void LoadFile(string filename)
        {
            csEditContextClass.ForceEndEditing();
            // Cleared first, so NumErrors at the end counts only this load's errors.
            csError.the.Clear();
            // If the tokenizer can't be set up on the file, nothing changes.
            if (!csTokenizer.the.Setup(filename))
                return;
            // Loads the first token; each script parse then starts on the current token.
            csTokenizer.the.Next();

            List<csScriptRuleClass> scripts = new List<csScriptRuleClass>();
            // Scripts are parsed one after another until end of file; the loop runs at least once,
            // so even an empty file tries one script.
            do
            {
                csScriptRuleClass script = csScriptRuleClass.Parse_Source_Code(true);
                // Any failure returns before Close_Scripts, so the open tabs survive a file that
                // doesn't parse.
                if (script == null)
                    return;
                scripts.Add(script);
            } while (csTokenizer.the.Get().Code != csTokenCodeEnum.T_EOF);

            Close_Scripts();
            csEditContextClass.FileName = filename;
            int line = 1;
            foreach (csScriptRuleClass script in scripts)
            {
                // line numbers go on from the script before, as in the file
                line = Add_Script_Tab(script, line).EndingLineNumber + 1;
            }
            Show_Methods_Node();
            Update_Title();
            // Errors reported during the load keep their message in the status bar instead of
            // "Opened".
            if (csError.the.NumErrors == 0)
                csError.the.ReportStatusGreen("Opened " + filename);
        }

        #endregion

        #region Edit

        void Undo_Redo(bool undo)
        {
            csEditContextClass context = Current_Context();
            if (context == null)
                return;
            csEditContextClass.ForceEndEditing();
            if (undo)
                context.Undo();
            else
                context.Do();
            // The cursor is reset and FoundItem dropped because the items they pointed at may have
            // changed.
            context.ResetEditCursor();
            FoundItem = null;
        }

        /// <summary>
        /// Finds the text of the find bar from the last item found on; the same text again moves
        /// past it. The item found is selected and scrolled into view.
        /// </summary>
        void Find(bool previous)
        {
            csEditContextClass context = Current_Context();
            string text = FindTextBox.Text;
            if (context == null || text.Length == 0)
                return;
            csEditContextClass.ForceEndEditing();

            // When the text has changed or nothing was found before, find_again is false, so the
            // context doesn't skip past the current item.
            bool find_again = (FoundItem != null && text == LastFindText);
            LastFindText = text;
            // The previous hit's highlight is removed before searching, whether or not a new hit
            // is found.
            if (FoundItem != null)
                FoundItem.Select(false);
            FoundItem = previous ? context.Find_Previous(find_again, text, MatchCaseButton.Checked, WholeWordButton.Checked)
                                 : context.Find(find_again, text, MatchCaseButton.Checked, WholeWordButton.Checked);
            if (FoundItem == null)
            {
                csError.the.ReportGenericError(String.Format("\"{0}\" not found.", text));
                return;
            }

            Panel panel = context.RuleControl;
            // Scrolls so the item sits mid-view, clamped at the top: in a 400-high view, an item
            // at Y 100 scrolls to 0 and one at 900 to 700. A layout is requested because only
            // rules in view have controls.
            panel.AutoScrollPosition = new Point(0, Math.Max(0, FoundItem.Bounds.Y - panel.ClientSize.Height / 2));
            context.RequestDisplayUpdate();
            FoundItem.Select(true);
            csError.the.ReportStatusGreen(String.Format("Found \"{0}\".", text));
        }

        #endregion

        #region Compile

        /// <summary>
        /// Compiles each (script file, output name) pair to OUTPUT.CLB and OUTPUT.CLSYM; returns how
        /// many compiled (a script with errors writes nothing and is listed on the console).
        /// </summary>
        int Compile_Scripts(List<Tuple<string, string>> scripts)
        {
            // The start time is set back one second, so an output whose recorded time is rounded
            // down still counts as new.
            DateTime start = DateTime.Now.AddSeconds(-1);
            ClickScriptCompiler compiler = new ClickScriptCompiler(scripts);
            compiler.Compile();

            int compiled = 0;
            foreach (Tuple<string, string> script in scripts)
            {
                // The output is looked up with an upper-case name, e.g. scripts/door.txt becomes
                // scripts/DOOR.CLB, and counts only if written since start.
                FileInfo output = new FileInfo(Path.ChangeExtension(script.Item2, ".clb"));
                FileInfo written = new FileInfo(Path.Combine(output.DirectoryName, output.Name.ToUpper()));
                if (written.Exists && written.LastWriteTime >= start)
                    ++compiled;
            }
            return compiled;
        }

        static Tuple<string, string> Compile_Pair(string script_filename)
        {
            // The output name is the script path without its extension; Compile_Scripts adds .clb.
            return new Tuple<string, string>(script_filename, Path.ChangeExtension(script_filename, null));
        }

        /// <summary>
        /// Build / Compile: saves the open file and compiles it beside itself.
        /// </summary>
        void Compile_Clicked()
        {
            // The compiler is given the saved file, so a failed or cancelled save stops here.
            if (!Save_Clicked())
                return;
            string filename = csEditContextClass.FileName;
            // Success means exactly one freshly written output.
            if (Compile_Scripts(new List<Tuple<string, string>> { Compile_Pair(filename) }) == 1)
                csError.the.ReportStatusGreen(String.Format("Compiled {0} to {1}.CLB", filename, Path.GetFileNameWithoutExtension(filename).ToUpper()));
            else
                csError.the.ReportGenericError(String.Format("{0} has errors and wasn't compiled.", filename));
        }

        /// <summary>
        /// Build / Recompile all: every script in the -recompileallscripts folder.
        /// </summary>
        void Recompile_All()
        {
            csEditContextClass.ForceEndEditing();
            string folder = Options.RecompileAllScriptsFolder;
            List<Tuple<string, string>> scripts = new List<Tuple<string, string>>();
            // Only .txt files directly in the folder are taken; subfolders are not searched.
            foreach (string filename in Directory.GetFiles(folder, "*.txt"))
                scripts.Add(Compile_Pair(filename));

            int compiled = Compile_Scripts(scripts);
            // Any script whose output wasn't freshly written is counted as having errors.
            if (compiled == scripts.Count)
                csError.the.ReportStatusGreen(String.Format("Recompiled {0} scripts in {1}", compiled, folder));
            else
                csError.the.ReportGenericError(String.Format("Recompiled {0} of {1} scripts in {2}; the others have errors.", compiled, scripts.Count, folder));
        }

        #endregion
    }
}
