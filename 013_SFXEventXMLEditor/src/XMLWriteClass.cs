/*
 * Writes a list of SFX events to an indented XML file with one SFXEvent element per event, keeping
 * the list's order. Write_SFXEvents_XML_From_List opens the writer and writes a header comment and
 * the root element. For each event it picks a baseline object and passes it to
 * Write_SFXEvent_XML_Elements. The baseline is the preset found by Find_Preset_SFXEvent_By_Name,
 * or a freshly constructed SFXEventClass holding the constructor defaults. A preset writes every
 * scalar field, while any other event writes only the scalar fields whose values differ from its
 * baseline. The sample and text-ID lists are written in full whenever they are non-empty, whatever
 * the baseline.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;
using System.Security.Principal;
using System.Globalization;
using System.Xml;

public class XMLWriteClass
{
    /// <summary>
    /// Names of the root element and of the per-event child element.
    /// </summary>
    public const string SFX_EVENTS_ELEMENT_NAME = "SFXEvents";
    public const string SFX_EVENT_ELEMENT_NAME = "SFXEvent";

	/// <summary>
	/// Each event element always gets a Name attribute, and gets a Preset attribute only when
	/// PresetName is non-empty. A PresetName of null would throw at the Length check, so the
	/// constructor's empty-string default matters here.
	/// </summary>
	public void Write_SFXEvents_XML_From_List(string output_file_path, List< SFXEventClass > sfx_events_list)
	{
        //////////////////////////////////////////////////////////////////////
        // Verify unicode characters are not outputted to XML files, if in
        // them we know it can't be loaded into the SAGE engine.
        //////////////////////////////////////////////////////////////////////
        XmlWriterSettings xml_writer_settings = new XmlWriterSettings();
        // If this check throws partway through, the using block still disposes the writer.
        // However, XmlWriter.Create has already created the output file by then.
        xml_writer_settings.CheckCharacters = true; // This will throw an exception if invalid characters are found in content that will be written
        xml_writer_settings.Indent = true;

        // XmlWriter.Create creates or overwrites the file at output_file_path, and disposing the
        // writer at the end of the block flushes and closes it.
        using (XmlWriter xml_writer = XmlWriter.Create(output_file_path, xml_writer_settings))
        {
            xml_writer.WriteStartDocument();
            // The header holds the current local time in the culture's full date/time pattern
            // ("F"), the current Windows account name and the running executable's friendly name.
            // Because of this, two saves of identical data still produce different files.
            string comment_1 = "\n\nWARNING: This file was written [" + DateTime.Now.ToString("F") + "]" + 
                               " by [" + WindowsIdentity.GetCurrent().Name + "] using the Soldalio " + AppDomain.CurrentDomain.FriendlyName + " tool. Make manual modifications at your own risk!\n\n";
            xml_writer.WriteComment(comment_1);

            xml_writer.WriteStartElement(SFX_EVENTS_ELEMENT_NAME);

            int current_preset_index;
            SFXEventClass search_preset_object;
            // Events are written in list order, and presets are not moved ahead of the events that
            // use them.
            foreach (SFXEventClass my_sfx_event in sfx_events_list)
            {
                xml_writer.WriteStartElement(SFX_EVENT_ELEMENT_NAME);
                xml_writer.WriteAttributeString("Name", my_sfx_event.Name);
                if (my_sfx_event.PresetName.Length > 0)
                {
                    xml_writer.WriteAttributeString("Preset", my_sfx_event.PresetName);
                }

                // A new default object is built on every iteration, so an event whose preset is
                // not found is compared against constructor defaults. For example, an event with
                // Priority 3 and no matching preset writes no Priority element, because 3 is the
                // default.
                search_preset_object = new SFXEventClass("None");
                // Presets skip the lookup, because IsPreset already forces every scalar field to
                // be written.
                if (!my_sfx_event.IsPreset)
                {
                    // The lookup searches the whole list, so a preset can appear before or after
                    // the events that name it.
                    current_preset_index = Find_Preset_SFXEvent_By_Name(my_sfx_event.PresetName, sfx_events_list);
                    if (current_preset_index >= 0)
                    {
                        // The baseline is the preset object in the list itself, and it is only
                        // read, never changed.
                        search_preset_object = sfx_events_list[current_preset_index];
                    }
                }

                Write_SFXEvent_XML_Elements(xml_writer, my_sfx_event, search_preset_object);
                xml_writer.WriteEndElement();
            }

            // Closes the root element; WriteEndDocument then closes any elements that are still
            // open.
            xml_writer.WriteEndElement();           
            xml_writer.WriteEndDocument();
        }
	}

    /// <summary>
    /// Writes the child elements of one event in a fixed order, which is mostly alphabetical with a
    /// few exceptions. Each scalar field is written when sfx_event.IsPreset is true or when its
    /// value differs from the same field on sfx_events_preset. IsPreset itself is always written,
    /// and the three sample lists plus LocalizedTextIDs are written whenever they are non-empty.
    /// The caller must pass a non-null baseline, because every comparison dereferences it.
    /// </summary>
    private void Write_SFXEvent_XML_Elements(XmlWriter writer, SFXEventClass sfx_event, SFXEventClass sfx_events_preset)
    {
        if (sfx_event.IsPreset ||
            sfx_event.ApplyDynamicDistancePitchShifting != sfx_events_preset.ApplyDynamicDistancePitchShifting)
        {
            // bool.ToString() writes "True" or "False" with a capital letter, not the lowercase
            // XML Schema form. All the boolean elements below follow this pattern.
            writer.WriteElementString("ApplyDynamicDistancePitchShifting", sfx_event.ApplyDynamicDistancePitchShifting.ToString());
        }
        if (sfx_event.IsPreset ||
            sfx_event.AttachmentBoneName != sfx_events_preset.AttachmentBoneName)
        {
            // String == compares values ordinally and is case-sensitive, so "Bone" and "bone"
            // count as different and the element is written.
            writer.WriteElementString("AttachmentBoneName", sfx_event.AttachmentBoneName);
        }
        if (sfx_event.IsPreset ||
            sfx_event.ChainedSFXEventName != sfx_events_preset.ChainedSFXEventName)
        {
            writer.WriteElementString("ChainedSFXEvent", sfx_event.ChainedSFXEventName);
        }
        if (sfx_event.IsPreset ||
            sfx_event.DynamicPitchCloseDist != sfx_events_preset.DynamicPitchCloseDist)
        {
            // Float fields are compared exactly. A value that differs from the preset only in its
            // last bits is still written.
            writer.WriteElementString("DynamicPitchCloseDist", sfx_event.DynamicPitchCloseDist.ToString(CultureInfo.InvariantCulture));
        }
        if (sfx_event.IsPreset || 
            sfx_event.DynamicPitchCloseValue != sfx_events_preset.DynamicPitchCloseValue)
        {
            writer.WriteElementString("DynamicPitchCloseValue", sfx_event.DynamicPitchCloseValue.ToString(CultureInfo.InvariantCulture));
        }
        if (sfx_event.IsPreset ||
            sfx_event.DynamicPitchFarDist != sfx_events_preset.DynamicPitchFarDist)
        {
            writer.WriteElementString("DynamicPitchFarDist", sfx_event.DynamicPitchFarDist.ToString(CultureInfo.InvariantCulture));
        }
        if (sfx_event.IsPreset || 
            sfx_event.DynamicPitchFarValue != sfx_events_preset.DynamicPitchFarValue)
        {
            writer.WriteElementString("DynamicPitchFarValue", sfx_event.DynamicPitchFarValue.ToString(CultureInfo.InvariantCulture));
        }
        if (sfx_event.IsPreset || 
            sfx_event.Is2D != sfx_events_preset.Is2D)
        {
            writer.WriteElementString("Is2D", sfx_event.Is2D.ToString());
        }
        if (sfx_event.IsPreset || sfx_event.Is3D != sfx_events_preset.Is3D)
        {
            writer.WriteElementString("Is3D", sfx_event.Is3D.ToString());
        }
        if (sfx_event.IsPreset || 
            sfx_event.IsAmbientVO != sfx_events_preset.IsAmbientVO)
        {
            writer.WriteElementString("IsAmbientVO", sfx_event.IsAmbientVO.ToString());
        }
        if (sfx_event.IsPreset || sfx_event.IsGUI != sfx_events_preset.IsGUI)
        {
            writer.WriteElementString("IsGUI", sfx_event.IsGUI.ToString());
        }
        if (sfx_event.IsPreset || 
            sfx_event.IsHUDVO != sfx_events_preset.IsHUDVO)
        {
            writer.WriteElementString("IsHUDVO", sfx_event.IsHUDVO.ToString());
        }
        if (sfx_event.IsPreset || sfx_event.IsLocalized != sfx_events_preset.IsLocalized)
        {
            writer.WriteElementString("IsLocalized", sfx_event.IsLocalized.ToString());
        }
        // Always output IsPreset
        writer.WriteElementString("IsPreset", sfx_event.IsPreset.ToString());

        if (sfx_event.IsPreset || 
            sfx_event.IsUnitResponseVO != sfx_events_preset.IsUnitResponseVO)
        {
            writer.WriteElementString("IsUnitResponseVO", sfx_event.IsUnitResponseVO.ToString());
        }
        if (sfx_event.IsPreset || 
            sfx_event.KillsPreviousObjectSFX != sfx_events_preset.KillsPreviousObjectSFX)
        {
            writer.WriteElementString("KillsPreviousObjectSFX", sfx_event.KillsPreviousObjectSFX.ToString());
        }
        if (sfx_event.IsPreset ||
             sfx_event.QueueIfCantPlay != sfx_events_preset.QueueIfCantPlay)
        {
            writer.WriteElementString("QueueIfCantPlay", sfx_event.QueueIfCantPlay.ToString());
        }
        if (sfx_event.IsPreset ||
            sfx_event.AudibleInFogOfWar != sfx_events_preset.AudibleInFogOfWar)
        {
            writer.WriteElementString("AudibleInFogOfWar", sfx_event.AudibleInFogOfWar.ToString());
        }

        // LocalizedTextIDs is not compared with the baseline. A null or empty list writes no
        // element, and otherwise each ID becomes one entry child.
        if (sfx_event.LocalizedTextIDs != null && sfx_event.LocalizedTextIDs.Count > 0)
        {
            writer.WriteStartElement("LocalizedTextIDs");
            for (int asset_index = 0; asset_index < sfx_event.LocalizedTextIDs.Count; asset_index++)
            {
                writer.WriteElementString("entry", sfx_event.LocalizedTextIDs[asset_index]);
            }
            writer.WriteEndElement();
        }

        if (sfx_event.IsPreset ||
            sfx_event.LoopFadeInSeconds != sfx_events_preset.LoopFadeInSeconds)
        {
            // Float ToString() is given the invariant culture, so under a comma-decimal locale 0.5 is
            // still written as "0.5".
            writer.WriteElementString("LoopFadeInSeconds", sfx_event.LoopFadeInSeconds.ToString(CultureInfo.InvariantCulture));
        }
        if (sfx_event.IsPreset || 
            sfx_event.LoopFadeOutSeconds != sfx_events_preset.LoopFadeOutSeconds)
        {
            writer.WriteElementString("LoopFadeOutSeconds", sfx_event.LoopFadeOutSeconds.ToString(CultureInfo.InvariantCulture));
        }
        if (sfx_event.IsPreset ||
            sfx_event.NonLoopFadeInSeconds != sfx_events_preset.NonLoopFadeInSeconds)
        {
            writer.WriteElementString("NonLoopFadeInSeconds", sfx_event.NonLoopFadeInSeconds.ToString(CultureInfo.InvariantCulture));
        }
        if (sfx_event.IsPreset ||
            sfx_event.NonLoopFadeOutSeconds != sfx_events_preset.NonLoopFadeOutSeconds)
        {
            writer.WriteElementString("NonLoopFadeOutSeconds", sfx_event.NonLoopFadeOutSeconds.ToString(CultureInfo.InvariantCulture));
        }
        if (sfx_event.IsPreset || 
            sfx_event.LowPassFilterMaxDist != sfx_events_preset.LowPassFilterMaxDist)
        {
            writer.WriteElementString("LowPassFilterMaxDist", sfx_event.LowPassFilterMaxDist.ToString(CultureInfo.InvariantCulture));
        }
        if (sfx_event.IsPreset ||
            sfx_event.LowPassFilterMinDist != sfx_events_preset.LowPassFilterMinDist)
        {
            writer.WriteElementString("LowPassFilterMinDist", sfx_event.LowPassFilterMinDist.ToString(CultureInfo.InvariantCulture));
        }
        if (sfx_event.IsPreset ||
            sfx_event.Max2DInstances != sfx_events_preset.Max2DInstances)
        {
            // With no preset found, the constructor defaults of 1, -1 and 5 act as the baseline
            // for these three instance limits. So Max3DNonLoopInstances = -1 is omitted, and
            // Max3DNonLoopInstances = 4 is written.
            writer.WriteElementString("Max2DInstances", sfx_event.Max2DInstances.ToString());
        }
        if (sfx_event.IsPreset ||
            sfx_event.Max3DNonLoopInstances != sfx_events_preset.Max3DNonLoopInstances)
        {
            writer.WriteElementString("Max3DNonLoopInstances", sfx_event.Max3DNonLoopInstances.ToString());
        }
        if (sfx_event.IsPreset ||
            sfx_event.MaxAudible3DLoopInstances != sfx_events_preset.MaxAudible3DLoopInstances)
        {
            writer.WriteElementString("MaxAudible3DLoopInstances", sfx_event.MaxAudible3DLoopInstances.ToString());
        }
        if (sfx_event.IsPreset ||
            sfx_event.MaxFBPan2D != sfx_events_preset.MaxFBPan2D)
        {
            // The pan, pitch and volume ranges are bytes, so they are always whole numbers from 0
            // to 255. The pan defaults are 50, and the pitch and volume defaults are 100.
            writer.WriteElementString("MaxFBPan2D", sfx_event.MaxFBPan2D.ToString(CultureInfo.InvariantCulture));
        }
        if (sfx_event.IsPreset ||
            sfx_event.MaxLRPan2D != sfx_events_preset.MaxLRPan2D)
        {
            writer.WriteElementString("MaxLRPan2D", sfx_event.MaxLRPan2D.ToString(CultureInfo.InvariantCulture));
        }
        if (sfx_event.IsPreset ||
            sfx_event.MaxPitch != sfx_events_preset.MaxPitch)
        {
            writer.WriteElementString("MaxPitch", sfx_event.MaxPitch.ToString(CultureInfo.InvariantCulture));
        }
        if (sfx_event.IsPreset ||
            sfx_event.MaxPostdelay != sfx_events_preset.MaxPostdelay)
        {
            // The delay fields are uint values, so they can never be negative and need no sign
            // handling.
            writer.WriteElementString("MaxPostdelay", sfx_event.MaxPostdelay.ToString(CultureInfo.InvariantCulture));
        }
        if (sfx_event.IsPreset ||
            sfx_event.MaxPredelay != sfx_events_preset.MaxPredelay)
        {
        	writer.WriteElementString("MaxPredelay", sfx_event.MaxPredelay.ToString(CultureInfo.InvariantCulture));
        }
        if (sfx_event.IsPreset ||
        	sfx_event.MaxVolume != sfx_events_preset.MaxVolume)
        {
        	writer.WriteElementString("MaxVolume", sfx_event.MaxVolume.ToString(CultureInfo.InvariantCulture));
        }
        if (sfx_event.IsPreset ||
            sfx_event.MinFBPan2D != sfx_events_preset.MinFBPan2D)
        {
            writer.WriteElementString("MinFBPan2D", sfx_event.MinFBPan2D.ToString(CultureInfo.InvariantCulture));
        }
        if (sfx_event.IsPreset || 
            sfx_event.MinLRPan2D != sfx_events_preset.MinLRPan2D)
        {
            writer.WriteElementString("MinLRPan2D", sfx_event.MinLRPan2D.ToString(CultureInfo.InvariantCulture));
        }
        if (sfx_event.IsPreset || 
            sfx_event.MinPitch != sfx_events_preset.MinPitch)
        {
            writer.WriteElementString("MinPitch", sfx_event.MinPitch.ToString(CultureInfo.InvariantCulture));
        }
        if (sfx_event.IsPreset ||
            sfx_event.MinPostdelay != sfx_events_preset.MinPostdelay)
        {
            writer.WriteElementString("MinPostdelay", sfx_event.MinPostdelay.ToString(CultureInfo.InvariantCulture));
        }
        if (sfx_event.IsPreset ||
            sfx_event.MinPredelay != sfx_events_preset.MinPredelay)
        {
            writer.WriteElementString("MinPredelay", sfx_event.MinPredelay.ToString(CultureInfo.InvariantCulture));
        }
        if (sfx_event.IsPreset || 
            sfx_event.MinVolume != sfx_events_preset.MinVolume)
        {
            writer.WriteElementString("MinVolume", sfx_event.MinVolume.ToString(CultureInfo.InvariantCulture));
        }
        if (sfx_event.IsPreset ||
            sfx_event.OverlapTestName != sfx_events_preset.OverlapTestName)
        {
            // OverlapTestName is written as free text here, and an empty string is written as an
            // empty element when it differs from the baseline.
            writer.WriteElementString("OverlapTestName", sfx_event.OverlapTestName);
        }
        // The value is output as 'VolumeSlider' and not 'Volume' as this is consistent with what the game parser requires.
        if (sfx_event.IsPreset || 
            sfx_event.VolumeSliderName != sfx_events_preset.VolumeSliderName)
        {
            writer.WriteElementString("VolumeSlider", sfx_event.VolumeSliderName);
        }

        if (sfx_event.IsPreset ||
            sfx_event.PlayCount != sfx_events_preset.PlayCount)
        {
            // PlayCount is an sbyte from -128 to 127 with a default of 1. The default ToString()
            // uses the current culture, unlike the float fields above.
            writer.WriteElementString("PlayCount", sfx_event.PlayCount.ToString());
        }
        if (sfx_event.IsPreset ||
            sfx_event.PlayCountDurationSeconds != sfx_events_preset.PlayCountDurationSeconds)
        {
            // PlayCountDurationSeconds and CooldownReplaySeconds both default to 0, so with no
            // preset they appear only when they are non-zero.
            writer.WriteElementString("PlayCountDurationSeconds", sfx_event.PlayCountDurationSeconds.ToString(CultureInfo.InvariantCulture));
        }
        if (sfx_event.IsPreset ||
            sfx_event.CooldownReplaySeconds != sfx_events_preset.CooldownReplaySeconds)
        {
            writer.WriteElementString("CooldownReplaySeconds", sfx_event.CooldownReplaySeconds.ToString(CultureInfo.InvariantCulture));
        }

        if (sfx_event.IsPreset ||
            sfx_event.PlaySequentially != sfx_events_preset.PlaySequentially)
        {
            writer.WriteElementString("PlaySequentially", sfx_event.PlaySequentially.ToString());
        }
        if (sfx_event.IsPreset ||
            sfx_event.Priority != sfx_events_preset.Priority)
        {
            // Priority is a byte with a default of 3, written as a plain integer.
            writer.WriteElementString("Priority", sfx_event.Priority.ToString());
        }
        if (sfx_event.IsPreset || 
            sfx_event.Probability != sfx_events_preset.Probability)
        {
            writer.WriteElementString("Probability", sfx_event.Probability.ToString(CultureInfo.InvariantCulture));
        }


        // The default falloff distance is 1000 and the default saturation distance is 300, which
        // are the fallbacks when no preset matches.
        if (sfx_event.IsPreset || 
            sfx_event.VolumeFallOffDist != sfx_events_preset.VolumeFallOffDist)
        {
            writer.WriteElementString("VolumeFallOffDist", sfx_event.VolumeFallOffDist.ToString(CultureInfo.InvariantCulture));
        }
        if (sfx_event.IsPreset ||
            sfx_event.VolumeSaturationDist != sfx_events_preset.VolumeSaturationDist)
        {
            writer.WriteElementString("VolumeSaturationDist", sfx_event.VolumeSaturationDist.ToString(CultureInfo.InvariantCulture));
        }


        // The sample lists come after all scalar elements, each as its own wrapper element. Like
        // LocalizedTextIDs, they ignore the baseline, so an event repeats its samples even when
        // they equal the preset's.
        if (sfx_event.SampleNamesList != null && sfx_event.SampleNamesList.Count > 0)
        {
            writer.WriteStartElement("SampleNamesList");
            for (int asset_index = 0; asset_index < sfx_event.SampleNamesList.Count; asset_index++)
            {
                writer.WriteElementString("entry", sfx_event.SampleNamesList[asset_index]);
            }
            writer.WriteEndElement();
        }

        if (sfx_event.PreSampleNamesList != null && sfx_event.PreSampleNamesList.Count > 0)
        {
            writer.WriteStartElement("PreSampleNamesList");
            for (int asset_index = 0; asset_index < sfx_event.PreSampleNamesList.Count; asset_index++)
            {
                writer.WriteElementString("entry", sfx_event.PreSampleNamesList[asset_index]);
            }
            writer.WriteEndElement();
        }

        if (sfx_event.PostSampleNamesList != null && sfx_event.PostSampleNamesList.Count > 0)
        {
            writer.WriteStartElement("PostSampleNamesList");
            for (int asset_index = 0; asset_index < sfx_event.PostSampleNamesList.Count; asset_index++)
            {
                writer.WriteElementString("entry", sfx_event.PostSampleNamesList[asset_index]);
            }
            writer.WriteEndElement();
        }
    }


    /// <summary>
    /// Scans the list linearly and returns the index of the first element that is a preset and
    /// whose Name equals search_preset_name exactly, with case mattering. It returns -1 when
    /// nothing matches. Non-preset events with that name are skipped, and when two presets share a
    /// name only the earlier one is used.
    /// </summary>
    private int Find_Preset_SFXEvent_By_Name(string search_preset_name, List< SFXEventClass > sfx_events_list)
    {
        int search_list_index = 0;
        foreach (SFXEventClass search_item in sfx_events_list)
        {
            if (search_item.IsPreset &&
                search_item.Name == search_preset_name)
            {
                // An index is returned rather than the object so that the caller can use -1 to
                // signal "not found" and keep its default baseline.
                return search_list_index;
            }
            search_list_index++;
        }
        return -1;
    }
}
