/*
 * Provides a tool window of preview-only simulation controls for the particle editor. It turns
 * each control change into one of its public events, and the owner reads and writes the same
 * values through properties. Property setters detach the control's change handler around the
 * assignment, so only user edits raise events. Runtime, play and pause state come in from the
 * owner and drive the status label. Parent-object choices (model file, bone, animation, emitter
 * height) are written straight into the preferences object given to the constructor and pushed to
 * the native shell through Module1, and the bone and animation lists are rebuilt whenever the
 * parent type is reapplied.
 */
namespace ParticleEditor
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;
    using System.Runtime.CompilerServices;
    using PriroNor;

    public partial class SimulationWindow : Form
    {
        /// <summary>
        /// Play, Stop, Pause and single-step buttons draw images 0 to 3 of ButtonImageList. Each
        /// one only raises its matching public event and changes neither the playing nor the paused
        /// state shown in RuntimeLabel; the owner must set Playing or Paused for the label to
        /// follow.
        /// </summary>
        private Button PlayButton;
        private ImageList ButtonImageList;
        private Button StopButton;
        private Button PauseButton;
        private Button SingleStepButton;
        private GroupBox RestartGroupBox;
        /// <summary>
        /// RestartIntervalCheckBox, RestartOnZeroParticlesCheckBox and RestartIntervalUpDown all
        /// feed the one RestartParametersChanged event, so a subscriber cannot tell which one moved
        /// and reads all three properties.
        /// </summary>
        private CheckBox RestartIntervalCheckBox;
        private Label label2;
        private CheckBox RestartOnZeroParticlesCheckBox;
        /// <summary>
        /// Whole seconds from 0 to 120, starting at 10; read back through RestartInterval.
        /// </summary>
        private AutoSelectingNumericUpDown RestartIntervalUpDown;
        /// <summary>
        /// Shows either "Stopped" or the formatted runtime and is written only by
        /// Update_Runtime_Display.
        /// </summary>
        private Label RuntimeLabel;
        private GroupBox EmitterGroupBox;
        /// <summary>
        /// Shares the 0 to 120 range and starting value of 10 with the restart interval, and
        /// reports through RemoveEmitterParametersChanged together with RemoveEmitterCheckBox.
        /// </summary>
        private AutoSelectingNumericUpDown RemoveEmitterTimeUpDown;
        private CheckBox RemoveEmitterCheckBox;
        private Label label1;
        private GroupBox MotionGroupBox;
        private CheckBox MotionActiveCheckBox;
        private Label label4;
        private Label label3;
        private AutoSelectingNumericUpDown CyclesPerSecondUpDown;
        private GroupBox HideEmitterGroupBox;
        /// <summary>
        /// Listens to mouse down, mouse up and mouse leave instead of Click, so the pulse lasts
        /// exactly as long as the button is held over it.
        /// </summary>
        private Button HidePulseButton;
        private CheckBox HideEmitterByDefaultCheckBox;
        private Button button1;
        private CheckBox checkBox1;
        private GroupBox DynamicSettingsGroupBox;
        private Label label5;
        /// <summary>
        /// The energy, size, parameter 1 and dynamic LOD track bars run from 0 to 100 and map to
        /// 0.0 to 1.0 in their properties. The model scale bar runs from 1 to 1000, that is 0.01 to
        /// 10.0.
        /// </summary>
        private TrackBar DynamicSettingsEnergyTrackBar;
        private Label label6;
        private TrackBar DynamicSettingsSizeTrackBar;
        private Label label7;
        private Button ResetDynamicSettingsButton;
        private Label label8;
        private TrackBar DynamicSettingsLODTrackBar;
        private Label label9;
        private AutoSelectingNumericUpDown DynamicSettingsAttractorTargetZUpDown;
        private AutoSelectingNumericUpDown DynamicSettingsAttractorTargetYUpDown;
        private AutoSelectingNumericUpDown DynamicSettingsAttractorTargetXUpDown;
        private Label label10;
        /// <summary>
        /// A drop-down list holding "Circular" at index 0 and "Square" at index 1, so MotionType
        /// only ever reads -1, 0 or 1.
        /// </summary>
        private ComboBox MotionTypeComboBox;
        private Label label15;
        private AutoSelectingNumericUpDown DynamicSettingsProjectileTargetZUpDown;
        private AutoSelectingNumericUpDown DynamicSettingsProjectileTargetYUpDown;
        private AutoSelectingNumericUpDown DynamicSettingsProjectileTargetXUpDown;
        private AutoSelectingNumericUpDown MotionSizeUpDown;
        private GroupBox SleepSimulationGroupBox;
        private Label label14;
        /// <summary>
        /// Starts with empty text and is changed only by the AwakeState setter.
        /// </summary>
        private Label AwakeStateLabel;
        private CheckBox SleepSimulationCheckBox;
        private GroupBox WindGroupBox;
        private Label label13;
        private AutoSelectingNumericUpDown WindSpeedUpDown;
        private AutoSelectingNumericUpDown WindZUpDown;
        private AutoSelectingNumericUpDown WindYUpDown;
        private AutoSelectingNumericUpDown WindXUpDown;
        private Label label16;
        private AutoSelectingNumericUpDown ProjectileFlightDurationUpDown;
        private Label label11;
        /// <summary>
        /// Integer range -1 to 9, starting at -1. Unlike the other dynamic controls it raises
        /// AlternateIndexChanged.
        /// </summary>
        private AutoSelectingNumericUpDown AlternateIndexUpDown;
        private Label label12;
        private AutoSelectingNumericUpDown TargetRadiusUpDown;
        private Label label17;
        private TrackBar DynamicSettingsModelScaleTrackBar;
        private GroupBox ProjectileGroupBox;
        private Label label18;
        private TrackBar DynamicSettingsParameter1TrackBar;
        private GroupBox LODGroupBox;
        /// <summary>
        /// Integer range 0 to 4, starting at 4; its changes go out through GlobalLODChanged.
        /// </summary>
        private AutoSelectingNumericUpDown GlobalLODUpDown;
        private Label label19;
        private Button CodeSpawnButton;
        private Button BrightnessButton;
        private Button TeamColorButton;
        private Label label20;
        private TabControl SimulationTabControl;
        private TabPage DynamicSettingsTab;
        private TabPage ParentObjectTab;
        /// <summary>
        /// Covers plus or minus ten billion. InitFields loads it from the shell radius, and every
        /// later change is written to the preferences and passed to the shell.
        /// </summary>
        private AutoSelectingNumericUpDown EmitterHeightUpDown;
        private Label label21;
        private GroupBox ParentObjectGroupBox;
        /// <summary>
        /// Button-style tabs whose page order, None then Hierarchical Model, is also the numeric
        /// ParentTypeEnum value read and written through PEPrefs.ParentType.
        /// </summary>
        private TabControl ParentTypeTabControl;
        private TabPage NoneTabPage;
        private TabPage ModelTab;
        private ComboBox AnimationCombo;
        private Label AnimationLabel;
        private ComboBox BoneCombo;
        private Label BoneLabel;
        private Label ModelNameLabel;
        private Button ModelBrowseButton;
        /// <summary>
        /// Shows the model path from the preferences or the browse dialog. No handler is attached,
        /// so typing into it raises nothing and does not change PEPrefs.BaseModelName.
        /// </summary>
        private TextBox ModelName;
        /// <summary>
        /// ButtonImageList is the only component created with this container, so disposing it in
        /// Dispose_Components releases the button images.
        /// </summary>
        private IContainer components;

        /// <summary>
        /// Simulation time in milliseconds, the unit Update_Runtime_Display divides into minutes,
        /// seconds and hundredths.
        /// </summary>
        private int CurrentRuntime;
        /// <summary>
        /// Mirrors Playing. While it is false the label reads "Stopped", and Runtime and Paused
        /// updates leave the label alone.
        /// </summary>
        private bool SimulationPlaying;
        /// <summary>
        /// Mirrors Paused and only chooses whether the runtime text carries the "(Paused)" suffix.
        /// </summary>
        private bool SimulationPaused;
        /// <summary>
        /// Backs HideEmitterPulsed. It is true only between a mouse down on HidePulseButton and the
        /// matching mouse up or leave.
        /// </summary>
        private bool HideEmitterPulseButtonDown;
        /// <summary>
        /// Last value given to AwakeState, starting true, so AwakeStateLabel is rewritten only on a
        /// real transition.
        /// </summary>
        private bool IsAwake;

        /// <summary>
        /// Created in InitFields and holds every control tip except those of the two parent-type
        /// tab pages, which carry their own ToolTipText.
        /// </summary>
        private ToolTip MasterToolTip;

        /// <summary>
        /// Shared preferences object from the constructor. The parent type, model name, bone,
        /// animation and emitter height handlers write into it directly, and it also supplies the
        /// colour swatches and the most recent file path.
        /// </summary>
        private ParticleEditorPreferencesClass PEPrefs;

        /// <summary>
        /// Brightness multiplier colour, opaque white from InitFields until the picker, the
        /// Brightness setter or a reset changes it.
        /// </summary>
        private PrefsColorClass BrightnessVar;

        /// <summary>
        /// Team colour, handled exactly like the brightness colour but through TeamColorButton.
        /// </summary>
        private PrefsColorClass TeamColorVar;

        /// <summary>
        /// Taken from the shell emitter's flag byte each time Playing is assigned; false until
        /// then.
        /// </summary>
        private bool DisplayDefaultMesh;

        /// <summary>
        /// Executable directory passed to the constructor and stored by InitFields.
        /// </summary>
        private string LaunchDirectory;

        /// <summary>
        /// Backing delegates for the public events. Each add and remove accessor combines or
        /// removes under MethodImplOptions.Synchronized, which locks on this window instance. Each
        /// raise_ method invokes a local copy, so a concurrent remove cannot turn the delegate null
        /// between the check and the call.
        /// </summary>
        private EventHandler PlayButtonClickedEvent;

        private EventHandler StopButtonClickedEvent;

        private EventHandler PauseButtonClickedEvent;

        private EventHandler SingleStepButtonClickedEvent;

        private EventHandler RestartParametersChangedEvent;

        private EventHandler RemoveEmitterParametersChangedEvent;

        private EventHandler HideEmitterParametersChangedEvent;

        private EventHandler HideEmitterPulseEvent;

        private EventHandler CodeSpawnEvent;

        private EventHandler MotionSimulationParametersChangedEvent;

        private EventHandler GlobalLODChangedEvent;

        private EventHandler DynamicSettingsChangedEvent;

        private EventHandler AlternateIndexChangedEvent;

        private EventHandler ProjectileSettingsChangedEvent;

        private EventHandler SleepSimulationSettingsChangedEvent;

        private EventHandler WindChangedEvent;

        /// <summary>
        /// PEPrefs must be set before InitFields runs, because InitFields reads the saved model,
        /// bone, animation and parent type from it. InitializeComponent must also run first so that
        /// the controls InitFields fills already exist.
        /// </summary>
        public SimulationWindow(ParticleEditorPreferencesClass prefs, string executable_directory)
        {
            // If either step throws, initialized stays false and the finally block disposes the
            // half-built form through Form's own Dispose. The exception then continues to the
            // caller.
            bool initialized = false;
            try
            {
                this.PEPrefs = (prefs);
                this.InitializeComponent();
                this.InitFields(executable_directory);
                initialized = true;
            }
            finally
            {
                if (!initialized)
                {
                    base.Dispose(true);
                }
            }
        }

        /// <summary>
        /// Skips the call when no container was created, which can happen if construction failed
        /// before InitializeComponent assigned it.
        /// </summary>
        private void Dispose_Components()
        {
            IContainer container = this.components;
            if (container != null)
            {
                container.Dispose();
            }
        }

        /// <summary>
        /// With disposing true, the container is released first, and Form's Dispose still runs in
        /// the finally even if that throws. A finalizer call goes straight to Form with false and
        /// touches no managed objects.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                try
                {
                    this.Dispose_Components();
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

        /// <summary>
        /// Creates and lays out every control, sets its ranges and starting values, and wires its
        /// handlers, all inside SuspendLayout and BeginInit. Each handler is attached after its
        /// control's starting value, so this method raises none of the window's events. Decimal
        /// constants use the int[] layout lo, mid, hi, flags, where bits 16 to 23 of flags give the
        /// scale and the top bit the sign: {5,0,0,65536} is 0.5, {10,0,0,65536} is 1.0,
        /// {1,0,0,int.MinValue} is -1, and {1410065408,2,0,0} is 2 × 4294967296 + 1410065408 =
        /// 10,000,000,000.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SimulationWindow));
            this.PlayButton = new Button();
            this.ButtonImageList = new ImageList(this.components);
            this.StopButton = new Button();
            this.PauseButton = new Button();
            this.SingleStepButton = new Button();
            this.RestartGroupBox = new GroupBox();
            this.RestartIntervalUpDown = new AutoSelectingNumericUpDown();
            this.RestartIntervalCheckBox = new CheckBox();
            this.label2 = new Label();
            this.RestartOnZeroParticlesCheckBox = new CheckBox();
            this.RuntimeLabel = new Label();
            this.EmitterGroupBox = new GroupBox();
            this.CodeSpawnButton = new Button();
            this.HidePulseButton = new Button();
            this.RemoveEmitterTimeUpDown = new AutoSelectingNumericUpDown();
            this.HideEmitterByDefaultCheckBox = new CheckBox();
            this.RemoveEmitterCheckBox = new CheckBox();
            this.label1 = new Label();
            this.MotionGroupBox = new GroupBox();
            this.label10 = new Label();
            this.MotionTypeComboBox = new ComboBox();
            this.CyclesPerSecondUpDown = new AutoSelectingNumericUpDown();
            this.MotionSizeUpDown = new AutoSelectingNumericUpDown();
            this.label3 = new Label();
            this.label4 = new Label();
            this.MotionActiveCheckBox = new CheckBox();
            this.DynamicSettingsGroupBox = new GroupBox();
            this.TeamColorButton = new Button();
            this.label20 = new Label();
            this.BrightnessButton = new Button();
            this.ResetDynamicSettingsButton = new Button();
            this.label18 = new Label();
            this.DynamicSettingsParameter1TrackBar = new TrackBar();
            this.label17 = new Label();
            this.DynamicSettingsModelScaleTrackBar = new TrackBar();
            this.label12 = new Label();
            this.TargetRadiusUpDown = new AutoSelectingNumericUpDown();
            this.AlternateIndexUpDown = new AutoSelectingNumericUpDown();
            this.label11 = new Label();
            this.DynamicSettingsAttractorTargetZUpDown = new AutoSelectingNumericUpDown();
            this.DynamicSettingsAttractorTargetYUpDown = new AutoSelectingNumericUpDown();
            this.DynamicSettingsAttractorTargetXUpDown = new AutoSelectingNumericUpDown();
            this.label9 = new Label();
            this.label7 = new Label();
            this.label6 = new Label();
            this.label5 = new Label();
            this.DynamicSettingsSizeTrackBar = new TrackBar();
            this.DynamicSettingsEnergyTrackBar = new TrackBar();
            this.DynamicSettingsProjectileTargetZUpDown = new AutoSelectingNumericUpDown();
            this.DynamicSettingsProjectileTargetYUpDown = new AutoSelectingNumericUpDown();
            this.DynamicSettingsProjectileTargetXUpDown = new AutoSelectingNumericUpDown();
            this.label15 = new Label();
            this.label8 = new Label();
            this.DynamicSettingsLODTrackBar = new TrackBar();
            this.SleepSimulationGroupBox = new GroupBox();
            this.SleepSimulationCheckBox = new CheckBox();
            this.AwakeStateLabel = new Label();
            this.label14 = new Label();
            this.WindGroupBox = new GroupBox();
            this.WindSpeedUpDown = new AutoSelectingNumericUpDown();
            this.WindZUpDown = new AutoSelectingNumericUpDown();
            this.WindYUpDown = new AutoSelectingNumericUpDown();
            this.WindXUpDown = new AutoSelectingNumericUpDown();
            this.label13 = new Label();
            this.label16 = new Label();
            this.ProjectileFlightDurationUpDown = new AutoSelectingNumericUpDown();
            this.ProjectileGroupBox = new GroupBox();
            this.LODGroupBox = new GroupBox();
            this.GlobalLODUpDown = new AutoSelectingNumericUpDown();
            this.label19 = new Label();
            this.SimulationTabControl = new TabControl();
            this.DynamicSettingsTab = new TabPage();
            this.ParentObjectTab = new TabPage();
            this.ParentObjectGroupBox = new GroupBox();
            this.ParentTypeTabControl = new TabControl();
            this.NoneTabPage = new TabPage();
            this.ModelTab = new TabPage();
            this.AnimationCombo = new ComboBox();
            this.AnimationLabel = new Label();
            this.BoneCombo = new ComboBox();
            this.BoneLabel = new Label();
            this.ModelNameLabel = new Label();
            this.ModelBrowseButton = new Button();
            this.ModelName = new TextBox();
            this.label21 = new Label();
            this.EmitterHeightUpDown = new AutoSelectingNumericUpDown();
            this.RestartGroupBox.SuspendLayout();
            ((ISupportInitialize)(this.RestartIntervalUpDown)).BeginInit();
            this.EmitterGroupBox.SuspendLayout();
            ((ISupportInitialize)(this.RemoveEmitterTimeUpDown)).BeginInit();
            this.MotionGroupBox.SuspendLayout();
            ((ISupportInitialize)(this.CyclesPerSecondUpDown)).BeginInit();
            ((ISupportInitialize)(this.MotionSizeUpDown)).BeginInit();
            this.DynamicSettingsGroupBox.SuspendLayout();
            ((ISupportInitialize)(this.DynamicSettingsParameter1TrackBar)).BeginInit();
            ((ISupportInitialize)(this.DynamicSettingsModelScaleTrackBar)).BeginInit();
            ((ISupportInitialize)(this.TargetRadiusUpDown)).BeginInit();
            ((ISupportInitialize)(this.AlternateIndexUpDown)).BeginInit();
            ((ISupportInitialize)(this.DynamicSettingsAttractorTargetZUpDown)).BeginInit();
            ((ISupportInitialize)(this.DynamicSettingsAttractorTargetYUpDown)).BeginInit();
            ((ISupportInitialize)(this.DynamicSettingsAttractorTargetXUpDown)).BeginInit();
            ((ISupportInitialize)(this.DynamicSettingsSizeTrackBar)).BeginInit();
            ((ISupportInitialize)(this.DynamicSettingsEnergyTrackBar)).BeginInit();
            ((ISupportInitialize)(this.DynamicSettingsProjectileTargetZUpDown)).BeginInit();
            ((ISupportInitialize)(this.DynamicSettingsProjectileTargetYUpDown)).BeginInit();
            ((ISupportInitialize)(this.DynamicSettingsProjectileTargetXUpDown)).BeginInit();
            ((ISupportInitialize)(this.DynamicSettingsLODTrackBar)).BeginInit();
            this.SleepSimulationGroupBox.SuspendLayout();
            this.WindGroupBox.SuspendLayout();
            ((ISupportInitialize)(this.WindSpeedUpDown)).BeginInit();
            ((ISupportInitialize)(this.WindZUpDown)).BeginInit();
            ((ISupportInitialize)(this.WindYUpDown)).BeginInit();
            ((ISupportInitialize)(this.WindXUpDown)).BeginInit();
            ((ISupportInitialize)(this.ProjectileFlightDurationUpDown)).BeginInit();
            this.ProjectileGroupBox.SuspendLayout();
            this.LODGroupBox.SuspendLayout();
            ((ISupportInitialize)(this.GlobalLODUpDown)).BeginInit();
            this.SimulationTabControl.SuspendLayout();
            this.DynamicSettingsTab.SuspendLayout();
            this.ParentObjectTab.SuspendLayout();
            this.ParentObjectGroupBox.SuspendLayout();
            this.ParentTypeTabControl.SuspendLayout();
            this.ModelTab.SuspendLayout();
            ((ISupportInitialize)(this.EmitterHeightUpDown)).BeginInit();
            this.SuspendLayout();
            this.PlayButton.ImageIndex = 0;
            this.PlayButton.ImageList = this.ButtonImageList;
            this.PlayButton.Location = new System.Drawing.Point(140, 12);
            this.PlayButton.Name = "PlayButton";
            this.PlayButton.Size = new System.Drawing.Size(36, 36);
            this.PlayButton.TabIndex = 0;
            this.PlayButton.UseVisualStyleBackColor = true;
            this.PlayButton.Click += new EventHandler(this.Play_Button_Clicked);
            this.ButtonImageList.ImageStream = ((ImageListStreamer)(resources.GetObject("ButtonImageList.ImageStream")));
            this.ButtonImageList.TransparentColor = Color.Transparent;
            this.ButtonImageList.Images.SetKeyName(0, "");
            this.ButtonImageList.Images.SetKeyName(1, "");
            this.ButtonImageList.Images.SetKeyName(2, "");
            this.ButtonImageList.Images.SetKeyName(3, "");
            this.StopButton.ImageIndex = 1;
            this.StopButton.ImageList = this.ButtonImageList;
            this.StopButton.Location = new System.Drawing.Point(182, 12);
            this.StopButton.Name = "StopButton";
            this.StopButton.Size = new System.Drawing.Size(36, 36);
            this.StopButton.TabIndex = 1;
            this.StopButton.UseVisualStyleBackColor = true;
            this.StopButton.Click += new EventHandler(this.Stop_Button_Clicked);
            this.PauseButton.ImageIndex = 2;
            this.PauseButton.ImageList = this.ButtonImageList;
            this.PauseButton.Location = new System.Drawing.Point(224, 12);
            this.PauseButton.Name = "PauseButton";
            this.PauseButton.Size = new System.Drawing.Size(36, 36);
            this.PauseButton.TabIndex = 2;
            this.PauseButton.UseVisualStyleBackColor = true;
            this.PauseButton.Click += new EventHandler(this.Pause_Button_Clicked);
            this.SingleStepButton.ImageIndex = 3;
            this.SingleStepButton.ImageList = this.ButtonImageList;
            this.SingleStepButton.Location = new System.Drawing.Point(266, 12);
            this.SingleStepButton.Name = "SingleStepButton";
            this.SingleStepButton.Size = new System.Drawing.Size(36, 36);
            this.SingleStepButton.TabIndex = 3;
            this.SingleStepButton.UseVisualStyleBackColor = true;
            this.SingleStepButton.Click += new EventHandler(this.Single_Step_Button_Clicked);
            this.RestartGroupBox.Controls.Add(this.RestartIntervalUpDown);
            this.RestartGroupBox.Controls.Add(this.RestartIntervalCheckBox);
            this.RestartGroupBox.Controls.Add(this.label2);
            this.RestartGroupBox.Controls.Add(this.RestartOnZeroParticlesCheckBox);
            this.RestartGroupBox.Location = new System.Drawing.Point(12, 56);
            this.RestartGroupBox.Name = "RestartGroupBox";
            this.RestartGroupBox.Size = new System.Drawing.Size(201, 68);
            this.RestartGroupBox.TabIndex = 4;
            this.RestartGroupBox.TabStop = false;
            this.RestartGroupBox.Text = "Restart";
            this.RestartIntervalUpDown.Location = new System.Drawing.Point(53, 41);
            this.RestartIntervalUpDown.Maximum = new decimal(new int[] { 120, 0, 0, 0 });
            this.RestartIntervalUpDown.Name = "RestartIntervalUpDown";
            this.RestartIntervalUpDown.Size = new System.Drawing.Size(46, 20);
            this.RestartIntervalUpDown.TabIndex = 7;
            this.RestartIntervalUpDown.Value = new decimal(new int[] { 10, 0, 0, 0 });
            this.RestartIntervalUpDown.ValueChanged += new EventHandler(this.Restart_Interval_Changed);
            this.RestartIntervalCheckBox.AutoSize = true;
            this.RestartIntervalCheckBox.Location = new System.Drawing.Point(6, 42);
            this.RestartIntervalCheckBox.Name = "RestartIntervalCheckBox";
            this.RestartIntervalCheckBox.Size = new System.Drawing.Size(48, 17);
            this.RestartIntervalCheckBox.TabIndex = 6;
            this.RestartIntervalCheckBox.Text = "After";
            this.RestartIntervalCheckBox.UseVisualStyleBackColor = true;
            this.RestartIntervalCheckBox.CheckedChanged += new EventHandler(this.Restart_Interval_Check_Box_Clicked);
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(101, 43);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(47, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "seconds";
            this.RestartOnZeroParticlesCheckBox.AutoSize = true;
            this.RestartOnZeroParticlesCheckBox.Location = new System.Drawing.Point(6, 18);
            this.RestartOnZeroParticlesCheckBox.Name = "RestartOnZeroParticlesCheckBox";
            this.RestartOnZeroParticlesCheckBox.Size = new System.Drawing.Size(142, 17);
            this.RestartOnZeroParticlesCheckBox.TabIndex = 5;
            this.RestartOnZeroParticlesCheckBox.Text = "When Particle Count = 0";
            this.RestartOnZeroParticlesCheckBox.UseVisualStyleBackColor = true;
            this.RestartOnZeroParticlesCheckBox.CheckedChanged += new EventHandler(this.Restart_On_Zero_Particles_Check_Box_Clicked);
            this.RuntimeLabel.BorderStyle = BorderStyle.Fixed3D;
            this.RuntimeLabel.Location = new System.Drawing.Point(126, 666);
            this.RuntimeLabel.Name = "RuntimeLabel";
            this.RuntimeLabel.Size = new System.Drawing.Size(201, 19);
            this.RuntimeLabel.TabIndex = 6;
            this.RuntimeLabel.Text = "Stopped";
            this.RuntimeLabel.TextAlign = ContentAlignment.MiddleLeft;
            this.EmitterGroupBox.Controls.Add(this.CodeSpawnButton);
            this.EmitterGroupBox.Controls.Add(this.HidePulseButton);
            this.EmitterGroupBox.Controls.Add(this.RemoveEmitterTimeUpDown);
            this.EmitterGroupBox.Controls.Add(this.HideEmitterByDefaultCheckBox);
            this.EmitterGroupBox.Controls.Add(this.RemoveEmitterCheckBox);
            this.EmitterGroupBox.Controls.Add(this.label1);
            this.EmitterGroupBox.Location = new System.Drawing.Point(12, 130);
            this.EmitterGroupBox.Name = "EmitterGroupBox";
            this.EmitterGroupBox.Size = new System.Drawing.Size(201, 105);
            this.EmitterGroupBox.TabIndex = 7;
            this.EmitterGroupBox.TabStop = false;
            this.EmitterGroupBox.Text = "Emitter";
            this.CodeSpawnButton.Location = new System.Drawing.Point(42, 71);
            this.CodeSpawnButton.Name = "CodeSpawnButton";
            this.CodeSpawnButton.Size = new System.Drawing.Size(101, 23);
            this.CodeSpawnButton.TabIndex = 12;
            this.CodeSpawnButton.Text = "Code Spawn";
            this.CodeSpawnButton.UseVisualStyleBackColor = true;
            this.CodeSpawnButton.Click += new EventHandler(this.CodeSpawnButton_Click);
            this.HidePulseButton.Location = new System.Drawing.Point(90, 42);
            this.HidePulseButton.Name = "HidePulseButton";
            this.HidePulseButton.Size = new System.Drawing.Size(64, 23);
            this.HidePulseButton.TabIndex = 11;
            this.HidePulseButton.Text = "Pulse";
            this.HidePulseButton.UseVisualStyleBackColor = true;
            this.HidePulseButton.MouseDown += new MouseEventHandler(this.Hide_Emitter_Pulse_Button_Down);
            this.HidePulseButton.MouseLeave += new EventHandler(this.Hide_Emitter_Pulse_Button_Mouse_Leave);
            this.HidePulseButton.MouseUp += new MouseEventHandler(this.Hide_Emitter_Pulse_Button_Up);
            this.RemoveEmitterTimeUpDown.Location = new System.Drawing.Point(97, 18);
            this.RemoveEmitterTimeUpDown.Maximum = new decimal(new int[] { 120, 0, 0, 0 });
            this.RemoveEmitterTimeUpDown.Name = "RemoveEmitterTimeUpDown";
            this.RemoveEmitterTimeUpDown.Size = new System.Drawing.Size(46, 20);
            this.RemoveEmitterTimeUpDown.TabIndex = 9;
            this.RemoveEmitterTimeUpDown.Value = new decimal(new int[] { 10, 0, 0, 0 });
            this.RemoveEmitterTimeUpDown.ValueChanged += new EventHandler(this.Remove_Emitter_Time_Changed);
            this.HideEmitterByDefaultCheckBox.AutoSize = true;
            this.HideEmitterByDefaultCheckBox.Location = new System.Drawing.Point(6, 46);
            this.HideEmitterByDefaultCheckBox.Name = "HideEmitterByDefaultCheckBox";
            this.HideEmitterByDefaultCheckBox.Size = new System.Drawing.Size(48, 17);
            this.HideEmitterByDefaultCheckBox.TabIndex = 10;
            this.HideEmitterByDefaultCheckBox.Text = "Hide";
            this.HideEmitterByDefaultCheckBox.UseVisualStyleBackColor = true;
            this.HideEmitterByDefaultCheckBox.CheckedChanged += new EventHandler(this.Hide_Emitter_By_Default_Check_Box_Clicked);
            this.RemoveEmitterCheckBox.AutoSize = true;
            this.RemoveEmitterCheckBox.Location = new System.Drawing.Point(6, 19);
            this.RemoveEmitterCheckBox.Name = "RemoveEmitterCheckBox";
            this.RemoveEmitterCheckBox.Size = new System.Drawing.Size(91, 17);
            this.RemoveEmitterCheckBox.TabIndex = 8;
            this.RemoveEmitterCheckBox.Text = "Remove After";
            this.RemoveEmitterCheckBox.UseVisualStyleBackColor = true;
            this.RemoveEmitterCheckBox.CheckedChanged += new EventHandler(this.Remove_Emitter_Check_Box_Clicked);
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(149, 20);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(29, 13);
            this.label1.TabIndex = 5;
            this.label1.Text = "secs";
            this.MotionGroupBox.Controls.Add(this.label10);
            this.MotionGroupBox.Controls.Add(this.MotionTypeComboBox);
            this.MotionGroupBox.Controls.Add(this.CyclesPerSecondUpDown);
            this.MotionGroupBox.Controls.Add(this.MotionSizeUpDown);
            this.MotionGroupBox.Controls.Add(this.label3);
            this.MotionGroupBox.Controls.Add(this.label4);
            this.MotionGroupBox.Controls.Add(this.MotionActiveCheckBox);
            this.MotionGroupBox.Location = new System.Drawing.Point(9, 195);
            this.MotionGroupBox.Name = "MotionGroupBox";
            this.MotionGroupBox.Size = new System.Drawing.Size(409, 77);
            this.MotionGroupBox.TabIndex = 8;
            this.MotionGroupBox.TabStop = false;
            this.MotionGroupBox.Text = "Motion Simulation";
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(3, 22);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(34, 13);
            this.label10.TabIndex = 16;
            this.label10.Text = "Type:";
            this.MotionTypeComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.MotionTypeComboBox.FormattingEnabled = true;
            this.MotionTypeComboBox.Items.AddRange(new object[] { "Circular", "Square" });
            this.MotionTypeComboBox.Location = new System.Drawing.Point(38, 19);
            this.MotionTypeComboBox.Name = "MotionTypeComboBox";
            this.MotionTypeComboBox.Size = new System.Drawing.Size(157, 21);
            this.MotionTypeComboBox.TabIndex = 15;
            this.MotionTypeComboBox.SelectedIndexChanged += new EventHandler(this.Motion_Type_Combo_Box_Selected_Index_Changed);
            this.CyclesPerSecondUpDown.DecimalPlaces = 2;
            this.CyclesPerSecondUpDown.Location = new System.Drawing.Point(339, 20);
            this.CyclesPerSecondUpDown.Maximum = new decimal(new int[] { 120, 0, 0, 0 });
            this.CyclesPerSecondUpDown.Name = "CyclesPerSecondUpDown";
            this.CyclesPerSecondUpDown.Size = new System.Drawing.Size(53, 20);
            this.CyclesPerSecondUpDown.TabIndex = 13;
            this.CyclesPerSecondUpDown.Value = new decimal(new int[] { 5, 0, 0, 65536 });
            this.CyclesPerSecondUpDown.ValueChanged += new EventHandler(this.Cycles_Per_Second_Changed);
            this.MotionSizeUpDown.DecimalPlaces = 2;
            this.MotionSizeUpDown.Location = new System.Drawing.Point(235, 20);
            this.MotionSizeUpDown.Maximum = new decimal(new int[] { 120, 0, 0, 0 });
            this.MotionSizeUpDown.Name = "MotionSizeUpDown";
            this.MotionSizeUpDown.Size = new System.Drawing.Size(53, 20);
            this.MotionSizeUpDown.TabIndex = 12;
            this.MotionSizeUpDown.Value = new decimal(new int[] { 75, 0, 0, 0 });
            this.MotionSizeUpDown.ValueChanged += new EventHandler(this.Motion_Size_Changed);
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(200, 23);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(30, 13);
            this.label3.TabIndex = 2;
            this.label3.Text = "Size:";
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(300, 23);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(33, 13);
            this.label4.TabIndex = 3;
            this.label4.Text = "Rate:";
            this.MotionActiveCheckBox.AutoSize = true;
            this.MotionActiveCheckBox.Location = new System.Drawing.Point(6, 45);
            this.MotionActiveCheckBox.Name = "MotionActiveCheckBox";
            this.MotionActiveCheckBox.Size = new System.Drawing.Size(91, 17);
            this.MotionActiveCheckBox.TabIndex = 14;
            this.MotionActiveCheckBox.Text = "Motion Active";
            this.MotionActiveCheckBox.UseVisualStyleBackColor = true;
            this.MotionActiveCheckBox.CheckedChanged += new EventHandler(this.Motion_Active_Check_Box_Clicked);
            this.DynamicSettingsGroupBox.Controls.Add(this.TeamColorButton);
            this.DynamicSettingsGroupBox.Controls.Add(this.label20);
            this.DynamicSettingsGroupBox.Controls.Add(this.BrightnessButton);
            this.DynamicSettingsGroupBox.Controls.Add(this.ResetDynamicSettingsButton);
            this.DynamicSettingsGroupBox.Controls.Add(this.label18);
            this.DynamicSettingsGroupBox.Controls.Add(this.DynamicSettingsParameter1TrackBar);
            this.DynamicSettingsGroupBox.Controls.Add(this.label17);
            this.DynamicSettingsGroupBox.Controls.Add(this.DynamicSettingsModelScaleTrackBar);
            this.DynamicSettingsGroupBox.Controls.Add(this.label12);
            this.DynamicSettingsGroupBox.Controls.Add(this.TargetRadiusUpDown);
            this.DynamicSettingsGroupBox.Controls.Add(this.AlternateIndexUpDown);
            this.DynamicSettingsGroupBox.Controls.Add(this.label11);
            this.DynamicSettingsGroupBox.Controls.Add(this.DynamicSettingsAttractorTargetZUpDown);
            this.DynamicSettingsGroupBox.Controls.Add(this.DynamicSettingsAttractorTargetYUpDown);
            this.DynamicSettingsGroupBox.Controls.Add(this.DynamicSettingsAttractorTargetXUpDown);
            this.DynamicSettingsGroupBox.Controls.Add(this.label9);
            this.DynamicSettingsGroupBox.Controls.Add(this.label7);
            this.DynamicSettingsGroupBox.Controls.Add(this.label6);
            this.DynamicSettingsGroupBox.Controls.Add(this.label5);
            this.DynamicSettingsGroupBox.Controls.Add(this.DynamicSettingsSizeTrackBar);
            this.DynamicSettingsGroupBox.Controls.Add(this.DynamicSettingsEnergyTrackBar);
            this.DynamicSettingsGroupBox.Location = new System.Drawing.Point(6, 11);
            this.DynamicSettingsGroupBox.Name = "DynamicSettingsGroupBox";
            this.DynamicSettingsGroupBox.Size = new System.Drawing.Size(421, 246);
            this.DynamicSettingsGroupBox.TabIndex = 10;
            this.DynamicSettingsGroupBox.TabStop = false;
            this.DynamicSettingsGroupBox.Text = "Dynamic Settings";
            this.TeamColorButton.BackColor = Color.White;
            this.TeamColorButton.Location = new System.Drawing.Point(327, 41);
            this.TeamColorButton.Name = "TeamColorButton";
            this.TeamColorButton.Size = new System.Drawing.Size(30, 28);
            this.TeamColorButton.TabIndex = 54;
            this.TeamColorButton.UseVisualStyleBackColor = false;
            this.TeamColorButton.Click += new EventHandler(this.TeamColorButton_Click);
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(214, 49);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(64, 13);
            this.label20.TabIndex = 53;
            this.label20.Text = "Team Color:";
            this.BrightnessButton.BackColor = Color.White;
            this.BrightnessButton.Location = new System.Drawing.Point(327, 8);
            this.BrightnessButton.Name = "BrightnessButton";
            this.BrightnessButton.Size = new System.Drawing.Size(30, 28);
            this.BrightnessButton.TabIndex = 52;
            this.BrightnessButton.UseVisualStyleBackColor = false;
            this.BrightnessButton.Click += new EventHandler(this.BrightnessButton_Click);
            this.ResetDynamicSettingsButton.Location = new System.Drawing.Point(123, 203);
            this.ResetDynamicSettingsButton.Name = "ResetDynamicSettingsButton";
            this.ResetDynamicSettingsButton.Size = new System.Drawing.Size(189, 23);
            this.ResetDynamicSettingsButton.TabIndex = 12;
            this.ResetDynamicSettingsButton.Text = "Reset Dynamic Settings";
            this.ResetDynamicSettingsButton.UseVisualStyleBackColor = true;
            this.ResetDynamicSettingsButton.Click += new EventHandler(this.Reset_Dynamic_Settings_Clicked);
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(6, 145);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(111, 13);
            this.label18.TabIndex = 51;
            this.label18.Text = "Dynamic Parameter 1:";
            this.DynamicSettingsParameter1TrackBar.Location = new System.Drawing.Point(6, 160);
            this.DynamicSettingsParameter1TrackBar.Maximum = 100;
            this.DynamicSettingsParameter1TrackBar.Name = "DynamicSettingsParameter1TrackBar";
            this.DynamicSettingsParameter1TrackBar.Size = new System.Drawing.Size(189, 45);
            this.DynamicSettingsParameter1TrackBar.TabIndex = 50;
            this.DynamicSettingsParameter1TrackBar.TickStyle = TickStyle.None;
            this.DynamicSettingsParameter1TrackBar.ValueChanged += new EventHandler(this.Dynamic_Settings_Changed);
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(4, 97);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(69, 13);
            this.label17.TabIndex = 49;
            this.label17.Text = "Model Scale:";
            this.DynamicSettingsModelScaleTrackBar.Location = new System.Drawing.Point(4, 112);
            this.DynamicSettingsModelScaleTrackBar.Maximum = 1000;
            this.DynamicSettingsModelScaleTrackBar.Minimum = 1;
            this.DynamicSettingsModelScaleTrackBar.Name = "DynamicSettingsModelScaleTrackBar";
            this.DynamicSettingsModelScaleTrackBar.Size = new System.Drawing.Size(189, 45);
            this.DynamicSettingsModelScaleTrackBar.TabIndex = 48;
            this.DynamicSettingsModelScaleTrackBar.TickStyle = TickStyle.None;
            this.DynamicSettingsModelScaleTrackBar.Value = 100;
            this.DynamicSettingsModelScaleTrackBar.ValueChanged += new EventHandler(this.Dynamic_Settings_Changed);
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(218, 140);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(77, 13);
            this.label12.TabIndex = 47;
            this.label12.Text = "Target Radius:";
            this.TargetRadiusUpDown.DecimalPlaces = 2;
            this.TargetRadiusUpDown.Location = new System.Drawing.Point(305, 138);
            this.TargetRadiusUpDown.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
            this.TargetRadiusUpDown.Name = "TargetRadiusUpDown";
            this.TargetRadiusUpDown.Size = new System.Drawing.Size(57, 20);
            this.TargetRadiusUpDown.TabIndex = 46;
            this.TargetRadiusUpDown.ValueChanged += new EventHandler(this.Dynamic_Settings_Changed);
            this.AlternateIndexUpDown.Location = new System.Drawing.Point(305, 164);
            this.AlternateIndexUpDown.Maximum = new decimal(new int[] { 9, 0, 0, 0 });
            this.AlternateIndexUpDown.Minimum = new decimal(new int[] { 1, 0, 0, int.MinValue });
            this.AlternateIndexUpDown.Name = "AlternateIndexUpDown";
            this.AlternateIndexUpDown.Size = new System.Drawing.Size(57, 20);
            this.AlternateIndexUpDown.TabIndex = 45;
            this.AlternateIndexUpDown.Value = new decimal(new int[] { 1, 0, 0, int.MinValue });
            this.AlternateIndexUpDown.ValueChanged += new EventHandler(this.Alternate_Index_Changed);
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(214, 166);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(81, 13);
            this.label11.TabIndex = 44;
            this.label11.Text = "Alternate Index:";
            this.DynamicSettingsAttractorTargetZUpDown.DecimalPlaces = 1;
            this.DynamicSettingsAttractorTargetZUpDown.Location = new System.Drawing.Point(341, 112);
            this.DynamicSettingsAttractorTargetZUpDown.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
            this.DynamicSettingsAttractorTargetZUpDown.Minimum = new decimal(new int[] { 1000, 0, 0, int.MinValue });
            this.DynamicSettingsAttractorTargetZUpDown.Name = "DynamicSettingsAttractorTargetZUpDown";
            this.DynamicSettingsAttractorTargetZUpDown.Size = new System.Drawing.Size(57, 20);
            this.DynamicSettingsAttractorTargetZUpDown.TabIndex = 23;
            this.DynamicSettingsAttractorTargetZUpDown.ValueChanged += new EventHandler(this.Dynamic_Settings_Changed);
            this.DynamicSettingsAttractorTargetYUpDown.DecimalPlaces = 1;
            this.DynamicSettingsAttractorTargetYUpDown.Location = new System.Drawing.Point(279, 112);
            this.DynamicSettingsAttractorTargetYUpDown.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
            this.DynamicSettingsAttractorTargetYUpDown.Minimum = new decimal(new int[] { 1000, 0, 0, int.MinValue });
            this.DynamicSettingsAttractorTargetYUpDown.Name = "DynamicSettingsAttractorTargetYUpDown";
            this.DynamicSettingsAttractorTargetYUpDown.Size = new System.Drawing.Size(57, 20);
            this.DynamicSettingsAttractorTargetYUpDown.TabIndex = 22;
            this.DynamicSettingsAttractorTargetYUpDown.ValueChanged += new EventHandler(this.Dynamic_Settings_Changed);
            this.DynamicSettingsAttractorTargetXUpDown.DecimalPlaces = 1;
            this.DynamicSettingsAttractorTargetXUpDown.Location = new System.Drawing.Point(218, 112);
            this.DynamicSettingsAttractorTargetXUpDown.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
            this.DynamicSettingsAttractorTargetXUpDown.Minimum = new decimal(new int[] { 1000, 0, 0, int.MinValue });
            this.DynamicSettingsAttractorTargetXUpDown.Name = "DynamicSettingsAttractorTargetXUpDown";
            this.DynamicSettingsAttractorTargetXUpDown.Size = new System.Drawing.Size(57, 20);
            this.DynamicSettingsAttractorTargetXUpDown.TabIndex = 21;
            this.DynamicSettingsAttractorTargetXUpDown.ValueChanged += new EventHandler(this.Dynamic_Settings_Changed);
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(214, 96);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(114, 13);
            this.label9.TabIndex = 20;
            this.label9.Text = "Attractor Target (XYZ):";
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(214, 16);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(98, 13);
            this.label7.TabIndex = 6;
            this.label7.Text = "Brightness (RGBA):";
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(6, 56);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(30, 13);
            this.label6.TabIndex = 5;
            this.label6.Text = "Size:";
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(6, 16);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(43, 13);
            this.label5.TabIndex = 3;
            this.label5.Text = "Energy:";
            this.DynamicSettingsSizeTrackBar.Location = new System.Drawing.Point(6, 71);
            this.DynamicSettingsSizeTrackBar.Maximum = 100;
            this.DynamicSettingsSizeTrackBar.Name = "DynamicSettingsSizeTrackBar";
            this.DynamicSettingsSizeTrackBar.Size = new System.Drawing.Size(189, 45);
            this.DynamicSettingsSizeTrackBar.TabIndex = 4;
            this.DynamicSettingsSizeTrackBar.TickStyle = TickStyle.None;
            this.DynamicSettingsSizeTrackBar.Value = 100;
            this.DynamicSettingsSizeTrackBar.ValueChanged += new EventHandler(this.Dynamic_Settings_Changed);
            this.DynamicSettingsEnergyTrackBar.Location = new System.Drawing.Point(6, 32);
            this.DynamicSettingsEnergyTrackBar.Maximum = 100;
            this.DynamicSettingsEnergyTrackBar.Name = "DynamicSettingsEnergyTrackBar";
            this.DynamicSettingsEnergyTrackBar.Size = new System.Drawing.Size(189, 45);
            this.DynamicSettingsEnergyTrackBar.TabIndex = 0;
            this.DynamicSettingsEnergyTrackBar.TickStyle = TickStyle.None;
            this.DynamicSettingsEnergyTrackBar.Value = 100;
            this.DynamicSettingsEnergyTrackBar.ValueChanged += new EventHandler(this.Dynamic_Settings_Changed);
            this.DynamicSettingsProjectileTargetZUpDown.Location = new System.Drawing.Point(132, 73);
            this.DynamicSettingsProjectileTargetZUpDown.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
            this.DynamicSettingsProjectileTargetZUpDown.Minimum = new decimal(new int[] { 1000, 0, 0, int.MinValue });
            this.DynamicSettingsProjectileTargetZUpDown.Name = "DynamicSettingsProjectileTargetZUpDown";
            this.DynamicSettingsProjectileTargetZUpDown.Size = new System.Drawing.Size(56, 20);
            this.DynamicSettingsProjectileTargetZUpDown.TabIndex = 27;
            this.DynamicSettingsProjectileTargetZUpDown.ValueChanged += new EventHandler(this.Dynamic_Settings_Changed);
            this.DynamicSettingsProjectileTargetYUpDown.Location = new System.Drawing.Point(70, 73);
            this.DynamicSettingsProjectileTargetYUpDown.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
            this.DynamicSettingsProjectileTargetYUpDown.Minimum = new decimal(new int[] { 1000, 0, 0, int.MinValue });
            this.DynamicSettingsProjectileTargetYUpDown.Name = "DynamicSettingsProjectileTargetYUpDown";
            this.DynamicSettingsProjectileTargetYUpDown.Size = new System.Drawing.Size(57, 20);
            this.DynamicSettingsProjectileTargetYUpDown.TabIndex = 26;
            this.DynamicSettingsProjectileTargetYUpDown.ValueChanged += new EventHandler(this.Dynamic_Settings_Changed);
            this.DynamicSettingsProjectileTargetXUpDown.Location = new System.Drawing.Point(9, 73);
            this.DynamicSettingsProjectileTargetXUpDown.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
            this.DynamicSettingsProjectileTargetXUpDown.Minimum = new decimal(new int[] { 1000, 0, 0, int.MinValue });
            this.DynamicSettingsProjectileTargetXUpDown.Name = "DynamicSettingsProjectileTargetXUpDown";
            this.DynamicSettingsProjectileTargetXUpDown.Size = new System.Drawing.Size(57, 20);
            this.DynamicSettingsProjectileTargetXUpDown.TabIndex = 25;
            this.DynamicSettingsProjectileTargetXUpDown.ValueChanged += new EventHandler(this.Dynamic_Settings_Changed);
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(6, 53);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(117, 13);
            this.label15.TabIndex = 24;
            this.label15.Text = "Projectile Target (XYZ):";
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(7, 37);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(76, 13);
            this.label8.TabIndex = 19;
            this.label8.Text = "Dynamic LOD:";
            this.DynamicSettingsLODTrackBar.Location = new System.Drawing.Point(5, 52);
            this.DynamicSettingsLODTrackBar.Maximum = 100;
            this.DynamicSettingsLODTrackBar.Name = "DynamicSettingsLODTrackBar";
            this.DynamicSettingsLODTrackBar.Size = new System.Drawing.Size(189, 45);
            this.DynamicSettingsLODTrackBar.TabIndex = 18;
            this.DynamicSettingsLODTrackBar.TickStyle = TickStyle.None;
            this.DynamicSettingsLODTrackBar.Value = 100;
            this.DynamicSettingsLODTrackBar.ValueChanged += new EventHandler(this.Dynamic_Settings_Changed);
            this.SleepSimulationGroupBox.Controls.Add(this.SleepSimulationCheckBox);
            this.SleepSimulationGroupBox.Controls.Add(this.AwakeStateLabel);
            this.SleepSimulationGroupBox.Controls.Add(this.label14);
            this.SleepSimulationGroupBox.Location = new System.Drawing.Point(13, 241);
            this.SleepSimulationGroupBox.Name = "SleepSimulationGroupBox";
            this.SleepSimulationGroupBox.Size = new System.Drawing.Size(200, 75);
            this.SleepSimulationGroupBox.TabIndex = 11;
            this.SleepSimulationGroupBox.TabStop = false;
            this.SleepSimulationGroupBox.Text = "Sleep Simulation";
            this.SleepSimulationCheckBox.AutoSize = true;
            this.SleepSimulationCheckBox.Location = new System.Drawing.Point(5, 45);
            this.SleepSimulationCheckBox.Name = "SleepSimulationCheckBox";
            this.SleepSimulationCheckBox.Size = new System.Drawing.Size(140, 17);
            this.SleepSimulationCheckBox.TabIndex = 13;
            this.SleepSimulationCheckBox.Text = "Enable Sleep Simulation";
            this.SleepSimulationCheckBox.UseVisualStyleBackColor = true;
            this.SleepSimulationCheckBox.CheckedChanged += new EventHandler(this.Sleep_Simulation_Check_Box_Clicked);
            this.AwakeStateLabel.BorderStyle = BorderStyle.Fixed3D;
            this.AwakeStateLabel.Location = new System.Drawing.Point(82, 16);
            this.AwakeStateLabel.Name = "AwakeStateLabel";
            this.AwakeStateLabel.Size = new System.Drawing.Size(82, 19);
            this.AwakeStateLabel.TabIndex = 12;
            this.AwakeStateLabel.TextAlign = ContentAlignment.MiddleLeft;
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(5, 19);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(71, 13);
            this.label14.TabIndex = 11;
            this.label14.Text = "Awake State:";
            this.WindGroupBox.Controls.Add(this.WindSpeedUpDown);
            this.WindGroupBox.Controls.Add(this.WindZUpDown);
            this.WindGroupBox.Controls.Add(this.WindYUpDown);
            this.WindGroupBox.Controls.Add(this.WindXUpDown);
            this.WindGroupBox.Controls.Add(this.label13);
            this.WindGroupBox.Location = new System.Drawing.Point(224, 59);
            this.WindGroupBox.Name = "WindGroupBox";
            this.WindGroupBox.Size = new System.Drawing.Size(200, 58);
            this.WindGroupBox.TabIndex = 12;
            this.WindGroupBox.TabStop = false;
            this.WindGroupBox.Text = "Wind";
            this.WindSpeedUpDown.DecimalPlaces = 2;
            this.WindSpeedUpDown.Location = new System.Drawing.Point(143, 33);
            this.WindSpeedUpDown.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
            this.WindSpeedUpDown.Minimum = new decimal(new int[] { 1000, 0, 0, int.MinValue });
            this.WindSpeedUpDown.Name = "WindSpeedUpDown";
            this.WindSpeedUpDown.Size = new System.Drawing.Size(41, 20);
            this.WindSpeedUpDown.TabIndex = 22;
            this.WindSpeedUpDown.Value = new decimal(new int[] { 10, 0, 0, 65536 });
            this.WindSpeedUpDown.ValueChanged += new EventHandler(this.Wind_Speed_Changed);
            this.WindZUpDown.DecimalPlaces = 2;
            this.WindZUpDown.Location = new System.Drawing.Point(97, 33);
            this.WindZUpDown.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
            this.WindZUpDown.Minimum = new decimal(new int[] { 1000, 0, 0, int.MinValue });
            this.WindZUpDown.Name = "WindZUpDown";
            this.WindZUpDown.Size = new System.Drawing.Size(41, 20);
            this.WindZUpDown.TabIndex = 21;
            this.WindZUpDown.Value = new decimal(new int[] { 10, 0, 0, 65536 });
            this.WindZUpDown.ValueChanged += new EventHandler(this.Wind_Z_Changed);
            this.WindYUpDown.DecimalPlaces = 2;
            this.WindYUpDown.Location = new System.Drawing.Point(51, 33);
            this.WindYUpDown.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
            this.WindYUpDown.Minimum = new decimal(new int[] { 1000, 0, 0, int.MinValue });
            this.WindYUpDown.Name = "WindYUpDown";
            this.WindYUpDown.Size = new System.Drawing.Size(41, 20);
            this.WindYUpDown.TabIndex = 20;
            this.WindYUpDown.Value = new decimal(new int[] { 10, 0, 0, 65536 });
            this.WindYUpDown.ValueChanged += new EventHandler(this.Wind_Y_Changed);
            this.WindXUpDown.DecimalPlaces = 2;
            this.WindXUpDown.Location = new System.Drawing.Point(5, 33);
            this.WindXUpDown.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
            this.WindXUpDown.Minimum = new decimal(new int[] { 1000, 0, 0, int.MinValue });
            this.WindXUpDown.Name = "WindXUpDown";
            this.WindXUpDown.Size = new System.Drawing.Size(41, 20);
            this.WindXUpDown.TabIndex = 19;
            this.WindXUpDown.Value = new decimal(new int[] { 10, 0, 0, 65536 });
            this.WindXUpDown.ValueChanged += new EventHandler(this.Wind_X_Changed);
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(5, 16);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(102, 13);
            this.label13.TabIndex = 18;
            this.label13.Text = "Wind: (XYZ, Speed)";
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(6, 23);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(124, 13);
            this.label16.TabIndex = 13;
            this.label16.Text = "Projectile Flight Duration:";
            this.ProjectileFlightDurationUpDown.DecimalPlaces = 2;
            this.ProjectileFlightDurationUpDown.Location = new System.Drawing.Point(142, 21);
            this.ProjectileFlightDurationUpDown.Name = "ProjectileFlightDurationUpDown";
            this.ProjectileFlightDurationUpDown.Size = new System.Drawing.Size(53, 20);
            this.ProjectileFlightDurationUpDown.TabIndex = 14;
            this.ProjectileFlightDurationUpDown.ValueChanged += new EventHandler(this.Projectile_Settings_Changed);
            this.ProjectileGroupBox.Controls.Add(this.label16);
            this.ProjectileGroupBox.Controls.Add(this.ProjectileFlightDurationUpDown);
            this.ProjectileGroupBox.Controls.Add(this.label15);
            this.ProjectileGroupBox.Controls.Add(this.DynamicSettingsProjectileTargetXUpDown);
            this.ProjectileGroupBox.Controls.Add(this.DynamicSettingsProjectileTargetYUpDown);
            this.ProjectileGroupBox.Controls.Add(this.DynamicSettingsProjectileTargetZUpDown);
            this.ProjectileGroupBox.Location = new System.Drawing.Point(224, 130);
            this.ProjectileGroupBox.Name = "ProjectileGroupBox";
            this.ProjectileGroupBox.Size = new System.Drawing.Size(200, 105);
            this.ProjectileGroupBox.TabIndex = 15;
            this.ProjectileGroupBox.TabStop = false;
            this.ProjectileGroupBox.Text = "Projectile Simulation";
            this.LODGroupBox.Controls.Add(this.GlobalLODUpDown);
            this.LODGroupBox.Controls.Add(this.label19);
            this.LODGroupBox.Controls.Add(this.label8);
            this.LODGroupBox.Controls.Add(this.DynamicSettingsLODTrackBar);
            this.LODGroupBox.Location = new System.Drawing.Point(224, 241);
            this.LODGroupBox.Name = "LODGroupBox";
            this.LODGroupBox.Size = new System.Drawing.Size(200, 105);
            this.LODGroupBox.TabIndex = 16;
            this.LODGroupBox.TabStop = false;
            this.LODGroupBox.Text = "LOD";
            this.GlobalLODUpDown.Location = new System.Drawing.Point(78, 14);
            this.GlobalLODUpDown.Maximum = new decimal(new int[] { 4, 0, 0, 0 });
            this.GlobalLODUpDown.Name = "GlobalLODUpDown";
            this.GlobalLODUpDown.Size = new System.Drawing.Size(46, 20);
            this.GlobalLODUpDown.TabIndex = 8;
            this.GlobalLODUpDown.Value = new decimal(new int[] { 4, 0, 0, 0 });
            this.GlobalLODUpDown.ValueChanged += new EventHandler(this.Global_LOD_Changed);
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(7, 16);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(65, 13);
            this.label19.TabIndex = 21;
            this.label19.Text = "Global LOD:";
            this.SimulationTabControl.Controls.Add(this.DynamicSettingsTab);
            this.SimulationTabControl.Controls.Add(this.ParentObjectTab);
            this.SimulationTabControl.Location = new System.Drawing.Point(7, 344);
            this.SimulationTabControl.Name = "SimulationTabControl";
            this.SimulationTabControl.SelectedIndex = 0;
            this.SimulationTabControl.Size = new System.Drawing.Size(445, 311);
            this.SimulationTabControl.TabIndex = 17;
            this.DynamicSettingsTab.BackColor = SystemColors.Control;
            this.DynamicSettingsTab.Controls.Add(this.DynamicSettingsGroupBox);
            this.DynamicSettingsTab.Location = new System.Drawing.Point(4, 22);
            this.DynamicSettingsTab.Name = "DynamicSettingsTab";
            this.DynamicSettingsTab.Padding = new Padding(3);
            this.DynamicSettingsTab.Size = new System.Drawing.Size(437, 285);
            this.DynamicSettingsTab.TabIndex = 0;
            this.DynamicSettingsTab.Text = "Dynamic Settings";
            this.ParentObjectTab.BackColor = SystemColors.Control;
            this.ParentObjectTab.Controls.Add(this.ParentObjectGroupBox);
            this.ParentObjectTab.Controls.Add(this.MotionGroupBox);
            this.ParentObjectTab.Controls.Add(this.label21);
            this.ParentObjectTab.Controls.Add(this.EmitterHeightUpDown);
            this.ParentObjectTab.Location = new System.Drawing.Point(4, 22);
            this.ParentObjectTab.Name = "ParentObjectTab";
            this.ParentObjectTab.Padding = new Padding(3);
            this.ParentObjectTab.Size = new System.Drawing.Size(437, 285);
            this.ParentObjectTab.TabIndex = 1;
            this.ParentObjectTab.Text = "Parent Object";
            this.ParentObjectTab.Click += new EventHandler(this.tabPage2_Click);
            this.ParentObjectGroupBox.Controls.Add(this.ParentTypeTabControl);
            this.ParentObjectGroupBox.Location = new System.Drawing.Point(9, 10);
            this.ParentObjectGroupBox.Name = "ParentObjectGroupBox";
            this.ParentObjectGroupBox.Size = new System.Drawing.Size(409, 156);
            this.ParentObjectGroupBox.TabIndex = 0;
            this.ParentObjectGroupBox.TabStop = false;
            this.ParentObjectGroupBox.Text = "Select Parent Object Type (Editor Only)";
            this.ParentTypeTabControl.Appearance = TabAppearance.Buttons;
            this.ParentTypeTabControl.Controls.Add(this.NoneTabPage);
            this.ParentTypeTabControl.Controls.Add(this.ModelTab);
            this.ParentTypeTabControl.Location = new System.Drawing.Point(7, 19);
            this.ParentTypeTabControl.Name = "ParentTypeTabControl";
            this.ParentTypeTabControl.SelectedIndex = 0;
            this.ParentTypeTabControl.ShowToolTips = true;
            this.ParentTypeTabControl.Size = new System.Drawing.Size(392, 120);
            this.ParentTypeTabControl.TabIndex = 1;
            this.ParentTypeTabControl.SelectedIndexChanged += new EventHandler(this.ParentTypeTabControl_SelectedIndexChanged);
            this.NoneTabPage.Location = new System.Drawing.Point(4, 25);
            this.NoneTabPage.Name = "NoneTabPage";
            this.NoneTabPage.Padding = new Padding(3);
            this.NoneTabPage.Size = new System.Drawing.Size(384, 91);
            this.NoneTabPage.TabIndex = 0;
            this.NoneTabPage.Text = "None";
            this.NoneTabPage.UseVisualStyleBackColor = true;
            this.NoneTabPage.Visible = false;
            this.ModelTab.Controls.Add(this.AnimationCombo);
            this.ModelTab.Controls.Add(this.AnimationLabel);
            this.ModelTab.Controls.Add(this.BoneCombo);
            this.ModelTab.Controls.Add(this.BoneLabel);
            this.ModelTab.Controls.Add(this.ModelNameLabel);
            this.ModelTab.Controls.Add(this.ModelBrowseButton);
            this.ModelTab.Controls.Add(this.ModelName);
            this.ModelTab.Location = new System.Drawing.Point(4, 25);
            this.ModelTab.Name = "ModelTab";
            this.ModelTab.Size = new System.Drawing.Size(384, 91);
            this.ModelTab.TabIndex = 2;
            this.ModelTab.Text = "Hierarchical Model";
            this.ModelTab.UseVisualStyleBackColor = true;
            this.AnimationCombo.DropDownHeight = 424;
            this.AnimationCombo.FormattingEnabled = true;
            this.AnimationCombo.IntegralHeight = false;
            this.AnimationCombo.Location = new System.Drawing.Point(112, 62);
            this.AnimationCombo.Name = "AnimationCombo";
            this.AnimationCombo.Size = new System.Drawing.Size(165, 21);
            this.AnimationCombo.TabIndex = 17;
            this.AnimationCombo.SelectedIndexChanged += new EventHandler(this.AnimationCombo_SelectedIndexChanged);
            this.AnimationLabel.AutoSize = true;
            this.AnimationLabel.Location = new System.Drawing.Point(50, 65);
            this.AnimationLabel.Name = "AnimationLabel";
            this.AnimationLabel.Size = new System.Drawing.Size(56, 13);
            this.AnimationLabel.TabIndex = 16;
            this.AnimationLabel.Text = "Animation:";
            this.BoneCombo.DropDownHeight = 424;
            this.BoneCombo.FormattingEnabled = true;
            this.BoneCombo.IntegralHeight = false;
            this.BoneCombo.Location = new System.Drawing.Point(112, 35);
            this.BoneCombo.Name = "BoneCombo";
            this.BoneCombo.Size = new System.Drawing.Size(165, 21);
            this.BoneCombo.TabIndex = 15;
            this.BoneCombo.SelectedIndexChanged += new EventHandler(this.BoneCombo_SelectedIndexChanged);
            this.BoneLabel.AutoSize = true;
            this.BoneLabel.Location = new System.Drawing.Point(71, 38);
            this.BoneLabel.Name = "BoneLabel";
            this.BoneLabel.Size = new System.Drawing.Size(35, 13);
            this.BoneLabel.TabIndex = 14;
            this.BoneLabel.Text = "Bone:";
            this.ModelNameLabel.AutoSize = true;
            this.ModelNameLabel.Location = new System.Drawing.Point(36, 12);
            this.ModelNameLabel.Name = "ModelNameLabel";
            this.ModelNameLabel.Size = new System.Drawing.Size(70, 13);
            this.ModelNameLabel.TabIndex = 13;
            this.ModelNameLabel.Text = "Model Name:";
            this.ModelBrowseButton.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.ModelBrowseButton.Location = new System.Drawing.Point(283, 7);
            this.ModelBrowseButton.Name = "ModelBrowseButton";
            this.ModelBrowseButton.Size = new System.Drawing.Size(22, 23);
            this.ModelBrowseButton.TabIndex = 12;
            this.ModelBrowseButton.Text = "...";
            this.ModelBrowseButton.UseVisualStyleBackColor = true;
            this.ModelBrowseButton.Click += new EventHandler(this.ModelBrowseButton_Click);
            this.ModelName.Location = new System.Drawing.Point(112, 9);
            this.ModelName.Name = "ModelName";
            this.ModelName.Size = new System.Drawing.Size(165, 20);
            this.ModelName.TabIndex = 11;
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(6, 174);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(145, 13);
            this.label21.TabIndex = 2;
            this.label21.Text = "Emitter Height Above Ground";
            this.EmitterHeightUpDown.Location = new System.Drawing.Point(157, 172);
            this.EmitterHeightUpDown.Maximum = new decimal(new int[] { 1410065408, 2, 0, 0 });
            this.EmitterHeightUpDown.Minimum = new decimal(new int[] { 1410065408, 2, 0, int.MinValue });
            this.EmitterHeightUpDown.Name = "EmitterHeightUpDown";
            this.EmitterHeightUpDown.Size = new System.Drawing.Size(76, 20);
            this.EmitterHeightUpDown.TabIndex = 1;
            this.EmitterHeightUpDown.ValueChanged += new EventHandler(this.EmitterHeightUpDown_ValueChanged);
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(464, 724);
            this.ControlBox = false;
            this.Controls.Add(this.SimulationTabControl);
            this.Controls.Add(this.LODGroupBox);
            this.Controls.Add(this.ProjectileGroupBox);
            this.Controls.Add(this.WindGroupBox);
            this.Controls.Add(this.SleepSimulationGroupBox);
            this.Controls.Add(this.RuntimeLabel);
            this.Controls.Add(this.EmitterGroupBox);
            this.Controls.Add(this.RestartGroupBox);
            this.Controls.Add(this.SingleStepButton);
            this.Controls.Add(this.PauseButton);
            this.Controls.Add(this.StopButton);
            this.Controls.Add(this.PlayButton);
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SimulationWindow";
            this.ShowIcon = false;
            this.StartPosition = FormStartPosition.Manual;
            this.Text = "Simulation";
            this.RestartGroupBox.ResumeLayout(false);
            this.RestartGroupBox.PerformLayout();
            ((ISupportInitialize)(this.RestartIntervalUpDown)).EndInit();
            this.EmitterGroupBox.ResumeLayout(false);
            this.EmitterGroupBox.PerformLayout();
            ((ISupportInitialize)(this.RemoveEmitterTimeUpDown)).EndInit();
            this.MotionGroupBox.ResumeLayout(false);
            this.MotionGroupBox.PerformLayout();
            ((ISupportInitialize)(this.CyclesPerSecondUpDown)).EndInit();
            ((ISupportInitialize)(this.MotionSizeUpDown)).EndInit();
            this.DynamicSettingsGroupBox.ResumeLayout(false);
            this.DynamicSettingsGroupBox.PerformLayout();
            ((ISupportInitialize)(this.DynamicSettingsParameter1TrackBar)).EndInit();
            ((ISupportInitialize)(this.DynamicSettingsModelScaleTrackBar)).EndInit();
            ((ISupportInitialize)(this.TargetRadiusUpDown)).EndInit();
            ((ISupportInitialize)(this.AlternateIndexUpDown)).EndInit();
            ((ISupportInitialize)(this.DynamicSettingsAttractorTargetZUpDown)).EndInit();
            ((ISupportInitialize)(this.DynamicSettingsAttractorTargetYUpDown)).EndInit();
            ((ISupportInitialize)(this.DynamicSettingsAttractorTargetXUpDown)).EndInit();
            ((ISupportInitialize)(this.DynamicSettingsSizeTrackBar)).EndInit();
            ((ISupportInitialize)(this.DynamicSettingsEnergyTrackBar)).EndInit();
            ((ISupportInitialize)(this.DynamicSettingsProjectileTargetZUpDown)).EndInit();
            ((ISupportInitialize)(this.DynamicSettingsProjectileTargetYUpDown)).EndInit();
            ((ISupportInitialize)(this.DynamicSettingsProjectileTargetXUpDown)).EndInit();
            ((ISupportInitialize)(this.DynamicSettingsLODTrackBar)).EndInit();
            this.SleepSimulationGroupBox.ResumeLayout(false);
            this.SleepSimulationGroupBox.PerformLayout();
            this.WindGroupBox.ResumeLayout(false);
            this.WindGroupBox.PerformLayout();
            ((ISupportInitialize)(this.WindSpeedUpDown)).EndInit();
            ((ISupportInitialize)(this.WindZUpDown)).EndInit();
            ((ISupportInitialize)(this.WindYUpDown)).EndInit();
            ((ISupportInitialize)(this.WindXUpDown)).EndInit();
            ((ISupportInitialize)(this.ProjectileFlightDurationUpDown)).EndInit();
            this.ProjectileGroupBox.ResumeLayout(false);
            this.ProjectileGroupBox.PerformLayout();
            this.LODGroupBox.ResumeLayout(false);
            this.LODGroupBox.PerformLayout();
            ((ISupportInitialize)(this.GlobalLODUpDown)).EndInit();
            this.SimulationTabControl.ResumeLayout(false);
            this.DynamicSettingsTab.ResumeLayout(false);
            this.ParentObjectTab.ResumeLayout(false);
            this.ParentObjectTab.PerformLayout();
            this.ParentObjectGroupBox.ResumeLayout(false);
            this.ParentTypeTabControl.ResumeLayout(false);
            this.ModelTab.ResumeLayout(false);
            this.ModelTab.PerformLayout();
            ((ISupportInitialize)(this.EmitterHeightUpDown)).EndInit();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Fills in the state InitializeComponent cannot know. It sets the launch directory, the
        /// runtime and play flags, white colours, the saved model, bone and animation, the emitter
        /// height from the shell and the saved parent type, and then every tooltip.
        /// </summary>
        private unsafe void InitFields(string executable_directory)
        {
            this.LaunchDirectory = (executable_directory);
            // SimulationPlaying is still false here, so the Runtime setter stores 0 and the label
            // keeps "Stopped".
            this.Runtime = (0);
            this.SimulationPlaying = (false);
            this.SimulationPaused = (false);
            this.HideEmitterPulseButtonDown = (false);
            // Both colours start as opaque white, the same white that
            // Reset_Dynamic_Settings_Clicked restores.
            this.BrightnessVar = (new PrefsColorClass(1f, 1f, 1f, 1f));
            this.TeamColorVar = (new PrefsColorClass(1f, 1f, 1f, 1f));
            this.IsAwake = (true);
            this.DisplayDefaultMesh = false;
            // Both combos are still empty at this point, so the two selections below find no item.
            // Set_Parent_Object_Type further down repopulates both lists and chooses a selection
            // again.
            this.ModelName.Text = this.PEPrefs.BaseModelName;
            this.BoneCombo.SelectedItem = this.PEPrefs.BoneName;
            this.AnimationCombo.SelectedItem = this.PEPrefs.AnimationName;
            // The emitter height starts at the shell's radius. Assigning a value other than the
            // control's default 0 raises ValueChanged, so EmitterHeightUpDown_ValueChanged writes
            // it into PEPrefs.EmitterHeight and passes it back to the shell. A value beyond plus
            // or minus ten billion throws ArgumentOutOfRangeException.
            decimal num = Convert.ToDecimal(Module1.GetShellRadius(Module1.CreateShell()));
            this.EmitterHeightUpDown.Value = num;
            int index = (int)this.PEPrefs.ParentType;
            // The window has no handle yet, so assigning SelectedIndex raises no SelectedIndexChanged:
            // both branches call Set_Parent_Object_Type, and it runs exactly once. The enum's
            // numeric value is used as the tab index, so it must follow the page order of
            // ParentTypeTabControl (None, then Hierarchical Model). A value outside 0..1 makes the
            // assignment throw.
            if (index != this.ParentTypeTabControl.SelectedIndex)
            {
                this.ParentTypeTabControl.SelectedIndex = index;
                this.Set_Parent_Object_Type((ParentTypeEnum)index);
            }
            else
            {
                this.Set_Parent_Object_Type((ParentTypeEnum)index);
            }
            // MasterToolTip is still null during construction, so a new one is made. The RemoveAll
            // branch clears the old tips if InitFields runs on a window that already has one.
            ToolTip masterToolTip = this.MasterToolTip;
            if (masterToolTip != null)
            {
                masterToolTip.RemoveAll();
            }
            else
            {
                this.MasterToolTip = (new ToolTip());
            }
            // Tips go on the form itself and on each control below. The target text is built once
            // and shared by the three attractor up-downs.
            this.MasterToolTip.SetToolTip(this, "Welcome to the simulation window!\nThis window allows you to tune your preview of a particle simulation.\nNone of these values will actually be saved in the particle file.");
            this.MasterToolTip.SetToolTip(this.RestartOnZeroParticlesCheckBox, "The particle simulation will re-start once all particles on screen have died.");
            this.MasterToolTip.SetToolTip(this.RestartIntervalCheckBox, "The particle simulation will re-start once this many seconds have elapsed.");
            this.MasterToolTip.SetToolTip(this.RestartIntervalUpDown, "The particle simulation will re-start once this many seconds have elapsed.");
            this.MasterToolTip.SetToolTip(this.RemoveEmitterCheckBox, "The particle emitter will be removed once this many seconds have elapsed.");
            this.MasterToolTip.SetToolTip(this.RemoveEmitterTimeUpDown, "The particle emitter will be removed once this many seconds have elapsed.");
            this.MasterToolTip.SetToolTip(this.HideEmitterByDefaultCheckBox, "Check this to preview the effect of hiding the emitter.");
            this.MasterToolTip.SetToolTip(this.HidePulseButton, "Press and hold this button to toggle the visibility of the emitter.  Release to return to their default visible or hidden state.");
            this.MasterToolTip.SetToolTip(this.MotionGroupBox, "Use these controls for previewing simple animations of the emitter parent.\nFor more complex motions, change the Parent Object to \"Hierarchical Model\" and select an animation.");
            this.MasterToolTip.SetToolTip(this.MotionTypeComboBox, "Select a motion path with which to preview your emitter.");
            this.MasterToolTip.SetToolTip(this.MotionSizeUpDown, "Scale the overall size of your emitter's motion path.");
            this.MasterToolTip.SetToolTip(this.CyclesPerSecondUpDown, "Increase this to speed up the preview motion of your emitter.");
            this.MasterToolTip.SetToolTip(this.MotionActiveCheckBox, "Check this to preview your emitter attached to a moving object.");
            this.MasterToolTip.SetToolTip(this.DynamicSettingsEnergyTrackBar, "This value can be used to preview the effect of \"energy\" on particles.\nIn game, energy will be reduced or increased dynamically.  For example, when a tank slows down, its dust trail emitter will spawn fewer particles.\nUse this slider to emulate the effect.");
            this.MasterToolTip.SetToolTip(this.DynamicSettingsSizeTrackBar, "Use this to preview how particles might be scaled by code in-game.");
            this.MasterToolTip.SetToolTip(this.DynamicSettingsLODTrackBar, "Use this to preview the effect of dynamic LOD.  Though normally this effect is achieved based on distance from the camera,\nlowering this slider will emulate the effect of increased camera distance while keeping the camera in place.");
            this.MasterToolTip.SetToolTip(this.BrightnessButton, "Use this to preview how the color of particles might be multiplied by code in-game.");
            this.MasterToolTip.SetToolTip(this.TeamColorButton, "Use this to preview team colors using the Team Color plugin.");
            string toolTipText = "Use to preview changes to the \"target\" position used by various modifiers.\nIn game this position will likely be determined by code or XML.";
            this.MasterToolTip.SetToolTip(this.DynamicSettingsAttractorTargetXUpDown, toolTipText);
            this.MasterToolTip.SetToolTip(this.DynamicSettingsAttractorTargetYUpDown, toolTipText);
            this.MasterToolTip.SetToolTip(this.DynamicSettingsAttractorTargetZUpDown, toolTipText);
            this.MasterToolTip.SetToolTip(this.ResetDynamicSettingsButton, "Resets all dynamic settings to their defaults.");
            this.MasterToolTip.SetToolTip(this.SleepSimulationGroupBox, "Use the controls to simulate when a particle is \"asleep\" - i.e. what it is doing when the game is paused (due to a menu being open, for example) or offscreen.");
            this.MasterToolTip.SetToolTip(this.AwakeStateLabel, "Indicates whether the particle \"awake\" (being simulated) or \"asleep\" (simulation paused).");
            this.MasterToolTip.SetToolTip(this.SleepSimulationCheckBox, "Check this to simulate particle \"sleep\".\nFor continuous particles, simulation should pause when checked.\nFor bursting particles, simulation should continue.\nThe best example of the difference between bursting and continous is is that if you look away as an explosion occurs,\nyou don't expect it to continue where it left off when you turn back.\nHowever, you would expect a continuously burning fire to keep going.");
            this.MasterToolTip.SetToolTip(this.WindSpeedUpDown, "Use this to adjust the speed of the wind (used for Physics modifiers such as Wind Velocity and Wind Acceleration).");
            this.MasterToolTip.SetToolTip(this.WindXUpDown, "Use this to adjust the direction of the wind (used for Physics modifiers such as Wind Velocity and Wind Acceleration).");
            this.MasterToolTip.SetToolTip(this.WindYUpDown, "Use this to adjust the direction of the wind (used for Physics modifiers such as Wind Velocity and Wind Acceleration).");
            this.MasterToolTip.SetToolTip(this.WindZUpDown, "Use this to adjust the direction of the wind (used for Physics modifiers such as Wind Velocity and Wind Acceleration).");
            // Tab page tips use ToolTipText, which is shown because
            // ParentTypeTabControl.ShowToolTips is true.
            this.NoneTabPage.ToolTipText = "Select this to preview your particles with no parent.\n(Actually, it creates an invisible parent object.)";
            this.ModelTab.ToolTipText = "Select this to preview your particles attached to a .ALO or .APF file.";
            this.MasterToolTip.SetToolTip(this.ModelName, "The path and name of your preview model file (can be a .ALO or .APF file).");
            this.MasterToolTip.SetToolTip(this.ModelNameLabel, "The path and name of your preview model file (can be a .ALO or .APF file).");
            this.MasterToolTip.SetToolTip(this.ModelBrowseButton, "Click to browse model files (can be .ALO or .APF files).");
            this.MasterToolTip.SetToolTip(this.BoneCombo, "Select the bone you wish to attach your emitter to.");
            this.MasterToolTip.SetToolTip(this.BoneLabel, "Select the bone you wish to attach your emitter to.");
            this.MasterToolTip.SetToolTip(this.AnimationCombo, "Select an animation to play.");
            this.MasterToolTip.SetToolTip(this.AnimationLabel, "Select an animation to play.");
        }

        /// <summary>
        /// Written by the owner in milliseconds. Values sent while stopped are stored and first
        /// appear when Playing is set true, because that setter always redraws the label from
        /// CurrentRuntime.
        /// </summary>
        public int Runtime
        {
            get
            {
                return this.CurrentRuntime;
            }
            set
            {
                this.CurrentRuntime = (value);
                if (this.SimulationPlaying)
                {
                    this.Update_Runtime_Display();
                }
            }
        }

        public unsafe bool Playing
        {
            get
            {
                return this.SimulationPlaying;
            }
            // Every assignment redraws the label, which is how it falls back to "Stopped" when set
            // false. Each assignment also samples the shell emitter.
            set
            {
                this.SimulationPlaying = (value);
                alPGParticleEmitter* emitter = Module1.GetShellEmitter(Module1.CreateShell());
                if (emitter != null)
                {
                    // Takes the bit with mask 4 from the byte at offset 0x14c of the emitter. For
                    // example, a byte of 6 gives 6 & 4 = 4, shifted right by 2 to 1, so true. With
                    // no emitter, DisplayDefaultMesh keeps its previous value.
                    this.DisplayDefaultMesh = ((*((byte*)emitter + 0x14c) & 4) >> 2) != 0;
                }
                this.Update_Runtime_Display();
            }
        }

        public bool Paused
        {
            get
            {
                return this.SimulationPaused;
            }
            // Only changes the label suffix, and only while playing. A pause set while stopped is
            // stored and shown once Playing turns true.
            set
            {
                this.SimulationPaused = (value);
                if (this.SimulationPlaying)
                {
                    this.Update_Runtime_Display();
                }
            }
        }

        public bool RestartOnZeroParticles
        {
            get
            {
                return this.RestartOnZeroParticlesCheckBox.Checked;
            }
            // Like every control-backed setter here, it detaches the control's own change handler,
            // assigns, and reattaches it, so owner-driven updates do not echo back as events. A
            // fresh delegate removes the attached one because delegates to the same method and
            // target compare equal.
            set
            {
                EventHandler onCheckedChanged = new EventHandler(this.Restart_On_Zero_Particles_Check_Box_Clicked);
                this.RestartOnZeroParticlesCheckBox.CheckedChanged -= onCheckedChanged;
                this.RestartOnZeroParticlesCheckBox.Checked = value;
                EventHandler handler2 = new EventHandler(this.Restart_On_Zero_Particles_Check_Box_Clicked);
                this.RestartOnZeroParticlesCheckBox.CheckedChanged += handler2;
            }
        }

        public bool RestartOnInterval
        {
            get
            {
                return this.RestartIntervalCheckBox.Checked;
            }
            set
            {
                EventHandler onCheckedChanged = new EventHandler(this.Restart_Interval_Check_Box_Clicked);
                this.RestartIntervalCheckBox.CheckedChanged -= onCheckedChanged;
                this.RestartIntervalCheckBox.Checked = value;
                EventHandler handler2 = new EventHandler(this.Restart_Interval_Check_Box_Clicked);
                this.RestartIntervalCheckBox.CheckedChanged += handler2;
            }
        }

        /// <summary>
        /// Range 0 to 120. A value outside it makes NumericUpDown throw
        /// ArgumentOutOfRangeException.
        /// </summary>
        public int RestartInterval
        {
            get
            {
                return Convert.ToInt32(this.RestartIntervalUpDown.Value);
            }
            set
            {
                EventHandler valueChanged = new EventHandler(this.Restart_Interval_Changed);
                this.RestartIntervalUpDown.ValueChanged -= valueChanged;
                decimal num = value;
                this.RestartIntervalUpDown.Value = num;
                EventHandler handler2 = new EventHandler(this.Restart_Interval_Changed);
                this.RestartIntervalUpDown.ValueChanged += handler2;
            }
        }

        public bool RemoveEmitter
        {
            get
            {
                return this.RemoveEmitterCheckBox.Checked;
            }
            set
            {
                EventHandler onCheckedChanged = new EventHandler(this.Remove_Emitter_Check_Box_Clicked);
                this.RemoveEmitterCheckBox.CheckedChanged -= onCheckedChanged;
                this.RemoveEmitterCheckBox.Checked = value;
                EventHandler handler2 = new EventHandler(this.Remove_Emitter_Check_Box_Clicked);
                this.RemoveEmitterCheckBox.CheckedChanged += handler2;
            }
        }

        /// <summary>
        /// Same 0 to 120 range as RestartInterval, with the same ArgumentOutOfRangeException
        /// outside it.
        /// </summary>
        public int RemoveEmitterTime
        {
            get
            {
                return Convert.ToInt32(this.RemoveEmitterTimeUpDown.Value);
            }
            set
            {
                EventHandler valueChanged = new EventHandler(this.Remove_Emitter_Time_Changed);
                this.RemoveEmitterTimeUpDown.ValueChanged -= valueChanged;
                decimal num = value;
                this.RemoveEmitterTimeUpDown.Value = num;
                EventHandler handler2 = new EventHandler(this.Remove_Emitter_Time_Changed);
                this.RemoveEmitterTimeUpDown.ValueChanged += handler2;
            }
        }

        public bool HideEmitterByDefault
        {
            get
            {
                return this.HideEmitterByDefaultCheckBox.Checked;
            }
            set
            {
                EventHandler onCheckedChanged = new EventHandler(this.Hide_Emitter_By_Default_Check_Box_Clicked);
                this.HideEmitterByDefaultCheckBox.CheckedChanged -= onCheckedChanged;
                this.HideEmitterByDefaultCheckBox.Checked = value;
                EventHandler handler2 = new EventHandler(this.Hide_Emitter_By_Default_Check_Box_Clicked);
                this.HideEmitterByDefaultCheckBox.CheckedChanged += handler2;
            }
        }

        /// <summary>
        /// Every assignment raises HideEmitterPulse, even when the value is unchanged. Subscribers
        /// read the new state back from this property, since the event carries null EventArgs.
        /// </summary>
        public bool HideEmitterPulsed
        {
            get
            {
                return this.HideEmitterPulseButtonDown;
            }
            set
            {
                this.HideEmitterPulseButtonDown = (value);
                this.raise_HideEmitterPulse(this, null);
            }
        }

        public bool MotionActive
        {
            get
            {
                return this.MotionActiveCheckBox.Checked;
            }
            set
            {
                EventHandler onCheckedChanged = new EventHandler(this.Motion_Active_Check_Box_Clicked);
                this.MotionActiveCheckBox.CheckedChanged -= onCheckedChanged;
                this.MotionActiveCheckBox.Checked = value;
                EventHandler handler2 = new EventHandler(this.Motion_Active_Check_Box_Clicked);
                this.MotionActiveCheckBox.CheckedChanged += handler2;
            }
        }

        /// <summary>
        /// -1 clears the selection and 0 or 1 picks Circular or Square. Any other index throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        public int MotionType
        {
            get
            {
                return this.MotionTypeComboBox.SelectedIndex;
            }
            set
            {
                EventHandler handler = new EventHandler(this.Motion_Type_Combo_Box_Selected_Index_Changed);
                this.MotionTypeComboBox.SelectedIndexChanged -= handler;
                this.MotionTypeComboBox.SelectedIndex = value;
                EventHandler handler2 = new EventHandler(this.Motion_Type_Combo_Box_Selected_Index_Changed);
                this.MotionTypeComboBox.SelectedIndexChanged += handler2;
            }
        }

        /// <summary>
        /// Range 0 to 120, shown with two decimals and starting at 75. Convert.ToDecimal on a float
        /// keeps about seven significant digits, so 0.1f arrives as 0.1.
        /// </summary>
        public float MotionSize
        {
            get
            {
                return (float) Convert.ToDouble(this.MotionSizeUpDown.Value);
            }
            set
            {
                EventHandler valueChanged = new EventHandler(this.Motion_Size_Changed);
                this.MotionSizeUpDown.ValueChanged -= valueChanged;
                decimal num = Convert.ToDecimal(value);
                this.MotionSizeUpDown.Value = num;
                EventHandler handler2 = new EventHandler(this.Motion_Size_Changed);
                this.MotionSizeUpDown.ValueChanged += handler2;
            }
        }

        /// <summary>
        /// Same 0 to 120 range and two-decimal display as MotionSize, starting at 0.5.
        /// </summary>
        public float CyclesPerSecond
        {
            get
            {
                return (float) Convert.ToDouble(this.CyclesPerSecondUpDown.Value);
            }
            set
            {
                EventHandler valueChanged = new EventHandler(this.Cycles_Per_Second_Changed);
                this.CyclesPerSecondUpDown.ValueChanged -= valueChanged;
                decimal num = Convert.ToDecimal(value);
                this.CyclesPerSecondUpDown.Value = num;
                EventHandler handler2 = new EventHandler(this.Cycles_Per_Second_Changed);
                this.CyclesPerSecondUpDown.ValueChanged += handler2;
            }
        }

        /// <summary>
        /// The track bar holds whole percent: the getter divides by 100, and the setter multiplies
        /// by 100 and truncates toward zero. For 0.29f the double is 0.28999999165..., times 100 is
        /// 28.99..., so it is stored as 28 and reads back as 0.28. Values outside 0.0 to 1.0 throw
        /// ArgumentOutOfRangeException.
        /// </summary>
        public float Energy
        {
            get
            {
                return (float) (((float) this.DynamicSettingsEnergyTrackBar.Value) / 100.0);
            }
            set
            {
                EventHandler handler = new EventHandler(this.Dynamic_Settings_Changed);
                this.DynamicSettingsEnergyTrackBar.ValueChanged -= handler;
                this.DynamicSettingsEnergyTrackBar.Value = (Int32) (((double) value) * 100);
                EventHandler handler2 = new EventHandler(this.Dynamic_Settings_Changed);
                this.DynamicSettingsEnergyTrackBar.ValueChanged += handler2;
            }
        }

        /// <summary>
        /// Same percent mapping and 0.0 to 1.0 range as Energy, starting at 1.0.
        /// </summary>
        public float Size
        {
            get
            {
                return (float) (((float) this.DynamicSettingsSizeTrackBar.Value) / 100.0);
            }
            set
            {
                EventHandler handler = new EventHandler(this.Dynamic_Settings_Changed);
                this.DynamicSettingsSizeTrackBar.ValueChanged -= handler;
                this.DynamicSettingsSizeTrackBar.Value = (Int32) (((double) value) * 100);
                EventHandler handler2 = new EventHandler(this.Dynamic_Settings_Changed);
                this.DynamicSettingsSizeTrackBar.ValueChanged += handler2;
            }
        }

        /// <summary>
        /// The bar runs from 1 to 1000, so ModelScale spans 0.01 to 10.0 and starts at 1.0. Setting
        /// 0.0 would store 0, below the minimum, and throw.
        /// </summary>
        public float ModelScale
        {
            get
            {
                return (float) (((float) this.DynamicSettingsModelScaleTrackBar.Value) / 100.0);
            }
            set
            {
                EventHandler handler = new EventHandler(this.Dynamic_Settings_Changed);
                this.DynamicSettingsModelScaleTrackBar.ValueChanged -= handler;
                this.DynamicSettingsModelScaleTrackBar.Value = (Int32) (((double) value) * 100);
                EventHandler handler2 = new EventHandler(this.Dynamic_Settings_Changed);
                this.DynamicSettingsModelScaleTrackBar.ValueChanged += handler2;
            }
        }

        /// <summary>
        /// Ranges from 0.0 to 1.0 in steps of 0.01. The form starts it at 0, while
        /// Reset_Dynamic_Settings_Clicked puts it at 1.0.
        /// </summary>
        public float DynamicParameter1
        {
            get
            {
                return (float) (((float) this.DynamicSettingsParameter1TrackBar.Value) / 100.0);
            }
            set
            {
                EventHandler handler = new EventHandler(this.Dynamic_Settings_Changed);
                this.DynamicSettingsParameter1TrackBar.ValueChanged -= handler;
                this.DynamicSettingsParameter1TrackBar.Value = (Int32) (((double) value) * 100);
                EventHandler handler2 = new EventHandler(this.Dynamic_Settings_Changed);
                this.DynamicSettingsParameter1TrackBar.ValueChanged += handler2;
            }
        }

        /// <summary>
        /// Whole levels from 0 to 4, starting at 4.
        /// </summary>
        public int GlobalLOD
        {
            get
            {
                return Convert.ToInt32(this.GlobalLODUpDown.Value);
            }
            set
            {
                EventHandler valueChanged = new EventHandler(this.Global_LOD_Changed);
                this.GlobalLODUpDown.ValueChanged -= valueChanged;
                decimal num = value;
                this.GlobalLODUpDown.Value = num;
                EventHandler handler2 = new EventHandler(this.Global_LOD_Changed);
                this.GlobalLODUpDown.ValueChanged += handler2;
            }
        }

        /// <summary>
        /// Same percent mapping as Energy, starting at 1.0.
        /// </summary>
        public float DynamicLOD
        {
            get
            {
                return (float) (((float) this.DynamicSettingsLODTrackBar.Value) / 100.0);
            }
            set
            {
                EventHandler handler = new EventHandler(this.Dynamic_Settings_Changed);
                this.DynamicSettingsLODTrackBar.ValueChanged -= handler;
                this.DynamicSettingsLODTrackBar.Value = (Int32) (((double) value) * 100);
                EventHandler handler2 = new EventHandler(this.Dynamic_Settings_Changed);
                this.DynamicSettingsLODTrackBar.ValueChanged += handler2;
            }
        }

        /// <summary>
        /// Ranges from -1 to 9, starting at -1. Its setter detaches Alternate_Index_Changed, the
        /// handler this control uses, rather than the dynamic-settings handler.
        /// </summary>
        public int AlternateIndex
        {
            get
            {
                return Convert.ToInt32(this.AlternateIndexUpDown.Value);
            }
            set
            {
                EventHandler valueChanged = new EventHandler(this.Alternate_Index_Changed);
                this.AlternateIndexUpDown.ValueChanged -= valueChanged;
                decimal num = value;
                this.AlternateIndexUpDown.Value = num;
                EventHandler handler2 = new EventHandler(this.Alternate_Index_Changed);
                this.AlternateIndexUpDown.ValueChanged += handler2;
            }
        }

        public PrefsColorClass Brightness
        {
            get
            {
                return this.BrightnessVar;
            }
            // Replaces the stored colour object and repaints the button but raises no event. The
            // picker path raises DynamicSettingsChanged on its own.
            set
            {
                this.BrightnessVar = value;
                Color color = value.Get_Color();
                this.BrightnessButton.BackColor = color;
            }
        }

        public PrefsColorClass TeamColor
        {
            get
            {
                return this.TeamColorVar;
            }
            // Works like the Brightness setter: it stores the object, repaints TeamColorButton and
            // raises nothing.
            set
            {
                this.TeamColorVar = value;
                Color color = value.Get_Color();
                this.TeamColorButton.BackColor = color;
            }
        }

        public TargetVector AttractorTarget
        {
            get
            {
                // Builds a new TargetVector from the three up-downs on each call, so changing the
                // returned copy does not move the controls.
                TargetVector vector = new TargetVector();
                decimal num = this.DynamicSettingsAttractorTargetXUpDown.Value;
                vector.x = (float) Convert.ToDouble(num);
                decimal num2 = this.DynamicSettingsAttractorTargetYUpDown.Value;
                vector.y = (float) Convert.ToDouble(num2);
                decimal num3 = this.DynamicSettingsAttractorTargetZUpDown.Value;
                vector.z = (float) Convert.ToDouble(num3);
                return vector;
            }
            set
            {
                // All three handlers are detached before any axis is written, so one assignment
                // raises no event at all rather than up to three. Each axis is limited to plus or
                // minus 1000.
                EventHandler valueChanged = new EventHandler(this.Dynamic_Settings_Changed);
                this.DynamicSettingsAttractorTargetXUpDown.ValueChanged -= valueChanged;
                EventHandler handler = new EventHandler(this.Dynamic_Settings_Changed);
                this.DynamicSettingsAttractorTargetYUpDown.ValueChanged -= handler;
                EventHandler handler2 = new EventHandler(this.Dynamic_Settings_Changed);
                this.DynamicSettingsAttractorTargetZUpDown.ValueChanged -= handler2;
                decimal num = Convert.ToDecimal(value.x);
                this.DynamicSettingsAttractorTargetXUpDown.Value = num;
                decimal num2 = Convert.ToDecimal(value.y);
                this.DynamicSettingsAttractorTargetYUpDown.Value = num2;
                decimal num3 = Convert.ToDecimal(value.z);
                this.DynamicSettingsAttractorTargetZUpDown.Value = num3;
                EventHandler handler3 = new EventHandler(this.Dynamic_Settings_Changed);
                this.DynamicSettingsAttractorTargetXUpDown.ValueChanged += handler3;
                EventHandler handler4 = new EventHandler(this.Dynamic_Settings_Changed);
                this.DynamicSettingsAttractorTargetYUpDown.ValueChanged += handler4;
                EventHandler handler5 = new EventHandler(this.Dynamic_Settings_Changed);
                this.DynamicSettingsAttractorTargetZUpDown.ValueChanged += handler5;
            }
        }

        public TargetVector ProjectileTarget
        {
            get
            {
                // Same shape as AttractorTarget, reading the projectile up-downs, which also run
                // from -1000 to 1000 but display no decimals.
                TargetVector vector = new TargetVector();
                decimal num = this.DynamicSettingsProjectileTargetXUpDown.Value;
                vector.x = (float) Convert.ToDouble(num);
                decimal num2 = this.DynamicSettingsProjectileTargetYUpDown.Value;
                vector.y = (float) Convert.ToDouble(num2);
                decimal num3 = this.DynamicSettingsProjectileTargetZUpDown.Value;
                vector.z = (float) Convert.ToDouble(num3);
                return vector;
            }
            set
            {
                // Detaches all three axes before writing, as the attractor setter does. Changes to
                // these up-downs report through DynamicSettingsChanged, not
                // ProjectileSettingsChanged.
                EventHandler valueChanged = new EventHandler(this.Dynamic_Settings_Changed);
                this.DynamicSettingsProjectileTargetXUpDown.ValueChanged -= valueChanged;
                EventHandler handler = new EventHandler(this.Dynamic_Settings_Changed);
                this.DynamicSettingsProjectileTargetYUpDown.ValueChanged -= handler;
                EventHandler handler2 = new EventHandler(this.Dynamic_Settings_Changed);
                this.DynamicSettingsProjectileTargetZUpDown.ValueChanged -= handler2;
                decimal num = Convert.ToDecimal(value.x);
                this.DynamicSettingsProjectileTargetXUpDown.Value = num;
                decimal num2 = Convert.ToDecimal(value.y);
                this.DynamicSettingsProjectileTargetYUpDown.Value = num2;
                decimal num3 = Convert.ToDecimal(value.z);
                this.DynamicSettingsProjectileTargetZUpDown.Value = num3;
                EventHandler handler3 = new EventHandler(this.Dynamic_Settings_Changed);
                this.DynamicSettingsProjectileTargetXUpDown.ValueChanged += handler3;
                EventHandler handler4 = new EventHandler(this.Dynamic_Settings_Changed);
                this.DynamicSettingsProjectileTargetYUpDown.ValueChanged += handler4;
                EventHandler handler5 = new EventHandler(this.Dynamic_Settings_Changed);
                this.DynamicSettingsProjectileTargetZUpDown.ValueChanged += handler5;
            }
        }

        public float ProjectileFlightDuration
        {
            get
            {
                // Keeps NumericUpDown's default range of 0 to 100, starting at 0 and shown with
                // two decimals.
                return (float) Convert.ToDouble(this.ProjectileFlightDurationUpDown.Value);
            }
            set
            {
                EventHandler valueChanged = new EventHandler(this.Projectile_Settings_Changed);
                this.ProjectileFlightDurationUpDown.ValueChanged -= valueChanged;
                decimal num = Convert.ToDecimal(value);
                this.ProjectileFlightDurationUpDown.Value = num;
                EventHandler handler2 = new EventHandler(this.Projectile_Settings_Changed);
                this.ProjectileFlightDurationUpDown.ValueChanged += handler2;
            }
        }

        public float TargetRadius
        {
            get
            {
                // Range 0 to 1000 with two decimals. Reset_Dynamic_Settings_Clicked leaves this
                // value untouched.
                return (float) this.TargetRadiusUpDown.Value;
            }
            set
            {
                EventHandler valueChanged = new EventHandler(this.Dynamic_Settings_Changed);
                this.TargetRadiusUpDown.ValueChanged -= valueChanged;
                decimal num = Convert.ToDecimal(value);
                this.TargetRadiusUpDown.Value = num;
                EventHandler handler2 = new EventHandler(this.Dynamic_Settings_Changed);
                this.TargetRadiusUpDown.ValueChanged += handler2;
            }
        }

        public bool SleepSimulationActive
        {
            get
            {
                return this.SleepSimulationCheckBox.Checked;
            }
            set
            {
                EventHandler onCheckedChanged = new EventHandler(this.Sleep_Simulation_Check_Box_Clicked);
                this.SleepSimulationCheckBox.CheckedChanged -= onCheckedChanged;
                this.SleepSimulationCheckBox.Checked = value;
                EventHandler handler2 = new EventHandler(this.Sleep_Simulation_Check_Box_Clicked);
                this.SleepSimulationCheckBox.CheckedChanged += handler2;
            }
        }

        public bool AwakeState
        {
            set
            {
                // Write-only. The label changes only when the value differs from IsAwake. Because
                // IsAwake starts true while the label text starts empty, the label stays blank
                // until the first false arrives, and after that it alternates between "Sleep" and
                // "Awake".
                if (value != this.IsAwake)
                {
                    string text;
                    if (value)
                    {
                        text = "Awake";
                    }
                    else
                    {
                        text = "Sleep";
                    }
                    this.AwakeStateLabel.Text = text;
                }
                this.IsAwake = (value);
            }
        }

        public TargetVector Wind
        {
            get
            {
                // Returns only the direction components; speed is read through WindSpeed.
                TargetVector vector = new TargetVector();
                decimal num = this.WindXUpDown.Value;
                vector.x = (float) Convert.ToDouble(num);
                decimal num2 = this.WindYUpDown.Value;
                vector.y = (float) Convert.ToDouble(num2);
                decimal num3 = this.WindZUpDown.Value;
                vector.z = (float) Convert.ToDouble(num3);
                return vector;
            }
            set
            {
                // Each axis has its own handler, and all three are detached before the values
                // change. Range is plus or minus 1000, and each axis starts at 1.0.
                EventHandler valueChanged = new EventHandler(this.Wind_X_Changed);
                this.WindXUpDown.ValueChanged -= valueChanged;
                EventHandler handler = new EventHandler(this.Wind_Y_Changed);
                this.WindYUpDown.ValueChanged -= handler;
                EventHandler handler2 = new EventHandler(this.Wind_Z_Changed);
                this.WindZUpDown.ValueChanged -= handler2;
                decimal num = Convert.ToDecimal(value.x);
                this.WindXUpDown.Value = num;
                decimal num2 = Convert.ToDecimal(value.y);
                this.WindYUpDown.Value = num2;
                decimal num3 = Convert.ToDecimal(value.z);
                this.WindZUpDown.Value = num3;
                EventHandler handler3 = new EventHandler(this.Wind_X_Changed);
                this.WindXUpDown.ValueChanged += handler3;
                EventHandler handler4 = new EventHandler(this.Wind_Y_Changed);
                this.WindYUpDown.ValueChanged += handler4;
                EventHandler handler5 = new EventHandler(this.Wind_Z_Changed);
                this.WindZUpDown.ValueChanged += handler5;
            }
        }

        /// <summary>
        /// Same range and starting value as the axes. A change also reports through WindChanged.
        /// </summary>
        public float WindSpeed
        {
            get
            {
                return (float) Convert.ToDouble(this.WindSpeedUpDown.Value);
            }
            set
            {
                EventHandler valueChanged = new EventHandler(this.Wind_Speed_Changed);
                this.WindSpeedUpDown.ValueChanged -= valueChanged;
                decimal num = Convert.ToDecimal(value);
                this.WindSpeedUpDown.Value = num;
                EventHandler handler2 = new EventHandler(this.Wind_Speed_Changed);
                this.WindSpeedUpDown.ValueChanged += handler2;
            }
        }

        /// <summary>
        /// Raised by the Play button and Start_Animation. Like every event here, it is raised with
        /// this window as sender and null EventArgs, so handlers must not dereference e.
        /// </summary>
        public event EventHandler PlayButtonClicked
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.PlayButtonClickedEvent = (EventHandler) Delegate.Combine(this.PlayButtonClickedEvent, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.PlayButtonClickedEvent = (EventHandler) Delegate.Remove(this.PlayButtonClickedEvent, value);
            }
        }

        /// <summary>
        /// Uses a local copy so the null check and the call see the same delegate.
        /// </summary>
        [SpecialName]
        protected void raise_PlayButtonClicked(object value0, EventArgs value1)
        {
            EventHandler playButtonClickedEvent = this.PlayButtonClickedEvent;
            if (playButtonClickedEvent != null)
            {
                playButtonClickedEvent(value0, value1);
            }
        }

        /// <summary>
        /// Raised by the Stop button and Stop_Animation.
        /// </summary>
        public event EventHandler StopButtonClicked
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.StopButtonClickedEvent = (EventHandler) Delegate.Combine(this.StopButtonClickedEvent, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.StopButtonClickedEvent = (EventHandler) Delegate.Remove(this.StopButtonClickedEvent, value);
            }
        }

        [SpecialName]
        protected void raise_StopButtonClicked(object value0, EventArgs value1)
        {
            EventHandler stopButtonClickedEvent = this.StopButtonClickedEvent;
            if (stopButtonClickedEvent != null)
            {
                stopButtonClickedEvent(value0, value1);
            }
        }

        /// <summary>
        /// Raised only by the Pause button; the paused state itself changes only when the owner
        /// sets Paused.
        /// </summary>
        public event EventHandler PauseButtonClicked
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.PauseButtonClickedEvent = (EventHandler) Delegate.Combine(this.PauseButtonClickedEvent, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.PauseButtonClickedEvent = (EventHandler) Delegate.Remove(this.PauseButtonClickedEvent, value);
            }
        }

        [SpecialName]
        protected void raise_PauseButtonClicked(object value0, EventArgs value1)
        {
            EventHandler pauseButtonClickedEvent = this.PauseButtonClickedEvent;
            if (pauseButtonClickedEvent != null)
            {
                pauseButtonClickedEvent(value0, value1);
            }
        }

        /// <summary>
        /// Raised only by the single-step button.
        /// </summary>
        public event EventHandler SingleStepButtonClicked
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.SingleStepButtonClickedEvent = (EventHandler) Delegate.Combine(this.SingleStepButtonClickedEvent, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.SingleStepButtonClickedEvent = (EventHandler) Delegate.Remove(this.SingleStepButtonClickedEvent, value);
            }
        }

        [SpecialName]
        protected void raise_SingleStepButtonClicked(object value0, EventArgs value1)
        {
            EventHandler singleStepButtonClickedEvent = this.SingleStepButtonClickedEvent;
            if (singleStepButtonClickedEvent != null)
            {
                singleStepButtonClickedEvent(value0, value1);
            }
        }

        /// <summary>
        /// Raised by either restart check box or by the interval up-down, whenever the user changes
        /// them.
        /// </summary>
        public event EventHandler RestartParametersChanged
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.RestartParametersChangedEvent = (EventHandler) Delegate.Combine(this.RestartParametersChangedEvent, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.RestartParametersChangedEvent = (EventHandler) Delegate.Remove(this.RestartParametersChangedEvent, value);
            }
        }

        [SpecialName]
        protected void raise_RestartParametersChanged(object value0, EventArgs value1)
        {
            EventHandler restartParametersChangedEvent = this.RestartParametersChangedEvent;
            if (restartParametersChangedEvent != null)
            {
                restartParametersChangedEvent(value0, value1);
            }
        }

        /// <summary>
        /// Raised by RemoveEmitterCheckBox or RemoveEmitterTimeUpDown.
        /// </summary>
        public event EventHandler RemoveEmitterParametersChanged
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.RemoveEmitterParametersChangedEvent = (EventHandler) Delegate.Combine(this.RemoveEmitterParametersChangedEvent, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.RemoveEmitterParametersChangedEvent = (EventHandler) Delegate.Remove(this.RemoveEmitterParametersChangedEvent, value);
            }
        }

        [SpecialName]
        protected void raise_RemoveEmitterParametersChanged(object value0, EventArgs value1)
        {
            EventHandler removeEmitterParametersChangedEvent = this.RemoveEmitterParametersChangedEvent;
            if (removeEmitterParametersChangedEvent != null)
            {
                removeEmitterParametersChangedEvent(value0, value1);
            }
        }

        /// <summary>
        /// Raised only by the Hide check box; the pulse button uses HideEmitterPulse instead.
        /// </summary>
        public event EventHandler HideEmitterParametersChanged
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.HideEmitterParametersChangedEvent = (EventHandler) Delegate.Combine(this.HideEmitterParametersChangedEvent, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.HideEmitterParametersChangedEvent = (EventHandler) Delegate.Remove(this.HideEmitterParametersChangedEvent, value);
            }
        }

        [SpecialName]
        protected void raise_HideEmitterParametersChanged(object value0, EventArgs value1)
        {
            EventHandler hideEmitterParametersChangedEvent = this.HideEmitterParametersChangedEvent;
            if (hideEmitterParametersChangedEvent != null)
            {
                hideEmitterParametersChangedEvent(value0, value1);
            }
        }

        /// <summary>
        /// Raised on every HideEmitterPulsed assignment: true on mouse down, false on mouse up, and
        /// false on leave while the button is held.
        /// </summary>
        public event EventHandler HideEmitterPulse
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.HideEmitterPulseEvent = (EventHandler) Delegate.Combine(this.HideEmitterPulseEvent, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.HideEmitterPulseEvent = (EventHandler) Delegate.Remove(this.HideEmitterPulseEvent, value);
            }
        }

        [SpecialName]
        protected void raise_HideEmitterPulse(object value0, EventArgs value1)
        {
            EventHandler hideEmitterPulseEvent = this.HideEmitterPulseEvent;
            if (hideEmitterPulseEvent != null)
            {
                hideEmitterPulseEvent(value0, value1);
            }
        }

        /// <summary>
        /// Raised only by the Code Spawn button; the window does nothing else on that click.
        /// </summary>
        public event EventHandler CodeSpawn
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.CodeSpawnEvent = (EventHandler) Delegate.Combine(this.CodeSpawnEvent, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.CodeSpawnEvent = (EventHandler) Delegate.Remove(this.CodeSpawnEvent, value);
            }
        }

        [SpecialName]
        protected void raise_CodeSpawn(object value0, EventArgs value1)
        {
            EventHandler codeSpawnEvent = this.CodeSpawnEvent;
            if (codeSpawnEvent != null)
            {
                codeSpawnEvent(value0, value1);
            }
        }

        /// <summary>
        /// Raised by the motion active check box, the type combo, the size up-down and the rate
        /// up-down.
        /// </summary>
        public event EventHandler MotionSimulationParametersChanged
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.MotionSimulationParametersChangedEvent = (EventHandler) Delegate.Combine(this.MotionSimulationParametersChangedEvent, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.MotionSimulationParametersChangedEvent = (EventHandler) Delegate.Remove(this.MotionSimulationParametersChangedEvent, value);
            }
        }

        [SpecialName]
        protected void raise_MotionSimulationParametersChanged(object value0, EventArgs value1)
        {
            EventHandler motionSimulationParametersChangedEvent = this.MotionSimulationParametersChangedEvent;
            if (motionSimulationParametersChangedEvent != null)
            {
                motionSimulationParametersChangedEvent(value0, value1);
            }
        }

        /// <summary>
        /// Raised only by GlobalLODUpDown.
        /// </summary>
        public event EventHandler GlobalLODChanged
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.GlobalLODChangedEvent = (EventHandler) Delegate.Combine(this.GlobalLODChangedEvent, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.GlobalLODChangedEvent = (EventHandler) Delegate.Remove(this.GlobalLODChangedEvent, value);
            }
        }

        [SpecialName]
        protected void raise_GlobalLODChanged(object value0, EventArgs value1)
        {
            EventHandler globalLODChangedEvent = this.GlobalLODChangedEvent;
            if (globalLODChangedEvent != null)
            {
                globalLODChangedEvent(value0, value1);
            }
        }

        /// <summary>
        /// Raised by the five dynamic track bars, the attractor and projectile target up-downs and
        /// TargetRadiusUpDown. It is also raised after a colour picker closes with OK, and once at
        /// the end of a reset.
        /// </summary>
        public event EventHandler DynamicSettingsChanged
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.DynamicSettingsChangedEvent = (EventHandler) Delegate.Combine(this.DynamicSettingsChangedEvent, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.DynamicSettingsChangedEvent = (EventHandler) Delegate.Remove(this.DynamicSettingsChangedEvent, value);
            }
        }

        [SpecialName]
        protected void raise_DynamicSettingsChanged(object value0, EventArgs value1)
        {
            EventHandler dynamicSettingsChangedEvent = this.DynamicSettingsChangedEvent;
            if (dynamicSettingsChangedEvent != null)
            {
                dynamicSettingsChangedEvent(value0, value1);
            }
        }

        /// <summary>
        /// Raised only by AlternateIndexUpDown.
        /// </summary>
        public event EventHandler AlternateIndexChanged
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.AlternateIndexChangedEvent = (EventHandler) Delegate.Combine(this.AlternateIndexChangedEvent, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.AlternateIndexChangedEvent = (EventHandler) Delegate.Remove(this.AlternateIndexChangedEvent, value);
            }
        }

        [SpecialName]
        protected void raise_AlternateIndexChanged(object value0, EventArgs value1)
        {
            EventHandler alternateIndexChangedEvent = this.AlternateIndexChangedEvent;
            if (alternateIndexChangedEvent != null)
            {
                alternateIndexChangedEvent(value0, value1);
            }
        }

        /// <summary>
        /// Raised only by the flight duration up-down.
        /// </summary>
        public event EventHandler ProjectileSettingsChanged
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.ProjectileSettingsChangedEvent = (EventHandler) Delegate.Combine(this.ProjectileSettingsChangedEvent, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.ProjectileSettingsChangedEvent = (EventHandler) Delegate.Remove(this.ProjectileSettingsChangedEvent, value);
            }
        }

        [SpecialName]
        protected void raise_ProjectileSettingsChanged(object value0, EventArgs value1)
        {
            EventHandler projectileSettingsChangedEvent = this.ProjectileSettingsChangedEvent;
            if (projectileSettingsChangedEvent != null)
            {
                projectileSettingsChangedEvent(value0, value1);
            }
        }

        /// <summary>
        /// Raised only by SleepSimulationCheckBox. The awake state reported back arrives through
        /// AwakeState.
        /// </summary>
        public event EventHandler SleepSimulationSettingsChanged
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.SleepSimulationSettingsChangedEvent = (EventHandler) Delegate.Combine(this.SleepSimulationSettingsChangedEvent, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.SleepSimulationSettingsChangedEvent = (EventHandler) Delegate.Remove(this.SleepSimulationSettingsChangedEvent, value);
            }
        }

        [SpecialName]
        protected void raise_SleepSimulationSettingsChanged(object value0, EventArgs value1)
        {
            EventHandler sleepSimulationSettingsChangedEvent = this.SleepSimulationSettingsChangedEvent;
            if (sleepSimulationSettingsChangedEvent != null)
            {
                sleepSimulationSettingsChangedEvent(value0, value1);
            }
        }

        /// <summary>
        /// Raised by any of the three wind axis up-downs or the speed up-down.
        /// </summary>
        public event EventHandler WindChanged
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.WindChangedEvent = (EventHandler) Delegate.Combine(this.WindChangedEvent, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.WindChangedEvent = (EventHandler) Delegate.Remove(this.WindChangedEvent, value);
            }
        }

        [SpecialName]
        protected void raise_WindChanged(object value0, EventArgs value1)
        {
            EventHandler windChangedEvent = this.WindChangedEvent;
            if (windChangedEvent != null)
            {
                windChangedEvent(value0, value1);
            }
        }

        /// <summary>
        /// Splits milliseconds into fields. For 125430: minutes = 125430 / 60000 = 2, seconds =
        /// (125430 − 120000) / 1000 = 5, hundredths = (125430 − 125 × 1000) / 10 = 43, giving
        /// "Runtime: 02:05:43".
        /// </summary>
        private void Update_Runtime_Display()
        {
            if (this.SimulationPlaying)
            {
                int current = this.CurrentRuntime;
                int minutes = current / 60000;
                int seconds = (current - minutes * 60000) / 1000;
                int hundredths = (current - (minutes * 60 + seconds) * 1000) / 10;
                string text = null;
                if (!this.SimulationPaused)
                {
                    // "##00" pads minutes to at least two digits but lets them grow past 99, so
                    // 100 minutes print as "100". Seconds and hundredths always stay below 100.
                    text = string.Format("Runtime: {0}:{1}:{2}", minutes.ToString("##00"), seconds.ToString("00"), hundredths.ToString("00"));
                }
                else
                {
                    text = string.Format("Runtime: {0}:{1}:{2} (Paused)", minutes.ToString("##00"), seconds.ToString("00"), hundredths.ToString("00"));
                }
                this.RuntimeLabel.Text = text;
            }
            else
            {
                // Runtime and pause state are ignored while stopped.
                this.RuntimeLabel.Text = "Stopped";
            }
        }

        /// <summary>
        /// Raises PlayButtonClicked exactly as a click on Play does.
        /// </summary>
        private void Start_Animation()
        {
            this.raise_PlayButtonClicked(this, null);
        }

        /// <summary>
        /// Raises StopButtonClicked exactly as a click on Stop does.
        /// </summary>
        private void Stop_Animation()
        {
            this.raise_StopButtonClicked(this, null);
        }

        /// <summary>
        /// Only forwards the click. The owner decides whether to start and then sets Playing so the
        /// label follows.
        /// </summary>
        private void Play_Button_Clicked([Optional] object sender, [Optional] EventArgs e)
        {
            this.raise_PlayButtonClicked(this, null);
        }

        private void Stop_Button_Clicked([Optional] object sender, [Optional] EventArgs e)
        {
            this.raise_StopButtonClicked(this, null);
        }

        private void Pause_Button_Clicked([Optional] object sender, [Optional] EventArgs e)
        {
            this.raise_PauseButtonClicked(this, null);
        }

        private void Single_Step_Button_Clicked([Optional] object sender, [Optional] EventArgs e)
        {
            this.raise_SingleStepButtonClicked(this, null);
        }

        /// <summary>
        /// All three restart handlers raise the same event, so the owner rereads
        /// RestartOnZeroParticles, RestartOnInterval and RestartInterval.
        /// </summary>
        private void Restart_Interval_Check_Box_Clicked([Optional] object sender, [Optional] EventArgs e)
        {
            this.raise_RestartParametersChanged(this, null);
        }

        private void Restart_On_Zero_Particles_Check_Box_Clicked([Optional] object sender, [Optional] EventArgs e)
        {
            this.raise_RestartParametersChanged(this, null);
        }

        private void Restart_Interval_Changed([Optional] object sender, [Optional] EventArgs e)
        {
            this.raise_RestartParametersChanged(this, null);
        }

        /// <summary>
        /// Both remove-emitter handlers raise one event; the owner reads RemoveEmitter and
        /// RemoveEmitterTime.
        /// </summary>
        private void Remove_Emitter_Check_Box_Clicked([Optional] object sender, [Optional] EventArgs e)
        {
            this.raise_RemoveEmitterParametersChanged(this, null);
        }

        private void Remove_Emitter_Time_Changed([Optional] object sender, [Optional] EventArgs e)
        {
            this.raise_RemoveEmitterParametersChanged(this, null);
        }

        private void Hide_Emitter_By_Default_Check_Box_Clicked([Optional] object sender, [Optional] EventArgs e)
        {
            this.raise_HideEmitterParametersChanged(this, null);
        }

        /// <summary>
        /// Fires for any mouse button, not just the left one.
        /// </summary>
        private void Hide_Emitter_Pulse_Button_Down([Optional] object sender, [Optional] MouseEventArgs e)
        {
            this.HideEmitterPulsed = (true);
        }

        private void Hide_Emitter_Pulse_Button_Up([Optional] object sender, [Optional] MouseEventArgs e)
        {
            this.HideEmitterPulsed = (false);
        }

        /// <summary>
        /// Ends a held pulse when the pointer leaves, and only then, so a plain hover raises
        /// nothing.
        /// </summary>
        private void Hide_Emitter_Pulse_Button_Mouse_Leave([Optional] object sender, [Optional] EventArgs e)
        {
            if (this.HideEmitterPulsed)
            {
                this.HideEmitterPulsed = (false);
            }
        }

        /// <summary>
        /// The four motion controls share one event; the owner reads MotionActive, MotionType,
        /// MotionSize and CyclesPerSecond.
        /// </summary>
        private void Motion_Active_Check_Box_Clicked([Optional] object sender, [Optional] EventArgs e)
        {
            this.raise_MotionSimulationParametersChanged(this, null);
        }

        private void Motion_Type_Combo_Box_Selected_Index_Changed([Optional] object sender, [Optional] EventArgs e)
        {
            this.raise_MotionSimulationParametersChanged(this, null);
        }

        private void Motion_Size_Changed([Optional] object sender, [Optional] EventArgs e)
        {
            this.raise_MotionSimulationParametersChanged(this, null);
        }

        private void Cycles_Per_Second_Changed([Optional] object sender, [Optional] EventArgs e)
        {
            this.raise_MotionSimulationParametersChanged(this, null);
        }

        private void Global_LOD_Changed([Optional] object sender, [Optional] EventArgs e)
        {
            this.raise_GlobalLODChanged(this, null);
        }

        /// <summary>
        /// Shared handler for every dynamic-setting control except AlternateIndexUpDown. The colour
        /// pickers also call it directly.
        /// </summary>
        private void Dynamic_Settings_Changed([Optional] object sender, [Optional] EventArgs e)
        {
            this.raise_DynamicSettingsChanged(this, null);
        }

        /// <summary>
        /// Restores defaults without a burst of events. All eleven handlers are detached, then the
        /// five track bars go to 100, the six target up-downs go to 0, and both colours become
        /// opaque white in place with their buttons repainted. Finally the handlers are reattached
        /// and DynamicSettingsChanged is raised once. TargetRadius, AlternateIndex, wind and global
        /// LOD keep their values.
        /// </summary>
        private void Reset_Dynamic_Settings_Clicked([Optional] object sender, [Optional] EventArgs e)
        {
            EventHandler valueChanged = new EventHandler(this.Dynamic_Settings_Changed);
            this.DynamicSettingsEnergyTrackBar.ValueChanged -= valueChanged;
            EventHandler handler = new EventHandler(this.Dynamic_Settings_Changed);
            this.DynamicSettingsSizeTrackBar.ValueChanged -= handler;
            EventHandler handler2 = new EventHandler(this.Dynamic_Settings_Changed);
            this.DynamicSettingsModelScaleTrackBar.ValueChanged -= handler2;
            EventHandler handler3 = new EventHandler(this.Dynamic_Settings_Changed);
            this.DynamicSettingsParameter1TrackBar.ValueChanged -= handler3;
            EventHandler handler4 = new EventHandler(this.Dynamic_Settings_Changed);
            this.DynamicSettingsLODTrackBar.ValueChanged -= handler4;
            EventHandler handler5 = new EventHandler(this.Dynamic_Settings_Changed);
            this.DynamicSettingsAttractorTargetXUpDown.ValueChanged -= handler5;
            EventHandler handler6 = new EventHandler(this.Dynamic_Settings_Changed);
            this.DynamicSettingsAttractorTargetYUpDown.ValueChanged -= handler6;
            EventHandler handler7 = new EventHandler(this.Dynamic_Settings_Changed);
            this.DynamicSettingsAttractorTargetZUpDown.ValueChanged -= handler7;
            EventHandler handler8 = new EventHandler(this.Dynamic_Settings_Changed);
            this.DynamicSettingsProjectileTargetXUpDown.ValueChanged -= handler8;
            EventHandler handler9 = new EventHandler(this.Dynamic_Settings_Changed);
            this.DynamicSettingsProjectileTargetYUpDown.ValueChanged -= handler9;
            EventHandler handler10 = new EventHandler(this.Dynamic_Settings_Changed);
            this.DynamicSettingsProjectileTargetZUpDown.ValueChanged -= handler10;
            // 100 means 1.0 on every bar, including ModelScale and Parameter 1.
            this.DynamicSettingsEnergyTrackBar.Value = 100;
            this.DynamicSettingsSizeTrackBar.Value = 100;
            this.DynamicSettingsModelScaleTrackBar.Value = 100;
            this.DynamicSettingsParameter1TrackBar.Value = 100;
            this.DynamicSettingsLODTrackBar.Value = 100;
            decimal num = Convert.ToDecimal((float) 0);
            this.DynamicSettingsAttractorTargetXUpDown.Value = num;
            decimal num2 = Convert.ToDecimal((float) 0);
            this.DynamicSettingsAttractorTargetYUpDown.Value = num2;
            decimal num3 = Convert.ToDecimal((float) 0);
            this.DynamicSettingsAttractorTargetZUpDown.Value = num3;
            decimal num4 = Convert.ToDecimal((float) 0);
            this.DynamicSettingsProjectileTargetXUpDown.Value = num4;
            decimal num5 = Convert.ToDecimal((float) 0);
            this.DynamicSettingsProjectileTargetYUpDown.Value = num5;
            decimal num6 = Convert.ToDecimal((float) 0);
            this.DynamicSettingsProjectileTargetZUpDown.Value = num6;
            // Set_Color changes the existing colour objects instead of going through the
            // Brightness and TeamColor setters, so the buttons are repainted by hand here.
            Color white = Color.White;
            this.Brightness.Set_Color(white);
            Color color2 = Color.White;
            this.BrightnessButton.BackColor = color2;
            Color color3 = Color.White;
            this.TeamColor.Set_Color(color3);
            Color color4 = Color.White;
            this.TeamColorButton.BackColor = color4;
            EventHandler handler11 = new EventHandler(this.Dynamic_Settings_Changed);
            this.DynamicSettingsEnergyTrackBar.ValueChanged += handler11;
            EventHandler handler12 = new EventHandler(this.Dynamic_Settings_Changed);
            this.DynamicSettingsSizeTrackBar.ValueChanged += handler12;
            EventHandler handler13 = new EventHandler(this.Dynamic_Settings_Changed);
            this.DynamicSettingsModelScaleTrackBar.ValueChanged += handler13;
            EventHandler handler14 = new EventHandler(this.Dynamic_Settings_Changed);
            this.DynamicSettingsParameter1TrackBar.ValueChanged += handler14;
            EventHandler handler15 = new EventHandler(this.Dynamic_Settings_Changed);
            this.DynamicSettingsLODTrackBar.ValueChanged += handler15;
            EventHandler handler16 = new EventHandler(this.Dynamic_Settings_Changed);
            this.DynamicSettingsAttractorTargetXUpDown.ValueChanged += handler16;
            EventHandler handler17 = new EventHandler(this.Dynamic_Settings_Changed);
            this.DynamicSettingsAttractorTargetYUpDown.ValueChanged += handler17;
            EventHandler handler18 = new EventHandler(this.Dynamic_Settings_Changed);
            this.DynamicSettingsAttractorTargetZUpDown.ValueChanged += handler18;
            EventHandler handler19 = new EventHandler(this.Dynamic_Settings_Changed);
            this.DynamicSettingsProjectileTargetXUpDown.ValueChanged += handler19;
            EventHandler handler20 = new EventHandler(this.Dynamic_Settings_Changed);
            this.DynamicSettingsProjectileTargetYUpDown.ValueChanged += handler20;
            EventHandler handler21 = new EventHandler(this.Dynamic_Settings_Changed);
            this.DynamicSettingsProjectileTargetZUpDown.ValueChanged += handler21;
            // The single notification for the whole reset, sent after all handlers are back in
            // place.
            this.raise_DynamicSettingsChanged(this, null);
        }

        private void Alternate_Index_Changed([Optional] object sender, [Optional] EventArgs e)
        {
            this.raise_AlternateIndexChanged(this, null);
        }

        private void Sleep_Simulation_Check_Box_Clicked([Optional] object sender, [Optional] EventArgs e)
        {
            this.raise_SleepSimulationSettingsChanged(this, null);
        }

        /// <summary>
        /// Each wind axis has its own handler, but all of them raise the same WindChanged.
        /// </summary>
        private void Wind_X_Changed([Optional] object sender, [Optional] EventArgs e)
        {
            this.raise_WindChanged(this, null);
        }

        private void Wind_Y_Changed([Optional] object sender, [Optional] EventArgs e)
        {
            this.raise_WindChanged(this, null);
        }

        private void Wind_Z_Changed([Optional] object sender, [Optional] EventArgs e)
        {
            this.raise_WindChanged(this, null);
        }

        private void Wind_Speed_Changed([Optional] object sender, [Optional] EventArgs e)
        {
            this.raise_WindChanged(this, null);
        }

        private void Projectile_Settings_Changed([Optional] object sender, [Optional] EventArgs e)
        {
            this.raise_ProjectileSettingsChanged(this, null);
        }

        private void DynamicSettingsModelScaleTrackBar_Scroll([Optional] object sender, [Optional] EventArgs e)
        {
        }

        /// <summary>
        /// Only raises CodeSpawn; the owner performs the spawn.
        /// </summary>
        private void CodeSpawnButton_Click([Optional] object sender, [Optional] EventArgs e)
        {
            this.raise_CodeSpawn(this, null);
        }

        /// <summary>
        /// Opens the RGBA picker with alpha enabled, seeded from the current brightness and the
        /// preference swatches. On OK the picked channels become a new PrefsColorClass and
        /// DynamicSettingsChanged is raised. Cancel changes nothing.
        /// </summary>
        private void BrightnessButton_Click([Optional] object sender, [Optional] EventArgs e)
        {
            RGBAColorPicker picker = new RGBAColorPicker(this.PEPrefs.ColorSwatches);
            picker.AlphaEnabled = (true);
            Color rGBAColor = this.Brightness.Get_Color();
            picker.RGBAColor = (rGBAColor);
            if (picker.ShowDialog(this) == DialogResult.OK)
            {
                PrefsColorClass brightness = new PrefsColorClass(picker.R, picker.G, picker.B, picker.A);
                this.Brightness = (brightness);
                Color color2 = picker.RGBAColor;
                // The Brightness setter has already painted the button from Get_Color; this line
                // paints it again from the picker's own colour.
                this.BrightnessButton.BackColor = color2;
                this.Dynamic_Settings_Changed(this, null);
            }
        }

        /// <summary>
        /// Works like BrightnessButton_Click, but for the team colour and TeamColorButton.
        /// </summary>
        private void TeamColorButton_Click([Optional] object sender, [Optional] EventArgs e)
        {
            RGBAColorPicker picker = new RGBAColorPicker(this.PEPrefs.ColorSwatches);
            picker.AlphaEnabled = (true);
            Color teamColor = this.TeamColor.Get_Color();
            picker.RGBAColor = (teamColor);
            if (picker.ShowDialog(this) == DialogResult.OK)
            {
                PrefsColorClass color = new PrefsColorClass(picker.R, picker.G, picker.B, picker.A);
                this.TeamColor = (color);
                Color color2 = picker.RGBAColor;
                this.TeamColorButton.BackColor = color2;
                this.Dynamic_Settings_Changed(this, null);
            }
        }

        private void tabPage2_Click([Optional] object sender, [Optional] EventArgs e)
        {
        }

        /// <summary>
        /// Rebuilds the bone list from the shell model, with one entry per model string in index
        /// order, or a single "NONE" when the model reports none. Without a model the list stays
        /// empty. It then tries the saved bone name and falls back to the first entry.
        /// </summary>
        public unsafe void Populate_Bone_Combo()
        {
            this.BoneCombo.Items.Clear();
            alHModel* modelTemplate = Module1.GetShellModel(Module1.CreateShell());
            if (modelTemplate != null)
            {
                int num = 0;
                // The if guards the do-while, so a count of 0 adds nothing. GetModelCount is asked
                // again after each item.
                if (0 < Module1.GetModelCount(modelTemplate))
                {
                    do
                    {
                        ComboBox.ObjectCollection items = this.BoneCombo.Items;
                        items.Add(new string(Module1.GetModelString(modelTemplate, num)));
                        num++;
                    }
                    while (num < Module1.GetModelCount(modelTemplate));
                }
                if (this.BoneCombo.Items.Count == 0)
                {
                    ComboBox.ObjectCollection items2 = this.BoneCombo.Items;
                    items2.Add("NONE");
                }
            }
            // Selecting an item raises BoneCombo_SelectedIndexChanged, which writes the choice to
            // PEPrefs.BoneName and the shell. A fallback to index 0 therefore replaces the saved
            // bone. With an empty list nothing is selected, and a null BoneName compares equal to
            // the null SelectedItem and skips the fallback.
            this.BoneCombo.SelectedItem = this.PEPrefs.BoneName;
            if ((string)this.BoneCombo.SelectedItem != this.PEPrefs.BoneName && this.BoneCombo.Items.Count > 0)
            {
                this.BoneCombo.SelectedIndex = 0;
            }
        }

        public unsafe void Populate_Animation_Combo()
        {
            // Passes the shell model, cast to alRenderable*, to PEUtilClass.GlobalUtil along with
            // the animation name from ParticleEditorPreferencesClass.GlobalPrefs rather than from
            // the PEPrefs instance.
            PEUtilClass.GlobalUtil.Populate_Animation_Combo((alRenderable*) Module1.GetShellModel(Module1.CreateShell()), this.AnimationCombo, ParticleEditorPreferencesClass.GlobalPrefs.AnimationName);
        }

        private void ParentTypeTabControl_SelectedIndexChanged([Optional] object sender, [Optional] EventArgs e)
        {
            // Casts the page index straight to ParentTypeEnum and reapplies it. The shell model
            // and both lists are reloaded on every user tab change.
            this.Set_Parent_Object_Type((ParentTypeEnum)this.ParentTypeTabControl.SelectedIndex);
        }

        /// <summary>
        /// Fires both from user edits and from InitFields loading the shell radius. The decimal
        /// goes through double to float, so digits beyond float precision are dropped before the
        /// value reaches PEPrefs.EmitterHeight and Module1.SetShellSmoothing.
        /// </summary>
        private unsafe void EmitterHeightUpDown_ValueChanged([Optional] object sender, [Optional] EventArgs e)
        {
            float height = (float) Convert.ToDouble(this.EmitterHeightUpDown.Value);
            this.PEPrefs.EmitterHeight = height;
            Module1.SetShellSmoothing(Module1.CreateShell(), height);
        }

        /// <summary>
        /// Plain x, y, z value passed to and from AttractorTarget, ProjectileTarget and Wind. Being
        /// a struct, each property read hands out an independent copy.
        /// </summary>
        public struct TargetVector
        {
            public float x;
            public float y;
            public float z;
            public TargetVector(float _x, float _y, float _z)
            {
                this.x = _x;
                this.y = _y;
                this.z = _z;
            }
        }

        // The animation the parent model plays, kept in the preferences.
        private void AnimationCombo_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A null selection, as when nothing is chosen, leaves the preferences and the shell
            // alone.
            if (this.AnimationCombo.SelectedItem != null)
            {
                this.PEPrefs.AnimationName = (string)this.AnimationCombo.SelectedItem;
                Module1.SetShellAnimation(Module1.CreateShell(), this.PEPrefs.AnimationName);
            }
        }

        // The bone of the parent model that the emitter is attached to, kept in the preferences.
        private void BoneCombo_SelectedIndexChanged(object sender, EventArgs e)
        {
            // As with animations, a null selection is ignored. Populate_Bone_Combo's fallback to
            // index 0 also leads here and overwrites the saved bone.
            if (this.BoneCombo.SelectedItem != null)
            {
                this.PEPrefs.BoneName = (string)this.BoneCombo.SelectedItem;
                Module1.SetShellBone(Module1.CreateShell(), this.PEPrefs.BoneName);
            }
        }

        // Picks the parent model's file (.alo or .apf); the model is loaded and its bones and animations listed.
        private void ModelBrowseButton_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog dialog = new OpenFileDialog())
            {
                dialog.Filter = "Model Files (*.alo;*.apf)|*.alo;*.apf";
                // The dialog starts in the preferences' most recent file path.
                dialog.InitialDirectory = this.PEPrefs.Get_Most_Recent_File_Path();
                // Cancel leaves the model name, the preferences and the shell unchanged.
                if (dialog.ShowDialog(this) != DialogResult.OK)
                {
                    return;
                }
                this.ModelName.Text = dialog.FileName;
                this.PEPrefs.BaseModelName = dialog.FileName;
            }
            // Called directly after the dialog is disposed, so the shell reloads the chosen model
            // even if the Hierarchical Model tab was already selected. The tab selection itself is
            // not changed here.
            this.Set_Parent_Object_Type(ParentTypeEnum.HIERARCHICAL_MODEL);
        }

        // Kept in the preferences; the shell gets the model named there for a hierarchical model, no
        // parent for none, and the bone and animation lists follow it.
        private void Set_Parent_Object_Type(ParentTypeEnum type)
        {
            this.PEPrefs.ParentType = (int)type;
            // Every type other than HIERARCHICAL_MODEL passes a null model name.
            Module1.SetShellModel(Module1.CreateShell(), type == ParentTypeEnum.HIERARCHICAL_MODEL ? this.PEPrefs.BaseModelName : null);
            // The lists are populated after the shell model is set, because both read the model
            // back from the shell.
            this.Populate_Bone_Combo();
            this.Populate_Animation_Combo();
        }
    }
}
