/*
 * Holds the event handlers for the SFXEvent editor form, which edit one record list,
 * SFXEventsList, and a list box, SFXEventsListBox, that shows it in the same order. Field handlers
 * return at once when no event is selected. Otherwise they copy a control's value into
 * CurrentSelectedSFXEvent and then call the matching GUI_Refresh_* method, which draws it against
 * CurrentSelectedSFXEventsPreset. The sample and text ID handlers insert into or remove from the
 * event's list and its list box at the same index, so position N means the same entry in both. The
 * menu handlers open and save the XML files, create, copy, delete and rename events, and rebuild
 * the list box and preset combo box, while keeping preset names and references consistent.
 */
using System;
using System.Collections.Generic; // needed for List type!
using System.Linq;
using System.Windows.Forms;
using System.IO; // needed for files

namespace SFXEventXMLEditor
{
    public partial class SFXEventXMLEditor : Form
    {
        //======================================================================================

        private void UsesPresetComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Choosing a preset has nothing to change when no event is selected.
            if (CurrentSelectedSFXEvent == null) return;

            // SelectedItem is null while the combo box has no selection, for example right after
            // its items are cleared, so nothing is written then.
            if (UsesPresetComboBox.SelectedItem != null)
            {
                CurrentSelectedSFXEvent.PresetName = UsesPresetComboBox.SelectedItem.ToString();

                // Only non-preset events look up and hold a preset object; a preset event just
                // records the name and keeps whatever preset object was already current.
                if (CurrentSelectedSFXEvent.IsPreset == false)
                {
                    // The list box position found by name is used directly as an index into
                    // SFXEventsList, which relies on
                    // Populate_SFXEvents_ListBox_From_SFXEvents_List having added names in the
                    // same order as the list.
                    int preset_index = SFXEventsListBox.FindStringExact(CurrentSelectedSFXEvent.PresetName);
                    CurrentSelectedSFXEventsPreset = SFXEventsList[preset_index];

                    // The flag decides whether picking a preset only relinks the event or also
                    // copies the preset's values into it.
                    if (PresetChangeOverwritesSelectedSFXEventData == true)
                    {
                        Overwrite_SFXEvent_With_Preset(CurrentSelectedSFXEvent, CurrentSelectedSFXEventsPreset, true);
                    }
                }

                // Every control is redrawn, because any field may now be compared against a
                // different preset.
                GUI_Refresh_All_Elements(CurrentSelectedSFXEvent, CurrentSelectedSFXEventsPreset);
            }
        }

        /// <summary>
        /// Copies every setting from the current preset by running the preset selection handler
        /// with overwriting forced on, whatever the user's current overwrite setting is.
        /// </summary>
        private void DefaultAllSettingsToPresetButton_Click(object sender, EventArgs e)
        {
            if (CurrentSelectedSFXEvent == null) return;

            // The warning is shown before any change, and any answer other than Yes leaves the
            // event untouched.
            DialogResult d = MessageBox.Show("All custom values in the current SFXEvent will be overwritten from the Preset.\n\nConfirm?", "Warning", MessageBoxButtons.YesNo);

            if (d == DialogResult.Yes)
            {
                // The user's overwrite setting is saved here and restored afterwards, so this
                // one-off overwrite does not change how later preset selections behave.
                bool save_change_mode = PresetChangeOverwritesSelectedSFXEventData;
                PresetChangeOverwritesSelectedSFXEventData = true;

                // This runs again with the combo box's current selection; if nothing is selected
                // there, no values are copied.
                UsesPresetComboBox_SelectedIndexChanged(sender, e);

                PresetChangeOverwritesSelectedSFXEventData = save_change_mode;
            }
        }

        //======================================================================================
        private void Is2DCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // Is2D and Is3D are kept as exact opposites, so setting one always rewrites the other
            // and redraws both checkboxes.
            if (CurrentSelectedSFXEvent == null) return;

            CurrentSelectedSFXEvent.Is2D = Is2DCheckBox.Checked;
            GUI_Refresh_Is2D_CheckBox(CurrentSelectedSFXEvent, CurrentSelectedSFXEventsPreset);

            CurrentSelectedSFXEvent.Is3D = !CurrentSelectedSFXEvent.Is2D;
            GUI_Refresh_Is3D_CheckBox(CurrentSelectedSFXEvent, CurrentSelectedSFXEventsPreset);

