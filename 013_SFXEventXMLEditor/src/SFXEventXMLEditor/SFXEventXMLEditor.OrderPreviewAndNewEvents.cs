/*
 * Handles the editor's button and double-click actions for reordering, previewing, backing up and
 * creating SFXEvents. The reorder handlers swap an entry and its neighbour in one of the selected
 * event's string lists (text IDs, samples, pre-samples, post-samples) and in the matching list
 * box, so row N always shows list element N. The preview handlers resolve the selected sample name
 * to a file under the project audio folder and launch an external player on it. New events,
 * whether copies, presets or plain events, are inserted into SFXEventsList and SFXEventsListBox
 * together. Presets and plain events are then sorted by name, the list box is rebuilt, and the new
 * entry is selected again by name.
 */
using System;
using System.IO;
using System.Diagnostics;
using System.Windows.Forms;

namespace SFXEventXMLEditor {
	public partial class SFXEventXMLEditor : Form {

		enum AudioAssetType {
			ASSET_BINKA,
			ASSET_MP3,
			ASSET_WAV
		}
		/// <summary>
		/// Moves the selected text ID up one row. It changes the list box and
		/// CurrentSelectedSFXEvent.LocalizedTextIDs in the same way, so both keep the same order.
		/// </summary>
		void TextIDUpButton_Click(object sender, EventArgs e) {
			if (CurrentSelectedSFXEvent == null) {
				return;
			}
			if (CurrentSelectedSFXEvent.LocalizedTextIDs == null) {
				return;
			}
			// If the list box and the data list have different lengths, an index in one would not
			// point at the same entry in the other, so nothing is swapped.
			if (CurrentSelectedSFXEvent.LocalizedTextIDs.Count != LocalizedTextIDsListBox.Items.Count) {
				return;
			}
			int selected_index = LocalizedTextIDsListBox.SelectedIndex;
			if (selected_index >= 0) {
				// The first row has nothing above it. Example: with rows A,B,C and index 1
				// selected, rows 0 and 1 swap to give B,A,C, and the selection moves to row 0 so
				// repeated clicks keep moving the same entry.
				if (selected_index >= 1) {
					string temp_str;
					temp_str = LocalizedTextIDsListBox.Items[selected_index - 1].ToString();
					// Items are stored back as strings, so the list box holds plain text rather
					// than the original objects.
					LocalizedTextIDsListBox.Items[selected_index - 1] = LocalizedTextIDsListBox.Items[selected_index].ToString();
					LocalizedTextIDsListBox.Items[selected_index] = temp_str;
					LocalizedTextIDsListBox.SetSelected(selected_index - 1, true);
					temp_str = CurrentSelectedSFXEvent.LocalizedTextIDs[selected_index - 1];
					CurrentSelectedSFXEvent.LocalizedTextIDs[selected_index - 1] = CurrentSelectedSFXEvent.LocalizedTextIDs[selected_index];
					CurrentSelectedSFXEvent.LocalizedTextIDs[selected_index] = temp_str;
				}
			}
		}

		/// <summary>
		/// Mirror of the up handler. It swaps the selected text ID with the row below, in both the
		/// list box and the data list, and the same length guard applies.
		/// </summary>
		void TextIDDownButton_Click(object sender, EventArgs e) {
			if (CurrentSelectedSFXEvent == null) {
				return;
			}
			if (CurrentSelectedSFXEvent.LocalizedTextIDs == null) {
				return;
			}
			if (CurrentSelectedSFXEvent.LocalizedTextIDs.Count != LocalizedTextIDsListBox.Items.Count) {
				return;
			}
			int selected_index = LocalizedTextIDsListBox.SelectedIndex;
			if (selected_index >= 0) {
				// The last row (Count - 1) has nothing below it. Example: with three rows, only
				// indices 0 and 1 can move down.
				if (selected_index < LocalizedTextIDsListBox.Items.Count - 1) {
					string temp_str;
					temp_str = LocalizedTextIDsListBox.Items[selected_index + 1].ToString();
					LocalizedTextIDsListBox.Items[selected_index + 1] = LocalizedTextIDsListBox.Items[selected_index].ToString();
					LocalizedTextIDsListBox.Items[selected_index] = temp_str;
					LocalizedTextIDsListBox.SetSelected(selected_index + 1, true);
					temp_str = CurrentSelectedSFXEvent.LocalizedTextIDs[selected_index + 1];
					CurrentSelectedSFXEvent.LocalizedTextIDs[selected_index + 1] = CurrentSelectedSFXEvent.LocalizedTextIDs[selected_index];
					CurrentSelectedSFXEvent.LocalizedTextIDs[selected_index] = temp_str;
				}
			}
		}

