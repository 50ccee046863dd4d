using System;
using System.Collections.Generic;
using System.Linq;

/// <summary>
/// Holds one SFX event or preset. Its constructor defaults act as the implicit base when the writer
/// finds no matching preset, so changing a default changes which fields get saved.
/// </summary>
public class SFXEventClass
{
    ////////////////////////////////////
    // Begin AutoCore Attribute Members
    // Strings            
    public string Name;
    public string PresetName;

    // We do not want a copy of this in a new object
    public string _DebugSourceXMLFileName;

    public System.Collections.Generic.List<string> SampleNamesList;
    public System.Collections.Generic.List<string> PreSampleNamesList;       // In Soldalio Sound Editor this is 'Pre Samples'
    public System.Collections.Generic.List<string> PostSampleNamesList;      // In Soldalio Sound Editor this is 'Post-Samples'
    public System.Collections.Generic.List<string> LocalizedTextIDs;         // This should be a string table reference and not sample files.

    public string AttachmentBoneName;   // If BoneAttach/PositionalAudio the bone to attach sound events to during playback

    // Floats
    public float Probability;       // In Soldalio Sound Editor this is 'Chance'
    public float LoopFadeInSeconds;
    public float LoopFadeOutSeconds;            // In Soldalio Sound Editor this is 'Cue'
    public float NonLoopFadeInSeconds;
    public float NonLoopFadeOutSeconds;

    // Integers
    // Soldalio Sound Editor has two 'Max Instances' fields, one for 2D and one for 3D. Confusingly the SCB parser code
    // interprets the internal SCB type of 'MaxInstances' in both cases so a value is required in both files of the source XML
    // in the case where 'MaxInstances' is used. But there is a special internal SCB type for 'MaxAudible3DLoopInstances' where
    // that is used and this interprets the new 'Max3DNonLoopInstances' type and not 'MaxInstances'. This setting is more like the old 'polyphony'
    // setting where it indicates the max number of 3D non-looping events to play at one time and not all instances of the same event.
    // 
    // Soldalio Sound Editor MaxInstances equates to Max2DInstances and Max3DNonLoopInstances in this SFXEventClass structure.
    public int Max2DInstances;                  // This equates to 'Max Instances 2D' in Soldalio Sound Editor
    public int Max3DNonLoopInstances;           // This equates to 'Max Instances 3D' in Soldalio Sound Editor
    public int MaxAudible3DLoopInstances;       // This is an SCB type and equates to 'Max Audible Loops' in Soldalio Sound Editor

    
    // In Soldalio Sound Editor these represent a range of values.                    
    public byte MinVolume;
    public byte MaxVolume;
    public byte MinPitch;
    public byte MaxPitch;
    public byte MinLRPan2D;
    public byte MaxLRPan2D;
    public byte MinFBPan2D;
    public byte MaxFBPan2D;

    //////////////////////////////////////////
    // In Soldalio Sound Editor these are 'Loop Delay' and 'One-Shot Delay'
    public uint MinPredelay;
    public uint MaxPredelay;
    public uint MinPostdelay;
    public uint MaxPostdelay;
    //////////////////////////////////////////

    // Attenuation
    public float VolumeFallOffDist;
    public float VolumeSaturationDist;

    // Dynamic Distance Pitch Shifting
    public bool ApplyDynamicDistancePitchShifting;
    public float DynamicPitchCloseValue;
    public float DynamicPitchFarValue;
    public float DynamicPitchCloseDist;
    public float DynamicPitchFarDist;

    // Low Pass Filtering
    public float LowPassFilterMinDist;
    public float LowPassFilterMaxDist;

    public float PlayCountDurationSeconds;      // Play 'N' instances of this event within X seconds regardless of whether they are still actively playing!
    public float CooldownReplaySeconds;         // Number of seconds to wait before replaying this event or event type

    // Strings
    public string OverlapTestName;              // This is a string but later stored as an enumerated group.
    public string ChainedSFXEventName;          // This is a reference to another SFXEvent .. kinda like a playlist
    public string VolumeSliderName;

    // Booleans
    public bool IsPreset;
    public bool Is3D;
    public bool Is2D;
    public bool IsGUI;
    public bool IsHUDVO;
    public bool IsUnitResponseVO;
    public bool IsAmbientVO;
    public bool IsLocalized;
    public bool PlaySequentially;       // The SCB will store a pointer to the last played sound for a given event.

