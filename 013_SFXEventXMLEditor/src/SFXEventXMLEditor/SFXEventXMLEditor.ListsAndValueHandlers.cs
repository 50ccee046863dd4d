/*
 * Keeps the editor's controls and the selected SFX event in step, in both directions. The
 * GUI_Refresh_ methods read one field from an event and from its preset and write it into a
 * control. A label and colour then show whether the value is the event's own ("[specified]", blue)
 * or inherited ("[from preset]", black). The list refreshes rebuild list boxes and count labels,
 * and they paint red warning colours when a localized event's sample and ID lists do not line up.
 * The _ValueChanged, _TextChanged and _CheckedChanged handlers work the other way round: they copy
 * a changed control value into CurrentSelectedSFXEvent and then call the matching refresh against
 * CurrentSelectedSFXEventsPreset, so those two shared form fields must be kept set together.
 */
namespace SFXEventXMLEditor
{
    public partial class SFXEventXMLEditor : System.Windows.Forms.Form
    {
        /// <summary>
        /// Shows the event's own DynamicPitchCloseValue when the event is itself a preset or
        /// overrides its preset, and the preset's value otherwise. The test is plain value
        /// equality: with a preset value of 1.0, an event value of 1.0 shows as black "[from
        /// preset]", while 1.2 shows as blue "[specified]".
        /// </summary>
        private void GUI_Refresh_DynamicPitchCloseValue_NumericUpDown(SFXEventClass sfx_event, SFXEventClass sfx_events_preset)
        {
            // The || short-circuits, so sfx_events_preset is read only when the event is not a
            // preset. For a preset event it may be null, but for any other event it must be
            // non-null.
            if ((sfx_event.IsPreset == true) || (sfx_event.DynamicPitchCloseValue != sfx_events_preset.DynamicPitchCloseValue))
            {
                // Writes through Text rather than Value, so the number goes in as its ToString
                // form in the current culture.
                this.DynamicPitchCloseValueNumericUpDown.Text = sfx_event.DynamicPitchCloseValue.ToString();
                this.DynamicPitchCloseValueLabel2.Text = "[specified]";
                this.DynamicPitchCloseValueLabel2.ForeColor = System.Drawing.Color.Blue;
            }
            else
            {
                // In this branch the two values are equal, so showing the preset's field gives the
                // same number, now marked as inherited.
                this.DynamicPitchCloseValueNumericUpDown.Text = sfx_events_preset.DynamicPitchCloseValue.ToString();
                this.DynamicPitchCloseValueLabel2.Text = "[from preset]";
                this.DynamicPitchCloseValueLabel2.ForeColor = System.Drawing.Color.Black;
            }
        }

        /// <summary>
        /// Applies the same specified-or-inherited rule as the close-value refresh, here to
        /// DynamicPitchFarValue and its own label.
        /// </summary>
        private void GUI_Refresh_DynamicPitchFarValue_NumericUpDown(SFXEventClass sfx_event, SFXEventClass sfx_events_preset)
        {
            if ((sfx_event.IsPreset == true) || (sfx_event.DynamicPitchFarValue != sfx_events_preset.DynamicPitchFarValue))
            {
                this.DynamicPitchFarValueNumericUpDown.Text = sfx_event.DynamicPitchFarValue.ToString();
                this.DynamicPitchFarValueLabel2.Text = "[specified]";
                this.DynamicPitchFarValueLabel2.ForeColor = System.Drawing.Color.Blue;
            }
            else
            {
                this.DynamicPitchFarValueNumericUpDown.Text = sfx_events_preset.DynamicPitchFarValue.ToString();
                this.DynamicPitchFarValueLabel2.Text = "[from preset]";
                this.DynamicPitchFarValueLabel2.ForeColor = System.Drawing.Color.Black;
            }
        }

        /// <summary>
        /// Text fields colour both the box and its label, so an overridden bone name shows in blue
        /// inside the box itself. The numeric fields colour only their label.
        /// </summary>
        private void GUI_Refresh_AttachmentBoneName_TextBox(SFXEventClass sfx_event, SFXEventClass sfx_events_preset)
        {
            // string != compares contents, so typing exactly the preset's name makes the field
            // count as inherited again.
            if ((sfx_event.IsPreset == true) || (sfx_event.AttachmentBoneName != sfx_events_preset.AttachmentBoneName))
            {
                this.AttachmentBoneNameTextBox.Text = sfx_event.AttachmentBoneName;
                this.AttachmentBoneNameTextBox.ForeColor = System.Drawing.Color.Blue;
                this.AttachmentBoneNameLabel2.Text = "[specified]";
                this.AttachmentBoneNameLabel2.ForeColor = System.Drawing.Color.Blue;
            }
            else
            {
                this.AttachmentBoneNameTextBox.Text = sfx_events_preset.AttachmentBoneName;
                this.AttachmentBoneNameTextBox.ForeColor = System.Drawing.Color.Black;
                this.AttachmentBoneNameLabel2.Text = "[from preset]";
                this.AttachmentBoneNameLabel2.ForeColor = System.Drawing.Color.Black;
            }
        }

