/*
 * Holds the field declarations and cleanup for the SFXEventXMLEditor form, a Windows Forms window
 * for SFX event data. The class is partial, so every member here belongs to the one form type
 * however its declaration is split. The fields fall into three groups: the form's controls,
 * constant names for the master XML file and its elements, and public state for the event list,
 * the current selection, presets and the XML reader and writer. Dispose releases the components
 * container before handing cleanup to the base Form.
 */
namespace SFXEventXMLEditor
{
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Windows.Forms;

    public partial class SFXEventXMLEditor : Form
    {
        /// <summary>
        /// Container for components registered with it. It stays null until assigned, so Dispose
        /// checks for null before using it.
        /// </summary>
        private IContainer components = null;
        private GroupBox SFXEventGroupBox;
        private ListBox SFXEventsListBox;
        private TextBox SearchSFXEventsTextBox;
        private Label SFXEventsListLabel;
        private Label SearchSFXEventsLabel;
        /// <summary>
        /// A single ToolTip shared by the form's controls. Each WinForms ToolTip keeps its text per
        /// control, so one instance can serve many controls.
        /// </summary>
        private ToolTip CommonToolTip;
        private CheckBox IsPresetCheckBox;
        private TextBox SFXEventNameTextBox;
        private CheckBox Is2DCheckBox;
        private CheckBox Is3DCheckBox;
        private Label UsesPresetLabel;
        private ComboBox UsesPresetComboBox;
        private CheckBox IsGUICheckBox;
        private CheckBox IsHUDVOCheckBox;
        private CheckBox IsUnitResponseVOCheckBox;
        private CheckBox IsAmbientVOCheckBox;
        private CheckBox IsLocalizedCheckBox;
        private Label PriorityLabel;
        /// <summary>
        /// NumericUpDown holds a decimal Value that WinForms keeps between Minimum and Maximum.
        /// Values written from parsed data are checked against that range, and the control throws
        /// if a value falls outside it.
        /// </summary>
        private NumericUpDown PriorityNumericUpDown;
        private Label PriorityLabel2;
        private Label ProbabilityLabel;
        private NumericUpDown ProbabilityNumericUpDown;
        private Label ProbabilityLabel2;
        private Label PlayCountLabel;
        private NumericUpDown PlayCountNumericUpDown;
        private Label PlayCountLabel2;
        /// <summary>
        /// Most numeric settings have a Label and a Label2, and a few, like this one, also have a
        /// Label3. The numbered names match the NumericUpDown fields by prefix, which makes it
        /// easier to find every label that belongs to one setting.
        /// </summary>
        private Label PlayCountDurationSecondsLabel;
        private Label PlayCountDurationSecondsLabel2;
        private Label PlayCountDurationSecondsLabel3;
        private Label AttachmentBoneNameLabel;
        private TextBox AttachmentBoneNameTextBox;
        private Label LoopFadeInSecondsLabel;
        private NumericUpDown LoopFadeInSecondsNumericUpDown;
        private Label LoopFadeInSecondsLabel3;
        private Label LoopFadeInSecondsLabel2;
        private Label LoopFadeOutSecondsLabel;
        private NumericUpDown LoopFadeOutSecondsNumericUpDown;
        private Label LoopFadeOutSecondsLabel3;
        private Label LoopFadeOutSecondsLabel2;
        private Label Max2DInstancesLabel;
        private NumericUpDown Max2DInstancesNumericUpDown;
        private Label Max2DInstancesLabel2;
        private Label Max3DNonLoopInstancesLabel;
        private NumericUpDown Max3DNonLoopInstancesNumericUpDown;
        private Label Max3DNonLoopInstancesLabel2;
        private Label MaxAudible3DLoopInstancesLabel;
        private NumericUpDown MaxAudible3DLoopInstancesNumericUpDown;
        private Label MaxAudible3DLoopInstancesLabel2;
        private Label MinVolumeLabel;
        private NumericUpDown MinVolumeNumericUpDown;
        private Label MinVolumeLabel2;
        private Label MaxVolumeLabel;
        private NumericUpDown MaxVolumeNumericUpDown;
        private Label MaxVolumeLabel2;
        private Label MinPitchLabel;
        private NumericUpDown MinPitchNumericUpDown;
        private Label MinPitchLabel2;
        private Label MaxPitchLabel;
        private NumericUpDown MaxPitchNumericUpDown;
        private Label MaxPitchLabel2;
        private ListBox SampleNamesListBox;
        private Label SampleNamesListLabel;
        private ListBox PreSampleNamesListBox;
        private Label PreSampleNamesListLabel;
        private ListBox PostSampleNamesListBox;
        private Label PostSampleNamesListLabel;
        private Label SFXEventNameLabel;
        private Label MinLRPan2DLabel;
        private NumericUpDown MinLRPan2DNumericUpDown;
        private Label MinLRPan2DLabel2;
        private Label MaxLRPan2DLabel;
        private NumericUpDown MaxLRPan2DNumericUpDown;
        private Label MaxLRPan2DLabel2;
        private Label MinFBPan2DLabel;
        private NumericUpDown MinFBPan2DNumericUpDown;
        private Label MinFBPan2DLabel2;
        private Label MaxFBPan2DLabel;
        private NumericUpDown MaxFBPan2DNumericUpDown;
        private Label MaxFBPan2DLabel2;
        private Label MinPredelayLabel;
        private NumericUpDown MinPredelayNumericUpDown;
        private Label MinPredelayLabel2;
        private Label MaxPredelayLabel2;
        private NumericUpDown MaxPredelayNumericUpDown;
        private Label MaxPredelayLabel;
        private Label MaxPostdelayLabel2;
        private NumericUpDown MaxPostdelayNumericUpDown;
        private Label MaxPostdelayLabel;
        private Label MinPostdelayLabel2;
        private NumericUpDown MinPostdelayNumericUpDown;
        private Label MinPostdelayLabel;
        private Label VolumeSaturationDistLabel2;
        private NumericUpDown VolumeSaturationDistNumericUpDown;
        private Label VolumeSaturationDistLabel;
        private Label VolumeFallOffDistLabel2;
        private NumericUpDown VolumeFallOffDistNumericUpDown;
        private Label VolumeFallOffDistLabel;
        /// <summary>
        /// WinForms lets only one RadioButton be checked among those sharing the same parent
        /// container. Moving one of these buttons to another parent would change which buttons
        /// clear each other.
        /// </summary>
        private GroupBox PlaySequentiallyGroupBox;
        private RadioButton PlayRandomlyRadioButton;
        private RadioButton PlaySequentiallyRadioButton;
        private Label PlayRandomlyLabel;
        private Label PlaySequentiallyLabel;
        private CheckBox KillsPreviousObjectSFXCheckBox;
        private TextBox OverlapTestNameTextBox;
        private Label OverlapTestNameLabel;
        private CheckBox IsLoopCheckBox;
        private Label LowPassFilterMaxDistLabel2;
        private NumericUpDown LowPassFilterMaxDistNumericUpDown;
        private Label LowPassFilterMaxDistLabel;
        private Label LowPassFilterMinDistLabel2;
        private NumericUpDown LowPassFilterMinDistNumericUpDown;
        private Label LowPassFilterMinDistLabel;
        private CheckBox ApplyDynamicDistancePitchShiftingCheckBox;
        private Button DefaultAllSettingsToPresetButton;
        private Label DynamicPitchFarDistLabel2;
        private NumericUpDown DynamicPitchFarDistNumericUpDown;
        private Label DynamicPitchFarDistLabel;
        private Label DynamicPitchCloseDistLabel2;
        private NumericUpDown DynamicPitchCloseDistNumericUpDown;
        private Label DynamicPitchCloseDistLabel;
        private Label DynamicPitchFarValueLabel2;
        private NumericUpDown DynamicPitchFarValueNumericUpDown;
        private Label DynamicPitchFarValueLabel;
        private Label DynamicPitchCloseValueLabel2;
        private NumericUpDown DynamicPitchCloseValueNumericUpDown;
        private Label DynamicPitchCloseValueLabel;
        private Label LocalizedTextIDsLabel;
        private ListBox LocalizedTextIDsListBox;
        private TextBox ChainedSFXEventNameTextBox;
        private Label ChainedSFXEventNameLabel;
        private Button SearchSFXEventsButton;
        private Button SearchSFXEventsReverseButton;
        private Label SFXEventsListLabel2;
        private TextBox ProjectXMLFileFolderTextBox;
        /// <summary>
        /// Each project folder has its own FolderBrowserDialog, Button and TextBox, with a shared
        /// name prefix. The audio folder and the XML backup folder below follow the same pattern.
        /// </summary>
        private FolderBrowserDialog ProjectXMLFileFolderBrowserDialog;
        private Button ProjectXMLFileFolderButton;
        private FolderBrowserDialog ProjectAudioFileFolderBrowserDialog;
        private Button ProjectAudioFileFolderButton;
        private TextBox ProjectAudioFileFolderTextBox;
        private GroupBox SFXAssetFormatGroupBox;
        private RadioButton WAVRadioButton;
        private RadioButton MP3RadioButton;
        private RadioButton BINKARadioButton;
        private Label ChainedSFXEventNameLabel2;
        private Label OverlapTestNameLabel2;
        private Label AttachmentBoneNameLabel2;
        private NumericUpDown PlayCountDurationSecondsNumericUpDown;
        private Button SampleNamesListRemoveButton;
        private Button SampleNamesListAddButton;
        private Button LocalizedTextIDsRemoveButton;
        private Button LocalizedTextIDsAddButton;
        private Button PostSamplesNamesListAddButton;
        private Button PreSamplesNamesListRemoveButton;
        private Button PreSamplesNamesListAddButton;
        private Button PostSamplesNamesListRemoveButton;
        /// <summary>
        /// File dialogs are kept as fields rather than created per use, so settings such as the
        /// last chosen path can persist across openings.
        /// </summary>
        private OpenFileDialog OpenSampleFileDialog;
        private MenuStrip MainMenuStrip;
        private ToolStripMenuItem FileToolStripMenuItem;
        private ToolStripMenuItem OpenSFXEventsToolStripMenuItem;
        private ToolStripMenuItem SaveSFXEventsToolStripMenuItem;
        private ToolStripMenuItem ExitToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator1;
        private Button DeleteThisSFXEventButton;
        private Button RenameThisSFXEventButton;
        private Button NewCopySFXEventButton;
        private OpenFileDialog OpenSFXEventXMLFilesDialog;
        private SaveFileDialog SaveSFXEventXMLFilesDialog;
        private TextBox AddTextIDTextBox;
        private Button TextIDUpButton;
        private Button TextIDDownButton;
        private Button PostSampleNameDownButton;
        private Button PostSampleNameUpButton;
        private Button PreSampleNameDownButton;
        private Button PreSampleNameUpButton;
        private Button SampleNameDownButton;
        private Button SampleNameUpButton;
        private Button PostSamplePreviewButton;
        private Button PreSamplePreviewButton;
        private Button SamplePreviewButton;
        private Button XMLBackupFolderButton;
        private TextBox XMLBackupFolderTextBox;
        private FolderBrowserDialog XMLBackupFolderBrowserDialog;
        private ToolStripMenuItem NewPresetSFXEventToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripMenuItem NewSFXEventToolStripMenuItem;
        private ToolStripMenuItem NewCopyToolStripMenuItem;
        private Label CooldownReplaySecondsLabel;
        private Label CooldownReplaySecondsLabel3;
        private Label CooldownReplaySecondsLabel2;
        private NumericUpDown CooldownReplaySecondsNumericUpDown;
        private CheckBox QueueIfCantPlayCheckBox;
        /// <summary>
        /// Public const strings are copied into any assembly that uses them when that assembly is
        /// compiled. If this value changes, every other assembly that reads it must be rebuilt to
        /// see the new value.
        /// </summary>
        public const string SFX_EVENTS_MASTER_FILE_NAME = "SFXEVENTS_ALL.XML";
        /// <summary>
        /// Name of the outer XML element, kept next to the per-event element name on the following
        /// line.
        /// </summary>
        public const string SFX_EVENTS_ELEMENT_NAME = "SFXEvents";
        public const string SFX_EVENT_ELEMENT_NAME = "SFXEvent";
        /// <summary>
        /// Has no initializer, so it starts at the default value of AudioAssetType until assigned.
        /// </summary>
        private AudioAssetType CurrentAssetType;
        /// <summary>
        /// Public and not initialized here, so it is null until assigned. Code that reads it before
        /// that point gets a NullReferenceException.
        /// </summary>
        public List<SFXEventClass> SFXEventsList;
        /// <summary>
        /// The XML reader and writer are public fields with no initializer, so both are null until
        /// assigned.
        /// </summary>
        public XMLReadClass SFXEventXMLReader;
        public XMLWriteClass SFXEventXMLWriter;
        /// <summary>
        /// An int with no initializer starts at 0, which looks the same as a real first position.
        /// It cannot tell apart "nothing selected" and "first item selected" unless code sets it
        /// explicitly.
        /// </summary>
        public int CurrentSelectedSFXEventIndex;
        /// <summary>
        /// The current event, its preset and the default data are separate SFXEventClass
        /// references. If two of them refer to the same object, changing it through one also
        /// changes it through the other.
        /// </summary>
        public SFXEventClass CurrentSelectedSFXEvent;
        public SFXEventClass CurrentSelectedSFXEventsPreset;
        public SFXEventClass DefaultSFXEventData;
        /// <summary>
        /// Starts false, since a bool field with no initializer gets its default value.
        /// </summary>
        public bool PresetChangeOverwritesSelectedSFXEventData;

        /// <summary>
        /// Standard Form dispose pattern. The disposing argument is true for an explicit Dispose
        /// and false when called from the finalizer, where managed objects must not be touched.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Skips the container when called from the finalizer or when no container was ever
            // created, which avoids touching managed objects during finalization or dereferencing
            // null.
            if (disposing && (this.components != null))
            {
                // Disposing the container disposes each component added to it, such as tooltips or
                // dialogs registered there.
                this.components.Dispose();
            }
            // Must run in every case so that Form releases its window handle and disposes the
            // child controls in its Controls collection. Leaving it out would leak those
            // resources.
            base.Dispose(disposing);
        }
    }
}