    public bool KillsPreviousObjectSFX;         // The purpose of this flag is to use this event type to halt any other sound effect event types related to a specific object that are currently playing and replace them.
    public bool QueueIfCantPlay;                // Helps with start weapon fire sounds not playing until a SelectVoiceEvent is done. When this set to true, the manager will queue the event if it cannot play it already because of polyphonic issues
    public bool AudibleInFogOfWar;              // If FALSE, this sparkles and dustmotes are sounds out in the open where you cannot see sounds being generated. If TRUE you you can always hear these sounds.

    // Enumerated values (that should really be declared as consants!)
    public byte Priority;
    public sbyte PlayCount;

    /// <summary>
    /// The source_xml_filename argument only feeds _DebugSourceXMLFileName; it does not affect any
    /// saved setting.
    /// </summary>
    public SFXEventClass(string source_xml_filename)
    {
        Name = "";
        PresetName = "";
        IsPreset = false;

        // Debug - This must always be a valid path otherwise we can't output debug XML as the expectation is that the
        // source XML file is only two levels up from the current working directory and not an fully qualified path as it is going to bee in this case.
        _DebugSourceXMLFileName = source_xml_filename;

        // Every default here is also the comparison value for events without a preset, so these
        // defaults effectively define what the writer treats as "unchanged".
        Priority = 3;
        Probability = 1f;
        PlayCount = 1;
        PlayCountDurationSeconds = 0f;
        CooldownReplaySeconds = 0f;

        AttachmentBoneName = "";

        LoopFadeInSeconds = 0f;
        LoopFadeOutSeconds = 0f;
        NonLoopFadeInSeconds = 0f;
        NonLoopFadeOutSeconds = 0f;

        // This must match the default value set in the Soldalio Sound Editor.
        Max2DInstances = 1;
        // -1 is the default here, while the other two instance limits default to positive values.
        Max3DNonLoopInstances = -1;
        MaxAudible3DLoopInstances = 5;

        // For example, a non-preset event with no preset and MinVolume 80 gets a MinVolume
        // element, because 80 differs from this default of 100.
        MinVolume = 100;
        MaxVolume = 100;
        MinPitch = 100;
        MaxPitch = 100;
        MinLRPan2D = 50;
        MaxLRPan2D = 50;
        MinFBPan2D = 50;
        MaxFBPan2D = 50;

        MinPredelay = 0;
        MaxPredelay = 0;
        MinPostdelay = 0;
        MaxPostdelay = 0;

        VolumeSaturationDist = 300f;
        VolumeFallOffDist = 1000f;

        ApplyDynamicDistancePitchShifting = false;
        DynamicPitchCloseValue = 1.0f;
        DynamicPitchFarValue = 1.0f;
        DynamicPitchCloseDist = 0.0f;
        DynamicPitchFarDist = 0.0f;

        LowPassFilterMinDist = 0;
        LowPassFilterMaxDist = 0;

        KillsPreviousObjectSFX = false;
        QueueIfCantPlay = false;
        AudibleInFogOfWar = false;

        // Strings
        AttachmentBoneName = "";
        OverlapTestName = "";
        ChainedSFXEventName = "";
        VolumeSliderName = "";

        // Booleans
        IsLocalized = false;
        IsPreset = false;
        Is2D = false;
        Is3D = false;
        IsGUI = false;
        IsHUDVO = false;
        IsUnitResponseVO = false;
        IsAmbientVO = false;
        PlaySequentially = false;

        SampleNamesList = new List<string>();
        PreSampleNamesList = new List<string>();
        PostSampleNamesList = new List<string>();
        LocalizedTextIDs = new List<string>();

    }

