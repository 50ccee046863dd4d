// Stand-in for the particle engine's plug-in parameters, which the particle editor's parameter
// window (007) shows and edits; the engine's own plug-ins and their parameter lists are not here.
// Each plug-in type N of the registry has six parameters, plainly derived from N: parameter j is
// of the editor's kind (N + j) mod 11 (int, float, string, texture, bool, shape, UV list, bit
// field, buffer reference, vector, colour), in category BASIC for j < 3 and ADVANCED after, with
// values derived from N; a float of the BASIC category is keyed (timeValueClass, KeyedParameters.cs),
// with a key at time 0 and one at time 1 of the same value. A parameter is a native struct: its name, description, kind and category
// (at byte 20, where the editor reads it) and its value from byte 28, under both names the editor's
// code uses (the control factory reads _value, _min_extent, _max_extent; the panel writes Value,
// MinVal, MaxVal). The plug-in's list (at its byte 8) is a null-ended array of its parameters.
// In the emitter file each value is a child element of the plug-in's <Plugin>:
//   <Parameter Name="Count" Value="42" />
// a keyed float's keys as time and value, the keys separated by ';':
//   <Parameter Name="Speed" Value="0 1;0.5 3;1 1" />
// An int read back is kept within its extents; a number that doesn't parse fails the file's load.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Runtime.InteropServices;
using System.Xml;

[StructLayout(LayoutKind.Explicit, Size = ParameterClass.Size)]
public unsafe partial struct ParameterClass
{
	internal const int Size = 176;

	[FieldOffset(0)] public sbyte* Name;
	[FieldOffset(8)] public sbyte* Description;
	[FieldOffset(16)] public ParameterType Type;
	[FieldOffset(20)] public alPGPPlugin.ParameterCategory Category;

	// The editor's kinds, in the order the registry deals them out, and their parameters' names.
	internal static readonly ParameterType[] Kinds = { ParameterType.Int, ParameterType.Float, ParameterType.String, ParameterType.TextureName, ParameterType.Bool, ParameterType.Shape, ParameterType.UVDUVList, ParameterType.Bitfield, ParameterType.BufferReference, ParameterType.Vector3, ParameterType.Color };
	private static readonly string[] Names = { "Count", "Speed", "Label", "Texture", "Enabled", "Shape", "Frames", "Flags", "Target Buffer", "Direction", "Tint" };

	public static ParameterClass* Create(int number, int index)
	{
		ParameterClass* parameter = (ParameterClass*)NativeHeap.Alloc(Size);
		int kind = (number + index) % Kinds.Length;
		parameter->Type = Kinds[kind] == ParameterType.Float && index < 3 ? ParameterType.TimeFloat : Kinds[kind];
		parameter->Category = index < 3 ? alPGPPlugin.ParameterCategory.BASIC : alPGPPlugin.ParameterCategory.ADVANCED;
		parameter->Name = NativeHeap.New_String(Names[kind]);
		parameter->Description = NativeHeap.New_String(Names[kind] + " (" + parameter->Type + ") of Plug-in " + number.ToString(CultureInfo.InvariantCulture));
		float* floats = (float*)((byte*)parameter + 28);
		switch (parameter->Type)
		{
		case ParameterType.Int:
			((IntParameterData*)parameter)->_max_extent = 100;
			((IntParameterData*)parameter)->Value = number % 101;
			break;
		case ParameterType.Float:
			((FloatParameterData*)parameter)->MaxVal = 10.0f;
			((FloatParameterData*)parameter)->Value = number % 100 / 10.0f;
			break;
		case ParameterType.TimeFloat:
			timeValueClass.Set_Keys((timeValueClass*)parameter, new float[] { 0.0f, number % 10, 1.0f, number % 10 });
			break;
		case ParameterType.String:
			Module1.Assign_String((Standard.BasicString*)&((StringParameterClass*)parameter)->_value, "Plug-in " + number.ToString(CultureInfo.InvariantCulture));
			break;
		case ParameterType.Bool:
			((BoolParameterData*)parameter)->Value = (sbyte)(number % 2);
			break;
		case ParameterType.Bitfield:
			((BitfieldParameterData*)parameter)->Value = number;
			break;
		case ParameterType.Shape:
			// Type, origin, direction (given and normalised), minimum, maximum and radius.
			*(int*)floats = number % 4;
			floats[6] = floats[9] = floats[11] = floats[12] = 1.0f;
			break;
		case ParameterType.UVDUVList:
			UVDUVListParameterData.Set_Slots((UVDUVListParameterData*)parameter, new float[] { 0.0f, 0.0f, 1.0f, 1.0f });
			break;
		case ParameterType.Vector3:
			floats[2] = 1.0f;
			break;
		case ParameterType.Color:
			floats[0] = floats[1] = floats[2] = floats[3] = 1.0f;
			break;
		}
		return parameter;
	}