        /// <summary>
        /// Applies the same specified-or-inherited rule to OverlapTestName, colouring both the box
        /// and the label.
        /// </summary>
        private void GUI_Refresh_OverlapTestName_TextBox(SFXEventClass sfx_event, SFXEventClass sfx_events_preset)
        {
            if ((sfx_event.IsPreset == true) || (sfx_event.OverlapTestName != sfx_events_preset.OverlapTestName))
            {
                this.OverlapTestNameTextBox.Text = sfx_event.OverlapTestName;
                this.OverlapTestNameTextBox.ForeColor = System.Drawing.Color.Blue;
                this.OverlapTestNameLabel2.Text = "[specified]";
                this.OverlapTestNameLabel2.ForeColor = System.Drawing.Color.Blue;
            }
            else
            {
                this.OverlapTestNameTextBox.Text = sfx_events_preset.OverlapTestName;
                this.OverlapTestNameTextBox.ForeColor = System.Drawing.Color.Black;
                this.OverlapTestNameLabel2.Text = "[from preset]";
                this.OverlapTestNameLabel2.ForeColor = System.Drawing.Color.Black;
            }
        }

        /// <summary>
        /// Applies the same specified-or-inherited rule to ChainedSFXEventName, colouring both the
        /// box and the label.
        /// </summary>
        private void GUI_Refresh_ChainedSFXEventName_TextBox(SFXEventClass sfx_event, SFXEventClass sfx_events_preset)
        {
            if ((sfx_event.IsPreset == true) || (sfx_event.ChainedSFXEventName != sfx_events_preset.ChainedSFXEventName))
            {
                this.ChainedSFXEventNameTextBox.Text = sfx_event.ChainedSFXEventName;
                this.ChainedSFXEventNameTextBox.ForeColor = System.Drawing.Color.Blue;
                this.ChainedSFXEventNameLabel2.Text = "[specified]";
                this.ChainedSFXEventNameLabel2.ForeColor = System.Drawing.Color.Blue;
            }
            else
            {
                this.ChainedSFXEventNameTextBox.Text = sfx_events_preset.ChainedSFXEventName;
                this.ChainedSFXEventNameTextBox.ForeColor = System.Drawing.Color.Black;
                this.ChainedSFXEventNameLabel2.Text = "[from preset]";
                this.ChainedSFXEventNameLabel2.ForeColor = System.Drawing.Color.Black;
            }
        }

        /// <summary>
        /// Rebuilds the sample list box for the given event, then refreshes the count label and the
        /// shared sample/ID colours. One call is therefore enough after any change to
        /// SampleNamesList.
        /// </summary>
        private void GUI_Refresh_SampleNamesList_ListBox(SFXEventClass sfx_event, SFXEventClass sfx_events_preset)
        {
            // Clearing first means a null or empty list leaves the box empty rather than still
            // showing the previous event's samples.
            this.SampleNamesListBox.Items.Clear();

            if ((sfx_event.SampleNamesList != null) && (sfx_event.SampleNamesList.Count > 0))
            {
                foreach (string sample_name in sfx_event.SampleNamesList)
                {
                    // Items are added in list order, so index i in the box matches index i in
                    // SampleNamesList.
                    this.SampleNamesListBox.Items.Add(sample_name);
                }
            }

            GUI_Refesh_SampleNamesList_Label(sfx_event);
            // The colour method runs last here, so its rule that an empty list is red is what the
            // controls show after this call.
            GUI_Refresh_SampleNamesList_ListBox_Colors(sfx_event, sfx_events_preset);
        }

        /// <summary>
        /// Builds the count label: a list of 3 names gives "3 Samples", and a null list shows "0
        /// Samples" instead of throwing.
        /// </summary>
        private void GUI_Refesh_SampleNamesList_Label(SFXEventClass sfx_event)
        {
            string str = " Samples";
            if (sfx_event.SampleNamesList != null)
            {
                this.SampleNamesListLabel.Text = sfx_event.SampleNamesList.Count + str;
            }
            else
            {
                this.SampleNamesListLabel.Text = "0" + str;
            }
        }

        /// <summary>
        /// Colours the sample controls and the localized ID controls together, because the warning
        /// concerns the pair. A blue list with a black label is the normal state; red on both marks
        /// a problem.
        /// </summary>
        private void GUI_Refresh_SampleNamesList_ListBox_Colors(SFXEventClass sfx_event, SFXEventClass sfx_events_preset)
        {
            System.Drawing.Color listbox_color = System.Drawing.Color.Blue;
            System.Drawing.Color label_color = System.Drawing.Color.Black;

            // A localized event starts out red and goes back to normal only when both lists exist
            // and have the same length. For example, 4 samples with 4 IDs is normal, but 4 with 3,
            // or either list null, stays red.
            if (sfx_event.IsLocalized == true)
            {
                listbox_color = System.Drawing.Color.Red;
                label_color = System.Drawing.Color.Red;

                if ((sfx_event.SampleNamesList != null) && (sfx_event.LocalizedTextIDs != null) && (sfx_event.SampleNamesList.Count == sfx_event.LocalizedTextIDs.Count))
                {
                    listbox_color = System.Drawing.Color.Blue;
                    label_color = System.Drawing.Color.Black;
                }
            }

            // Runs after the localization check and whatever its result, so an existing but empty
            // sample list is red even for a non-localized event. A null list is not caught by this
            // step.
            if ((sfx_event.SampleNamesList != null) && (sfx_event.SampleNamesList.Count < 1))
            {
                listbox_color = System.Drawing.Color.Red;
                label_color = System.Drawing.Color.Red;
            }

            // All four controls are written, so whichever colour method runs last decides the
            // colours of both list boxes and both labels.
            this.SampleNamesListLabel.ForeColor = label_color;
            this.SampleNamesListBox.ForeColor = listbox_color;
            this.LocalizedTextIDsLabel.ForeColor = label_color;
            this.LocalizedTextIDsListBox.ForeColor = listbox_color;
        }