    /// <summary>
    /// Copies every setting, including Name, IsPreset and the debug file name. With
    /// include_asset_lists false, the four list references are left untouched rather than shared
    /// with copy_from.
    /// </summary>
    public void Clone_Copy_From(SFXEventClass copy_from, bool include_asset_lists)
    {
        Name = copy_from.Name;
        PresetName = copy_from.PresetName;
        IsPreset = copy_from.IsPreset;

        // Debug - Only used for trouble shooting and output to the XML file it was read in from.
        _DebugSourceXMLFileName = copy_from._DebugSourceXMLFileName;

        Priority = copy_from.Priority;
        Probability = copy_from.Probability;
        PlayCount = copy_from.PlayCount;
        PlayCountDurationSeconds = copy_from.PlayCountDurationSeconds;
        CooldownReplaySeconds = copy_from.CooldownReplaySeconds;

        AttachmentBoneName = copy_from.AttachmentBoneName;

        LoopFadeInSeconds = copy_from.LoopFadeInSeconds;
        LoopFadeOutSeconds = copy_from.LoopFadeOutSeconds;
        NonLoopFadeInSeconds = copy_from.NonLoopFadeInSeconds;
        NonLoopFadeOutSeconds = copy_from.NonLoopFadeOutSeconds;

        Max2DInstances = copy_from.Max2DInstances;
        Max3DNonLoopInstances = copy_from.Max3DNonLoopInstances;
        MaxAudible3DLoopInstances = copy_from.MaxAudible3DLoopInstances;

        MinVolume = copy_from.MinVolume;
        MaxVolume = copy_from.MaxVolume;
        MinPitch = copy_from.MinPitch;
        MaxPitch = copy_from.MaxPitch;
        MinLRPan2D = copy_from.MinLRPan2D;
        MaxLRPan2D = copy_from.MaxLRPan2D;
        MinFBPan2D = copy_from.MinFBPan2D;
        MaxFBPan2D = copy_from.MaxFBPan2D;

        MinPredelay = copy_from.MinPredelay;
        MaxPredelay = copy_from.MaxPredelay;
        MinPostdelay = copy_from.MinPostdelay;
        MaxPostdelay = copy_from.MaxPostdelay;

        VolumeSaturationDist = copy_from.VolumeSaturationDist;
        VolumeFallOffDist = copy_from.VolumeFallOffDist;

        ApplyDynamicDistancePitchShifting = copy_from.ApplyDynamicDistancePitchShifting;
        DynamicPitchCloseValue = copy_from.DynamicPitchCloseValue;
        DynamicPitchFarValue = copy_from.DynamicPitchFarValue;
        DynamicPitchCloseDist = copy_from.DynamicPitchCloseDist;
        DynamicPitchFarDist = copy_from.DynamicPitchFarDist;

        LowPassFilterMinDist = copy_from.LowPassFilterMinDist;
        LowPassFilterMaxDist = copy_from.LowPassFilterMaxDist;

        KillsPreviousObjectSFX = copy_from.KillsPreviousObjectSFX;
        QueueIfCantPlay = copy_from.QueueIfCantPlay;
        AudibleInFogOfWar = copy_from.AudibleInFogOfWar;

        // Strings and assets
        AttachmentBoneName = copy_from.AttachmentBoneName;
        OverlapTestName = copy_from.OverlapTestName;
        ChainedSFXEventName = copy_from.ChainedSFXEventName;

        VolumeSliderName = copy_from.VolumeSliderName;

        IsLocalized = copy_from.IsLocalized;
        IsPreset = copy_from.IsPreset;
        Is2D = copy_from.Is2D;
        Is3D = copy_from.Is3D;
        IsGUI = copy_from.IsGUI;
        IsHUDVO = copy_from.IsHUDVO;
        IsUnitResponseVO = copy_from.IsUnitResponseVO;
        IsAmbientVO = copy_from.IsAmbientVO;
        PlaySequentially = copy_from.PlaySequentially;

        // When false don't clone asset lists.
        if (include_asset_lists)
        {
            // New lists are created so later edits to this object do not alter copy_from's lists.
            // This throws if any of copy_from's lists is null.
            SampleNamesList = new List<string>();
            SampleNamesList.Clear();
            for (int asset_index = 0; asset_index < copy_from.SampleNamesList.Count; asset_index++)
            {
                SampleNamesList.Add(copy_from.SampleNamesList[asset_index]);
            }
            PreSampleNamesList = new List<string>();
            PreSampleNamesList.Clear();
            for (int asset_index = 0; asset_index < copy_from.PreSampleNamesList.Count; asset_index++)
            {
                PreSampleNamesList.Add(copy_from.PreSampleNamesList[asset_index]);
            }
            PostSampleNamesList = new List<string>();
            PostSampleNamesList.Clear();
            for (int asset_index = 0; asset_index < copy_from.PostSampleNamesList.Count; asset_index++)
            {
                PostSampleNamesList.Add(copy_from.PostSampleNamesList[asset_index]);
            }
            LocalizedTextIDs = new List<string>();
            LocalizedTextIDs.Clear();
            for (int string_id_index = 0; string_id_index < copy_from.LocalizedTextIDs.Count; string_id_index++)
            {
                LocalizedTextIDs.Add(copy_from.LocalizedTextIDs[string_id_index]);
            }
        }
    }
}