            // Pitch shifting by distance is cleared whenever the event stops being 3D; for
            // example, checking Is2D makes Is3D false, which then sets
            // ApplyDynamicDistancePitchShifting to false.
            if (CurrentSelectedSFXEvent.Is3D == false)
            {
                CurrentSelectedSFXEvent.ApplyDynamicDistancePitchShifting = false;
                GUI_Refresh_ApplyDynamicDistancePitchShifting_CheckBox(CurrentSelectedSFXEvent, CurrentSelectedSFXEventsPreset);
            }
        }

        /// <summary>
        /// Mirror of the Is2D handler, with Is3D driving the value and Is2D taking its opposite.
        /// </summary>
        private void Is3DCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            if (CurrentSelectedSFXEvent == null) return;

            CurrentSelectedSFXEvent.Is3D = Is3DCheckBox.Checked;
            GUI_Refresh_Is3D_CheckBox(CurrentSelectedSFXEvent, CurrentSelectedSFXEventsPreset);

            CurrentSelectedSFXEvent.Is2D = !CurrentSelectedSFXEvent.Is3D;
            GUI_Refresh_Is2D_CheckBox(CurrentSelectedSFXEvent, CurrentSelectedSFXEventsPreset);

            // Unchecking Is3D clears distance pitch shifting here as well, so through these two
            // handlers the flag is never left true on an event that is not 3D.
            if (CurrentSelectedSFXEvent.Is3D == false)
            {
                CurrentSelectedSFXEvent.ApplyDynamicDistancePitchShifting = false;
                GUI_Refresh_ApplyDynamicDistancePitchShifting_CheckBox(CurrentSelectedSFXEvent, CurrentSelectedSFXEventsPreset);
            }
        }

        //======================================================================================
        private void ApplyDynamicDistancePitchShiftingCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // Sets the flag directly from the checkbox; this handler does not check Is3D itself.
            if (CurrentSelectedSFXEvent == null) return;

            CurrentSelectedSFXEvent.ApplyDynamicDistancePitchShifting = ApplyDynamicDistancePitchShiftingCheckBox.Checked;
            GUI_Refresh_ApplyDynamicDistancePitchShifting_CheckBox(CurrentSelectedSFXEvent, CurrentSelectedSFXEventsPreset);
        }

        //======================================================================================
        private void IsLoopCheckBox_CheckedChanged(object sender, EventArgs e)
        {
        }

        //======================================================================================
        private void IsGUICheckBox_CheckedChanged(object sender, EventArgs e)
        {
            if (CurrentSelectedSFXEvent == null) return;

            // Same pattern as the other flag handlers: store the checkbox value on the event, then
            // redraw that checkbox against the preset's value.
            CurrentSelectedSFXEvent.IsGUI = IsGUICheckBox.Checked;
            GUI_Refresh_IsGUI_CheckBox(CurrentSelectedSFXEvent, CurrentSelectedSFXEventsPreset);
        }

        //======================================================================================
        private void IsHUDVOCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            if (CurrentSelectedSFXEvent == null) return;

            // Copies the checkbox value into IsHUDVO and redraws only that checkbox.
            CurrentSelectedSFXEvent.IsHUDVO = IsHUDVOCheckBox.Checked;
            GUI_Refresh_IsHUDVO_CheckBox(CurrentSelectedSFXEvent, CurrentSelectedSFXEventsPreset);
        }

        //======================================================================================
        private void IsUnitResponseVOCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            if (CurrentSelectedSFXEvent == null) return;

            // Copies the checkbox value into IsUnitResponseVO and redraws only that checkbox.
            CurrentSelectedSFXEvent.IsUnitResponseVO = IsUnitResponseVOCheckBox.Checked;
            GUI_Refresh_IsUnitResponseVO_CheckBox(CurrentSelectedSFXEvent, CurrentSelectedSFXEventsPreset);
        }

        //======================================================================================
        private void IsAmbientVOCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            if (CurrentSelectedSFXEvent == null) return;

            // Copies the checkbox value into IsAmbientVO and redraws only that checkbox.
            CurrentSelectedSFXEvent.IsAmbientVO = IsAmbientVOCheckBox.Checked;
            GUI_Refresh_IsAmbientVO_CheckBox(CurrentSelectedSFXEvent, CurrentSelectedSFXEventsPreset);
        }

        //======================================================================================
        private void IsLocalizedCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            if (CurrentSelectedSFXEvent == null) return;

            // Changing localization affects more than this checkbox. The text ID label and the
            // colors of both the text ID list and the main sample list depend on it, so all of
            // them are redrawn below.
            CurrentSelectedSFXEvent.IsLocalized = IsLocalizedCheckBox.Checked;

            GUI_Refresh_IsLocalized_CheckBox(CurrentSelectedSFXEvent, CurrentSelectedSFXEventsPreset);
            GUI_Refesh_LocalizedTextIDs_List_Label(CurrentSelectedSFXEvent);
            GUI_Refresh_LocalizedTextIDs_ListBox_Colors(CurrentSelectedSFXEvent, CurrentSelectedSFXEventsPreset);

            GUI_Refresh_SampleNamesList_ListBox_Colors(CurrentSelectedSFXEvent, CurrentSelectedSFXEventsPreset);
        }

        //======================================================================================
        private void KillsPreviousObjectSFXCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            if (CurrentSelectedSFXEvent == null) return;

            // Copies the checkbox value into KillsPreviousObjectSFX and redraws only that
            // checkbox.
            CurrentSelectedSFXEvent.KillsPreviousObjectSFX = KillsPreviousObjectSFXCheckBox.Checked;
            GUI_Refresh_KillsPreviousObjectSFX_CheckBox(CurrentSelectedSFXEvent, CurrentSelectedSFXEventsPreset);
        }

        //======================================================================================
        private void QueueIfCantPlayCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            if (CurrentSelectedSFXEvent == null) return;

            // Copies the checkbox value into QueueIfCantPlay and redraws only that checkbox.
            CurrentSelectedSFXEvent.QueueIfCantPlay = QueueIfCantPlayCheckBox.Checked;
            GUI_Refresh_QueueIfCantPlay_CheckBox(CurrentSelectedSFXEvent, CurrentSelectedSFXEventsPreset);
        }

        //======================================================================================
        private void SampleNamesListAddButton_Click(object sender, EventArgs e)
        {
            // Adds one or more chosen files to the main sample list, just after the current
            // selection, in the order the dialog returns them.
            if (CurrentSelectedSFXEvent == null) return;

            List<string> list_check = CurrentSelectedSFXEvent.SampleNamesList;

            // The file filter follows the current audio asset type, and the dialog opens in the
            // folder typed into the project audio folder box.
            Prepare_Open_Sample_File_Dialog();
            OpenSampleFileDialog.InitialDirectory = ProjectAudioFileFolderTextBox.Text;

            DialogResult result = OpenSampleFileDialog.ShowDialog();

            if (result == DialogResult.OK)
            {
                // The list is created only when the user confirms the dialog, so cancelling leaves
                // a null list as null.
                if (CurrentSelectedSFXEvent.SampleNamesList == null) CurrentSelectedSFXEvent.SampleNamesList = new List<string>();

                // SelectedIndex is -1 when nothing is selected, so the increment makes inserts
                // start at 0. For example, with item 2 selected and three files chosen, the files
                // go to 3, 4 and 5, and save_index ends at 6.
                int save_index = SampleNamesListBox.SelectedIndex;

                save_index++;

                foreach (string szFile in OpenSampleFileDialog.FileNames)
                {
                    string mod_file_string;

                        // Only the file name is stored, in upper case; the folder part of the
                        // chosen path is dropped.
                        mod_file_string = Path.GetFileName(szFile);
                        mod_file_string = mod_file_string.ToUpper();

                    // The event's list and the list box receive the same name at the same index,
                    // so the two stay aligned.
                    CurrentSelectedSFXEvent.SampleNamesList.Insert(save_index, mod_file_string);
                    SampleNamesListBox.Items.Insert(save_index, mod_file_string);
                    save_index++;
                }

                // Selects the last inserted entry, which is save_index minus one after the loop;
                // in the example above that is 5.
                SampleNamesListBox.SelectedIndex = save_index-1;

                // The label is redrawn only when files were added; the color refresh below runs
                // even after a cancel.
                GUI_Refesh_SampleNamesList_Label(CurrentSelectedSFXEvent);
            }

            // this is needed to fix up the color in case the list gets assigned null when it's empty
            list_check = CurrentSelectedSFXEvent.SampleNamesList;

            // these get called after any kind of changes, so that the localized id list's background matches the number of samples
            GUI_Refresh_LocalizedTextIDs_ListBox_Colors(CurrentSelectedSFXEvent, CurrentSelectedSFXEventsPreset);
            GUI_Refresh_SampleNamesList_ListBox_Colors(CurrentSelectedSFXEvent, CurrentSelectedSFXEventsPreset);
        }

        //======================================================================================
        private void SampleNamesListRemoveButton_Click(object sender, EventArgs e)
        {
            // Removes the selected main sample from the event and from the list box, then moves
            // the selection to a nearby entry.
            if (CurrentSelectedSFXEvent == null) return;

            List<string> list_check = CurrentSelectedSFXEvent.SampleNamesList;

            // With no selection nothing is removed, but the label and the colors are still redrawn
            // below.
            if (SampleNamesListBox.SelectedIndex >= 0)
            {
                // The same index is removed from both the event's list and the list box, so they
                // remain aligned.
                int index_to_delete = SampleNamesListBox.SelectedIndex;

                CurrentSelectedSFXEvent.SampleNamesList.RemoveAt(index_to_delete);
                SampleNamesListBox.Items.RemoveAt(index_to_delete);

                // The selection moves to the item that shifted into the freed slot or, if the last
                // item was removed, to the new last item. For example, removing index 2 of 3
                // leaves 2 items, and 2 is not less than 2, so index 1 is selected. An empty list
                // is left with no selection.
                if (SampleNamesListBox.Items.Count > 0)
                {
                    if (index_to_delete < SampleNamesListBox.Items.Count)
                        SampleNamesListBox.SetSelected(index_to_delete, true);
                    else
                        SampleNamesListBox.SetSelected(index_to_delete - 1, true);
                }
            }

            // Unlike the pre- and post-sample remove handlers, this one redraws the label even
            // when nothing was removed.
            GUI_Refesh_SampleNamesList_Label(CurrentSelectedSFXEvent);

            // this is needed to fix up the color in case the list gets set to null by the remove ops
            list_check = CurrentSelectedSFXEvent.SampleNamesList;

            // these get called after any kind of changes, so that the localized id list's background matches the number of samples
            GUI_Refresh_LocalizedTextIDs_ListBox_Colors(CurrentSelectedSFXEvent, CurrentSelectedSFXEventsPreset);
            GUI_Refresh_SampleNamesList_ListBox_Colors(CurrentSelectedSFXEvent, CurrentSelectedSFXEventsPreset); 
        }

        //======================================================================================
        // not going to use copy paste for now since it's easier to just type a new id
        private void LocalizedTextIDsAddButton_Click(object sender, EventArgs e)
        {
            // Adds the typed text ID after the selected ID. Each rejected input only beeps and
            // returns, leaving the list and the text box as they were.
            if (CurrentSelectedSFXEvent == null) return;

            // Text IDs can only be added while the event is marked as localized.
            if (CurrentSelectedSFXEvent.IsLocalized == false)
            {
                System.Media.SystemSounds.Beep.Play();
                return;
            }

            // Empty input and input with spaces are rejected before any upper-casing or character
            // check.
            if (AddTextIDTextBox.Text.Length < 1)
            {
                System.Media.SystemSounds.Beep.Play();
                return;
            }

            if (AddTextIDTextBox.Text.Contains(" ") == true)
            {
                System.Media.SystemSounds.Beep.Play();
                return;
            }

            // The text is upper-cased before validation, so lower-case letters are accepted, and
            // the text box then shows the form that will be stored.
            AddTextIDTextBox.Text = AddTextIDTextBox.Text.ToUpper();

            // Only A to Z, 0 to 9 and underscore pass; for example "hud_01" becomes "HUD_01" and
            // passes, while "HUD-01" fails at the dash.
            if (Is_Valid_Text_ID_String(AddTextIDTextBox.Text) == false)
            {
                System.Media.SystemSounds.Beep.Play();
                return;
            }

            // this may not matter?
            if (LocalizedTextIDsListBox.Items.Contains(AddTextIDTextBox.Text) == true)
            {
                System.Media.SystemSounds.Beep.Play();
                return;
            }

            // A selection of -1 makes the new ID go to index 0; otherwise it goes right after the
            // selected ID.
            int insert_index = LocalizedTextIDsListBox.SelectedIndex + 1;

            // The event's list and the list box get the new ID at the same index, and the new
            // entry becomes the selection.
            CurrentSelectedSFXEvent.LocalizedTextIDs.Insert(insert_index, AddTextIDTextBox.Text);
            LocalizedTextIDsListBox.Items.Insert(insert_index, AddTextIDTextBox.Text);

            LocalizedTextIDsListBox.SelectedIndex = insert_index;

            GUI_Refesh_LocalizedTextIDs_List_Label(CurrentSelectedSFXEvent);

            // The ID count changed, so both list colors are redrawn to show whether the ID count
            // still matches the sample count.
            GUI_Refresh_LocalizedTextIDs_ListBox_Colors(CurrentSelectedSFXEvent, CurrentSelectedSFXEventsPreset);
            GUI_Refresh_SampleNamesList_ListBox_Colors(CurrentSelectedSFXEvent, CurrentSelectedSFXEventsPreset);
        }

        //======================================================================================
        private void LocalizedTextIDsRemoveButton_Click(object sender, EventArgs e)
        {
            // Removes the selected text ID. Selection after removal follows the same rule as the
            // main sample list: the next item, otherwise the previous one, otherwise nothing.
            if (CurrentSelectedSFXEvent == null) return;

            List<string> list_check = CurrentSelectedSFXEvent.LocalizedTextIDs;

            // With no selection nothing is removed, but the label and both list colors are still
            // redrawn.
            if (LocalizedTextIDsListBox.SelectedIndex >= 0)
            {
                int index_to_delete = LocalizedTextIDsListBox.SelectedIndex;

                // The same index is removed from both the event's list and the list box, so they
                // remain aligned.
                CurrentSelectedSFXEvent.LocalizedTextIDs.RemoveAt(index_to_delete);
                LocalizedTextIDsListBox.Items.RemoveAt(index_to_delete);

                if (LocalizedTextIDsListBox.Items.Count > 0)
                {
                    if (index_to_delete < LocalizedTextIDsListBox.Items.Count)
                        LocalizedTextIDsListBox.SetSelected(index_to_delete, true);
                    else
                        LocalizedTextIDsListBox.SetSelected(index_to_delete - 1, true);
                }
            }

            list_check = CurrentSelectedSFXEvent.LocalizedTextIDs;

            // The label and both list colors are redrawn after every call, whether or not an ID
            // was removed.
            GUI_Refesh_LocalizedTextIDs_List_Label(CurrentSelectedSFXEvent);

            GUI_Refresh_LocalizedTextIDs_ListBox_Colors(CurrentSelectedSFXEvent, CurrentSelectedSFXEventsPreset);
            GUI_Refresh_SampleNamesList_ListBox_Colors(CurrentSelectedSFXEvent, CurrentSelectedSFXEventsPreset);
        }

        //======================================================================================
        //======================================================================================
        private void PreSamplesNamesListAddButton_Click(object sender, EventArgs e)
        {
            // Same insertion rules as the main sample add, applied to the pre-sample list and its
            // list box; only the label is redrawn, and no list colors.
            if (CurrentSelectedSFXEvent == null) return;

            List<string> list_check = CurrentSelectedSFXEvent.PreSampleNamesList;

            Prepare_Open_Sample_File_Dialog();
            OpenSampleFileDialog.InitialDirectory = ProjectAudioFileFolderTextBox.Text;

            // Cancelling the dialog leaves the pre-sample list unchanged, including a null list.
            DialogResult result = OpenSampleFileDialog.ShowDialog();

            if (result == DialogResult.OK)
            {
                // The pre-sample list is created only when the user confirms the dialog.
                if (CurrentSelectedSFXEvent.PreSampleNamesList == null) CurrentSelectedSFXEvent.PreSampleNamesList = new List<string>();

                // A selection of -1 makes inserts start at index 0; otherwise they follow the
                // selected entry.
                int save_index = PreSampleNamesListBox.SelectedIndex;

                save_index++;

                foreach (string szFile in OpenSampleFileDialog.FileNames)
                {
                    string mod_file_string;

                        // As with main samples, only the upper-cased file name is stored, without
                        // its folder.
                        mod_file_string = Path.GetFileName(szFile);
                        mod_file_string = mod_file_string.ToUpper();

                    // Both the event's list and the list box get the name at the same index, so
                    // they stay aligned.
                    CurrentSelectedSFXEvent.PreSampleNamesList.Insert(save_index, mod_file_string);
                    PreSampleNamesListBox.Items.Insert(save_index, mod_file_string);
                    save_index++;
                }

                // Selects the last inserted entry.
                PreSampleNamesListBox.SelectedIndex = save_index-1;

                GUI_Refesh_PreSamplesNamesList_Label(CurrentSelectedSFXEvent);
            }

            // this is needed to fix up the color in case the list gets set to null by the remove ops
            list_check = CurrentSelectedSFXEvent.PreSampleNamesList;
        }

        //======================================================================================
        private void PreSamplesNamesListRemoveButton_Click(object sender, EventArgs e)
        {
            // Removes the selected pre-sample and moves the selection with the same
            // next-or-previous rule as the other list remove handlers.
            if (CurrentSelectedSFXEvent == null) return;

            List<string> list_check = CurrentSelectedSFXEvent.PreSampleNamesList;

            // With no selection nothing is removed.
            if (PreSampleNamesListBox.SelectedIndex >= 0)
            {
                int index_to_delete = PreSampleNamesListBox.SelectedIndex;

                // The same index is removed from both the event's list and the list box.
                CurrentSelectedSFXEvent.PreSampleNamesList.RemoveAt(index_to_delete);
                PreSampleNamesListBox.Items.RemoveAt(index_to_delete);

                if (PreSampleNamesListBox.Items.Count > 0)
                {
                    if (index_to_delete < PreSampleNamesListBox.Items.Count)
                        PreSampleNamesListBox.SetSelected(index_to_delete, true);
                    else
                        PreSampleNamesListBox.SetSelected(index_to_delete - 1, true);
                }

                // Here the label is redrawn only when an entry was actually removed.
                GUI_Refesh_PreSamplesNamesList_Label(CurrentSelectedSFXEvent);
            }

            // this is needed to fix up the color in case the list gets set to null by the remove ops
            list_check = CurrentSelectedSFXEvent.PreSampleNamesList;
        }

        //======================================================================================
        private void PostSamplesNamesListAddButton_Click(object sender, EventArgs e)
        {
            // Same insertion rules as the main sample add, applied to the post-sample list; only
            // the label is redrawn.
            if (CurrentSelectedSFXEvent == null) return;

            List<string> list_check = CurrentSelectedSFXEvent.PostSampleNamesList;

            Prepare_Open_Sample_File_Dialog();
            OpenSampleFileDialog.InitialDirectory = ProjectAudioFileFolderTextBox.Text;

            DialogResult result = OpenSampleFileDialog.ShowDialog();
            // Cancelling the dialog leaves the post-sample list unchanged.
            if (result == DialogResult.OK)
            {
                // The post-sample list is created only when the user confirms the dialog.
                if (CurrentSelectedSFXEvent.PostSampleNamesList == null) CurrentSelectedSFXEvent.PostSampleNamesList = new List<string>();

                // A selection of -1 makes inserts start at index 0; otherwise they follow the
                // selected entry.
                int save_index = PostSampleNamesListBox.SelectedIndex;

                save_index++;

                foreach (string szFile in OpenSampleFileDialog.FileNames)
                {
                    string mod_file_string;

                        // Only the upper-cased file name is stored, without its folder.
                        mod_file_string = Path.GetFileName(szFile);
                        mod_file_string = mod_file_string.ToUpper();

                    // Both the event's list and the list box get the name at the same index.
                    CurrentSelectedSFXEvent.PostSampleNamesList.Insert(save_index, mod_file_string);
                    PostSampleNamesListBox.Items.Insert(save_index, mod_file_string);
                    save_index++;
                }

                // Selects the last inserted entry.
                PostSampleNamesListBox.SelectedIndex = save_index-1;

                GUI_Refesh_PostSamplesNamesList_Label(CurrentSelectedSFXEvent);
            }

            // this is needed to fix up the color in case the list gets set to null by the remove ops
            list_check = CurrentSelectedSFXEvent.PostSampleNamesList;
        }

        //======================================================================================
        private void PostSamplesNamesListRemoveButton_Click(object sender, EventArgs e)
        {
            // Removes the selected post-sample and moves the selection with the same
            // next-or-previous rule as the other list remove handlers.
            if (CurrentSelectedSFXEvent == null) return;

            List<string> list_check = CurrentSelectedSFXEvent.PostSampleNamesList;

            // With no selection nothing is removed.
            if (PostSampleNamesListBox.SelectedIndex >= 0)
            {
                int index_to_delete = PostSampleNamesListBox.SelectedIndex;

                // The same index is removed from both the event's list and the list box.
                CurrentSelectedSFXEvent.PostSampleNamesList.RemoveAt(index_to_delete);
                PostSampleNamesListBox.Items.RemoveAt(index_to_delete);

                if (PostSampleNamesListBox.Items.Count > 0)
                {
                    if (index_to_delete < PostSampleNamesListBox.Items.Count)
                        PostSampleNamesListBox.SetSelected(index_to_delete, true);
                    else
                        PostSampleNamesListBox.SetSelected(index_to_delete - 1, true);
                }

                // The label is redrawn only when an entry was actually removed.
                GUI_Refesh_PostSamplesNamesList_Label(CurrentSelectedSFXEvent);
            }

            // this is needed to fix up the color in case the list gets set to null by the remove ops
            list_check = CurrentSelectedSFXEvent.PostSampleNamesList;
        }

        //======================================================================================
        //======================================================================================
        private void Prepare_Open_Sample_File_Dialog()
        {
            // Sets the sample dialog's filter and default extension to match CurrentAssetType, so
            // the user sees only files of the project's audio format.
            switch (CurrentAssetType)
            {
                case AudioAssetType.ASSET_BINKA:
                    {
                        OpenSampleFileDialog.DefaultExt = "BINKA";
                        OpenSampleFileDialog.Filter = "BINKA files (*.BINKA)|*.BINKA";

                        break;
                    }
                case AudioAssetType.ASSET_MP3:
                    {
                        OpenSampleFileDialog.DefaultExt = "MP3";
                        OpenSampleFileDialog.Filter = "MP3 files (*.MP3)|*.MP3";

                        break;
                    }
                case AudioAssetType.ASSET_WAV:
                    {
                        OpenSampleFileDialog.DefaultExt = "WAV";
                        OpenSampleFileDialog.Filter = "WAV files (*.WAV)|*.WAV";

                        break;
                    }
                // For any other asset type, the dialog keeps whatever filter and extension it had
                // before.
                default:  // in case this is reading a .dat file with an empty 'AUDIOASSET' tag
                    {
                        break;
                    }
            }
        }

        //======================================================================================
        //======================================================================================
        private void DeleteThisSFXEventButton_Click(object sender, EventArgs e)
        {
            // Deletes the selected event, or several selected events, after confirmation, and then
            // selects a remaining event near the deleted position.
            if (CurrentSelectedSFXEvent == null) return;

            // Each guard returns without a prompt; the list must be non-empty and both the current
            // index and the list box selection must be valid.
            if (SFXEventsList.Count == 0) return;
            if (CurrentSelectedSFXEventIndex < 0) return;
            if (SFXEventsListBox.SelectedIndex < 0) return;
            if (SFXEventsListBox.SelectedIndices.Count == 0) return;

            string confirmation_string;
            bool multiple_select;

            // A single selection may be a preset, but it is deleted only when no event names it as
            // its preset.
            if (SFXEventsListBox.SelectedIndices.Count == 1)  // if only one thing is selected
            {
                if (CurrentSelectedSFXEvent.IsPreset == true)  // check if it's a preset
                {
                    // Is_Preset_Name_Referenced checks every event, so the error is shown and
                    // nothing is deleted as long as any event carries this name as its PresetName.
                    if (Is_Preset_Name_Referenced(CurrentSelectedSFXEvent.Name) == true)  // check if the preset is currently referenced by another SFXEvent
                    {
                        string error_string = "Error. You can't delete SFXEvent Preset '" + CurrentSelectedSFXEvent.Name + "', since it is referenced by at least one other SFXEvent.";
                        MessageBox.Show(error_string, "Error", MessageBoxButtons.OK);

                        return;  // don't try to delete and just exit if the preset is referenced
                    }
                }

                // confirm deleting the selected
                confirmation_string = "Are you sure you want to delete " + CurrentSelectedSFXEvent.Name + "?";
                multiple_select = false;
            }
            else  // else, if more than one thing is selected...
            {
                confirmation_string = "Are you sure you want to delete multiple SFXEvents?";
                multiple_select = true;
            }

            // Any answer other than Yes leaves every event in place.
            DialogResult dlg_result = MessageBox.Show(confirmation_string, "Deleting selected SFXEvent(s)...", MessageBoxButtons.YesNo);

            if (dlg_result == DialogResult.Yes)
            {
                // Holds the position whose neighbour gets selected after the delete; it is clamped
                // to the remaining range further down.
                int save_decided_index = 0;

                if (multiple_select == false)
                {
                    // so it was one thing selected, but it isn't a preset, or it is, but is not referenced
                    // so just delete it normally
                    int save_decided_cur = CurrentSelectedSFXEventIndex;

                    SFXEventsList.RemoveAt(save_decided_cur);
    
                    SFXEventsListBox.Items.RemoveAt(save_decided_cur);

                    save_decided_index = save_decided_cur;
                }
                else  // multiple are selected
                {
                    // set cursor to "busy" mode
                    Cursor.Current = Cursors.WaitCursor;

                    // In a multiple selection, presets are skipped without any reference check,
                    // and only non-preset events are deleted.
                    bool found_a_preset = false;

                    int count_selected = SFXEventsListBox.SelectedIndices.Count;
                    // Selected indices are visited from highest to lowest, so each removal shifts
                    // only items above the ones still to be visited. For example, with 2 and 5
                    // selected, 5 is removed first and 2 still points at the right event.
                    for (int i = count_selected - 1; i >= 0; i--)
                    {
                        int temp_count = SFXEventsListBox.SelectedIndices[i];

                        if (SFXEventsList[temp_count].IsPreset == false) // as long as it's not a preset...
                        {
                            SFXEventsList.RemoveAt(temp_count);
                            SFXEventsListBox.Items.RemoveAt(temp_count);
                        }
                        else
                        {
                            found_a_preset = true;  // flag so that we can tell the user that something wasn't deleted
                        }

                        // At i == 0 the lowest selected index is recorded, so the selection later
                        // lands near the top of the deleted block.
                        if (i == 0)
                        {
                            save_decided_index = temp_count;
                        }
                    }

                    // normal cursor
                    Cursor.Current = Cursors.Default;

                    // One note is shown after the loop, however many presets were skipped.
                    if (found_a_preset)
                    {
                        MessageBox.Show("Note: Selected Preset SFXEvent(s) were selected and not deleted. They need to be deleted individually due to possible references to them. All non-Preset SFXEvents were deleted.", "Ahem", MessageBoxButtons.OK);
                    }

                }

                // then move the selection forward or backward after a delete if things are still in the list
                if (SFXEventsListBox.Items.Count > 0)
                {
                    if (save_decided_index < 0)
                        save_decided_index = 0;
                    else if (save_decided_index >= SFXEventsList.Count)
                        save_decided_index = SFXEventsList.Count - 1;

                    SFXEventsListBox.SetSelected(save_decided_index, true);
                }
            }
        }

        //======================================================================================
        // checks if a preset name is referenced by any SFXEvent
        bool Is_Preset_Name_Referenced(string preset_name)
        {
            // Compares ignoring letter case against the PresetName of every event, presets
            // included, and returns true on the first match.
            for (int i = 0; i < SFXEventsList.Count; i++)
            {
                // String.Compare with ignoreCase true returns 0 only for equal text; a null
                // PresetName does not match a non-empty name.
                if (String.Compare(preset_name, SFXEventsList[i].PresetName, true) == 0)
                {
                    return true;
                }
            }

            return false;
        }


        //======================================================================================
        //======================================================================================

        private void DebugTestReadSFXEventsXMLToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        //======================================================================================
        //======================================================================================
        //======================================================================================
        private void OpenSFXEventsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Confirmation is asked only when events are already loaded, because reading replaces
            // the current data.
            if (SFXEventsList.Count > 0)
            {
                DialogResult dlg_result = MessageBox.Show("Are you sure you want to read over your current XML data?", "Overwrite?", MessageBoxButtons.YesNo);

                if (dlg_result == DialogResult.No)
                    return;
            }

            OpenSFXEventXMLFilesDialog.DefaultExt = "XML";
            OpenSFXEventXMLFilesDialog.Filter = "XML files (*.XML)|*.XML";

            // Returns without changes if the dialog is cancelled or returns no file names.
            DialogResult result = OpenSFXEventXMLFilesDialog.ShowDialog();

            if (result != DialogResult.OK)
                return;

            if (OpenSFXEventXMLFilesDialog.FileNames.Length == 0)
                return;

            // The full paths of all chosen files are handed to the reader in one list.
            List<string> XMLIncludedFilename = new List<string>();

            foreach (string szFile in OpenSFXEventXMLFilesDialog.FileNames)
            {
                XMLIncludedFilename.Add(szFile);
            }

            Read_SFXEvent_XML_Files(XMLIncludedFilename);

            // The list box and the preset combo box are rebuilt, and the search buttons enabled,
            // only when the read left at least one event.
            if (SFXEventsList.Count > 0)
            {
                Populate_SFXEvents_ListBox_From_SFXEvents_List(true);

                this.SearchSFXEventsButton.Enabled = true;
                this.SearchSFXEventsReverseButton.Enabled = true;
            }
        }

        //======================================================================================
        //======================================================================================
        //======================================================================================
        private void SaveSFXEventsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // With no events there is nothing to write, so no dialog is shown.
            if (SFXEventsList.Count == 0)
                return;
        
            SaveSFXEventXMLFilesDialog.DefaultExt = "XML";
            SaveSFXEventXMLFilesDialog.Filter = "XML files (*.XML)|*.XML";

            DialogResult result = SaveSFXEventXMLFilesDialog.ShowDialog();

            if (result != DialogResult.OK)
                return;

            if (SaveSFXEventXMLFilesDialog.FileName.Length == 0)
                return;

            // An existing read-only file is reported and the save stops before any backup or
            // write.
            FileInfo info = new FileInfo(SaveSFXEventXMLFilesDialog.FileName);
            if (info.Exists == true)
            {
                if (info.IsReadOnly == true)
                {
                    MessageBox.Show("Error: Output file '" + SaveSFXEventXMLFilesDialog.FileName + "' is READ-ONLY and cannot be written to.", "Error", MessageBoxButtons.OK);

                    return;
                }
            }

            // Checks localized events for a mismatch between text ID and main sample counts,
            // stopping at the first one found.
            for (int i = 0; i < SFXEventsList.Count; i++)
            {
                if (SFXEventsList[i].IsLocalized == true)
                {
                    // Only localized events with a text ID list are checked. Their text ID count
                    // must match the main sample count, and a null SampleNamesList counts as no
                    // samples.
                    if (SFXEventsList[i].LocalizedTextIDs != null)
                    {
                        int sample_count = (SFXEventsList[i].SampleNamesList == null) ? 0 : SFXEventsList[i].SampleNamesList.Count;
                        // For example, an event with 3 main samples and 2 text IDs triggers the
                        // warning, while one with 0 samples, a null list and 0 IDs does not.
                        if (SFXEventsList[i].LocalizedTextIDs.Count != sample_count)
                        {
                            System.Media.SystemSounds.Beep.Play();

                            // The event that does not match is selected so the user can see it
                            // behind the warning.
                            SFXEventsListBox.SetSelected(i, true);

                            string warning_string = "Warning: SFXEvent '" + SFXEventsList[i].Name + "'" + " has " + sample_count + " main Samples, but " + SFXEventsList[i].LocalizedTextIDs.Count + " Localized Text IDs.\n" +
                                                    "This may be the same case with other SFXEvents as well.\r" +
                                                    "Are you sure that you still want to save?";
                            DialogResult dlg_result = MessageBox.Show(warning_string, "Saving SFXEvents XML...", MessageBoxButtons.YesNo);
                            // No cancels the whole save. Yes sets i past the end, so the loop
                            // stops and only one warning is ever shown.
                            if (dlg_result == DialogResult.No)
                                return;
                            else
                                i = SFXEventsList.Count;  // so it breaks
                        }
                    }
                }
            }

            // make backup file copy if it already exists...
            Make_Backup_File_Copy(SaveSFXEventXMLFilesDialog.FileName);

            // The whole list is written to the chosen file, after any existing file has been
            // copied to a backup.
            SFXEventXMLWriter.Write_SFXEvents_XML_From_List(SaveSFXEventXMLFilesDialog.FileName, SFXEventsList);
        }

        //======================================================================================
        //=
        //======================================================================================
        private void NewPresetSFXEventToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // A new preset starts with a fixed placeholder name, which the user can rename later.
            Create_New_Preset_SFXEvent("_PRESET_NEW");
        }

        //======================================================================================
        private void NewSFXEventToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // A new non-preset event starts with a fixed placeholder name.
            Create_New_Non_Preset_SFXEvent("SFXEVENT_NEW");
        }

        //======================================================================================
        //======================================================================================
        private void NewCopyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Shares its work with the copy button handler.
            Create_New_Copy_Of_Current_SFXEvent();
        }

        //======================================================================================
        private void ExitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Exit is confirmed only when events are loaded; with an empty list the form closes at
            // once.
            if (SFXEventsList.Count == 0)
            {
                this.Close();
                return;
            }

            DialogResult dlg_result = MessageBox.Show("Are you sure you want to exit?", "Exit", MessageBoxButtons.YesNo);

            if (dlg_result == DialogResult.Yes)
            {
                this.Close();
            }
        }

        //======================================================================================
        private void Populate_SFXEvents_ListBox_From_SFXEvents_List(bool also_populate_presets_combobox)
        {
            // Rebuilds the list box from SFXEventsList in list order, so list box index N names
            // event N. The preset handlers and the delete, rename and save handlers all rely on
            // this.
            SFXEventsListBox.Items.Clear();

            // When asked, the preset combo box is cleared and refilled in the same pass with the
            // names of the preset events only.
            if (also_populate_presets_combobox == true)
                UsesPresetComboBox.Items.Clear();

            if (SFXEventsList.Count > 0)
            {
                int i = 0;
                foreach (SFXEventClass sfxevent_item in SFXEventsList)
                {
                    SFXEventsListBox.Items.Add(sfxevent_item.Name);

                    if (sfxevent_item.IsPreset == true)
                    {
                        if (also_populate_presets_combobox == true)
                            UsesPresetComboBox.Items.Add(sfxevent_item.Name);
                    }

                    i++;
                }

                // The selection always resets to the first event after a rebuild.
                SFXEventsListBox.SelectedIndex = 0;
            }
        }

        //======================================================================================
        private void Populate_Presets_Combobox_From_SFXEvents_List()
        {
            // Rebuilds only the preset choices, leaving the main list box as it is.
            UsesPresetComboBox.Items.Clear();

            if (SFXEventsList.Count > 0)
            {
                foreach (SFXEventClass sfxevent_item in SFXEventsList)
                {
                    if (sfxevent_item.IsPreset == true)
                    {
                        UsesPresetComboBox.Items.Add(sfxevent_item.Name);
                    }
                }
            }
        }

        //======================================================================================
        private void RenameThisSFXEventButton_Click(object sender, EventArgs e)
        {
            // Rename returns without a prompt for an empty list, no selection, an empty new name
            // or an unchanged name.
            if (SFXEventsList.Count == 0) return;
            if (CurrentSelectedSFXEvent == null) return;
            if (SFXEventNameTextBox.Text.Length == 0) return;
            if (CurrentSelectedSFXEvent.Name == SFXEventNameTextBox.Text) return;
            if (CurrentSelectedSFXEventIndex < 0) return;

            // ListBox.FindStringExact ignores letter case, so a new name that differs only in case
            // from another entry counts as a duplicate.
            int new_name_index_check = SFXEventsListBox.FindStringExact(SFXEventNameTextBox.Text);
            if (new_name_index_check != -1)  // -1 is returned if not in the list
            {
                MessageBox.Show("There is already another SFXEvent with the same name.", "Error.", MessageBoxButtons.OK);
                return;
            }

            string confirmation_string = "Are you sure you want to rename?\n\nFrom: '" + CurrentSelectedSFXEvent.Name + "'" + "\n\nTo: '" + SFXEventNameTextBox.Text + "'";
            DialogResult dlg_result = MessageBox.Show(confirmation_string, "Renaming SFXEvent...", MessageBoxButtons.YesNo);
            if (dlg_result == DialogResult.No) return;

            // The old name is kept so that the non-preset events referencing it can be found after
            // the event itself is renamed.
            string old_name = CurrentSelectedSFXEvent.Name;
            bool is_preset = CurrentSelectedSFXEvent.IsPreset;

            string new_name = SFXEventNameTextBox.Text;

            // active one
            CurrentSelectedSFXEvent.Name = new_name;

            // if the thing being renamed is actually a preset, then rename it in all the SFXEvents that are referencing it and are not presets
            if (is_preset == true)
            {
                // Only non-preset events are updated, and only where PresetName equals the old
                // name exactly, with letter case counted.
                foreach (SFXEventClass sfx_temp in SFXEventsList)
                {
                    if (sfx_temp.IsPreset == false)
                    {
                        if (sfx_temp.PresetName == old_name)
                        {
                            sfx_temp.PresetName = new_name;
                        }
                    }
                }
            }

            // update the strings with the action
            SFXEventsListBox.Items[CurrentSelectedSFXEventIndex] = new_name;

            // re-sort by name
            SFXEventsList.Sort((sfx_event_a, sfx_event_b) => sfx_event_a.Name.CompareTo(sfx_event_b.Name));

            Populate_SFXEvents_ListBox_From_SFXEvents_List(true);

            // The renamed event's index may have moved during the sort, so it is found again by
            // name and selected.
            int set_selected_index = SFXEventsListBox.FindStringExact(new_name);
            if (set_selected_index != -1)
            {
                SFXEventsListBox.SetSelected(set_selected_index, true);
            }
        }

        //======================================================================================
        private void NewCopySFXEventButton_Click(object sender, EventArgs e)
        {
            // Does the same as the New Copy menu item.
            Create_New_Copy_Of_Current_SFXEvent();
        }

        //======================================================================================
        private bool Is_Valid_Text_ID_String(string check_string)
        {
            // Returns false at the first character that is not an upper-case ASCII letter, a digit
            // or an underscore, so lower-case letters fail here. An empty string returns true
            // because the loop never runs, but the add handler rejects empty input before calling
            // this.
            foreach (char c in check_string)
            {
                switch (c)
                {
                    case '_': continue;
                    default:
                        {
                            if ((c >= 'A') && (c <= 'Z'))
                                continue;

                            if ((c >= '0') && (c <= '9'))
                                continue;

                            return false;
                        }
                }
            }

            return true;
        }

        //======================================================================================
        //======================================================================================
    }
}