        /// <summary>
        /// Rebuilds the pre-sample list box and its count label; no colour rules apply to this
        /// list.
        /// </summary>
        private void GUI_Refresh_PreSampleNamesList_ListBox(SFXEventClass sfx_event, SFXEventClass sfx_events_preset)
        {
            this.PreSampleNamesListBox.Items.Clear();

            if ((sfx_event.PreSampleNamesList != null) && (sfx_event.PreSampleNamesList.Count > 0))
            {
                foreach (string sample_name in sfx_event.PreSampleNamesList)
                {
                    this.PreSampleNamesListBox.Items.Add(sample_name);
                }
            }

            GUI_Refesh_PreSamplesNamesList_Label(sfx_event);
        }

        /// <summary>
        /// For example, 2 names give "2 Pre-Samples", and a null list gives "0 Pre-Samples".
        /// </summary>
        private void GUI_Refesh_PreSamplesNamesList_Label(SFXEventClass sfx_event)
        {
            string str = " Pre-Samples";
            if (sfx_event.PreSampleNamesList != null)
            {
                this.PreSampleNamesListLabel.Text = sfx_event.PreSampleNamesList.Count + str;
            }
            else
            {
                this.PreSampleNamesListLabel.Text = "0" + str;
            }
        }

        /// <summary>
        /// Does the same for PostSampleNamesList as the pre-sample refresh: rebuild the box, then
        /// update the count label, with no colours.
        /// </summary>
        private void GUI_Refresh_PostSampleNamesList_ListBox(SFXEventClass sfx_event, SFXEventClass sfx_events_preset)
        {
            this.PostSampleNamesListBox.Items.Clear();

            if ((sfx_event.PostSampleNamesList != null) && (sfx_event.PostSampleNamesList.Count > 0))
            {
                foreach (string sample_name in sfx_event.PostSampleNamesList)
                {
                    this.PostSampleNamesListBox.Items.Add(sample_name);
                }
            }

            GUI_Refesh_PostSamplesNamesList_Label(sfx_event);
        }

        /// <summary>
        /// For example, 1 name gives "1 Post-Samples", and a null list gives "0 Post-Samples".
        /// </summary>
        private void GUI_Refesh_PostSamplesNamesList_Label(SFXEventClass sfx_event)
        {
            string str = " Post-Samples";
            if (sfx_event.PostSampleNamesList != null)
            {
                this.PostSampleNamesListLabel.Text = sfx_event.PostSampleNamesList.Count + str;
            }
            else
            {
                this.PostSampleNamesListLabel.Text = "0" + str;
            }
        }

        /// <summary>
        /// Rebuilds the localized ID list box, then its label and the shared sample/ID colours, in
        /// the same order as the sample list refresh.
        /// </summary>
        private void GUI_Refresh_LocalizedTextIDs_ListBox(SFXEventClass sfx_event, SFXEventClass sfx_events_preset)
        {
            this.LocalizedTextIDsListBox.Items.Clear();

            // A null or empty ID list leaves the box cleared.
            if ((sfx_event.LocalizedTextIDs != null) && (sfx_event.LocalizedTextIDs.Count > 0))
            {
                foreach (string sample_name in sfx_event.LocalizedTextIDs)
                {
                    this.LocalizedTextIDsListBox.Items.Add(sample_name);
                }
            }

            GUI_Refesh_LocalizedTextIDs_List_Label(sfx_event);
            // This colour method writes all four controls but lacks the empty-sample-list rule.
            // After this call the sample controls therefore follow only the localization rule.
            GUI_Refresh_LocalizedTextIDs_ListBox_Colors(sfx_event, sfx_events_preset);
        }

        /// <summary>
        /// The hint about matching the sample count is added only for localized events. A null
        /// list is reported as 0 Localized Text IDs.
        /// </summary>
        private void GUI_Refesh_LocalizedTextIDs_List_Label(SFXEventClass sfx_event)
        {
            string str1 = " Localized Text IDs";
            string str2 = " -- Must match Samples count if localized";
            // A null ID list counts as 0, so the label always starts with a number.
            int count = (sfx_event.LocalizedTextIDs != null) ? sfx_event.LocalizedTextIDs.Count : 0;

            // For example, a localized event with 2 IDs reads "2 Localized Text IDs -- Must match
            // Samples count if localized", while a non-localized one reads just "2 Localized Text
            // IDs".
            if (sfx_event.IsLocalized == true)
            {
                this.LocalizedTextIDsLabel.Text = count + str1 + str2;
            }
            else
            {
                this.LocalizedTextIDsLabel.Text = count + str1;
            }
        }