		/// <summary>
		/// Same swap-up logic as for text IDs, applied to SampleNamesListBox and SampleNamesList.
		/// </summary>
		void SampleNameUpButton_Click(object sender, EventArgs e) {
			if (CurrentSelectedSFXEvent == null) {
				return;
			}
			if (CurrentSelectedSFXEvent.SampleNamesList == null) {
				return;
			}
			if (CurrentSelectedSFXEvent.SampleNamesList.Count != SampleNamesListBox.Items.Count) {
				return;
			}
			int selected_index = SampleNamesListBox.SelectedIndex;
			if (selected_index >= 0) {
				if (selected_index >= 1) {
					string temp_str;
					temp_str = SampleNamesListBox.Items[selected_index - 1].ToString();
					SampleNamesListBox.Items[selected_index - 1] = SampleNamesListBox.Items[selected_index].ToString();
					SampleNamesListBox.Items[selected_index] = temp_str;
					SampleNamesListBox.SetSelected(selected_index - 1, true);
					temp_str = CurrentSelectedSFXEvent.SampleNamesList[selected_index - 1];
					CurrentSelectedSFXEvent.SampleNamesList[selected_index - 1] = CurrentSelectedSFXEvent.SampleNamesList[selected_index];
					CurrentSelectedSFXEvent.SampleNamesList[selected_index] = temp_str;
				}
			}
		}

		/// <summary>
		/// Same swap-down logic as for text IDs, applied to SampleNamesListBox and SampleNamesList.
		/// </summary>
		void SampleNameDownButton_Click(object sender, EventArgs e) {
			if (CurrentSelectedSFXEvent == null) {
				return;
			}
			if (CurrentSelectedSFXEvent.SampleNamesList == null) {
				return;
			}
			if (CurrentSelectedSFXEvent.SampleNamesList.Count != SampleNamesListBox.Items.Count) {
				return;
			}
			int selected_index = SampleNamesListBox.SelectedIndex;
			if (selected_index >= 0) {
				if (selected_index < SampleNamesListBox.Items.Count - 1) {
					string temp_str;
					temp_str = SampleNamesListBox.Items[selected_index + 1].ToString();
					SampleNamesListBox.Items[selected_index + 1] = SampleNamesListBox.Items[selected_index].ToString();
					SampleNamesListBox.Items[selected_index] = temp_str;
					SampleNamesListBox.SetSelected(selected_index + 1, true);
					temp_str = CurrentSelectedSFXEvent.SampleNamesList[selected_index + 1];
					CurrentSelectedSFXEvent.SampleNamesList[selected_index + 1] = CurrentSelectedSFXEvent.SampleNamesList[selected_index];
					CurrentSelectedSFXEvent.SampleNamesList[selected_index] = temp_str;
				}
			}
		}

		/// <summary>
		/// Same swap-up logic, applied to the pre-sample list box and PreSampleNamesList.
		/// </summary>
		void PreSampleNameUpButton_Click(object sender, EventArgs e) {
			if (CurrentSelectedSFXEvent == null) {
				return;
			}
			if (CurrentSelectedSFXEvent.PreSampleNamesList == null) {
				return;
			}
			if (CurrentSelectedSFXEvent.PreSampleNamesList.Count != PreSampleNamesListBox.Items.Count) {
				return;
			}
			int selected_index = PreSampleNamesListBox.SelectedIndex;
			if (selected_index >= 0) {
				if (selected_index >= 1) {
					string temp_str;
					temp_str = PreSampleNamesListBox.Items[selected_index - 1].ToString();
					PreSampleNamesListBox.Items[selected_index - 1] = PreSampleNamesListBox.Items[selected_index].ToString();
					PreSampleNamesListBox.Items[selected_index] = temp_str;
					PreSampleNamesListBox.SetSelected(selected_index - 1, true);
					temp_str = CurrentSelectedSFXEvent.PreSampleNamesList[selected_index - 1];
					CurrentSelectedSFXEvent.PreSampleNamesList[selected_index - 1] = CurrentSelectedSFXEvent.PreSampleNamesList[selected_index];
					CurrentSelectedSFXEvent.PreSampleNamesList[selected_index] = temp_str;
				}
			}
		}

