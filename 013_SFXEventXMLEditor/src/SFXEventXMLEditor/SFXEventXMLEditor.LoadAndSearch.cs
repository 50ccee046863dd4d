/*
 * Loads sound-effect event definitions from XML files into a Windows Forms editor, lets the user
 * select and search them, and shows each event's settings against its preset. Folder paths and the
 * chosen audio asset type are kept under a per-user registry key: they are read when the form
 * loads and written whenever the user picks a folder or an asset type. Loading has two phases. The
 * first collects preset events from every file, and the second collects non-preset events and
 * resolves them against those presets. The results are then merged, sorted by name, and their
 * sample-name extensions are rewritten to match the current asset type. SFXEventsListBox and
 * SFXEventsList share indices, so the selection, the wrap-around search and the preset lookup all
 * index one through the other. Selecting an event stores it and its preset in the CurrentSelected
 * fields and repaints the controls through GUI_Refresh_All_Elements, which marks each setting as
 * specified on the event or taken from the preset.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using System.Diagnostics;

using System.Xml.XPath;
using System.Xml;

using Microsoft.Win32;
using System.IO;
using System.Xml.Schema;

namespace SFXEventXMLEditor
{
    public partial class SFXEventXMLEditor : Form
    {
        /// <summary>
        /// InitializeComponent only builds the form's controls; the event lists, XML reader and
        /// writer, and saved settings are set up later in Form1_Load.
        /// </summary>
        public SFXEventXMLEditor()
        {
            InitializeComponent();
        }

        //-------------------------------------------------------

        private void Form1_Load(object sender, EventArgs e)
        {
            // The version text comes from the entry assembly's file version: major, a dot, then
            // minor and build appended directly, so file version 1.2.3 yields "1.23".
            string assemblyLoc = System.Reflection.Assembly.GetEntryAssembly().Location;
            FileVersionInfo myFileVersionInfo = FileVersionInfo.GetVersionInfo(assemblyLoc);
            string versionString = myFileVersionInfo.FileMajorPart.ToString() + "." + myFileVersionInfo.FileMinorPart.ToString() + myFileVersionInfo.FileBuildPart.ToString();

            // The designer title gets the release tag and version appended, e.g. "<title> -
            // RELEASE - Version 1.23".
            string windowTitle = this.Text;
            windowTitle = windowTitle + (" - RELEASE");
            windowTitle = windowTitle + (" - Version ");
            windowTitle = windowTitle + versionString;

            this.Text = windowTitle;

            // Index -1 with null event and preset means nothing is selected; the selection handler
            // uses the same values when the list box has no valid selection.
            CurrentSelectedSFXEventIndex = -1;
            CurrentSelectedSFXEvent = null;
            CurrentSelectedSFXEventsPreset = null;

            // DefaultSFXEventData is the comparison baseline for events that are presets
            // themselves; the selection handler passes it as their "preset".
            DefaultSFXEventData = new SFXEventClass("Default");
            // SFXEventsList must exist before any asset-type radio button is checked below,
            // because the asset-type handlers iterate it.
            SFXEventsList = new List<SFXEventClass>();

            SFXEventXMLReader = new XMLReadClass();
            SFXEventXMLWriter = new XMLWriteClass();

            // A built-in preset named "_PRESET_DEFAULT" is created and offered in the preset combo
            // box before any XML is read.
            Create_New_Preset_SFXEvent("_PRESET_DEFAULT");
            UsesPresetComboBox.Items.Add("_PRESET_DEFAULT");

            // Stays false when the registry has no asset type or holds text matching none of the
            // three enum names, so the BINKA fallback after the registry block applies.
            bool assign_asset_type = false;

            // Access Registry Keys to Restore Settings
            RegistryKey softwareKey = Registry.CurrentUser.CreateSubKey("Software");
            // Settings live in a nested subkey under the current user's Software key. CreateSubKey
            // opens an existing key or creates a new one, so on first run every GetValue below
            // returns null and the text boxes keep their designer values.
            using (RegistryKey softwareKey_Subkey0 = softwareKey.CreateSubKey("Soldalio"))
            {
                using (RegistryKey regKey = softwareKey_Subkey0.CreateSubKey("SFXEventXMLEditor"))
                {
                    object regValue;
                    regValue = regKey.GetValue("ProjectXMLFolderPath");
                    if (regValue != null)
                    {
                        ProjectXMLFileFolderTextBox.Text = regValue.ToString();
                    }

                    regValue = regKey.GetValue("ProjectAudioFolderPath");
                    if (regValue != null)
                    {
                        ProjectAudioFileFolderTextBox.Text = regValue.ToString();
                    }

                    regValue = regKey.GetValue("XMLBackupFolderPath");
                    if (regValue != null)
                    {
                        XMLBackupFolderTextBox.Text = regValue.ToString();
                    }

                    // The asset type is stored as text, the enum member name that
                    // Update_Registry_With_Current_Asset_Type writes, so it is compared with each
                    // member's ToString.
                    regValue = regKey.GetValue("SourceAudioAssetType");
                    if (regValue != null)
                    {
                        string asset_type = regValue.ToString();

                        if (asset_type == AudioAssetType.ASSET_BINKA.ToString()) { 
                            CurrentAssetType = AudioAssetType.ASSET_BINKA;
                            BINKARadioButton.Checked = true;
                            assign_asset_type = true;
                        } else if (asset_type == AudioAssetType.ASSET_MP3.ToString())
                        {
                            CurrentAssetType = AudioAssetType.ASSET_MP3;
                            MP3RadioButton.Checked = true;
                            assign_asset_type = true;
                        } else if (asset_type == AudioAssetType.ASSET_WAV.ToString())
                        {
                            CurrentAssetType = AudioAssetType.ASSET_WAV;
                            WAVRadioButton.Checked = true;
                            assign_asset_type = true;
                        }
                    }
                }
            }

            // No usable saved type, so BINKA is the default, both in the field and on the radio
            // buttons.
            if (assign_asset_type == false) {
                CurrentAssetType = AudioAssetType.ASSET_BINKA;
                BINKARadioButton.Checked = true;
            }
        }

        //-------------------------------------------------------

        private void Read_SFXEvent_XML_Files(List<string> input_xml_filenames)
        {
            // Rebuilds SFXEventsList from the given files. Presets are gathered from all files
            // first, then non-presets, which are resolved against them. Comments and whitespace
            // are skipped so the reader class sees only content nodes.
            XmlReaderSettings xml_parse_settings = new XmlReaderSettings();
            xml_parse_settings.IgnoreComments = true;
            xml_parse_settings.IgnoreWhitespace = true;

            // The list is cleared before anything is read. If the preset check below fails, the
            // editor is left with an empty event list.
            SFXEventsList.Clear();
            List<SFXEventClass> preset_sfx_events_list = new List<SFXEventClass>();

            // Read the Preset SFXEvents first
            foreach (string XML_Filename in input_xml_filenames)
            {
                // A read-only file only raises a warning; it is still loaded, because saving is
                // the step that would fail.
                FileInfo info = new FileInfo(XML_Filename);
                if (info.Exists && info.IsReadOnly)
                {
                    MessageBox.Show("Warning: Input file '" + XML_Filename + "' is READ-ONLY. If you make modifications, you will not be able to write to this file.", "Warning", MessageBoxButtons.OK);
                }

                // This first reader walks the whole file and discards it. Malformed XML throws
                // here, before the reader class has added any event from this file. A null
                // XmlResolver keeps external DTDs and entities from being fetched.
                using (XmlTextReader xmlreader1 = new XmlTextReader(XML_Filename))
                {
                    xmlreader1.XmlResolver = null;
                    using (XmlReader reader1 = XmlReader.Create(xmlreader1, xml_parse_settings))
                    {
                        while (reader1.Read()) ;
                    }
                }

                // A second, fresh reader is needed because XmlReader is forward-only and the first
                // one is already at the end.
                using (XmlTextReader xmlreader2 = new XmlTextReader(XML_Filename))
                {
                    xmlreader2.XmlResolver = null;
                    using (XmlReader reader2 = XmlReader.Create(xmlreader2, xml_parse_settings))
                    {
                        // Presets found in this file are appended to the preset list shared across
                        // all files.
                        SFXEventXMLReader.Read_SFXEvents_XML_And_Add_Presets_To_List(reader2, XML_Filename, preset_sfx_events_list);
                    }
                }
            }

            // Non-presets depend on presets, so with none found the load stops and SFXEventsList
            // stays empty.
            if (preset_sfx_events_list.Count < 1)
            {
                MessageBox.Show("Error: There were no Preset SFXEvents found. They are required for all other non-Preset SFXEvents", "Error.", MessageBoxButtons.OK);
                return;
            }

            // Now read in the non-Preset SFXEvents
            List<SFXEventClass> nonpreset_sfx_events_list = new List<SFXEventClass>();

            // The second phase starts only after presets from every file are known, so a
            // non-preset in one file can name a preset defined in another. Each file again gets a
            // throw-away validation read before the real parse.
            foreach (string XML_Filename in input_xml_filenames)
            {
                using (XmlTextReader xmlreader1 = new XmlTextReader(XML_Filename))
                {
                    xmlreader1.XmlResolver = null;
                    using (XmlReader reader1 = XmlReader.Create(xmlreader1, xml_parse_settings))
                    {
                        while (reader1.Read()) ;
                    }
                }

                using (XmlTextReader xmlreader2 = new XmlTextReader(XML_Filename))
                {
                    xmlreader2.XmlResolver = null;
                    using (XmlReader reader2 = XmlReader.Create(xmlreader2, xml_parse_settings))
                    {
                        // Non-presets are resolved against the complete preset list and appended
                        // to their own list.
                        SFXEventXMLReader.Read_SFXEvents_XML_And_Add_Non_Presets_To_List(reader2, XML_Filename, preset_sfx_events_list, nonpreset_sfx_events_list);
                    }
                }
            }

            // Presets are added before non-presets, but the alphabetical sort that follows decides
            // the final order the list box shows.
            foreach (SFXEventClass preset_class in preset_sfx_events_list)
            {
                SFXEventsList.Add(preset_class);
            }
            foreach (SFXEventClass nonpreset_class in nonpreset_sfx_events_list)
            {
                SFXEventsList.Add(nonpreset_class);
            }

            Console.WriteLine("Total SFXEvents = " + SFXEventsList.Count + "\n");

            // Sort Alphabetically
            SFXEventsList.Sort((sfx_event_a, sfx_event_b) => sfx_event_a.Name.CompareTo(sfx_event_b.Name));

            // Update the Sample Names' File Extensions

            foreach (SFXEventClass sfx_event_class in SFXEventsList){
                // Runs after the sort. Whatever extension a file used, every sample name now
                // carries the extension of the currently selected asset type.
                Update_Sample_Name_Extensions(sfx_event_class, CurrentAssetType);
            }

            // Do a sanity check and make sure any SFXEvents with Localized Text IDs must have a 1:1 mapping to its Sample Names. If not, show a Warning MessageBox.
            //     This is only a warning, not an Error, in case the user intentionally created a mapping that did not have the same list sizes
            //     Note: THIS IS *NOT* true for PreSampleNames or PostSampleNames in Dialogue SFXEvents
            foreach (SFXEventClass sfx_event_class in SFXEventsList){
                // A missing sample list counts as zero samples.
                int sample_count = (sfx_event_class.SampleNamesList == null) ? 0 : sfx_event_class.SampleNamesList.Count;
                // The warning fires only for localized events whose text ID list exists and
                // differs in length from the sample count. Example: 3 samples and 2 IDs gives "has
                // 3 main Samples, but 2 Localized Text IDs". A null ID list raises no warning.
                if ((sfx_event_class.IsLocalized == true) && (sfx_event_class.LocalizedTextIDs != null) && (sfx_event_class != null) && (sfx_event_class.LocalizedTextIDs.Count != sample_count)){
                    System.Media.SystemSounds.Beep.Play();
                    string warning_msg = "Warning: SFXEvent '" + sfx_event_class.Name + "' has " + sample_count + " main Samples, but " + sfx_event_class.LocalizedTextIDs.Count + " Localized Text IDs.";
                    MessageBox.Show(warning_msg, "Loaded SFXEvents XML...", MessageBoxButtons.OK);
                    }
            }
        }

        private void Update_Sample_Name_Extensions(SFXEventClass sfx_event, AudioAssetType target_asset_type)
        {
            // ".binka" survives only when target_asset_type is none of the three switch cases;
            // each case sets the uppercase form.
            string file_extension = ".binka";

            switch (target_asset_type)
            {
                case AudioAssetType.ASSET_BINKA:
                    file_extension = ".BINKA";
                    break;
                case AudioAssetType.ASSET_MP3:
                    file_extension = ".MP3";
                    break;
                case AudioAssetType.ASSET_WAV:
                    file_extension = ".WAV";
                    break;
            }

            // Each name is uppercased first so the uppercase Replace calls match any original
            // casing. Example with MP3 as the target: "door_open.wav" becomes "DOOR_OPEN.WAV" and
            // then "DOOR_OPEN.MP3". Replace changes every occurrence in the name, not only a
            // trailing extension, and the whole name stays uppercase afterwards.
            if (sfx_event.SampleNamesList != null){
                for (int i = 0; i < sfx_event.SampleNamesList.Count; i++){
                    string sample_name = sfx_event.SampleNamesList[i];
                    sample_name = sample_name.ToUpper();
                    sample_name = sample_name.Replace(".BINKA", file_extension);
                    sample_name = sample_name.Replace(".MP3", file_extension);
                    sample_name = sample_name.Replace(".WAV", file_extension);
                    sfx_event.SampleNamesList[i] = sample_name;
                }
            }
            
            // Pre-sample names get the same uppercase and extension rewrite.
            if (sfx_event.PreSampleNamesList != null){
                for (int i = 0; i < sfx_event.PreSampleNamesList.Count; i++){
                    string sample_name = sfx_event.PreSampleNamesList[i];
                    sample_name = sample_name.ToUpper();
                    sample_name = sample_name.Replace(".BINKA", file_extension);
                    sample_name = sample_name.Replace(".MP3", file_extension);
                    sample_name = sample_name.Replace(".WAV", file_extension);
                    sfx_event.PreSampleNamesList[i] = sample_name;
                }
            }
            
            // Post-sample names get the same uppercase and extension rewrite.
            if (sfx_event.PostSampleNamesList != null){
                for (int i = 0; i < sfx_event.PostSampleNamesList.Count; i++){
                    string sample_name = sfx_event.PostSampleNamesList[i];
                    sample_name = sample_name.ToUpper();
                    sample_name = sample_name.Replace(".BINKA", file_extension);
                    sample_name = sample_name.Replace(".MP3", file_extension);
                    sample_name = sample_name.Replace(".WAV", file_extension);
                    sfx_event.PostSampleNamesList[i] = sample_name;
                }
            }
        }

        //-------------------------------------------------------

        private void Debug_Dump_XML_Node_To_Console(XmlReader xml_reader)
        {
            // Writes the reader's current node to the console: its type, names, attribute values
            // by position, depth and value. Whitespace and comment nodes are skipped. It never
            // advances the reader, so it can be called inside a read loop.
            if ((xml_reader.NodeType != XmlNodeType.Whitespace) && (xml_reader.NodeType != XmlNodeType.Comment))
            {
                Console.WriteLine("\n\n=== Node type: " + xml_reader.NodeType.ToString().ToUpper());
                    
                if (xml_reader.Name.Length > 0)
                {
                    Console.WriteLine("Name: " + xml_reader.Name);
                }
                if (xml_reader.LocalName.Length > 0)
                {
                    Console.WriteLine("Local Name: " + xml_reader.LocalName);
                }
                if (xml_reader.AttributeCount > 0)
                {
                    Console.WriteLine("Attribute Count: " + xml_reader.AttributeCount.ToString());
                }
                if (xml_reader.HasAttributes)
                {
                    Console.WriteLine("Attributes of <" + xml_reader.Name + ">");
                    for (int i = 0; i < xml_reader.AttributeCount; i++)
                    {
                        Console.WriteLine(" -- {0}: {1}", i, xml_reader.GetAttribute(i));
                    }

                    // Move the reader back to the element node.
                    xml_reader.MoveToElement();
                }
                Console.WriteLine("Depth: " + xml_reader.Depth.ToString());
                if (xml_reader.Value.Length > 0)
                {
                    Console.WriteLine("Value: " + xml_reader.Value.ToString());
                }
            }
        }

        //-------------------------------------------------------

        private void Overwrite_SFXEvent_With_Preset(SFXEventClass target_sfx_event, SFXEventClass source_preset_sfx_event, bool preserve_names)
        {
            // The target's own name, preset reference and source file name are kept before the
            // copy so they can be restored afterwards.
            string preset_name = target_sfx_event.Name;
            string unique_preset_key = target_sfx_event.PresetName;
            string debug_source_xml_filename = target_sfx_event._DebugSourceXMLFileName;

            target_sfx_event.Clone_Copy_From(source_preset_sfx_event, false);

            // With preserve_names set, the target keeps its identity and takes every other setting
            // from the preset; otherwise it also takes whatever names the copy brought over.
            if (preserve_names == true)
            {
                target_sfx_event.Name = preset_name;
                target_sfx_event.PresetName = unique_preset_key;
                target_sfx_event._DebugSourceXMLFileName = debug_source_xml_filename;
            }

            // The result is always a non-preset, even though its data came from a preset.
            target_sfx_event.IsPreset = false;
        }

        //-------------------------------------------------------

        // Event Handling

        private void SFXEventsListBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The list box index is used directly in SFXEventsList, which relies on the list box
            // showing the events in the same sorted order.
            int index = SFXEventsListBox.SelectedIndex;

            if ((index >= 0) && (index < SFXEventsList.Count))
            {
                CurrentSelectedSFXEventIndex = index;
                CurrentSelectedSFXEvent = SFXEventsList[index];
                SFXEventNameTextBox.Text = CurrentSelectedSFXEvent.Name;

                int preset_index = -1;
                if (CurrentSelectedSFXEvent.IsPreset == false)
                {
                    // A non-preset's preset is found by exact text match of its PresetName among
                    // the list box entries, and the resulting index is used in SFXEventsList.
                    preset_index = SFXEventsListBox.FindStringExact(CurrentSelectedSFXEvent.PresetName);
                    CurrentSelectedSFXEventsPreset = SFXEventsList[preset_index];
                } else {
                    // A preset is compared against DefaultSFXEventData, although each GUI refresh
                    // treats preset events as fully specified anyway.
                    CurrentSelectedSFXEventsPreset = DefaultSFXEventData;
                }

                // The index shown is zero-based: the first of 10 events shows "- Selected 0 / 10".
                SFXEventsListLabel2.Text = "- Selected " + index + " / " + SFXEventsList.Count;

                // The flag is cleared while the combo text is set from code and then restored.
                // Anything that reads it during this assignment sees false and does not treat the
                // assignment as a user choice that overwrites the event's data.
                bool restore_preset_change_overwrites_data = PresetChangeOverwritesSelectedSFXEventData;
                PresetChangeOverwritesSelectedSFXEventData = false;
                UsesPresetComboBox.Text = CurrentSelectedSFXEvent.PresetName;
                PresetChangeOverwritesSelectedSFXEventData = restore_preset_change_overwrites_data;

                // The refresh runs last, after the current event and its preset are both set.
                GUI_Refresh_All_Elements(CurrentSelectedSFXEvent, CurrentSelectedSFXEventsPreset);
            }
            else
            {
                // A -1 or out-of-range index clears the selection state. The controls are not
                // refreshed and keep their last values.
                CurrentSelectedSFXEventIndex = -1;
                CurrentSelectedSFXEvent = null;
                CurrentSelectedSFXEventsPreset = null;
            }
        }

        //-------------------------------------------------------

        private void SearchTextBox_TextChanged(object sender, EventArgs e)
        {
        }

        private void SearchSFXEventsButton_Click(object sender, EventArgs e)
        {
            // A search needs loaded events, non-empty search text and a current selection, because
            // it starts relative to the selected item.
            if ((SFXEventsList.Count > 0) && (SFXEventsListBox.Items.Count > 0) && (SearchSFXEventsTextBox.Text != "") && (SFXEventsListBox.SelectedIndex >= 0))
            {
                // Forward search starts just after the selection and is case-insensitive
                // (substring match after ToUpperInvariant). Example: 5 events with index 3
                // selected checks 4 first, then wraps to 0, 1, 2.
                for (int i = SFXEventsListBox.SelectedIndex + 1; i < SFXEventsList.Count; i++)
                {
                    if (SFXEventsList[i].Name.ToUpperInvariant().Contains(SearchSFXEventsTextBox.Text.ToUpperInvariant()))
                    {
                        SFXEventsListBox.SetSelected(i, true);
                        return;
                    }
                }

                // The wrap-around stops before the selected index, so a match that exists only on
                // the selected event leaves the selection unchanged.
                for (int i = 0; i < SFXEventsListBox.SelectedIndex; i++)
                {
                    if (SFXEventsList[i].Name.ToUpperInvariant().Contains(SearchSFXEventsTextBox.Text.ToUpperInvariant()))
                    {
                        SFXEventsListBox.SetSelected(i, true);
                        return;
                    }
                }
            }
        }

        private void SearchSFXEventsReverseButton_Click(object sender, EventArgs e)
        {
            // Same preconditions as the forward search.
            if ((SFXEventsList.Count > 0) && (SFXEventsListBox.Items.Count > 0) && (SearchSFXEventsTextBox.Text != "") && (SFXEventsListBox.SelectedIndex >= 0))
            {
                // Reverse search goes from just above the selection toward 0. Example: with index
                // 2 selected it checks 1, then 0, then wraps to the last index.
                for (int i = SFXEventsListBox.SelectedIndex - 1; i >= 0; i--)
                {
                    if (SFXEventsList[i].Name.ToUpperInvariant().Contains(SearchSFXEventsTextBox.Text.ToUpperInvariant()))
                    {
                        SFXEventsListBox.SetSelected(i, true);
                        return;
                    }
                }

                // The wrap-around runs from the end down to the selected index inclusive, so if
                // only the selected event matches it is selected again.
                for (int i = SFXEventsList.Count - 1; i >= SFXEventsListBox.SelectedIndex; i--)
                {
                    if (SFXEventsList[i].Name.ToUpperInvariant().Contains(SearchSFXEventsTextBox.Text.ToUpperInvariant()))
                    {
                        SFXEventsListBox.SetSelected(i, true);
                        return;
                    }
                }
            }
        }

        //-------------------------------------------------------

        private void ProjectXMLFileFolderButton_Click(object sender, EventArgs e)
        {
            // Project folders must already exist, so the dialog offers no new-folder button; the
            // backup folder dialog below does offer one.
            ProjectXMLFileFolderBrowserDialog.ShowNewFolderButton = false;
            DialogResult result = ProjectXMLFileFolderBrowserDialog.ShowDialog();

            if (result == DialogResult.OK)
            {
                string XMLFolder_DialogPath = ProjectXMLFileFolderBrowserDialog.SelectedPath;
                ProjectXMLFileFolderTextBox.Text = XMLFolder_DialogPath;

                // Access Registry Keys to Save Settings
                RegistryKey softwareKey = Registry.CurrentUser.CreateSubKey("Software");
                // The chosen path goes into the same registry value Form1_Load reads, so the next
                // launch restores it. This only happens when the dialog returns OK.
                using (RegistryKey softwareKey_Subkey0 = softwareKey.CreateSubKey("Soldalio"))
                {
                    using (RegistryKey regKey = softwareKey_Subkey0.CreateSubKey("SFXEventXMLEditor"))
                    {
                        regKey.SetValue("ProjectXMLFolderPath", XMLFolder_DialogPath);
                    }
                }
            }
        }

        private void ProjectAudioFileFolderButton_Click(object sender, EventArgs e)
        {
            ProjectAudioFileFolderBrowserDialog.ShowNewFolderButton = false;
            DialogResult result = ProjectAudioFileFolderBrowserDialog.ShowDialog();

            if (result == DialogResult.OK)
            {
                string AudioFolder_DialogPath = ProjectAudioFileFolderBrowserDialog.SelectedPath;
                ProjectAudioFileFolderTextBox.Text = AudioFolder_DialogPath;

                // Access Registry Keys to Save Settings
                RegistryKey softwareKey = Registry.CurrentUser.CreateSubKey("Software");
                // Stored as ProjectAudioFolderPath, which Form1_Load restores into the audio
                // folder text box.
                using (RegistryKey softwareKey_Subkey0 = softwareKey.CreateSubKey("Soldalio"))
                {
                    using (RegistryKey regKey = softwareKey_Subkey0.CreateSubKey("SFXEventXMLEditor"))
                    {
                        regKey.SetValue("ProjectAudioFolderPath", AudioFolder_DialogPath);
                    }
                }
            }
        }

        private void XMLBackupFolderButton_Click(object sender, EventArgs e)
        {
            // Unlike the project folders, the backup folder may be created from within the dialog.
            XMLBackupFolderBrowserDialog.ShowNewFolderButton = true;
            DialogResult result = XMLBackupFolderBrowserDialog.ShowDialog();

            if (result == DialogResult.OK)
            {
                string XMLFolder_DialogPath = XMLBackupFolderBrowserDialog.SelectedPath;
                XMLBackupFolderTextBox.Text = XMLFolder_DialogPath;

                // Access Registry Keys to Save Settings
                RegistryKey softwareKey = Registry.CurrentUser.CreateSubKey("Software");
                // Stored as XMLBackupFolderPath, which Form1_Load restores into the backup folder
                // text box.
                using (RegistryKey softwareKey_Subkey0 = softwareKey.CreateSubKey("Soldalio"))
                {
                    using (RegistryKey regKey = softwareKey_Subkey0.CreateSubKey("SFXEventXMLEditor"))
                    {
                        regKey.SetValue("XMLBackupFolderPath", XMLFolder_DialogPath);
                    }
                }
            }
        }

        //-------------------------------------------------------

        private void BINKARadioButton_CheckedChanged(object sender, EventArgs e)
        {
            // CheckedChanged also fires on the button being unchecked. The Checked test means only
            // the newly chosen button acts, so each switch runs this work once.
            if (BINKARadioButton.Checked == true){
                CurrentAssetType = AudioAssetType.ASSET_BINKA;
                // The choice is saved, every loaded event's sample names are rewritten to the new
                // extension, and the current selection is repainted. The repaint does nothing when
                // no event is selected.
                Update_Registry_With_Current_Asset_Type();
                foreach (SFXEventClass sfx_event in SFXEventsList){
                    Update_Sample_Name_Extensions(sfx_event, CurrentAssetType);
                }

                GUI_Refresh_All_Elements(CurrentSelectedSFXEvent, CurrentSelectedSFXEventsPreset);
            }
        }

        private void MP3RadioButton_CheckedChanged(object sender, EventArgs e)
        {
            // Same sequence as the BINKA handler, with MP3 as the target type.
            if (MP3RadioButton.Checked == true){
                CurrentAssetType = AudioAssetType.ASSET_MP3;
                Update_Registry_With_Current_Asset_Type();
                foreach (SFXEventClass sfx_event in SFXEventsList){
                    Update_Sample_Name_Extensions(sfx_event, CurrentAssetType);
                }

                GUI_Refresh_All_Elements(CurrentSelectedSFXEvent, CurrentSelectedSFXEventsPreset);
            }
        }

        private void WAVRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            // Same sequence as the BINKA handler, with WAV as the target type.
            if (WAVRadioButton.Checked == true){
                CurrentAssetType = AudioAssetType.ASSET_WAV;
                Update_Registry_With_Current_Asset_Type();
                foreach (SFXEventClass sfx_event in SFXEventsList){
                    Update_Sample_Name_Extensions(sfx_event, CurrentAssetType);
                }

                GUI_Refresh_All_Elements(CurrentSelectedSFXEvent, CurrentSelectedSFXEventsPreset);
            }
        }

        //-------------------------------------------------------

        private void Update_Registry_With_Current_Asset_Type()
        {
            // Access Registry Keys to Save Settings
            RegistryKey softwareKey = Registry.CurrentUser.CreateSubKey("Software");
            using (RegistryKey softwareKey_Subkey0 = softwareKey.CreateSubKey("Soldalio"))
            {
                using (RegistryKey regKey = softwareKey_Subkey0.CreateSubKey("SFXEventXMLEditor"))
                {
                    // SetValue stores the enum as its member name text, which Form1_Load compares
                    // against each AudioAssetType name.
                    regKey.SetValue("SourceAudioAssetType", CurrentAssetType);
                }
            }
        }

        //-------------------------------------------------------

        private int Find_Preset_SFXEvent_By_Name(string search_preset_name, List<SFXEventClass> sfx_events_list)
        {
            // A linear scan returns the position of the first preset whose name matches exactly
            // (case-sensitive) in the given list. Non-presets with the same name are skipped, and
            // -1 means no match. Example: a list [non-preset "A", preset "A"] searched for "A"
            // returns 1.
            int return_index = 0;
            foreach (SFXEventClass sfx_event in sfx_events_list)
            {
                if ((sfx_event.IsPreset == true) && (sfx_event.Name == search_preset_name))
                {
                    return return_index;
                }
                return_index++;
            }

            return -1;
        }
        //-------------------------------------------------------

        private void GUI_Refresh_All_Elements(SFXEventClass sfx_event, SFXEventClass sfx_events_preset)
        {
            // A null event means nothing is selected; every refresh below dereferences it.
            if (sfx_event == null) { 
                return;
            }

            // Only the IsPreset refresh ignores the preset. Each later refresh receives both
            // objects so it can show whether a value is the event's own or inherited.
            GUI_Refresh_IsPreset_CheckBox(sfx_event);
            GUI_Refresh_IsLoop_CheckBox(sfx_event, sfx_events_preset);
            GUI_Refresh_Is2D_CheckBox(sfx_event, sfx_events_preset);
            GUI_Refresh_Is3D_CheckBox(sfx_event, sfx_events_preset);
            GUI_Refresh_IsGUI_CheckBox(sfx_event, sfx_events_preset);
            GUI_Refresh_IsHUDVO_CheckBox(sfx_event, sfx_events_preset);
            GUI_Refresh_IsUnitResponseVO_CheckBox(sfx_event, sfx_events_preset);
            GUI_Refresh_IsAmbientVO_CheckBox(sfx_event, sfx_events_preset);
            GUI_Refresh_IsLocalized_CheckBox(sfx_event, sfx_events_preset);
            GUI_Refresh_KillsPreviousObjectSFX_CheckBox(sfx_event, sfx_events_preset);
            GUI_Refresh_QueueIfCantPlay_CheckBox(sfx_event, sfx_events_preset);
            GUI_Refresh_ApplyDynamicDistancePitchShifting_CheckBox(sfx_event, sfx_events_preset);
            GUI_Refresh_AttachmentBoneName_TextBox(sfx_event, sfx_events_preset);
            GUI_Refresh_OverlapTestName_TextBox(sfx_event, sfx_events_preset);
            GUI_Refresh_ChainedSFXEventName_TextBox(sfx_event, sfx_events_preset);
            GUI_Refresh_SampleNamesList_ListBox(sfx_event, sfx_events_preset);
            GUI_Refresh_PreSampleNamesList_ListBox(sfx_event, sfx_events_preset);
            GUI_Refresh_PostSampleNamesList_ListBox(sfx_event, sfx_events_preset);
            GUI_Refresh_LocalizedTextIDs_ListBox(sfx_event, sfx_events_preset);
            // The color passes come after the list box refreshes for the same lists.
            GUI_Refresh_SampleNamesList_ListBox_Colors(sfx_event, sfx_events_preset);
            GUI_Refresh_LocalizedTextIDs_ListBox_Colors(sfx_event, sfx_events_preset);
            GUI_Refresh_PlaySequentially_RadioButtons(sfx_event, sfx_events_preset);
            GUI_Refresh_Priority_NumericUpDown(sfx_event, sfx_events_preset);
            GUI_Refresh_Probability_NumericUpDown(sfx_event, sfx_events_preset);
            GUI_Refresh_PlayCount_NumericUpDown(sfx_event, sfx_events_preset);
            GUI_Refresh_PlayCountDurationSeconds_NumericUpDown(sfx_event, sfx_events_preset);
            GUI_Refresh_CooldownReplaySeconds_NumericUpDown(sfx_event, sfx_events_preset);
            GUI_Refresh_LoopFadeInSeconds_NumericUpDown(sfx_event, sfx_events_preset);
            GUI_Refresh_LoopFadeOutSeconds_NumericUpDown(sfx_event, sfx_events_preset);

            GUI_Refresh_Max2DInstances_NumericUpDown(sfx_event, sfx_events_preset);
            GUI_Refresh_Max3DNonLoopInstances_NumericUpDown(sfx_event, sfx_events_preset);
            GUI_Refresh_MaxAudible3DLoopInstances_NumericUpDown(sfx_event, sfx_events_preset);
            GUI_Refresh_MinVolume_NumericUpDown(sfx_event, sfx_events_preset);
            GUI_Refresh_MaxVolume_NumericUpDown(sfx_event, sfx_events_preset);
            GUI_Refresh_MinPitch_NumericUpDown(sfx_event, sfx_events_preset);
            GUI_Refresh_MaxPitch_NumericUpDown(sfx_event, sfx_events_preset);
            GUI_Refresh_MinLRPan2D_NumericUpDown(sfx_event, sfx_events_preset);
            GUI_Refresh_MaxLRPan2D_NumericUpDown(sfx_event, sfx_events_preset);
            GUI_Refresh_MinFBPan2D_NumericUpDown(sfx_event, sfx_events_preset);
            GUI_Refresh_MaxFBPan2D_NumericUpDown(sfx_event, sfx_events_preset);
            GUI_Refresh_MinPredelay_NumericUpDown(sfx_event, sfx_events_preset);
            GUI_Refresh_MaxPredelay_NumericUpDown(sfx_event, sfx_events_preset);
            GUI_Refresh_MinPostdelay_NumericUpDown(sfx_event, sfx_events_preset);
            GUI_Refresh_MaxPostdelay_NumericUpDown(sfx_event, sfx_events_preset);
            GUI_Refresh_VolumeSaturationDist_NumericUpDown(sfx_event, sfx_events_preset);
            GUI_Refresh_VolumeFalloffDist_NumericUpDown(sfx_event, sfx_events_preset);
            GUI_Refresh_LowPassFilterMinDist_NumericUpDown(sfx_event, sfx_events_preset);
            GUI_Refresh_LowPassFilterMaxDist_NumericUpDown(sfx_event, sfx_events_preset);
            GUI_Refresh_DynamicPitchCloseDist_NumericUpDown(sfx_event, sfx_events_preset);
            GUI_Refresh_DynamicPitchFarDist_NumericUpDown(sfx_event, sfx_events_preset);
            GUI_Refresh_DynamicPitchCloseValue_NumericUpDown(sfx_event, sfx_events_preset);
            GUI_Refresh_DynamicPitchFarValue_NumericUpDown(sfx_event, sfx_events_preset);
        }

        //-------------------------------------------------------

        private void GUI_Refresh_IsPreset_CheckBox(SFXEventClass sfx_event)
        {
            // A preset cannot itself use a preset or hold sample and localized-ID lists, so those
            // controls are disabled for presets.
            IsPresetCheckBox.Checked = sfx_event.IsPreset;

            UsesPresetLabel.Enabled = !sfx_event.IsPreset;
            UsesPresetComboBox.Enabled = !sfx_event.IsPreset;

            bool sample_name_list_items_enabled = (!sfx_event.IsPreset);

            DefaultAllSettingsToPresetButton.Enabled = sample_name_list_items_enabled;
            SampleNamesListLabel.Enabled = sample_name_list_items_enabled;
            SampleNamesListBox.Enabled = sample_name_list_items_enabled;
            PreSampleNamesListLabel.Enabled = sample_name_list_items_enabled;
            PreSampleNamesListBox.Enabled = sample_name_list_items_enabled;
            PostSampleNamesListLabel.Enabled = sample_name_list_items_enabled;
            PostSampleNamesListBox.Enabled = sample_name_list_items_enabled;
            LocalizedTextIDsLabel.Enabled = sample_name_list_items_enabled;
            LocalizedTextIDsListBox.Enabled = sample_name_list_items_enabled;
        }

        private void GUI_Refresh_IsLoop_CheckBox(SFXEventClass sfx_event, SFXEventClass sfx_events_preset)
        {
            bool is_actually_looping = false;
            // The value is "specified" (blue) when the event is a preset or its PlayCount differs
            // from the preset's; otherwise it is "from preset" (black). The || means the preset
            // object is not touched for presets. A PlayCount of -1 means looping. Example: event 1
            // with preset -1 gives specified and not looping; event -1 with preset -1 gives from
            // preset and looping.
            if ((sfx_event.IsPreset == true) || (sfx_event.PlayCount != sfx_events_preset.PlayCount))
            {
                is_actually_looping = (sfx_event.PlayCount == -1);
                IsLoopCheckBox.Text = "Is Loop (based on Play Count) [specified]";
                IsLoopCheckBox.ForeColor = System.Drawing.Color.Blue;
        }
            else
            {
                is_actually_looping = (sfx_events_preset.PlayCount == -1);
                IsLoopCheckBox.Text = "Is Loop (based on Play Count) [from preset]";
                IsLoopCheckBox.ForeColor = System.Drawing.Color.Black;
            }


            // The loop fade-in and fade-out controls are usable only when the effective PlayCount
            // is -1.
            IsLoopCheckBox.Checked = is_actually_looping;
            LoopFadeInSecondsLabel.Enabled = is_actually_looping;
            LoopFadeInSecondsNumericUpDown.Enabled = is_actually_looping;
            LoopFadeInSecondsLabel2.Enabled = is_actually_looping;
            LoopFadeInSecondsLabel3.Enabled = is_actually_looping;
            LoopFadeOutSecondsLabel.Enabled = is_actually_looping;
            LoopFadeOutSecondsNumericUpDown.Enabled = is_actually_looping;
            LoopFadeOutSecondsLabel2.Enabled = is_actually_looping;
            LoopFadeOutSecondsLabel3.Enabled = is_actually_looping;
        }

        private void GUI_Refresh_Is2D_CheckBox(SFXEventClass sfx_event, SFXEventClass sfx_events_preset)
        {
            bool is_2d = false;
            // Same specified-or-inherited rule as the loop refresh, applied to Is2D. Example:
            // event false with preset true shows "Is 2D [specified]" in blue, unchecked.
            if ((sfx_event.IsPreset == true) || (sfx_event.Is2D != sfx_events_preset.Is2D))
            {
                is_2d = sfx_event.Is2D;
                Is2DCheckBox.Text = "Is 2D [specified]";
                Is2DCheckBox.ForeColor = System.Drawing.Color.Blue;
            }
            else
            {
                is_2d = sfx_events_preset.Is2D;
                Is2DCheckBox.Text = "Is 2D [from preset]";
                Is2DCheckBox.ForeColor = System.Drawing.Color.Black;
            }


            // The 2D instance limit and both pan ranges are enabled only when the effective Is2D
            // value is true.
            Is2DCheckBox.Checked = is_2d;
            Max2DInstancesLabel.Enabled = is_2d;
            Max2DInstancesNumericUpDown.Enabled = is_2d;
            Max2DInstancesLabel2.Enabled = is_2d;
            MinLRPan2DLabel.Enabled = is_2d;
            MinLRPan2DNumericUpDown.Enabled = is_2d;
            MinLRPan2DLabel2.Enabled = is_2d;
            MaxLRPan2DLabel.Enabled = is_2d;
            MaxLRPan2DNumericUpDown.Enabled = is_2d;
            MaxLRPan2DLabel2.Enabled = is_2d;
            MinFBPan2DLabel.Enabled = is_2d;
            MinFBPan2DNumericUpDown.Enabled = is_2d;
            MinFBPan2DLabel2.Enabled = is_2d;
            MaxFBPan2DLabel.Enabled = is_2d;
            MaxFBPan2DNumericUpDown.Enabled = is_2d;
            MaxFBPan2DLabel2.Enabled = is_2d;
        }
    }
}
