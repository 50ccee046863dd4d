/*
 * Copies one SFX event's settings into the editor's controls, showing for each setting whether it
 * was set on the event itself or inherited from the preset event passed in with it. Every refresh
 * method uses the same rule: if the event is a preset, or its value differs from the preset's, the
 * control shows the event's value and its marker reads "[specified]" in blue; otherwise it shows
 * the preset's value with "[from preset]" in black. Boolean settings go to check boxes, and
 * numbers go to NumericUpDown controls through either Value or Text. The Is3D and distance-pitch
 * refreshes also enable or disable dependent controls, and the distance-pitch one reads the
 * Enabled flag the Is3D one sets, so Is3D must be refreshed first.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;





namespace SFXEventXMLEditor
{
    public partial class SFXEventXMLEditor : System.Windows.Forms.Form
    {
		
		#region Internal Methods - GUI Refreshing
		
		// Is3D:
		
		private void GUI_Refresh_Is3D_CheckBox( SFXEventClass sfx_event, SFXEventClass sfx_events_preset )
		{
			// The event's own value wins when the event is a preset or disagrees with the preset.
			// Because || short-circuits, sfx_events_preset is not read at all when
			// sfx_event.IsPreset is true. Example: a non-preset event with Is3D true against a
			// preset with Is3D false gives a checked box, "[specified]", blue.
			if( sfx_event.IsPreset || sfx_event.Is3D != sfx_events_preset.Is3D )
			{
				// Assigning Checked makes WinForms raise CheckedChanged whenever the state
				// actually changes, so any handler on this box runs during a refresh.
				Is3DCheckBox.Checked = sfx_event.Is3D;
				Is3DCheckBox.Text = "Is 3D [specified]";
				Is3DCheckBox.ForeColor = Color.Blue;
			}
			else
			{
				// This branch is reached only when the event is not a preset and its value equals
				// the preset's, so the box ends up in the same state as in the other branch; only
				// the caption and colour differ, marking the value as inherited.
				Is3DCheckBox.Checked = sfx_events_preset.Is3D;
				Is3DCheckBox.Text = "Is 3D [from preset]";
				Is3DCheckBox.ForeColor = Color.Black;
			}
			
			{
				// status is read from the box after the branch above has set it, so it matches the
				// displayed value; the bare braces only limit the scope of status.
				bool status = Is3DCheckBox.Checked;
				
				// Each 3D-only setting is a triple of caption label, input box and marker label,
				// and all three are switched together so the whole row turns on or off as a unit.
				Max3DNonLoopInstancesLabel.Enabled = status;
				Max3DNonLoopInstancesNumericUpDown.Enabled = status;
				Max3DNonLoopInstancesLabel2.Enabled = status;
				
				MaxAudible3DLoopInstancesLabel.Enabled = status;
				MaxAudible3DLoopInstancesNumericUpDown.Enabled = status;
				MaxAudible3DLoopInstancesLabel2.Enabled = status;
				
				VolumeSaturationDistLabel.Enabled = status;
				VolumeSaturationDistNumericUpDown.Enabled = status;
				VolumeSaturationDistLabel2.Enabled = status;
				
				VolumeFallOffDistLabel.Enabled = status;
				VolumeFallOffDistNumericUpDown.Enabled = status;
				VolumeFallOffDistLabel2.Enabled = status;
				
				LowPassFilterMinDistLabel.Enabled = status;
				LowPassFilterMinDistNumericUpDown.Enabled = status;
				LowPassFilterMinDistLabel2.Enabled = status;
				
				LowPassFilterMaxDistLabel.Enabled = status;
				LowPassFilterMaxDistNumericUpDown.Enabled = status;
				LowPassFilterMaxDistLabel2.Enabled = status;
				
				// Only the check box is switched here, not the distance-pitch rows beneath it.
				// Those follow from GUI_Refresh_ApplyDynamicDistancePitchShifting_CheckBox, which
				// reads this Enabled flag, so that method sees the new 3D state only if it runs
				// after this one.
				ApplyDynamicDistancePitchShiftingCheckBox.Enabled = status;
			}
		}
		
		
		
		// IsGUI:
		
		private void GUI_Refresh_IsGUI_CheckBox( SFXEventClass sfx_event, SFXEventClass sfx_events_preset )
		{
			// Same specified-or-inherited rule, with no dependent controls. Example: a non-preset
			// event with IsGUI false against a preset with IsGUI false gives an unchecked box,
			// "[from preset]", black.
			if( sfx_event.IsPreset || sfx_event.IsGUI != sfx_events_preset.IsGUI )
			{
				IsGUICheckBox.Checked = sfx_event.IsGUI;
				IsGUICheckBox.Text = "Is GUI [specified]";
				IsGUICheckBox.ForeColor = Color.Blue;
			}
			else
			{
				IsGUICheckBox.Checked = sfx_events_preset.IsGUI;
				IsGUICheckBox.Text = "Is GUI [from preset]";
				IsGUICheckBox.ForeColor = Color.Black;
			}
		}
		
		
		
		// IsHUDVO:
		
		private void GUI_Refresh_IsHUDVO_CheckBox( SFXEventClass sfx_event, SFXEventClass sfx_events_preset )
		{
			// A preset is always shown as specified, even when it matches itself. Example: IsHUDVO
			// true on both, with sfx_event.IsPreset true, still gives "[specified]" in blue.
			if( sfx_event.IsPreset || sfx_event.IsHUDVO != sfx_events_preset.IsHUDVO )
			{
				IsHUDVOCheckBox.Checked = sfx_event.IsHUDVO;
				IsHUDVOCheckBox.Text = "Is HUD VO [specified]";
				IsHUDVOCheckBox.ForeColor = Color.Blue;
			}
			else
			{
				IsHUDVOCheckBox.Checked = sfx_events_preset.IsHUDVO;
				IsHUDVOCheckBox.Text = "Is HUD VO [from preset]";
				IsHUDVOCheckBox.ForeColor = Color.Black;
			}
		}
		
		
		
		// IsUnitResponseVO:
		
		private void GUI_Refresh_IsUnitResponseVO_CheckBox( SFXEventClass sfx_event, SFXEventClass sfx_events_preset )
		{
			// Example: a non-preset event with IsUnitResponseVO false against a preset with true
			// takes the first branch, giving an unchecked box marked "[specified]" in blue, so the
			// user sees the preset's default has been overridden.
			if( sfx_event.IsPreset || sfx_event.IsUnitResponseVO != sfx_events_preset.IsUnitResponseVO )
			{
				IsUnitResponseVOCheckBox.Checked = sfx_event.IsUnitResponseVO;
				IsUnitResponseVOCheckBox.Text = "Is Unit Response VO [specified]";
				IsUnitResponseVOCheckBox.ForeColor = Color.Blue;
			}
			else
			{
				IsUnitResponseVOCheckBox.Checked = sfx_events_preset.IsUnitResponseVO;
				IsUnitResponseVOCheckBox.Text = "Is Unit Reponse VO [from preset]";
				IsUnitResponseVOCheckBox.ForeColor = Color.Black;
			}
		}
		
		
		
		// IsAmbientVO:
		
		private void GUI_Refresh_IsAmbientVO_CheckBox( SFXEventClass sfx_event, SFXEventClass sfx_events_preset )
		{
			// Same two-way choice as the other flags; only the caption text and colour tell the
			// two cases apart.
			if( sfx_event.IsPreset || sfx_event.IsAmbientVO != sfx_events_preset.IsAmbientVO )
			{
				IsAmbientVOCheckBox.Checked = sfx_event.IsAmbientVO;
				IsAmbientVOCheckBox.Text = "Is Ambient VO [specified]";
				IsAmbientVOCheckBox.ForeColor = Color.Blue;
			}
			else
			{
				IsAmbientVOCheckBox.Checked = sfx_events_preset.IsAmbientVO;
				IsAmbientVOCheckBox.Text = "Is Ambient VO [from preset]";
				IsAmbientVOCheckBox.ForeColor = Color.Black;
			}
		}
		
		
		
		// IsLocalized:
		
		private void GUI_Refresh_IsLocalized_CheckBox( SFXEventClass sfx_event, SFXEventClass sfx_events_preset )
		{
			// IsLocalized is shown like the other flags; no other control depends on it here.
			if( sfx_event.IsPreset || sfx_event.IsLocalized != sfx_events_preset.IsLocalized )
			{
				IsLocalizedCheckBox.Checked = sfx_event.IsLocalized;
				IsLocalizedCheckBox.Text = "Is Localized [specified]";
				IsLocalizedCheckBox.ForeColor = Color.Blue;
			}
			else
			{
				IsLocalizedCheckBox.Checked = sfx_events_preset.IsLocalized;
				IsLocalizedCheckBox.Text = "Is Localized [from preset]";
				IsLocalizedCheckBox.ForeColor = Color.Black;
			}
		}
		
		
		
		// KillsPreviousObjectSFX:
		
		private void GUI_Refresh_KillsPreviousObjectSFX_CheckBox( SFXEventClass sfx_event, SFXEventClass sfx_events_preset )
		{
			// The caption carries the marker directly because a check box has no separate marker
			// label, unlike the numeric rows.
			if( sfx_event.IsPreset || sfx_event.KillsPreviousObjectSFX != sfx_events_preset.KillsPreviousObjectSFX )
			{
				KillsPreviousObjectSFXCheckBox.Checked = sfx_event.KillsPreviousObjectSFX;
				KillsPreviousObjectSFXCheckBox.Text = "Kills Previous Object SFX [specified]";
				KillsPreviousObjectSFXCheckBox.ForeColor = Color.Blue;
			}
			else
			{
				KillsPreviousObjectSFXCheckBox.Checked = sfx_events_preset.KillsPreviousObjectSFX;
				KillsPreviousObjectSFXCheckBox.Text = "Kills Previous Object SFX [from preset]";
				KillsPreviousObjectSFXCheckBox.ForeColor = Color.Black;
			}
		}
		
		
		
		// QueueIfCantPlay:
		
		private void GUI_Refresh_QueueIfCantPlay_CheckBox( SFXEventClass sfx_event, SFXEventClass sfx_events_preset )
		{
			// Same rule for QueueIfCantPlay; whichever branch runs, the box's Checked state equals
			// sfx_event.QueueIfCantPlay.
			if( sfx_event.IsPreset || sfx_event.QueueIfCantPlay != sfx_events_preset.QueueIfCantPlay )
			{
				QueueIfCantPlayCheckBox.Checked = sfx_event.QueueIfCantPlay;
				QueueIfCantPlayCheckBox.Text = "Queue if can't play [specified]";
				QueueIfCantPlayCheckBox.ForeColor = Color.Blue;
			}
			else
			{
				QueueIfCantPlayCheckBox.Checked = sfx_events_preset.QueueIfCantPlay;
				QueueIfCantPlayCheckBox.Text = "Queue if can't play [from preset]";
				QueueIfCantPlayCheckBox.ForeColor = Color.Black;
			}
		}
		
		
		
		// ApplyDynamicDistancePitchShifting:
		
		private void GUI_Refresh_ApplyDynamicDistancePitchShifting_CheckBox( SFXEventClass sfx_event, SFXEventClass sfx_events_preset )
		{
			// The value and marker follow the usual rule; the block after the branch then decides
			// whether the four distance-pitch rows can be edited.
			if( sfx_event.IsPreset || sfx_event.ApplyDynamicDistancePitchShifting != sfx_events_preset.ApplyDynamicDistancePitchShifting )
			{
				ApplyDynamicDistancePitchShiftingCheckBox.Checked = sfx_event.ApplyDynamicDistancePitchShifting;
				ApplyDynamicDistancePitchShiftingCheckBox.Text = "3D: Distance-based Pitch Shifting [specified]";
				ApplyDynamicDistancePitchShiftingCheckBox.ForeColor = Color.Blue;
			}
			else
			{
				// Equal values again, so only the "[from preset]" caption and black colour change.
				ApplyDynamicDistancePitchShiftingCheckBox.Checked = sfx_events_preset.ApplyDynamicDistancePitchShifting;
				ApplyDynamicDistancePitchShiftingCheckBox.Text = "3D: Distance-based Pitch Shifting [from preset]";
				ApplyDynamicDistancePitchShiftingCheckBox.ForeColor = Color.Black;
			}
			
			{
				// Both Checked and Enabled are needed, and Enabled is set by
				// GUI_Refresh_Is3D_CheckBox. Example: Is3D false and pitch shifting true give
				// Checked true and Enabled false, so status is false and the distance-pitch rows
				// stay disabled while the box still shows a tick.
				bool status = ApplyDynamicDistancePitchShiftingCheckBox.Checked && ApplyDynamicDistancePitchShiftingCheckBox.Enabled;
				
				// The four rows below are the close and far distances and the close and far
				// values. Each is a label, input and marker triple switched as one.
				DynamicPitchCloseDistLabel.Enabled = status;
				DynamicPitchCloseDistNumericUpDown.Enabled = status;
				DynamicPitchCloseDistLabel2.Enabled = status;
				
				DynamicPitchFarDistLabel.Enabled = status;
				DynamicPitchFarDistNumericUpDown.Enabled = status;
				DynamicPitchFarDistLabel2.Enabled = status;
				
				DynamicPitchCloseValueLabel.Enabled = status;
				DynamicPitchCloseValueNumericUpDown.Enabled = status;
				DynamicPitchCloseValueLabel2.Enabled = status;
				
				DynamicPitchFarValueLabel.Enabled = status;
				DynamicPitchFarValueNumericUpDown.Enabled = status;
				DynamicPitchFarValueLabel2.Enabled = status;
			}
		}
		
		
		
		// Priority:
		
		private void GUI_Refresh_Priority_NumericUpDown( SFXEventClass sfx_event, SFXEventClass sfx_events_preset )
		{
			// Value-based path: the NumericUpDown.Value setter throws ArgumentOutOfRangeException
			// for a number outside the control's Minimum..Maximum, so that range must cover every
			// Priority that can be loaded. Example: event 5 against preset 3 shows 5
			// "[specified]"; event 3 against preset 3 shows 3 "[from preset]".
			if( sfx_event.IsPreset || sfx_event.Priority != sfx_events_preset.Priority )
			{
				// The assignment goes through the implicit conversion of the property's type to
				// decimal.
				PriorityNumericUpDown.Value = sfx_event.Priority;
				PriorityLabel2.Text = "[specified]";
				PriorityLabel2.ForeColor = Color.Blue;
			}
			else
			{
				PriorityNumericUpDown.Value = sfx_events_preset.Priority;
				PriorityLabel2.Text = "[from preset]";
				PriorityLabel2.ForeColor = Color.Black;
			}
		}
		
		
		
		// Probability:
		
		private void GUI_Refresh_Probability_NumericUpDown( SFXEventClass sfx_event, SFXEventClass sfx_events_preset )
		{
			// Example: a non-preset event whose Probability equals the preset's shows that number
			// marked "[from preset]" in black.
			if( sfx_event.IsPreset || sfx_event.Probability != sfx_events_preset.Probability )
			{
				// Text-based path: setting Text skips the Value setter's range check at this
				// point. The control parses the text into its Value later, when it validates its
				// edit text, and constrains it to Minimum..Maximum. ToString formats with the
				// current culture, the same culture the control parses with.
				ProbabilityNumericUpDown.Text = sfx_event.Probability.ToString();
				ProbabilityLabel2.Text = "[specified]";
				ProbabilityLabel2.ForeColor = Color.Blue;
			}
			else
			{
				ProbabilityNumericUpDown.Text = sfx_events_preset.Probability.ToString();
				ProbabilityLabel2.Text = "[from preset]";
				ProbabilityLabel2.ForeColor = Color.Black;
			}
		}
		
		
		
		// PlayCount:
		
		private void GUI_Refresh_PlayCount_NumericUpDown( SFXEventClass sfx_event, SFXEventClass sfx_events_preset )
		{
			// PlayCount uses the Value path, so an out-of-range count throws here rather than
			// being clamped.
			if( sfx_event.IsPreset || sfx_event.PlayCount != sfx_events_preset.PlayCount )
			{
				PlayCountNumericUpDown.Value = sfx_event.PlayCount;
				
				// The marker is a separate label beside the numeric box, since a NumericUpDown has
				// no caption of its own.
				PlayCountLabel2.Text = "[specified]";
				PlayCountLabel2.ForeColor = Color.Blue;
			}
			else
			{
				PlayCountNumericUpDown.Value = sfx_events_preset.PlayCount;
				
				PlayCountLabel2.Text = "[from preset]";
				PlayCountLabel2.ForeColor = Color.Black;
			}
		}
		
		
		
		// PlayCountDurationSeconds:
		
		private void GUI_Refresh_PlayCountDurationSeconds_NumericUpDown( SFXEventClass sfx_event, SFXEventClass sfx_events_preset )
		{
			// PlayCountDurationSeconds uses the Text path like the other seconds settings, and its
			// marker is the Label3 control rather than a Label2.
			if( sfx_event.IsPreset || sfx_event.PlayCountDurationSeconds != sfx_events_preset.PlayCountDurationSeconds )
			{
				// The string is parsed into Value only when the control next validates, so Value
				// can still hold the previous event's number until then.
				PlayCountDurationSecondsNumericUpDown.Text = sfx_event.PlayCountDurationSeconds.ToString();
				
				PlayCountDurationSecondsLabel3.Text = "[specified]";
				PlayCountDurationSecondsLabel3.ForeColor = Color.Blue;
			}
			else
			{
				PlayCountDurationSecondsNumericUpDown.Text = sfx_events_preset.PlayCountDurationSeconds.ToString();
				
				PlayCountDurationSecondsLabel3.Text = "[from preset]";
				PlayCountDurationSecondsLabel3.ForeColor = Color.Black;
			}
		}
		
		
		
		// CooldownReplaySeconds:
		
		private void GUI_Refresh_CooldownReplaySeconds_NumericUpDown( SFXEventClass sfx_event, SFXEventClass sfx_events_preset )
		{
			// Same rule; the cooldown is written as text and marked through
			// CooldownReplaySecondsLabel3.
			if( sfx_event.IsPreset || sfx_event.CooldownReplaySeconds != sfx_events_preset.CooldownReplaySeconds )
			{
				CooldownReplaySecondsNumericUpDown.Text = sfx_event.CooldownReplaySeconds.ToString();
				
				CooldownReplaySecondsLabel3.Text = "[specified]";
				CooldownReplaySecondsLabel3.ForeColor = Color.Blue;
			}
			else
			{
				CooldownReplaySecondsNumericUpDown.Text = sfx_events_preset.CooldownReplaySeconds.ToString();
				
				CooldownReplaySecondsLabel3.Text = "[from preset]";
				CooldownReplaySecondsLabel3.ForeColor = Color.Black;
			}
		}
		
		
		
		// LoopFadeInSeconds:
		
		private void GUI_Refresh_LoopFadeInSeconds_NumericUpDown( SFXEventClass sfx_event, SFXEventClass sfx_events_preset )
		{
			// Fade-in and fade-out are refreshed by separate methods, so one can read
			// "[specified]" while the other reads "[from preset]".
			if( sfx_event.IsPreset || sfx_event.LoopFadeInSeconds != sfx_events_preset.LoopFadeInSeconds )
			{
				LoopFadeInSecondsNumericUpDown.Text = sfx_event.LoopFadeInSeconds.ToString();
				
				LoopFadeInSecondsLabel3.Text = "[specified]";
				LoopFadeInSecondsLabel3.ForeColor = Color.Blue;
			}
			else
			{
				LoopFadeInSecondsNumericUpDown.Text = sfx_events_preset.LoopFadeInSeconds.ToString();
				
				LoopFadeInSecondsLabel3.Text = "[from preset]";
				LoopFadeInSecondsLabel3.ForeColor = Color.Black;
			}
		}
		
		
		
		// LoopFadeOutSeconds:
		
		private void GUI_Refresh_LoopFadeOutSeconds_NumericUpDown( SFXEventClass sfx_event, SFXEventClass sfx_events_preset )
		{
			// Same Text path and Label3 marker as the fade-in method above.
			if( sfx_event.IsPreset || sfx_event.LoopFadeOutSeconds != sfx_events_preset.LoopFadeOutSeconds )
			{
				LoopFadeOutSecondsNumericUpDown.Text = sfx_event.LoopFadeOutSeconds.ToString();
				
				LoopFadeOutSecondsLabel3.Text = "[specified]";
				LoopFadeOutSecondsLabel3.ForeColor = Color.Blue;
			}
			else
			{
				LoopFadeOutSecondsNumericUpDown.Text = sfx_events_preset.LoopFadeOutSeconds.ToString();
				
				LoopFadeOutSecondsLabel3.Text = "[from preset]";
				LoopFadeOutSecondsLabel3.ForeColor = Color.Black;
			}
		}
		
		
		
		// Max2DInstances:
		
		private void GUI_Refresh_Max2DInstances_NumericUpDown( SFXEventClass sfx_event, SFXEventClass sfx_events_preset )
		{
			// Max2DInstances uses the Value path; no Enabled state is changed here, so the row
			// stays editable whatever the 3D setting is.
			if( sfx_event.IsPreset || sfx_event.Max2DInstances != sfx_events_preset.Max2DInstances )
			{
				Max2DInstancesNumericUpDown.Value = sfx_event.Max2DInstances;
				
				Max2DInstancesLabel2.Text = "[specified]";
				Max2DInstancesLabel2.ForeColor = Color.Blue;
			}
			else
			{
				Max2DInstancesNumericUpDown.Value = sfx_events_preset.Max2DInstances;
				
				Max2DInstancesLabel2.Text = "[from preset]";
				Max2DInstancesLabel2.ForeColor = Color.Black;
			}
		}
		
		
		
		// Max3DNonLoopInstances:
		
		private void GUI_Refresh_Max3DNonLoopInstances_NumericUpDown( SFXEventClass sfx_event, SFXEventClass sfx_events_preset )
		{
			// The value is written even when the Is3D refresh has disabled this row, so switching
			// 3D back on shows the current number without another refresh.
			if( sfx_event.IsPreset || sfx_event.Max3DNonLoopInstances != sfx_events_preset.Max3DNonLoopInstances )
			{
				Max3DNonLoopInstancesNumericUpDown.Value = sfx_event.Max3DNonLoopInstances;
				
				Max3DNonLoopInstancesLabel2.Text = "[specified]";
				Max3DNonLoopInstancesLabel2.ForeColor = Color.Blue;
			}
			else
			{
				Max3DNonLoopInstancesNumericUpDown.Value = sfx_events_preset.Max3DNonLoopInstances;
				
				Max3DNonLoopInstancesLabel2.Text = "[from preset]";
				Max3DNonLoopInstancesLabel2.ForeColor = Color.Black;
			}
		}
		
		
		
		// MaxAudible3DLoopInstances:
			
		private void GUI_Refresh_MaxAudible3DLoopInstances_NumericUpDown( SFXEventClass sfx_event, SFXEventClass sfx_events_preset )
		{
			// Same as the non-loop count: the Value path, with Enabled left to
			// GUI_Refresh_Is3D_CheckBox.
			if( sfx_event.IsPreset || sfx_event.MaxAudible3DLoopInstances != sfx_events_preset.MaxAudible3DLoopInstances )
			{
				MaxAudible3DLoopInstancesNumericUpDown.Value = sfx_event.MaxAudible3DLoopInstances;
				
				MaxAudible3DLoopInstancesLabel2.Text = "[specified]";
				MaxAudible3DLoopInstancesLabel2.ForeColor = Color.Blue;
			}
			else
			{
				MaxAudible3DLoopInstancesNumericUpDown.Value = sfx_events_preset.MaxAudible3DLoopInstances;
				
				MaxAudible3DLoopInstancesLabel2.Text = "[from preset]";
				MaxAudible3DLoopInstancesLabel2.ForeColor = Color.Black;
			}
		}
		
		
		
		// MinVolume:
		
		private void GUI_Refresh_MinVolume_NumericUpDown( SFXEventClass sfx_event, SFXEventClass sfx_events_preset )
		{
			// Minimum and maximum volume are compared with the preset independently; nothing here
			// checks that the minimum is not above the maximum.
			if( sfx_event.IsPreset || sfx_event.MinVolume != sfx_events_preset.MinVolume )
			{
				MinVolumeNumericUpDown.Value = sfx_event.MinVolume;
				
				MinVolumeLabel2.Text = "[specified]";
				MinVolumeLabel2.ForeColor = Color.Blue;
			}
			else
			{
				MinVolumeNumericUpDown.Value = sfx_events_preset.MinVolume;
				
				MinVolumeLabel2.Text = "[from preset]";
				MinVolumeLabel2.ForeColor = Color.Black;
			}
		}
		
		
		
		// MaxVolume:
		
		private void GUI_Refresh_MaxVolume_NumericUpDown( SFXEventClass sfx_event, SFXEventClass sfx_events_preset )
		{
			// Example: event MaxVolume 80, preset 100 → 80 "[specified]" blue, whatever MinVolume
			// shows.
			if( sfx_event.IsPreset || sfx_event.MaxVolume != sfx_events_preset.MaxVolume )
			{
				MaxVolumeNumericUpDown.Value = sfx_event.MaxVolume;
				
				MaxVolumeLabel2.Text = "[specified]";
				MaxVolumeLabel2.ForeColor = Color.Blue;
			}
			else
			{
				MaxVolumeNumericUpDown.Value = sfx_events_preset.MaxVolume;
				
				MaxVolumeLabel2.Text = "[from preset]";
				MaxVolumeLabel2.ForeColor = Color.Black;
			}
		}
		
		
		
		// MinPitch:
		
		private void GUI_Refresh_MinPitch_NumericUpDown( SFXEventClass sfx_event, SFXEventClass sfx_events_preset )
		{
			// MinPitch uses the Value path, so the control's range must allow every pitch that can
			// be loaded.
			if( sfx_event.IsPreset || sfx_event.MinPitch != sfx_events_preset.MinPitch )
			{
				MinPitchNumericUpDown.Value = sfx_event.MinPitch;
				
				MinPitchLabel2.Text = "[specified]";
				MinPitchLabel2.ForeColor = Color.Blue;
			}
			else
			{
				MinPitchNumericUpDown.Value = sfx_events_preset.MinPitch;
				
				MinPitchLabel2.Text = "[from preset]";
				MinPitchLabel2.ForeColor = Color.Black;
			}
		}
		
		
		
		// MaxPitch:
		
		private void GUI_Refresh_MaxPitch_NumericUpDown( SFXEventClass sfx_event, SFXEventClass sfx_events_preset )
		{
			// Refreshed separately from MinPitch, so the pair can mix specified and inherited
			// markers.
			if( sfx_event.IsPreset || sfx_event.MaxPitch != sfx_events_preset.MaxPitch )
			{
				MaxPitchNumericUpDown.Value = sfx_event.MaxPitch;
				
				MaxPitchLabel2.Text = "[specified]";
				MaxPitchLabel2.ForeColor = Color.Blue;
			}
			else
			{
				MaxPitchNumericUpDown.Value = sfx_events_preset.MaxPitch;
				
				MaxPitchLabel2.Text = "[from preset]";
				MaxPitchLabel2.ForeColor = Color.Black;
			}
		}
		
		
		
		// MinLRPan2D:
		
		private void GUI_Refresh_MinLRPan2D_NumericUpDown( SFXEventClass sfx_event, SFXEventClass sfx_events_preset )
		{
			// The left-right pan bounds use the Value path like the volume and pitch pairs.
			if( sfx_event.IsPreset || sfx_event.MinLRPan2D != sfx_events_preset.MinLRPan2D )
			{
				MinLRPan2DNumericUpDown.Value = sfx_event.MinLRPan2D;
				
				MinLRPan2DLabel2.Text = "[specified]";
				MinLRPan2DLabel2.ForeColor = Color.Blue;
			}
			else
			{
				MinLRPan2DNumericUpDown.Value = sfx_events_preset.MinLRPan2D;
				
				MinLRPan2DLabel2.Text = "[from preset]";
				MinLRPan2DLabel2.ForeColor = Color.Black;
			}
		}
		
		
		
		// MaxLRPan2D:
		
		private void GUI_Refresh_MaxLRPan2D_NumericUpDown( SFXEventClass sfx_event, SFXEventClass sfx_events_preset )
		{
			// Same rule; only the marker label says whether this bound came from the event or the
			// preset.
			if( sfx_event.IsPreset || sfx_event.MaxLRPan2D != sfx_events_preset.MaxLRPan2D )
			{
				MaxLRPan2DNumericUpDown.Value = sfx_event.MaxLRPan2D;
				
				MaxLRPan2DLabel2.Text = "[specified]";
				MaxLRPan2DLabel2.ForeColor = Color.Blue;
			}
			else
			{
				MaxLRPan2DNumericUpDown.Value = sfx_events_preset.MaxLRPan2D;
				
				MaxLRPan2DLabel2.Text = "[from preset]";
				MaxLRPan2DLabel2.ForeColor = Color.Black;
			}
		}
		
		
		
		// MinFBPan2D:
		
		private void GUI_Refresh_MinFBPan2D_NumericUpDown( SFXEventClass sfx_event, SFXEventClass sfx_events_preset )
		{
			// Front-back pan follows the same pattern as left-right.
			if( sfx_event.IsPreset || sfx_event.MinFBPan2D != sfx_events_preset.MinFBPan2D )
			{
				MinFBPan2DNumericUpDown.Value = sfx_event.MinFBPan2D;
				
				MinFBPan2DLabel2.Text = "[specified]";
				MinFBPan2DLabel2.ForeColor = Color.Blue;
			}
			else
			{
				MinFBPan2DNumericUpDown.Value = sfx_events_preset.MinFBPan2D;
				
				MinFBPan2DLabel2.Text = "[from preset]";
				MinFBPan2DLabel2.ForeColor = Color.Black;
			}
		}
		
		
		
		// MaxFBPan2D:
		
		private void GUI_Refresh_MaxFBPan2D_NumericUpDown( SFXEventClass sfx_event, SFXEventClass sfx_events_preset )
		{
			// Same Value-path rule as MinFBPan2D, applied to the upper bound.
			if( sfx_event.IsPreset || sfx_event.MaxFBPan2D != sfx_events_preset.MaxFBPan2D )
			{
				MaxFBPan2DNumericUpDown.Value = sfx_event.MaxFBPan2D;
				
				MaxFBPan2DLabel2.Text = "[specified]";
				MaxFBPan2DLabel2.ForeColor = Color.Blue;
			}
			else
			{
				MaxFBPan2DNumericUpDown.Value = sfx_events_preset.MaxFBPan2D;
				
				MaxFBPan2DLabel2.Text = "[from preset]";
				MaxFBPan2DLabel2.ForeColor = Color.Black;
			}
		}
		
		
		
		// MinPredelay:
		
		private void GUI_Refresh_MinPredelay_NumericUpDown( SFXEventClass sfx_event, SFXEventClass sfx_events_preset )
		{
			// The pre-delay bounds use the Value path and are refreshed one at a time.
			if( sfx_event.IsPreset || sfx_event.MinPredelay != sfx_events_preset.MinPredelay )
			{
				MinPredelayNumericUpDown.Value = sfx_event.MinPredelay;
				
				MinPredelayLabel2.Text = "[specified]";
				MinPredelayLabel2.ForeColor = Color.Blue;
			}
			else
			{
				MinPredelayNumericUpDown.Value = sfx_events_preset.MinPredelay;
				
				MinPredelayLabel2.Text = "[from preset]";
				MinPredelayLabel2.ForeColor = Color.Black;
			}
		}
		
		
		
		// MaxPredelay:
		
		private void GUI_Refresh_MaxPredelay_NumericUpDown( SFXEventClass sfx_event, SFXEventClass sfx_events_preset )
		{
			// Example: a preset event with MaxPredelay equal to the preset's still takes the first
			// branch because IsPreset is true.
			if( sfx_event.IsPreset || sfx_event.MaxPredelay != sfx_events_preset.MaxPredelay )
			{
				MaxPredelayNumericUpDown.Value = sfx_event.MaxPredelay;
				
				MaxPredelayLabel2.Text = "[specified]";
				MaxPredelayLabel2.ForeColor = Color.Blue;
			}
			else
			{
				MaxPredelayNumericUpDown.Value = sfx_events_preset.MaxPredelay;
				
				MaxPredelayLabel2.Text = "[from preset]";
				MaxPredelayLabel2.ForeColor = Color.Black;
			}
		}
		
		
		
		// MinPostdelay:
		
		private void GUI_Refresh_MinPostdelay_NumericUpDown( SFXEventClass sfx_event, SFXEventClass sfx_events_preset )
		{
			// Post-delay bounds follow the pre-delay pattern.
			if( sfx_event.IsPreset || sfx_event.MinPostdelay != sfx_events_preset.MinPostdelay )
			{
				MinPostdelayNumericUpDown.Value = sfx_event.MinPostdelay;
				
				MinPostdelayLabel2.Text = "[specified]";
				MinPostdelayLabel2.ForeColor = Color.Blue;
			}
			else
			{
				MinPostdelayNumericUpDown.Value = sfx_events_preset.MinPostdelay;
				
				MinPostdelayLabel2.Text = "[from preset]";
				MinPostdelayLabel2.ForeColor = Color.Black;
			}
		}
		
		
		
		// MaxPostdelay:
		
		private void GUI_Refresh_MaxPostdelay_NumericUpDown( SFXEventClass sfx_event, SFXEventClass sfx_events_preset )
		{
			// Same rule for the upper post-delay bound.
			if( sfx_event.IsPreset || sfx_event.MaxPostdelay != sfx_events_preset.MaxPostdelay )
			{
				MaxPostdelayNumericUpDown.Value = sfx_event.MaxPostdelay;
				
				MaxPostdelayLabel2.Text = "[specified]";
				MaxPostdelayLabel2.ForeColor = Color.Blue;
			}
			else
			{
				MaxPostdelayNumericUpDown.Value = sfx_events_preset.MaxPostdelay;
				
				MaxPostdelayLabel2.Text = "[from preset]";
				MaxPostdelayLabel2.ForeColor = Color.Black;
			}
		}
		
		
		
		// VolumeSaturationDist:
		
		private void GUI_Refresh_VolumeSaturationDist_NumericUpDown( SFXEventClass sfx_event, SFXEventClass sfx_events_preset )
		{
			// The 3D distance settings use the Text path; their Enabled state comes from
			// GUI_Refresh_Is3D_CheckBox, and this method changes only the value and marker.
			if( sfx_event.IsPreset || sfx_event.VolumeSaturationDist != sfx_events_preset.VolumeSaturationDist )
			{
				VolumeSaturationDistNumericUpDown.Text = sfx_event.VolumeSaturationDist.ToString();
				
				VolumeSaturationDistLabel2.Text = "[specified]";
				VolumeSaturationDistLabel2.ForeColor = Color.Blue;
			}
			else
			{
				VolumeSaturationDistNumericUpDown.Text = sfx_events_preset.VolumeSaturationDist.ToString();
				
				VolumeSaturationDistLabel2.Text = "[from preset]";
				VolumeSaturationDistLabel2.ForeColor = Color.Black;
			}
		}
		
		
		
		// VolumeFalloffDist:
		
		private void GUI_Refresh_VolumeFalloffDist_NumericUpDown( SFXEventClass sfx_event, SFXEventClass sfx_events_preset )
		{
			// This compares VolumeFallOffDist and writes to the VolumeFallOffDist controls; the
			// capitalisation differs from the method name.
			if( sfx_event.IsPreset || sfx_event.VolumeFallOffDist != sfx_events_preset.VolumeFallOffDist )
			{
				VolumeFallOffDistNumericUpDown.Text = sfx_event.VolumeFallOffDist.ToString();
				
				VolumeFallOffDistLabel2.Text = "[specified]";
				VolumeFallOffDistLabel2.ForeColor = Color.Blue;
			}
			else
			{
				VolumeFallOffDistNumericUpDown.Text = sfx_events_preset.VolumeFallOffDist.ToString();
				
				VolumeFallOffDistLabel2.Text = "[from preset]";
				VolumeFallOffDistLabel2.ForeColor = Color.Black;
			}
		}
		
		
		
		// LowPassFilterMinDist:
		
		private void GUI_Refresh_LowPassFilterMinDist_NumericUpDown( SFXEventClass sfx_event, SFXEventClass sfx_events_preset )
		{
			// The low-pass minimum distance is written as text and parsed by the control on
			// validation.
			if( sfx_event.IsPreset || sfx_event.LowPassFilterMinDist != sfx_events_preset.LowPassFilterMinDist )
			{
				LowPassFilterMinDistNumericUpDown.Text = sfx_event.LowPassFilterMinDist.ToString();
				
				LowPassFilterMinDistLabel2.Text = "[specified]";
				LowPassFilterMinDistLabel2.ForeColor = Color.Blue;
			}
			else
			{
				LowPassFilterMinDistNumericUpDown.Text = sfx_events_preset.LowPassFilterMinDist.ToString();
				
				LowPassFilterMinDistLabel2.Text = "[from preset]";
				LowPassFilterMinDistLabel2.ForeColor = Color.Black;
			}
		}
		
		
		
		// LowPassFilterMaxDist:
		
		private void GUI_Refresh_LowPassFilterMaxDist_NumericUpDown( SFXEventClass sfx_event, SFXEventClass sfx_events_preset )
		{
			// Same rule as the minimum distance; the two distances are refreshed independently.
			if( sfx_event.IsPreset || sfx_event.LowPassFilterMaxDist != sfx_events_preset.LowPassFilterMaxDist )
			{
				LowPassFilterMaxDistNumericUpDown.Text = sfx_event.LowPassFilterMaxDist.ToString();
				
				LowPassFilterMaxDistLabel2.Text = "[specified]";
				LowPassFilterMaxDistLabel2.ForeColor = Color.Blue;
			}
			else
			{
				LowPassFilterMaxDistNumericUpDown.Text = sfx_events_preset.LowPassFilterMaxDist.ToString();
				
				LowPassFilterMaxDistLabel2.Text = "[from preset]";
				LowPassFilterMaxDistLabel2.ForeColor = Color.Black;
			}
		}
		
		
		
		// DynamicPitchCloseDist:
		
		private void GUI_Refresh_DynamicPitchCloseDist_NumericUpDown( SFXEventClass sfx_event, SFXEventClass sfx_events_preset )
		{
			// The distance-pitch rows are filled even when they are disabled, so enabling them
			// later shows the right numbers.
			if( sfx_event.IsPreset || sfx_event.DynamicPitchCloseDist != sfx_events_preset.DynamicPitchCloseDist )
			{
				DynamicPitchCloseDistNumericUpDown.Text = sfx_event.DynamicPitchCloseDist.ToString();
				
				DynamicPitchCloseDistLabel2.Text = "[specified]";
				DynamicPitchCloseDistLabel2.ForeColor = Color.Blue;
			}
			else
			{
				DynamicPitchCloseDistNumericUpDown.Text = sfx_events_preset.DynamicPitchCloseDist.ToString();
				
				DynamicPitchCloseDistLabel2.Text = "[from preset]";
				DynamicPitchCloseDistLabel2.ForeColor = Color.Black;
			}
		}
		
		
		
		// DynamicPitchFarDist:
		
		private void GUI_Refresh_DynamicPitchFarDist_NumericUpDown( SFXEventClass sfx_event, SFXEventClass sfx_events_preset )
		{
			// Last of the distance-pitch values refreshed in this file; it uses the same Text path
			// and marker label as the close distance.
			if( sfx_event.IsPreset || sfx_event.DynamicPitchFarDist != sfx_events_preset.DynamicPitchFarDist )
			{
				DynamicPitchFarDistNumericUpDown.Text = sfx_event.DynamicPitchFarDist.ToString();
				
				DynamicPitchFarDistLabel2.Text = "[specified]";
				DynamicPitchFarDistLabel2.ForeColor = Color.Blue;
			}
			else
			{
				DynamicPitchFarDistNumericUpDown.Text = sfx_events_preset.DynamicPitchFarDist.ToString();
				
				DynamicPitchFarDistLabel2.Text = "[from preset]";
				DynamicPitchFarDistLabel2.ForeColor = Color.Black;
			}
		}
		
		#endregion
	}
}
