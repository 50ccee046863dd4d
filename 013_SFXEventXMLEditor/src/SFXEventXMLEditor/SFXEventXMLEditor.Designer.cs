using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace SFXEventXMLEditor
{
    public partial class SFXEventXMLEditor : Form
    {
        /// <summary>
        /// Builds every control; NumericUpDown ranges here set the limits the editor allows.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SFXEventXMLEditor));
            this.SFXEventsListBox = new System.Windows.Forms.ListBox();
            this.SearchSFXEventsTextBox = new System.Windows.Forms.TextBox();
            this.SFXEventsListLabel = new System.Windows.Forms.Label();
            this.SearchSFXEventsLabel = new System.Windows.Forms.Label();
            this.CommonToolTip = new System.Windows.Forms.ToolTip(this.components);
            this.Max2DInstancesLabel = new System.Windows.Forms.Label();
            this.IsPresetCheckBox = new System.Windows.Forms.CheckBox();
            this.SFXEventNameTextBox = new System.Windows.Forms.TextBox();
            this.Is2DCheckBox = new System.Windows.Forms.CheckBox();
            this.Is3DCheckBox = new System.Windows.Forms.CheckBox();
            this.UsesPresetLabel = new System.Windows.Forms.Label();
            this.UsesPresetComboBox = new System.Windows.Forms.ComboBox();
            this.IsGUICheckBox = new System.Windows.Forms.CheckBox();
            this.IsHUDVOCheckBox = new System.Windows.Forms.CheckBox();
            this.IsUnitResponseVOCheckBox = new System.Windows.Forms.CheckBox();
            this.IsAmbientVOCheckBox = new System.Windows.Forms.CheckBox();
            this.IsLocalizedCheckBox = new System.Windows.Forms.CheckBox();
            this.PriorityLabel = new System.Windows.Forms.Label();
            this.PriorityNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.PriorityLabel2 = new System.Windows.Forms.Label();
            this.ProbabilityLabel = new System.Windows.Forms.Label();
            this.ProbabilityNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.ProbabilityLabel2 = new System.Windows.Forms.Label();
            this.PlayCountLabel = new System.Windows.Forms.Label();
            this.PlayCountNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.PlayCountLabel2 = new System.Windows.Forms.Label();
            this.PlayCountDurationSecondsLabel = new System.Windows.Forms.Label();
            this.PlayCountDurationSecondsLabel2 = new System.Windows.Forms.Label();
            this.PlayCountDurationSecondsLabel3 = new System.Windows.Forms.Label();
            this.AttachmentBoneNameLabel = new System.Windows.Forms.Label();
            this.AttachmentBoneNameTextBox = new System.Windows.Forms.TextBox();
            this.LoopFadeInSecondsLabel = new System.Windows.Forms.Label();
            this.LoopFadeInSecondsNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.LoopFadeInSecondsLabel3 = new System.Windows.Forms.Label();
            this.LoopFadeInSecondsLabel2 = new System.Windows.Forms.Label();
            this.LoopFadeOutSecondsLabel = new System.Windows.Forms.Label();
            this.LoopFadeOutSecondsNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.LoopFadeOutSecondsLabel3 = new System.Windows.Forms.Label();
            this.LoopFadeOutSecondsLabel2 = new System.Windows.Forms.Label();
            this.Max2DInstancesNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.Max2DInstancesLabel2 = new System.Windows.Forms.Label();
            this.Max3DNonLoopInstancesLabel = new System.Windows.Forms.Label();
            this.Max3DNonLoopInstancesNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.Max3DNonLoopInstancesLabel2 = new System.Windows.Forms.Label();
            this.MaxAudible3DLoopInstancesLabel = new System.Windows.Forms.Label();
            this.MaxAudible3DLoopInstancesNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.MaxAudible3DLoopInstancesLabel2 = new System.Windows.Forms.Label();
            this.MinVolumeLabel = new System.Windows.Forms.Label();
            this.MinVolumeNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.MinVolumeLabel2 = new System.Windows.Forms.Label();
            this.MaxVolumeLabel = new System.Windows.Forms.Label();
            this.MaxVolumeNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.MaxVolumeLabel2 = new System.Windows.Forms.Label();
            this.MinPitchLabel = new System.Windows.Forms.Label();
            this.MinPitchNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.MinPitchLabel2 = new System.Windows.Forms.Label();
            this.MaxPitchLabel = new System.Windows.Forms.Label();
            this.MaxPitchNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.MaxPitchLabel2 = new System.Windows.Forms.Label();
            this.SampleNamesListBox = new System.Windows.Forms.ListBox();
            this.SampleNamesListLabel = new System.Windows.Forms.Label();
            this.PreSampleNamesListBox = new System.Windows.Forms.ListBox();
            this.PreSampleNamesListLabel = new System.Windows.Forms.Label();
            this.PostSampleNamesListBox = new System.Windows.Forms.ListBox();
            this.PostSampleNamesListLabel = new System.Windows.Forms.Label();
            this.SFXEventNameLabel = new System.Windows.Forms.Label();
            this.MinLRPan2DLabel = new System.Windows.Forms.Label();
            this.MinLRPan2DNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.MinLRPan2DLabel2 = new System.Windows.Forms.Label();
            this.MaxLRPan2DLabel = new System.Windows.Forms.Label();
            this.MaxLRPan2DNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.MaxLRPan2DLabel2 = new System.Windows.Forms.Label();
            this.MinFBPan2DLabel = new System.Windows.Forms.Label();
            this.MinFBPan2DNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.MinFBPan2DLabel2 = new System.Windows.Forms.Label();
            this.MaxFBPan2DLabel = new System.Windows.Forms.Label();
            this.MaxFBPan2DNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.MaxFBPan2DLabel2 = new System.Windows.Forms.Label();
            this.MinPredelayLabel = new System.Windows.Forms.Label();
            this.MinPredelayNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.MinPredelayLabel2 = new System.Windows.Forms.Label();
            this.SFXEventGroupBox = new System.Windows.Forms.GroupBox();
            this.CooldownReplaySecondsLabel3 = new System.Windows.Forms.Label();
            this.CooldownReplaySecondsLabel2 = new System.Windows.Forms.Label();
            this.CooldownReplaySecondsNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.CooldownReplaySecondsLabel = new System.Windows.Forms.Label();
            this.PostSamplePreviewButton = new System.Windows.Forms.Button();
            this.PreSamplePreviewButton = new System.Windows.Forms.Button();
            this.SamplePreviewButton = new System.Windows.Forms.Button();
            this.PostSampleNameDownButton = new System.Windows.Forms.Button();
            this.PostSampleNameUpButton = new System.Windows.Forms.Button();
            this.PreSampleNameDownButton = new System.Windows.Forms.Button();
            this.PreSampleNameUpButton = new System.Windows.Forms.Button();
            this.SampleNameDownButton = new System.Windows.Forms.Button();
            this.SampleNameUpButton = new System.Windows.Forms.Button();
            this.TextIDDownButton = new System.Windows.Forms.Button();
            this.TextIDUpButton = new System.Windows.Forms.Button();
            this.AddTextIDTextBox = new System.Windows.Forms.TextBox();
            this.NewCopySFXEventButton = new System.Windows.Forms.Button();
            this.RenameThisSFXEventButton = new System.Windows.Forms.Button();
            this.DeleteThisSFXEventButton = new System.Windows.Forms.Button();
            this.PostSamplesNamesListRemoveButton = new System.Windows.Forms.Button();
            this.PostSamplesNamesListAddButton = new System.Windows.Forms.Button();
            this.PreSamplesNamesListRemoveButton = new System.Windows.Forms.Button();
            this.PreSamplesNamesListAddButton = new System.Windows.Forms.Button();
            this.LocalizedTextIDsRemoveButton = new System.Windows.Forms.Button();
            this.LocalizedTextIDsAddButton = new System.Windows.Forms.Button();
            this.SampleNamesListRemoveButton = new System.Windows.Forms.Button();
            this.SampleNamesListAddButton = new System.Windows.Forms.Button();
            this.PlayCountDurationSecondsNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.ChainedSFXEventNameLabel2 = new System.Windows.Forms.Label();
            this.OverlapTestNameLabel2 = new System.Windows.Forms.Label();
            this.AttachmentBoneNameLabel2 = new System.Windows.Forms.Label();
            this.ChainedSFXEventNameTextBox = new System.Windows.Forms.TextBox();
            this.ChainedSFXEventNameLabel = new System.Windows.Forms.Label();
            this.LocalizedTextIDsLabel = new System.Windows.Forms.Label();
            this.LocalizedTextIDsListBox = new System.Windows.Forms.ListBox();
            this.DynamicPitchFarValueLabel2 = new System.Windows.Forms.Label();
            this.DynamicPitchFarValueNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.DynamicPitchFarValueLabel = new System.Windows.Forms.Label();
            this.DynamicPitchCloseValueLabel2 = new System.Windows.Forms.Label();
            this.DynamicPitchCloseValueNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.DynamicPitchCloseValueLabel = new System.Windows.Forms.Label();
            this.DynamicPitchFarDistLabel2 = new System.Windows.Forms.Label();
            this.DynamicPitchFarDistNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.DynamicPitchFarDistLabel = new System.Windows.Forms.Label();
            this.DynamicPitchCloseDistLabel2 = new System.Windows.Forms.Label();
            this.DynamicPitchCloseDistNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.DynamicPitchCloseDistLabel = new System.Windows.Forms.Label();
            this.DefaultAllSettingsToPresetButton = new System.Windows.Forms.Button();
            this.ApplyDynamicDistancePitchShiftingCheckBox = new System.Windows.Forms.CheckBox();
            this.LowPassFilterMaxDistLabel2 = new System.Windows.Forms.Label();
            this.LowPassFilterMaxDistNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.LowPassFilterMaxDistLabel = new System.Windows.Forms.Label();
            this.LowPassFilterMinDistLabel2 = new System.Windows.Forms.Label();
            this.LowPassFilterMinDistNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.LowPassFilterMinDistLabel = new System.Windows.Forms.Label();
            this.IsLoopCheckBox = new System.Windows.Forms.CheckBox();
            this.OverlapTestNameTextBox = new System.Windows.Forms.TextBox();
            this.OverlapTestNameLabel = new System.Windows.Forms.Label();
            this.KillsPreviousObjectSFXCheckBox = new System.Windows.Forms.CheckBox();
            this.PlaySequentiallyGroupBox = new System.Windows.Forms.GroupBox();
            this.PlayRandomlyLabel = new System.Windows.Forms.Label();
            this.PlaySequentiallyLabel = new System.Windows.Forms.Label();
            this.PlayRandomlyRadioButton = new System.Windows.Forms.RadioButton();
            this.PlaySequentiallyRadioButton = new System.Windows.Forms.RadioButton();
            this.VolumeFallOffDistLabel2 = new System.Windows.Forms.Label();
            this.VolumeFallOffDistNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.VolumeFallOffDistLabel = new System.Windows.Forms.Label();
            this.VolumeSaturationDistLabel2 = new System.Windows.Forms.Label();
            this.VolumeSaturationDistNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.VolumeSaturationDistLabel = new System.Windows.Forms.Label();
            this.MaxPostdelayLabel2 = new System.Windows.Forms.Label();
            this.MaxPostdelayNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.MaxPostdelayLabel = new System.Windows.Forms.Label();
            this.MinPostdelayLabel2 = new System.Windows.Forms.Label();
            this.MinPostdelayNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.MinPostdelayLabel = new System.Windows.Forms.Label();
            this.MaxPredelayLabel2 = new System.Windows.Forms.Label();
            this.MaxPredelayNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.MaxPredelayLabel = new System.Windows.Forms.Label();
            this.SearchSFXEventsButton = new System.Windows.Forms.Button();
            this.SearchSFXEventsReverseButton = new System.Windows.Forms.Button();
            this.SFXEventsListLabel2 = new System.Windows.Forms.Label();
            this.ProjectXMLFileFolderTextBox = new System.Windows.Forms.TextBox();
            this.ProjectXMLFileFolderBrowserDialog = new System.Windows.Forms.FolderBrowserDialog();
            this.ProjectXMLFileFolderButton = new System.Windows.Forms.Button();
            this.ProjectAudioFileFolderBrowserDialog = new System.Windows.Forms.FolderBrowserDialog();
            this.ProjectAudioFileFolderButton = new System.Windows.Forms.Button();
            this.ProjectAudioFileFolderTextBox = new System.Windows.Forms.TextBox();
            this.SFXAssetFormatGroupBox = new System.Windows.Forms.GroupBox();
            this.WAVRadioButton = new System.Windows.Forms.RadioButton();
            this.MP3RadioButton = new System.Windows.Forms.RadioButton();
            this.BINKARadioButton = new System.Windows.Forms.RadioButton();
            this.OpenSampleFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.MainMenuStrip = new System.Windows.Forms.MenuStrip();
            this.FileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.OpenSFXEventsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.SaveSFXEventsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.NewPresetSFXEventToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.NewSFXEventToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.NewCopyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.ExitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.OpenSFXEventXMLFilesDialog = new System.Windows.Forms.OpenFileDialog();
            this.SaveSFXEventXMLFilesDialog = new System.Windows.Forms.SaveFileDialog();
            this.XMLBackupFolderButton = new System.Windows.Forms.Button();
            this.XMLBackupFolderTextBox = new System.Windows.Forms.TextBox();
            this.XMLBackupFolderBrowserDialog = new System.Windows.Forms.FolderBrowserDialog();
            this.QueueIfCantPlayCheckBox = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.PriorityNumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ProbabilityNumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PlayCountNumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LoopFadeInSecondsNumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LoopFadeOutSecondsNumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Max2DInstancesNumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Max3DNonLoopInstancesNumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.MaxAudible3DLoopInstancesNumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.MinVolumeNumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.MaxVolumeNumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.MinPitchNumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.MaxPitchNumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.MinLRPan2DNumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.MaxLRPan2DNumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.MinFBPan2DNumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.MaxFBPan2DNumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.MinPredelayNumericUpDown)).BeginInit();
            this.SFXEventGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.CooldownReplaySecondsNumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PlayCountDurationSecondsNumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DynamicPitchFarValueNumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DynamicPitchCloseValueNumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DynamicPitchFarDistNumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DynamicPitchCloseDistNumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LowPassFilterMaxDistNumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LowPassFilterMinDistNumericUpDown)).BeginInit();
            this.PlaySequentiallyGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.VolumeFallOffDistNumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.VolumeSaturationDistNumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.MaxPostdelayNumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.MinPostdelayNumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.MaxPredelayNumericUpDown)).BeginInit();
            this.SFXAssetFormatGroupBox.SuspendLayout();
            this.MainMenuStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // SFXEventsListBox
            // 
            this.SFXEventsListBox.FormattingEnabled = true;
            this.SFXEventsListBox.Location = new System.Drawing.Point(27, 58);
            this.SFXEventsListBox.Name = "SFXEventsListBox";
            this.SFXEventsListBox.Size = new System.Drawing.Size(315, 420);
            this.SFXEventsListBox.TabIndex = 1;
            this.SFXEventsListBox.SelectedIndexChanged += new System.EventHandler(this.SFXEventsListBox_SelectedIndexChanged);
            // 
            // SearchSFXEventsTextBox
            // 
            this.SearchSFXEventsTextBox.Location = new System.Drawing.Point(27, 513);
            this.SearchSFXEventsTextBox.Name = "SearchSFXEventsTextBox";
            this.SearchSFXEventsTextBox.Size = new System.Drawing.Size(179, 20);
            this.SearchSFXEventsTextBox.TabIndex = 3;
            this.SearchSFXEventsTextBox.TextChanged += new System.EventHandler(this.SearchTextBox_TextChanged);
            // 
            // SFXEventsListLabel
            // 
            this.SFXEventsListLabel.AutoSize = true;
            this.SFXEventsListLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.SFXEventsListLabel.Location = new System.Drawing.Point(24, 36);
            this.SFXEventsListLabel.Name = "SFXEventsListLabel";
            this.SFXEventsListLabel.Size = new System.Drawing.Size(69, 13);
            this.SFXEventsListLabel.TabIndex = 61;
            this.SFXEventsListLabel.Text = SFX_EVENTS_ELEMENT_NAME;
            // 
            // SearchSFXEventsLabel
            // 
            this.SearchSFXEventsLabel.AutoSize = true;
            this.SearchSFXEventsLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.SearchSFXEventsLabel.Location = new System.Drawing.Point(24, 494);
            this.SearchSFXEventsLabel.Name = "SearchSFXEventsLabel";
            this.SearchSFXEventsLabel.Size = new System.Drawing.Size(106, 13);
            this.SearchSFXEventsLabel.TabIndex = 62;
            this.SearchSFXEventsLabel.Text = "Search SFXEvents...";
            // 
            // Max2DInstancesLabel
            // 
            this.Max2DInstancesLabel.AutoSize = true;
            this.Max2DInstancesLabel.Location = new System.Drawing.Point(23, 114);
            this.Max2DInstancesLabel.Name = "Max2DInstancesLabel";
            this.Max2DInstancesLabel.Size = new System.Drawing.Size(96, 13);
            this.Max2DInstancesLabel.TabIndex = 34;
            this.Max2DInstancesLabel.Text = "2D: Max Instances";
            this.CommonToolTip.SetToolTip(this.Max2DInstancesLabel, "Only applied to 2D SFX logic - Max number of simultaneous playing events of this t" +
        "ype: -1 (infinite), 0 (none), or 1+, (1 = default)");
            // 
            // IsPresetCheckBox
            // 
            this.IsPresetCheckBox.AutoCheck = false;
            this.IsPresetCheckBox.AutoSize = true;
            this.IsPresetCheckBox.Location = new System.Drawing.Point(6, 56);
            this.IsPresetCheckBox.Name = "IsPresetCheckBox";
            this.IsPresetCheckBox.Size = new System.Drawing.Size(67, 17);
            this.IsPresetCheckBox.TabIndex = 0;
            this.IsPresetCheckBox.Text = "Is Preset";
            this.IsPresetCheckBox.UseVisualStyleBackColor = true;
            // 
            // SFXEventNameTextBox
            // 
            this.SFXEventNameTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.SFXEventNameTextBox.Location = new System.Drawing.Point(45, 14);
            this.SFXEventNameTextBox.Name = "SFXEventNameTextBox";
            this.SFXEventNameTextBox.Size = new System.Drawing.Size(384, 20);
            this.SFXEventNameTextBox.TabIndex = 1;
            // 
            // Is2DCheckBox
            // 
            this.Is2DCheckBox.AutoSize = true;
            this.Is2DCheckBox.Location = new System.Drawing.Point(6, 92);
            this.Is2DCheckBox.Name = "Is2DCheckBox";
            this.Is2DCheckBox.Size = new System.Drawing.Size(51, 17);
            this.Is2DCheckBox.TabIndex = 2;
            this.Is2DCheckBox.Text = "Is 2D";
            this.Is2DCheckBox.UseVisualStyleBackColor = true;
            this.Is2DCheckBox.CheckedChanged += new System.EventHandler(this.Is2DCheckBox_CheckedChanged);
            // 
            // Is3DCheckBox
            // 
            this.Is3DCheckBox.AutoSize = true;
            this.Is3DCheckBox.Location = new System.Drawing.Point(6, 238);
            this.Is3DCheckBox.Name = "Is3DCheckBox";
            this.Is3DCheckBox.Size = new System.Drawing.Size(51, 17);
            this.Is3DCheckBox.TabIndex = 3;
            this.Is3DCheckBox.Text = "Is 3D";
            this.Is3DCheckBox.UseVisualStyleBackColor = true;
            this.Is3DCheckBox.CheckedChanged += new System.EventHandler(this.Is3DCheckBox_CheckedChanged);
            // 
            // UsesPresetLabel
            // 
            this.UsesPresetLabel.AutoSize = true;
            this.UsesPresetLabel.Location = new System.Drawing.Point(79, 57);
            this.UsesPresetLabel.Name = "UsesPresetLabel";
            this.UsesPresetLabel.Size = new System.Drawing.Size(67, 13);
            this.UsesPresetLabel.TabIndex = 4;
            this.UsesPresetLabel.Text = "Uses Preset:";
            // 
            // UsesPresetComboBox
            // 
            this.UsesPresetComboBox.FormattingEnabled = true;
            this.UsesPresetComboBox.Location = new System.Drawing.Point(152, 52);
            this.UsesPresetComboBox.Name = "UsesPresetComboBox";
            this.UsesPresetComboBox.Size = new System.Drawing.Size(277, 21);
            this.UsesPresetComboBox.TabIndex = 5;
            this.UsesPresetComboBox.SelectedIndexChanged += new System.EventHandler(this.UsesPresetComboBox_SelectedIndexChanged);
            // 
            // IsGUICheckBox
            // 
            this.IsGUICheckBox.AutoSize = true;
            this.IsGUICheckBox.Location = new System.Drawing.Point(350, 92);
            this.IsGUICheckBox.Name = "IsGUICheckBox";
            this.IsGUICheckBox.Size = new System.Drawing.Size(56, 17);
            this.IsGUICheckBox.TabIndex = 6;
            this.IsGUICheckBox.Text = "Is GUI";
            this.IsGUICheckBox.UseVisualStyleBackColor = true;
            this.IsGUICheckBox.CheckedChanged += new System.EventHandler(this.IsGUICheckBox_CheckedChanged);
            // 
            // IsHUDVOCheckBox
            // 
            this.IsHUDVOCheckBox.AutoSize = true;
            this.IsHUDVOCheckBox.Location = new System.Drawing.Point(350, 115);
            this.IsHUDVOCheckBox.Name = "IsHUDVOCheckBox";
            this.IsHUDVOCheckBox.Size = new System.Drawing.Size(79, 17);
            this.IsHUDVOCheckBox.TabIndex = 7;
            this.IsHUDVOCheckBox.Text = "Is HUD VO";
            this.IsHUDVOCheckBox.UseVisualStyleBackColor = true;
            this.IsHUDVOCheckBox.CheckedChanged += new System.EventHandler(this.IsHUDVOCheckBox_CheckedChanged);
            // 
            // IsUnitResponseVOCheckBox
            // 
            this.IsUnitResponseVOCheckBox.AutoSize = true;
            this.IsUnitResponseVOCheckBox.Location = new System.Drawing.Point(350, 138);
            this.IsUnitResponseVOCheckBox.Name = "IsUnitResponseVOCheckBox";
            this.IsUnitResponseVOCheckBox.Size = new System.Drawing.Size(125, 17);
            this.IsUnitResponseVOCheckBox.TabIndex = 8;
            this.IsUnitResponseVOCheckBox.Text = "Is Unit Response VO";
            this.IsUnitResponseVOCheckBox.UseVisualStyleBackColor = true;
            this.IsUnitResponseVOCheckBox.CheckedChanged += new System.EventHandler(this.IsUnitResponseVOCheckBox_CheckedChanged);
            // 
            // IsAmbientVOCheckBox
            // 
            this.IsAmbientVOCheckBox.AutoSize = true;
            this.IsAmbientVOCheckBox.Location = new System.Drawing.Point(350, 161);
            this.IsAmbientVOCheckBox.Name = "IsAmbientVOCheckBox";
            this.IsAmbientVOCheckBox.Size = new System.Drawing.Size(93, 17);
            this.IsAmbientVOCheckBox.TabIndex = 9;
            this.IsAmbientVOCheckBox.Text = "Is Ambient VO";
            this.IsAmbientVOCheckBox.UseVisualStyleBackColor = true;
            this.IsAmbientVOCheckBox.CheckedChanged += new System.EventHandler(this.IsAmbientVOCheckBox_CheckedChanged);
            // 
            // IsLocalizedCheckBox
            // 
            this.IsLocalizedCheckBox.AutoSize = true;
            this.IsLocalizedCheckBox.Location = new System.Drawing.Point(350, 184);
            this.IsLocalizedCheckBox.Name = "IsLocalizedCheckBox";
            this.IsLocalizedCheckBox.Size = new System.Drawing.Size(82, 17);
            this.IsLocalizedCheckBox.TabIndex = 10;
            this.IsLocalizedCheckBox.Text = "Is Localized";
            this.IsLocalizedCheckBox.UseVisualStyleBackColor = true;
            this.IsLocalizedCheckBox.CheckedChanged += new System.EventHandler(this.IsLocalizedCheckBox_CheckedChanged);
            // 
            // PriorityLabel
            // 
            this.PriorityLabel.AutoSize = true;
            this.PriorityLabel.Location = new System.Drawing.Point(348, 480);
            this.PriorityLabel.Name = "PriorityLabel";
            this.PriorityLabel.Size = new System.Drawing.Size(38, 13);
            this.PriorityLabel.TabIndex = 11;
            this.PriorityLabel.Text = "Priority";
            // 
            // PriorityNumericUpDown
            // 
            this.PriorityNumericUpDown.Location = new System.Drawing.Point(406, 478);
            this.PriorityNumericUpDown.Maximum = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.PriorityNumericUpDown.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.PriorityNumericUpDown.Name = "PriorityNumericUpDown";
            this.PriorityNumericUpDown.Size = new System.Drawing.Size(46, 20);
            this.PriorityNumericUpDown.TabIndex = 12;
            this.PriorityNumericUpDown.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.PriorityNumericUpDown.Value = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.PriorityNumericUpDown.ValueChanged += new System.EventHandler(this.PriorityNumericUpDown_ValueChanged);
            // 
            // PriorityLabel2
            // 
            this.PriorityLabel2.AutoSize = true;
            this.PriorityLabel2.Location = new System.Drawing.Point(458, 480);
            this.PriorityLabel2.Name = "PriorityLabel2";
            this.PriorityLabel2.Size = new System.Drawing.Size(25, 13);
            this.PriorityLabel2.TabIndex = 13;
            this.PriorityLabel2.Text = "___";
            // 
            // ProbabilityLabel
            // 
            this.ProbabilityLabel.AutoSize = true;
            this.ProbabilityLabel.Location = new System.Drawing.Point(348, 506);
            this.ProbabilityLabel.Name = "ProbabilityLabel";
            this.ProbabilityLabel.Size = new System.Drawing.Size(55, 13);
            this.ProbabilityLabel.TabIndex = 14;
            this.ProbabilityLabel.Text = "Probability";
            // 
            // ProbabilityNumericUpDown
            // 
            this.ProbabilityNumericUpDown.DecimalPlaces = 2;
            this.ProbabilityNumericUpDown.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.ProbabilityNumericUpDown.Location = new System.Drawing.Point(406, 504);
            this.ProbabilityNumericUpDown.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            65536});
            this.ProbabilityNumericUpDown.Name = "ProbabilityNumericUpDown";
            this.ProbabilityNumericUpDown.Size = new System.Drawing.Size(46, 20);
            this.ProbabilityNumericUpDown.TabIndex = 15;
            this.ProbabilityNumericUpDown.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.ProbabilityNumericUpDown.Value = new decimal(new int[] {
            10,
            0,
            0,
            65536});
            this.ProbabilityNumericUpDown.ValueChanged += new System.EventHandler(this.ProbabilityNumericUpDown_ValueChanged);
            // 
            // ProbabilityLabel2
            // 
            this.ProbabilityLabel2.AutoSize = true;
            this.ProbabilityLabel2.Location = new System.Drawing.Point(458, 506);
            this.ProbabilityLabel2.Name = "ProbabilityLabel2";
            this.ProbabilityLabel2.Size = new System.Drawing.Size(25, 13);
            this.ProbabilityLabel2.TabIndex = 16;
            this.ProbabilityLabel2.Text = "___";
            // 
            // PlayCountLabel
            // 
            this.PlayCountLabel.AutoSize = true;
            this.PlayCountLabel.Location = new System.Drawing.Point(348, 532);
            this.PlayCountLabel.Name = "PlayCountLabel";
            this.PlayCountLabel.Size = new System.Drawing.Size(58, 13);
            this.PlayCountLabel.TabIndex = 17;
            this.PlayCountLabel.Text = "Play Count";
            // 
            // PlayCountNumericUpDown
            // 
            this.PlayCountNumericUpDown.Location = new System.Drawing.Point(406, 530);
            this.PlayCountNumericUpDown.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            -2147483648});
            this.PlayCountNumericUpDown.Name = "PlayCountNumericUpDown";
            this.PlayCountNumericUpDown.Size = new System.Drawing.Size(46, 20);
            this.PlayCountNumericUpDown.TabIndex = 18;
            this.PlayCountNumericUpDown.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.PlayCountNumericUpDown.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.PlayCountNumericUpDown.ValueChanged += new System.EventHandler(this.PlayCountNumericUpDown_ValueChanged);
            // 
            // PlayCountLabel2
            // 
            this.PlayCountLabel2.AutoSize = true;
            this.PlayCountLabel2.Location = new System.Drawing.Point(458, 532);
            this.PlayCountLabel2.Name = "PlayCountLabel2";
            this.PlayCountLabel2.Size = new System.Drawing.Size(25, 13);
            this.PlayCountLabel2.TabIndex = 19;
            this.PlayCountLabel2.Text = "___";
            // 
            // PlayCountDurationSecondsLabel
            // 
            this.PlayCountDurationSecondsLabel.AutoSize = true;
            this.PlayCountDurationSecondsLabel.Location = new System.Drawing.Point(348, 562);
            this.PlayCountDurationSecondsLabel.Name = "PlayCountDurationSecondsLabel";
            this.PlayCountDurationSecondsLabel.Size = new System.Drawing.Size(101, 13);
            this.PlayCountDurationSecondsLabel.TabIndex = 20;
            this.PlayCountDurationSecondsLabel.Text = "Play Count Duration";
            // 
            // PlayCountDurationSecondsLabel2
            // 
            this.PlayCountDurationSecondsLabel2.AutoSize = true;
            this.PlayCountDurationSecondsLabel2.Location = new System.Drawing.Point(515, 563);
            this.PlayCountDurationSecondsLabel2.Name = "PlayCountDurationSecondsLabel2";
            this.PlayCountDurationSecondsLabel2.Size = new System.Drawing.Size(49, 13);
            this.PlayCountDurationSecondsLabel2.TabIndex = 22;
            this.PlayCountDurationSecondsLabel2.Text = "Seconds";
            // 
            // PlayCountDurationSecondsLabel3
            // 
            this.PlayCountDurationSecondsLabel3.AutoSize = true;
            this.PlayCountDurationSecondsLabel3.Location = new System.Drawing.Point(560, 563);
            this.PlayCountDurationSecondsLabel3.Name = "PlayCountDurationSecondsLabel3";
            this.PlayCountDurationSecondsLabel3.Size = new System.Drawing.Size(25, 13);
            this.PlayCountDurationSecondsLabel3.TabIndex = 23;
            this.PlayCountDurationSecondsLabel3.Text = "___";
            // 
            // AttachmentBoneNameLabel
            // 
            this.AttachmentBoneNameLabel.AutoSize = true;
            this.AttachmentBoneNameLabel.Location = new System.Drawing.Point(348, 625);
            this.AttachmentBoneNameLabel.Name = "AttachmentBoneNameLabel";
            this.AttachmentBoneNameLabel.Size = new System.Drawing.Size(120, 13);
            this.AttachmentBoneNameLabel.TabIndex = 24;
            this.AttachmentBoneNameLabel.Text = "Attachment Bone Name";
            // 
            // AttachmentBoneNameTextBox
            // 
            this.AttachmentBoneNameTextBox.Location = new System.Drawing.Point(471, 622);
            this.AttachmentBoneNameTextBox.Name = "AttachmentBoneNameTextBox";
            this.AttachmentBoneNameTextBox.Size = new System.Drawing.Size(124, 20);
            this.AttachmentBoneNameTextBox.TabIndex = 25;
            this.AttachmentBoneNameTextBox.TextChanged += new System.EventHandler(this.AttachmentBoneNameTextBox_TextChanged);
            // 
            // LoopFadeInSecondsLabel
            // 
            this.LoopFadeInSecondsLabel.AutoSize = true;
            this.LoopFadeInSecondsLabel.Location = new System.Drawing.Point(22, 577);
            this.LoopFadeInSecondsLabel.Name = "LoopFadeInSecondsLabel";
            this.LoopFadeInSecondsLabel.Size = new System.Drawing.Size(70, 13);
            this.LoopFadeInSecondsLabel.TabIndex = 26;
            this.LoopFadeInSecondsLabel.Text = "Loop Fade In";
            // 
            // LoopFadeInSecondsNumericUpDown
            // 
            this.LoopFadeInSecondsNumericUpDown.DecimalPlaces = 2;
            this.LoopFadeInSecondsNumericUpDown.Increment = new decimal(new int[] {
            25,
            0,
            0,
            131072});
            this.LoopFadeInSecondsNumericUpDown.Location = new System.Drawing.Point(100, 575);
            this.LoopFadeInSecondsNumericUpDown.Maximum = new decimal(new int[] {
            9900,
            0,
            0,
            131072});
            this.LoopFadeInSecondsNumericUpDown.Name = "LoopFadeInSecondsNumericUpDown";
            this.LoopFadeInSecondsNumericUpDown.Size = new System.Drawing.Size(62, 20);
            this.LoopFadeInSecondsNumericUpDown.TabIndex = 27;
            this.LoopFadeInSecondsNumericUpDown.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.LoopFadeInSecondsNumericUpDown.ValueChanged += new System.EventHandler(this.LoopFadeInSecondsNumericUpDown_ValueChanged);
            // 
            // LoopFadeInSecondsLabel3
            // 
            this.LoopFadeInSecondsLabel3.AutoSize = true;
            this.LoopFadeInSecondsLabel3.Location = new System.Drawing.Point(212, 577);
            this.LoopFadeInSecondsLabel3.Name = "LoopFadeInSecondsLabel3";
            this.LoopFadeInSecondsLabel3.Size = new System.Drawing.Size(25, 13);
            this.LoopFadeInSecondsLabel3.TabIndex = 28;
            this.LoopFadeInSecondsLabel3.Text = "___";
            // 
            // LoopFadeInSecondsLabel2
            // 
            this.LoopFadeInSecondsLabel2.AutoSize = true;
            this.LoopFadeInSecondsLabel2.Location = new System.Drawing.Point(164, 577);
            this.LoopFadeInSecondsLabel2.Name = "LoopFadeInSecondsLabel2";
            this.LoopFadeInSecondsLabel2.Size = new System.Drawing.Size(49, 13);
            this.LoopFadeInSecondsLabel2.TabIndex = 29;
            this.LoopFadeInSecondsLabel2.Text = "Seconds";
            // 
            // LoopFadeOutSecondsLabel
            // 
            this.LoopFadeOutSecondsLabel.AutoSize = true;
            this.LoopFadeOutSecondsLabel.Location = new System.Drawing.Point(22, 604);
            this.LoopFadeOutSecondsLabel.Name = "LoopFadeOutSecondsLabel";
            this.LoopFadeOutSecondsLabel.Size = new System.Drawing.Size(78, 13);
            this.LoopFadeOutSecondsLabel.TabIndex = 30;
            this.LoopFadeOutSecondsLabel.Text = "Loop Fade Out";
            // 
            // LoopFadeOutSecondsNumericUpDown
            // 
            this.LoopFadeOutSecondsNumericUpDown.DecimalPlaces = 2;
            this.LoopFadeOutSecondsNumericUpDown.Increment = new decimal(new int[] {
            25,
            0,
            0,
            131072});
            this.LoopFadeOutSecondsNumericUpDown.Location = new System.Drawing.Point(100, 602);
            this.LoopFadeOutSecondsNumericUpDown.Maximum = new decimal(new int[] {
            9900,
            0,
            0,
            131072});
            this.LoopFadeOutSecondsNumericUpDown.Name = "LoopFadeOutSecondsNumericUpDown";
            this.LoopFadeOutSecondsNumericUpDown.Size = new System.Drawing.Size(62, 20);
            this.LoopFadeOutSecondsNumericUpDown.TabIndex = 31;
            this.LoopFadeOutSecondsNumericUpDown.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.LoopFadeOutSecondsNumericUpDown.ValueChanged += new System.EventHandler(this.LoopFadeOutSecondsNumericUpDown_ValueChanged);
            // 
            // LoopFadeOutSecondsLabel3
            // 
            this.LoopFadeOutSecondsLabel3.AutoSize = true;
            this.LoopFadeOutSecondsLabel3.Location = new System.Drawing.Point(212, 604);
            this.LoopFadeOutSecondsLabel3.Name = "LoopFadeOutSecondsLabel3";
            this.LoopFadeOutSecondsLabel3.Size = new System.Drawing.Size(25, 13);
            this.LoopFadeOutSecondsLabel3.TabIndex = 32;
            this.LoopFadeOutSecondsLabel3.Text = "___";
            // 
            // LoopFadeOutSecondsLabel2
            // 
            this.LoopFadeOutSecondsLabel2.AutoSize = true;
            this.LoopFadeOutSecondsLabel2.Location = new System.Drawing.Point(164, 604);
            this.LoopFadeOutSecondsLabel2.Name = "LoopFadeOutSecondsLabel2";
            this.LoopFadeOutSecondsLabel2.Size = new System.Drawing.Size(49, 13);
            this.LoopFadeOutSecondsLabel2.TabIndex = 33;
            this.LoopFadeOutSecondsLabel2.Text = "Seconds";
            // 
            // Max2DInstancesNumericUpDown
            // 
            this.Max2DInstancesNumericUpDown.Location = new System.Drawing.Point(122, 112);
            this.Max2DInstancesNumericUpDown.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            -2147483648});
            this.Max2DInstancesNumericUpDown.Name = "Max2DInstancesNumericUpDown";
            this.Max2DInstancesNumericUpDown.Size = new System.Drawing.Size(46, 20);
            this.Max2DInstancesNumericUpDown.TabIndex = 35;
            this.Max2DInstancesNumericUpDown.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.Max2DInstancesNumericUpDown.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.Max2DInstancesNumericUpDown.ValueChanged += new System.EventHandler(this.Max2DInstancesNumericUpDown_ValueChanged);
            // 
            // Max2DInstancesLabel2
            // 
            this.Max2DInstancesLabel2.AutoSize = true;
            this.Max2DInstancesLabel2.Location = new System.Drawing.Point(174, 114);
            this.Max2DInstancesLabel2.Name = "Max2DInstancesLabel2";
            this.Max2DInstancesLabel2.Size = new System.Drawing.Size(25, 13);
            this.Max2DInstancesLabel2.TabIndex = 36;
            this.Max2DInstancesLabel2.Text = "___";
            // 
            // Max3DNonLoopInstancesLabel
            // 
            this.Max3DNonLoopInstancesLabel.AutoSize = true;
            this.Max3DNonLoopInstancesLabel.Location = new System.Drawing.Point(22, 260);
            this.Max3DNonLoopInstancesLabel.Name = "Max3DNonLoopInstancesLabel";
            this.Max3DNonLoopInstancesLabel.Size = new System.Drawing.Size(146, 13);
            this.Max3DNonLoopInstancesLabel.TabIndex = 37;
            this.Max3DNonLoopInstancesLabel.Text = "3D: Max Non-Loop Instances";
            // 
            // Max3DNonLoopInstancesNumericUpDown
            // 
            this.Max3DNonLoopInstancesNumericUpDown.Location = new System.Drawing.Point(183, 258);
            this.Max3DNonLoopInstancesNumericUpDown.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            -2147483648});
            this.Max3DNonLoopInstancesNumericUpDown.Name = "Max3DNonLoopInstancesNumericUpDown";
            this.Max3DNonLoopInstancesNumericUpDown.Size = new System.Drawing.Size(46, 20);
            this.Max3DNonLoopInstancesNumericUpDown.TabIndex = 38;
            this.Max3DNonLoopInstancesNumericUpDown.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.Max3DNonLoopInstancesNumericUpDown.Value = new decimal(new int[] {
            1,
            0,
            0,
            -2147483648});
            this.Max3DNonLoopInstancesNumericUpDown.ValueChanged += new System.EventHandler(this.Max3DNonLoopInstancesNumericUpDown_ValueChanged);
            // 
            // Max3DNonLoopInstancesLabel2
            // 
            this.Max3DNonLoopInstancesLabel2.AutoSize = true;
            this.Max3DNonLoopInstancesLabel2.Location = new System.Drawing.Point(235, 260);
            this.Max3DNonLoopInstancesLabel2.Name = "Max3DNonLoopInstancesLabel2";
            this.Max3DNonLoopInstancesLabel2.Size = new System.Drawing.Size(25, 13);
            this.Max3DNonLoopInstancesLabel2.TabIndex = 39;
            this.Max3DNonLoopInstancesLabel2.Text = "___";
            // 
            // MaxAudible3DLoopInstancesLabel
            // 
            this.MaxAudible3DLoopInstancesLabel.AutoSize = true;
            this.MaxAudible3DLoopInstancesLabel.Location = new System.Drawing.Point(22, 285);
            this.MaxAudible3DLoopInstancesLabel.Name = "MaxAudible3DLoopInstancesLabel";
            this.MaxAudible3DLoopInstancesLabel.Size = new System.Drawing.Size(123, 13);
            this.MaxAudible3DLoopInstancesLabel.TabIndex = 40;
            this.MaxAudible3DLoopInstancesLabel.Text = "3D: Max Loop Instances";
            // 
            // MaxAudible3DLoopInstancesNumericUpDown
            // 
            this.MaxAudible3DLoopInstancesNumericUpDown.Location = new System.Drawing.Point(183, 283);
            this.MaxAudible3DLoopInstancesNumericUpDown.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            -2147483648});
            this.MaxAudible3DLoopInstancesNumericUpDown.Name = "MaxAudible3DLoopInstancesNumericUpDown";
            this.MaxAudible3DLoopInstancesNumericUpDown.Size = new System.Drawing.Size(46, 20);
            this.MaxAudible3DLoopInstancesNumericUpDown.TabIndex = 41;
            this.MaxAudible3DLoopInstancesNumericUpDown.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.MaxAudible3DLoopInstancesNumericUpDown.Value = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.MaxAudible3DLoopInstancesNumericUpDown.ValueChanged += new System.EventHandler(this.MaxAudible3DLoopInstancesNumericUpDown_ValueChanged);
            // 
            // MaxAudible3DLoopInstancesLabel2
            // 
            this.MaxAudible3DLoopInstancesLabel2.AutoSize = true;
            this.MaxAudible3DLoopInstancesLabel2.Location = new System.Drawing.Point(235, 285);
            this.MaxAudible3DLoopInstancesLabel2.Name = "MaxAudible3DLoopInstancesLabel2";
            this.MaxAudible3DLoopInstancesLabel2.Size = new System.Drawing.Size(25, 13);
            this.MaxAudible3DLoopInstancesLabel2.TabIndex = 42;
            this.MaxAudible3DLoopInstancesLabel2.Text = "___";
            // 
            // MinVolumeLabel
            // 
            this.MinVolumeLabel.AutoSize = true;
            this.MinVolumeLabel.Location = new System.Drawing.Point(347, 258);
            this.MinVolumeLabel.Name = "MinVolumeLabel";
            this.MinVolumeLabel.Size = new System.Drawing.Size(62, 13);
            this.MinVolumeLabel.TabIndex = 43;
            this.MinVolumeLabel.Text = "Min Volume";
            // 
            // MinVolumeNumericUpDown
            // 
            this.MinVolumeNumericUpDown.Location = new System.Drawing.Point(423, 256);
            this.MinVolumeNumericUpDown.Name = "MinVolumeNumericUpDown";
            this.MinVolumeNumericUpDown.Size = new System.Drawing.Size(46, 20);
            this.MinVolumeNumericUpDown.TabIndex = 44;
            this.MinVolumeNumericUpDown.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.MinVolumeNumericUpDown.Value = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.MinVolumeNumericUpDown.ValueChanged += new System.EventHandler(this.MinVolumeNumericUpDown_ValueChanged);
            // 
            // MinVolumeLabel2
            // 
            this.MinVolumeLabel2.AutoSize = true;
            this.MinVolumeLabel2.Location = new System.Drawing.Point(475, 258);
            this.MinVolumeLabel2.Name = "MinVolumeLabel2";
            this.MinVolumeLabel2.Size = new System.Drawing.Size(25, 13);
            this.MinVolumeLabel2.TabIndex = 45;
            this.MinVolumeLabel2.Text = "___";
            // 
            // MaxVolumeLabel
            // 
            this.MaxVolumeLabel.AutoSize = true;
            this.MaxVolumeLabel.Location = new System.Drawing.Point(347, 284);
            this.MaxVolumeLabel.Name = "MaxVolumeLabel";
            this.MaxVolumeLabel.Size = new System.Drawing.Size(65, 13);
            this.MaxVolumeLabel.TabIndex = 46;
            this.MaxVolumeLabel.Text = "Max Volume";
            // 
            // MaxVolumeNumericUpDown
            // 
            this.MaxVolumeNumericUpDown.Location = new System.Drawing.Point(423, 282);
            this.MaxVolumeNumericUpDown.Name = "MaxVolumeNumericUpDown";
            this.MaxVolumeNumericUpDown.Size = new System.Drawing.Size(46, 20);
            this.MaxVolumeNumericUpDown.TabIndex = 47;
            this.MaxVolumeNumericUpDown.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.MaxVolumeNumericUpDown.Value = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.MaxVolumeNumericUpDown.ValueChanged += new System.EventHandler(this.MaxVolumeNumericUpDown_ValueChanged);
            // 
            // MaxVolumeLabel2
            // 
            this.MaxVolumeLabel2.AutoSize = true;
            this.MaxVolumeLabel2.Location = new System.Drawing.Point(475, 284);
            this.MaxVolumeLabel2.Name = "MaxVolumeLabel2";
            this.MaxVolumeLabel2.Size = new System.Drawing.Size(25, 13);
            this.MaxVolumeLabel2.TabIndex = 48;
            this.MaxVolumeLabel2.Text = "___";
            // 
            // MinPitchLabel
            // 
            this.MinPitchLabel.AutoSize = true;
            this.MinPitchLabel.Location = new System.Drawing.Point(347, 310);
            this.MinPitchLabel.Name = "MinPitchLabel";
            this.MinPitchLabel.Size = new System.Drawing.Size(51, 13);
            this.MinPitchLabel.TabIndex = 49;
            this.MinPitchLabel.Text = "Min Pitch";
            // 
            // MinPitchNumericUpDown
            // 
            this.MinPitchNumericUpDown.Location = new System.Drawing.Point(423, 308);
            this.MinPitchNumericUpDown.Maximum = new decimal(new int[] {
            200,
            0,
            0,
            0});
            this.MinPitchNumericUpDown.Minimum = new decimal(new int[] {
            50,
            0,
            0,
            0});
            this.MinPitchNumericUpDown.Name = "MinPitchNumericUpDown";
            this.MinPitchNumericUpDown.Size = new System.Drawing.Size(46, 20);
            this.MinPitchNumericUpDown.TabIndex = 50;
            this.MinPitchNumericUpDown.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.MinPitchNumericUpDown.Value = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.MinPitchNumericUpDown.ValueChanged += new System.EventHandler(this.MinPitchNumericUpDown_ValueChanged);
            // 
            // MinPitchLabel2
            // 
            this.MinPitchLabel2.AutoSize = true;
            this.MinPitchLabel2.Location = new System.Drawing.Point(475, 310);
            this.MinPitchLabel2.Name = "MinPitchLabel2";
            this.MinPitchLabel2.Size = new System.Drawing.Size(25, 13);
            this.MinPitchLabel2.TabIndex = 51;
            this.MinPitchLabel2.Text = "___";
            // 
            // MaxPitchLabel
            // 
            this.MaxPitchLabel.AutoSize = true;
            this.MaxPitchLabel.Location = new System.Drawing.Point(348, 336);
            this.MaxPitchLabel.Name = "MaxPitchLabel";
            this.MaxPitchLabel.Size = new System.Drawing.Size(54, 13);
            this.MaxPitchLabel.TabIndex = 52;
            this.MaxPitchLabel.Text = "Max Pitch";
            // 
            // MaxPitchNumericUpDown
            // 
            this.MaxPitchNumericUpDown.Location = new System.Drawing.Point(423, 334);
            this.MaxPitchNumericUpDown.Maximum = new decimal(new int[] {
            200,
            0,
            0,
            0});
            this.MaxPitchNumericUpDown.Minimum = new decimal(new int[] {
            50,
            0,
            0,
            0});
            this.MaxPitchNumericUpDown.Name = "MaxPitchNumericUpDown";
            this.MaxPitchNumericUpDown.Size = new System.Drawing.Size(46, 20);
            this.MaxPitchNumericUpDown.TabIndex = 53;
            this.MaxPitchNumericUpDown.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.MaxPitchNumericUpDown.Value = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.MaxPitchNumericUpDown.ValueChanged += new System.EventHandler(this.MaxPitchNumericUpDown_ValueChanged);
            // 
            // MaxPitchLabel2
            // 
            this.MaxPitchLabel2.AutoSize = true;
            this.MaxPitchLabel2.Location = new System.Drawing.Point(475, 336);
            this.MaxPitchLabel2.Name = "MaxPitchLabel2";
            this.MaxPitchLabel2.Size = new System.Drawing.Size(25, 13);
            this.MaxPitchLabel2.TabIndex = 54;
            this.MaxPitchLabel2.Text = "___";
            // 
            // SampleNamesListBox
            // 
            this.SampleNamesListBox.ForeColor = System.Drawing.Color.Blue;
            this.SampleNamesListBox.FormattingEnabled = true;
            this.SampleNamesListBox.Location = new System.Drawing.Point(609, 222);
            this.SampleNamesListBox.Name = "SampleNamesListBox";
            this.SampleNamesListBox.Size = new System.Drawing.Size(340, 69);
            this.SampleNamesListBox.TabIndex = 55;
            this.SampleNamesListBox.DoubleClick += new System.EventHandler(this.SampleNamesListBox_DoubleClicked);
            // 
            // SampleNamesListLabel
            // 
            this.SampleNamesListLabel.AutoSize = true;
            this.SampleNamesListLabel.Location = new System.Drawing.Point(606, 205);
            this.SampleNamesListLabel.Name = "SampleNamesListLabel";
            this.SampleNamesListLabel.Size = new System.Drawing.Size(47, 13);
            this.SampleNamesListLabel.TabIndex = 56;
            this.SampleNamesListLabel.Text = "Samples";
            // 
            // PreSampleNamesListBox
            // 
            this.PreSampleNamesListBox.ForeColor = System.Drawing.Color.Blue;
            this.PreSampleNamesListBox.FormattingEnabled = true;
            this.PreSampleNamesListBox.Location = new System.Drawing.Point(609, 322);
            this.PreSampleNamesListBox.Name = "PreSampleNamesListBox";
            this.PreSampleNamesListBox.Size = new System.Drawing.Size(340, 69);
            this.PreSampleNamesListBox.TabIndex = 57;
            this.PreSampleNamesListBox.DoubleClick += new System.EventHandler(this.PreSampleNamesListBox_DoubleClicked);
            // 
            // PreSampleNamesListLabel
            // 
            this.PreSampleNamesListLabel.AutoSize = true;
            this.PreSampleNamesListLabel.Location = new System.Drawing.Point(606, 305);
            this.PreSampleNamesListLabel.Name = "PreSampleNamesListLabel";
            this.PreSampleNamesListLabel.Size = new System.Drawing.Size(66, 13);
            this.PreSampleNamesListLabel.TabIndex = 58;
            this.PreSampleNamesListLabel.Text = "Pre Samples";
            // 
            // PostSampleNamesListBox
            // 
            this.PostSampleNamesListBox.ForeColor = System.Drawing.Color.Blue;
            this.PostSampleNamesListBox.FormattingEnabled = true;
            this.PostSampleNamesListBox.Location = new System.Drawing.Point(609, 422);
            this.PostSampleNamesListBox.Name = "PostSampleNamesListBox";
            this.PostSampleNamesListBox.Size = new System.Drawing.Size(340, 69);
            this.PostSampleNamesListBox.TabIndex = 59;
            this.PostSampleNamesListBox.DoubleClick += new System.EventHandler(this.PostSampleNamesListBox_DoubleClicked);
            // 
            // PostSampleNamesListLabel
            // 
            this.PostSampleNamesListLabel.AutoSize = true;
            this.PostSampleNamesListLabel.Location = new System.Drawing.Point(606, 405);
            this.PostSampleNamesListLabel.Name = "PostSampleNamesListLabel";
            this.PostSampleNamesListLabel.Size = new System.Drawing.Size(71, 13);
            this.PostSampleNamesListLabel.TabIndex = 60;
            this.PostSampleNamesListLabel.Text = "Post Samples";
            // 
            // SFXEventNameLabel
            // 
            this.SFXEventNameLabel.AutoSize = true;
            this.SFXEventNameLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.SFXEventNameLabel.Location = new System.Drawing.Point(6, 17);
            this.SFXEventNameLabel.Name = "SFXEventNameLabel";
            this.SFXEventNameLabel.Size = new System.Drawing.Size(35, 13);
            this.SFXEventNameLabel.TabIndex = 62;
            this.SFXEventNameLabel.Text = "Name";
            // 
            // MinLRPan2DLabel
            // 
            this.MinLRPan2DLabel.AutoSize = true;
            this.MinLRPan2DLabel.Location = new System.Drawing.Point(23, 138);
            this.MinLRPan2DLabel.Name = "MinLRPan2DLabel";
            this.MinLRPan2DLabel.Size = new System.Drawing.Size(86, 13);
            this.MinLRPan2DLabel.TabIndex = 63;
            this.MinLRPan2DLabel.Text = "2D: Min L-R Pan";
            this.MinLRPan2DLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // MinLRPan2DNumericUpDown
            // 
            this.MinLRPan2DNumericUpDown.Location = new System.Drawing.Point(122, 136);
            this.MinLRPan2DNumericUpDown.Name = "MinLRPan2DNumericUpDown";
            this.MinLRPan2DNumericUpDown.Size = new System.Drawing.Size(46, 20);
            this.MinLRPan2DNumericUpDown.TabIndex = 64;
            this.MinLRPan2DNumericUpDown.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.MinLRPan2DNumericUpDown.Value = new decimal(new int[] {
            50,
            0,
            0,
            0});
            this.MinLRPan2DNumericUpDown.ValueChanged += new System.EventHandler(this.MinLRPan2DNumericUpDown_ValueChanged);
            // 
            // MinLRPan2DLabel2
            // 
            this.MinLRPan2DLabel2.AutoSize = true;
            this.MinLRPan2DLabel2.Location = new System.Drawing.Point(174, 138);
            this.MinLRPan2DLabel2.Name = "MinLRPan2DLabel2";
            this.MinLRPan2DLabel2.Size = new System.Drawing.Size(25, 13);
            this.MinLRPan2DLabel2.TabIndex = 65;
            this.MinLRPan2DLabel2.Text = "___";
            // 
            // MaxLRPan2DLabel
            // 
            this.MaxLRPan2DLabel.AutoSize = true;
            this.MaxLRPan2DLabel.Location = new System.Drawing.Point(23, 161);
            this.MaxLRPan2DLabel.Name = "MaxLRPan2DLabel";
            this.MaxLRPan2DLabel.Size = new System.Drawing.Size(89, 13);
            this.MaxLRPan2DLabel.TabIndex = 66;
            this.MaxLRPan2DLabel.Text = "2D: Max L-R Pan";
            this.MaxLRPan2DLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // MaxLRPan2DNumericUpDown
            // 
            this.MaxLRPan2DNumericUpDown.Location = new System.Drawing.Point(122, 159);
            this.MaxLRPan2DNumericUpDown.Name = "MaxLRPan2DNumericUpDown";
            this.MaxLRPan2DNumericUpDown.Size = new System.Drawing.Size(46, 20);
            this.MaxLRPan2DNumericUpDown.TabIndex = 67;
            this.MaxLRPan2DNumericUpDown.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.MaxLRPan2DNumericUpDown.Value = new decimal(new int[] {
            50,
            0,
            0,
            0});
            this.MaxLRPan2DNumericUpDown.ValueChanged += new System.EventHandler(this.MaxLRPan2DNumericUpDown_ValueChanged);
            // 
            // MaxLRPan2DLabel2
            // 
            this.MaxLRPan2DLabel2.AutoSize = true;
            this.MaxLRPan2DLabel2.Location = new System.Drawing.Point(174, 161);
            this.MaxLRPan2DLabel2.Name = "MaxLRPan2DLabel2";
            this.MaxLRPan2DLabel2.Size = new System.Drawing.Size(25, 13);
            this.MaxLRPan2DLabel2.TabIndex = 68;
            this.MaxLRPan2DLabel2.Text = "___";
            // 
            // MinFBPan2DLabel
            // 
            this.MinFBPan2DLabel.AutoSize = true;
            this.MinFBPan2DLabel.Location = new System.Drawing.Point(23, 185);
            this.MinFBPan2DLabel.Name = "MinFBPan2DLabel";
            this.MinFBPan2DLabel.Size = new System.Drawing.Size(85, 13);
            this.MinFBPan2DLabel.TabIndex = 69;
            this.MinFBPan2DLabel.Text = "2D: Min F-B Pan";
            this.MinFBPan2DLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // MinFBPan2DNumericUpDown
            // 
            this.MinFBPan2DNumericUpDown.Location = new System.Drawing.Point(122, 183);
            this.MinFBPan2DNumericUpDown.Name = "MinFBPan2DNumericUpDown";
            this.MinFBPan2DNumericUpDown.Size = new System.Drawing.Size(46, 20);
            this.MinFBPan2DNumericUpDown.TabIndex = 70;
            this.MinFBPan2DNumericUpDown.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.MinFBPan2DNumericUpDown.Value = new decimal(new int[] {
            50,
            0,
            0,
            0});
            this.MinFBPan2DNumericUpDown.ValueChanged += new System.EventHandler(this.MinFBPan2DNumericUpDown_ValueChanged);
            // 
            // MinFBPan2DLabel2
            // 
            this.MinFBPan2DLabel2.AutoSize = true;
            this.MinFBPan2DLabel2.Location = new System.Drawing.Point(174, 185);
            this.MinFBPan2DLabel2.Name = "MinFBPan2DLabel2";
            this.MinFBPan2DLabel2.Size = new System.Drawing.Size(25, 13);
            this.MinFBPan2DLabel2.TabIndex = 71;
            this.MinFBPan2DLabel2.Text = "___";
            // 
            // MaxFBPan2DLabel
            // 
            this.MaxFBPan2DLabel.AutoSize = true;
            this.MaxFBPan2DLabel.Location = new System.Drawing.Point(23, 208);
            this.MaxFBPan2DLabel.Name = "MaxFBPan2DLabel";
            this.MaxFBPan2DLabel.Size = new System.Drawing.Size(88, 13);
            this.MaxFBPan2DLabel.TabIndex = 72;
            this.MaxFBPan2DLabel.Text = "2D: Max F-B Pan";
            this.MaxFBPan2DLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // MaxFBPan2DNumericUpDown
            // 
            this.MaxFBPan2DNumericUpDown.Location = new System.Drawing.Point(122, 206);
            this.MaxFBPan2DNumericUpDown.Name = "MaxFBPan2DNumericUpDown";
            this.MaxFBPan2DNumericUpDown.Size = new System.Drawing.Size(46, 20);
            this.MaxFBPan2DNumericUpDown.TabIndex = 73;
            this.MaxFBPan2DNumericUpDown.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.MaxFBPan2DNumericUpDown.Value = new decimal(new int[] {
            50,
            0,
            0,
            0});
            this.MaxFBPan2DNumericUpDown.ValueChanged += new System.EventHandler(this.MaxFBPan2DNumericUpDown_ValueChanged);
            // 
            // MaxFBPan2DLabel2
            // 
            this.MaxFBPan2DLabel2.AutoSize = true;
            this.MaxFBPan2DLabel2.Location = new System.Drawing.Point(174, 208);
            this.MaxFBPan2DLabel2.Name = "MaxFBPan2DLabel2";
            this.MaxFBPan2DLabel2.Size = new System.Drawing.Size(25, 13);
            this.MaxFBPan2DLabel2.TabIndex = 74;
            this.MaxFBPan2DLabel2.Text = "___";
            // 
            // MinPredelayLabel
            // 
            this.MinPredelayLabel.AutoSize = true;
            this.MinPredelayLabel.Location = new System.Drawing.Point(348, 361);
            this.MinPredelayLabel.Name = "MinPredelayLabel";
            this.MinPredelayLabel.Size = new System.Drawing.Size(68, 13);
            this.MinPredelayLabel.TabIndex = 75;
            this.MinPredelayLabel.Text = "Min Predelay";
            // 
            // MinPredelayNumericUpDown
            // 
            this.MinPredelayNumericUpDown.Increment = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.MinPredelayNumericUpDown.Location = new System.Drawing.Point(423, 359);
            this.MinPredelayNumericUpDown.Maximum = new decimal(new int[] {
            9999,
            0,
            0,
            0});
            this.MinPredelayNumericUpDown.Name = "MinPredelayNumericUpDown";
            this.MinPredelayNumericUpDown.Size = new System.Drawing.Size(46, 20);
            this.MinPredelayNumericUpDown.TabIndex = 76;
            this.MinPredelayNumericUpDown.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.MinPredelayNumericUpDown.ValueChanged += new System.EventHandler(this.MinPredelayNumericUpDown_ValueChanged);
            // 
            // MinPredelayLabel2
            // 
            this.MinPredelayLabel2.AutoSize = true;
            this.MinPredelayLabel2.Location = new System.Drawing.Point(475, 361);
            this.MinPredelayLabel2.Name = "MinPredelayLabel2";
            this.MinPredelayLabel2.Size = new System.Drawing.Size(25, 13);
            this.MinPredelayLabel2.TabIndex = 77;
            this.MinPredelayLabel2.Text = "___";
            // 
            // SFXEventGroupBox
            // 
            this.SFXEventGroupBox.Controls.Add(this.QueueIfCantPlayCheckBox);
            this.SFXEventGroupBox.Controls.Add(this.CooldownReplaySecondsLabel3);
            this.SFXEventGroupBox.Controls.Add(this.CooldownReplaySecondsLabel2);
            this.SFXEventGroupBox.Controls.Add(this.CooldownReplaySecondsNumericUpDown);
            this.SFXEventGroupBox.Controls.Add(this.CooldownReplaySecondsLabel);
            this.SFXEventGroupBox.Controls.Add(this.PostSamplePreviewButton);
            this.SFXEventGroupBox.Controls.Add(this.PreSamplePreviewButton);
            this.SFXEventGroupBox.Controls.Add(this.SamplePreviewButton);
            this.SFXEventGroupBox.Controls.Add(this.PostSampleNameDownButton);
            this.SFXEventGroupBox.Controls.Add(this.PostSampleNameUpButton);
            this.SFXEventGroupBox.Controls.Add(this.PreSampleNameDownButton);
            this.SFXEventGroupBox.Controls.Add(this.PreSampleNameUpButton);
            this.SFXEventGroupBox.Controls.Add(this.SampleNameDownButton);
            this.SFXEventGroupBox.Controls.Add(this.SampleNameUpButton);
            this.SFXEventGroupBox.Controls.Add(this.TextIDDownButton);
            this.SFXEventGroupBox.Controls.Add(this.TextIDUpButton);
            this.SFXEventGroupBox.Controls.Add(this.AddTextIDTextBox);
            this.SFXEventGroupBox.Controls.Add(this.NewCopySFXEventButton);
            this.SFXEventGroupBox.Controls.Add(this.RenameThisSFXEventButton);
            this.SFXEventGroupBox.Controls.Add(this.DeleteThisSFXEventButton);
            this.SFXEventGroupBox.Controls.Add(this.PostSamplesNamesListRemoveButton);
            this.SFXEventGroupBox.Controls.Add(this.PostSamplesNamesListAddButton);
            this.SFXEventGroupBox.Controls.Add(this.PreSamplesNamesListRemoveButton);
            this.SFXEventGroupBox.Controls.Add(this.PreSamplesNamesListAddButton);
            this.SFXEventGroupBox.Controls.Add(this.LocalizedTextIDsRemoveButton);
            this.SFXEventGroupBox.Controls.Add(this.LocalizedTextIDsAddButton);
            this.SFXEventGroupBox.Controls.Add(this.SampleNamesListRemoveButton);
            this.SFXEventGroupBox.Controls.Add(this.SampleNamesListAddButton);
            this.SFXEventGroupBox.Controls.Add(this.PlayCountDurationSecondsNumericUpDown);
            this.SFXEventGroupBox.Controls.Add(this.ChainedSFXEventNameLabel2);
            this.SFXEventGroupBox.Controls.Add(this.OverlapTestNameLabel2);
            this.SFXEventGroupBox.Controls.Add(this.AttachmentBoneNameLabel2);
            this.SFXEventGroupBox.Controls.Add(this.ChainedSFXEventNameTextBox);
            this.SFXEventGroupBox.Controls.Add(this.ChainedSFXEventNameLabel);
            this.SFXEventGroupBox.Controls.Add(this.LocalizedTextIDsLabel);
            this.SFXEventGroupBox.Controls.Add(this.LocalizedTextIDsListBox);
            this.SFXEventGroupBox.Controls.Add(this.DynamicPitchFarValueLabel2);
            this.SFXEventGroupBox.Controls.Add(this.DynamicPitchFarValueNumericUpDown);
            this.SFXEventGroupBox.Controls.Add(this.DynamicPitchFarValueLabel);
            this.SFXEventGroupBox.Controls.Add(this.DynamicPitchCloseValueLabel2);
            this.SFXEventGroupBox.Controls.Add(this.DynamicPitchCloseValueNumericUpDown);
            this.SFXEventGroupBox.Controls.Add(this.DynamicPitchCloseValueLabel);
            this.SFXEventGroupBox.Controls.Add(this.DynamicPitchFarDistLabel2);
            this.SFXEventGroupBox.Controls.Add(this.DynamicPitchFarDistNumericUpDown);
            this.SFXEventGroupBox.Controls.Add(this.DynamicPitchFarDistLabel);
            this.SFXEventGroupBox.Controls.Add(this.DynamicPitchCloseDistLabel2);
            this.SFXEventGroupBox.Controls.Add(this.DynamicPitchCloseDistNumericUpDown);
            this.SFXEventGroupBox.Controls.Add(this.DynamicPitchCloseDistLabel);
            this.SFXEventGroupBox.Controls.Add(this.DefaultAllSettingsToPresetButton);
            this.SFXEventGroupBox.Controls.Add(this.ApplyDynamicDistancePitchShiftingCheckBox);
            this.SFXEventGroupBox.Controls.Add(this.LowPassFilterMaxDistLabel2);
            this.SFXEventGroupBox.Controls.Add(this.LowPassFilterMaxDistNumericUpDown);
            this.SFXEventGroupBox.Controls.Add(this.LowPassFilterMaxDistLabel);
            this.SFXEventGroupBox.Controls.Add(this.LowPassFilterMinDistLabel2);
            this.SFXEventGroupBox.Controls.Add(this.LowPassFilterMinDistNumericUpDown);
            this.SFXEventGroupBox.Controls.Add(this.LowPassFilterMinDistLabel);
            this.SFXEventGroupBox.Controls.Add(this.IsLoopCheckBox);
            this.SFXEventGroupBox.Controls.Add(this.OverlapTestNameTextBox);
            this.SFXEventGroupBox.Controls.Add(this.OverlapTestNameLabel);
            this.SFXEventGroupBox.Controls.Add(this.KillsPreviousObjectSFXCheckBox);
            this.SFXEventGroupBox.Controls.Add(this.PlaySequentiallyGroupBox);
            this.SFXEventGroupBox.Controls.Add(this.VolumeFallOffDistLabel2);
            this.SFXEventGroupBox.Controls.Add(this.VolumeFallOffDistNumericUpDown);
            this.SFXEventGroupBox.Controls.Add(this.VolumeFallOffDistLabel);
            this.SFXEventGroupBox.Controls.Add(this.VolumeSaturationDistLabel2);
            this.SFXEventGroupBox.Controls.Add(this.VolumeSaturationDistNumericUpDown);
            this.SFXEventGroupBox.Controls.Add(this.VolumeSaturationDistLabel);
            this.SFXEventGroupBox.Controls.Add(this.MaxPostdelayLabel2);
            this.SFXEventGroupBox.Controls.Add(this.MaxPostdelayNumericUpDown);
            this.SFXEventGroupBox.Controls.Add(this.MaxPostdelayLabel);
            this.SFXEventGroupBox.Controls.Add(this.MinPostdelayLabel2);
            this.SFXEventGroupBox.Controls.Add(this.MinPostdelayNumericUpDown);
            this.SFXEventGroupBox.Controls.Add(this.MinPostdelayLabel);
            this.SFXEventGroupBox.Controls.Add(this.MaxPredelayLabel2);
            this.SFXEventGroupBox.Controls.Add(this.MaxPredelayNumericUpDown);
            this.SFXEventGroupBox.Controls.Add(this.MaxPredelayLabel);
            this.SFXEventGroupBox.Controls.Add(this.MinPredelayLabel2);
            this.SFXEventGroupBox.Controls.Add(this.MinPredelayNumericUpDown);
            this.SFXEventGroupBox.Controls.Add(this.MinPredelayLabel);
            this.SFXEventGroupBox.Controls.Add(this.MaxFBPan2DLabel2);
            this.SFXEventGroupBox.Controls.Add(this.MaxFBPan2DNumericUpDown);
            this.SFXEventGroupBox.Controls.Add(this.MaxFBPan2DLabel);
            this.SFXEventGroupBox.Controls.Add(this.MinFBPan2DLabel2);
            this.SFXEventGroupBox.Controls.Add(this.MinFBPan2DNumericUpDown);
            this.SFXEventGroupBox.Controls.Add(this.MinFBPan2DLabel);
            this.SFXEventGroupBox.Controls.Add(this.MaxLRPan2DLabel2);
            this.SFXEventGroupBox.Controls.Add(this.MaxLRPan2DNumericUpDown);
            this.SFXEventGroupBox.Controls.Add(this.MaxLRPan2DLabel);
            this.SFXEventGroupBox.Controls.Add(this.MinLRPan2DLabel2);
            this.SFXEventGroupBox.Controls.Add(this.MinLRPan2DNumericUpDown);
            this.SFXEventGroupBox.Controls.Add(this.MinLRPan2DLabel);
            this.SFXEventGroupBox.Controls.Add(this.SFXEventNameLabel);
            this.SFXEventGroupBox.Controls.Add(this.PostSampleNamesListLabel);
            this.SFXEventGroupBox.Controls.Add(this.PostSampleNamesListBox);
            this.SFXEventGroupBox.Controls.Add(this.PreSampleNamesListLabel);
            this.SFXEventGroupBox.Controls.Add(this.PreSampleNamesListBox);
            this.SFXEventGroupBox.Controls.Add(this.SampleNamesListLabel);
            this.SFXEventGroupBox.Controls.Add(this.SampleNamesListBox);
            this.SFXEventGroupBox.Controls.Add(this.MaxPitchLabel2);
            this.SFXEventGroupBox.Controls.Add(this.MaxPitchNumericUpDown);
            this.SFXEventGroupBox.Controls.Add(this.MaxPitchLabel);
            this.SFXEventGroupBox.Controls.Add(this.MinPitchLabel2);
            this.SFXEventGroupBox.Controls.Add(this.MinPitchNumericUpDown);
            this.SFXEventGroupBox.Controls.Add(this.MinPitchLabel);
            this.SFXEventGroupBox.Controls.Add(this.MaxVolumeLabel2);
            this.SFXEventGroupBox.Controls.Add(this.MaxVolumeNumericUpDown);
            this.SFXEventGroupBox.Controls.Add(this.MaxVolumeLabel);
            this.SFXEventGroupBox.Controls.Add(this.MinVolumeLabel2);
            this.SFXEventGroupBox.Controls.Add(this.MinVolumeNumericUpDown);
            this.SFXEventGroupBox.Controls.Add(this.MinVolumeLabel);
            this.SFXEventGroupBox.Controls.Add(this.MaxAudible3DLoopInstancesLabel2);
            this.SFXEventGroupBox.Controls.Add(this.MaxAudible3DLoopInstancesNumericUpDown);
            this.SFXEventGroupBox.Controls.Add(this.MaxAudible3DLoopInstancesLabel);
            this.SFXEventGroupBox.Controls.Add(this.Max3DNonLoopInstancesLabel2);
            this.SFXEventGroupBox.Controls.Add(this.Max3DNonLoopInstancesNumericUpDown);
            this.SFXEventGroupBox.Controls.Add(this.Max3DNonLoopInstancesLabel);
            this.SFXEventGroupBox.Controls.Add(this.Max2DInstancesLabel2);
            this.SFXEventGroupBox.Controls.Add(this.Max2DInstancesNumericUpDown);
            this.SFXEventGroupBox.Controls.Add(this.Max2DInstancesLabel);
            this.SFXEventGroupBox.Controls.Add(this.LoopFadeOutSecondsLabel2);
            this.SFXEventGroupBox.Controls.Add(this.LoopFadeOutSecondsLabel3);
            this.SFXEventGroupBox.Controls.Add(this.LoopFadeOutSecondsNumericUpDown);
            this.SFXEventGroupBox.Controls.Add(this.LoopFadeOutSecondsLabel);
            this.SFXEventGroupBox.Controls.Add(this.LoopFadeInSecondsLabel2);
            this.SFXEventGroupBox.Controls.Add(this.LoopFadeInSecondsLabel3);
            this.SFXEventGroupBox.Controls.Add(this.LoopFadeInSecondsNumericUpDown);
            this.SFXEventGroupBox.Controls.Add(this.LoopFadeInSecondsLabel);
            this.SFXEventGroupBox.Controls.Add(this.AttachmentBoneNameTextBox);
            this.SFXEventGroupBox.Controls.Add(this.AttachmentBoneNameLabel);
            this.SFXEventGroupBox.Controls.Add(this.PlayCountDurationSecondsLabel3);
            this.SFXEventGroupBox.Controls.Add(this.PlayCountDurationSecondsLabel2);
            this.SFXEventGroupBox.Controls.Add(this.PlayCountDurationSecondsLabel);
            this.SFXEventGroupBox.Controls.Add(this.PlayCountLabel2);
            this.SFXEventGroupBox.Controls.Add(this.PlayCountNumericUpDown);
            this.SFXEventGroupBox.Controls.Add(this.PlayCountLabel);
            this.SFXEventGroupBox.Controls.Add(this.ProbabilityLabel2);
            this.SFXEventGroupBox.Controls.Add(this.ProbabilityNumericUpDown);
            this.SFXEventGroupBox.Controls.Add(this.ProbabilityLabel);
            this.SFXEventGroupBox.Controls.Add(this.PriorityLabel2);
            this.SFXEventGroupBox.Controls.Add(this.PriorityNumericUpDown);
            this.SFXEventGroupBox.Controls.Add(this.PriorityLabel);
            this.SFXEventGroupBox.Controls.Add(this.IsLocalizedCheckBox);
            this.SFXEventGroupBox.Controls.Add(this.IsAmbientVOCheckBox);
            this.SFXEventGroupBox.Controls.Add(this.IsUnitResponseVOCheckBox);
            this.SFXEventGroupBox.Controls.Add(this.IsHUDVOCheckBox);
            this.SFXEventGroupBox.Controls.Add(this.IsGUICheckBox);
            this.SFXEventGroupBox.Controls.Add(this.UsesPresetComboBox);
            this.SFXEventGroupBox.Controls.Add(this.UsesPresetLabel);
            this.SFXEventGroupBox.Controls.Add(this.Is3DCheckBox);
            this.SFXEventGroupBox.Controls.Add(this.Is2DCheckBox);
            this.SFXEventGroupBox.Controls.Add(this.SFXEventNameTextBox);
            this.SFXEventGroupBox.Controls.Add(this.IsPresetCheckBox);
            this.SFXEventGroupBox.Location = new System.Drawing.Point(365, 16);
            this.SFXEventGroupBox.Name = "SFXEventGroupBox";
            this.SFXEventGroupBox.Size = new System.Drawing.Size(983, 741);
            this.SFXEventGroupBox.TabIndex = 4;
            this.SFXEventGroupBox.TabStop = false;
            // 
            // CooldownReplaySecondsLabel3
            // 
            this.CooldownReplaySecondsLabel3.AutoSize = true;
            this.CooldownReplaySecondsLabel3.Location = new System.Drawing.Point(599, 587);
            this.CooldownReplaySecondsLabel3.Name = "CooldownReplaySecondsLabel3";
            this.CooldownReplaySecondsLabel3.Size = new System.Drawing.Size(25, 13);
            this.CooldownReplaySecondsLabel3.TabIndex = 157;
            this.CooldownReplaySecondsLabel3.Text = "___";
            // 
            // CooldownReplaySecondsLabel2
            // 
            this.CooldownReplaySecondsLabel2.AutoSize = true;
            this.CooldownReplaySecondsLabel2.Location = new System.Drawing.Point(552, 587);
            this.CooldownReplaySecondsLabel2.Name = "CooldownReplaySecondsLabel2";
            this.CooldownReplaySecondsLabel2.Size = new System.Drawing.Size(49, 13);
            this.CooldownReplaySecondsLabel2.TabIndex = 156;
            this.CooldownReplaySecondsLabel2.Text = "Seconds";
            // 
            // CooldownReplaySecondsNumericUpDown
            // 
            this.CooldownReplaySecondsNumericUpDown.DecimalPlaces = 1;
            this.CooldownReplaySecondsNumericUpDown.Location = new System.Drawing.Point(489, 585);
            this.CooldownReplaySecondsNumericUpDown.Name = "CooldownReplaySecondsNumericUpDown";
            this.CooldownReplaySecondsNumericUpDown.Size = new System.Drawing.Size(59, 20);
            this.CooldownReplaySecondsNumericUpDown.TabIndex = 155;
            this.CooldownReplaySecondsNumericUpDown.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.CooldownReplaySecondsNumericUpDown.ValueChanged += new System.EventHandler(this.CooldownReplaySecondsNumericUpDown_ValueChanged);
            // 
            // CooldownReplaySecondsLabel
            // 
            this.CooldownReplaySecondsLabel.AutoSize = true;
            this.CooldownReplaySecondsLabel.Location = new System.Drawing.Point(348, 587);
            this.CooldownReplaySecondsLabel.Name = "CooldownReplaySecondsLabel";
            this.CooldownReplaySecondsLabel.Size = new System.Drawing.Size(135, 13);
            this.CooldownReplaySecondsLabel.TabIndex = 154;
            this.CooldownReplaySecondsLabel.Text = "Cooldown Replay Seconds";
            // 
            // PostSamplePreviewButton
            // 
            this.PostSamplePreviewButton.Font = new System.Drawing.Font("Webdings", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(2)));
            this.PostSamplePreviewButton.Location = new System.Drawing.Point(950, 446);
            this.PostSamplePreviewButton.Name = "PostSamplePreviewButton";
            this.PostSamplePreviewButton.Size = new System.Drawing.Size(22, 24);
            this.PostSamplePreviewButton.TabIndex = 153;
            this.PostSamplePreviewButton.Text = "X";
            this.PostSamplePreviewButton.UseVisualStyleBackColor = true;
            this.PostSamplePreviewButton.Click += new System.EventHandler(this.PostSamplePreviewButton_Click);
            // 
            // PreSamplePreviewButton
            // 
            this.PreSamplePreviewButton.Font = new System.Drawing.Font("Webdings", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(2)));
            this.PreSamplePreviewButton.Location = new System.Drawing.Point(950, 346);
            this.PreSamplePreviewButton.Name = "PreSamplePreviewButton";
            this.PreSamplePreviewButton.Size = new System.Drawing.Size(22, 24);
            this.PreSamplePreviewButton.TabIndex = 152;
            this.PreSamplePreviewButton.Text = "X";
            this.PreSamplePreviewButton.UseVisualStyleBackColor = true;
            this.PreSamplePreviewButton.Click += new System.EventHandler(this.PreSamplePreviewButton_Click);
            // 
            // SamplePreviewButton
            // 
            this.SamplePreviewButton.Font = new System.Drawing.Font("Webdings", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(2)));
            this.SamplePreviewButton.Location = new System.Drawing.Point(950, 246);
            this.SamplePreviewButton.Name = "SamplePreviewButton";
            this.SamplePreviewButton.Size = new System.Drawing.Size(22, 24);
            this.SamplePreviewButton.TabIndex = 151;
            this.SamplePreviewButton.Text = "X";
            this.SamplePreviewButton.UseVisualStyleBackColor = true;
            this.SamplePreviewButton.Click += new System.EventHandler(this.SamplePreviewButton_Click);
            // 
            // PostSampleNameDownButton
            // 
            this.PostSampleNameDownButton.Font = new System.Drawing.Font("Wingdings", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(2)));
            this.PostSampleNameDownButton.Location = new System.Drawing.Point(587, 458);
            this.PostSampleNameDownButton.Name = "PostSampleNameDownButton";
            this.PostSampleNameDownButton.Size = new System.Drawing.Size(22, 22);
            this.PostSampleNameDownButton.TabIndex = 150;
            this.PostSampleNameDownButton.Text = "â";
            this.PostSampleNameDownButton.UseVisualStyleBackColor = true;
            this.PostSampleNameDownButton.Click += new System.EventHandler(this.PostSampleNameDownButton_Click);
            // 
            // PostSampleNameUpButton
            // 
            this.PostSampleNameUpButton.Font = new System.Drawing.Font("Wingdings", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(2)));
            this.PostSampleNameUpButton.Location = new System.Drawing.Point(587, 435);
            this.PostSampleNameUpButton.Name = "PostSampleNameUpButton";
            this.PostSampleNameUpButton.Size = new System.Drawing.Size(22, 22);
            this.PostSampleNameUpButton.TabIndex = 149;
            this.PostSampleNameUpButton.Text = "á";
            this.PostSampleNameUpButton.UseVisualStyleBackColor = true;
            this.PostSampleNameUpButton.Click += new System.EventHandler(this.PostSampleNameUpButton_Click);
            // 
            // PreSampleNameDownButton
            // 
            this.PreSampleNameDownButton.Font = new System.Drawing.Font("Wingdings", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(2)));
            this.PreSampleNameDownButton.Location = new System.Drawing.Point(587, 360);
            this.PreSampleNameDownButton.Name = "PreSampleNameDownButton";
            this.PreSampleNameDownButton.Size = new System.Drawing.Size(22, 22);
            this.PreSampleNameDownButton.TabIndex = 148;
            this.PreSampleNameDownButton.Text = "â";
            this.PreSampleNameDownButton.UseVisualStyleBackColor = true;
            this.PreSampleNameDownButton.Click += new System.EventHandler(this.PreSampleNameDownButton_Click);
            // 
            // PreSampleNameUpButton
            // 
            this.PreSampleNameUpButton.Font = new System.Drawing.Font("Wingdings", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(2)));
            this.PreSampleNameUpButton.Location = new System.Drawing.Point(587, 337);
            this.PreSampleNameUpButton.Name = "PreSampleNameUpButton";
            this.PreSampleNameUpButton.Size = new System.Drawing.Size(22, 22);
            this.PreSampleNameUpButton.TabIndex = 147;
            this.PreSampleNameUpButton.Text = "á";
            this.PreSampleNameUpButton.UseVisualStyleBackColor = true;
            this.PreSampleNameUpButton.Click += new System.EventHandler(this.PreSampleNameUpButton_Click);
            // 
            // SampleNameDownButton
            // 
            this.SampleNameDownButton.Font = new System.Drawing.Font("Wingdings", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(2)));
            this.SampleNameDownButton.Location = new System.Drawing.Point(587, 256);
            this.SampleNameDownButton.Name = "SampleNameDownButton";
            this.SampleNameDownButton.Size = new System.Drawing.Size(22, 22);
            this.SampleNameDownButton.TabIndex = 146;
            this.SampleNameDownButton.Text = "â";
            this.SampleNameDownButton.UseVisualStyleBackColor = true;
            this.SampleNameDownButton.Click += new System.EventHandler(this.SampleNameDownButton_Click);
            // 
            // SampleNameUpButton
            // 
            this.SampleNameUpButton.Font = new System.Drawing.Font("Wingdings", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(2)));
            this.SampleNameUpButton.Location = new System.Drawing.Point(587, 233);
            this.SampleNameUpButton.Name = "SampleNameUpButton";
            this.SampleNameUpButton.Size = new System.Drawing.Size(22, 22);
            this.SampleNameUpButton.TabIndex = 145;
            this.SampleNameUpButton.Text = "á";
            this.SampleNameUpButton.UseVisualStyleBackColor = true;
            this.SampleNameUpButton.Click += new System.EventHandler(this.SampleNameUpButton_Click);
            // 
            // TextIDDownButton
            // 
            this.TextIDDownButton.Font = new System.Drawing.Font("Wingdings", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(2)));
            this.TextIDDownButton.Location = new System.Drawing.Point(587, 144);
            this.TextIDDownButton.Name = "TextIDDownButton";
            this.TextIDDownButton.Size = new System.Drawing.Size(22, 22);
            this.TextIDDownButton.TabIndex = 144;
            this.TextIDDownButton.Text = "â";
            this.TextIDDownButton.UseVisualStyleBackColor = true;
            this.TextIDDownButton.Click += new System.EventHandler(this.TextIDDownButton_Click);
            // 
            // TextIDUpButton
            // 
            this.TextIDUpButton.Font = new System.Drawing.Font("Wingdings", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(2)));
            this.TextIDUpButton.Location = new System.Drawing.Point(587, 121);
            this.TextIDUpButton.Name = "TextIDUpButton";
            this.TextIDUpButton.Size = new System.Drawing.Size(22, 22);
            this.TextIDUpButton.TabIndex = 143;
            this.TextIDUpButton.Text = "á";
            this.TextIDUpButton.UseVisualStyleBackColor = true;
            this.TextIDUpButton.Click += new System.EventHandler(this.TextIDUpButton_Click);
            // 
            // AddTextIDTextBox
            // 
            this.AddTextIDTextBox.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.AddTextIDTextBox.Location = new System.Drawing.Point(675, 181);
            this.AddTextIDTextBox.Name = "AddTextIDTextBox";
            this.AddTextIDTextBox.Size = new System.Drawing.Size(227, 20);
            this.AddTextIDTextBox.TabIndex = 142;
            // 
            // NewCopySFXEventButton
            // 
            this.NewCopySFXEventButton.Location = new System.Drawing.Point(635, 13);
            this.NewCopySFXEventButton.Name = "NewCopySFXEventButton";
            this.NewCopySFXEventButton.Size = new System.Drawing.Size(86, 22);
            this.NewCopySFXEventButton.TabIndex = 141;
            this.NewCopySFXEventButton.Text = "New Copy";
            this.NewCopySFXEventButton.UseVisualStyleBackColor = true;
            this.NewCopySFXEventButton.Click += new System.EventHandler(this.NewCopySFXEventButton_Click);
            // 
            // RenameThisSFXEventButton
            // 
            this.RenameThisSFXEventButton.Location = new System.Drawing.Point(444, 13);
            this.RenameThisSFXEventButton.Name = "RenameThisSFXEventButton";
            this.RenameThisSFXEventButton.Size = new System.Drawing.Size(86, 22);
            this.RenameThisSFXEventButton.TabIndex = 140;
            this.RenameThisSFXEventButton.Text = "Rename";
            this.RenameThisSFXEventButton.UseVisualStyleBackColor = true;
            this.RenameThisSFXEventButton.Click += new System.EventHandler(this.RenameThisSFXEventButton_Click);
            // 
            // DeleteThisSFXEventButton
            // 
            this.DeleteThisSFXEventButton.Location = new System.Drawing.Point(540, 13);
            this.DeleteThisSFXEventButton.Name = "DeleteThisSFXEventButton";
            this.DeleteThisSFXEventButton.Size = new System.Drawing.Size(86, 22);
            this.DeleteThisSFXEventButton.TabIndex = 139;
            this.DeleteThisSFXEventButton.Text = "Delete";
            this.DeleteThisSFXEventButton.UseVisualStyleBackColor = true;
            this.DeleteThisSFXEventButton.Click += new System.EventHandler(this.DeleteThisSFXEventButton_Click);
            // 
            // PostSamplesNamesListRemoveButton
            // 
            this.PostSamplesNamesListRemoveButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.PostSamplesNamesListRemoveButton.Location = new System.Drawing.Point(927, 492);
            this.PostSamplesNamesListRemoveButton.Name = "PostSamplesNamesListRemoveButton";
            this.PostSamplesNamesListRemoveButton.Size = new System.Drawing.Size(22, 22);
            this.PostSamplesNamesListRemoveButton.TabIndex = 138;
            this.PostSamplesNamesListRemoveButton.Text = "-";
            this.PostSamplesNamesListRemoveButton.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            this.PostSamplesNamesListRemoveButton.UseVisualStyleBackColor = true;
            this.PostSamplesNamesListRemoveButton.Click += new System.EventHandler(this.PostSamplesNamesListRemoveButton_Click);
            // 
            // PostSamplesNamesListAddButton
            // 
            this.PostSamplesNamesListAddButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.PostSamplesNamesListAddButton.Location = new System.Drawing.Point(904, 492);
            this.PostSamplesNamesListAddButton.Name = "PostSamplesNamesListAddButton";
            this.PostSamplesNamesListAddButton.Size = new System.Drawing.Size(22, 22);
            this.PostSamplesNamesListAddButton.TabIndex = 137;
            this.PostSamplesNamesListAddButton.Text = "+";
            this.PostSamplesNamesListAddButton.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            this.PostSamplesNamesListAddButton.UseVisualStyleBackColor = true;
            this.PostSamplesNamesListAddButton.Click += new System.EventHandler(this.PostSamplesNamesListAddButton_Click);
            // 
            // PreSamplesNamesListRemoveButton
            // 
            this.PreSamplesNamesListRemoveButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.PreSamplesNamesListRemoveButton.Location = new System.Drawing.Point(927, 392);
            this.PreSamplesNamesListRemoveButton.Name = "PreSamplesNamesListRemoveButton";
            this.PreSamplesNamesListRemoveButton.Size = new System.Drawing.Size(22, 22);
            this.PreSamplesNamesListRemoveButton.TabIndex = 136;
            this.PreSamplesNamesListRemoveButton.Text = "-";
            this.PreSamplesNamesListRemoveButton.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            this.PreSamplesNamesListRemoveButton.UseVisualStyleBackColor = true;
            this.PreSamplesNamesListRemoveButton.Click += new System.EventHandler(this.PreSamplesNamesListRemoveButton_Click);
            // 
            // PreSamplesNamesListAddButton
            // 
            this.PreSamplesNamesListAddButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.PreSamplesNamesListAddButton.Location = new System.Drawing.Point(904, 392);
            this.PreSamplesNamesListAddButton.Name = "PreSamplesNamesListAddButton";
            this.PreSamplesNamesListAddButton.Size = new System.Drawing.Size(22, 22);
            this.PreSamplesNamesListAddButton.TabIndex = 135;
            this.PreSamplesNamesListAddButton.Text = "+";
            this.PreSamplesNamesListAddButton.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            this.PreSamplesNamesListAddButton.UseVisualStyleBackColor = true;
            this.PreSamplesNamesListAddButton.Click += new System.EventHandler(this.PreSamplesNamesListAddButton_Click);
            // 
            // LocalizedTextIDsRemoveButton
            // 
            this.LocalizedTextIDsRemoveButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LocalizedTextIDsRemoveButton.Location = new System.Drawing.Point(927, 179);
            this.LocalizedTextIDsRemoveButton.Name = "LocalizedTextIDsRemoveButton";
            this.LocalizedTextIDsRemoveButton.Size = new System.Drawing.Size(22, 22);
            this.LocalizedTextIDsRemoveButton.TabIndex = 134;
            this.LocalizedTextIDsRemoveButton.Text = "-";
            this.LocalizedTextIDsRemoveButton.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            this.LocalizedTextIDsRemoveButton.UseVisualStyleBackColor = true;
            this.LocalizedTextIDsRemoveButton.Click += new System.EventHandler(this.LocalizedTextIDsRemoveButton_Click);
            // 
            // LocalizedTextIDsAddButton
            // 
            this.LocalizedTextIDsAddButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LocalizedTextIDsAddButton.Location = new System.Drawing.Point(904, 179);
            this.LocalizedTextIDsAddButton.Name = "LocalizedTextIDsAddButton";
            this.LocalizedTextIDsAddButton.Size = new System.Drawing.Size(22, 22);
            this.LocalizedTextIDsAddButton.TabIndex = 133;
            this.LocalizedTextIDsAddButton.Text = "+";
            this.LocalizedTextIDsAddButton.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            this.LocalizedTextIDsAddButton.UseVisualStyleBackColor = true;
            this.LocalizedTextIDsAddButton.Click += new System.EventHandler(this.LocalizedTextIDsAddButton_Click);
            // 
            // SampleNamesListRemoveButton
            // 
            this.SampleNamesListRemoveButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.SampleNamesListRemoveButton.Location = new System.Drawing.Point(927, 292);
            this.SampleNamesListRemoveButton.Name = "SampleNamesListRemoveButton";
            this.SampleNamesListRemoveButton.Size = new System.Drawing.Size(22, 22);
            this.SampleNamesListRemoveButton.TabIndex = 132;
            this.SampleNamesListRemoveButton.Text = "-";
            this.SampleNamesListRemoveButton.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            this.SampleNamesListRemoveButton.UseVisualStyleBackColor = true;
            this.SampleNamesListRemoveButton.Click += new System.EventHandler(this.SampleNamesListRemoveButton_Click);
            // 
            // SampleNamesListAddButton
            // 
            this.SampleNamesListAddButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.SampleNamesListAddButton.Location = new System.Drawing.Point(904, 292);
            this.SampleNamesListAddButton.Name = "SampleNamesListAddButton";
            this.SampleNamesListAddButton.Size = new System.Drawing.Size(22, 22);
            this.SampleNamesListAddButton.TabIndex = 131;
            this.SampleNamesListAddButton.Text = "+";
            this.SampleNamesListAddButton.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            this.SampleNamesListAddButton.UseVisualStyleBackColor = true;
            this.SampleNamesListAddButton.Click += new System.EventHandler(this.SampleNamesListAddButton_Click);
            // 
            // PlayCountDurationSecondsNumericUpDown
            // 
            this.PlayCountDurationSecondsNumericUpDown.DecimalPlaces = 1;
            this.PlayCountDurationSecondsNumericUpDown.Location = new System.Drawing.Point(453, 559);
            this.PlayCountDurationSecondsNumericUpDown.Name = "PlayCountDurationSecondsNumericUpDown";
            this.PlayCountDurationSecondsNumericUpDown.Size = new System.Drawing.Size(59, 20);
            this.PlayCountDurationSecondsNumericUpDown.TabIndex = 128;
            this.PlayCountDurationSecondsNumericUpDown.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.PlayCountDurationSecondsNumericUpDown.ValueChanged += new System.EventHandler(this.PlayCountDurationSecondsNumericUpDown_ValueChanged);
            // 
            // ChainedSFXEventNameLabel2
            // 
            this.ChainedSFXEventNameLabel2.AutoSize = true;
            this.ChainedSFXEventNameLabel2.Location = new System.Drawing.Point(601, 676);
            this.ChainedSFXEventNameLabel2.Name = "ChainedSFXEventNameLabel2";
            this.ChainedSFXEventNameLabel2.Size = new System.Drawing.Size(25, 13);
            this.ChainedSFXEventNameLabel2.TabIndex = 130;
            this.ChainedSFXEventNameLabel2.Text = "___";
            // 
            // OverlapTestNameLabel2
            // 
            this.OverlapTestNameLabel2.AutoSize = true;
            this.OverlapTestNameLabel2.Location = new System.Drawing.Point(601, 651);
            this.OverlapTestNameLabel2.Name = "OverlapTestNameLabel2";
            this.OverlapTestNameLabel2.Size = new System.Drawing.Size(25, 13);
            this.OverlapTestNameLabel2.TabIndex = 129;
            this.OverlapTestNameLabel2.Text = "___";
            // 
            // AttachmentBoneNameLabel2
            // 
            this.AttachmentBoneNameLabel2.AutoSize = true;
            this.AttachmentBoneNameLabel2.Location = new System.Drawing.Point(601, 625);
            this.AttachmentBoneNameLabel2.Name = "AttachmentBoneNameLabel2";
            this.AttachmentBoneNameLabel2.Size = new System.Drawing.Size(25, 13);
            this.AttachmentBoneNameLabel2.TabIndex = 128;
            this.AttachmentBoneNameLabel2.Text = "___";
            // 
            // ChainedSFXEventNameTextBox
            // 
            this.ChainedSFXEventNameTextBox.Location = new System.Drawing.Point(471, 673);
            this.ChainedSFXEventNameTextBox.Name = "ChainedSFXEventNameTextBox";
            this.ChainedSFXEventNameTextBox.Size = new System.Drawing.Size(124, 20);
            this.ChainedSFXEventNameTextBox.TabIndex = 123;
            this.ChainedSFXEventNameTextBox.TextChanged += new System.EventHandler(this.ChainedSFXEventNameTextBox_TextChanged);
            // 
            // ChainedSFXEventNameLabel
            // 
            this.ChainedSFXEventNameLabel.AutoSize = true;
            this.ChainedSFXEventNameLabel.Location = new System.Drawing.Point(348, 676);
            this.ChainedSFXEventNameLabel.Name = "ChainedSFXEventNameLabel";
            this.ChainedSFXEventNameLabel.Size = new System.Drawing.Size(97, 13);
            this.ChainedSFXEventNameLabel.TabIndex = 122;
            this.ChainedSFXEventNameLabel.Text = "Chained SFXEvent";
            // 
            // LocalizedTextIDsLabel
            // 
            this.LocalizedTextIDsLabel.AutoSize = true;
            this.LocalizedTextIDsLabel.Location = new System.Drawing.Point(606, 92);
            this.LocalizedTextIDsLabel.Name = "LocalizedTextIDsLabel";
            this.LocalizedTextIDsLabel.Size = new System.Drawing.Size(238, 13);
            this.LocalizedTextIDsLabel.TabIndex = 121;
            this.LocalizedTextIDsLabel.Text = "Localized Text IDs  -- Must match Samples count";
            // 
            // LocalizedTextIDsListBox
            // 
            this.LocalizedTextIDsListBox.ForeColor = System.Drawing.Color.Blue;
            this.LocalizedTextIDsListBox.FormattingEnabled = true;
            this.LocalizedTextIDsListBox.Location = new System.Drawing.Point(609, 109);
            this.LocalizedTextIDsListBox.Name = "LocalizedTextIDsListBox";
            this.LocalizedTextIDsListBox.Size = new System.Drawing.Size(340, 69);
            this.LocalizedTextIDsListBox.TabIndex = 120;
            // 
            // DynamicPitchFarValueLabel2
            // 
            this.DynamicPitchFarValueLabel2.AutoSize = true;
            this.DynamicPitchFarValueLabel2.Location = new System.Drawing.Point(181, 515);
            this.DynamicPitchFarValueLabel2.Name = "DynamicPitchFarValueLabel2";
            this.DynamicPitchFarValueLabel2.Size = new System.Drawing.Size(25, 13);
            this.DynamicPitchFarValueLabel2.TabIndex = 119;
            this.DynamicPitchFarValueLabel2.Text = "___";
            // 
            // DynamicPitchFarValueNumericUpDown
            // 
            this.DynamicPitchFarValueNumericUpDown.DecimalPlaces = 1;
            this.DynamicPitchFarValueNumericUpDown.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.DynamicPitchFarValueNumericUpDown.Location = new System.Drawing.Point(117, 513);
            this.DynamicPitchFarValueNumericUpDown.Maximum = new decimal(new int[] {
            20,
            0,
            0,
            65536});
            this.DynamicPitchFarValueNumericUpDown.Minimum = new decimal(new int[] {
            5,
            0,
            0,
            65536});
            this.DynamicPitchFarValueNumericUpDown.Name = "DynamicPitchFarValueNumericUpDown";
            this.DynamicPitchFarValueNumericUpDown.Size = new System.Drawing.Size(59, 20);
            this.DynamicPitchFarValueNumericUpDown.TabIndex = 118;
            this.DynamicPitchFarValueNumericUpDown.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.DynamicPitchFarValueNumericUpDown.Value = new decimal(new int[] {
            10,
            0,
            0,
            65536});
            this.DynamicPitchFarValueNumericUpDown.ValueChanged += new System.EventHandler(this.DynamicPitchFarValueNumericUpDown_ValueChanged);
            // 
            // DynamicPitchFarValueLabel
            // 
            this.DynamicPitchFarValueLabel.AutoSize = true;
            this.DynamicPitchFarValueLabel.Location = new System.Drawing.Point(42, 515);
            this.DynamicPitchFarValueLabel.Name = "DynamicPitchFarValueLabel";
            this.DynamicPitchFarValueLabel.Size = new System.Drawing.Size(66, 13);
            this.DynamicPitchFarValueLabel.TabIndex = 117;
            this.DynamicPitchFarValueLabel.Text = "Far Multiplier";
            // 
            // DynamicPitchCloseValueLabel2
            // 
            this.DynamicPitchCloseValueLabel2.AutoSize = true;
            this.DynamicPitchCloseValueLabel2.Location = new System.Drawing.Point(181, 490);
            this.DynamicPitchCloseValueLabel2.Name = "DynamicPitchCloseValueLabel2";
            this.DynamicPitchCloseValueLabel2.Size = new System.Drawing.Size(25, 13);
            this.DynamicPitchCloseValueLabel2.TabIndex = 116;
            this.DynamicPitchCloseValueLabel2.Text = "___";
            // 
            // DynamicPitchCloseValueNumericUpDown
            // 
            this.DynamicPitchCloseValueNumericUpDown.DecimalPlaces = 1;
            this.DynamicPitchCloseValueNumericUpDown.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.DynamicPitchCloseValueNumericUpDown.Location = new System.Drawing.Point(117, 488);
            this.DynamicPitchCloseValueNumericUpDown.Maximum = new decimal(new int[] {
            20,
            0,
            0,
            65536});
            this.DynamicPitchCloseValueNumericUpDown.Minimum = new decimal(new int[] {
            5,
            0,
            0,
            65536});
            this.DynamicPitchCloseValueNumericUpDown.Name = "DynamicPitchCloseValueNumericUpDown";
            this.DynamicPitchCloseValueNumericUpDown.Size = new System.Drawing.Size(59, 20);
            this.DynamicPitchCloseValueNumericUpDown.TabIndex = 115;
            this.DynamicPitchCloseValueNumericUpDown.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.DynamicPitchCloseValueNumericUpDown.Value = new decimal(new int[] {
            10,
            0,
            0,
            65536});
            this.DynamicPitchCloseValueNumericUpDown.ValueChanged += new System.EventHandler(this.DynamicPitchCloseValueNumericUpDown_ValueChanged);
            // 
            // DynamicPitchCloseValueLabel
            // 
            this.DynamicPitchCloseValueLabel.AutoSize = true;
            this.DynamicPitchCloseValueLabel.Location = new System.Drawing.Point(42, 490);
            this.DynamicPitchCloseValueLabel.Name = "DynamicPitchCloseValueLabel";
            this.DynamicPitchCloseValueLabel.Size = new System.Drawing.Size(74, 13);
            this.DynamicPitchCloseValueLabel.TabIndex = 114;
            this.DynamicPitchCloseValueLabel.Text = "Near Multiplier";
            // 
            // DynamicPitchFarDistLabel2
            // 
            this.DynamicPitchFarDistLabel2.AutoSize = true;
            this.DynamicPitchFarDistLabel2.Location = new System.Drawing.Point(181, 464);
            this.DynamicPitchFarDistLabel2.Name = "DynamicPitchFarDistLabel2";
            this.DynamicPitchFarDistLabel2.Size = new System.Drawing.Size(25, 13);
            this.DynamicPitchFarDistLabel2.TabIndex = 113;
            this.DynamicPitchFarDistLabel2.Text = "___";
            // 
            // DynamicPitchFarDistNumericUpDown
            // 
            this.DynamicPitchFarDistNumericUpDown.DecimalPlaces = 1;
            this.DynamicPitchFarDistNumericUpDown.Increment = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.DynamicPitchFarDistNumericUpDown.Location = new System.Drawing.Point(117, 462);
            this.DynamicPitchFarDistNumericUpDown.Maximum = new decimal(new int[] {
            99999,
            0,
            0,
            0});
            this.DynamicPitchFarDistNumericUpDown.Name = "DynamicPitchFarDistNumericUpDown";
            this.DynamicPitchFarDistNumericUpDown.Size = new System.Drawing.Size(59, 20);
            this.DynamicPitchFarDistNumericUpDown.TabIndex = 112;
            this.DynamicPitchFarDistNumericUpDown.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.DynamicPitchFarDistNumericUpDown.ValueChanged += new System.EventHandler(this.DynamicPitchFarDistNumericUpDown_ValueChanged);
            // 
            // DynamicPitchFarDistLabel
            // 
            this.DynamicPitchFarDistLabel.AutoSize = true;
            this.DynamicPitchFarDistLabel.Location = new System.Drawing.Point(42, 464);
            this.DynamicPitchFarDistLabel.Name = "DynamicPitchFarDistLabel";
            this.DynamicPitchFarDistLabel.Size = new System.Drawing.Size(43, 13);
            this.DynamicPitchFarDistLabel.TabIndex = 111;
            this.DynamicPitchFarDistLabel.Text = "Far Dist";
            // 
            // DynamicPitchCloseDistLabel2
            // 
            this.DynamicPitchCloseDistLabel2.AutoSize = true;
            this.DynamicPitchCloseDistLabel2.Location = new System.Drawing.Point(181, 439);
            this.DynamicPitchCloseDistLabel2.Name = "DynamicPitchCloseDistLabel2";
            this.DynamicPitchCloseDistLabel2.Size = new System.Drawing.Size(25, 13);
            this.DynamicPitchCloseDistLabel2.TabIndex = 110;
            this.DynamicPitchCloseDistLabel2.Text = "___";
            // 
            // DynamicPitchCloseDistNumericUpDown
            // 
            this.DynamicPitchCloseDistNumericUpDown.DecimalPlaces = 1;
            this.DynamicPitchCloseDistNumericUpDown.Increment = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.DynamicPitchCloseDistNumericUpDown.Location = new System.Drawing.Point(117, 437);
            this.DynamicPitchCloseDistNumericUpDown.Maximum = new decimal(new int[] {
            99999,
            0,
            0,
            0});
            this.DynamicPitchCloseDistNumericUpDown.Name = "DynamicPitchCloseDistNumericUpDown";
            this.DynamicPitchCloseDistNumericUpDown.Size = new System.Drawing.Size(59, 20);
            this.DynamicPitchCloseDistNumericUpDown.TabIndex = 109;
            this.DynamicPitchCloseDistNumericUpDown.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.DynamicPitchCloseDistNumericUpDown.ValueChanged += new System.EventHandler(this.DynamicPitchCloseDistNumericUpDown_ValueChanged);
            // 
            // DynamicPitchCloseDistLabel
            // 
            this.DynamicPitchCloseDistLabel.AutoSize = true;
            this.DynamicPitchCloseDistLabel.Location = new System.Drawing.Point(42, 439);
            this.DynamicPitchCloseDistLabel.Name = "DynamicPitchCloseDistLabel";
            this.DynamicPitchCloseDistLabel.Size = new System.Drawing.Size(51, 13);
            this.DynamicPitchCloseDistLabel.TabIndex = 108;
            this.DynamicPitchCloseDistLabel.Text = "Near Dist";
            // 
            // DefaultAllSettingsToPresetButton
            // 
            this.DefaultAllSettingsToPresetButton.Location = new System.Drawing.Point(444, 52);
            this.DefaultAllSettingsToPresetButton.Name = "DefaultAllSettingsToPresetButton";
            this.DefaultAllSettingsToPresetButton.Size = new System.Drawing.Size(182, 22);
            this.DefaultAllSettingsToPresetButton.TabIndex = 107;
            this.DefaultAllSettingsToPresetButton.Text = "<-- Default All Settings to Preset";
            this.DefaultAllSettingsToPresetButton.UseVisualStyleBackColor = true;
            this.DefaultAllSettingsToPresetButton.Click += new System.EventHandler(this.DefaultAllSettingsToPresetButton_Click);
            // 
            // ApplyDynamicDistancePitchShiftingCheckBox
            // 
            this.ApplyDynamicDistancePitchShiftingCheckBox.AutoSize = true;
            this.ApplyDynamicDistancePitchShiftingCheckBox.Location = new System.Drawing.Point(26, 415);
            this.ApplyDynamicDistancePitchShiftingCheckBox.Name = "ApplyDynamicDistancePitchShiftingCheckBox";
            this.ApplyDynamicDistancePitchShiftingCheckBox.Size = new System.Drawing.Size(185, 17);
            this.ApplyDynamicDistancePitchShiftingCheckBox.TabIndex = 106;
            this.ApplyDynamicDistancePitchShiftingCheckBox.Text = "3D: Distance-based Pitch Shifting";
            this.ApplyDynamicDistancePitchShiftingCheckBox.UseVisualStyleBackColor = true;
            this.ApplyDynamicDistancePitchShiftingCheckBox.CheckedChanged += new System.EventHandler(this.ApplyDynamicDistancePitchShiftingCheckBox_CheckedChanged);
            // 
            // LowPassFilterMaxDistLabel2
            // 
            this.LowPassFilterMaxDistLabel2.AutoSize = true;
            this.LowPassFilterMaxDistLabel2.Location = new System.Drawing.Point(247, 387);
            this.LowPassFilterMaxDistLabel2.Name = "LowPassFilterMaxDistLabel2";
            this.LowPassFilterMaxDistLabel2.Size = new System.Drawing.Size(25, 13);
            this.LowPassFilterMaxDistLabel2.TabIndex = 105;
            this.LowPassFilterMaxDistLabel2.Text = "___";
            // 
            // LowPassFilterMaxDistNumericUpDown
            // 
            this.LowPassFilterMaxDistNumericUpDown.DecimalPlaces = 1;
            this.LowPassFilterMaxDistNumericUpDown.Increment = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.LowPassFilterMaxDistNumericUpDown.Location = new System.Drawing.Point(184, 385);
            this.LowPassFilterMaxDistNumericUpDown.Maximum = new decimal(new int[] {
            99999,
            0,
            0,
            0});
            this.LowPassFilterMaxDistNumericUpDown.Name = "LowPassFilterMaxDistNumericUpDown";
            this.LowPassFilterMaxDistNumericUpDown.Size = new System.Drawing.Size(59, 20);
            this.LowPassFilterMaxDistNumericUpDown.TabIndex = 104;
            this.LowPassFilterMaxDistNumericUpDown.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.LowPassFilterMaxDistNumericUpDown.ValueChanged += new System.EventHandler(this.LowPassFilterMaxDistNumericUpDown_ValueChanged);
            // 
            // LowPassFilterMaxDistLabel
            // 
            this.LowPassFilterMaxDistLabel.AutoSize = true;
            this.LowPassFilterMaxDistLabel.Location = new System.Drawing.Point(23, 387);
            this.LowPassFilterMaxDistLabel.Name = "LowPassFilterMaxDistLabel";
            this.LowPassFilterMaxDistLabel.Size = new System.Drawing.Size(137, 13);
            this.LowPassFilterMaxDistLabel.TabIndex = 103;
            this.LowPassFilterMaxDistLabel.Text = "3D: Low Pass Filter Far Dist";
            // 
            // LowPassFilterMinDistLabel2
            // 
            this.LowPassFilterMinDistLabel2.AutoSize = true;
            this.LowPassFilterMinDistLabel2.Location = new System.Drawing.Point(247, 362);
            this.LowPassFilterMinDistLabel2.Name = "LowPassFilterMinDistLabel2";
            this.LowPassFilterMinDistLabel2.Size = new System.Drawing.Size(25, 13);
            this.LowPassFilterMinDistLabel2.TabIndex = 102;
            this.LowPassFilterMinDistLabel2.Text = "___";
            // 
            // LowPassFilterMinDistNumericUpDown
            // 
            this.LowPassFilterMinDistNumericUpDown.DecimalPlaces = 1;
            this.LowPassFilterMinDistNumericUpDown.Increment = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.LowPassFilterMinDistNumericUpDown.Location = new System.Drawing.Point(184, 360);
            this.LowPassFilterMinDistNumericUpDown.Maximum = new decimal(new int[] {
            99999,
            0,
            0,
            0});
            this.LowPassFilterMinDistNumericUpDown.Name = "LowPassFilterMinDistNumericUpDown";
            this.LowPassFilterMinDistNumericUpDown.Size = new System.Drawing.Size(59, 20);
            this.LowPassFilterMinDistNumericUpDown.TabIndex = 101;
            this.LowPassFilterMinDistNumericUpDown.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.LowPassFilterMinDistNumericUpDown.ValueChanged += new System.EventHandler(this.LowPassFilterMinDistNumericUpDown_ValueChanged);
            // 
            // LowPassFilterMinDistLabel
            // 
            this.LowPassFilterMinDistLabel.AutoSize = true;
            this.LowPassFilterMinDistLabel.Location = new System.Drawing.Point(23, 362);
            this.LowPassFilterMinDistLabel.Name = "LowPassFilterMinDistLabel";
            this.LowPassFilterMinDistLabel.Size = new System.Drawing.Size(145, 13);
            this.LowPassFilterMinDistLabel.TabIndex = 100;
            this.LowPassFilterMinDistLabel.Text = "3D: Low Pass Filter Near Dist";
            // 
            // IsLoopCheckBox
            // 
            this.IsLoopCheckBox.AutoCheck = false;
            this.IsLoopCheckBox.AutoSize = true;
            this.IsLoopCheckBox.Location = new System.Drawing.Point(6, 555);
            this.IsLoopCheckBox.Name = "IsLoopCheckBox";
            this.IsLoopCheckBox.Size = new System.Drawing.Size(169, 17);
            this.IsLoopCheckBox.TabIndex = 99;
            this.IsLoopCheckBox.Text = "Is Loop  (Based on PlayCount)";
            this.IsLoopCheckBox.UseVisualStyleBackColor = true;
            this.IsLoopCheckBox.CheckedChanged += new System.EventHandler(this.IsLoopCheckBox_CheckedChanged);
            // 
            // OverlapTestNameTextBox
            // 
            this.OverlapTestNameTextBox.Location = new System.Drawing.Point(471, 648);
            this.OverlapTestNameTextBox.Name = "OverlapTestNameTextBox";
            this.OverlapTestNameTextBox.Size = new System.Drawing.Size(124, 20);
            this.OverlapTestNameTextBox.TabIndex = 98;
            this.OverlapTestNameTextBox.TextChanged += new System.EventHandler(this.OverlapTestNameTextBox_TextChanged);
            // 
            // OverlapTestNameLabel
            // 
            this.OverlapTestNameLabel.AutoSize = true;
            this.OverlapTestNameLabel.Location = new System.Drawing.Point(348, 651);
            this.OverlapTestNameLabel.Name = "OverlapTestNameLabel";
            this.OverlapTestNameLabel.Size = new System.Drawing.Size(99, 13);
            this.OverlapTestNameLabel.TabIndex = 97;
            this.OverlapTestNameLabel.Text = "Overlap Test Name";
            // 
            // KillsPreviousObjectSFXCheckBox
            // 
            this.KillsPreviousObjectSFXCheckBox.AutoSize = true;
            this.KillsPreviousObjectSFXCheckBox.Location = new System.Drawing.Point(350, 207);
            this.KillsPreviousObjectSFXCheckBox.Name = "KillsPreviousObjectSFXCheckBox";
            this.KillsPreviousObjectSFXCheckBox.Size = new System.Drawing.Size(145, 17);
            this.KillsPreviousObjectSFXCheckBox.TabIndex = 96;
            this.KillsPreviousObjectSFXCheckBox.Text = "Kills Previous Object SFX";
            this.KillsPreviousObjectSFXCheckBox.UseVisualStyleBackColor = true;
            this.KillsPreviousObjectSFXCheckBox.CheckedChanged += new System.EventHandler(this.KillsPreviousObjectSFXCheckBox_CheckedChanged);
            // 
            // PlaySequentiallyGroupBox
            // 
            this.PlaySequentiallyGroupBox.Controls.Add(this.PlayRandomlyLabel);
            this.PlaySequentiallyGroupBox.Controls.Add(this.PlaySequentiallyLabel);
            this.PlaySequentiallyGroupBox.Controls.Add(this.PlayRandomlyRadioButton);
            this.PlaySequentiallyGroupBox.Controls.Add(this.PlaySequentiallyRadioButton);
            this.PlaySequentiallyGroupBox.Location = new System.Drawing.Point(694, 519);
            this.PlaySequentiallyGroupBox.Name = "PlaySequentiallyGroupBox";
            this.PlaySequentiallyGroupBox.Size = new System.Drawing.Size(255, 75);
            this.PlaySequentiallyGroupBox.TabIndex = 95;
            this.PlaySequentiallyGroupBox.TabStop = false;
            // 
            // PlayRandomlyLabel
            // 
            this.PlayRandomlyLabel.AutoSize = true;
            this.PlayRandomlyLabel.Location = new System.Drawing.Point(148, 45);
            this.PlayRandomlyLabel.Name = "PlayRandomlyLabel";
            this.PlayRandomlyLabel.Size = new System.Drawing.Size(25, 13);
            this.PlayRandomlyLabel.TabIndex = 97;
            this.PlayRandomlyLabel.Text = "___";
            // 
            // PlaySequentiallyLabel
            // 
            this.PlaySequentiallyLabel.AutoSize = true;
            this.PlaySequentiallyLabel.Location = new System.Drawing.Point(159, 22);
            this.PlaySequentiallyLabel.Name = "PlaySequentiallyLabel";
            this.PlaySequentiallyLabel.Size = new System.Drawing.Size(25, 13);
            this.PlaySequentiallyLabel.TabIndex = 96;
            this.PlaySequentiallyLabel.Text = "___";
            // 
            // PlayRandomlyRadioButton
            // 
            this.PlayRandomlyRadioButton.AutoSize = true;
            this.PlayRandomlyRadioButton.Location = new System.Drawing.Point(14, 43);
            this.PlayRandomlyRadioButton.Name = "PlayRandomlyRadioButton";
            this.PlayRandomlyRadioButton.Size = new System.Drawing.Size(138, 17);
            this.PlayRandomlyRadioButton.TabIndex = 94;
            this.PlayRandomlyRadioButton.TabStop = true;
            this.PlayRandomlyRadioButton.Text = "Play Samples Randomly";
            this.PlayRandomlyRadioButton.UseVisualStyleBackColor = true;
            // 
            // PlaySequentiallyRadioButton
            // 
            this.PlaySequentiallyRadioButton.AutoSize = true;
            this.PlaySequentiallyRadioButton.Location = new System.Drawing.Point(14, 20);
            this.PlaySequentiallyRadioButton.Name = "PlaySequentiallyRadioButton";
            this.PlaySequentiallyRadioButton.Size = new System.Drawing.Size(148, 17);
            this.PlaySequentiallyRadioButton.TabIndex = 93;
            this.PlaySequentiallyRadioButton.TabStop = true;
            this.PlaySequentiallyRadioButton.Text = "Play Samples Sequentially";
            this.PlaySequentiallyRadioButton.UseVisualStyleBackColor = true;
            this.PlaySequentiallyRadioButton.CheckedChanged += new System.EventHandler(this.PlaySequentiallyRadioButton_CheckedChanged);
            // 
            // VolumeFallOffDistLabel2
            // 
            this.VolumeFallOffDistLabel2.AutoSize = true;
            this.VolumeFallOffDistLabel2.Location = new System.Drawing.Point(247, 337);
            this.VolumeFallOffDistLabel2.Name = "VolumeFallOffDistLabel2";
            this.VolumeFallOffDistLabel2.Size = new System.Drawing.Size(25, 13);
            this.VolumeFallOffDistLabel2.TabIndex = 92;
            this.VolumeFallOffDistLabel2.Text = "___";
            // 
            // VolumeFallOffDistNumericUpDown
            // 
            this.VolumeFallOffDistNumericUpDown.DecimalPlaces = 1;
            this.VolumeFallOffDistNumericUpDown.Increment = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.VolumeFallOffDistNumericUpDown.Location = new System.Drawing.Point(183, 335);
            this.VolumeFallOffDistNumericUpDown.Maximum = new decimal(new int[] {
            99999,
            0,
            0,
            0});
            this.VolumeFallOffDistNumericUpDown.Name = "VolumeFallOffDistNumericUpDown";
            this.VolumeFallOffDistNumericUpDown.Size = new System.Drawing.Size(59, 20);
            this.VolumeFallOffDistNumericUpDown.TabIndex = 91;
            this.VolumeFallOffDistNumericUpDown.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.VolumeFallOffDistNumericUpDown.Value = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.VolumeFallOffDistNumericUpDown.ValueChanged += new System.EventHandler(this.VolumeFallOffDistNumericUpDown_ValueChanged);
            // 
            // VolumeFallOffDistLabel
            // 
            this.VolumeFallOffDistLabel.AutoSize = true;
            this.VolumeFallOffDistLabel.Location = new System.Drawing.Point(22, 337);
            this.VolumeFallOffDistLabel.Name = "VolumeFallOffDistLabel";
            this.VolumeFallOffDistLabel.Size = new System.Drawing.Size(137, 13);
            this.VolumeFallOffDistLabel.TabIndex = 90;
            this.VolumeFallOffDistLabel.Text = "3D: Volume Fall Off Far Dist";
            // 
            // VolumeSaturationDistLabel2
            // 
            this.VolumeSaturationDistLabel2.AutoSize = true;
            this.VolumeSaturationDistLabel2.Location = new System.Drawing.Point(247, 312);
            this.VolumeSaturationDistLabel2.Name = "VolumeSaturationDistLabel2";
            this.VolumeSaturationDistLabel2.Size = new System.Drawing.Size(25, 13);
            this.VolumeSaturationDistLabel2.TabIndex = 89;
            this.VolumeSaturationDistLabel2.Text = "___";
            // 
            // VolumeSaturationDistNumericUpDown
            // 
            this.VolumeSaturationDistNumericUpDown.DecimalPlaces = 1;
            this.VolumeSaturationDistNumericUpDown.Increment = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.VolumeSaturationDistNumericUpDown.Location = new System.Drawing.Point(183, 310);
            this.VolumeSaturationDistNumericUpDown.Maximum = new decimal(new int[] {
            99999,
            0,
            0,
            0});
            this.VolumeSaturationDistNumericUpDown.Name = "VolumeSaturationDistNumericUpDown";
            this.VolumeSaturationDistNumericUpDown.Size = new System.Drawing.Size(59, 20);
            this.VolumeSaturationDistNumericUpDown.TabIndex = 88;
            this.VolumeSaturationDistNumericUpDown.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.VolumeSaturationDistNumericUpDown.Value = new decimal(new int[] {
            300,
            0,
            0,
            0});
            this.VolumeSaturationDistNumericUpDown.ValueChanged += new System.EventHandler(this.VolumeSaturationDistNumericUpDown_ValueChanged);
            // 
            // VolumeSaturationDistLabel
            // 
            this.VolumeSaturationDistLabel.AutoSize = true;
            this.VolumeSaturationDistLabel.Location = new System.Drawing.Point(22, 312);
            this.VolumeSaturationDistLabel.Name = "VolumeSaturationDistLabel";
            this.VolumeSaturationDistLabel.Size = new System.Drawing.Size(160, 13);
            this.VolumeSaturationDistLabel.TabIndex = 87;
            this.VolumeSaturationDistLabel.Text = "3D: Volume Saturation Near Dist";
            // 
            // MaxPostdelayLabel2
            // 
            this.MaxPostdelayLabel2.AutoSize = true;
            this.MaxPostdelayLabel2.Location = new System.Drawing.Point(475, 439);
            this.MaxPostdelayLabel2.Name = "MaxPostdelayLabel2";
            this.MaxPostdelayLabel2.Size = new System.Drawing.Size(25, 13);
            this.MaxPostdelayLabel2.TabIndex = 86;
            this.MaxPostdelayLabel2.Text = "___";
            // 
            // MaxPostdelayNumericUpDown
            // 
            this.MaxPostdelayNumericUpDown.Increment = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.MaxPostdelayNumericUpDown.Location = new System.Drawing.Point(423, 437);
            this.MaxPostdelayNumericUpDown.Maximum = new decimal(new int[] {
            9999,
            0,
            0,
            0});
            this.MaxPostdelayNumericUpDown.Name = "MaxPostdelayNumericUpDown";
            this.MaxPostdelayNumericUpDown.Size = new System.Drawing.Size(46, 20);
            this.MaxPostdelayNumericUpDown.TabIndex = 85;
            this.MaxPostdelayNumericUpDown.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.MaxPostdelayNumericUpDown.ValueChanged += new System.EventHandler(this.MaxPostdelayNumericUpDown_ValueChanged);
            // 
            // MaxPostdelayLabel
            // 
            this.MaxPostdelayLabel.AutoSize = true;
            this.MaxPostdelayLabel.Location = new System.Drawing.Point(348, 439);
            this.MaxPostdelayLabel.Name = "MaxPostdelayLabel";
            this.MaxPostdelayLabel.Size = new System.Drawing.Size(76, 13);
            this.MaxPostdelayLabel.TabIndex = 84;
            this.MaxPostdelayLabel.Text = "Max Postdelay";
            // 
            // MinPostdelayLabel2
            // 
            this.MinPostdelayLabel2.AutoSize = true;
            this.MinPostdelayLabel2.Location = new System.Drawing.Point(475, 413);
            this.MinPostdelayLabel2.Name = "MinPostdelayLabel2";
            this.MinPostdelayLabel2.Size = new System.Drawing.Size(25, 13);
            this.MinPostdelayLabel2.TabIndex = 83;
            this.MinPostdelayLabel2.Text = "___";
            // 
            // MinPostdelayNumericUpDown
            // 
            this.MinPostdelayNumericUpDown.Increment = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.MinPostdelayNumericUpDown.Location = new System.Drawing.Point(423, 411);
            this.MinPostdelayNumericUpDown.Maximum = new decimal(new int[] {
            9999,
            0,
            0,
            0});
            this.MinPostdelayNumericUpDown.Name = "MinPostdelayNumericUpDown";
            this.MinPostdelayNumericUpDown.Size = new System.Drawing.Size(46, 20);
            this.MinPostdelayNumericUpDown.TabIndex = 82;
            this.MinPostdelayNumericUpDown.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.MinPostdelayNumericUpDown.ValueChanged += new System.EventHandler(this.MinPostdelayNumericUpDown_ValueChanged);
            // 
            // MinPostdelayLabel
            // 
            this.MinPostdelayLabel.AutoSize = true;
            this.MinPostdelayLabel.Location = new System.Drawing.Point(348, 413);
            this.MinPostdelayLabel.Name = "MinPostdelayLabel";
            this.MinPostdelayLabel.Size = new System.Drawing.Size(73, 13);
            this.MinPostdelayLabel.TabIndex = 81;
            this.MinPostdelayLabel.Text = "Min Postdelay";
            // 
            // MaxPredelayLabel2
            // 
            this.MaxPredelayLabel2.AutoSize = true;
            this.MaxPredelayLabel2.Location = new System.Drawing.Point(475, 387);
            this.MaxPredelayLabel2.Name = "MaxPredelayLabel2";
            this.MaxPredelayLabel2.Size = new System.Drawing.Size(25, 13);
            this.MaxPredelayLabel2.TabIndex = 80;
            this.MaxPredelayLabel2.Text = "___";
            // 
            // MaxPredelayNumericUpDown
            // 
            this.MaxPredelayNumericUpDown.Increment = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.MaxPredelayNumericUpDown.Location = new System.Drawing.Point(423, 385);
            this.MaxPredelayNumericUpDown.Maximum = new decimal(new int[] {
            9999,
            0,
            0,
            0});
            this.MaxPredelayNumericUpDown.Name = "MaxPredelayNumericUpDown";
            this.MaxPredelayNumericUpDown.Size = new System.Drawing.Size(46, 20);
            this.MaxPredelayNumericUpDown.TabIndex = 79;
            this.MaxPredelayNumericUpDown.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.MaxPredelayNumericUpDown.ValueChanged += new System.EventHandler(this.MaxPredelayNumericUpDown_ValueChanged);
            // 
            // MaxPredelayLabel
            // 
            this.MaxPredelayLabel.AutoSize = true;
            this.MaxPredelayLabel.Location = new System.Drawing.Point(348, 387);
            this.MaxPredelayLabel.Name = "MaxPredelayLabel";
            this.MaxPredelayLabel.Size = new System.Drawing.Size(71, 13);
            this.MaxPredelayLabel.TabIndex = 78;
            this.MaxPredelayLabel.Text = "Max Predelay";
            // 
            // SearchSFXEventsButton
            // 
            this.SearchSFXEventsButton.Enabled = false;
            this.SearchSFXEventsButton.Location = new System.Drawing.Point(280, 512);
            this.SearchSFXEventsButton.Name = "SearchSFXEventsButton";
            this.SearchSFXEventsButton.Size = new System.Drawing.Size(62, 23);
            this.SearchSFXEventsButton.TabIndex = 63;
            this.SearchSFXEventsButton.Text = "Search ->";
            this.SearchSFXEventsButton.UseVisualStyleBackColor = true;
            this.SearchSFXEventsButton.Click += new System.EventHandler(this.SearchSFXEventsButton_Click);
            // 
            // SearchSFXEventsReverseButton
            // 
            this.SearchSFXEventsReverseButton.Enabled = false;
            this.SearchSFXEventsReverseButton.Location = new System.Drawing.Point(213, 512);
            this.SearchSFXEventsReverseButton.Name = "SearchSFXEventsReverseButton";
            this.SearchSFXEventsReverseButton.Size = new System.Drawing.Size(62, 23);
            this.SearchSFXEventsReverseButton.TabIndex = 64;
            this.SearchSFXEventsReverseButton.Text = "<- Search";
            this.SearchSFXEventsReverseButton.UseVisualStyleBackColor = true;
            this.SearchSFXEventsReverseButton.Click += new System.EventHandler(this.SearchSFXEventsReverseButton_Click);
            // 
            // SFXEventsListLabel2
            // 
            this.SFXEventsListLabel2.AutoSize = true;
            this.SFXEventsListLabel2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.SFXEventsListLabel2.Location = new System.Drawing.Point(90, 36);
            this.SFXEventsListLabel2.Name = "SFXEventsListLabel2";
            this.SFXEventsListLabel2.Size = new System.Drawing.Size(14, 13);
            this.SFXEventsListLabel2.TabIndex = 65;
            this.SFXEventsListLabel2.Text = "_";
            // 
            // ProjectXMLFileFolderTextBox
            // 
            this.ProjectXMLFileFolderTextBox.Location = new System.Drawing.Point(192, 783);
            this.ProjectXMLFileFolderTextBox.Name = "ProjectXMLFileFolderTextBox";
            this.ProjectXMLFileFolderTextBox.ReadOnly = true;
            this.ProjectXMLFileFolderTextBox.Size = new System.Drawing.Size(598, 20);
            this.ProjectXMLFileFolderTextBox.TabIndex = 66;
            // 
            // ProjectXMLFileFolderBrowserDialog
            // 
            this.ProjectXMLFileFolderBrowserDialog.ShowNewFolderButton = false;
            // 
            // ProjectXMLFileFolderButton
            // 
            this.ProjectXMLFileFolderButton.Location = new System.Drawing.Point(29, 781);
            this.ProjectXMLFileFolderButton.Name = "ProjectXMLFileFolderButton";
            this.ProjectXMLFileFolderButton.Size = new System.Drawing.Size(160, 23);
            this.ProjectXMLFileFolderButton.TabIndex = 67;
            this.ProjectXMLFileFolderButton.Text = "Project Source XML Folder...";
            this.ProjectXMLFileFolderButton.UseVisualStyleBackColor = true;
            this.ProjectXMLFileFolderButton.Click += new System.EventHandler(this.ProjectXMLFileFolderButton_Click);
            // 
            // ProjectAudioFileFolderBrowserDialog
            // 
            this.ProjectAudioFileFolderBrowserDialog.ShowNewFolderButton = false;
            // 
            // ProjectAudioFileFolderButton
            // 
            this.ProjectAudioFileFolderButton.Location = new System.Drawing.Point(29, 814);
            this.ProjectAudioFileFolderButton.Name = "ProjectAudioFileFolderButton";
            this.ProjectAudioFileFolderButton.Size = new System.Drawing.Size(160, 23);
            this.ProjectAudioFileFolderButton.TabIndex = 124;
            this.ProjectAudioFileFolderButton.Text = "Project Source Audio Folder...";
            this.ProjectAudioFileFolderButton.UseVisualStyleBackColor = true;
            this.ProjectAudioFileFolderButton.Click += new System.EventHandler(this.ProjectAudioFileFolderButton_Click);
            // 
            // ProjectAudioFileFolderTextBox
            // 
            this.ProjectAudioFileFolderTextBox.Location = new System.Drawing.Point(192, 816);
            this.ProjectAudioFileFolderTextBox.Name = "ProjectAudioFileFolderTextBox";
            this.ProjectAudioFileFolderTextBox.ReadOnly = true;
            this.ProjectAudioFileFolderTextBox.Size = new System.Drawing.Size(598, 20);
            this.ProjectAudioFileFolderTextBox.TabIndex = 125;
            // 
            // SFXAssetFormatGroupBox
            // 
            this.SFXAssetFormatGroupBox.Controls.Add(this.WAVRadioButton);
            this.SFXAssetFormatGroupBox.Controls.Add(this.MP3RadioButton);
            this.SFXAssetFormatGroupBox.Controls.Add(this.BINKARadioButton);
            this.SFXAssetFormatGroupBox.Location = new System.Drawing.Point(928, 787);
            this.SFXAssetFormatGroupBox.Name = "SFXAssetFormatGroupBox";
            this.SFXAssetFormatGroupBox.Size = new System.Drawing.Size(214, 50);
            this.SFXAssetFormatGroupBox.TabIndex = 124;
            this.SFXAssetFormatGroupBox.TabStop = false;
            this.SFXAssetFormatGroupBox.Text = "SFX Asset Format:";
            // 
            // WAVRadioButton
            // 
            this.WAVRadioButton.AutoSize = true;
            this.WAVRadioButton.Location = new System.Drawing.Point(151, 20);
            this.WAVRadioButton.Name = "WAVRadioButton";
            this.WAVRadioButton.Size = new System.Drawing.Size(53, 17);
            this.WAVRadioButton.TabIndex = 95;
            this.WAVRadioButton.TabStop = true;
            this.WAVRadioButton.Text = ".WAV";
            this.WAVRadioButton.UseVisualStyleBackColor = true;
            this.WAVRadioButton.CheckedChanged += new System.EventHandler(this.WAVRadioButton_CheckedChanged);
            // 
            // MP3RadioButton
            // 
            this.MP3RadioButton.AutoSize = true;
            this.MP3RadioButton.Location = new System.Drawing.Point(86, 20);
            this.MP3RadioButton.Name = "MP3RadioButton";
            this.MP3RadioButton.Size = new System.Drawing.Size(50, 17);
            this.MP3RadioButton.TabIndex = 94;
            this.MP3RadioButton.TabStop = true;
            this.MP3RadioButton.Text = ".MP3";
            this.MP3RadioButton.UseVisualStyleBackColor = true;
            this.MP3RadioButton.CheckedChanged += new System.EventHandler(this.MP3RadioButton_CheckedChanged);
            // 
            // BINKARadioButton
            // 
            this.BINKARadioButton.AutoSize = true;
            this.BINKARadioButton.Location = new System.Drawing.Point(14, 20);
            this.BINKARadioButton.Name = "BINKARadioButton";
            this.BINKARadioButton.Size = new System.Drawing.Size(60, 17);
            this.BINKARadioButton.TabIndex = 93;
            this.BINKARadioButton.TabStop = true;
            this.BINKARadioButton.Text = ".BINKA";
            this.BINKARadioButton.UseVisualStyleBackColor = true;
            this.BINKARadioButton.CheckedChanged += new System.EventHandler(this.BINKARadioButton_CheckedChanged);
            // 
            // OpenSampleFileDialog
            // 
            this.OpenSampleFileDialog.Multiselect = true;
            this.OpenSampleFileDialog.RestoreDirectory = true;
            // 
            // MainMenuStrip
            // 
            this.MainMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.FileToolStripMenuItem});
            this.MainMenuStrip.Location = new System.Drawing.Point(0, 0);
            this.MainMenuStrip.Name = "MainMenuStrip";
            this.MainMenuStrip.Size = new System.Drawing.Size(1371, 24);
            this.MainMenuStrip.TabIndex = 129;
            this.MainMenuStrip.Text = "MainMenuStrip";
            // 
            // FileToolStripMenuItem
            // 
            this.FileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.OpenSFXEventsToolStripMenuItem,
            this.SaveSFXEventsToolStripMenuItem,
            this.toolStripSeparator1,
            this.NewPresetSFXEventToolStripMenuItem,
            this.NewSFXEventToolStripMenuItem,
            this.NewCopyToolStripMenuItem,
            this.toolStripSeparator2,
            this.ExitToolStripMenuItem});
            this.FileToolStripMenuItem.Name = "FileToolStripMenuItem";
            this.FileToolStripMenuItem.Size = new System.Drawing.Size(37, 20);
            this.FileToolStripMenuItem.Text = "File";
            // 
            // OpenSFXEventsToolStripMenuItem
            // 
            this.OpenSFXEventsToolStripMenuItem.Name = "OpenSFXEventsToolStripMenuItem";
            this.OpenSFXEventsToolStripMenuItem.Size = new System.Drawing.Size(218, 22);
            this.OpenSFXEventsToolStripMenuItem.Text = "Open SFXEvents XML...";
            this.OpenSFXEventsToolStripMenuItem.Click += new System.EventHandler(this.OpenSFXEventsToolStripMenuItem_Click);
            // 
            // SaveSFXEventsToolStripMenuItem
            // 
            this.SaveSFXEventsToolStripMenuItem.Name = "SaveSFXEventsToolStripMenuItem";
            this.SaveSFXEventsToolStripMenuItem.Size = new System.Drawing.Size(218, 22);
            this.SaveSFXEventsToolStripMenuItem.Text = "Save SFXEvents XML...";
            this.SaveSFXEventsToolStripMenuItem.Click += new System.EventHandler(this.SaveSFXEventsToolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(215, 6);
            // 
            // NewPresetSFXEventToolStripMenuItem
            // 
            this.NewPresetSFXEventToolStripMenuItem.Name = "NewPresetSFXEventToolStripMenuItem";
            this.NewPresetSFXEventToolStripMenuItem.Size = new System.Drawing.Size(218, 22);
            this.NewPresetSFXEventToolStripMenuItem.Text = "New Preset SFXEvent";
            this.NewPresetSFXEventToolStripMenuItem.Click += new System.EventHandler(this.NewPresetSFXEventToolStripMenuItem_Click);
            // 
            // NewSFXEventToolStripMenuItem
            // 
            this.NewSFXEventToolStripMenuItem.Name = "NewSFXEventToolStripMenuItem";
            this.NewSFXEventToolStripMenuItem.Size = new System.Drawing.Size(218, 22);
            this.NewSFXEventToolStripMenuItem.Text = "New SFXEvent (non-Preset)";
            this.NewSFXEventToolStripMenuItem.Click += new System.EventHandler(this.NewSFXEventToolStripMenuItem_Click);
            // 
            // NewCopyToolStripMenuItem
            // 
            this.NewCopyToolStripMenuItem.Name = "NewCopyToolStripMenuItem";
            this.NewCopyToolStripMenuItem.Size = new System.Drawing.Size(218, 22);
            this.NewCopyToolStripMenuItem.Text = "New Copy (of current)";
            this.NewCopyToolStripMenuItem.Click += new System.EventHandler(this.NewCopyToolStripMenuItem_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(215, 6);
            // 
            // ExitToolStripMenuItem
            // 
            this.ExitToolStripMenuItem.Name = "ExitToolStripMenuItem";
            this.ExitToolStripMenuItem.Size = new System.Drawing.Size(218, 22);
            this.ExitToolStripMenuItem.Text = "Exit";
            this.ExitToolStripMenuItem.Click += new System.EventHandler(this.ExitToolStripMenuItem_Click);
            // 
            // OpenSFXEventXMLFilesDialog
            // 
            this.OpenSFXEventXMLFilesDialog.Multiselect = true;
            // 
            // SaveSFXEventXMLFilesDialog
            // 
            this.SaveSFXEventXMLFilesDialog.CreatePrompt = true;
            // 
            // XMLBackupFolderButton
            // 
            this.XMLBackupFolderButton.Location = new System.Drawing.Point(29, 847);
            this.XMLBackupFolderButton.Name = "XMLBackupFolderButton";
            this.XMLBackupFolderButton.Size = new System.Drawing.Size(160, 23);
            this.XMLBackupFolderButton.TabIndex = 130;
            this.XMLBackupFolderButton.Text = "XML Backup Folder...";
            this.XMLBackupFolderButton.UseVisualStyleBackColor = true;
            this.XMLBackupFolderButton.Click += new System.EventHandler(this.XMLBackupFolderButton_Click);
            // 
            // XMLBackupFolderTextBox
            // 
            this.XMLBackupFolderTextBox.Location = new System.Drawing.Point(192, 849);
            this.XMLBackupFolderTextBox.Name = "XMLBackupFolderTextBox";
            this.XMLBackupFolderTextBox.ReadOnly = true;
            this.XMLBackupFolderTextBox.Size = new System.Drawing.Size(598, 20);
            this.XMLBackupFolderTextBox.TabIndex = 131;
            // 
            // QueueIfCantPlayCheckBox
            // 
            this.QueueIfCantPlayCheckBox.AutoSize = true;
            this.QueueIfCantPlayCheckBox.Location = new System.Drawing.Point(350, 230);
            this.QueueIfCantPlayCheckBox.Name = "QueueIfCantPlayCheckBox";
            this.QueueIfCantPlayCheckBox.Size = new System.Drawing.Size(114, 17);
            this.QueueIfCantPlayCheckBox.TabIndex = 158;
            this.QueueIfCantPlayCheckBox.Text = "Queue if can\'t play";
            this.QueueIfCantPlayCheckBox.UseVisualStyleBackColor = true;
            this.QueueIfCantPlayCheckBox.CheckedChanged += new System.EventHandler(this.QueueIfCantPlayCheckBox_CheckedChanged);
            // 
            // SFXEventXMLEditor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1371, 892);
            this.Controls.Add(this.XMLBackupFolderTextBox);
            this.Controls.Add(this.XMLBackupFolderButton);
            this.Controls.Add(this.SFXAssetFormatGroupBox);
            this.Controls.Add(this.ProjectAudioFileFolderTextBox);
            this.Controls.Add(this.ProjectAudioFileFolderButton);
            this.Controls.Add(this.ProjectXMLFileFolderButton);
            this.Controls.Add(this.ProjectXMLFileFolderTextBox);
            this.Controls.Add(this.SFXEventsListLabel2);
            this.Controls.Add(this.SearchSFXEventsReverseButton);
            this.Controls.Add(this.SearchSFXEventsButton);
            this.Controls.Add(this.SearchSFXEventsLabel);
            this.Controls.Add(this.SFXEventsListLabel);
            this.Controls.Add(this.SFXEventGroupBox);
            this.Controls.Add(this.SearchSFXEventsTextBox);
            this.Controls.Add(this.SFXEventsListBox);
            this.Controls.Add(this.MainMenuStrip);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "SFXEventXMLEditor";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "SFXEvent XML Editor";
            this.Load += new System.EventHandler(this.Form1_Load);
            ((System.ComponentModel.ISupportInitialize)(this.PriorityNumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ProbabilityNumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PlayCountNumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LoopFadeInSecondsNumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LoopFadeOutSecondsNumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Max2DInstancesNumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Max3DNonLoopInstancesNumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.MaxAudible3DLoopInstancesNumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.MinVolumeNumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.MaxVolumeNumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.MinPitchNumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.MaxPitchNumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.MinLRPan2DNumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.MaxLRPan2DNumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.MinFBPan2DNumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.MaxFBPan2DNumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.MinPredelayNumericUpDown)).EndInit();
            this.SFXEventGroupBox.ResumeLayout(false);
            this.SFXEventGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.CooldownReplaySecondsNumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PlayCountDurationSecondsNumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DynamicPitchFarValueNumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DynamicPitchCloseValueNumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DynamicPitchFarDistNumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DynamicPitchCloseDistNumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LowPassFilterMaxDistNumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LowPassFilterMinDistNumericUpDown)).EndInit();
            this.PlaySequentiallyGroupBox.ResumeLayout(false);
            this.PlaySequentiallyGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.VolumeFallOffDistNumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.VolumeSaturationDistNumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.MaxPostdelayNumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.MinPostdelayNumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.MaxPredelayNumericUpDown)).EndInit();
            this.SFXAssetFormatGroupBox.ResumeLayout(false);
            this.SFXAssetFormatGroupBox.PerformLayout();
            this.MainMenuStrip.ResumeLayout(false);
            this.MainMenuStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
