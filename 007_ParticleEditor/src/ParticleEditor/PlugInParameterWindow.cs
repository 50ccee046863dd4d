/*
 * Shows and edits the parameters of whatever item is selected: a spawner's or buffer's plug-ins on
 * per-category pages, a group or model on a shared group panel, or an emitter's
 * remove-on-depletion flag. HiddenTabControl holds those three pages with its tab strip shrunk out
 * of sight, so each Display_* method picks the visible page itself. Each shown item is tied to its
 * page through PEDataUIMapper, which event handlers later query to find the data behind the page.
 * Clear_Parameters uses DisplayedWrapper to know which mappings and controls to undo. Requests to
 * add or delete plug-ins and reports of edits go to the parent form.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;

namespace ParticleEditor
{
    public unsafe class PlugInParameterWindow : Form
    {
        /// <summary>
        /// Builds the parameter controls onto category pages; it is created with the same arguments
        /// this window receives.
        /// </summary>
        private ParameterControlFactory ControlFactory;
        private PlugInGraphWindow GraphWindow;
        private string LaunchDirectory;
        private PEUtilClass PEUtil;
        private ParticleEditorPreferencesClass PEPrefs;
        private ParticleEditorConfigClass PEConfig;
        /// <summary>
        /// Kept as Object and cast to Form1 in every forwarding method, so a parent of another type
        /// throws InvalidCastException there.
        /// </summary>
        private Object ParentForm;
        /// <summary>
        /// The item currently shown, or null when nothing is; set by the spawner/buffer and
        /// renderable display methods but not by the emitter one.
        /// </summary>
        private PEDataWrapperClass DisplayedWrapper;
        /// <summary>
        /// True while Display_Emitter_Parameters writes the checkbox, so
        /// RemoveEmitterCheckbox_CheckedChanged does not treat that write as a user edit.
        /// </summary>
        private bool LockEvents;
        /// <summary>
        /// Gap kept between the bottom of CategoryTabControl and the top of the button; with the
        /// designer values it is 589 - 3 - 583 = 3.
        /// </summary>
        private int FormControlSpacing;
        private ParticleGroupPanel GroupPanel;
        private ToolTip MasterToolTip;
        /// <summary>
        /// Handed to the control factory for plug-in controls and emptied with RemoveAll on every
        /// clear, unlike MasterToolTip whose tips are fixed.
        /// </summary>
        private ToolTip DynamicToolTip;
        /// <summary>
        /// Category pages are built once here and reused: one spawner page and ten buffer pages,
        /// each tagged with its category.
        /// </summary>
        private List<TabPage> SpawnerTabs;
        private List<TabPage> BufferTabs;

        private System.Windows.Forms.TabPage EmitterPropertiesTab;
        private System.Windows.Forms.CheckBox RemoveEmitterCheckbox;
        private System.Windows.Forms.TabPage GroupPropertiesTab;
        private System.Windows.Forms.TabPage SpawnerOrBufferPropertiesTab;
        private System.Windows.Forms.TabControl CategoryTabControl;
        private System.Windows.Forms.Button AddOrSetPluginButton;
        private System.Windows.Forms.TabControl HiddenTabControl;
        private System.ComponentModel.IContainer components;

        public PlugInParameterWindow(Object parent_form, PlugInGraphWindow graph_window, String executable_directory, PEUtilClass pe_util, ParticleEditorPreferencesClass prefs, ParticleEditorConfigClass config)
        {
            this.InitializeComponent();
            ControlFactory = new ParameterControlFactory(parent_form, graph_window, executable_directory, pe_util, prefs, config);
            GraphWindow = graph_window;
            LaunchDirectory = executable_directory;
            PEUtil = pe_util;
            ParentForm = parent_form;
            DisplayedWrapper = null;
            PEPrefs = prefs;
            PEConfig = config;
            LockEvents = false;

            Int32 i;
            TabPage temp_page;
            TabPage spawner_page;
            ParticleGroupPanel temp_panel;
            Point control_location = new Point(0, 0);

            // A 0-by-1 item size with the designer's fixed size mode hides the tab strip, so the
            // user cannot switch pages; clearing the pages means none shows until a Display_*
            // method adds it.
            Size hidden_tab_size = new Size(0, 1);
            HiddenTabControl.ItemSize = hidden_tab_size;
            HiddenTabControl.TabPages.Clear();

            MasterToolTip = new ToolTip();
            DynamicToolTip = new ToolTip();
            MasterToolTip.SetToolTip(AddOrSetPluginButton, "Click here to replace the Creator modifier with a different one.");

            SpawnerTabs = new List<TabPage>();
            // The tag carries the page's category, which the click and selection handlers read to
            // decide what the button does.
            spawner_page = new TabPage(new String(Module1.GetCategoryName(alPGPPlugin.Category.SPAWNER)));
            spawner_page.AutoScroll = true;
            SpawnerTabs.Add(spawner_page);
            spawner_page.ToolTipText = new String(Module1.GetCategoryLabel(alPGPPlugin.Category.SPAWNER));
            MasterToolTip.SetToolTip(spawner_page, "This is a blank area on the plugin's tab page.");
            spawner_page.Tag = new PEPluginPanelTag(0, 0, alPGPPlugin.Category.SPAWNER);

            BufferTabs = new List<TabPage>();
            // Enum values 1 through 10 become the buffer pages, in numeric order, so this loop
            // depends on those values of alPGPPlugin.Category.
            for (i = 1; i < 11; ++i)
            {
                temp_page = new TabPage(new String(Module1.GetCategoryName((alPGPPlugin.Category)i)));
                temp_page.AutoScroll = true;
                BufferTabs.Add(temp_page);
                temp_page.ToolTipText = new String(Module1.GetCategoryLabel((alPGPPlugin.Category)i));
                MasterToolTip.SetToolTip(temp_page, "This is a blank area on the plugin's tab page.");
                temp_page.Tag = new PEPluginPanelTag(0, 0, (alPGPPlugin.Category)i);
            }

            Point temp_point1 = AddOrSetPluginButton.Location;
            Point temp_point2 = CategoryTabControl.Location;
            // Measured once from the designer layout, before any resize, so the resize handler can
            // restore the same gap.
            FormControlSpacing = temp_point1.Y - temp_point2.Y - CategoryTabControl.Height;
            this.Resize += new EventHandler(this.PlugInParameterWindow_Resize);

            temp_panel = new ParticleGroupPanel(this, pe_util, prefs, config, ControlFactory);
            GroupPanel = temp_panel;
            temp_panel.Dock = DockStyle.Fill;
            // Setting Anchor after Dock leaves the panel anchored rather than docked, which is why
            // Display_Renderable_Parameters sets its bounds by hand.
            GroupPanel.Anchor = (AnchorStyles)(AnchorStyles.Top | AnchorStyles.Bottom |
                                               AnchorStyles.Left | AnchorStyles.Right);
            control_location = new Point(0, 0);
            GroupPanel.Location = control_location;
            GroupPropertiesTab.Controls.Add(GroupPanel);

            MasterToolTip.SetToolTip(this, "Welcome to the Plug-In Settings Window!\nThis is where you adjust the settings of your Particle plug-ins, Emitter light sources, and the Parent Object used for preview.");
            SpawnerOrBufferPropertiesTab.ToolTipText = "Particle plugins and their parameters.";
            GroupPropertiesTab.ToolTipText = "Group properties.  Includes group physics and light source values.";
        }

        /// <summary>
        /// Builds the three pages; the Particle page holds CategoryTabControl above a bottom-docked
        /// AddOrSetPluginButton, which starts disabled until a spawner or buffer is displayed.
        /// </summary>
        private void InitializeComponent()
        {
            this.EmitterPropertiesTab = new System.Windows.Forms.TabPage();
            this.RemoveEmitterCheckbox = new System.Windows.Forms.CheckBox();
            this.GroupPropertiesTab = new System.Windows.Forms.TabPage();
            this.SpawnerOrBufferPropertiesTab = new System.Windows.Forms.TabPage();
            this.CategoryTabControl = new System.Windows.Forms.TabControl();
            this.AddOrSetPluginButton = new System.Windows.Forms.Button();
            this.HiddenTabControl = new System.Windows.Forms.TabControl();
            this.EmitterPropertiesTab.SuspendLayout();
            this.SpawnerOrBufferPropertiesTab.SuspendLayout();
            this.HiddenTabControl.SuspendLayout();
            this.SuspendLayout();
            // 
            // EmitterPropertiesTab
            // 
            this.EmitterPropertiesTab.Controls.Add(this.RemoveEmitterCheckbox);
            this.EmitterPropertiesTab.Location = new System.Drawing.Point(4, 24);
            this.EmitterPropertiesTab.Name = "EmitterPropertiesTab";
            this.EmitterPropertiesTab.Size = new System.Drawing.Size(376, 582);
            this.EmitterPropertiesTab.TabIndex = 4;
            this.EmitterPropertiesTab.Text = "Emitter";
            this.EmitterPropertiesTab.UseVisualStyleBackColor = true;
            // 
            // RemoveEmitterCheckbox
            // 
            this.RemoveEmitterCheckbox.AutoSize = true;
            this.RemoveEmitterCheckbox.Enabled = false;
            this.RemoveEmitterCheckbox.Location = new System.Drawing.Point(8, 3);
            this.RemoveEmitterCheckbox.Name = "RemoveEmitterCheckbox";
            this.RemoveEmitterCheckbox.Size = new System.Drawing.Size(166, 17);
            this.RemoveEmitterCheckbox.TabIndex = 0;
            this.RemoveEmitterCheckbox.Text = "Remove Emitter On Depletion";
            this.RemoveEmitterCheckbox.UseVisualStyleBackColor = true;
            this.RemoveEmitterCheckbox.CheckedChanged += new System.EventHandler(this.RemoveEmitterCheckbox_CheckedChanged);
            // 
            // GroupPropertiesTab
            // 
            this.GroupPropertiesTab.Location = new System.Drawing.Point(4, 24);
            this.GroupPropertiesTab.Name = "GroupPropertiesTab";
            this.GroupPropertiesTab.Size = new System.Drawing.Size(376, 582);
            this.GroupPropertiesTab.TabIndex = 3;
            this.GroupPropertiesTab.Text = "Group";
            this.GroupPropertiesTab.UseVisualStyleBackColor = true;
            // 
            // SpawnerOrBufferPropertiesTab
            // 
            this.SpawnerOrBufferPropertiesTab.Controls.Add(this.CategoryTabControl);
            this.SpawnerOrBufferPropertiesTab.Controls.Add(this.AddOrSetPluginButton);
            this.SpawnerOrBufferPropertiesTab.Location = new System.Drawing.Point(4, 24);
            this.SpawnerOrBufferPropertiesTab.Name = "SpawnerOrBufferPropertiesTab";
            this.SpawnerOrBufferPropertiesTab.Padding = new System.Windows.Forms.Padding(3);
            this.SpawnerOrBufferPropertiesTab.Size = new System.Drawing.Size(376, 626);
            this.SpawnerOrBufferPropertiesTab.TabIndex = 0;
            this.SpawnerOrBufferPropertiesTab.Text = "Particle";
            this.SpawnerOrBufferPropertiesTab.UseVisualStyleBackColor = true;
            // 
            // CategoryTabControl
            // 
            this.CategoryTabControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
                | System.Windows.Forms.AnchorStyles.Left) 
                | System.Windows.Forms.AnchorStyles.Right)));
            this.CategoryTabControl.Location = new System.Drawing.Point(0, 3);
            this.CategoryTabControl.Margin = new System.Windows.Forms.Padding(0);
            this.CategoryTabControl.Multiline = true;
            this.CategoryTabControl.Name = "CategoryTabControl";
            this.CategoryTabControl.SelectedIndex = 0;
            this.CategoryTabControl.ShowToolTips = true;
            this.CategoryTabControl.Size = new System.Drawing.Size(376, 583);
            this.CategoryTabControl.TabIndex = 0;
            this.CategoryTabControl.SelectedIndexChanged += new System.EventHandler(this.CategoryTabControl_SelectedIndexChanged);
            // 
            // AddOrSetPluginButton
            // 
            this.AddOrSetPluginButton.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.AddOrSetPluginButton.Enabled = false;
            this.AddOrSetPluginButton.Location = new System.Drawing.Point(3, 589);
            this.AddOrSetPluginButton.Name = "AddOrSetPluginButton";
            this.AddOrSetPluginButton.Size = new System.Drawing.Size(370, 34);
            this.AddOrSetPluginButton.TabIndex = 1;
            this.AddOrSetPluginButton.Text = "Set Creator";
            this.AddOrSetPluginButton.UseVisualStyleBackColor = true;
            this.AddOrSetPluginButton.Click += new System.EventHandler(this.AddOrSetPluginButton_Click);
            // 
            // HiddenTabControl
            // 
            this.HiddenTabControl.Appearance = System.Windows.Forms.TabAppearance.Buttons;
            this.HiddenTabControl.Controls.Add(this.SpawnerOrBufferPropertiesTab);
            this.HiddenTabControl.Controls.Add(this.GroupPropertiesTab);
            this.HiddenTabControl.Controls.Add(this.EmitterPropertiesTab);
            this.HiddenTabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.HiddenTabControl.ItemSize = new System.Drawing.Size(60, 20);
            this.HiddenTabControl.Location = new System.Drawing.Point(0, 0);
            this.HiddenTabControl.Margin = new System.Windows.Forms.Padding(0);
            this.HiddenTabControl.Name = "HiddenTabControl";
            this.HiddenTabControl.SelectedIndex = 0;
            this.HiddenTabControl.ShowToolTips = true;
            this.HiddenTabControl.Size = new System.Drawing.Size(384, 654);
            this.HiddenTabControl.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
            this.HiddenTabControl.TabIndex = 3;
            // 
            // PlugInParameterWindow
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(384, 654);
            this.ControlBox = false;
            this.Controls.Add(this.HiddenTabControl);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(400, 1200);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(380, 300);
            this.Name = "PlugInParameterWindow";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Particle Editor Plug In Settings";
            this.Load += new System.EventHandler(this.PlugInParameterWindow_Load);
            this.EmitterPropertiesTab.ResumeLayout(false);
            this.EmitterPropertiesTab.PerformLayout();
            this.SpawnerOrBufferPropertiesTab.ResumeLayout(false);
            this.HiddenTabControl.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Returns the one panel built in the constructor; the same instance serves for the
        /// window's lifetime.
        /// </summary>
        public ParticleGroupPanel Get_Particle_Group_Panel()
        {
            return GroupPanel;
        }

        /// <summary>
        /// Turns the selected category page into an add-plug-in request for the item mapped to the
        /// Particle page; spawner, emission and despawn pages each get their own plug-in type, the
        /// buffer page and unlisted categories do nothing.
        /// </summary>
        private void AddOrSetPluginButton_Click(System.Object sender, System.EventArgs e)
        {
            PEDataWrapperClass spawner_wrapper = PEDataUIMapper.Get().GetData(SpawnerOrBufferPropertiesTab);
            PEPluginPanelTag temp_tag = (PEPluginPanelTag)CategoryTabControl.SelectedTab.Tag;

            switch (temp_tag.Category)
            {
            case alPGPPlugin.Category.SPAWNER:
                // The spawner page replaces the creator, so the request names the CREATOR type
                // with the DEFAULT category rather than the page's category.
                ControlFactory.Call_Add_Plug_In_Dialog(spawner_wrapper, alPGPPlugin.PluginType.CREATOR, alPGPPlugin.Category.DEFAULT);
                break;
            case alPGPPlugin.Category.BUFFER:
                break;
            case alPGPPlugin.Category.ANIMATION:
            case alPGPPlugin.Category.COLORIZATION:
            case alPGPPlugin.Category.MOTION:
            case alPGPPlugin.Category.ROTATION:
            case alPGPPlugin.Category.SCALE:
                ControlFactory.Call_Add_Plug_In_Dialog(spawner_wrapper, alPGPPlugin.PluginType.MODIFIER, temp_tag.Category);
                break;
            case alPGPPlugin.Category.EMISSIONQUALIFIER:
                ControlFactory.Call_Add_Plug_In_Dialog(spawner_wrapper, alPGPPlugin.PluginType.EMISSIONQUALIFIER, alPGPPlugin.Category.DEFAULT);
                break;
            case alPGPPlugin.Category.EMISSIONQUANTITY:
                ControlFactory.Call_Add_Plug_In_Dialog(spawner_wrapper, alPGPPlugin.PluginType.EMISSIONQUANTITY, alPGPPlugin.Category.DEFAULT);
                break;
            case alPGPPlugin.Category.EMISSIONRATE:
                ControlFactory.Call_Add_Plug_In_Dialog(spawner_wrapper, alPGPPlugin.PluginType.EMISSIONRATE, alPGPPlugin.Category.DEFAULT);
                break;
            case alPGPPlugin.Category.DESPAWN:
                ControlFactory.Call_Add_Plug_In_Dialog(spawner_wrapper, alPGPPlugin.PluginType.MODIFIER, temp_tag.Category);
                break;
            }
        }

        /// <summary>
        /// Does nothing when DisplayedWrapper is null, so calling it twice is harmless; otherwise
        /// mappings for the item, each plug-in and each parameter go before the type-specific page
        /// is cleared.
        /// </summary>
        public void Clear_Parameters()
        {
            if (DisplayedWrapper != null)
            {
                PEDataUIMapper.Get().RemoveComponentMapping(DisplayedWrapper);

                List<PEPluginWrapperClass> plugin_wrappers = DisplayedWrapper.GetPlugins();

                for (Int32 i = 0; i < plugin_wrappers.Count; ++i)
                {
                    PEPluginWrapperClass curr_wrapper = plugin_wrappers[i];

                    PEDataUIMapper.Get().RemoveComponentMapping(curr_wrapper);

                    for (Int32 j = 0; j < curr_wrapper.GetParameterCount(); ++j)
                    {
                        PEDataUIMapper.Get().RemoveComponentMapping(curr_wrapper.GetParameter(j));
                    }
                }

                // Types not listed here get only the shared steps below.
                if (DisplayedWrapper.GetType() == PEDataWrapperType.EMITTER_FILE)
                {
                    Clear_Emitter_Parameters();
                }
                else if ((DisplayedWrapper.GetType() == PEDataWrapperType.GROUP) ||
                         (DisplayedWrapper.GetType() == PEDataWrapperType.MODEL))
                {
                    Clear_Renderable_Parameters();
                }
                else if ((DisplayedWrapper.GetType() == PEDataWrapperType.SPAWNER) ||
                         (DisplayedWrapper.GetType() == PEDataWrapperType.BUFFER))
                {
                    Clear_Spawner_Or_Buffer_Parameters();
                }

                // DisplayedWrapper is reset last, after the type checks above have used it.
                GraphWindow.Clear_Controls();
                DynamicToolTip.RemoveAll();
                DisplayedWrapper = null;
            }
        }

        /// <summary>
        /// Removes the group page's mapping and leaves the panel empty and disabled until the next
        /// display.
        /// </summary>
        public void Clear_Renderable_Parameters()
        {
            PEDataUIMapper.Get().RemoveMapping(GroupPropertiesTab);
            GroupPanel.Clear_Parameters();
            GroupPanel.Enabled = false;
        }

        /// <summary>
        /// Disposes the plug-in controls on every cached page and resets each tag's
        /// LastControlPosition to (10, 6); the pages stay in SpawnerTabs and BufferTabs for reuse
        /// and are only detached from CategoryTabControl.
        /// </summary>
        public void Clear_Spawner_Or_Buffer_Parameters()
        {
            CategoryTabControl.SuspendLayout();
            for (Int32 i = 0; i < SpawnerTabs.Count; ++i)
            {
                SpawnerTabs[i].SuspendLayout();
                foreach (Control curr_control in SpawnerTabs[i].Controls)
                {
                    curr_control.Dispose();
                }

                SpawnerTabs[i].Controls.Clear();
                ((PEPluginPanelTag)SpawnerTabs[i].Tag).LastControlPosition = new Point(10, 6);
                SpawnerTabs[i].ResumeLayout();
            }

            for (Int32 i = 0; i < BufferTabs.Count; ++i)
            {
                BufferTabs[i].SuspendLayout();

                foreach (Control curr_control in BufferTabs[i].Controls)
                {
                    curr_control.Dispose();
                }

                BufferTabs[i].Controls.Clear();
                ((PEPluginPanelTag)BufferTabs[i].Tag).LastControlPosition = new Point(10, 6);
                BufferTabs[i].ResumeLayout();
            }

            CategoryTabControl.TabPages.Clear();
            CategoryTabControl.ResumeLayout();
        }

        /// <summary>
        /// Shows a spawner's creator on the spawner page, or each of a buffer's plug-ins on its
        /// category's page.
        /// </summary>
        public void Display_Spawner_Or_Buffer_Parameters(PEDataWrapperClass wrapper)
        {
            // Only a SPAWNER wrapper gets the single spawner page; any other type gets the ten
            // buffer pages.
            List<TabPage> pages = wrapper.GetType() == PEDataWrapperType.SPAWNER ? SpawnerTabs : BufferTabs;
            // The page is shown before the others go, so the window's focus always has a page.
            if (!HiddenTabControl.TabPages.Contains(SpawnerOrBufferPropertiesTab))
            {
                HiddenTabControl.TabPages.Add(SpawnerOrBufferPropertiesTab);
            }
            HiddenTabControl.SelectedTab = SpawnerOrBufferPropertiesTab;
            // Iterates over a copy because removing pages from the live collection while
            // enumerating it would invalidate the enumeration.
            foreach (TabPage page in new List<TabPage>(HiddenTabControl.TabPages.Cast<TabPage>()))
            {
                if (page != SpawnerOrBufferPropertiesTab)
                {
                    HiddenTabControl.TabPages.Remove(page);
                }
            }
            // This mapping is what AddOrSetPluginButton_Click reads back to find which item gets
            // the new plug-in.
            PEDataUIMapper.Get().MapDataToUI(wrapper, SpawnerOrBufferPropertiesTab);
            DisplayedWrapper = wrapper;
            CategoryTabControl.SuspendLayout();
            CategoryTabControl.TabPages.AddRange(pages.ToArray());
            foreach (PEPluginWrapperClass plugin in wrapper.GetPlugins())
            {
                alPGPPlugin.Category category = plugin.GetPlugin()->GetCategory();
                // A plug-in whose category has no page goes on the first page, so on the spawner
                // list everything lands on the single spawner page.
                TabPage page = pages.Find(p => ((PEPluginPanelTag)p.Tag).Category == category) ?? pages[0];
                ControlFactory.Add_Plugin_Parameters(page, plugin, DynamicToolTip);
            }
            CategoryTabControl.ResumeLayout();
            // Editability of the owning emitter decides whether plug-ins may be added or replaced.
            AddOrSetPluginButton.Enabled = wrapper.GetOwningEmitter().IsEditable();
            // Called directly so the button text and tip match the selected page right away.
            CategoryTabControl_SelectedIndexChanged(null, null);
        }

        /// <summary>
        /// Sets the group panel's enabled state from the item's tree node check box; with no node
        /// found the state is left as it was, and a null item disables it.
        /// </summary>
        public void Display_Renderable_Parameters(PERenderableWrapperClass wrapper, bool force_update)
        {
            if (wrapper == null)
            {
                GroupPanel.Enabled = false;
            }
            else
            {
                TreeNode wrapper_node = PEDataUIMapper.Get().GetTreeNode(wrapper);

                if (wrapper_node != null)
                {
                    GroupPanel.Enabled = wrapper_node.Checked;
                }
            }

            // The panel is refilled only on request, and then even for a null item.
            if (force_update)
            {
                GroupPanel.Display_Parameters(wrapper);
            }
            // The group page is shown for the renderable; cleared, its panel is disabled.
            if (wrapper != null)
            {
                DisplayedWrapper = wrapper;
                PEDataUIMapper.Get().MapDataToUI(wrapper, GroupPropertiesTab);
                if (!HiddenTabControl.TabPages.Contains(GroupPropertiesTab))
                {
                    HiddenTabControl.TabPages.Add(GroupPropertiesTab);
                }
                HiddenTabControl.SelectedTab = GroupPropertiesTab;
                // The panel fills the page, which was detached, and of another size, when the panel
                // was put on it.
                GroupPanel.Bounds = GroupPropertiesTab.ClientRectangle;
            }
        }

        /// <summary>
        /// Only the mapping is dropped; the checkbox keeps its last value until another emitter is
        /// displayed.
        /// </summary>
        public void Clear_Emitter_Parameters()
        {
            PEDataUIMapper.Get().RemoveMapping(EmitterPropertiesTab);
        }

        /// <summary>
        /// Enabled is first set from editability, then overridden by the tree node's check state
        /// when a node exists, so a checked node enables the page even for a non-editable emitter.
        /// </summary>
        public void Display_Emitter_Parameters(PEEmitterWrapperClass emitter_wrapper, bool force_update)
        {
            if (emitter_wrapper != null)
            {
                EmitterPropertiesTab.Enabled = emitter_wrapper.IsEditable();
                TreeNode emitter_node = PEDataUIMapper.Get().GetTreeNode(emitter_wrapper);

                if (emitter_node != null)
                {
                    EmitterPropertiesTab.Enabled = emitter_node.Checked;
                }

                if (force_update)
                {
                    // The flag brackets both the mapping and the checkbox write, so the
                    // CheckedChanged handler returns early for this write.
                    LockEvents = true;
                    PEDataUIMapper.Get().MapDataToUI(emitter_wrapper, EmitterPropertiesTab);

                    if (emitter_wrapper.GetEmitter() != null)
                    {
                        RemoveEmitterCheckbox.Checked = emitter_wrapper.GetEmitter()->GetRemoveOnDeplete();
                    }

                    LockEvents = false;
                }
            }
        }

        /// <summary>
        /// The four force categories live on the group panel and are sent there; any other category
        /// is looked up among the category pages now shown, and nothing happens if none matches.
        /// </summary>
        public void Select_Category_Tab(alPGPPlugin.Category category)
        {
            if ((category == alPGPPlugin.Category.WIND) ||
                (category == alPGPPlugin.Category.INTERFACTORFORCE) ||
                (category == alPGPPlugin.Category.GRAVITY) ||
                (category == alPGPPlugin.Category.DRAG))
            {
                GroupPanel.Select_Category_Tab(category);
            }
            else
            {
                foreach (TabPage curr_page in CategoryTabControl.TabPages)
                {
                    if (((PEPluginPanelTag)curr_page.Tag).Category == category)
                    {
                        CategoryTabControl.SelectedTab = curr_page;
                        // Called directly so the button text follows the newly selected page.
                        CategoryTabControl_SelectedIndexChanged(null, null);
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Forwards to the parent form, which is cast to Form1 on every call.
        /// </summary>
        public void Parameters_Modified(PEParameterWrapperClass param_wrapper)
        {
            ((Form1)ParentForm).Parameters_Modified(param_wrapper);
        }

        public void Call_Add_Plug_In_Dialog(PEDataWrapperClass parent_tag, alPGPPlugin.PluginType plugin_type, alPGPPlugin.Category plugin_category)
        {
            ((Form1)ParentForm).Call_Add_Plug_In_Dialog(parent_tag, plugin_type, plugin_category);
        }

        /// <summary>
        /// The tag is cast to PEPluginWrapperClass, so passing any other wrapper type throws
        /// InvalidCastException.
        /// </summary>
        public void Particle_Modifier_Deleted(PEDataWrapperClass tag)
        {
            ((Form1)ParentForm).Particle_Modifier_Deleted((PEPluginWrapperClass)tag);
        }

        public void Renderable_Modifier_Deleted(PEDataWrapperClass tag)
        {
            ((Form1)ParentForm).Renderable_Modifier_Deleted((PEPluginWrapperClass)tag);
        }

        private void Stop_Animation()
        {
            ((Form1)ParentForm).Stop_Animation();
        }

        private void Start_Animation()
        {
            ((Form1)ParentForm).Start_Animation();
        }

        /// <summary>
        /// Relabels the button for the selected page: single-slot categories read "Set N", modifier
        /// categories read "Add N Modifier", where N is the category name; the buffer page and
        /// unlisted categories leave the text as it was.
        /// </summary>
        private void CategoryTabControl_SelectedIndexChanged(System.Object sender, System.EventArgs e)
        {
            if (CategoryTabControl.SelectedTab != null)
            {
                PEPluginPanelTag temp_tag = (PEPluginPanelTag)CategoryTabControl.SelectedTab.Tag;

                switch (temp_tag.Category)
                {
                case alPGPPlugin.Category.SPAWNER:
                    AddOrSetPluginButton.Text = "Set " + new String(Module1.GetCategoryName(temp_tag.Category));
                    MasterToolTip.SetToolTip(AddOrSetPluginButton, "Click here to replace the " + new String(Module1.GetCategoryName(temp_tag.Category)) + " modifier with a different one.");
                    break;
                case alPGPPlugin.Category.BUFFER:
                    break;
                case alPGPPlugin.Category.ANIMATION:
                case alPGPPlugin.Category.COLORIZATION:
                case alPGPPlugin.Category.MOTION:
                case alPGPPlugin.Category.ROTATION:
                case alPGPPlugin.Category.SCALE:
                case alPGPPlugin.Category.DESPAWN:
                    AddOrSetPluginButton.Text = "Add " + new String(Module1.GetCategoryName(temp_tag.Category)) + " Modifier";
                    MasterToolTip.SetToolTip(AddOrSetPluginButton, "Click here to add a new " + new String(Module1.GetCategoryName(temp_tag.Category)) + " modifier.");
                    break;
                case alPGPPlugin.Category.EMISSIONQUALIFIER:
                case alPGPPlugin.Category.EMISSIONQUANTITY:
                case alPGPPlugin.Category.EMISSIONRATE:
                    AddOrSetPluginButton.Text = "Set " + new String(Module1.GetCategoryName(temp_tag.Category));
                    MasterToolTip.SetToolTip(AddOrSetPluginButton, "Click here to replace the " + new String(Module1.GetCategoryName(temp_tag.Category)) + " modifier with a different one.");
                    break;
                }
            }
        }

        private void PlugInParameterWindow_Load(System.Object sender, System.EventArgs e)
        {
        }

        /// <summary>
        /// The button is docked to the bottom, so it moves as the window resizes; the tab control's
        /// height follows it, e.g. a button at Y 689 with the gap of 3 gives 689 - 3 - 3 = 683.
        /// </summary>
        private void PlugInParameterWindow_Resize(System.Object sender, System.EventArgs e)
        {
            Point temp_point1 = AddOrSetPluginButton.Location;
            Point temp_point2 = CategoryTabControl.Location;
            CategoryTabControl.Height = temp_point1.Y - temp_point2.Y - FormControlSpacing;
        }

        /// <summary>
        /// Reads the emitter back through the page's mapping; the owning emitter is marked modified
        /// even when it has no native emitter to update.
        /// </summary>
        private void RemoveEmitterCheckbox_CheckedChanged(System.Object sender, System.EventArgs e)
        {
            if (LockEvents)
            {
                return;
            }

            PEDataWrapperClass p_wrapper = PEDataUIMapper.Get().GetData(EmitterPropertiesTab);

            if (p_wrapper != null)
            {
                p_wrapper.GetOwningEmitter().Modified = true;

                if (p_wrapper.GetOwningEmitter().GetEmitter() != null)
                {
                    p_wrapper.GetOwningEmitter().GetEmitter()->SetRemoveOnDeplete(RemoveEmitterCheckbox.Checked);
                }
            }
        }

        /// <summary>
        /// Both tooltips were created without a container, so components does not dispose them and
        /// they are disposed here; the finally block still runs the base dispose if one of them
        /// throws.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                try
                {
                    if (components != null)
                    {
                        components.Dispose();
                    }

                    if (MasterToolTip != null)
                    {
                        MasterToolTip.Dispose();
                    }

                    if (DynamicToolTip != null)
                    {
                        DynamicToolTip.Dispose();
                    }
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
                base.Dispose(false);
            }
        }
    }
}