	public static void Destroy(ParameterClass* parameter)
	{
		if (parameter->Type == ParameterType.String || parameter->Type == ParameterType.TextureName || parameter->Type == ParameterType.BufferReference)
		{
			Module1.Assign_String((Standard.BasicString*)((byte*)parameter + 28), "");
		}
		else if (parameter->Type == ParameterType.UVDUVList)
		{
			NativeHeap.Free(((UVDUVListParameterData*)parameter)->Slots);
		}
		else if (parameter->Type == ParameterType.TimeFloat)
		{
			NativeHeap.Free(((timeValueClass*)parameter)->Keys);
		}
		NativeHeap.Free(parameter->Name);
		NativeHeap.Free(parameter->Description);
		NativeHeap.Free(parameter);
	}

	// The value as the emitter file holds it: numbers separated by spaces, UV slots by ';'.
	internal static string Get_Text(ParameterClass* parameter)
	{
		float* floats = (float*)((byte*)parameter + 28);
		switch (parameter->Type)
		{
		case ParameterType.Int:
		case ParameterType.Bitfield:
			return (*(int*)floats).ToString(CultureInfo.InvariantCulture);
		case ParameterType.Bool:
			return (*(sbyte*)floats).ToString(CultureInfo.InvariantCulture);
		case ParameterType.Float:
			return Join(floats, 1);
		case ParameterType.Vector3:
			return Join(floats, 3);
		case ParameterType.Color:
			return Join(floats, 4);
		case ParameterType.Shape:
			return (*(int*)floats).ToString(CultureInfo.InvariantCulture) + " " + Join(floats + 1, 12);
		case ParameterType.UVDUVList:
			UVDUVListParameterData* list = (UVDUVListParameterData*)parameter;
			return string.Join(";", Enumerable.Range(0, list->Count).Select(i => Join(list->Slots + 4 * i, 4)));
		case ParameterType.TimeFloat:
			timeValueClass* keyed = (timeValueClass*)parameter;
			return string.Join(";", Enumerable.Range(0, keyed->Count).Select(i => Join(keyed->Keys + 2 * i, 2)));
		default:
			return new string(Module1.GetStringData((Standard.BasicString*)floats));
		}
	}