        /// <summary>
        /// Uses the same localization rule as the sample colour method. All four controls go red
        /// when a localized event's sample and ID counts differ or either list is null, and normal
        /// otherwise.
        /// </summary>
        private void GUI_Refresh_LocalizedTextIDs_ListBox_Colors(SFXEventClass sfx_event, SFXEventClass sfx_events_preset)
        {
            System.Drawing.Color listbox_color = System.Drawing.Color.Blue;
            System.Drawing.Color label_color = System.Drawing.Color.Black;

            if (sfx_event.IsLocalized == true)
            {
                listbox_color = System.Drawing.Color.Red;
                label_color = System.Drawing.Color.Red;

                if ((sfx_event.SampleNamesList != null) && (sfx_event.LocalizedTextIDs != null) && (sfx_event.SampleNamesList.Count == sfx_event.LocalizedTextIDs.Count))
                {
                    listbox_color = System.Drawing.Color.Blue;
                    label_color = System.Drawing.Color.Black;
                }
            }

            // The sample controls are written here too, so the last colour method called wins for
            // all four.
            this.SampleNamesListLabel.ForeColor = label_color;
            this.SampleNamesListBox.ForeColor = listbox_color;
            this.LocalizedTextIDsLabel.ForeColor = label_color;
            this.LocalizedTextIDsListBox.ForeColor = listbox_color;
        }

        /// <summary>
        /// Shows the single boolean PlaySequentially with two radio buttons. The sequential button
        /// takes the value and the random button its negation, so exactly one shows as checked.
        /// Both labels follow the same specified-or-inherited rule as the other fields.
        /// </summary>
        private void GUI_Refresh_PlaySequentially_RadioButtons(SFXEventClass sfx_event, SFXEventClass sfx_events_preset)
        {
            // As in the other refreshes, the preset is read only for events that are not
            // themselves presets.
            if ((sfx_event.IsPreset == true) || (sfx_event.PlaySequentially != sfx_events_preset.PlaySequentially))
            {
                this.PlaySequentiallyRadioButton.Checked = sfx_event.PlaySequentially;
                this.PlaySequentiallyLabel.Text = "[specified]";
                this.PlaySequentiallyLabel.ForeColor = System.Drawing.Color.Blue;
                this.PlayRandomlyRadioButton.Checked = !sfx_event.PlaySequentially;
                this.PlayRandomlyLabel.Text = "[specified]";
                this.PlayRandomlyLabel.ForeColor = System.Drawing.Color.Blue;
            }
            else
            {
                // The inherited branch takes both buttons' states from the preset's flag, which
                // here equals the event's own.
                this.PlaySequentiallyRadioButton.Checked = sfx_events_preset.PlaySequentially;
                this.PlaySequentiallyLabel.Text = "[from preset]";
                this.PlaySequentiallyLabel.ForeColor = System.Drawing.Color.Black;
                this.PlayRandomlyRadioButton.Checked = !sfx_events_preset.PlaySequentially;
                this.PlayRandomlyLabel.Text = "[from preset]";
                this.PlayRandomlyLabel.ForeColor = System.Drawing.Color.Black;
            }
        }

        /// <summary>
        /// The handlers from here on share one pattern. With no event selected nothing happens.
        /// Otherwise the control's value is copied into the event only if it differs, and the
        /// field's refresh redraws the marker label. If that refresh raises the control's event
        /// again, the model already equals the control, so the equality check ends the cycle.
        /// </summary>
        private void Max2DInstancesNumericUpDown_ValueChanged(object sender, System.EventArgs e)
        {
            if (CurrentSelectedSFXEvent != null)
            {
                // The int field is compared with the decimal Value through the implicit
                // int-to-decimal conversion. The store below then casts to int, which drops any
                // fractional part, so 2.7 becomes 2.
                if (CurrentSelectedSFXEvent.Max2DInstances != this.Max2DInstancesNumericUpDown.Value)
                {
                    CurrentSelectedSFXEvent.Max2DInstances = (int)this.Max2DInstancesNumericUpDown.Value;
                    GUI_Refresh_Max2DInstances_NumericUpDown(CurrentSelectedSFXEvent, CurrentSelectedSFXEventsPreset);
                }
            }
        }

        private void MinLRPan2DNumericUpDown_ValueChanged(object sender, System.EventArgs e)
        {
            if (CurrentSelectedSFXEvent != null)
            {
                if (CurrentSelectedSFXEvent.MinLRPan2D != this.MinLRPan2DNumericUpDown.Value)
                {
                    // The explicit decimal-to-byte cast truncates toward zero and throws
                    // OverflowException below 0 or above 255, so this control's range must stay
                    // within 0 to 255.
                    CurrentSelectedSFXEvent.MinLRPan2D = (byte)this.MinLRPan2DNumericUpDown.Value;
                    GUI_Refresh_MinLRPan2D_NumericUpDown(CurrentSelectedSFXEvent, CurrentSelectedSFXEventsPreset);
                }
            }
        }

        private void MaxLRPan2DNumericUpDown_ValueChanged(object sender, System.EventArgs e)
        {
            if (CurrentSelectedSFXEvent != null)
            {
                if (CurrentSelectedSFXEvent.MaxLRPan2D != this.MaxLRPan2DNumericUpDown.Value)
                {
                    CurrentSelectedSFXEvent.MaxLRPan2D = (byte)this.MaxLRPan2DNumericUpDown.Value;
                    GUI_Refresh_MaxLRPan2D_NumericUpDown(CurrentSelectedSFXEvent, CurrentSelectedSFXEventsPreset);
                }
            }
        }