		/// <summary>
		/// Same swap-down logic, applied to the pre-sample list box and PreSampleNamesList.
		/// </summary>
		void PreSampleNameDownButton_Click(object sender, EventArgs e) {
			if (CurrentSelectedSFXEvent == null) {
				return;
			}
			if (CurrentSelectedSFXEvent.PreSampleNamesList == null) {
				return;
			}
			if (CurrentSelectedSFXEvent.PreSampleNamesList.Count != PreSampleNamesListBox.Items.Count) {
				return;
			}
			int selected_index = PreSampleNamesListBox.SelectedIndex;
			if (selected_index >= 0) {
				if (selected_index < PreSampleNamesListBox.Items.Count - 1) {
					string temp_str;
					temp_str = PreSampleNamesListBox.Items[selected_index + 1].ToString();
					PreSampleNamesListBox.Items[selected_index + 1] = PreSampleNamesListBox.Items[selected_index].ToString();
					PreSampleNamesListBox.Items[selected_index] = temp_str;
					PreSampleNamesListBox.SetSelected(selected_index + 1, true);
					temp_str = CurrentSelectedSFXEvent.PreSampleNamesList[selected_index + 1];
					CurrentSelectedSFXEvent.PreSampleNamesList[selected_index + 1] = CurrentSelectedSFXEvent.PreSampleNamesList[selected_index];
					CurrentSelectedSFXEvent.PreSampleNamesList[selected_index] = temp_str;
				}
			}
		}

		/// <summary>
		/// Same swap-up logic, applied to the post-sample list box and PostSampleNamesList.
		/// </summary>
		void PostSampleNameUpButton_Click(object sender, EventArgs e) {
			if (CurrentSelectedSFXEvent == null) {
				return;
			}
			if (CurrentSelectedSFXEvent.PostSampleNamesList == null) {
				return;
			}
			if (CurrentSelectedSFXEvent.PostSampleNamesList.Count != PostSampleNamesListBox.Items.Count) {
				return;
			}
			int selected_index = PostSampleNamesListBox.SelectedIndex;
			if (selected_index >= 0) {
				if (selected_index >= 1) {
					string temp_str;
					temp_str = PostSampleNamesListBox.Items[selected_index - 1].ToString();
					PostSampleNamesListBox.Items[selected_index - 1] = PostSampleNamesListBox.Items[selected_index].ToString();
					PostSampleNamesListBox.Items[selected_index] = temp_str;
					PostSampleNamesListBox.SetSelected(selected_index - 1, true);
					temp_str = CurrentSelectedSFXEvent.PostSampleNamesList[selected_index - 1];
					CurrentSelectedSFXEvent.PostSampleNamesList[selected_index - 1] = CurrentSelectedSFXEvent.PostSampleNamesList[selected_index];
					CurrentSelectedSFXEvent.PostSampleNamesList[selected_index] = temp_str;
				}
			}
		}

		/// <summary>
		/// Same swap-down logic, applied to the post-sample list box and PostSampleNamesList.
		/// </summary>
		void PostSampleNameDownButton_Click(object sender, EventArgs e) {
			if (CurrentSelectedSFXEvent == null) {
				return;
			}
			if (CurrentSelectedSFXEvent.PostSampleNamesList == null) {
				return;
			}
			if (CurrentSelectedSFXEvent.PostSampleNamesList.Count != PostSampleNamesListBox.Items.Count) {
				return;
			}
			int selected_index = PostSampleNamesListBox.SelectedIndex;
			if (selected_index >= 0) {
				if (selected_index < PostSampleNamesListBox.Items.Count - 1) {
					string temp_str;
					temp_str = PostSampleNamesListBox.Items[selected_index + 1].ToString();
					PostSampleNamesListBox.Items[selected_index + 1] = PostSampleNamesListBox.Items[selected_index].ToString();
					PostSampleNamesListBox.Items[selected_index] = temp_str;
					PostSampleNamesListBox.SetSelected(selected_index + 1, true);
					temp_str = CurrentSelectedSFXEvent.PostSampleNamesList[selected_index + 1];
					CurrentSelectedSFXEvent.PostSampleNamesList[selected_index + 1] = CurrentSelectedSFXEvent.PostSampleNamesList[selected_index];
					CurrentSelectedSFXEvent.PostSampleNamesList[selected_index] = temp_str;
				}
			}
		}

