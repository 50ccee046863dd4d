/*
 * Edits one renderable of a particle emitter, either a group or a model, by reading and writing
 * its native structure through pointers. Display_Parameters maps the panel to a wrapper in
 * PEDataUIMapper and rearranges the tabs for the wrapper's type. It then fills the controls with
 * LockEvents set, so their change events write nothing back, and builds plug-in controls through
 * the ParameterControlFactory. The change handlers fetch the same wrapper from the mapper, write
 * the control values into the native renderable, mark the owning emitter modified and report to
 * the parent window through Parameters_Modified. Display_Parameters adds plug-in controls without
 * removing older ones; Clear_Parameters, which also drops the mapping, is what empties the tabs
 * before another renderable is shown.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using PriroNor;
using Standard;

namespace ParticleEditor
{
    public partial class ParticleGroupPanel : UserControl
    {
        /// <summary>
        /// Builds the parameter controls for plug-ins on the category tabs and the light panel, and
        /// opens the add-plug-in dialog.
        /// </summary>
        private ParameterControlFactory ControlFactory;
        /// <summary>
        /// Held as Object; Parameters_Modified casts it to PlugInParameterWindow, so a parent of
        /// another type makes the handlers that report a change throw InvalidCastException at that
        /// call.
        /// </summary>
        private Object ParentWindow;
        private PEUtilClass PEUtil;
        /// <summary>
        /// Read here only for the starting folder of the model file dialog.
        /// </summary>
        private ParticleEditorPreferencesClass PEPrefs;
        private ParticleEditorConfigClass PEConfig;
        /// <summary>
        /// MasterToolTip holds the tips of the fixed controls and tab pages; DynamicToolTip holds
        /// the tips given to factory-built plug-in controls and is emptied as a whole by
        /// Clear_Light_Plugin_Parameters.
        /// </summary>
        private ToolTip MasterToolTip;
        private ToolTip DynamicToolTip;
        /// <summary>
        /// True while values are pushed from the native data into the controls; each change handler
        /// checks it first, so filling a control neither writes back nor marks the emitter
        /// modified.
        /// </summary>
        private bool LockEvents;
        /// <summary>
        /// Vertical gap in pixels between the bottom of the category tab control and the top of the
        /// add/set button, measured once in the constructor and kept by
        /// RenderableTabControl_Resize.
        /// </summary>
        private int FormControlSpacing;

        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.TabPage ModelTab;
        private System.Windows.Forms.ComboBox AnimationCombo;
        private System.Windows.Forms.Label AnimationLabel;
        private System.Windows.Forms.Label ModelNameLabel;
        private System.Windows.Forms.Button ModelBrowseButton;
        private System.Windows.Forms.TextBox ModelName;
        private System.Windows.Forms.CheckBox ModelCheckBox;
        private System.Windows.Forms.TabControl RenderableTabControl;
        private System.Windows.Forms.TabPage OtherTab;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Panel ModelPropertiesPanel;
        private System.Windows.Forms.TabPage LightPluginTab;
        private System.Windows.Forms.Panel LightPluginPanel;
        private System.Windows.Forms.Button AddLightPluginButton;
        private System.Windows.Forms.Label label18;
        private PriroNor.AutoSelectingNumericUpDown GroupTranslationXUpDown;
        private PriroNor.AutoSelectingNumericUpDown GroupTranslationYUpDown;
        private PriroNor.AutoSelectingNumericUpDown GroupTranslationZUpDown;
        private System.Windows.Forms.Label label19;
        private PriroNor.AutoSelectingNumericUpDown GroupRotationXUpDown;
        private PriroNor.AutoSelectingNumericUpDown GroupRotationYUpDown;
        private PriroNor.AutoSelectingNumericUpDown GroupRotationZUpDown;
        private System.Windows.Forms.Label label20;
        private PriroNor.AutoSelectingNumericUpDown GroupScaleUpDown;
        private System.Windows.Forms.CheckBox GroupVelocityAlignedCheckBox;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private PriroNor.AutoSelectingNumericUpDown GroupStartDelayUpDown;
        private PriroNor.AutoSelectingNumericUpDown GroupStartDelayVariationUpDown;
        private System.Windows.Forms.Label label3;
        private PriroNor.AutoSelectingNumericUpDown GroupRandomSeedUpDown;
        private PriroNor.AutoSelectingNumericUpDown SortBiasUpDown;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.GroupBox GroupOffsetBox;
        private System.Windows.Forms.TabPage CommonTab;
        private System.Windows.Forms.TabPage PluginTab;
        private System.Windows.Forms.TabControl CategoryTabControl;
        private System.Windows.Forms.Button AddOrSetPluginButton;
        private System.Windows.Forms.CheckBox ModelFOWCheckBox;
        private System.Windows.Forms.Label label5;
        private PriroNor.AutoSelectingNumericUpDown LODNumericUpDown;
        private System.Windows.Forms.CheckBox ForceAlwaysSimulateCheckbox;
        private System.ComponentModel.Container components = null;

        /// <summary>
        /// Creates a new particle group panel.
        /// </summary>
        public ParticleGroupPanel(Object parent_form, PEUtilClass pe_util,
            ParticleEditorPreferencesClass pe_prefs,
            ParticleEditorConfigClass pe_config, ParameterControlFactory control_factory)
            : base()
        {
            // Must run first: it creates the controls that the tooltip calls and the spacing
            // measurement below use.
            InitializeComponent();

            this.ControlFactory = control_factory;
            this.ParentWindow = parent_form;
            this.PEUtil = pe_util;
            this.PEPrefs = pe_prefs;
            this.PEConfig = pe_config;
            // Starts unlocked; the display methods set and clear it around filling controls.
            this.LockEvents = false;
            this.DynamicToolTip = new ToolTip();
            this.MasterToolTip = new ToolTip();

            #region init_tooltips

                this.MasterToolTip.SetToolTip(GroupTranslationXUpDown, "Use to offset the position of the group relative to the emitter.");
                this.MasterToolTip.SetToolTip(GroupTranslationYUpDown, "Use to offset the position of the group relative to the emitter.");
                this.MasterToolTip.SetToolTip(GroupTranslationZUpDown, "Use to offset the position of the group relative to the emitter.");

                this.MasterToolTip.SetToolTip(GroupRotationXUpDown, "Use to offset the rotation of the group relative to the emitter.");
                this.MasterToolTip.SetToolTip(GroupRotationYUpDown, "Use to offset the rotation of the group relative to the emitter.");
                this.MasterToolTip.SetToolTip(GroupRotationZUpDown, "Use to offset the rotation of the group relative to the emitter.");

                this.MasterToolTip.SetToolTip(GroupScaleUpDown, "Use to offset the scale of the group relative to the emitter.");
                this.MasterToolTip.SetToolTip(GroupStartDelayUpDown, "Use this to add an offset to the starting time of this group.");
                this.MasterToolTip.SetToolTip(GroupStartDelayVariationUpDown, "Use this to randomize the starting time by the given percentage variation.");
                this.MasterToolTip.SetToolTip(SortBiasUpDown, "Increase to sort further away, decrease to sort closer.  Try to keep values small.");
                this.MasterToolTip.SetToolTip(ForceAlwaysSimulateCheckbox, "LEAVE UNCHECKED, please!\nChecking this will force particles to simulate even when they are off-screen!\nFor bursting particles (any particle with a Stop Time greater than 0, e.g. an explosion), off-screen simulation is automatic.");
                // The light panel carries a PEPluginPanelTag with the LIGHT_MODIFIER category;
                // Display_Light_Plugin_Parameters replaces it with a fresh one on each display.
                this.LightPluginPanel.Tag = new PEPluginPanelTag(0, 0, alPGPPlugin.Category.LIGHT_MODIFIER);
                this.MasterToolTip.SetToolTip(LODNumericUpDown, "Set the LOD (0 = always draw, 4 = draw only on highest settings)");

            #endregion

            // With the designer values the button sits at Y 518 and the tab control at Y 3 with
            // height 509, so the gap is 518 − 3 − 509 = 6 pixels, which the resize handler
            // subtracts again.
            this.FormControlSpacing = AddOrSetPluginButton.Location.Y - this.CategoryTabControl.Location.Y - this.CategoryTabControl.Height;
        }

        /// <summary>
        /// Releases the components and tooltips owned by this panel.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The two tooltips are created in the constructor rather than added to components, so
            // they are disposed here by hand.
            if (disposing)
            {
                try
                {
                    if (components != null)
                    {
                        components.Dispose();
                    }
                    if (DynamicToolTip != null)
                    {
                        DynamicToolTip.Dispose();
                    }
                    if (MasterToolTip != null)
                    {
                        MasterToolTip.Dispose();
                    }
                }
                finally
                {
                    // The finally block lets the base control dispose itself and its children even
                    // if one of the tooltip disposals throws.
                    base.Dispose(true);
                }
            }
            else
            {
                // On the finalizer path managed members are left alone and only the base class
                // runs.
                base.Dispose(false);
            }
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Designer layout. GroupRandomSeedUpDown shares GroupStartDelay_ValueChanged with the two
        /// delay boxes, and the translation, rotation and scale boxes share
        /// Group_Offset_Parameter_Changed. RenderableTabControl_Resize is hooked to both the inner
        /// tab control and the panel itself.
        /// </summary>
        private void InitializeComponent()
        {
            this.RenderableTabControl = new System.Windows.Forms.TabControl();
            this.CommonTab = new System.Windows.Forms.TabPage();
            this.GroupOffsetBox = new System.Windows.Forms.GroupBox();
            this.label4 = new System.Windows.Forms.Label();
            this.SortBiasUpDown = new PriroNor.AutoSelectingNumericUpDown();
            this.GroupRandomSeedUpDown = new PriroNor.AutoSelectingNumericUpDown();
            this.label3 = new System.Windows.Forms.Label();
            this.GroupStartDelayVariationUpDown = new PriroNor.AutoSelectingNumericUpDown();
            this.GroupStartDelayUpDown = new PriroNor.AutoSelectingNumericUpDown();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.GroupVelocityAlignedCheckBox = new System.Windows.Forms.CheckBox();
            this.GroupScaleUpDown = new PriroNor.AutoSelectingNumericUpDown();
            this.label20 = new System.Windows.Forms.Label();
            this.GroupRotationZUpDown = new PriroNor.AutoSelectingNumericUpDown();
            this.GroupRotationYUpDown = new PriroNor.AutoSelectingNumericUpDown();
            this.GroupRotationXUpDown = new PriroNor.AutoSelectingNumericUpDown();
            this.label19 = new System.Windows.Forms.Label();
            this.GroupTranslationZUpDown = new PriroNor.AutoSelectingNumericUpDown();
            this.GroupTranslationYUpDown = new PriroNor.AutoSelectingNumericUpDown();
            this.GroupTranslationXUpDown = new PriroNor.AutoSelectingNumericUpDown();
            this.label18 = new System.Windows.Forms.Label();
            this.ModelTab = new System.Windows.Forms.TabPage();
            this.ModelPropertiesPanel = new System.Windows.Forms.Panel();
            this.label5 = new System.Windows.Forms.Label();
            this.LODNumericUpDown = new PriroNor.AutoSelectingNumericUpDown();
            this.ModelFOWCheckBox = new System.Windows.Forms.CheckBox();
            this.ModelNameLabel = new System.Windows.Forms.Label();
            this.ModelName = new System.Windows.Forms.TextBox();
            this.AnimationCombo = new System.Windows.Forms.ComboBox();
            this.ModelBrowseButton = new System.Windows.Forms.Button();
            this.AnimationLabel = new System.Windows.Forms.Label();
            this.ModelCheckBox = new System.Windows.Forms.CheckBox();
            this.PluginTab = new System.Windows.Forms.TabPage();
            this.AddOrSetPluginButton = new System.Windows.Forms.Button();
            this.CategoryTabControl = new System.Windows.Forms.TabControl();
            this.LightPluginTab = new System.Windows.Forms.TabPage();
            this.AddLightPluginButton = new System.Windows.Forms.Button();
            this.LightPluginPanel = new System.Windows.Forms.Panel();
            this.OtherTab = new System.Windows.Forms.TabPage();
            this.label17 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.ForceAlwaysSimulateCheckbox = new System.Windows.Forms.CheckBox();
            this.RenderableTabControl.SuspendLayout();
            this.CommonTab.SuspendLayout();
            this.GroupOffsetBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SortBiasUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.GroupRandomSeedUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.GroupStartDelayVariationUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.GroupStartDelayUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.GroupScaleUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.GroupRotationZUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.GroupRotationYUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.GroupRotationXUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.GroupTranslationZUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.GroupTranslationYUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.GroupTranslationXUpDown)).BeginInit();
            this.ModelTab.SuspendLayout();
            this.ModelPropertiesPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.LODNumericUpDown)).BeginInit();
            this.PluginTab.SuspendLayout();
            this.LightPluginTab.SuspendLayout();
            this.OtherTab.SuspendLayout();
            this.SuspendLayout();
            // 
            // RenderableTabControl
            // 
            this.RenderableTabControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.RenderableTabControl.Controls.Add(this.CommonTab);
            this.RenderableTabControl.Controls.Add(this.ModelTab);
            this.RenderableTabControl.Controls.Add(this.PluginTab);
            this.RenderableTabControl.Controls.Add(this.LightPluginTab);
            this.RenderableTabControl.Controls.Add(this.OtherTab);
            this.RenderableTabControl.Location = new System.Drawing.Point(3, 3);
            this.RenderableTabControl.Name = "RenderableTabControl";
            this.RenderableTabControl.SelectedIndex = 0;
            this.RenderableTabControl.ShowToolTips = true;
            this.RenderableTabControl.Size = new System.Drawing.Size(376, 607);
            this.RenderableTabControl.TabIndex = 6;
            this.RenderableTabControl.Resize += new System.EventHandler(this.RenderableTabControl_Resize);
            // 
            // CommonTab
            // 
            this.CommonTab.Controls.Add(this.GroupOffsetBox);
            this.CommonTab.Location = new System.Drawing.Point(4, 22);
            this.CommonTab.Name = "CommonTab";
            this.CommonTab.Size = new System.Drawing.Size(368, 581);
            this.CommonTab.TabIndex = 5;
            this.CommonTab.Text = "Common";
            this.CommonTab.UseVisualStyleBackColor = true;
            // 
            // GroupOffsetBox
            // 
            this.GroupOffsetBox.Controls.Add(this.label4);
            this.GroupOffsetBox.Controls.Add(this.SortBiasUpDown);
            this.GroupOffsetBox.Controls.Add(this.GroupRandomSeedUpDown);
            this.GroupOffsetBox.Controls.Add(this.label3);
            this.GroupOffsetBox.Controls.Add(this.GroupStartDelayVariationUpDown);
            this.GroupOffsetBox.Controls.Add(this.GroupStartDelayUpDown);
            this.GroupOffsetBox.Controls.Add(this.label2);
            this.GroupOffsetBox.Controls.Add(this.label1);
            this.GroupOffsetBox.Controls.Add(this.GroupVelocityAlignedCheckBox);
            this.GroupOffsetBox.Controls.Add(this.GroupScaleUpDown);
            this.GroupOffsetBox.Controls.Add(this.label20);
            this.GroupOffsetBox.Controls.Add(this.GroupRotationZUpDown);
            this.GroupOffsetBox.Controls.Add(this.GroupRotationYUpDown);
            this.GroupOffsetBox.Controls.Add(this.GroupRotationXUpDown);
            this.GroupOffsetBox.Controls.Add(this.label19);
            this.GroupOffsetBox.Controls.Add(this.GroupTranslationZUpDown);
            this.GroupOffsetBox.Controls.Add(this.GroupTranslationYUpDown);
            this.GroupOffsetBox.Controls.Add(this.GroupTranslationXUpDown);
            this.GroupOffsetBox.Controls.Add(this.label18);
            this.GroupOffsetBox.Location = new System.Drawing.Point(8, 3);
            this.GroupOffsetBox.Name = "GroupOffsetBox";
            this.GroupOffsetBox.Size = new System.Drawing.Size(357, 149);
            this.GroupOffsetBox.TabIndex = 9;
            this.GroupOffsetBox.TabStop = false;
            this.GroupOffsetBox.Text = "Group Parameters";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(192, 119);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(52, 13);
            this.label4.TabIndex = 25;
            this.label4.Text = "Sort Bias:";
            // 
            // SortBiasUpDown
            // 
            this.SortBiasUpDown.DecimalPlaces = 2;
            this.SortBiasUpDown.Increment = new decimal(new int[] { 100, 0, 0, 0 });
            this.SortBiasUpDown.Location = new System.Drawing.Point(250, 116);
            this.SortBiasUpDown.Maximum = new decimal(new int[] { 1000000, 0, 0, 0 });
            this.SortBiasUpDown.Minimum = new decimal(new int[] { 1000000, 0, 0, -2147483648 });
            this.SortBiasUpDown.Name = "SortBiasUpDown";
            this.SortBiasUpDown.Size = new System.Drawing.Size(82, 20);
            this.SortBiasUpDown.TabIndex = 24;
            this.SortBiasUpDown.ValueChanged += new System.EventHandler(this.SortBiasUpDown_ValueChanged);
            // 
            // GroupRandomSeedUpDown
            // 
            this.GroupRandomSeedUpDown.Location = new System.Drawing.Point(250, 66);
            this.GroupRandomSeedUpDown.Maximum = new decimal(new int[] { 1569325056, 23283064, 0, 0 });
            this.GroupRandomSeedUpDown.Minimum = new decimal(new int[] { 1569325056, 23283064, 0, -2147483648 });
            this.GroupRandomSeedUpDown.Name = "GroupRandomSeedUpDown";
            this.GroupRandomSeedUpDown.Size = new System.Drawing.Size(82, 20);
            this.GroupRandomSeedUpDown.TabIndex = 23;
            this.GroupRandomSeedUpDown.ValueChanged += new System.EventHandler(this.GroupStartDelay_ValueChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(166, 69);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(78, 13);
            this.label3.TabIndex = 22;
            this.label3.Text = "Random Seed:";
            // 
            // GroupStartDelayVariationUpDown
            // 
            this.GroupStartDelayVariationUpDown.DecimalPlaces = 2;
            this.GroupStartDelayVariationUpDown.Location = new System.Drawing.Point(250, 92);
            this.GroupStartDelayVariationUpDown.Name = "GroupStartDelayVariationUpDown";
            this.GroupStartDelayVariationUpDown.Size = new System.Drawing.Size(82, 20);
            this.GroupStartDelayVariationUpDown.TabIndex = 21;
            this.GroupStartDelayVariationUpDown.ValueChanged += new System.EventHandler(this.GroupStartDelay_ValueChanged);
            // 
            // GroupStartDelayUpDown
            // 
            this.GroupStartDelayUpDown.DecimalPlaces = 2;
            this.GroupStartDelayUpDown.Location = new System.Drawing.Point(105, 93);
            this.GroupStartDelayUpDown.Maximum = new decimal(new int[] { 60, 0, 0, 0 });
            this.GroupStartDelayUpDown.Name = "GroupStartDelayUpDown";
            this.GroupStartDelayUpDown.Size = new System.Drawing.Size(82, 20);
            this.GroupStartDelayUpDown.TabIndex = 20;
            this.GroupStartDelayUpDown.ValueChanged += new System.EventHandler(this.GroupStartDelay_ValueChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(193, 95);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(51, 13);
            this.label2.TabIndex = 19;
            this.label2.Text = "Variation:";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 95);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(100, 13);
            this.label1.TabIndex = 18;
            this.label1.Text = "Particle Start Delay:";
            // 
            // GroupVelocityAlignedCheckBox
            // 
            this.GroupVelocityAlignedCheckBox.AutoSize = true;
            this.GroupVelocityAlignedCheckBox.Location = new System.Drawing.Point(9, 119);
            this.GroupVelocityAlignedCheckBox.Name = "GroupVelocityAlignedCheckBox";
            this.GroupVelocityAlignedCheckBox.Size = new System.Drawing.Size(101, 17);
            this.GroupVelocityAlignedCheckBox.TabIndex = 17;
            this.GroupVelocityAlignedCheckBox.Text = "Velocity Aligned";
            this.GroupVelocityAlignedCheckBox.UseVisualStyleBackColor = true;
            this.GroupVelocityAlignedCheckBox.CheckedChanged += new System.EventHandler(this.GroupVelocityAlignedCheckBox_CheckedChanged);
            // 
            // GroupScaleUpDown
            // 
            this.GroupScaleUpDown.DecimalPlaces = 2;
            this.GroupScaleUpDown.Location = new System.Drawing.Point(74, 67);
            this.GroupScaleUpDown.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
            this.GroupScaleUpDown.Minimum = new decimal(new int[] { 1, 0, 0, 131072 });
            this.GroupScaleUpDown.Name = "GroupScaleUpDown";
            this.GroupScaleUpDown.Size = new System.Drawing.Size(82, 20);
            this.GroupScaleUpDown.TabIndex = 16;
            this.GroupScaleUpDown.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.GroupScaleUpDown.ValueChanged += new System.EventHandler(this.Group_Offset_Parameter_Changed);
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(6, 69);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(37, 13);
            this.label20.TabIndex = 15;
            this.label20.Text = "Scale:";
            // 
            // GroupRotationZUpDown
            // 
            this.GroupRotationZUpDown.DecimalPlaces = 2;
            this.GroupRotationZUpDown.Location = new System.Drawing.Point(250, 40);
            this.GroupRotationZUpDown.Maximum = new decimal(new int[] { 360, 0, 0, 0 });
            this.GroupRotationZUpDown.Minimum = new decimal(new int[] { 360, 0, 0, -2147483648 });
            this.GroupRotationZUpDown.Name = "GroupRotationZUpDown";
            this.GroupRotationZUpDown.Size = new System.Drawing.Size(82, 20);
            this.GroupRotationZUpDown.TabIndex = 14;
            this.GroupRotationZUpDown.ValueChanged += new System.EventHandler(this.Group_Offset_Parameter_Changed);
            // 
            // GroupRotationYUpDown
            // 
            this.GroupRotationYUpDown.DecimalPlaces = 2;
            this.GroupRotationYUpDown.Location = new System.Drawing.Point(162, 40);
            this.GroupRotationYUpDown.Maximum = new decimal(new int[] { 360, 0, 0, 0 });
            this.GroupRotationYUpDown.Minimum = new decimal(new int[] { 360, 0, 0, -2147483648 });
            this.GroupRotationYUpDown.Name = "GroupRotationYUpDown";
            this.GroupRotationYUpDown.Size = new System.Drawing.Size(82, 20);
            this.GroupRotationYUpDown.TabIndex = 13;
            this.GroupRotationYUpDown.ValueChanged += new System.EventHandler(this.Group_Offset_Parameter_Changed);
            // 
            // GroupRotationXUpDown
            // 
            this.GroupRotationXUpDown.DecimalPlaces = 2;
            this.GroupRotationXUpDown.Location = new System.Drawing.Point(74, 40);
            this.GroupRotationXUpDown.Maximum = new decimal(new int[] { 360, 0, 0, 0 });
            this.GroupRotationXUpDown.Minimum = new decimal(new int[] { 360, 0, 0, -2147483648 });
            this.GroupRotationXUpDown.Name = "GroupRotationXUpDown";
            this.GroupRotationXUpDown.Size = new System.Drawing.Size(82, 20);
            this.GroupRotationXUpDown.TabIndex = 12;
            this.GroupRotationXUpDown.ValueChanged += new System.EventHandler(this.Group_Offset_Parameter_Changed);
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(6, 42);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(50, 13);
            this.label19.TabIndex = 11;
            this.label19.Text = "Rotation:";
            // 
            // GroupTranslationZUpDown
            // 
            this.GroupTranslationZUpDown.DecimalPlaces = 2;
            this.GroupTranslationZUpDown.Location = new System.Drawing.Point(250, 14);
            this.GroupTranslationZUpDown.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
            this.GroupTranslationZUpDown.Minimum = new decimal(new int[] { 1000, 0, 0, -2147483648 });
            this.GroupTranslationZUpDown.Name = "GroupTranslationZUpDown";
            this.GroupTranslationZUpDown.Size = new System.Drawing.Size(82, 20);
            this.GroupTranslationZUpDown.TabIndex = 10;
            this.GroupTranslationZUpDown.ValueChanged += new System.EventHandler(this.Group_Offset_Parameter_Changed);
            // 
            // GroupTranslationYUpDown
            // 
            this.GroupTranslationYUpDown.DecimalPlaces = 2;
            this.GroupTranslationYUpDown.Location = new System.Drawing.Point(162, 14);
            this.GroupTranslationYUpDown.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
            this.GroupTranslationYUpDown.Minimum = new decimal(new int[] { 1000, 0, 0, -2147483648 });
            this.GroupTranslationYUpDown.Name = "GroupTranslationYUpDown";
            this.GroupTranslationYUpDown.Size = new System.Drawing.Size(82, 20);
            this.GroupTranslationYUpDown.TabIndex = 9;
            this.GroupTranslationYUpDown.ValueChanged += new System.EventHandler(this.Group_Offset_Parameter_Changed);
            // 
            // GroupTranslationXUpDown
            // 
            this.GroupTranslationXUpDown.DecimalPlaces = 2;
            this.GroupTranslationXUpDown.Location = new System.Drawing.Point(74, 14);
            this.GroupTranslationXUpDown.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
            this.GroupTranslationXUpDown.Minimum = new decimal(new int[] { 1000, 0, 0, -2147483648 });
            this.GroupTranslationXUpDown.Name = "GroupTranslationXUpDown";
            this.GroupTranslationXUpDown.Size = new System.Drawing.Size(82, 20);
            this.GroupTranslationXUpDown.TabIndex = 8;
            this.GroupTranslationXUpDown.ValueChanged += new System.EventHandler(this.Group_Offset_Parameter_Changed);
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(6, 16);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(62, 13);
            this.label18.TabIndex = 7;
            this.label18.Text = "Translation:";
            // 
            // ModelTab
            // 
            this.ModelTab.Controls.Add(this.ModelPropertiesPanel);
            this.ModelTab.Controls.Add(this.ModelCheckBox);
            this.ModelTab.Location = new System.Drawing.Point(4, 22);
            this.ModelTab.Name = "ModelTab";
            this.ModelTab.Padding = new System.Windows.Forms.Padding(3);
            this.ModelTab.Size = new System.Drawing.Size(368, 581);
            this.ModelTab.TabIndex = 3;
            this.ModelTab.Text = "Model";
            this.ModelTab.UseVisualStyleBackColor = true;
            // 
            // ModelPropertiesPanel
            // 
            this.ModelPropertiesPanel.Controls.Add(this.label5);
            this.ModelPropertiesPanel.Controls.Add(this.LODNumericUpDown);
            this.ModelPropertiesPanel.Controls.Add(this.ModelFOWCheckBox);
            this.ModelPropertiesPanel.Controls.Add(this.ModelNameLabel);
            this.ModelPropertiesPanel.Controls.Add(this.ModelName);
            this.ModelPropertiesPanel.Controls.Add(this.AnimationCombo);
            this.ModelPropertiesPanel.Controls.Add(this.ModelBrowseButton);
            this.ModelPropertiesPanel.Controls.Add(this.AnimationLabel);
            this.ModelPropertiesPanel.Location = new System.Drawing.Point(6, 29);
            this.ModelPropertiesPanel.Name = "ModelPropertiesPanel";
            this.ModelPropertiesPanel.Size = new System.Drawing.Size(360, 112);
            this.ModelPropertiesPanel.TabIndex = 26;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(18, 58);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(32, 13);
            this.label5.TabIndex = 29;
            this.label5.Text = "LOD:";
            // 
            // LODNumericUpDown
            // 
            this.LODNumericUpDown.Location = new System.Drawing.Point(80, 56);
            this.LODNumericUpDown.Maximum = new decimal(new int[] { 4, 0, 0, 0 });
            this.LODNumericUpDown.Name = "LODNumericUpDown";
            this.LODNumericUpDown.Size = new System.Drawing.Size(82, 20);
            this.LODNumericUpDown.TabIndex = 28;
            this.LODNumericUpDown.ValueChanged += new System.EventHandler(this.LODNumericUpDown_ValueChanged);
            // 
            // ModelFOWCheckBox
            // 
            this.ModelFOWCheckBox.AutoSize = true;
            this.ModelFOWCheckBox.Location = new System.Drawing.Point(21, 81);
            this.ModelFOWCheckBox.Name = "ModelFOWCheckBox";
            this.ModelFOWCheckBox.Size = new System.Drawing.Size(137, 17);
            this.ModelFOWCheckBox.TabIndex = 27;
            this.ModelFOWCheckBox.Text = "Affected By Fog of War";
            this.ModelFOWCheckBox.UseVisualStyleBackColor = true;
            this.ModelFOWCheckBox.CheckedChanged += new System.EventHandler(this.ModelFOWCheckBox_CheckedChanged);
            // 
            // ModelNameLabel
            // 
            this.ModelNameLabel.AutoSize = true;
            this.ModelNameLabel.Location = new System.Drawing.Point(4, 6);
            this.ModelNameLabel.Name = "ModelNameLabel";
            this.ModelNameLabel.Size = new System.Drawing.Size(70, 13);
            this.ModelNameLabel.TabIndex = 20;
            this.ModelNameLabel.Text = "Model Name:";
            // 
            // ModelName
            // 
            this.ModelName.Location = new System.Drawing.Point(80, 3);
            this.ModelName.Name = "ModelName";
            this.ModelName.Size = new System.Drawing.Size(165, 20);
            this.ModelName.TabIndex = 18;
            // 
            // AnimationCombo
            // 
            this.AnimationCombo.DropDownHeight = 424;
            this.AnimationCombo.FormattingEnabled = true;
            this.AnimationCombo.IntegralHeight = false;
            this.AnimationCombo.Location = new System.Drawing.Point(80, 29);
            this.AnimationCombo.Name = "AnimationCombo";
            this.AnimationCombo.Size = new System.Drawing.Size(165, 21);
            this.AnimationCombo.TabIndex = 24;
            this.AnimationCombo.SelectedIndexChanged += new System.EventHandler(this.AnimationCombo_SelectedIndexChanged);
            // 
            // ModelBrowseButton
            // 
            this.ModelBrowseButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ModelBrowseButton.Location = new System.Drawing.Point(251, 1);
            this.ModelBrowseButton.Name = "ModelBrowseButton";
            this.ModelBrowseButton.Size = new System.Drawing.Size(22, 23);
            this.ModelBrowseButton.TabIndex = 19;
            this.ModelBrowseButton.Text = "...";
            this.ModelBrowseButton.UseVisualStyleBackColor = true;
            this.ModelBrowseButton.Click += new System.EventHandler(this.ModelBrowseButton_Click);
            // 
            // AnimationLabel
            // 
            this.AnimationLabel.AutoSize = true;
            this.AnimationLabel.Location = new System.Drawing.Point(18, 32);
            this.AnimationLabel.Name = "AnimationLabel";
            this.AnimationLabel.Size = new System.Drawing.Size(56, 13);
            this.AnimationLabel.TabIndex = 23;
            this.AnimationLabel.Text = "Animation:";
            // 
            // ModelCheckBox
            // 
            this.ModelCheckBox.AutoSize = true;
            this.ModelCheckBox.Location = new System.Drawing.Point(3, 6);
            this.ModelCheckBox.Name = "ModelCheckBox";
            this.ModelCheckBox.Size = new System.Drawing.Size(59, 17);
            this.ModelCheckBox.TabIndex = 25;
            this.ModelCheckBox.Text = "Enable";
            this.ModelCheckBox.UseVisualStyleBackColor = true;
            this.ModelCheckBox.CheckedChanged += new System.EventHandler(this.ModelCheckBox_CheckedChanged);
            // 
            // PluginTab
            // 
            this.PluginTab.Controls.Add(this.AddOrSetPluginButton);
            this.PluginTab.Controls.Add(this.CategoryTabControl);
            this.PluginTab.Location = new System.Drawing.Point(4, 22);
            this.PluginTab.Name = "PluginTab";
            this.PluginTab.Size = new System.Drawing.Size(368, 581);
            this.PluginTab.TabIndex = 7;
            this.PluginTab.Text = "Plugin";
            this.PluginTab.UseVisualStyleBackColor = true;
            // 
            // AddOrSetPluginButton
            // 
            this.AddOrSetPluginButton.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.AddOrSetPluginButton.Location = new System.Drawing.Point(0, 518);
            this.AddOrSetPluginButton.Name = "AddOrSetPluginButton";
            this.AddOrSetPluginButton.Size = new System.Drawing.Size(368, 34);
            this.AddOrSetPluginButton.TabIndex = 2;
            this.AddOrSetPluginButton.Text = "Set Creator";
            this.AddOrSetPluginButton.UseVisualStyleBackColor = true;
            this.AddOrSetPluginButton.Click += new System.EventHandler(this.AddOrSetPluginButton_Click);
            // 
            // CategoryTabControl
            // 
            this.CategoryTabControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.CategoryTabControl.Location = new System.Drawing.Point(3, 3);
            this.CategoryTabControl.Multiline = true;
            this.CategoryTabControl.Name = "CategoryTabControl";
            this.CategoryTabControl.SelectedIndex = 0;
            this.CategoryTabControl.ShowToolTips = true;
            this.CategoryTabControl.Size = new System.Drawing.Size(362, 509);
            this.CategoryTabControl.TabIndex = 0;
            this.CategoryTabControl.SelectedIndexChanged += new System.EventHandler(this.CategoryTabControl_SelectedIndexChanged);
            // 
            // LightPluginTab
            // 
            this.LightPluginTab.Controls.Add(this.AddLightPluginButton);
            this.LightPluginTab.Controls.Add(this.LightPluginPanel);
            this.LightPluginTab.Location = new System.Drawing.Point(4, 22);
            this.LightPluginTab.Name = "LightPluginTab";
            this.LightPluginTab.Size = new System.Drawing.Size(368, 581);
            this.LightPluginTab.TabIndex = 4;
            this.LightPluginTab.Text = "Light";
            this.LightPluginTab.UseVisualStyleBackColor = true;
            // 
            // AddLightPluginButton
            // 
            this.AddLightPluginButton.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.AddLightPluginButton.Location = new System.Drawing.Point(0, 518);
            this.AddLightPluginButton.Name = "AddLightPluginButton";
            this.AddLightPluginButton.Size = new System.Drawing.Size(368, 34);
            this.AddLightPluginButton.TabIndex = 1;
            this.AddLightPluginButton.Text = "Add Light Plugin";
            this.AddLightPluginButton.UseVisualStyleBackColor = true;
            this.AddLightPluginButton.Click += new System.EventHandler(this.AddLightPluginButton_Click);
            // 
            // LightPluginPanel
            // 
            this.LightPluginPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.LightPluginPanel.AutoScroll = true;
            this.LightPluginPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.LightPluginPanel.Location = new System.Drawing.Point(0, 6);
            this.LightPluginPanel.Name = "LightPluginPanel";
            this.LightPluginPanel.Size = new System.Drawing.Size(365, 506);
            this.LightPluginPanel.TabIndex = 0;
            // 
            // OtherTab
            // 
            this.OtherTab.BackColor = System.Drawing.Color.Red;
            this.OtherTab.Controls.Add(this.label17);
            this.OtherTab.Controls.Add(this.label15);
            this.OtherTab.Controls.Add(this.label9);
            this.OtherTab.Controls.Add(this.ForceAlwaysSimulateCheckbox);
            this.OtherTab.Cursor = System.Windows.Forms.Cursors.No;
            this.OtherTab.Location = new System.Drawing.Point(4, 22);
            this.OtherTab.Name = "OtherTab";
            this.OtherTab.Padding = new System.Windows.Forms.Padding(3);
            this.OtherTab.Size = new System.Drawing.Size(368, 581);
            this.OtherTab.TabIndex = 2;
            this.OtherTab.Text = "Programmer";
            this.OtherTab.UseVisualStyleBackColor = true;
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Font = new System.Drawing.Font("MS Outlook", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(2)));
            this.label17.Location = new System.Drawing.Point(62, 67);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(236, 12);
            this.label17.TabIndex = 17;
            this.label17.Text = "Please ask a programmer for help.";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Font = new System.Drawing.Font("MS Outlook", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(2)));
            this.label15.Location = new System.Drawing.Point(62, 3);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(236, 12);
            this.label15.TabIndex = 16;
            this.label15.Text = "Please ask a programmer for help.";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.BackColor = System.Drawing.Color.Yellow;
            this.label9.Font = new System.Drawing.Font("Courier New", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label9.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label9.Location = new System.Drawing.Point(90, 29);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(175, 22);
            this.label9.TabIndex = 15;
            this.label9.Text = "PROGRAMMER ONLY";
            // 
            // ForceAlwaysSimulateCheckbox
            // 
            this.ForceAlwaysSimulateCheckbox.AutoSize = true;
            this.ForceAlwaysSimulateCheckbox.BackColor = System.Drawing.Color.Red;
            this.ForceAlwaysSimulateCheckbox.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.ForceAlwaysSimulateCheckbox.Font = new System.Drawing.Font("Courier New", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ForceAlwaysSimulateCheckbox.ForeColor = System.Drawing.Color.White;
            this.ForceAlwaysSimulateCheckbox.Location = new System.Drawing.Point(6, 104);
            this.ForceAlwaysSimulateCheckbox.Name = "ForceAlwaysSimulateCheckbox";
            this.ForceAlwaysSimulateCheckbox.Size = new System.Drawing.Size(243, 20);
            this.ForceAlwaysSimulateCheckbox.TabIndex = 14;
            this.ForceAlwaysSimulateCheckbox.Text = "FORCE OFF SCREEN SIMULATION";
            this.ForceAlwaysSimulateCheckbox.UseVisualStyleBackColor = false;
            this.ForceAlwaysSimulateCheckbox.CheckedChanged += new System.EventHandler(this.Group_Force_Always_Simulate_Check_Box_Clicked);
            // 
            // ParticleGroupPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.RenderableTabControl);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "ParticleGroupPanel";
            this.Size = new System.Drawing.Size(382, 613);
            this.Resize += new System.EventHandler(this.RenderableTabControl_Resize);
            this.RenderableTabControl.ResumeLayout(false);
            this.CommonTab.ResumeLayout(false);
            this.GroupOffsetBox.ResumeLayout(false);
            this.GroupOffsetBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SortBiasUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.GroupRandomSeedUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.GroupStartDelayVariationUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.GroupStartDelayUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.GroupScaleUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.GroupRotationZUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.GroupRotationYUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.GroupRotationXUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.GroupTranslationZUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.GroupTranslationYUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.GroupTranslationXUpDown)).EndInit();
            this.ModelTab.ResumeLayout(false);
            this.ModelTab.PerformLayout();
            this.ModelPropertiesPanel.ResumeLayout(false);
            this.ModelPropertiesPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.LODNumericUpDown)).EndInit();
            this.PluginTab.ResumeLayout(false);
            this.LightPluginTab.ResumeLayout(false);
            this.OtherTab.ResumeLayout(false);
            this.OtherTab.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        /// <summary>
        /// Removes all parameter controls from this panel, and deletes all controls
        /// owned by this panel.
        /// </summary>
        public void Clear_Parameters()
        {
            // Remove existing mappings
            PEDataUIMapper.Get().RemoveMapping(this);

            // suspend layout
            CategoryTabControl.SuspendLayout();

            // clear all the controls from the plugin tab pages
            for (int i = 0; i < CategoryTabControl.TabPages.Count; ++i)
            {
                // dispose all the controls on this page
                foreach (Control c in CategoryTabControl.TabPages[i].Controls)
                {
                    // Each control on a category page is disposed, then the collection is cleared
                    // and the page tag's LastControlPosition is set back to (10, 6). The category
                    // pages themselves stay, so the next Display_Parameters reuses them; the light
                    // and model tabs are emptied by their own clear methods.
                    c.Dispose();
                }

                // remove references to the disposed controls
                CategoryTabControl.TabPages[i].Controls.Clear();

                // reset the control position
                ((PEPluginPanelTag)CategoryTabControl.TabPages[i].Tag).LastControlPosition = new Point(10, 6);
            }

            // clear all the controls from the Light Plugin tab
            this.Clear_Light_Plugin_Parameters();

            // clear the controls from the Model tab
                Clear_Model_Parameters();

            // resume layout
            CategoryTabControl.ResumeLayout();
        }

        /// <summary>
        /// Adds a new plugin tab page to the plugin tab control then returns the new page.
        /// </summary>
        public unsafe TabPage Create_Plugin_Tab_Page(alPGPPlugin.Category category)
        {
            // create the new tab page, and give it an auto-scroll
            TabPage tab_page = new TabPage(new string(Module1.GetCategoryName(category)));
            // AutoScroll lets a page hold more plug-in controls than fit its height. The size
            // below takes the control's Padding off twice in each direction, and the tab strip's
            // ItemSize height off the height. For example, a 362-wide control with padding (6, 3)
            // gives a page 362 − 12 = 350 wide.
            tab_page.AutoScroll = true;

            // fit the page inside the category tab control
            tab_page.Size = new Size(
                CategoryTabControl.Size.Width - CategoryTabControl.Padding.X * 2,
                CategoryTabControl.Size.Height - CategoryTabControl.Padding.Y * 2 - CategoryTabControl.ItemSize.Height);

            // A failure while looking up the category label is shown in a message box, and the
            // page is still returned, just without tooltip text.
            try
            {
                tab_page.ToolTipText = new string(Module1.GetCategoryLabel(category));
            }
            catch (Exception e)
            {
                // The category appears by its numeric value, since its label is what failed.
                MessageBox.Show(string.Format("Problem getting description for category: {0}; {1}", (int)category, e.ToString()));
            }

            // give it a default tooltip
            this.MasterToolTip.SetToolTip(tab_page, "This is a blank area on the plugin's tab page.");

            // give it the emitter panel tag
            tab_page.Tag = new PEPluginPanelTag(0, 0, category);

            // return the new tab page
            return tab_page;
        }

        /// <summary>
        /// Selects the parent group tab that the category belongs to.
        /// </summary>
        public void Select_Category_Tab(alPGPPlugin.Category category)
        {
            // Light modifiers have their own top-level tab instead of a page in the category tab
            // control.
            if (category == alPGPPlugin.Category.LIGHT_MODIFIER)
            {
                this.RenderableTabControl.SelectedTab = this.LightPluginTab;
            }
            else
            {
                this.RenderableTabControl.SelectedTab = this.PluginTab;
                // Each page's Tag must be a PEPluginPanelTag or the cast throws; pages from
                // Create_Plugin_Tab_Page carry one. If no page matches, the Plugin tab is shown
                // with its previous page still selected.
                foreach (TabPage tab in this.CategoryTabControl.TabPages)
                {
                    PEPluginPanelTag tag = (PEPluginPanelTag)tab.Tag;
                    if (tag.Category == category)
                    {
                        this.CategoryTabControl.SelectedTab = tab;
                        // Called by hand because assigning the page that is already selected
                        // raises no SelectedIndexChanged, yet the button text must still match the
                        // category.
                        this.CategoryTabControl_SelectedIndexChanged(null, null);
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Removes all the controls from the Light Plugin panel.
        /// </summary>
        public void Clear_Light_Plugin_Parameters()
        {
            LightPluginPanel.SuspendLayout();

            // Disposing releases each control; the Clear call below then drops the references held
            // by the panel.
            foreach (Control c in LightPluginPanel.Controls)
            {
                c.Dispose();
            }

            LightPluginPanel.Controls.Clear();
            // RemoveAll empties DynamicToolTip as a whole, so tips that the factory set on
            // category-page controls are dropped too, not only those of the light panel.
            this.DynamicToolTip.RemoveAll();

            LightPluginPanel.ResumeLayout();
        }

        /// <summary>
        /// Displays the light plugin parameters for the group wrapper.
        /// </summary>
        public void Display_Light_Plugin_Parameters(PEGroupWrapperClass group_wrapper)
        {
            // Suppress events
                this.LockEvents = true;

            // prepare the light plugin panel
                LightPluginPanel.SuspendLayout();

            // remove all the existing parameters from the light plugin panel
                foreach (Control c in LightPluginPanel.Controls)
                {
                    // Unlike Clear_Light_Plugin_Parameters, this path keeps the tips already held
                    // by DynamicToolTip.
                    c.Dispose();
                }
                LightPluginPanel.Controls.Clear();
                // A fresh tag starts the panel's placement record again from (0, 0).
                LightPluginPanel.Tag = new PEPluginPanelTag(0, 0, alPGPPlugin.Category.LIGHT_MODIFIER);

            // insert the new parameter controls
                PEPluginWrapperClass plugin_wrapper;
                // One factory call per light plug-in, in index order; with a count of zero the
                // panel stays empty.
                for (int i = 0; i < group_wrapper.GetLightPluginCount(); ++i)
                {
                    // get the wrapper plugin
                    plugin_wrapper = group_wrapper.GetLightPlugin(i);

                    // add the parameters for the plugin to the light panel
                    ControlFactory.Add_Plugin_Parameters(LightPluginPanel, plugin_wrapper, this.DynamicToolTip);
                }

            // start responding to events
                LightPluginPanel.ResumeLayout();
                // Unlocks on exit, so a caller that fills more controls afterwards must set
                // LockEvents again, as Display_Parameters does.
                this.LockEvents = false;
        }

        /// <summary>
        /// Clears any parameters and controls related to the model.
        /// </summary>
        public void Clear_Model_Parameters()
        {
            // Only the animation list and the name are blanked; the fog-of-war and LOD boxes keep
            // their values.
            AnimationCombo.Items.Clear();
            this.ModelName.Text = "";
        }

        /// <summary>
        /// Returns the characters of a native string, which are kept in place
        /// for short strings and on the heap for long ones.
        /// </summary>
        private static unsafe sbyte* Get_String_Chars(BasicString* str)
        {
            // Two layouts are read: when the unsigned value 20 bytes into the structure is 16 or
            // more, the first field holds a pointer to the characters; otherwise the characters
            // start at the structure's own address. The pointer passed in must not be null.
            if (*(uint*)((byte*)str + 20) >= 16u)
            {
                return *(sbyte**)str;
            }
            return (sbyte*)str;
        }

        /// <summary>
        /// Displays the model parameters.
        /// </summary>
        public unsafe void Display_Model_Parameters(PEModelWrapperClass model_wrapper)
        {
            // Stays 0 when there are no attached parameters, and the else branch shows that 0 in
            // the LOD box.
            int lodlevel = 0;
            // Locked so that setting the enable, fog-of-war and LOD boxes below runs none of their
            // handlers. ModelCheckBox_CheckedChanged calls this method back, so the lock also
            // stops a loop.
            this.LockEvents = true;
            alPGPAttachedModelParameters* attached = null;

            alPGPModel* model = model_wrapper.GetModel();

            // The enable box is ticked and the properties panel enabled only when the test passes,
            // the model is non-null, the attached parameters exist and their attached flag is
            // nonzero; every other case clears the box and disables the panel.
            if (Module1.RawExportMemoryCrashTest(model) && model != null)
            {
                // attached is assigned only here, so a failed test or a null model leads to the
                // blank state further down.
                attached = model->attached_params;

                if (attached != null && attached->attached != 0)
                {
                    this.ModelCheckBox.Checked = true;
                    this.ModelPropertiesPanel.Enabled = true;
                }
                else
                {
                    this.ModelCheckBox.Checked = false;
                    this.ModelPropertiesPanel.Enabled = false;
                }
            }
            else
            {
                this.ModelCheckBox.Checked = false;
                this.ModelPropertiesPanel.Enabled = false;
            }

            if (attached != null)
            {
                // The animation name is read before the combo is refilled, because it is passed to
                // Populate_Animation_Combo and later set as the combo's text.
                sbyte* animationstring = Get_String_Chars(&attached->animation_str);

                alRenderable* renderable = attached->model;

                // The list is refilled from the attached renderable before the selected text is
                // set.
                PEUtilClass.GlobalUtil.Populate_Animation_Combo(renderable, this.AnimationCombo, new string(animationstring));

                sbyte* modelstring = Get_String_Chars(&attached->model_name);

                this.ModelName.Text = new string(modelstring);

                // set the animation string
                AnimationCombo.SelectedText = new string(animationstring);

                // set the fow string
                this.ModelFOWCheckBox.Checked = attached->affected_by_fow != 0;

                // set the lod
                decimal lodval;
                // The LOD box shows the count that Module1.GetModelParameterCount returns for the
                // attached parameters.
                lodlevel = Module1.GetModelParameterCount(attached);
                lodval = Convert.ToDecimal(lodlevel);
                this.LODNumericUpDown.Value = lodval;
            }
            else
            {
                // Without attached parameters the list, name and fog-of-war box are blanked and
                // the LOD box shows 0.
                this.AnimationCombo.Items.Clear();
                this.ModelName.Text = "";
                this.ModelFOWCheckBox.Checked = false;
                decimal lodval = (decimal)lodlevel;
                this.LODNumericUpDown.Value = lodval;
            }

            // Unlocking here also ends the lock for a caller such as ModelCheckBox_CheckedChanged.
            this.LockEvents = false;
        }

        /// <summary>
        /// Clears any parameters and controls related to the Other tab.
        /// </summary>
        public void Clear_Group_Other_Parameters()
        {
            // do nothing
        }

        /// <summary>
        /// Displays the emitter other panel parameters.
        /// </summary>
        public unsafe void Display_Renderable_Other_Parameters(PERenderableWrapperClass renderable_wrapper)
        {
            // Locked so that setting the checkbox does not run
            // Group_Force_Always_Simulate_Check_Box_Clicked.
            LockEvents = true;

            // With no native renderable the checkbox keeps its previous state.
            if (renderable_wrapper.GetRenderable()!= null)
            {
                ForceAlwaysSimulateCheckbox.Checked = renderable_wrapper.GetRenderable()->force_offscreen != 0;
            }

            // This is the last call in Display_Parameters, so this line also ends the lock it
            // takes before filling the value boxes.
            LockEvents = false;
        }

        #region Other Panel

        /// <summary>
        /// Every change handler ends with this call, after writing the native data and setting
        /// Modified; the null argument is passed as it stands.
        /// </summary>
        private void Parameters_Modified()
        {
            ((PlugInParameterWindow)ParentWindow).Parameters_Modified(null);
        }
        
        private void GroupVelocityAlignedCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            if (!LockEvents)
            {
                // GetData returns the wrapper that Display_Parameters mapped; the cast to
                // PERenderableWrapperClass holds for groups and models alike.
                PERenderableWrapperClass group_wrapper =
                        (PERenderableWrapperClass)PEDataUIMapper.Get().GetData(this);

                // The emitter is marked modified before the native write.
                group_wrapper.GetOwningEmitter().Modified = true;

                // update the renderable rotation boxes to suggest that it has no effect
                if (GroupVelocityAlignedCheckBox.Checked)
                {
                    // The rotation boxes are disabled while velocity alignment is on;
                    // Display_Parameters applies the same rule when loading.
                    GroupRotationXUpDown.Enabled = false;
                    GroupRotationYUpDown.Enabled = false;
                    GroupRotationZUpDown.Enabled = false;
                }
                else
                {
                    GroupRotationXUpDown.Enabled = true;
                    GroupRotationYUpDown.Enabled = true;
                    GroupRotationZUpDown.Enabled = true;
                }

                // update the renderable
                unsafe
                {
                    alPGPRenderable* renderable = group_wrapper.GetRenderable();
                    // Sets only bit 2 (value 4) to the checkbox and keeps the others: ((c << 2) ^
                    // v) & 4 is 4 only where the new bit differs, and ^ v then flips it. Checked
                    // with v = 3: (4 ^ 3) & 4 = 4, and 4 ^ 3 = 7. Unchecked with v = 7: (0 ^ 7) &
                    // 4 = 4, and 4 ^ 7 = 3.
                    renderable->velocity_aligned = (byte)((((sbyte)(GroupVelocityAlignedCheckBox.Checked ? 1 : 0)) << 2 ^ (renderable->velocity_aligned)) & 4 ^ (renderable->velocity_aligned));
                }

                Parameters_Modified();
            }
        }

        private unsafe void ModelCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            if (!LockEvents)
            {
                // retrieve the renderable
                PEModelWrapperClass model_wrapper =
                    (PEModelWrapperClass)PEDataUIMapper.Get().GetData(this);

                // With no mapped wrapper nothing happens, not even Parameters_Modified.
                if (model_wrapper != null)
                {
                    alPGPModel* model = model_wrapper.GetModel();

                    if (model != null)
                    {
                        // The native visibility goes through Module1.SetModelVisible, and the
                        // panel's enabled state follows the box.
                        model_wrapper.GetOwningEmitter().Modified = true;

                        if (ModelCheckBox.Checked)
                        {
                            Module1.SetModelVisible(model, true);
                            ModelPropertiesPanel.Enabled = true;
                        }
                        else
                        {
                            Module1.SetModelVisible(model, false);
                            ModelPropertiesPanel.Enabled = false;
                        }
                    }
                // Redisplays from the native data under LockEvents, so the box and panel end up
                // matching what the model now holds; with a null model this shows the blank state.
                Display_Model_Parameters(model_wrapper);

               
                Parameters_Modified();
            }
            }
        }

        /// <summary>
        /// Serves the delay, variation and seed boxes, and writes all three fields each time, so
        /// after any one box changes the native fields match all three boxes.
        /// </summary>
        private unsafe void GroupStartDelay_ValueChanged(object sender, EventArgs e)
        {
            if (!LockEvents)
            {
                // update the renderables
                PERenderableWrapperClass renderable_wrapper =
                    (PERenderableWrapperClass)PEDataUIMapper.Get().GetData(this);

                renderable_wrapper.GetOwningEmitter().Modified = true;

                // get the values from the updowns
                float start_delay = (float)Convert.ToDouble(GroupStartDelayUpDown.Value);
                float start_delay_var = (float)Convert.ToDouble(GroupStartDelayVariationUpDown.Value);
                // Convert.ToInt32 rounds a decimal to the nearest integer; values outside the
                // Int32 range are first clamped to it.
                int random_seed = Convert.ToInt32(Math.Max(int.MinValue, Math.Min(int.MaxValue, GroupRandomSeedUpDown.Value)));

                // set the renderable
                renderable_wrapper.GetRenderable()->start_delay = start_delay;
                renderable_wrapper.GetRenderable()->start_delay_variation = start_delay_var;
                renderable_wrapper.GetRenderable()->random_seed = random_seed;

                // The renderable is handed to Module1.ReleaseRenderable only after all three
                // fields are written.
                Module1.ReleaseRenderable(renderable_wrapper.GetRenderable());

                Parameters_Modified();
            }
        }

        /// <summary>
        /// Opens the factory's dialog for the group light plug-in type under LIGHT_MODIFIER, for
        /// the wrapper mapped to this panel.
        /// </summary>
        private void AddLightPluginButton_Click(object sender, EventArgs e)
        {
            PEDataWrapperClass data_wrapper = PEDataUIMapper.Get().GetData(this);
            ControlFactory.Call_Add_Plug_In_Dialog(data_wrapper, alPGPPlugin.PluginType.GROUP_LIGHT_TYPE,
                alPGPPlugin.Category.LIGHT_MODIFIER);
        }

        private void AddOrSetPluginButton_Click(object sender, EventArgs e)
        {
            // The selected category page's tag decides which dialog opens.
            PEPluginPanelTag tag = (PEPluginPanelTag)CategoryTabControl.SelectedTab.Tag;
            PEDataWrapperClass data_wrapper = PEDataUIMapper.Get().GetData(this);
            // Colour and scale ask for a plug-in under the CONTROLLER category and opacity under
            // its own category, matching the "Set" and "Add" button texts; any other category does
            // nothing.
            switch (tag.Category)
            {
                case alPGPPlugin.Category.COLOR_CONTROLLER:
                    ControlFactory.Call_Add_Plug_In_Dialog(data_wrapper, alPGPPlugin.PluginType.GROUP_COLOR_TYPE,
                        alPGPPlugin.Category.CONTROLLER);
                    break;
                case alPGPPlugin.Category.OPACITY_MODIFIER:
                    ControlFactory.Call_Add_Plug_In_Dialog(data_wrapper, alPGPPlugin.PluginType.GROUP_OPACITY_TYPE,
                        tag.Category);
                    break;
                case alPGPPlugin.Category.SCALE_CONTROLLER:
                    ControlFactory.Call_Add_Plug_In_Dialog(data_wrapper, alPGPPlugin.PluginType.GROUP_SCALE_TYPE,
                        alPGPPlugin.Category.CONTROLLER);
                    break;
            }

        }

        /// <summary>
        /// sender and e are not read, so Select_Category_Tab and Display_Parameters call this with
        /// nulls to refresh the button.
        /// </summary>
        private unsafe void CategoryTabControl_SelectedIndexChanged(Object sender, System.EventArgs e)
        {
            if (CategoryTabControl.SelectedTab != null)
            {
                PEPluginPanelTag tag = (PEPluginPanelTag)CategoryTabControl.SelectedTab.Tag;

                // For a category named N the button reads "Set N" for colour or scale and "Add N
                // Modifier" for opacity; other categories leave the previous text and tooltip.
                switch (tag.Category)
                {
                    case alPGPPlugin.Category.COLOR_CONTROLLER:
                    case alPGPPlugin.Category.SCALE_CONTROLLER:
                        AddOrSetPluginButton.Text = "Set " + new string(Module1.GetCategoryName(tag.Category));
                        MasterToolTip.SetToolTip(AddOrSetPluginButton,
                            "Click here to replace the " + new string(Module1.GetCategoryName(tag.Category)) + " modifier with a different one.");
                        break;

                    case alPGPPlugin.Category.OPACITY_MODIFIER:
                        AddOrSetPluginButton.Text = "Add " + new string(Module1.GetCategoryName(tag.Category)) + " Modifier";
                        MasterToolTip.SetToolTip(AddOrSetPluginButton,
                            "Click here to add a new " + new string(Module1.GetCategoryName(tag.Category)) + " modifier.");
                        break;
                }
            }
        }

        private void RenderableTabControl_Resize(object sender, EventArgs e)
        {
            // Keeps the measured gap above the bottom-anchored button: if growth moves the button
            // to Y 618, with Y 3 and a gap of 6 the height becomes 618 − 3 − 6 = 609.
            this.CategoryTabControl.Height = this.AddOrSetPluginButton.Location.Y - this.CategoryTabControl.Location.Y - this.FormControlSpacing;
        }

        private unsafe void ModelFOWCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            if (!this.LockEvents)
            {
                PEModelWrapperClass model_wrapper = (PEModelWrapperClass)PEDataUIMapper.Get().GetData(this);
                if (model_wrapper != null)
                {
                    alPGPModel* model = model_wrapper.GetModel();
                    if (model != null)
                    {
                        // The flag is written as 1 or 0 straight into the attached parameters.
                        alPGPAttachedModelParameters* attached = model->attached_params;

                        model_wrapper.GetOwningEmitter().Modified = true;

                        if (this.ModelFOWCheckBox.Checked)
                        {
                            attached->affected_by_fow = 1;
                        }
                        else
                        {
                            attached->affected_by_fow = 0;
                        }
                    }

                    // Reported whenever the wrapper exists, even if the model pointer was null and
                    // nothing was written.
                    this.Parameters_Modified();
                }
            }
        }

        /// <summary>
        /// Event Handler
        /// </summary>
        private void LODNumericUpDown_ValueChanged(object sender, EventArgs e)
        {
            PERenderableWrapperClass renderable_wrapper =
                            (PERenderableWrapperClass)PEDataUIMapper.Get().GetData(this);

            // The same mapped object is cast twice; only the model cast is used below.
            PEModelWrapperClass model_wrapper =
                            (PEModelWrapperClass)PEDataUIMapper.Get().GetData(this);
            // Shown from the model under LockEvents; a change by the user marks its emitter changed.
            if (model_wrapper != null && !LockEvents)
            {
                // The emitter is marked modified before the native checks, so it is set even when
                // no LOD value gets written.
                model_wrapper.GetOwningEmitter().Modified = true;
                unsafe
                {
                    alPGPModel* model = model_wrapper.GetModel();

                    // Same guard pair as Display_Model_Parameters before touching the attached
                    // parameters.
                    if (Module1.RawExportMemoryCrashTest(model) && model != null)
                    {
                        alPGPAttachedModelParameters* attached = model->attached_params;

                        if (attached != null)
                        {
                            // The box has no decimal places and a maximum of 4, so the cast yields
                            // a whole level; (int) on a decimal truncates toward zero.
                            int value = (int) this.LODNumericUpDown.Value;

                            Module1.SetModelParameter(attached, (int)value);
                        }
                    }
                }
            }


        }

        #endregion
        /// <summary>
        /// Shows the renderable's values and plug-ins, on the tabs that fit its type (a group's
        /// plug-in and light tabs, a model's model tab), and maps the panel to it for the change
        /// handlers. A null renderable leaves the panel as it is.
        /// </summary>
        public unsafe void Display_Parameters(PERenderableWrapperClass renderable)
        {
            // A null renderable leaves the mapping, tabs and values as they were.
            if (renderable == null)
            {
                return;
            }
            // Mapped first because the display calls below and every change handler fetch this
            // wrapper from PEDataUIMapper.
            PEDataUIMapper.Get().MapDataToUI(renderable, this);
            PEGroupWrapperClass group_wrapper = renderable as PEGroupWrapperClass;
            // A group has no model tab, a model no plug-in or light tab.
            foreach (TabPage page in group_wrapper != null ? new TabPage[] { ModelTab } : new TabPage[] { PluginTab, LightPluginTab })
            {
                // Tab order example: Common, Model, Plugin, Light, Programmer shown for a group
                // drops Model. A later model then loses Plugin and Light and gets Model inserted
                // at 1, giving Common, Model, Programmer; the next group gets Plugin at 1 and
                // Light at 2.
                RenderableTabControl.TabPages.Remove(page);
            }
            if (group_wrapper == null && !RenderableTabControl.TabPages.Contains(ModelTab))
            {
                // Index 1 puts the model tab right after Common; Common is selected so a removed
                // tab is never left selected.
                RenderableTabControl.TabPages.Insert(1, ModelTab);
                RenderableTabControl.SelectedTab = CommonTab;
            }
            else if (group_wrapper != null && !RenderableTabControl.TabPages.Contains(PluginTab))
            {
                RenderableTabControl.TabPages.Insert(1, PluginTab);
                RenderableTabControl.TabPages.Insert(2, LightPluginTab);
                RenderableTabControl.SelectedTab = CommonTab;
            }

            if (group_wrapper != null)
            {
                // The three category pages are built once and kept; later displays reuse them.
                if (CategoryTabControl.TabPages.Count == 0)
                {
                    CategoryTabControl.TabPages.Add(Create_Plugin_Tab_Page(alPGPPlugin.Category.COLOR_CONTROLLER));
                    CategoryTabControl.TabPages.Add(Create_Plugin_Tab_Page(alPGPPlugin.Category.OPACITY_MODIFIER));
                    CategoryTabControl.TabPages.Add(Create_Plugin_Tab_Page(alPGPPlugin.Category.SCALE_CONTROLLER));
                }
                // Each modifier's controls go onto the page whose tag category matches
                // Get_Modifier_Category.
                for (int i = 0; i < renderable.GetModifierCount(); ++i)
                {
                    PEPluginWrapperClass plugin_wrapper = renderable.GetModifier(i);
                    alPGPPlugin.Category category = Get_Modifier_Category(plugin_wrapper);
                    foreach (TabPage tab in CategoryTabControl.TabPages)
                    {
                        if (((PEPluginPanelTag)tab.Tag).Category == category)
                        {
                            ControlFactory.Add_Plugin_Parameters(tab, plugin_wrapper, DynamicToolTip);
                        }
                    }
                }
                // Brings the add/set button text in line with the selected page.
                CategoryTabControl_SelectedIndexChanged(null, null);
                // Leaves LockEvents cleared, hence the relock below.
                Display_Light_Plugin_Parameters(group_wrapper);
            }
            else
            {
                // A renderable that is not a group must be a PEModelWrapperClass, or this cast
                // throws.
                Display_Model_Parameters((PEModelWrapperClass)renderable);
            }

            // Relocked because the display calls above clear it;
            // Display_Renderable_Other_Parameters releases it at the end.
            LockEvents = true;
            alPGPRenderable* native = renderable.GetRenderable();
            // The explicit float-to-decimal cast throws OverflowException for NaN or infinite
            // values; finite values then go through Show_Value's clamp.
            Show_Value(GroupTranslationXUpDown, (decimal)native->translation[0]);
            Show_Value(GroupTranslationYUpDown, (decimal)native->translation[1]);
            Show_Value(GroupTranslationZUpDown, (decimal)native->translation[2]);
            Show_Value(GroupRotationXUpDown, (decimal)native->rotation[0]);
            Show_Value(GroupRotationYUpDown, (decimal)native->rotation[1]);
            Show_Value(GroupRotationZUpDown, (decimal)native->rotation[2]);
            Show_Value(GroupScaleUpDown, (decimal)native->scale);
            Show_Value(GroupStartDelayUpDown, (decimal)native->start_delay);
            Show_Value(GroupStartDelayVariationUpDown, (decimal)native->start_delay_variation);
            // The integer seed converts to decimal without a cast.
            Show_Value(GroupRandomSeedUpDown, native->random_seed);
            Show_Value(SortBiasUpDown, (decimal)native->sort_bias);
            // Reads the same bit 2 that GroupVelocityAlignedCheckBox_CheckedChanged writes.
            GroupVelocityAlignedCheckBox.Checked = (native->velocity_aligned & 4) != 0;
            GroupRotationXUpDown.Enabled = !GroupVelocityAlignedCheckBox.Checked;
            GroupRotationYUpDown.Enabled = !GroupVelocityAlignedCheckBox.Checked;
            GroupRotationZUpDown.Enabled = !GroupVelocityAlignedCheckBox.Checked;
            // Must stay last: it clears LockEvents for the whole method.
            Display_Renderable_Other_Parameters(renderable);
        }

        // A value from the file that lies outside the control's range shows at the nearest end.
        private static void Show_Value(NumericUpDown control, decimal value)
        {
            // A rotation of 400 in the data shows as 360. Because the lock is held, the native
            // value stays 400 until any offset box is edited; Group_Offset_Parameter_Changed then
            // writes 360 back.
            control.Value = Math.Max(control.Minimum, Math.Min(control.Maximum, value));
        }

        // The plug-in tab page that a group's colour, opacity or scale plug-in shows on.
        private static unsafe alPGPPlugin.Category Get_Modifier_Category(PEPluginWrapperClass plugin_wrapper)
        {
            // The plug-in's native Kind is read as a PluginType.
            switch ((alPGPPlugin.PluginType)plugin_wrapper.GetPlugin()->Kind)
            {
                case alPGPPlugin.PluginType.GROUP_COLOR_TYPE:
                    return alPGPPlugin.Category.COLOR_CONTROLLER;
                case alPGPPlugin.PluginType.GROUP_SCALE_TYPE:
                    return alPGPPlugin.Category.SCALE_CONTROLLER;
                default:
                    // Every kind other than group colour or group scale, opacity included, goes on
                    // the opacity page.
                    return alPGPPlugin.Category.OPACITY_MODIFIER;
            }
        }

        private unsafe void SortBiasUpDown_ValueChanged(object sender, EventArgs e)
        {
            if (!LockEvents)
            {
                PERenderableWrapperClass renderable_wrapper =
                    (PERenderableWrapperClass)PEDataUIMapper.Get().GetData(this);
                renderable_wrapper.GetOwningEmitter().Modified = true;
                // Stored as a float via double, like the other box values.
                renderable_wrapper.GetRenderable()->sort_bias = (float)Convert.ToDouble(SortBiasUpDown.Value);
                Parameters_Modified();
            }
        }

        private unsafe void Group_Offset_Parameter_Changed(object sender, EventArgs e)
        {
            if (!LockEvents)
            {
                PERenderableWrapperClass renderable_wrapper =
                    (PERenderableWrapperClass)PEDataUIMapper.Get().GetData(this);
                // The emitter is marked modified before the seven offset fields are rewritten.
                renderable_wrapper.GetOwningEmitter().Modified = true;
                alPGPRenderable* renderable = renderable_wrapper.GetRenderable();
                // All seven offset fields are rewritten from their boxes whenever any one box
                // changes.
                renderable->translation[0] = (float)Convert.ToDouble(GroupTranslationXUpDown.Value);
                renderable->translation[1] = (float)Convert.ToDouble(GroupTranslationYUpDown.Value);
                renderable->translation[2] = (float)Convert.ToDouble(GroupTranslationZUpDown.Value);
                renderable->rotation[0] = (float)Convert.ToDouble(GroupRotationXUpDown.Value);
                renderable->rotation[1] = (float)Convert.ToDouble(GroupRotationYUpDown.Value);
                renderable->rotation[2] = (float)Convert.ToDouble(GroupRotationZUpDown.Value);
                renderable->scale = (float)Convert.ToDouble(GroupScaleUpDown.Value);
                Parameters_Modified();
            }
        }

        private unsafe void Group_Force_Always_Simulate_Check_Box_Clicked(object sender, EventArgs e)
        {
            if (!LockEvents)
            {
                PERenderableWrapperClass renderable_wrapper =
                    (PERenderableWrapperClass)PEDataUIMapper.Get().GetData(this);
                renderable_wrapper.GetOwningEmitter().Modified = true;
                // Stored as 1 or 0 from the checkbox state.
                renderable_wrapper.GetRenderable()->force_offscreen = ForceAlwaysSimulateCheckbox.Checked ? 1 : 0;
                Parameters_Modified();
            }
        }

        private unsafe void AnimationCombo_SelectedIndexChanged(object sender, EventArgs e)
        {
            // SelectedItem is null after the list is cleared or when only text was set; then
            // nothing is written.
            if (!LockEvents && AnimationCombo.SelectedItem != null)
            {
                PEModelWrapperClass model_wrapper = (PEModelWrapperClass)PEDataUIMapper.Get().GetData(this);
                model_wrapper.GetOwningEmitter().Modified = true;
                // The selected item's text is converted to an 8-bit string and assigned into the
                // attached parameters' native animation string.
                Module1.AssignCString((Standard.BasicString*)&model_wrapper.GetModel()->attached_params->animation_str,
                    Module1.ConvertStringToSbyte((string)AnimationCombo.SelectedItem));
                Parameters_Modified();
            }
        }

        // Picks the model file to attach; the model tab then shows it and its animations.
        private unsafe void ModelBrowseButton_Click(object sender, EventArgs e)
        {
            PEModelWrapperClass model_wrapper = (PEModelWrapperClass)PEDataUIMapper.Get().GetData(this);
            using (OpenFileDialog dialog = new OpenFileDialog())
            {
                dialog.Title = "Attach Model";
                dialog.Filter = "Model Files (*.alo)|*.alo";
                // The dialog opens in the preferences' most recent file folder.
                dialog.InitialDirectory = PEPrefs.Get_Most_Recent_File_Path();
                // Cancelling leaves the model and the emitter's Modified flag untouched.
                if (dialog.ShowDialog(this) != DialogResult.OK)
                {
                    return;
                }
                model_wrapper.GetOwningEmitter().Modified = true;
                // The chosen file path is passed to Module1.LoadAttachedModel for the attached
                // parameters.
                Module1.LoadAttachedModel(model_wrapper.GetModel()->attached_params, Module1.ConvertStringToSbyte(dialog.FileName));
            }
            // The redisplay picks up the new model name and refills the animation list.
            Display_Model_Parameters(model_wrapper);
            Parameters_Modified();
        }
}
}