        private void MinFBPan2DNumericUpDown_ValueChanged(object sender, System.EventArgs e)
        {
            if (CurrentSelectedSFXEvent != null)
            {
                if (CurrentSelectedSFXEvent.MinFBPan2D != this.MinFBPan2DNumericUpDown.Value)
                {
                    // Same byte conversion as the pan fields above: values are truncated and must
                    // lie in 0 to 255.
                    CurrentSelectedSFXEvent.MinFBPan2D = (byte)this.MinFBPan2DNumericUpDown.Value;
                    GUI_Refresh_MinFBPan2D_NumericUpDown(CurrentSelectedSFXEvent, CurrentSelectedSFXEventsPreset);
                }
            }
        }

        private void MaxFBPan2DNumericUpDown_ValueChanged(object sender, System.EventArgs e)
        {
            if (CurrentSelectedSFXEvent != null)
            {
                if (CurrentSelectedSFXEvent.MaxFBPan2D != this.MaxFBPan2DNumericUpDown.Value)
                {
                    CurrentSelectedSFXEvent.MaxFBPan2D = (byte)this.MaxFBPan2DNumericUpDown.Value;
                    GUI_Refresh_MaxFBPan2D_NumericUpDown(CurrentSelectedSFXEvent, CurrentSelectedSFXEventsPreset);
                }
            }
        }

        private void Max3DNonLoopInstancesNumericUpDown_ValueChanged(object sender, System.EventArgs e)
        {
            if (CurrentSelectedSFXEvent != null)
            {
                if (CurrentSelectedSFXEvent.Max3DNonLoopInstances != this.Max3DNonLoopInstancesNumericUpDown.Value)
                {
                    // The int cast truncates any fraction and throws OverflowException outside the
                    // int range.
                    CurrentSelectedSFXEvent.Max3DNonLoopInstances = (int)this.Max3DNonLoopInstancesNumericUpDown.Value;
                    GUI_Refresh_Max3DNonLoopInstances_NumericUpDown(CurrentSelectedSFXEvent, CurrentSelectedSFXEventsPreset);
                }
            }
        }

        private void MaxAudible3DLoopInstancesNumericUpDown_ValueChanged(object sender, System.EventArgs e)
        {
            if (CurrentSelectedSFXEvent != null)
            {
                if (CurrentSelectedSFXEvent.MaxAudible3DLoopInstances != this.MaxAudible3DLoopInstancesNumericUpDown.Value)
                {
                    CurrentSelectedSFXEvent.MaxAudible3DLoopInstances = (int)this.MaxAudible3DLoopInstancesNumericUpDown.Value;
                    GUI_Refresh_MaxAudible3DLoopInstances_NumericUpDown(CurrentSelectedSFXEvent, CurrentSelectedSFXEventsPreset);
                }
            }
        }

        private void VolumeSaturationDistNumericUpDown_ValueChanged(object sender, System.EventArgs e)
        {
            if (CurrentSelectedSFXEvent != null)
            {
                // Both sides go through the same decimal-to-float cast, so a value such as 0.1
                // compares equal to what was stored from it earlier. An unchanged control
                // therefore does not rewrite the field.
                if (CurrentSelectedSFXEvent.VolumeSaturationDist != (float)this.VolumeSaturationDistNumericUpDown.Value)
                {
                    CurrentSelectedSFXEvent.VolumeSaturationDist = (float)this.VolumeSaturationDistNumericUpDown.Value;
                    GUI_Refresh_VolumeSaturationDist_NumericUpDown(CurrentSelectedSFXEvent, CurrentSelectedSFXEventsPreset);
                }
            }
        }

        private void VolumeFallOffDistNumericUpDown_ValueChanged(object sender, System.EventArgs e)
        {
            if (CurrentSelectedSFXEvent != null)
            {
                if (CurrentSelectedSFXEvent.VolumeFallOffDist != (float)this.VolumeFallOffDistNumericUpDown.Value)
                {
                    CurrentSelectedSFXEvent.VolumeFallOffDist = (float)this.VolumeFallOffDistNumericUpDown.Value;
                    GUI_Refresh_VolumeFalloffDist_NumericUpDown(CurrentSelectedSFXEvent, CurrentSelectedSFXEventsPreset);
                }
            }
        }

        private void LowPassFilterMinDistNumericUpDown_ValueChanged(object sender, System.EventArgs e)
        {
            if (CurrentSelectedSFXEvent != null)
            {
                if (CurrentSelectedSFXEvent.LowPassFilterMinDist != (float)this.LowPassFilterMinDistNumericUpDown.Value)
                {
                    CurrentSelectedSFXEvent.LowPassFilterMinDist = (float)this.LowPassFilterMinDistNumericUpDown.Value;
                    GUI_Refresh_LowPassFilterMinDist_NumericUpDown(CurrentSelectedSFXEvent, CurrentSelectedSFXEventsPreset);
                }
            }
        }