		/// <summary>
		/// Plays the selected main sample. The name is read from SampleNamesList at the list box's
		/// selected index, which the length guard keeps aligned.
		/// </summary>
		void SamplePreviewButton_Click(object sender, EventArgs e) {
			if (CurrentSelectedSFXEvent == null) {
				return;
			}
			if (CurrentSelectedSFXEvent.SampleNamesList == null) {
				return;
			}
			if (CurrentSelectedSFXEvent.SampleNamesList.Count != SampleNamesListBox.Items.Count) {
				return;
			}
			// With no selection but a non-empty list, the first row is selected, so the button
			// plays sample 0 by default.
			if ((SampleNamesListBox.Items.Count > 0) && (SampleNamesListBox.SelectedIndex < 0)) {
				SampleNamesListBox.SetSelected(0, true);
			}
			// Playback needs an audio folder, because Play_Preview_Sample searches beneath that
			// folder's text.
			if ((SampleNamesListBox.SelectedIndex >= 0) && (ProjectAudioFileFolderTextBox.Text.Length > 0)) {
				Play_Preview_Sample(CurrentSelectedSFXEvent.SampleNamesList[SampleNamesListBox.SelectedIndex]);
			}
		}

		/// <summary>
		/// A double-click plays the sample through the same path as the preview button, with the
		/// same guards.
		/// </summary>
		void SampleNamesListBox_DoubleClicked(object sender, EventArgs e) {
			SamplePreviewButton_Click(sender, e);
		}

		/// <summary>
		/// Pre-sample counterpart of SamplePreviewButton_Click, including the default to row 0.
		/// </summary>
		void PreSamplePreviewButton_Click(object sender, EventArgs e) {
			if (CurrentSelectedSFXEvent == null) {
				return;
			}
			if (CurrentSelectedSFXEvent.PreSampleNamesList == null) {
				return;
			}
			if (CurrentSelectedSFXEvent.PreSampleNamesList.Count != PreSampleNamesListBox.Items.Count) {
				return;
			}
			if ((PreSampleNamesListBox.Items.Count > 0) && (PreSampleNamesListBox.SelectedIndex < 0)) {
				PreSampleNamesListBox.SetSelected(0, true);
			}
			if ((PreSampleNamesListBox.SelectedIndex >= 0) && (ProjectAudioFileFolderTextBox.Text.Length > 0)) {
				Play_Preview_Sample(CurrentSelectedSFXEvent.PreSampleNamesList[PreSampleNamesListBox.SelectedIndex]);
			}
		}

		void PreSampleNamesListBox_DoubleClicked(object sender, EventArgs e) {
			PreSamplePreviewButton_Click(sender, e);
		}

		/// <summary>
		/// Post-sample counterpart of SamplePreviewButton_Click, including the default to row 0.
		/// </summary>
		void PostSamplePreviewButton_Click(object sender, EventArgs e) {
			if (CurrentSelectedSFXEvent == null) {
				return;
			}
			if (CurrentSelectedSFXEvent.PostSampleNamesList == null) {
				return;
			}
			if (CurrentSelectedSFXEvent.PostSampleNamesList.Count != PostSampleNamesListBox.Items.Count) {
				return;
			}
			if ((PostSampleNamesListBox.Items.Count > 0) && (PostSampleNamesListBox.SelectedIndex < 0)) {
				PostSampleNamesListBox.SetSelected(0, true);
			}
			if ((PostSampleNamesListBox.SelectedIndex >= 0) && (ProjectAudioFileFolderTextBox.Text.Length > 0)) {
				Play_Preview_Sample(CurrentSelectedSFXEvent.PostSampleNamesList[PostSampleNamesListBox.SelectedIndex]);
			}
		}

		void PostSampleNamesListBox_DoubleClicked(object sender, EventArgs e) {
			PostSamplePreviewButton_Click(sender, e);
		}

