/*
 * Reads SFXEvent definitions from an XML stream into SFXEventClass objects, using two passes over
 * a file. One pass keeps only events whose IsPreset child is true. The other keeps only
 * non-presets and fills each one from a named preset before applying its own values. Each pass
 * walks every SFXEvent element directly under the root and hands it to the node builder, which
 * reads the name and optional preset attributes, then sends each child element by tag to a typed
 * parse helper. Each helper takes the field's current value as its default, so a missing or empty
 * child leaves the preset-inherited or constructor value in place. Both read methods read the
 * reader to its end, so each pass needs its own reader, and the non-preset pass needs the list the
 * preset pass filled.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Serialization;
using System.Globalization;

/// <summary>
/// Holds no fields, so one instance can serve any number of reads; all state lives in the reader
/// and the lists passed in.
/// </summary>
public class XMLReadClass 
{
	public const string SFX_EVENTS_ELEMENT_NAME = "SFXEvents";
	/// <summary>
	/// Matched only at depth 1, so SFXEvent elements must sit directly under the root. Its end tag
	/// is also what stops the builder's child loop.
	/// </summary>
	public const string SFX_EVENT_ELEMENT_NAME = "SFXEvent"; 
	/// <summary>
	/// Preset pass: builds every well-formed SFXEvent but appends only those whose IsPreset child
	/// parsed as true.
	/// </summary>
	public void Read_SFXEvents_XML_And_Add_Presets_To_List(XmlReader xml_reader, string source_xml_filename, List<SFXEventClass> dest_sfx_events_list)
	{
		SFXEventClass new_sfx_event;
		bool build_ok;
		List<SFXEventClass> existing_presets_list;
		
		// Stays empty. With building_presets true the builder does no preset lookup, so in this
		// pass a preset never inherits from another preset.
		existing_presets_list = new List<SFXEventClass>();
		
		while(xml_reader.Read()) 
		{
		    // Pre-filters the same header the builder checks, and also skips self-closing events
		    // such as <SFXEvent Name="A"/>, which have no children to read.
		    if (xml_reader.NodeType == XmlNodeType.Element && xml_reader.Name == XMLReadClass.SFX_EVENT_ELEMENT_NAME && xml_reader.Depth == 1 &&
					xml_reader.HasAttributes && xml_reader.AttributeCount >= 1 && xml_reader.IsEmptyElement == false)	
			{
				new_sfx_event = new SFXEventClass(source_xml_filename);
				build_ok = this.Build_SFXEvent_From_XML_Node(xml_reader, new_sfx_event, true, existing_presets_list);
				if (build_ok == true)
				{
					// Non-preset events are built here only to advance the reader past them and
					// are then dropped; the other pass does the reverse.
					if (new_sfx_event.IsPreset == true)
					{
						// Upper-casing makes the later lookup, which compares names
						// case-sensitively against an upper-cased PresetName, ignore case in the
						// XML. For example, a preset "Boom_Small" and a reference "boom_small"
						// both become "BOOM_SMALL".
						new_sfx_event.Name = new_sfx_event.Name.ToUpper();
						dest_sfx_events_list.Add(new_sfx_event);
					}
				}
			}
		}
	}	//end of Read_SFXEvents_XML_And_Add_Presets_To_List function
	
	/// <summary>
	/// Non-preset pass: each event that names a preset is first filled from the matching entry of
	/// existing_presets_list, and its own child elements then override those values.
	/// </summary>
	public void Read_SFXEvents_XML_And_Add_Non_Presets_To_List(XmlReader xml_reader, string source_xml_filename, 
																														 List<SFXEventClass> existing_presets_list, List<SFXEventClass> dest_sfx_events_list)
	{
		SFXEventClass new_sfx_event;
		bool build_ok;
		
		while(xml_reader.Read()) 
		{
		    if (xml_reader.NodeType == XmlNodeType.Element && xml_reader.Name == XMLReadClass.SFX_EVENT_ELEMENT_NAME && xml_reader.Depth == 1 &&
					xml_reader.HasAttributes && xml_reader.AttributeCount >= 1 && xml_reader.IsEmptyElement == false)	
			{
				new_sfx_event = new SFXEventClass(source_xml_filename);
				build_ok = this.Build_SFXEvent_From_XML_Node(xml_reader, new_sfx_event, false, existing_presets_list);
				if (build_ok == true)
				{
					// Keeps only events whose final IsPreset is false, so anything marked as a
					// preset in this file is skipped here. An event cloned from a preset already
					// had IsPreset reset by the builder.
					if (new_sfx_event.IsPreset == false)
					{
						// Applies the same case folding as the builder already did. An event
						// without a second attribute relies on the constructor's PresetName here.
						new_sfx_event.PresetName = new_sfx_event.PresetName.ToUpper();
						dest_sfx_events_list.Add(new_sfx_event);
					}
				}
			}
		}
	}	//end of Read_SFXEvents_XML_And_Add_Non_Presets_To_List function
	
	/// <summary>
	/// Returns false only when the header checks fail; otherwise it reads through to the event's
	/// closing tag and returns true. The reader ends on that closing tag, so the caller's next Read
	/// moves past the event.
	/// </summary>
	private bool Build_SFXEvent_From_XML_Node(XmlReader xml_reader, SFXEventClass new_sfx_event, bool building_presets, List<SFXEventClass> existing_presets_list)
	{	
		if (xml_reader.NodeType != XmlNodeType.Element)
			return false;
		if (xml_reader.Name != XMLReadClass.SFX_EVENT_ELEMENT_NAME)
			return false;
		if (xml_reader.Depth != 1)
			return false;
		if (xml_reader.HasAttributes == false)
			return false;
		// One or two attributes are accepted, so an event with three or more is rejected and
		// skipped by both passes.
		if (xml_reader.AttributeCount < 1 || xml_reader.AttributeCount > 2)
			return false;
			
		string new_sfx_event_name;
			
		// Taken by position, not by attribute name, so the order of attributes in the XML matters.
		new_sfx_event_name = xml_reader.GetAttribute(0);		//name of the SFXEvent must be the first attribute
		new_sfx_event.Name = new_sfx_event_name;
		
		int preset_index;
		SFXEventClass preset_sfx_event;
		
		if (xml_reader.AttributeCount > 1)
		{
			// The second attribute, also read by position, is the preset name. It is upper-cased
			// so it matches the upper-cased names of the preset pass.
			new_sfx_event.PresetName = xml_reader.GetAttribute(1);
			new_sfx_event.PresetName = new_sfx_event.PresetName.ToUpper();
			if (building_presets == false)
			{
				string temp_new_sfx_event_name;
				string temp_preset_name;
				string temp_source_xml_filename;
					
				// These values are saved because the clone below overwrites the event's fields;
				// restoring them keeps this event's own identity and source file.
				temp_new_sfx_event_name = new_sfx_event.Name;
				temp_preset_name = new_sfx_event.PresetName;
				temp_source_xml_filename = new_sfx_event._DebugSourceXMLFileName;
					
				// The lookup happens before any child element is read, so the children applied
				// afterwards override the inherited values. For example, a preset with MaxVolume
				// 100 and an event giving only MinVolume 50 ends with MinVolume 50 and MaxVolume
				// 100.
				preset_index = this.Find_Preset_SFXEvent_By_Name(new_sfx_event.PresetName, existing_presets_list);
				// When no preset matches, nothing is copied and no message is printed; the event
				// keeps its constructor values plus its own children.
				if (preset_index >= 0)
				{
					preset_sfx_event = existing_presets_list[preset_index];
					new_sfx_event.Clone_Copy_From(preset_sfx_event, true);
					new_sfx_event.Name = temp_new_sfx_event_name;
					new_sfx_event.PresetName = temp_preset_name;
					new_sfx_event._DebugSourceXMLFileName = temp_source_xml_filename;
					// Forced false so a clone of a preset still counts as a non-preset unless its
					// own IsPreset child says otherwise.
					new_sfx_event.IsPreset = false;
					preset_sfx_event = null;
				}
			}
		}
		
		bool loop_more = true;
		// Each parse helper leaves the reader on its element's end tag, or on the element itself
		// when it is empty. The Read at the top of the loop then moves to the next sibling.
		while (loop_more)
		{
			xml_reader.Read();
			if (xml_reader.NodeType == XmlNodeType.EndElement && xml_reader.Name == XMLReadClass.SFX_EVENT_ELEMENT_NAME)
					loop_more = false;
			else
			{
				if (xml_reader.NodeType == XmlNodeType.Element) 
				{
					// Tag names compare case-sensitively, so "priority" falls through to the
					// ignored default.
					switch(xml_reader.Name)
					{
						case "IsPreset":
							// Each case passes the field's current value as the default. An empty
							// or missing element therefore keeps what the preset clone or the
							// constructor set.
							new_sfx_event.IsPreset = this.Parse_XML_Element_To_Bool(xml_reader, new_sfx_event_name, new_sfx_event.IsPreset);
							break;
						case "Is3D":
							new_sfx_event.Is3D = this.Parse_XML_Element_To_Bool(xml_reader, new_sfx_event_name, new_sfx_event.Is3D);
							break;
						case "Is2D":
							new_sfx_event.Is2D = this.Parse_XML_Element_To_Bool(xml_reader, new_sfx_event_name, new_sfx_event.Is2D);
							break;
						case "IsGUI":
							new_sfx_event.IsGUI = this.Parse_XML_Element_To_Bool(xml_reader, new_sfx_event_name, new_sfx_event.IsGUI);
							break;
						case "IsHUDVO":
							new_sfx_event.IsHUDVO = this.Parse_XML_Element_To_Bool(xml_reader, new_sfx_event_name, new_sfx_event.IsHUDVO);
							break;
						case "IsUnitResponseVO":
							new_sfx_event.IsUnitResponseVO = this.Parse_XML_Element_To_Bool(xml_reader, new_sfx_event_name, new_sfx_event.IsUnitResponseVO);
							break;
						case "IsAmbientVO":
							new_sfx_event.IsAmbientVO = this.Parse_XML_Element_To_Bool(xml_reader, new_sfx_event_name, new_sfx_event.IsAmbientVO);
							break;
						case "IsLocalized":
							new_sfx_event.IsLocalized = this.Parse_XML_Element_To_Bool(xml_reader, new_sfx_event_name, new_sfx_event.IsLocalized);
							break;
						case "PlaySequentially":
							new_sfx_event.PlaySequentially = this.Parse_XML_Element_To_Bool(xml_reader, new_sfx_event_name, new_sfx_event.PlaySequentially);
							break;
						case "KillsPreviousObjectSFX":
							new_sfx_event.KillsPreviousObjectSFX = this.Parse_XML_Element_To_Bool(xml_reader, new_sfx_event_name, new_sfx_event.KillsPreviousObjectSFX);
							break;
						case "QueueIfCantPlay":
							new_sfx_event.QueueIfCantPlay = this.Parse_XML_Element_To_Bool(xml_reader, new_sfx_event_name, new_sfx_event.QueueIfCantPlay);
							break;
						case "AudibleInFogOfWar":
							new_sfx_event.AudibleInFogOfWar = this.Parse_XML_Element_To_Bool(xml_reader, new_sfx_event_name, new_sfx_event.AudibleInFogOfWar);
							break;
						case "ApplyDynamicDistancePitchShifting":
							new_sfx_event.ApplyDynamicDistancePitchShifting = this.Parse_XML_Element_To_Bool(xml_reader, new_sfx_event_name, new_sfx_event.ApplyDynamicDistancePitchShifting);
							break;
													
						// Byte fields accept 0 to 255. Text such as "300" makes Byte.Parse throw
						// OverflowException, and "abc" throws FormatException; neither is caught
						// here, so they leave the read method.
						case "Priority":
							new_sfx_event.Priority = this.Parse_XML_Element_To_Unsigned_Char(xml_reader, new_sfx_event_name, new_sfx_event.Priority);
							break;
						case "Probability":
							new_sfx_event.Probability = this.Parse_XML_Element_To_Float(xml_reader, new_sfx_event_name, new_sfx_event.Probability);
							break;
						case "MinVolume":
							new_sfx_event.MinVolume = this.Parse_XML_Element_To_Unsigned_Char(xml_reader, new_sfx_event_name, new_sfx_event.MinVolume);
							break;
						case "MaxVolume":
							new_sfx_event.MaxVolume = this.Parse_XML_Element_To_Unsigned_Char(xml_reader, new_sfx_event_name, new_sfx_event.MaxVolume);
							break;
						case "MinPitch":
							new_sfx_event.MinPitch = this.Parse_XML_Element_To_Unsigned_Char(xml_reader, new_sfx_event_name, new_sfx_event.MinPitch);
							break;
						case "MaxPitch":
							new_sfx_event.MaxPitch = this.Parse_XML_Element_To_Unsigned_Char(xml_reader, new_sfx_event_name, new_sfx_event.MaxPitch);
							break;
						case "MinLRPan2D":
							new_sfx_event.MinLRPan2D = this.Parse_XML_Element_To_Unsigned_Char(xml_reader, new_sfx_event_name, new_sfx_event.MinLRPan2D);
							break;
						case "MaxLRPan2D":
							new_sfx_event.MaxLRPan2D = this.Parse_XML_Element_To_Unsigned_Char(xml_reader, new_sfx_event_name, new_sfx_event.MaxLRPan2D);
							break;
						case "MinFBPan2D":
							new_sfx_event.MinFBPan2D = this.Parse_XML_Element_To_Unsigned_Char(xml_reader, new_sfx_event_name, new_sfx_event.MinFBPan2D);
							break;
						case "MaxFBPan2D":
							new_sfx_event.MaxFBPan2D = this.Parse_XML_Element_To_Unsigned_Char(xml_reader, new_sfx_event_name, new_sfx_event.MaxFBPan2D);
							break;
										
						case "PlayCount":
							// Signed byte, so the range is -128 to 127; anything outside it throws
							// as above.
							new_sfx_event.PlayCount = this.Parse_XML_Element_To_Signed_Char(xml_reader, new_sfx_event_name, new_sfx_event.PlayCount);
							break;
						case "MinPredelay":
							// Unsigned, so text such as "-5" throws OverflowException rather than
							// clamping to zero.
							new_sfx_event.MinPredelay = this.Parse_XML_Element_To_Unsigned_Int(xml_reader, new_sfx_event_name, new_sfx_event.MinPredelay);
							break;
						case "MaxPredelay":
							new_sfx_event.MaxPredelay = this.Parse_XML_Element_To_Unsigned_Int(xml_reader, new_sfx_event_name, new_sfx_event.MaxPredelay);
							break;
						case "MinPostdelay":
							new_sfx_event.MinPostdelay = this.Parse_XML_Element_To_Unsigned_Int(xml_reader, new_sfx_event_name, new_sfx_event.MinPostdelay);
							break;
						case "MaxPostdelay":
							new_sfx_event.MaxPostdelay = this.Parse_XML_Element_To_Unsigned_Int(xml_reader, new_sfx_event_name, new_sfx_event.MaxPostdelay);
							break;
				
						case "Max2DInstances":
							new_sfx_event.Max2DInstances = this.Parse_XML_Element_To_Signed_Int(xml_reader, new_sfx_event_name, new_sfx_event.Max2DInstances);
							break;
						case "Max3DNonLoopInstances":
							new_sfx_event.Max3DNonLoopInstances = this.Parse_XML_Element_To_Signed_Int(xml_reader, new_sfx_event_name, new_sfx_event.Max3DNonLoopInstances);
							break;
						case "MaxAudible3DLoopInstances":
							new_sfx_event.MaxAudible3DLoopInstances = this.Parse_XML_Element_To_Signed_Int(xml_reader, new_sfx_event_name, new_sfx_event.MaxAudible3DLoopInstances);
							break;
						case "LoopFadeInSeconds":
							new_sfx_event.LoopFadeInSeconds = this.Parse_XML_Element_To_Float(xml_reader, new_sfx_event_name, new_sfx_event.LoopFadeInSeconds);
							break;
						case "LoopFadeOutSeconds":
							new_sfx_event.LoopFadeOutSeconds = this.Parse_XML_Element_To_Float(xml_reader, new_sfx_event_name, new_sfx_event.LoopFadeOutSeconds);
							break;
						case "NonLoopFadeInSeconds":
							new_sfx_event.NonLoopFadeInSeconds = this.Parse_XML_Element_To_Float(xml_reader, new_sfx_event_name, new_sfx_event.NonLoopFadeInSeconds);
							break;
						case "NonLoopFadeOutSeconds":
							new_sfx_event.NonLoopFadeOutSeconds = this.Parse_XML_Element_To_Float(xml_reader, new_sfx_event_name, new_sfx_event.NonLoopFadeOutSeconds);
							break;
										
						case "VolumeFallOffDist":
							new_sfx_event.VolumeFallOffDist = this.Parse_XML_Element_To_Float(xml_reader, new_sfx_event_name, new_sfx_event.VolumeFallOffDist);
							break;
						case "VolumeSaturationDist":
							new_sfx_event.VolumeSaturationDist = this.Parse_XML_Element_To_Float(xml_reader, new_sfx_event_name, new_sfx_event.VolumeSaturationDist);
							break;
						case "DynamicPitchCloseValue":
							new_sfx_event.DynamicPitchCloseValue = this.Parse_XML_Element_To_Float(xml_reader, new_sfx_event_name, new_sfx_event.DynamicPitchCloseValue);
							break;
						case "DynamicPitchFarValue":
							new_sfx_event.DynamicPitchFarValue = this.Parse_XML_Element_To_Float(xml_reader, new_sfx_event_name, new_sfx_event.DynamicPitchFarValue);
							break;
						case "DynamicPitchCloseDist":
							new_sfx_event.DynamicPitchCloseDist = this.Parse_XML_Element_To_Float(xml_reader, new_sfx_event_name, new_sfx_event.DynamicPitchCloseDist);
							break;
						case "DynamicPitchFarDist":
							new_sfx_event.DynamicPitchFarDist = this.Parse_XML_Element_To_Float(xml_reader, new_sfx_event_name, new_sfx_event.DynamicPitchFarDist);
							break;
						case "LowPassFilterMinDist":
							new_sfx_event.LowPassFilterMinDist = this.Parse_XML_Element_To_Float(xml_reader, new_sfx_event_name, new_sfx_event.LowPassFilterMinDist);
							break;
						case "LowPassFilterMaxDist":
							new_sfx_event.LowPassFilterMaxDist = this.Parse_XML_Element_To_Float(xml_reader, new_sfx_event_name, new_sfx_event.LowPassFilterMaxDist);
							break;
						case "PlayCountDurationSeconds":
							new_sfx_event.PlayCountDurationSeconds = this.Parse_XML_Element_To_Float(xml_reader, new_sfx_event_name, new_sfx_event.PlayCountDurationSeconds);
							break;
						case "CooldownReplaySeconds":
							new_sfx_event.CooldownReplaySeconds = this.Parse_XML_Element_To_Float(xml_reader, new_sfx_event_name, new_sfx_event.CooldownReplaySeconds);
							break;
							
						case "AttachmentBoneName":
							new_sfx_event.AttachmentBoneName = this.Parse_XML_Element_To_String(xml_reader, new_sfx_event_name, new_sfx_event.AttachmentBoneName);
							break;
						case "OverlapTestName":
							new_sfx_event.OverlapTestName = this.Parse_XML_Element_To_String(xml_reader, new_sfx_event_name, new_sfx_event.OverlapTestName);
							break;
						case "ChainedSFXEvent":
							// The ChainedSFXEvent and VolumeSlider tags fill the properties whose
							// names end in Name.
							new_sfx_event.ChainedSFXEventName = this.Parse_XML_Element_To_String(xml_reader, new_sfx_event_name, new_sfx_event.ChainedSFXEventName);
							break;
						case "VolumeSlider":
							new_sfx_event.VolumeSliderName = this.Parse_XML_Element_To_String(xml_reader, new_sfx_event_name, new_sfx_event.VolumeSliderName);
							break;
						case "SampleNamesList":
							// A list element always replaces the whole inherited list with a new
							// one; it is never merged with the preset's entries.
							new_sfx_event.SampleNamesList = this.Parse_XML_Element_To_Strings_List(xml_reader, new_sfx_event_name);
							break;
						case "PreSampleNamesList":
							new_sfx_event.PreSampleNamesList = this.Parse_XML_Element_To_Strings_List(xml_reader, new_sfx_event_name);
							break;
						case "PostSampleNamesList":
							new_sfx_event.PostSampleNamesList = this.Parse_XML_Element_To_Strings_List(xml_reader, new_sfx_event_name);
							break;
						case "LocalizedTextIDs":
							new_sfx_event.LocalizedTextIDs = this.Parse_XML_Element_To_Strings_List(xml_reader, new_sfx_event_name);
							break;
						default:	//unknown tag - ignored
							break;								
					}	//end of switch statement 
				}		//end of loop through XML element nodes
			}
		}	//end of looping through SFXEvent node
	
		// Reached only when the closing SFXEvent tag is read; unknown or unparsed children along
		// the way do not cause failure.
		return true;		//success
	}	//end of Build_SFXEvent_From_XML_Node function
	
	/// <summary>
	/// Linear scan that returns the index of the first entry that is a preset and whose Name equals
	/// the search text exactly, or -1. Non-preset entries with the same name are passed over.
	/// </summary>
	private int Find_Preset_SFXEvent_By_Name(string search_preset_name, List<SFXEventClass> sfx_events_list)
	{
		int index = 0;
		foreach (SFXEventClass sfx_event in sfx_events_list)
		{
			if ((sfx_event.IsPreset == true) && (sfx_event.Name == search_preset_name))
				return index;
			index++;
		}
		return -1;
	}
	
	/// <summary>
	/// Shared helper pattern: called with the reader on the child's start tag. It returns the
	/// default for a self-closing element, logs and returns the default for an element with no
	/// text, and otherwise parses the text and leaves the reader on the end tag.
	/// </summary>
	private bool Parse_XML_Element_To_Bool(XmlReader xml_reader, string new_sfx_event_name, bool default_value)
	{
		bool current_value = default_value;
		if (xml_reader.IsEmptyElement)
			return current_value;
		
		if (xml_reader.NodeType != XmlNodeType.Element)
			return current_value;
		string element_name = xml_reader.Name;
		
		// Moves from the start tag to its content, which is either text or, for <Is3D></Is3D>, the
		// end tag straight away.
		xml_reader.Read();
		if (xml_reader.NodeType == XmlNodeType.EndElement)
		{
			Console.WriteLine("\n!!! SFXEvent '" + new_sfx_event_name + "' " + element_name + " = " + "{0} - No entry so default value used.\n", current_value);
			return current_value;
		}
		
		// Content that is not plain text returns the default without reading further.
		if (xml_reader.NodeType != XmlNodeType.Text)
			return current_value;
		string data;
		data = xml_reader.Value;				//pick up the value
		data = data.ToUpper();
		data = data.Trim();
		// After trimming and upper-casing, only "1", "Y", "YES" and "TRUE" give true. For example
		// " yes " becomes "YES" and gives true, while "0", "no" or a misspelt "tru" all give false
		// rather than the default.
		if ((data == "1") || (data == "Y") || (data == "YES") || (data == "TRUE"))
			current_value = true;
		else
			current_value = false;
		// Steps from the text onto the element's end tag, which is where the builder's loop
		// expects the reader to be.
		xml_reader.Read();
		return current_value;
	}		//end of Parse_XML_Element_To_Bool function
		
	/// <summary>
	/// Same read pattern as the bool helper, with the trimmed text parsed by Byte.Parse. For
	/// example " 200 " gives 200.
	/// </summary>
	private byte Parse_XML_Element_To_Unsigned_Char(XmlReader xml_reader, string new_sfx_event_name, byte default_value)
	{
		byte current_value = default_value;
		if (xml_reader.IsEmptyElement)
			return current_value;
		
		if (xml_reader.NodeType != XmlNodeType.Element)
			return current_value;
		string element_name = xml_reader.Name;
		
		xml_reader.Read();
		if (xml_reader.NodeType == XmlNodeType.EndElement)
		{
			Console.WriteLine("\n!!! SFXEvent '" + new_sfx_event_name + "' " + element_name + " = " + "{0} - No entry so default value used.\n", current_value);
			return current_value;
		}
		
		if (xml_reader.NodeType != XmlNodeType.Text)
			return current_value;
		string data;
		data = xml_reader.Value;				//pick up the value
		data = data.ToUpper();
		data = data.Trim();
		
		current_value = Byte.Parse(data);
		xml_reader.Read();
		return current_value;
	}		//end of Parse_XML_Element_To_Unsigned_Char
	
	/// <summary>
	/// Same pattern, parsing with SByte.Parse, so "-1" is accepted and "200" throws
	/// OverflowException.
	/// </summary>
	private sbyte Parse_XML_Element_To_Signed_Char(XmlReader xml_reader, string new_sfx_event_name, sbyte default_value)
	{
		sbyte current_value = default_value;
		if (xml_reader.IsEmptyElement)
			return current_value;
		
		if (xml_reader.NodeType != XmlNodeType.Element)
			return current_value;
		string element_name = xml_reader.Name;
		
		xml_reader.Read();
		if (xml_reader.NodeType == XmlNodeType.EndElement)
		{
			Console.WriteLine("\n!!! SFXEvent '" + new_sfx_event_name + "' " + element_name + " = " + "{0} - No entry so default value used.\n", current_value);
			return current_value;
		}
		
		if (xml_reader.NodeType != XmlNodeType.Text)
			return current_value;
		string data;
		data = xml_reader.Value;				//pick up the value
		data = data.ToUpper();
		data = data.Trim();
		
		current_value = SByte.Parse(data);
		xml_reader.Read();
		return current_value;
	}		//end of Parse_XML_Element_To_Signed_Char
	
	/// <summary>
	/// Same pattern, parsing with UInt32.Parse into the 0 to 4294967295 range.
	/// </summary>
	private uint Parse_XML_Element_To_Unsigned_Int(XmlReader xml_reader, string new_sfx_event_name, uint default_value)
	{
		uint current_value = default_value;
		if (xml_reader.IsEmptyElement)
			return current_value;
		
		if (xml_reader.NodeType != XmlNodeType.Element)
			return current_value;
		string element_name = xml_reader.Name;
		
		xml_reader.Read();
		if (xml_reader.NodeType == XmlNodeType.EndElement)
		{
			Console.WriteLine("\n!!! SFXEvent '" + new_sfx_event_name + "' " + element_name + " = " + "{0} - No entry so default value used.\n", current_value);
			return current_value;
		}
		
		if (xml_reader.NodeType != XmlNodeType.Text)
			return current_value;
		string data;
		data = xml_reader.Value;				//pick up the value
		data = data.ToUpper();
		data = data.Trim();
		
		current_value = UInt32.Parse(data);
		xml_reader.Read();
		return current_value;
	}		//end of Parse_XML_Element_To_Unsigned_Int
			
	/// <summary>
	/// Same pattern, parsing with Int32.Parse, so negative counts are accepted.
	/// </summary>
	private int Parse_XML_Element_To_Signed_Int(XmlReader xml_reader, string new_sfx_event_name, int default_value)
	{
		int current_value = default_value;
		if (xml_reader.IsEmptyElement)
			return current_value;
		
		if (xml_reader.NodeType != XmlNodeType.Element)
			return current_value;
		string element_name = xml_reader.Name;
		
		xml_reader.Read();
		if (xml_reader.NodeType == XmlNodeType.EndElement)
		{
			Console.WriteLine("\n!!! SFXEvent '" + new_sfx_event_name + "' " + element_name + " = " + "{0} - No entry so default value used.\n", current_value);
			return current_value;
		}
		
		if (xml_reader.NodeType != XmlNodeType.Text)
			return current_value;
		string data;
		data = xml_reader.Value;				//pick up the value
		data = data.ToUpper();
		data = data.Trim();
		
		current_value = Int32.Parse(data);
		xml_reader.Read();
		return current_value;
	}		//end of Parse_XML_Element_To_Signed_Int
	
	/// <summary>
	/// Same pattern as the other numeric helpers; a missing element keeps the default, and
	/// malformed text throws FormatException.
	/// </summary>
	private float Parse_XML_Element_To_Float(XmlReader xml_reader, string new_sfx_event_name, float default_value)
	{
		float current_value = default_value;
		if (xml_reader.IsEmptyElement)
			return current_value;
		
		if (xml_reader.NodeType != XmlNodeType.Element)
			return current_value;
		string element_name = xml_reader.Name;
		
		xml_reader.Read();
		if (xml_reader.NodeType == XmlNodeType.EndElement)
		{
			Console.WriteLine("\n!!! SFXEvent '" + new_sfx_event_name + "' " + element_name + " = " + "{0} - No entry so default value used.\n", current_value);
			return current_value;
		}
		
		if (xml_reader.NodeType != XmlNodeType.Text)
			return current_value;
		string data;
		data = xml_reader.Value;				//pick up the value
		data = data.ToUpper();
		data = data.Trim();
		
		// Parsed with the invariant culture, so a dot is the decimal separator whatever the
		// machine's regional settings.
		current_value = Single.Parse(data, CultureInfo.InvariantCulture);
		xml_reader.Read();
		return current_value;
	}	//end of Parse_XML_Element_To_Float function
	
	/// <summary>
	/// Unlike the other helpers, it checks the node type before emptiness and returns "" for a
	/// self-closing element. So &lt;OverlapTestName/&gt; clears an inherited value, while
	/// &lt;OverlapTestName&gt;&lt;/OverlapTestName&gt; keeps it and logs.
	/// </summary>
	private string Parse_XML_Element_To_String(XmlReader xml_reader, string new_sfx_event_name, string default_value)
	{
		string current_value = default_value;
		if (xml_reader.NodeType != XmlNodeType.Element)
			return current_value;
		if (xml_reader.IsEmptyElement)
			return "";
		string element_name = xml_reader.Name;

		xml_reader.Read();
		if (xml_reader.NodeType == XmlNodeType.EndElement)
		{
			Console.WriteLine("\n!!! SFXEvent '" + new_sfx_event_name + "' " + element_name + " = " + "'{0}' - No entry so default value used.\n", current_value);
			return current_value;
		}
		
		if (xml_reader.NodeType != XmlNodeType.Text)
			return current_value;
		current_value = xml_reader.Value;				//pick up the value
		// Only trimmed, not upper-cased, so the case of names is kept as written.
		current_value = current_value.Trim();
		xml_reader.Read();
		return current_value;
	}		//end of Parse_XML_Element_To_String function

	/// <summary>
	/// Expects item elements such as &lt;Sample&gt;a.wav&lt;/Sample&gt; inside the list element. It
	/// returns a fresh list, empty when the list element is self-closing or has no children.
	/// </summary>
	private List<string> Parse_XML_Element_To_Strings_List(XmlReader xml_reader, string new_sfx_event_name)
	{
		List<string> current_value = new List<string>();
		if (xml_reader.NodeType != XmlNodeType.Element)
			return current_value;
		if (xml_reader.IsEmptyElement)
			return current_value;
		
		xml_reader.Read();
		if (xml_reader.NodeType == XmlNodeType.EndElement)		//sample list tag but no children
			return current_value;
			
		bool loop_more = true;
		while (loop_more)
		{
			// Any node that is not an item element ends the scan and returns the items gathered so
			// far.
			if (xml_reader.NodeType != XmlNodeType.Element)
				return current_value;
			// A self-closing item adds nothing. The reader moves on, and the loop stops if the
			// next node closes the list.
			if (xml_reader.IsEmptyElement)
			{
				xml_reader.Read();
				if (xml_reader.NodeType == XmlNodeType.EndElement)		//back on the end of that sample list tag
					loop_more = false;
				continue;
			}
			
			xml_reader.Read();
			// An item like <Sample></Sample> adds nothing. The second Read moves past its end tag
			// to the next item or to the list's end tag.
			if (xml_reader.NodeType == XmlNodeType.EndElement)
			{
				xml_reader.Read();
				if (xml_reader.NodeType == XmlNodeType.EndElement)		//back on the end of that sample list tag
					loop_more = false;
			}
			else
			{
				string new_item_string;

				new_item_string = xml_reader.Value;	
				// Surrounding whitespace is trimmed, so "  a.wav " is stored as "a.wav". An item
				// whose text is only spaces is still added, as "".
				new_item_string = new_item_string.Trim();	//remove leading and trailing whitespaces
				current_value.Add(new_item_string);
				// The first Read moves from the text to the item's end tag, and the second moves
				// to the next item or to the list's closing tag.
				xml_reader.Read();
				xml_reader.Read();
				if (xml_reader.NodeType == XmlNodeType.EndElement)		//back on the end of that sample list tag
					loop_more = false;
			}
		}
		// Reached after the loop stops with the reader on the list's end tag, which is where the
		// builder's loop expects it.
		return current_value;
	}		//end of Parse_XML_Element_To_Strings_List	
}