        private void LowPassFilterMaxDistNumericUpDown_ValueChanged(object sender, System.EventArgs e)
        {
            if (CurrentSelectedSFXEvent != null)
            {
                if (CurrentSelectedSFXEvent.LowPassFilterMaxDist != (float)this.LowPassFilterMaxDistNumericUpDown.Value)
                {
                    CurrentSelectedSFXEvent.LowPassFilterMaxDist = (float)this.LowPassFilterMaxDistNumericUpDown.Value;
                    GUI_Refresh_LowPassFilterMaxDist_NumericUpDown(CurrentSelectedSFXEvent, CurrentSelectedSFXEventsPreset);
                }
            }
        }

        private void DynamicPitchCloseDistNumericUpDown_ValueChanged(object sender, System.EventArgs e)
        {
            if (CurrentSelectedSFXEvent != null)
            {
                if (CurrentSelectedSFXEvent.DynamicPitchCloseDist != (float)this.DynamicPitchCloseDistNumericUpDown.Value)
                {
                    CurrentSelectedSFXEvent.DynamicPitchCloseDist = (float)this.DynamicPitchCloseDistNumericUpDown.Value;
                    GUI_Refresh_DynamicPitchCloseDist_NumericUpDown(CurrentSelectedSFXEvent, CurrentSelectedSFXEventsPreset);
                }
            }
        }

        private void DynamicPitchFarDistNumericUpDown_ValueChanged(object sender, System.EventArgs e)
        {
            if (CurrentSelectedSFXEvent != null)
            {
                if (CurrentSelectedSFXEvent.DynamicPitchFarDist != (float)this.DynamicPitchFarDistNumericUpDown.Value)
                {
                    CurrentSelectedSFXEvent.DynamicPitchFarDist = (float)this.DynamicPitchFarDistNumericUpDown.Value;
                    GUI_Refresh_DynamicPitchFarDist_NumericUpDown(CurrentSelectedSFXEvent, CurrentSelectedSFXEventsPreset);
                }
            }
        }

        private void DynamicPitchCloseValueNumericUpDown_ValueChanged(object sender, System.EventArgs e)
        {
            if (CurrentSelectedSFXEvent != null)
            {
                if (CurrentSelectedSFXEvent.DynamicPitchCloseValue != (float)this.DynamicPitchCloseValueNumericUpDown.Value)
                {
                    CurrentSelectedSFXEvent.DynamicPitchCloseValue = (float)this.DynamicPitchCloseValueNumericUpDown.Value;
                    // The refresh compares the new value with the preset's, so setting it back to
                    // the preset's number switches the label to "[from preset]".
                    GUI_Refresh_DynamicPitchCloseValue_NumericUpDown(CurrentSelectedSFXEvent, CurrentSelectedSFXEventsPreset);
                }
            }
        }

        private void DynamicPitchFarValueNumericUpDown_ValueChanged(object sender, System.EventArgs e)
        {
            if (CurrentSelectedSFXEvent != null)
            {
                if (CurrentSelectedSFXEvent.DynamicPitchFarValue != (float)this.DynamicPitchFarValueNumericUpDown.Value)
                {
                    CurrentSelectedSFXEvent.DynamicPitchFarValue = (float)this.DynamicPitchFarValueNumericUpDown.Value;
                    GUI_Refresh_DynamicPitchFarValue_NumericUpDown(CurrentSelectedSFXEvent, CurrentSelectedSFXEventsPreset);
                }
            }
        }

        private void LoopFadeInSecondsNumericUpDown_ValueChanged(object sender, System.EventArgs e)
        {
            if (CurrentSelectedSFXEvent != null)
            {
                if (CurrentSelectedSFXEvent.LoopFadeInSeconds != (float)this.LoopFadeInSecondsNumericUpDown.Value)
                {
                    CurrentSelectedSFXEvent.LoopFadeInSeconds = (float)this.LoopFadeInSecondsNumericUpDown.Value;
                    GUI_Refresh_LoopFadeInSeconds_NumericUpDown(CurrentSelectedSFXEvent, CurrentSelectedSFXEventsPreset);
                }
            }
        }

        private void LoopFadeOutSecondsNumericUpDown_ValueChanged(object sender, System.EventArgs e)
        {
            if (CurrentSelectedSFXEvent != null)
            {
                if (CurrentSelectedSFXEvent.LoopFadeOutSeconds != (float)this.LoopFadeOutSecondsNumericUpDown.Value)
                {
                    CurrentSelectedSFXEvent.LoopFadeOutSeconds = (float)this.LoopFadeOutSecondsNumericUpDown.Value;
                    GUI_Refresh_LoopFadeOutSeconds_NumericUpDown(CurrentSelectedSFXEvent, CurrentSelectedSFXEventsPreset);
                }
            }
        }

        private void MinVolumeNumericUpDown_ValueChanged(object sender, System.EventArgs e)
        {
            if (CurrentSelectedSFXEvent != null)
            {
                // Here the cast is applied before the comparison, so both sides are bytes; a
                // control value of 200 compares equal to a stored 200.
                if (CurrentSelectedSFXEvent.MinVolume != (byte)this.MinVolumeNumericUpDown.Value)
                {
                    CurrentSelectedSFXEvent.MinVolume = (byte)this.MinVolumeNumericUpDown.Value;
                    GUI_Refresh_MinVolume_NumericUpDown(CurrentSelectedSFXEvent, CurrentSelectedSFXEventsPreset);
                }
            }
        }