		/// <summary>
		/// Finds the sample file by name anywhere under the project audio folder and hands it to an
		/// external player process. If no file matches, nothing happens.
		/// </summary>
		void Play_Preview_Sample(string sample_name) {
			// The trailing separator is added so the folder text can be entered with or without
			// one.
			string current_folder = this.ProjectAudioFileFolderTextBox.Text + Path.DirectorySeparatorChar;
			// sample_name is used as a search pattern, so '*' or '?' in it act as wildcards.
			// Directory.GetFiles throws if the folder does not exist.
			string[] sample_paths_and_filenames = Directory.GetFiles(current_folder, sample_name, SearchOption.AllDirectories);
			// Only the first match is played. GetFiles does not guarantee an order, so duplicate
			// file names in different subfolders may resolve to either one.
			if (sample_paths_and_filenames.Length > 0) {
				ProcessStartInfo start_sound_info = new ProcessStartInfo();
				// The relative path is resolved against the process's current working directory.
				start_sound_info.FileName = @".\MSS_Play.exe";
				// Quote characters are stripped, and the whole path is wrapped in quotes so that
				// spaces in it stay a single argument.
				start_sound_info.Arguments = "\"" + sample_paths_and_filenames[0].Replace("\"", "") + "\"";
				// The player runs as a separate process, and this method does not wait for it to
				// finish.
				Process.Start(start_sound_info);
			}
		}

		/// <summary>
		/// Copies an existing file into the XML backup folder under a timestamped name. An empty
		/// path or a missing source file returns silently. A blank or missing backup folder shows a
		/// warning and returns.
		/// </summary>
		void Make_Backup_File_Copy(string source_file_path_name) {
			if (source_file_path_name.Length < 1) {
				return;
			}
			string message_str = "Warning: Backup files are currently inactive. Be sure to set the XML Backup Folder to a valid directory.";
			if (XMLBackupFolderTextBox.Text.Length < 1) {
				MessageBox.Show(message_str, "Warning", MessageBoxButtons.OK);
				return;
			}
			DirectoryInfo directory_info = new DirectoryInfo(XMLBackupFolderTextBox.Text);
			if (directory_info.Exists == false) {
				MessageBox.Show(message_str, "Warning", MessageBoxButtons.OK);
				return;
			}
			FileInfo source_file_info = new FileInfo(source_file_path_name);
			if (source_file_info.Exists == false) {
				return;
			}
			string date_str;
			string target_file_path_name;
			DateTime date_time = DateTime.Now;
			// A 12-hour clock plus an AM/PM designator keeps morning and evening times distinct.
			// Underscores separate the time fields because ':' is not allowed in Windows file
			// names.
			date_str = date_time.ToString("MM-dd-yyyy - hh_mm_ss tt");
			// The name has the form "BACKUP - <timestamp> - <original file name>", so backups of
			// one file sort together by time within each date.
			target_file_path_name = directory_info.FullName + Path.DirectorySeparatorChar + "BACKUP - " + date_str + " - " + source_file_info.Name;
			// File.Copy is called without overwrite, so a second backup of the same file within
			// one second would throw an IOException.
			File.Copy(source_file_path_name, target_file_path_name);
			FileInfo test_file_info = new FileInfo(target_file_path_name);
			if (source_file_info.Exists == false) {
				MessageBox.Show("Error: Backup file was not properly created.", "Error", MessageBoxButtons.OK);
			}
		}

		/// <summary>
		/// Duplicates the selected event under the name "&lt;name&gt;_COPY" and places it directly
		/// after the original, without re-sorting. Example: copying "Explosion" at index 4 inserts
		/// "Explosion_COPY" at index 5 and selects it.
		/// </summary>
		void Create_New_Copy_Of_Current_SFXEvent() {
			if (SFXEventsList.Count == 0) {
				return;
			}
			if (CurrentSelectedSFXEvent == null) {
				return;
			}
			if (CurrentSelectedSFXEventIndex < 0) {
				return;
			}
			string new_SFXEvent_name = CurrentSelectedSFXEvent.Name + "_COPY";
			// The duplicate check searches the list box names. Once "X_COPY" exists, copying X
			// again is refused, but copying "X_COPY" would give "X_COPY_COPY".
			if (SFXEventsListBox.FindStringExact(new_SFXEvent_name) != -1) {
				MessageBox.Show("A named copy of the SFXEvent already exists, so another will not be created.", "Error.", MessageBoxButtons.OK);
				return;
			}
			SFXEventClass new_SFXEvent = new SFXEventClass("Default");
			new_SFXEvent.Clone_Copy_From(CurrentSelectedSFXEvent, true);
			new_SFXEvent.Name = new_SFXEvent_name;
			int next_index = CurrentSelectedSFXEventIndex + 1;
			// The data list and the list box get the same index, so row and list positions stay
			// paired.
			SFXEventsList.Insert(next_index, new_SFXEvent);
			SFXEventsListBox.Items.Insert(next_index, new_SFXEvent_name);
			SFXEventsListBox.SetSelected(next_index, true);
			// The presets combo box is rebuilt from SFXEventsList, so a copied preset appears in
			// it as well.
			Populate_Presets_Combobox_From_SFXEvents_List();
		}