	internal static void Set_Text(ParameterClass* parameter, string text)
	{
		float* floats = (float*)((byte*)parameter + 28);
		Func<float[]> values = () => text.Split(new[] { ' ', ';' }, StringSplitOptions.RemoveEmptyEntries).Select(v => float.Parse(v, CultureInfo.InvariantCulture)).ToArray();
		switch (parameter->Type)
		{
		case ParameterType.Int:
			// Kept within the extents, as the editor's slider needs.
			IntParameterData* int_parameter = (IntParameterData*)parameter;
			int_parameter->Value = Math.Max(int_parameter->_min_extent, Math.Min(int_parameter->_max_extent, int.Parse(text, CultureInfo.InvariantCulture)));
			break;
		case ParameterType.Bitfield:
			*(int*)floats = int.Parse(text, CultureInfo.InvariantCulture);
			break;
		case ParameterType.Bool:
			*(sbyte*)floats = sbyte.Parse(text, CultureInfo.InvariantCulture);
			break;
		case ParameterType.Float:
		case ParameterType.Vector3:
		case ParameterType.Color:
			Marshal.Copy(values(), 0, (IntPtr)floats, values().Length);
			break;
		case ParameterType.Shape:
			float[] shape = values();
			*(int*)floats = (int)shape[0];
			Marshal.Copy(shape, 1, (IntPtr)(floats + 1), shape.Length - 1);
			break;
		case ParameterType.UVDUVList:
			UVDUVListParameterData.Set_Slots((UVDUVListParameterData*)parameter, values());
			break;
		case ParameterType.TimeFloat:
			timeValueClass.Set_Keys((timeValueClass*)parameter, values());
			break;
		default:
			Module1.Assign_String((Standard.BasicString*)floats, text);
			break;
		}
	}

	private static string Join(float* values, int count)
	{
		return string.Join(" ", Enumerable.Range(0, count).Select(i => values[i].ToString("R", CultureInfo.InvariantCulture)));
	}
}

// The null-ended array of a plug-in's parameters, at the plug-in's byte 8.
public unsafe partial struct ParameterListClass
{
	public ParameterClass** Items;

	public int Get_Count()
	{
		int count = 0;
		while (Items != null && Items[count] != null)
		{
			count++;
		}
		return count;
	}

	public ParameterClass* Get_Parameter(int index)
	{
		return Items[index];
	}
}

[StructLayout(LayoutKind.Explicit, Size = ParameterClass.Size)]
public unsafe partial struct IntParameterData
{
	[FieldOffset(28)] public int Value;
	[FieldOffset(28)] public int _value;
	[FieldOffset(32)] public int _min_extent;
	[FieldOffset(36)] public int _max_extent;
}

[StructLayout(LayoutKind.Explicit, Size = ParameterClass.Size)]
public unsafe partial struct FloatParameterData
{
	[FieldOffset(28)] public float Value;
	[FieldOffset(28)] public float _value;
	[FieldOffset(32)] public float MinVal;
	[FieldOffset(32)] public float _min_extent;
	[FieldOffset(36)] public float MaxVal;
	[FieldOffset(36)] public float _max_extent;
}

[StructLayout(LayoutKind.Explicit, Size = ParameterClass.Size)]
public unsafe partial struct BoolParameterData
{
	[FieldOffset(28)] public sbyte Value;
	[FieldOffset(28)] public int _value;
}

[StructLayout(LayoutKind.Explicit, Size = ParameterClass.Size)]
public unsafe partial struct BitfieldParameterData
{
	[FieldOffset(28)] public int Value;
	[FieldOffset(28)] public int _value;
}

// The string kinds hold an engine string (Standard.BasicString) from byte 28.
[StructLayout(LayoutKind.Explicit, Size = ParameterClass.Size)]
public unsafe partial struct StringParameterClass
{
	[FieldOffset(28)] public int _value;
}

[StructLayout(LayoutKind.Explicit, Size = ParameterClass.Size)]
public unsafe partial struct TextureNameParameterClass
{
	[FieldOffset(28)] public int _texture_name;
}

[StructLayout(LayoutKind.Explicit, Size = ParameterClass.Size)]
public unsafe partial struct BufferReferenceParameterClass
{
	[FieldOffset(28)] public int _buffer;
}

// Texture slots, four floats each (u, v, du, dv; a negative du or dv is a flip).
[StructLayout(LayoutKind.Explicit, Size = ParameterClass.Size)]
public unsafe partial struct UVDUVListParameterData
{
	[FieldOffset(28)] public int Count;
	[FieldOffset(32)] public float* Slots;