        private void MaxVolumeNumericUpDown_ValueChanged(object sender, System.EventArgs e)
        {
            if (CurrentSelectedSFXEvent != null)
            {
                if (CurrentSelectedSFXEvent.MaxVolume != (byte)this.MaxVolumeNumericUpDown.Value)
                {
                    CurrentSelectedSFXEvent.MaxVolume = (byte)this.MaxVolumeNumericUpDown.Value;
                    GUI_Refresh_MaxVolume_NumericUpDown(CurrentSelectedSFXEvent, CurrentSelectedSFXEventsPreset);
                }
            }
        }

        private void MinPitchNumericUpDown_ValueChanged(object sender, System.EventArgs e)
        {
            if (CurrentSelectedSFXEvent != null)
            {
                if (CurrentSelectedSFXEvent.MinPitch != (byte)this.MinPitchNumericUpDown.Value)
                {
                    CurrentSelectedSFXEvent.MinPitch = (byte)this.MinPitchNumericUpDown.Value;
                    GUI_Refresh_MinPitch_NumericUpDown(CurrentSelectedSFXEvent, CurrentSelectedSFXEventsPreset);
                }
            }
        }

        private void MaxPitchNumericUpDown_ValueChanged(object sender, System.EventArgs e)
        {
            if (CurrentSelectedSFXEvent != null)
            {
                if (CurrentSelectedSFXEvent.MaxPitch != (byte)this.MaxPitchNumericUpDown.Value)
                {
                    CurrentSelectedSFXEvent.MaxPitch = (byte)this.MaxPitchNumericUpDown.Value;
                    GUI_Refresh_MaxPitch_NumericUpDown(CurrentSelectedSFXEvent, CurrentSelectedSFXEventsPreset);
                }
            }
        }

        private void MinPredelayNumericUpDown_ValueChanged(object sender, System.EventArgs e)
        {
            if (CurrentSelectedSFXEvent != null)
            {
                // The uint cast throws OverflowException for a negative control value and
                // truncates fractions, so this control must not go below 0.
                if (CurrentSelectedSFXEvent.MinPredelay != (uint)this.MinPredelayNumericUpDown.Value)
                {
                    CurrentSelectedSFXEvent.MinPredelay = (uint)this.MinPredelayNumericUpDown.Value;
                    GUI_Refresh_MinPredelay_NumericUpDown(CurrentSelectedSFXEvent, CurrentSelectedSFXEventsPreset);
                }
            }
        }

        private void MaxPredelayNumericUpDown_ValueChanged(object sender, System.EventArgs e)
        {
            if (CurrentSelectedSFXEvent != null)
            {
                // Same uint rule as the minimum predelay: no negative values, fractions dropped.
                if (CurrentSelectedSFXEvent.MaxPredelay != (uint)this.MaxPredelayNumericUpDown.Value)
                {
                    CurrentSelectedSFXEvent.MaxPredelay = (uint)this.MaxPredelayNumericUpDown.Value;
                    GUI_Refresh_MaxPredelay_NumericUpDown(CurrentSelectedSFXEvent, CurrentSelectedSFXEventsPreset);
                }
            }
        }

        private void MinPostdelayNumericUpDown_ValueChanged(object sender, System.EventArgs e)
        {
            if (CurrentSelectedSFXEvent != null)
            {
                if (CurrentSelectedSFXEvent.MinPostdelay != (uint)this.MinPostdelayNumericUpDown.Value)
                {
                    // Postdelay uses the same uint conversion, with the same non-negative
                    // requirement.
                    CurrentSelectedSFXEvent.MinPostdelay = (uint)this.MinPostdelayNumericUpDown.Value;
                    GUI_Refresh_MinPostdelay_NumericUpDown(CurrentSelectedSFXEvent, CurrentSelectedSFXEventsPreset);
                }
            }
        }

        private void MaxPostdelayNumericUpDown_ValueChanged(object sender, System.EventArgs e)
        {
            if (CurrentSelectedSFXEvent != null)
            {
                if (CurrentSelectedSFXEvent.MaxPostdelay != (uint)this.MaxPostdelayNumericUpDown.Value)
                {
                    CurrentSelectedSFXEvent.MaxPostdelay = (uint)this.MaxPostdelayNumericUpDown.Value;
                    GUI_Refresh_MaxPostdelay_NumericUpDown(CurrentSelectedSFXEvent, CurrentSelectedSFXEventsPreset);
                }
            }
        }

        private void PriorityNumericUpDown_ValueChanged(object sender, System.EventArgs e)
        {
            if (CurrentSelectedSFXEvent != null)
            {
                if (CurrentSelectedSFXEvent.Priority != (byte)this.PriorityNumericUpDown.Value)
                {
                    // Priority is a byte, so the control must stay within 0 to 255.
                    CurrentSelectedSFXEvent.Priority = (byte)this.PriorityNumericUpDown.Value;
                    GUI_Refresh_Priority_NumericUpDown(CurrentSelectedSFXEvent, CurrentSelectedSFXEventsPreset);
                }
            }
        }

        private void ProbabilityNumericUpDown_ValueChanged(object sender, System.EventArgs e)
        {
            if (CurrentSelectedSFXEvent != null)
            {
                if (CurrentSelectedSFXEvent.Probability != (float)this.ProbabilityNumericUpDown.Value)
                {
                    // Probability is stored as the float form of the control's decimal value.
                    CurrentSelectedSFXEvent.Probability = (float)this.ProbabilityNumericUpDown.Value;
                    GUI_Refresh_Probability_NumericUpDown(CurrentSelectedSFXEvent, CurrentSelectedSFXEventsPreset);
                }
            }
        }