		/// <summary>
		/// Adds a new preset event with default settings, then re-sorts everything by name. A name
		/// already shown in the list box is refused with a message.
		/// </summary>
		void Create_New_Preset_SFXEvent(string new_preset_name) {
			string new_preset_name_str = new_preset_name;
			if (SFXEventsListBox.FindStringExact(new_preset_name_str) != -1) {
				MessageBox.Show("A preset named " + new_preset_name_str + " already exists, so another will not be created.", "Error.", MessageBoxButtons.OK);
				return;
			}
			if (CurrentSelectedSFXEventIndex >= 0) {
				// Clears the current row's selection before the new row is inserted.
				SFXEventsListBox.SetSelected(CurrentSelectedSFXEventIndex, false);
			}
			SFXEventClass new_SFXEvent = new SFXEventClass("Default");
			new_SFXEvent.Name = new_preset_name_str;
			new_SFXEvent.IsPreset = true;
			// The insert position is taken from CurrentSelectedSFXEventIndex at this point. A
			// value of -1 gives position 0. The position only matters briefly, because the sort
			// below reorders the list.
			int next_index = CurrentSelectedSFXEventIndex + 1;
			SFXEventsList.Insert(next_index, new_SFXEvent);
			SFXEventsListBox.Items.Insert(next_index, new_preset_name_str);
			SFXEventsListBox.SetSelected(next_index, true);
			// The sort is ordinal-insensitive string.CompareTo on Name, so the order follows the
			// current culture's comparison rules.
			SFXEventsList.Sort(delegate(SFXEventClass sfx_event_a, SFXEventClass sfx_event_b) {
				return sfx_event_a.Name.CompareTo(sfx_event_b.Name);
			});
			// The list box is rebuilt from the sorted list, so its rows match the new order. The
			// new preset is then found by exact name and selected.
			Populate_SFXEvents_ListBox_From_SFXEvents_List(true);
			int selected_index = SFXEventsListBox.FindStringExact(new_preset_name_str);
			if (selected_index != -1) {
				SFXEventsListBox.SetSelected(selected_index, true);
			}
		}

		/// <summary>
		/// Same insert, sort, rebuild and reselect flow as Create_New_Preset_SFXEvent, but the new
		/// event is not a preset and gets a preset name assigned.
		/// </summary>
		void Create_New_Non_Preset_SFXEvent(string new_sfx_event_name) {
			if (SFXEventsListBox.FindStringExact(new_sfx_event_name) != -1) {
				MessageBox.Show("An SFXEvent named " + new_sfx_event_name + " already exists, so another will not be created.", "Error.", MessageBoxButtons.OK);
				return;
			}
			if (CurrentSelectedSFXEventIndex >= 0) {
				SFXEventsListBox.SetSelected(CurrentSelectedSFXEventIndex, false);
			}
			SFXEventClass new_SFXEvent = new SFXEventClass("Default");
			new_SFXEvent.Name = new_sfx_event_name;
			new_SFXEvent.IsPreset = false;
			// The new event uses the first entry of UsesPresetComboBox. If that combo box is
			// empty, it falls back to "_PRESET_DEFAULT".
			if (UsesPresetComboBox.Items.Count > 0) {
				new_SFXEvent.PresetName = UsesPresetComboBox.Items[0].ToString();
			} else {
				new_SFXEvent.PresetName = "_PRESET_DEFAULT";
			}
			int next_index = CurrentSelectedSFXEventIndex + 1;
			SFXEventsList.Insert(next_index, new_SFXEvent);
			SFXEventsListBox.Items.Insert(next_index, new_sfx_event_name);
			SFXEventsListBox.SetSelected(next_index, true);
			// The list is re-sorted by name after the insert, so the new event ends up in
			// alphabetical position rather than after the previously selected row.
			SFXEventsList.Sort(delegate(SFXEventClass sfx_event_a, SFXEventClass sfx_event_b) {
				return sfx_event_a.Name.CompareTo(sfx_event_b.Name);
			});
			Populate_SFXEvents_ListBox_From_SFXEvents_List(true);
			int selected_index = SFXEventsListBox.FindStringExact(new_sfx_event_name);
			if (selected_index != -1) {
				SFXEventsListBox.SetSelected(selected_index, true);
			}
		}

	}
}