	public static void Set_Slots(UVDUVListParameterData* list, float[] values)
	{
		NativeHeap.Free(list->Slots);
		list->Count = values.Length / 4;
		list->Slots = (float*)NativeHeap.Alloc(sizeof(float) * values.Length + 1);
		Marshal.Copy(values, 0, (IntPtr)list->Slots, list->Count * 4);
	}
}

public unsafe partial struct alPGPPlugin
{
	internal const int ParameterCount = 6;
	private static readonly Category[] ModifierCategories = { Category.ANIMATION, Category.COLORIZATION, Category.MOTION, Category.ROTATION, Category.SCALE, Category.DESPAWN };

	// The parameter window's page for the plug-in: a creator's the spawner's, a modifier's one of
	// the modifier categories by turns, the emission plug-ins' their own, the group plug-ins' the
	// group's, the others' (renderer, killer, translator, buffer plug-in) the buffer's.
	public Category GetCategory()
	{
		switch ((PluginType)Kind)
		{
		case PluginType.PGS_Emit_Creation:
		case PluginType.CREATOR:
		case PluginType.SPAWNER:
			return Category.SPAWNER;
		case PluginType.PGS_Particle_Modifier:
		case PluginType.MODIFIER:
			return ModifierCategories[Number % ModifierCategories.Length];
		case PluginType.EMISSIONQUALIFIER:
			return Category.EMISSIONQUALIFIER;
		case PluginType.EMISSIONQUANTITY:
			return Category.EMISSIONQUANTITY;
		case PluginType.EMISSIONRATE:
			return Category.EMISSIONRATE;
		case PluginType.GROUP_LIGHT_TYPE:
			return Category.LIGHT_MODIFIER;
		case PluginType.GROUP_COLOR_TYPE:
			return Category.COLOR_CONTROLLER;
		case PluginType.GROUP_OPACITY_TYPE:
			return Category.OPACITY_MODIFIER;
		case PluginType.GROUP_SCALE_TYPE:
			return Category.SCALE_CONTROLLER;
		default:
			return Category.BUFFER;
		}
	}

	static partial void Create_Parameters(alPGPPlugin* plugin)
	{
		ParameterClass** items = (ParameterClass**)NativeHeap.Alloc(sizeof(ParameterClass*) * (ParameterCount + 1));
		for (int i = 0; i < ParameterCount; i++)
		{
			items[i] = ParameterClass.Create(plugin->Number, i);
		}
		plugin->Parameters = items;
	}

	static partial void Destroy_Parameters(alPGPPlugin* plugin) => Module1.DestroyParameterList((ParameterListClass*)&plugin->Parameters);

	static partial void Save_Parameters(XmlElement plugin_node, alPGPPlugin* plugin)
	{
		ParameterListClass* list = (ParameterListClass*)&plugin->Parameters;
		for (int i = 0; i < list->Get_Count(); i++)
		{
			XmlElement parameter_node = plugin_node.OwnerDocument.CreateElement("Parameter");
			parameter_node.SetAttribute("Name", NativeHeap.Get_String(list->Get_Parameter(i)->Name));
			parameter_node.SetAttribute("Value", ParameterClass.Get_Text(list->Get_Parameter(i)));
			plugin_node.AppendChild(parameter_node);
		}
	}

	// Values of parameters that the plug-in type doesn't have are skipped.
	static partial void Load_Parameters(XmlElement plugin_node, alPGPPlugin* plugin)
	{
		ParameterListClass* list = (ParameterListClass*)&plugin->Parameters;
		foreach (XmlElement parameter_node in plugin_node.SelectNodes("Parameter"))
		{
			for (int i = 0; i < list->Get_Count(); i++)
			{
				if (NativeHeap.Get_String(list->Get_Parameter(i)->Name) == parameter_node.GetAttribute("Name"))
				{
					ParameterClass.Set_Text(list->Get_Parameter(i), parameter_node.GetAttribute("Value"));
				}
			}
		}
	}
}