        private void PlayCountNumericUpDown_ValueChanged(object sender, System.EventArgs e)
        {
            if (CurrentSelectedSFXEvent != null)
            {
                // PlayCount is an sbyte, so the control's value must lie in -128 to 127 or the
                // cast throws OverflowException.
                if (CurrentSelectedSFXEvent.PlayCount != (sbyte)this.PlayCountNumericUpDown.Value)
                {
                    CurrentSelectedSFXEvent.PlayCount = (sbyte)this.PlayCountNumericUpDown.Value;
                    GUI_Refresh_PlayCount_NumericUpDown(CurrentSelectedSFXEvent, CurrentSelectedSFXEventsPreset);
                    // A PlayCount change also redraws the IsLoop check box, so that box is updated
                    // whenever the play count changes, not only when it is clicked.
                    GUI_Refresh_IsLoop_CheckBox(CurrentSelectedSFXEvent, CurrentSelectedSFXEventsPreset);
                }
            }
        }

        private void PlayCountDurationSecondsNumericUpDown_ValueChanged(object sender, System.EventArgs e)
        {
            if (CurrentSelectedSFXEvent != null)
            {
                if (CurrentSelectedSFXEvent.PlayCountDurationSeconds != (float)this.PlayCountDurationSecondsNumericUpDown.Value)
                {
                    CurrentSelectedSFXEvent.PlayCountDurationSeconds = (float)this.PlayCountDurationSecondsNumericUpDown.Value;
                    GUI_Refresh_PlayCountDurationSeconds_NumericUpDown(CurrentSelectedSFXEvent, CurrentSelectedSFXEventsPreset);
                }
            }
        }

        private void CooldownReplaySecondsNumericUpDown_ValueChanged(object sender, System.EventArgs e)
        {
            if (CurrentSelectedSFXEvent != null)
            {
                if (CurrentSelectedSFXEvent.CooldownReplaySeconds != (float)this.CooldownReplaySecondsNumericUpDown.Value)
                {
                    CurrentSelectedSFXEvent.CooldownReplaySeconds = (float)this.CooldownReplaySecondsNumericUpDown.Value;
                    GUI_Refresh_CooldownReplaySeconds_NumericUpDown(CurrentSelectedSFXEvent, CurrentSelectedSFXEventsPreset);
                }
            }
        }

        private void AttachmentBoneNameTextBox_TextChanged(object sender, System.EventArgs e)
        {
            if (CurrentSelectedSFXEvent != null)
            {
                // TextBox.Text is never null, so a null name in the event and an empty box count
                // as different. The next TextChanged therefore stores an empty string in place of
                // null.
                if (CurrentSelectedSFXEvent.AttachmentBoneName != this.AttachmentBoneNameTextBox.Text)
                {
                    CurrentSelectedSFXEvent.AttachmentBoneName = this.AttachmentBoneNameTextBox.Text;
                    GUI_Refresh_AttachmentBoneName_TextBox(CurrentSelectedSFXEvent, CurrentSelectedSFXEventsPreset);
                }
            }
        }

        private void OverlapTestNameTextBox_TextChanged(object sender, System.EventArgs e)
        {
            if (CurrentSelectedSFXEvent != null)
            {
                // Same pattern as the bone name: the stored text is exactly what the box holds,
                // including an empty string.
                if (CurrentSelectedSFXEvent.OverlapTestName != this.OverlapTestNameTextBox.Text)
                {
                    CurrentSelectedSFXEvent.OverlapTestName = this.OverlapTestNameTextBox.Text;
                    GUI_Refresh_OverlapTestName_TextBox(CurrentSelectedSFXEvent, CurrentSelectedSFXEventsPreset);
                }
            }
        }

        private void ChainedSFXEventNameTextBox_TextChanged(object sender, System.EventArgs e)
        {
            if (CurrentSelectedSFXEvent != null)
            {
                if (CurrentSelectedSFXEvent.ChainedSFXEventName != this.ChainedSFXEventNameTextBox.Text)
                {
                    CurrentSelectedSFXEvent.ChainedSFXEventName = this.ChainedSFXEventNameTextBox.Text;
                    GUI_Refresh_ChainedSFXEventName_TextBox(CurrentSelectedSFXEvent, CurrentSelectedSFXEventsPreset);
                }
            }
        }

        /// <summary>
        /// This handler has no equality check: each CheckedChanged writes the button's new state
        /// into PlaySequentially, whether it became checked or unchecked. The random button is
        /// never read; its state is derived as the negation during refresh.
        /// </summary>
        private void PlaySequentiallyRadioButton_CheckedChanged(object sender, System.EventArgs e)
        {
            if (CurrentSelectedSFXEvent != null)
            {
                CurrentSelectedSFXEvent.PlaySequentially = this.PlaySequentiallyRadioButton.Checked;
                // The refresh sets both buttons' Checked, which may raise this handler again; that
                // pass stores the same value, so the state settles.
                GUI_Refresh_PlaySequentially_RadioButtons(CurrentSelectedSFXEvent, CurrentSelectedSFXEventsPreset);
            }
        }
    }
}
