namespace ParticleOptimizer
{
    partial class MainForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.particleGridView = new System.Windows.Forms.DataGridView();
            this.Modified = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.emitterNameDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.particleNameDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.GlobalLOD = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.globalLODOptions = new System.Windows.Forms.BindingSource(this.components);
            this.minimumDynamicLODDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dynamicLODNearDistanceDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dynamicLODFarDistanceDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SceneLightingAdjustments = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.particleDataSource = new System.Windows.Forms.BindingSource(this.components);
            this.ScanButton = new System.Windows.Forms.Button();
            this.ButtonImageList = new System.Windows.Forms.ImageList(this.components);
            this.PathTextBox = new System.Windows.Forms.TextBox();
            this.BrowseButton = new System.Windows.Forms.Button();
            this.AutoCheckoutCheckBox = new System.Windows.Forms.CheckBox();
            this.SaveButton = new System.Windows.Forms.Button();
            this.SaveAllButton = new System.Windows.Forms.Button();
            this.LODSettingsGroupBox = new System.Windows.Forms.GroupBox();
            this.DLODFarDistanceUpDown = new System.Windows.Forms.NumericUpDown();
            this.DLODFarDistanceTrackBar = new System.Windows.Forms.TrackBar();
            this.label4 = new System.Windows.Forms.Label();
            this.DLODNearDistanceUpDown = new System.Windows.Forms.NumericUpDown();
            this.DLODNearDistanceTrackBar = new System.Windows.Forms.TrackBar();
            this.label3 = new System.Windows.Forms.Label();
            this.MinimumDLODUpDown = new System.Windows.Forms.NumericUpDown();
            this.MinimumDLODTrackBar = new System.Windows.Forms.TrackBar();
            this.label2 = new System.Windows.Forms.Label();
            this.ParticleGlobalLODComboBox = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.PreviewButton = new System.Windows.Forms.CheckBox();
            this.HeatSettingsGroupBox = new System.Windows.Forms.GroupBox();
            this.ConvertToHeatButton = new System.Windows.Forms.Button();
            this.SaturationScaleUpDown = new System.Windows.Forms.NumericUpDown();
            this.SaturationScaleTrackBar = new System.Windows.Forms.TrackBar();
            this.label7 = new System.Windows.Forms.Label();
            this.HeatDistortionScaleUpDown = new System.Windows.Forms.NumericUpDown();
            this.HeatDistortionScaleTrackBar = new System.Windows.Forms.TrackBar();
            this.label6 = new System.Windows.Forms.Label();
            this.HeatDistanceCutoffUpDown = new System.Windows.Forms.NumericUpDown();
            this.HeatDistanceCutoffTrackBar = new System.Windows.Forms.TrackBar();
            this.label5 = new System.Windows.Forms.Label();
            this.OtherGroupBox = new System.Windows.Forms.GroupBox();
            this.SceneLightingAdjustmentsCheckBox = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.particleGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.globalLODOptions)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.particleDataSource)).BeginInit();
            this.LODSettingsGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DLODFarDistanceUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DLODFarDistanceTrackBar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DLODNearDistanceUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DLODNearDistanceTrackBar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.MinimumDLODUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.MinimumDLODTrackBar)).BeginInit();
            this.HeatSettingsGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SaturationScaleUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SaturationScaleTrackBar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.HeatDistortionScaleUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.HeatDistortionScaleTrackBar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.HeatDistanceCutoffUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.HeatDistanceCutoffTrackBar)).BeginInit();
            this.OtherGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // particleGridView
            // 
            this.particleGridView.AllowUserToAddRows = false;
            this.particleGridView.AllowUserToDeleteRows = false;
            this.particleGridView.AllowUserToResizeRows = false;
            this.particleGridView.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.particleGridView.AutoGenerateColumns = false;
            this.particleGridView.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.Disable;
            this.particleGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.particleGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Modified,
            this.emitterNameDataGridViewTextBoxColumn,
            this.particleNameDataGridViewTextBoxColumn,
            this.GlobalLOD,
            this.minimumDynamicLODDataGridViewTextBoxColumn,
            this.dynamicLODNearDistanceDataGridViewTextBoxColumn,
            this.dynamicLODFarDistanceDataGridViewTextBoxColumn,
            this.SceneLightingAdjustments});
            this.particleGridView.DataSource = this.particleDataSource;
            this.particleGridView.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.particleGridView.Enabled = false;
            this.particleGridView.Location = new System.Drawing.Point(12, 42);
            this.particleGridView.Name = "particleGridView";
            this.particleGridView.ReadOnly = true;
            this.particleGridView.RowHeadersVisible = false;
            this.particleGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.particleGridView.Size = new System.Drawing.Size(693, 369);
            this.particleGridView.StandardTab = true;
            this.particleGridView.TabIndex = 0;
            this.particleGridView.SelectionChanged += new System.EventHandler(this.particleGridView_SelectionChanged);
            // 
            // Modified
            // 
            this.Modified.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.Modified.DataPropertyName = "Modified";
            this.Modified.HeaderText = "Modified";
            this.Modified.Name = "Modified";
            this.Modified.ReadOnly = true;
            this.Modified.Visible = false;
            // 
            // emitterNameDataGridViewTextBoxColumn
            // 
            this.emitterNameDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.emitterNameDataGridViewTextBoxColumn.DataPropertyName = "EmitterName";
            this.emitterNameDataGridViewTextBoxColumn.HeaderText = "Emitter Name";
            this.emitterNameDataGridViewTextBoxColumn.Name = "emitterNameDataGridViewTextBoxColumn";
            this.emitterNameDataGridViewTextBoxColumn.ReadOnly = true;
            this.emitterNameDataGridViewTextBoxColumn.Visible = false;
            this.emitterNameDataGridViewTextBoxColumn.Width = 88;
            // 
            // particleNameDataGridViewTextBoxColumn
            // 
            this.particleNameDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.particleNameDataGridViewTextBoxColumn.DataPropertyName = "ParticleName";
            this.particleNameDataGridViewTextBoxColumn.HeaderText = "Particle Name";
            this.particleNameDataGridViewTextBoxColumn.Name = "particleNameDataGridViewTextBoxColumn";
            this.particleNameDataGridViewTextBoxColumn.ReadOnly = true;
            this.particleNameDataGridViewTextBoxColumn.Visible = false;
            this.particleNameDataGridViewTextBoxColumn.Width = 90;
            // 
            // GlobalLOD
            // 
            this.GlobalLOD.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.GlobalLOD.DataPropertyName = "GlobalLOD";
            this.GlobalLOD.DataSource = this.globalLODOptions;
            this.GlobalLOD.DisplayMember = "Name";
            this.GlobalLOD.HeaderText = "Global LOD";
            this.GlobalLOD.Name = "GlobalLOD";
            this.GlobalLOD.ReadOnly = true;
            this.GlobalLOD.ValueMember = "Level";
            this.GlobalLOD.Visible = false;
            this.GlobalLOD.Width = 150;
            // 
            // globalLODOptions
            // 
            this.globalLODOptions.DataSource = typeof(ParticleGlobalLODData);
            // 
            // minimumDynamicLODDataGridViewTextBoxColumn
            // 
            this.minimumDynamicLODDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.minimumDynamicLODDataGridViewTextBoxColumn.DataPropertyName = "MinimumDynamicLOD";
            this.minimumDynamicLODDataGridViewTextBoxColumn.HeaderText = "Min D-LOD";
            this.minimumDynamicLODDataGridViewTextBoxColumn.Name = "minimumDynamicLODDataGridViewTextBoxColumn";
            this.minimumDynamicLODDataGridViewTextBoxColumn.ReadOnly = true;
            this.minimumDynamicLODDataGridViewTextBoxColumn.Visible = false;
            this.minimumDynamicLODDataGridViewTextBoxColumn.Width = 79;
            // 
            // dynamicLODNearDistanceDataGridViewTextBoxColumn
            // 
            this.dynamicLODNearDistanceDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.dynamicLODNearDistanceDataGridViewTextBoxColumn.DataPropertyName = "DynamicLODNearDistance";
            this.dynamicLODNearDistanceDataGridViewTextBoxColumn.HeaderText = "D-LOD Near";
            this.dynamicLODNearDistanceDataGridViewTextBoxColumn.Name = "dynamicLODNearDistanceDataGridViewTextBoxColumn";
            this.dynamicLODNearDistanceDataGridViewTextBoxColumn.ReadOnly = true;
            this.dynamicLODNearDistanceDataGridViewTextBoxColumn.Visible = false;
            this.dynamicLODNearDistanceDataGridViewTextBoxColumn.Width = 84;
            // 
            // dynamicLODFarDistanceDataGridViewTextBoxColumn
            // 
            this.dynamicLODFarDistanceDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.dynamicLODFarDistanceDataGridViewTextBoxColumn.DataPropertyName = "DynamicLODFarDistance";
            this.dynamicLODFarDistanceDataGridViewTextBoxColumn.HeaderText = "D-LOD Far";
            this.dynamicLODFarDistanceDataGridViewTextBoxColumn.Name = "dynamicLODFarDistanceDataGridViewTextBoxColumn";
            this.dynamicLODFarDistanceDataGridViewTextBoxColumn.ReadOnly = true;
            this.dynamicLODFarDistanceDataGridViewTextBoxColumn.Visible = false;
            this.dynamicLODFarDistanceDataGridViewTextBoxColumn.Width = 77;
            // 
            // SceneLightingAdjustments
            // 
            this.SceneLightingAdjustments.DataPropertyName = "SceneLightingAdjustments";
            this.SceneLightingAdjustments.HeaderText = "SceneLightingAdjustments";
            this.SceneLightingAdjustments.Name = "SceneLightingAdjustments";
            this.SceneLightingAdjustments.ReadOnly = true;
            this.SceneLightingAdjustments.Visible = false;
            // 
            // particleDataSource
            // 
            this.particleDataSource.DataSource = typeof(IParticleData);
            this.particleDataSource.CurrentChanged += new System.EventHandler(this.particleDataSource_CurrentChanged);
            // 
            // ScanButton
            // 
            this.ScanButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ScanButton.ImageIndex = 1;
            this.ScanButton.ImageList = this.ButtonImageList;
            this.ScanButton.Location = new System.Drawing.Point(12, 12);
            this.ScanButton.Name = "ScanButton";
            this.ScanButton.Size = new System.Drawing.Size(58, 24);
            this.ScanButton.TabIndex = 1;
            this.ScanButton.Text = "Scan";
            this.ScanButton.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.ScanButton.UseVisualStyleBackColor = true;
            // 
            // ButtonImageList
            // 
            this.ButtonImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ButtonImageList.ImageStream")));
            this.ButtonImageList.TransparentColor = System.Drawing.Color.Transparent;
            this.ButtonImageList.Images.SetKeyName(0, "");
            this.ButtonImageList.Images.SetKeyName(1, "");
            this.ButtonImageList.Images.SetKeyName(2, "");
            this.ButtonImageList.Images.SetKeyName(3, "");
            this.ButtonImageList.Images.SetKeyName(4, "");
            this.ButtonImageList.Images.SetKeyName(5, "");
            // 
            // PathTextBox
            // 
            this.PathTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.PathTextBox.Location = new System.Drawing.Point(75, 14);
            this.PathTextBox.Name = "PathTextBox";
            this.PathTextBox.ReadOnly = true;
            this.PathTextBox.Size = new System.Drawing.Size(597, 20);
            this.PathTextBox.TabIndex = 2;
            // 
            // BrowseButton
            // 
            this.BrowseButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.BrowseButton.ImageIndex = 2;
            this.BrowseButton.ImageList = this.ButtonImageList;
            this.BrowseButton.Location = new System.Drawing.Point(678, 13);
            this.BrowseButton.Name = "BrowseButton";
            this.BrowseButton.Size = new System.Drawing.Size(28, 22);
            this.BrowseButton.TabIndex = 3;
            this.BrowseButton.UseVisualStyleBackColor = true;
            // 
            // AutoCheckoutCheckBox
            // 
            this.AutoCheckoutCheckBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.AutoCheckoutCheckBox.AutoSize = true;
            this.AutoCheckoutCheckBox.Location = new System.Drawing.Point(152, 650);
            this.AutoCheckoutCheckBox.Name = "AutoCheckoutCheckBox";
            this.AutoCheckoutCheckBox.Size = new System.Drawing.Size(113, 17);
            this.AutoCheckoutCheckBox.TabIndex = 4;
            this.AutoCheckoutCheckBox.Text = "Auto P4 Checkout";
            this.AutoCheckoutCheckBox.UseVisualStyleBackColor = true;
            // 
            // SaveButton
            // 
            this.SaveButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.SaveButton.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this.particleDataSource, "Modified", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.SaveButton.Enabled = false;
            this.SaveButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.SaveButton.ImageIndex = 3;
            this.SaveButton.ImageList = this.ButtonImageList;
            this.SaveButton.Location = new System.Drawing.Point(12, 645);
            this.SaveButton.Name = "SaveButton";
            this.SaveButton.Size = new System.Drawing.Size(57, 24);
            this.SaveButton.TabIndex = 5;
            this.SaveButton.Text = "&Save";
            this.SaveButton.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.SaveButton.UseVisualStyleBackColor = true;
            // 
            // SaveAllButton
            // 
            this.SaveAllButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.SaveAllButton.Enabled = false;
            this.SaveAllButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.SaveAllButton.ImageIndex = 4;
            this.SaveAllButton.ImageList = this.ButtonImageList;
            this.SaveAllButton.Location = new System.Drawing.Point(75, 645);
            this.SaveAllButton.Name = "SaveAllButton";
            this.SaveAllButton.Size = new System.Drawing.Size(71, 24);
            this.SaveAllButton.TabIndex = 6;
            this.SaveAllButton.Text = "Save &All";
            this.SaveAllButton.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.SaveAllButton.UseVisualStyleBackColor = true;
            // 
            // LODSettingsGroupBox
            // 
            this.LODSettingsGroupBox.Controls.Add(this.DLODFarDistanceUpDown);
            this.LODSettingsGroupBox.Controls.Add(this.DLODFarDistanceTrackBar);
            this.LODSettingsGroupBox.Controls.Add(this.label4);
            this.LODSettingsGroupBox.Controls.Add(this.DLODNearDistanceUpDown);
            this.LODSettingsGroupBox.Controls.Add(this.DLODNearDistanceTrackBar);
            this.LODSettingsGroupBox.Controls.Add(this.label3);
            this.LODSettingsGroupBox.Controls.Add(this.MinimumDLODUpDown);
            this.LODSettingsGroupBox.Controls.Add(this.MinimumDLODTrackBar);
            this.LODSettingsGroupBox.Controls.Add(this.label2);
            this.LODSettingsGroupBox.Controls.Add(this.ParticleGlobalLODComboBox);
            this.LODSettingsGroupBox.Controls.Add(this.label1);
            this.LODSettingsGroupBox.Enabled = false;
            this.LODSettingsGroupBox.Location = new System.Drawing.Point(12, 417);
            this.LODSettingsGroupBox.Name = "LODSettingsGroupBox";
            this.LODSettingsGroupBox.Size = new System.Drawing.Size(253, 217);
            this.LODSettingsGroupBox.TabIndex = 7;
            this.LODSettingsGroupBox.TabStop = false;
            this.LODSettingsGroupBox.Text = "LOD Settings";
            // 
            // DLODFarDistanceUpDown
            // 
            this.DLODFarDistanceUpDown.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.particleDataSource, "DynamicLODFarDistance", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.DLODFarDistanceUpDown.DecimalPlaces = 2;
            this.DLODFarDistanceUpDown.Increment = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.DLODFarDistanceUpDown.Location = new System.Drawing.Point(180, 146);
            this.DLODFarDistanceUpDown.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.DLODFarDistanceUpDown.Name = "DLODFarDistanceUpDown";
            this.DLODFarDistanceUpDown.Size = new System.Drawing.Size(68, 20);
            this.DLODFarDistanceUpDown.TabIndex = 10;
            // 
            // DLODFarDistanceTrackBar
            // 
            this.DLODFarDistanceTrackBar.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.particleDataSource, "DynamicLODFarDistancePerThousandth", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.DLODFarDistanceTrackBar.Location = new System.Drawing.Point(1, 167);
            this.DLODFarDistanceTrackBar.Maximum = 1000;
            this.DLODFarDistanceTrackBar.Name = "DLODFarDistanceTrackBar";
            this.DLODFarDistanceTrackBar.Size = new System.Drawing.Size(247, 45);
            this.DLODFarDistanceTrackBar.TabIndex = 9;
            this.DLODFarDistanceTrackBar.TickStyle = System.Windows.Forms.TickStyle.None;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(6, 148);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(106, 13);
            this.label4.TabIndex = 8;
            this.label4.Text = "D-LOD Far Distance:";
            // 
            // DLODNearDistanceUpDown
            // 
            this.DLODNearDistanceUpDown.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.particleDataSource, "DynamicLODNearDistance", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.DLODNearDistanceUpDown.DecimalPlaces = 2;
            this.DLODNearDistanceUpDown.Increment = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.DLODNearDistanceUpDown.Location = new System.Drawing.Point(180, 99);
            this.DLODNearDistanceUpDown.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.DLODNearDistanceUpDown.Name = "DLODNearDistanceUpDown";
            this.DLODNearDistanceUpDown.Size = new System.Drawing.Size(68, 20);
            this.DLODNearDistanceUpDown.TabIndex = 7;
            // 
            // DLODNearDistanceTrackBar
            // 
            this.DLODNearDistanceTrackBar.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.particleDataSource, "DynamicLODNearDistancePerThousandth", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.DLODNearDistanceTrackBar.Location = new System.Drawing.Point(1, 120);
            this.DLODNearDistanceTrackBar.Maximum = 1000;
            this.DLODNearDistanceTrackBar.Name = "DLODNearDistanceTrackBar";
            this.DLODNearDistanceTrackBar.Size = new System.Drawing.Size(247, 45);
            this.DLODNearDistanceTrackBar.TabIndex = 6;
            this.DLODNearDistanceTrackBar.TickStyle = System.Windows.Forms.TickStyle.None;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(6, 101);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(114, 13);
            this.label3.TabIndex = 5;
            this.label3.Text = "D-LOD Near Distance:";
            // 
            // MinimumDLODUpDown
            // 
            this.MinimumDLODUpDown.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.particleDataSource, "MinimumDynamicLOD", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.MinimumDLODUpDown.DecimalPlaces = 2;
            this.MinimumDLODUpDown.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.MinimumDLODUpDown.Location = new System.Drawing.Point(180, 53);
            this.MinimumDLODUpDown.Maximum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.MinimumDLODUpDown.Name = "MinimumDLODUpDown";
            this.MinimumDLODUpDown.Size = new System.Drawing.Size(68, 20);
            this.MinimumDLODUpDown.TabIndex = 4;
            // 
            // MinimumDLODTrackBar
            // 
            this.MinimumDLODTrackBar.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.particleDataSource, "MinimumDynamicLODPerThousandth", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.MinimumDLODTrackBar.Location = new System.Drawing.Point(1, 74);
            this.MinimumDLODTrackBar.Maximum = 1000;
            this.MinimumDLODTrackBar.Name = "MinimumDLODTrackBar";
            this.MinimumDLODTrackBar.Size = new System.Drawing.Size(247, 45);
            this.MinimumDLODTrackBar.TabIndex = 3;
            this.MinimumDLODTrackBar.TickStyle = System.Windows.Forms.TickStyle.None;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(6, 55);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(87, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "Minimum D-LOD:";
            // 
            // ParticleGlobalLODComboBox
            // 
            this.ParticleGlobalLODComboBox.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.particleDataSource, "GlobalLOD", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.ParticleGlobalLODComboBox.DataSource = this.globalLODOptions;
            this.ParticleGlobalLODComboBox.DisplayMember = "Name";
            this.ParticleGlobalLODComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ParticleGlobalLODComboBox.FormattingEnabled = true;
            this.ParticleGlobalLODComboBox.Location = new System.Drawing.Point(77, 22);
            this.ParticleGlobalLODComboBox.Name = "ParticleGlobalLODComboBox";
            this.ParticleGlobalLODComboBox.Size = new System.Drawing.Size(171, 21);
            this.ParticleGlobalLODComboBox.TabIndex = 1;
            this.ParticleGlobalLODComboBox.ValueMember = "Level";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 25);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(65, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Global LOD:";
            // 
            // PreviewButton
            // 
            this.PreviewButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.PreviewButton.Appearance = System.Windows.Forms.Appearance.Button;
            this.PreviewButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.PreviewButton.ImageIndex = 5;
            this.PreviewButton.ImageList = this.ButtonImageList;
            this.PreviewButton.Location = new System.Drawing.Point(634, 645);
            this.PreviewButton.Name = "PreviewButton";
            this.PreviewButton.Size = new System.Drawing.Size(71, 24);
            this.PreviewButton.TabIndex = 9;
            this.PreviewButton.Text = "Preview";
            this.PreviewButton.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.PreviewButton.UseVisualStyleBackColor = true;
            // 
            // HeatSettingsGroupBox
            // 
            this.HeatSettingsGroupBox.Controls.Add(this.ConvertToHeatButton);
            this.HeatSettingsGroupBox.Controls.Add(this.SaturationScaleUpDown);
            this.HeatSettingsGroupBox.Controls.Add(this.SaturationScaleTrackBar);
            this.HeatSettingsGroupBox.Controls.Add(this.label7);
            this.HeatSettingsGroupBox.Controls.Add(this.HeatDistortionScaleUpDown);
            this.HeatSettingsGroupBox.Controls.Add(this.HeatDistortionScaleTrackBar);
            this.HeatSettingsGroupBox.Controls.Add(this.label6);
            this.HeatSettingsGroupBox.Controls.Add(this.HeatDistanceCutoffUpDown);
            this.HeatSettingsGroupBox.Controls.Add(this.HeatDistanceCutoffTrackBar);
            this.HeatSettingsGroupBox.Controls.Add(this.label5);
            this.HeatSettingsGroupBox.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this.particleDataSource, "SupportsHeat", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.HeatSettingsGroupBox.Enabled = false;
            this.HeatSettingsGroupBox.Location = new System.Drawing.Point(271, 417);
            this.HeatSettingsGroupBox.Name = "HeatSettingsGroupBox";
            this.HeatSettingsGroupBox.Size = new System.Drawing.Size(253, 217);
            this.HeatSettingsGroupBox.TabIndex = 10;
            this.HeatSettingsGroupBox.TabStop = false;
            this.HeatSettingsGroupBox.Text = "Heat and Saturation";
            // 
            // ConvertToHeatButton
            // 
            this.ConvertToHeatButton.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this.particleDataSource, "DoesNotUseHeatVisualizer", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.ConvertToHeatButton.Location = new System.Drawing.Point(6, 187);
            this.ConvertToHeatButton.Name = "ConvertToHeatButton";
            this.ConvertToHeatButton.Size = new System.Drawing.Size(241, 24);
            this.ConvertToHeatButton.TabIndex = 14;
            this.ConvertToHeatButton.Text = "Convert To Heat Visualizer";
            this.ConvertToHeatButton.UseVisualStyleBackColor = true;
            // 
            // SaturationScaleUpDown
            // 
            this.SaturationScaleUpDown.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this.particleDataSource, "UsesHeatVisualizer", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.SaturationScaleUpDown.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.particleDataSource, "SaturationScale", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.SaturationScaleUpDown.DecimalPlaces = 2;
            this.SaturationScaleUpDown.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.SaturationScaleUpDown.Location = new System.Drawing.Point(180, 125);
            this.SaturationScaleUpDown.Maximum = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.SaturationScaleUpDown.Minimum = new decimal(new int[] {
            2,
            0,
            0,
            -2147483648});
            this.SaturationScaleUpDown.Name = "SaturationScaleUpDown";
            this.SaturationScaleUpDown.Size = new System.Drawing.Size(68, 20);
            this.SaturationScaleUpDown.TabIndex = 13;
            // 
            // SaturationScaleTrackBar
            // 
            this.SaturationScaleTrackBar.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this.particleDataSource, "UsesHeatVisualizer", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.SaturationScaleTrackBar.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.particleDataSource, "SaturationScalePerThousandth", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.SaturationScaleTrackBar.Location = new System.Drawing.Point(1, 146);
            this.SaturationScaleTrackBar.Maximum = 1000;
            this.SaturationScaleTrackBar.Name = "SaturationScaleTrackBar";
            this.SaturationScaleTrackBar.Size = new System.Drawing.Size(247, 45);
            this.SaturationScaleTrackBar.TabIndex = 12;
            this.SaturationScaleTrackBar.TickStyle = System.Windows.Forms.TickStyle.None;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(6, 127);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(88, 13);
            this.label7.TabIndex = 11;
            this.label7.Text = "Saturation Scale:";
            // 
            // HeatDistortionScaleUpDown
            // 
            this.HeatDistortionScaleUpDown.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this.particleDataSource, "UsesHeatVisualizer", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.HeatDistortionScaleUpDown.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.particleDataSource, "HeatDistortionScale", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.HeatDistortionScaleUpDown.DecimalPlaces = 2;
            this.HeatDistortionScaleUpDown.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.HeatDistortionScaleUpDown.Location = new System.Drawing.Point(180, 74);
            this.HeatDistortionScaleUpDown.Maximum = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.HeatDistortionScaleUpDown.Name = "HeatDistortionScaleUpDown";
            this.HeatDistortionScaleUpDown.Size = new System.Drawing.Size(68, 20);
            this.HeatDistortionScaleUpDown.TabIndex = 10;
            // 
            // HeatDistortionScaleTrackBar
            // 
            this.HeatDistortionScaleTrackBar.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this.particleDataSource, "UsesHeatVisualizer", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.HeatDistortionScaleTrackBar.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.particleDataSource, "HeatDistortionScalePerThousandth", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.HeatDistortionScaleTrackBar.Location = new System.Drawing.Point(1, 95);
            this.HeatDistortionScaleTrackBar.Maximum = 1000;
            this.HeatDistortionScaleTrackBar.Name = "HeatDistortionScaleTrackBar";
            this.HeatDistortionScaleTrackBar.Size = new System.Drawing.Size(247, 45);
            this.HeatDistortionScaleTrackBar.TabIndex = 9;
            this.HeatDistortionScaleTrackBar.TickStyle = System.Windows.Forms.TickStyle.None;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(6, 76);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(110, 13);
            this.label6.TabIndex = 8;
            this.label6.Text = "Heat Distortion Scale:";
            // 
            // HeatDistanceCutoffUpDown
            // 
            this.HeatDistanceCutoffUpDown.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this.particleDataSource, "UsesHeatVisualizer", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.HeatDistanceCutoffUpDown.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.particleDataSource, "HeatDistanceCutoff", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.HeatDistanceCutoffUpDown.DecimalPlaces = 2;
            this.HeatDistanceCutoffUpDown.Increment = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.HeatDistanceCutoffUpDown.Location = new System.Drawing.Point(180, 23);
            this.HeatDistanceCutoffUpDown.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.HeatDistanceCutoffUpDown.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.HeatDistanceCutoffUpDown.Name = "HeatDistanceCutoffUpDown";
            this.HeatDistanceCutoffUpDown.Size = new System.Drawing.Size(68, 20);
            this.HeatDistanceCutoffUpDown.TabIndex = 7;
            this.HeatDistanceCutoffUpDown.Value = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            // 
            // HeatDistanceCutoffTrackBar
            // 
            this.HeatDistanceCutoffTrackBar.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this.particleDataSource, "UsesHeatVisualizer", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.HeatDistanceCutoffTrackBar.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.particleDataSource, "HeatDistanceCutoffPerThousandth", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.HeatDistanceCutoffTrackBar.Location = new System.Drawing.Point(1, 44);
            this.HeatDistanceCutoffTrackBar.Maximum = 1000;
            this.HeatDistanceCutoffTrackBar.Name = "HeatDistanceCutoffTrackBar";
            this.HeatDistanceCutoffTrackBar.Size = new System.Drawing.Size(247, 45);
            this.HeatDistanceCutoffTrackBar.TabIndex = 6;
            this.HeatDistanceCutoffTrackBar.TickStyle = System.Windows.Forms.TickStyle.None;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(6, 25);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(109, 13);
            this.label5.TabIndex = 5;
            this.label5.Text = "Heat Distance Cutoff:";
            // 
            // OtherGroupBox
            // 
            this.OtherGroupBox.Controls.Add(this.SceneLightingAdjustmentsCheckBox);
            this.OtherGroupBox.Location = new System.Drawing.Point(530, 417);
            this.OtherGroupBox.Name = "OtherGroupBox";
            this.OtherGroupBox.Size = new System.Drawing.Size(174, 125);
            this.OtherGroupBox.TabIndex = 11;
            this.OtherGroupBox.TabStop = false;
            this.OtherGroupBox.Text = "Other";
            // 
            // SceneLightingAdjustmentsCheckBox
            // 
            this.SceneLightingAdjustmentsCheckBox.AutoSize = true;
            this.SceneLightingAdjustmentsCheckBox.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.SceneLightingAdjustmentsCheckBox.Checked = true;
            this.SceneLightingAdjustmentsCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.SceneLightingAdjustmentsCheckBox.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.particleDataSource, "SceneLightingAdjustments", true));
            this.SceneLightingAdjustmentsCheckBox.Location = new System.Drawing.Point(6, 22);
            this.SceneLightingAdjustmentsCheckBox.Name = "SceneLightingAdjustmentsCheckBox";
            this.SceneLightingAdjustmentsCheckBox.Size = new System.Drawing.Size(118, 17);
            this.SceneLightingAdjustmentsCheckBox.TabIndex = 0;
            this.SceneLightingAdjustmentsCheckBox.Text = "Scene Lighting Adj.";
            this.SceneLightingAdjustmentsCheckBox.UseVisualStyleBackColor = true;
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(717, 681);
            this.Controls.Add(this.OtherGroupBox);
            this.Controls.Add(this.HeatSettingsGroupBox);
            this.Controls.Add(this.PreviewButton);
            this.Controls.Add(this.LODSettingsGroupBox);
            this.Controls.Add(this.SaveAllButton);
            this.Controls.Add(this.SaveButton);
            this.Controls.Add(this.AutoCheckoutCheckBox);
            this.Controls.Add(this.BrowseButton);
            this.Controls.Add(this.PathTextBox);
            this.Controls.Add(this.ScanButton);
            this.Controls.Add(this.particleGridView);
            this.MinimumSize = new System.Drawing.Size(725, 715);
            this.Name = "MainForm";
            this.Text = "Particle Optimizer";
            ((System.ComponentModel.ISupportInitialize)(this.particleGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.globalLODOptions)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.particleDataSource)).EndInit();
            this.LODSettingsGroupBox.ResumeLayout(false);
            this.LODSettingsGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DLODFarDistanceUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DLODFarDistanceTrackBar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DLODNearDistanceUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DLODNearDistanceTrackBar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.MinimumDLODUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.MinimumDLODTrackBar)).EndInit();
            this.HeatSettingsGroupBox.ResumeLayout(false);
            this.HeatSettingsGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SaturationScaleUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SaturationScaleTrackBar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.HeatDistortionScaleUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.HeatDistortionScaleTrackBar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.HeatDistanceCutoffUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.HeatDistanceCutoffTrackBar)).EndInit();
            this.OtherGroupBox.ResumeLayout(false);
            this.OtherGroupBox.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.DataGridView particleGridView;
        private System.Windows.Forms.Button ScanButton;
        private System.Windows.Forms.TextBox PathTextBox;
        private System.Windows.Forms.Button BrowseButton;
        private System.Windows.Forms.ImageList ButtonImageList;
        private System.Windows.Forms.CheckBox AutoCheckoutCheckBox;
        private System.Windows.Forms.Button SaveButton;
        private System.Windows.Forms.Button SaveAllButton;
        private System.Windows.Forms.GroupBox LODSettingsGroupBox;
        private System.Windows.Forms.ComboBox ParticleGlobalLODComboBox;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TrackBar MinimumDLODTrackBar;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.NumericUpDown DLODNearDistanceUpDown;
        private System.Windows.Forms.TrackBar DLODNearDistanceTrackBar;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.NumericUpDown MinimumDLODUpDown;
        private System.Windows.Forms.NumericUpDown DLODFarDistanceUpDown;
        private System.Windows.Forms.TrackBar DLODFarDistanceTrackBar;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.BindingSource globalLODOptions;
        private System.Windows.Forms.BindingSource particleDataSource;
        private System.Windows.Forms.CheckBox PreviewButton;
        private System.Windows.Forms.GroupBox HeatSettingsGroupBox;
        private System.Windows.Forms.NumericUpDown HeatDistanceCutoffUpDown;
        private System.Windows.Forms.TrackBar HeatDistanceCutoffTrackBar;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.NumericUpDown HeatDistortionScaleUpDown;
        private System.Windows.Forms.TrackBar HeatDistortionScaleTrackBar;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.NumericUpDown SaturationScaleUpDown;
        private System.Windows.Forms.TrackBar SaturationScaleTrackBar;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Button ConvertToHeatButton;
        private System.Windows.Forms.GroupBox OtherGroupBox;
        private System.Windows.Forms.CheckBox SceneLightingAdjustmentsCheckBox;
        private System.Windows.Forms.DataGridViewCheckBoxColumn Modified;
        private System.Windows.Forms.DataGridViewTextBoxColumn emitterNameDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn particleNameDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewComboBoxColumn GlobalLOD;
        private System.Windows.Forms.DataGridViewTextBoxColumn minimumDynamicLODDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn dynamicLODNearDistanceDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn dynamicLODFarDistanceDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewCheckBoxColumn SceneLightingAdjustments;
        private bool settingsControlsEnabled;
        private IParticleOptimizerUIManager uiManager;
    }
}