// The engine's functions on parameters and strings that the editor calls.
internal partial class Module1
{
	private static readonly Dictionary<alPGPPlugin.ParameterCategory, IntPtr> ParameterCategoryLabels = new Dictionary<alPGPPlugin.ParameterCategory, IntPtr>();

	// The parameter's name (the editor's label) and its description (the editor's tooltip).
	internal unsafe static sbyte* GetParameterName(ParameterClass* parameter) => parameter->Name;

	internal unsafe static sbyte* GetParameterDescription(ParameterClass* parameter) => parameter->Description;

	// Frees the list's parameters and their array; the list itself is its owner's to free.
	internal unsafe static void DestroyParameterList(ParameterListClass* list)
	{
		for (int i = 0; i < list->Get_Count(); i++)
		{
			ParameterClass.Destroy(list->Get_Parameter(i));
		}
		NativeHeap.Free(list->Items);
		list->Items = null;
	}

	internal unsafe static sbyte* GetParameterCategoryLabel(alPGPPlugin.ParameterCategory category)
	{
		if (!ParameterCategoryLabels.TryGetValue(category, out IntPtr label))
		{
			label = (IntPtr)NativeHeap.New_String(category.ToString());
			ParameterCategoryLabels[category] = label;
		}
		return (sbyte*)label;
	}

	// An engine string: its characters in place up to 15, else a pointer to them; its length at
	// byte 16 and its capacity at 20.
	internal unsafe static sbyte* GetStringData(Standard.BasicString* text)
	{
		return *(uint*)((byte*)text + 20) >= 16u ? *(sbyte**)text : (sbyte*)text;
	}

	internal unsafe static Standard.BasicString* AssignCString(Standard.BasicString* text, sbyte* characters, uint length)
	{
		if (*(uint*)((byte*)text + 20) >= 16u)
		{
			NativeHeap.Free(*(sbyte**)text);
		}
		sbyte* target = (sbyte*)text;
		*(uint*)((byte*)text + 20) = Math.Max(length, 15u);
		if (length >= 16u)
		{
			target = (sbyte*)NativeHeap.Alloc((int)length + 1);
			*(sbyte**)text = target;
		}
		for (uint i = 0; i < length; i++)
		{
			target[i] = characters[i];
		}
		target[length] = 0;
		*(uint*)((byte*)text + 16) = length;
		return text;
	}

	internal unsafe static void Assign_String(Standard.BasicString* text, string value)
	{
		sbyte* characters = ConvertStringToSbyte(value);
		AssignCString(text, characters);
		FreeObject(characters);
	}

	// The vector picker's angles: their cosine and their sine.
	internal static float CosFloat(float angle) => (float)Math.Cos(angle);

	internal static float SinFloat(float angle) => (float)Math.Sin(angle);

	// Normalises the vector (a shape's direction); a zero vector stays.
	internal unsafe static void egm(Vector3* vector)
	{
		float* v = (float*)vector;
		float length = (float)Math.Sqrt(v[0] * v[0] + v[1] * v[1] + v[2] * v[2]);
		for (int i = 0; length > 0.0f && i < 3; i++)
		{
			v[i] /= length;
		}
	}
}

// A vector's x, y, z and a colour's r, g, b, a from byte 28.
[StructLayout(LayoutKind.Explicit, Size = ParameterClass.Size)]
public unsafe partial struct vectorClass
{
	[FieldOffset(28)] public fixed float Value[3];
}

[StructLayout(LayoutKind.Explicit, Size = ParameterClass.Size)]
public unsafe partial struct colorClass
{
	[FieldOffset(28)] public fixed float Value[4];
}

// A shape: its type at byte 28, origin at 32, direction at 44 (normalised at 56), minimum at 68,
// maximum at 72, radius at 76.
[StructLayout(LayoutKind.Explicit, Size = ParameterClass.Size)]
public unsafe partial struct ShapeParameterClass
{
	[FieldOffset(76)] public float Radius;
}
