// Stand-in for the native GUI engine behind ZenvoTia.GUI (stubs/ZenvoTiaEngine): what every component
// does (bounds and layout margins, z-order, text, texture sets, effects, animations and key frames)
// and the engine block's functions (zoom, scene library, statistics, libraries saved to disk).
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using ZenvoTia.GUI;

internal partial class Module1
{
	// ---- the engine block ----

	internal unsafe static byte* jry() => GUIEngine.Engine;

	/// <summary>Shuts the GUI down: the scene library lets go of its scenes.</summary>
	internal unsafe static void nyb(byte* engine)
	{
		foreach (long scene in GUIEngine.SceneLibrary.ToArray())
			GUIEngine.Release((void*)scene);
		GUIEngine.SceneLibrary.Clear();
	}

	/// <summary>Clears the zoom.</summary>
	internal unsafe static void nwy(byte* engine)
	{
		*(float*)(engine + 16) = 1f;
		engine[2420] = 0;
	}

	/// <summary>Flushes the scene library: drops the scenes that nothing but the library holds.</summary>
	internal unsafe static void nwu(byte* engine)
	{
		foreach (long scene in GUIEngine.SceneLibrary.ToArray())
			if (GUIEngine.References((void*)scene) == 1)
			{
				GUIEngine.SceneLibrary.Remove(scene);
				GUIEngine.Release((void*)scene);
			}
	}

	/// <summary>The native screen height of a display.</summary>
	internal unsafe static float nws(byte* engine, int display) => *(int*)(engine + 4 + display * 8);

	/// <summary>Saves the texture library (texture sets and texture files) to Art/TextureLibrary.txt.</summary>
	internal unsafe static bool nww(byte* engine)
	{
		return Save_Lines(Path.Combine(GUIEngine.ArtFolder, "TextureLibrary.txt"),
			GUIEngine.TextureSets.Select(s => "set " + s).Concat(GUIEngine.Texture_Files().Select(f => "texture " + f)));
	}

	/// <summary>Saves the effects library (name, shader, globally shared) to Art/Shaders/EffectsLibrary.txt.</summary>
	internal unsafe static void nxc(byte* engine)
	{
		Save_Lines(Path.Combine(GUIEngine.ArtFolder, "Shaders", "EffectsLibrary.txt"), GUIEngine.Effects.Select(e =>
			e.Key + "\t" + new string(nGUI.Effect_Get_Shader((GUIEffectClass*)e.Value)) + "\t" + ((GUIEffectClass*)e.Value)->ForceGlobalFlag));
	}

	private static bool Save_Lines(string file, IEnumerable<string> lines)
	{
		try
		{
			Directory.CreateDirectory(Path.GetDirectoryName(file));
			File.WriteAllLines(file, lines);
			return true;
		}
		catch (Exception e) when (e is IOException || e is UnauthorizedAccessException)
		{
			return false;
		}
	}

	/// <summary>Advances the graphics time.</summary>
	internal unsafe static void nwr(byte* engine, float dt) => *(float*)(engine + 8) += dt;

	/// <summary>GUI statistics: a render frame begins (the frame is counted when it ends).</summary>
	internal unsafe static void nxe() => GUIEngine.Engine[24] = 1;

	internal unsafe static void nxf()
	{
		if (GUIEngine.Engine[24] != 0)
			*(int*)(GUIEngine.Engine + 12) += 1;
		GUIEngine.Engine[24] = 0;
	}

	/// <summary>Adds the texture sets found on disk to the engine's.</summary>
	internal unsafe static void nyd(byte* engine) => GUIEngine.Scan_Texture_Sets();

	private static readonly Dictionary<long, long> managers = new Dictionary<long, long>();

	/// <summary>The component manager of a kind; variant 1 is the horizontal form of bars.</summary>
	internal unsafe static GUIComponentManager* Manager_For(GUIComponentType type, int variant)
	{
		long key = (long)type * 2 + variant;
		if (!managers.TryGetValue(key, out long manager))
		{
			GUIComponentManager* m = (GUIComponentManager*)LowMemory.Alloc(16);
			int w = 64, h = 64;
			switch (type)
			{
				case GUIComponentType.GUI_EDIT_BOX: case GUIComponentType.GUI_COMBO_BOX: w = 200; h = 24; break;
				case GUIComponentType.GUI_TYPE_TEXT: w = 128; h = 24; break;
				case GUIComponentType.GUI_TYPE_TEXT_BUTTON: w = 128; h = 32; break;
				case GUIComponentType.GUI_ICON_BUTTON: case GUIComponentType.GUI_PARTICLE: w = 32; h = 32; break;
				case GUIComponentType.GUI_TYPE_PROGRESS_BAR: case GUIComponentType.GUI_TYPE_SLIDER_BAR: w = variant == 1 ? 128 : 16; h = variant == 1 ? 16 : 128; break;
				case GUIComponentType.GUI_SCENE: case GUIComponentType.GUI_FULLSCREEN_3D_SCENE: w = *(int*)GUIEngine.Engine; h = *(int*)(GUIEngine.Engine + 4); break;
			}
			m->DefaultWidth = w;
			m->DefaultHeight = h;
			managers[key] = manager = (long)m;
		}
		return (GUIComponentManager*)manager;
	}

	internal unsafe static int oga(void* engine, GUIComponentType type, int variant) => (int)Manager_For(type, variant);

	internal unsafe static int nzl(int manager) => ((GUIComponentManager*)manager)->DefaultHeight;

	internal unsafe static int GetGUISystem() => (int)GUIEngine.Engine;

	internal unsafe static GUIComponentManager* GetComponentManager(int system, GUIComponentType type, int variant) => Manager_For(type, variant);

	internal unsafe static int GetDefaultHeight(GUIComponentManager* manager) => manager->DefaultHeight;

	internal unsafe static int GetDefaultWidth(GUIComponentManager* manager) => manager->DefaultWidth;

	/// <summary>The engine's names of the values of its enumerations, by value.</summary>
	internal static string[] Enum_Names(string enum_name)
	{
		switch (enum_name)
		{
			case "GUIAnimationApplicationType":
				return new[] { "POSX", "POSY", "SIZEX", "SIZEY", "ALPHA", "TINT", "BRIGHTNESS", "HIDDEN", "TEXTURE", "TELETYPE", "TELETYPE_TOGGLE",
					"ROTATION", "RENDER_MODE", "LINE_WIDTH", "OFFSETV", "TEXSIZEV", "TEXTURE_INTERPOLATION", "UV_ANGLE", "UV_MAPPING" };
			case "GUIEventDataType":
			case "GUIEditBoxClass.CaseType":
				Type type = enum_name == "GUIEventDataType" ? typeof(GUIEventDataType) : typeof(GUIEditBoxClass.CaseType);
				return Enum.GetNames(type);
		}
		return new string[0];
	}

	internal static string[] Texture_Library_Files() => GUIEngine.Texture_Files();

	// ---- every component ----

	internal unsafe static GUIGenericComponentClass* GUIComponentManager_Create_Component(GUIComponentType type) => GUIEngine.Create(type);

	internal unsafe static void RefCountClass_Add_Ref(RefCountClass* p0) => GUIEngine.Add_Ref(p0);

	internal unsafe static void RefCountClass_Release(RefCountClass* p0) => GUIEngine.Release(p0);

	internal unsafe static long GUIGenericComponentClass_Clone(GUIGenericComponentClass* c) => (long)GUIEngine.Clone(c);

	/// <summary>Sets the bounds (relative to the parent), takes the layout margins from them and lays the children out again.</summary>
	internal unsafe static void GUIGenericComponentClass_Set_Bounds(GUIGenericComponentClass* c, float x, float y, float w, float h)
	{
		c->Bounds.X = x;
		c->Bounds.Y = y;
		c->Bounds.Width = w;
		c->Bounds.Height = h;
		Margins_From_Bounds(c);
		foreach (long child in GUIEngine.Children_Of(c))
			GUIGenericComponentClass_Recalculate_Margins((GUIGenericComponentClass*)child);
	}

	/// <summary>Bounds in scene units from the scene's origin.</summary>
	internal unsafe static Rect World_Bounds(GUIGenericComponentClass* c)
	{
		Rect r = new Rect { x = c->Bounds.X, y = c->Bounds.Y, z = c->Bounds.Width, w = c->Bounds.Height };
		for (GUIGenericComponentClass* p = (GUIGenericComponentClass*)c->Parent; p != null; p = (GUIGenericComponentClass*)p->Parent)
		{
			r.x += p->Bounds.X;
			r.y += p->Bounds.Y;
		}
		return r;
	}

	/// <summary>The world bounds as authored at the scene's native size (this engine lays out at native size).</summary>
	internal unsafe static Rect GUIGenericComponentClass_Get_World_Bounds_Native(GUIGenericComponentClass* c) => World_Bounds(c);

	private unsafe static void Parent_Size(GUIGenericComponentClass* c, out float width, out float height)
	{
		GUIGenericComponentClass* p = (GUIGenericComponentClass*)c->Parent;
		width = p == null ? 1f : p->Bounds.Width;
		height = p == null ? 1f : p->Bounds.Height;
	}

	private unsafe static void Margins_From_Bounds(GUIGenericComponentClass* c)
	{
		Parent_Size(c, out float pw, out float ph);
		c->Left_Margin_Pixels = c->Bounds.X * c->WindowWidth;
		c->Right_Margin_Pixels = (pw - c->Bounds.X - c->Bounds.Width) * c->WindowWidth;
		c->Top_Margin_Pixels = c->Bounds.Y * c->WindowHeight;
		c->Bottom_Margin_Pixels = (ph - c->Bounds.Y - c->Bounds.Height) * c->WindowHeight;
	}

	/// <summary>Places the component inside its parent from its margins, as its justification says.</summary>
	internal unsafe static void GUIGenericComponentClass_Recalculate_Margins(GUIGenericComponentClass* c)
	{
		Parent_Size(c, out float pw, out float ph);
		float w = c->WindowWidth, h = c->WindowHeight;
		switch ((int)c->ScreenHorizontalJustification)
		{
			case 0: c->Bounds.X = c->Left_Margin_Pixels / w; break;
			case 1: c->Bounds.X = (pw - c->Bounds.Width) / 2; break;
			case 2: c->Bounds.X = pw - c->Right_Margin_Pixels / w - c->Bounds.Width; break;
			case 5: c->Bounds.X = c->Left_Margin_Pixels / w; c->Bounds.Width = pw - (c->Left_Margin_Pixels + c->Right_Margin_Pixels) / w; break;
			case 6: case 7: c->Bounds.X = 0; c->Bounds.Width = pw; break;
		}
		switch ((int)c->ScreenVerticalJustification)
		{
			case 0: c->Bounds.Y = c->Top_Margin_Pixels / h; break;
			case 1: c->Bounds.Y = (ph - c->Bounds.Height) / 2; break;
			case 2: c->Bounds.Y = ph - c->Bottom_Margin_Pixels / h - c->Bounds.Height; break;
			case 4: c->Bounds.Y = c->Top_Margin_Pixels / h; c->Bounds.Height = ph - (c->Top_Margin_Pixels + c->Bottom_Margin_Pixels) / h; break;
			case 5: case 7: c->Bounds.Y = 0; c->Bounds.Height = ph; break;
		}
		foreach (long child in GUIEngine.Children_Of(c))
			GUIGenericComponentClass_Recalculate_Margins((GUIGenericComponentClass*)child);
	}

	internal unsafe static void GUIGenericComponentClass_Set_Screen_Horizontal_Justification(GUIGenericComponentClass* c, GUIGenericComponentClass.ScreenJustifyType value)
	{
		c->ScreenHorizontalJustification = value;
		Margins_From_Bounds(c);
	}

	internal unsafe static void GUIGenericComponentClass_Set_Screen_Vertical_Justification(GUIGenericComponentClass* c, GUIGenericComponentClass.ScreenVerticalJustifyType value)
	{
		c->ScreenVerticalJustification = value;
		Margins_From_Bounds(c);
	}

	internal unsafe static void GUIGenericComponentClass_Move_Forward(GUIGenericComponentClass* c) => GUIEngine.Reorder(c, 1);

	internal unsafe static void GUIGenericComponentClass_Move_Back(GUIGenericComponentClass* c) => GUIEngine.Reorder(c, -1);

	internal unsafe static void GUIGenericComponentClass_Bring_To_Front(GUIGenericComponentClass* c) => GUIEngine.Reorder(c, int.MaxValue);

	internal unsafe static void GUIGenericComponentClass_Send_To_Back(GUIGenericComponentClass* c) => GUIEngine.Reorder(c, int.MinValue);

	internal unsafe static char* GUIGenericComponentClass_Get_Text(GUIGenericComponentClass* c) => (char*)*(int*)((byte*)c + GUIEngine.TextSlot);

	internal unsafe static void GUIGenericComponentClass_Set_Text(GUIGenericComponentClass* c, char* text) =>
		GUIEngine.Set_String(c, GUIEngine.TextSlot, GUIEngine.Wide(new string(text)));

	internal unsafe static sbyte* GUIGenericComponentClass_Get_Texture_Set(GUIGenericComponentClass* c) => (sbyte*)*(int*)((byte*)c + GUIEngine.TextureSetSlot);

	/// <summary>Uses the named texture set (a name the engine doesn't know leaves the set as it is).</summary>
	internal unsafe static void GUIGenericComponentClass_Set_Texture_Set(GUIGenericComponentClass* c, void* name)
	{
		string set = new string((char*)name);
		if (GUIEngine.TextureSets.Contains(set))
			GUIEngine.Set_String(c, GUIEngine.TextureSetSlot, GUIEngine.Ansi(set));
	}

	internal unsafe static string[] GUIGenericComponentClass_Get_Available_Texture_Sets(GUIGenericComponentClass* c) => GUIEngine.TextureSets.ToArray();

	internal unsafe static char* GUIGenericComponentClass_Get_Custom_Effect(GUIGenericComponentClass* c) => (char*)*(int*)((byte*)c + GUIEngine.CustomEffectSlot);

	internal unsafe static char* GUIGenericComponentClass_Get_Dissolve_In_Effect(GUIGenericComponentClass* c) => (char*)*(int*)((byte*)c + GUIEngine.DissolveInSlot);

	internal unsafe static char* GUIGenericComponentClass_Get_Dissolve_Out_Effect(GUIGenericComponentClass* c) => (char*)*(int*)((byte*)c + GUIEngine.DissolveOutSlot);

	/// <summary>Shows the component (through its dissolve-in effect when it has one).</summary>
	internal unsafe static void GUIGenericComponentClass_Dissolve_In(GUIGenericComponentClass* c) => c->Hidden = false;

	/// <summary>Hides the component (through its dissolve-out effect when it has one).</summary>
	internal unsafe static void GUIGenericComponentClass_Dissolve_Out(GUIGenericComponentClass* c, bool immediate) => c->Hidden = true;

	internal unsafe static char* StringClass_Peek_Buffer(int* name) => (char*)*name;

	// ---- animations ----

	private sealed class KeyFrame
	{
		public float Time, Value;
		public RGBAClass Color;
		public string Texture;
	}

	private sealed class Animation
	{
		public int Users = 1;
		public readonly Dictionary<GUIAnimationApplicationType, List<KeyFrame>> Keys = new Dictionary<GUIAnimationApplicationType, List<KeyFrame>>();
	}

	// Changed by releases from wrappers' finalizers too (GUIEngine.Release).
	private static readonly ConcurrentDictionary<long, Animation> animations = new ConcurrentDictionary<long, Animation>();
	private static readonly ConcurrentDictionary<long, List<long>> componentAnimations = new ConcurrentDictionary<long, List<long>>();

	private unsafe static List<long> Animations_Of(GUIGenericComponentClass* c)
	{
		return componentAnimations.GetOrAdd((long)c, key => new List<long>());
	}

	private unsafe static GUIAnimationClass* New_Animation(string name)
	{
		GUIAnimationClass* a = (GUIAnimationClass*)LowMemory.Alloc(32);
		a->Name = (int)GUIEngine.Wide(name);
		animations[(long)a] = new Animation();
		return a;
	}

	private unsafe static GUIAnimationClass* Find_Animation(GUIGenericComponentClass* c, string name)
	{
		foreach (long a in Animations_Of(c))
			if (new string((char*)((GUIAnimationClass*)a)->Name) == name)
				return (GUIAnimationClass*)a;
		return null;
	}

	private unsafe static void Unuse(long a)
	{
		if (System.Threading.Interlocked.Decrement(ref animations[a].Users) > 0)
			return;
		animations.TryRemove(a, out Animation unused);
		LowMemory.Free((void*)((GUIAnimationClass*)a)->Name);
		LowMemory.Free((void*)a);
	}

	internal unsafe static void Drop_Animations(GUIGenericComponentClass* c)
	{
		if (componentAnimations.TryRemove((long)c, out List<long> list))
			list.ForEach(Unuse);
	}

	/// <summary>A clone uses the same animations until one of them is edited (Disconnect_Animation_From_Library).</summary>
	internal unsafe static void Share_Animations(GUIGenericComponentClass* source, GUIGenericComponentClass* copy)
	{
		List<long> list = new List<long>(Animations_Of(source));
		list.ForEach(a => System.Threading.Interlocked.Increment(ref animations[a].Users));
		componentAnimations[(long)copy] = list;
	}

	internal unsafe static bool GUIGenericComponentClass_Is_Valid_Animation_Name(GUIGenericComponentClass* c, char* name)
	{
		string text = new string(name);
		return text.Trim().Length > 0 && text != "(none)" && Find_Animation(c, text) == null;
	}

	internal unsafe static bool GUIGenericComponentClass_Add_Animation(GUIGenericComponentClass* c, char* name)
	{
		if (!GUIGenericComponentClass_Is_Valid_Animation_Name(c, name))
			return false;
		Animations_Of(c).Add((long)New_Animation(new string(name)));
		return true;
	}

	internal unsafe static bool GUIGenericComponentClass_Remove_Animation(GUIGenericComponentClass* c, char* name)
	{
		GUIAnimationClass* a = Find_Animation(c, new string(name));
		if (a == null)
			return false;
		Animations_Of(c).Remove((long)a);
		if (c->AnimationResource == a)
			c->AnimationResource = null;
		if (c->Animation_Old_Resource == a)
			c->Animation_Old_Resource = null;
		Unuse((long)a);
		return true;
	}

	internal unsafe static void GUIGenericComponentClass_Rename_Animation(GUIGenericComponentClass* c, char* old_name, char* new_name)
	{
		GUIAnimationClass* a = Find_Animation(c, new string(old_name));
		if (a == null || !GUIGenericComponentClass_Is_Valid_Animation_Name(c, new_name))
			return;
		LowMemory.Free((void*)a->Name);
		a->Name = (int)GUIEngine.Wide(new string(new_name));
	}

	internal unsafe static GUIAnimationClass* GUIGenericComponentClass_Get_Animation(GUIGenericComponentClass* c, char* name) => Find_Animation(c, new string(name));

	/// <summary>Makes the named animation the playing one (none when the name is unknown) and puts the component in its first state.</summary>
	internal unsafe static void GUIGenericComponentClass_Play_Animation(GUIGenericComponentClass* c, char* name)
	{
		c->Animation_Old_Resource = c->AnimationResource;
		c->AnimationResource = Find_Animation(c, new string(name));
		if (c->AnimationResource != null)
			GUIGenericComponentClass_Set_Animation_Progress(c->AnimationResource, c, 0f);
	}

	internal unsafe static void GUIGenericComponentClass_Disconnect_Animation_From_Library(GUIGenericComponentClass* c)
	{
		GUIAnimationClass* a = c->AnimationResource;
		if (a == null || animations[(long)a].Users == 1)
			return;
		GUIAnimationClass* copy = New_Animation(new string((char*)a->Name));
		foreach (var pair in animations[(long)a].Keys)
			animations[(long)copy].Keys[pair.Key] = pair.Value.Select(k => new KeyFrame { Time = k.Time, Value = k.Value, Color = k.Color, Texture = k.Texture }).ToList();
		List<long> list = Animations_Of(c);
		list[list.IndexOf((long)a)] = (long)copy;
		Unuse((long)a);
		c->AnimationResource = copy;
	}

	private unsafe static List<KeyFrame> Keys_Of(GUIAnimationClass* a, GUIAnimationApplicationType type)
	{
		Animation animation = animations[(long)a];
		if (!animation.Keys.TryGetValue(type, out List<KeyFrame> keys))
			animation.Keys[type] = keys = new List<KeyFrame>();
		return keys;
	}

	private unsafe static void Add_Key(GUIAnimationClass* a, GUIAnimationApplicationType type, KeyFrame key)
	{
		if (a == null)
			return;
		List<KeyFrame> keys = Keys_Of(a, type);
		keys.RemoveAll(k => Math.Abs(k.Time - key.Time) < 1e-4f);
		int index = keys.FindIndex(k => k.Time > key.Time);
		keys.Insert(index < 0 ? keys.Count : index, key);
	}

	internal unsafe static void GUIAnimationClass_Add_Key_Frame(GUIAnimationClass* a, GUIAnimationApplicationType type, float time, float value) =>
		Add_Key(a, type, new KeyFrame { Time = time, Value = value });

	/// <summary>A colour key; its value is the colour's alpha.</summary>
	internal unsafe static void GUIAnimationClass_Add_Color_Key_Frame(GUIAnimationClass* a, GUIAnimationApplicationType type, float time, RGBAClass* color) =>
		Add_Key(a, type, new KeyFrame { Time = time, Value = color->a, Color = *color });

	internal unsafe static void GUIAnimationClass_Add_Texture_Key_Frame(GUIAnimationClass* a, GUIAnimationApplicationType type, float time, char* texture) =>
		Add_Key(a, type, new KeyFrame { Time = time, Texture = new string(texture) });

	internal unsafe static int GUIAnimationClass_Get_Key_Frame_Count(GUIAnimationClass* a, GUIAnimationApplicationType type) => Keys_Of(a, type).Count;

	internal unsafe static void GUIAnimationClass_Get_Key_Frame(GUIAnimationClass* a, GUIAnimationApplicationType type, int index, float* time, float* value)
	{
		KeyFrame key = Keys_Of(a, type)[index];
		*time = key.Time;
		*value = key.Value;
	}

	internal unsafe static void GUIAnimationClass_Remove_Key_Frames(GUIAnimationClass* a, GUIAnimationApplicationType type) => Keys_Of(a, type).Clear();

	internal unsafe static void GUIAnimationClass_Remove_Key_Frame(GUIAnimationClass* a, GUIAnimationApplicationType type, float time) =>
		Keys_Of(a, type).RemoveAll(k => Math.Abs(k.Time - time) < 1e-4f);

	/// <summary>Puts the component in the state of the animation at a fraction of its length: keys between are
	/// interpolated, switches (hidden, texture, modes) hold the last key's value.</summary>
	internal unsafe static void GUIGenericComponentClass_Set_Animation_Progress(GUIAnimationClass* a, GUIGenericComponentClass* c, float progress)
	{
		Animation animation = animations[(long)a];
		float length = animation.Keys.Values.SelectMany(k => k).Select(k => k.Time).DefaultIfEmpty(0f).Max();
		float time = progress * length;
		foreach (var pair in animation.Keys)
		{
			List<KeyFrame> keys = pair.Value;
			if (keys.Count == 0)
				continue;
			int next = keys.FindIndex(k => k.Time >= time);
			KeyFrame before = next <= 0 ? keys[0] : keys[next - 1], after = next < 0 ? keys[keys.Count - 1] : keys[next];
			float f = after.Time > before.Time ? (time - before.Time) / (after.Time - before.Time) : 1f;
			bool step = pair.Key == GUIAnimationApplicationType.GUI_ANIMATION_APPLY_HIDDEN || pair.Key == GUIAnimationApplicationType.GUI_ANIMATION_APPLY_TEXTURE
				|| pair.Key == GUIAnimationApplicationType.GUI_ANIMATION_APPLY_TELETYPE_TOGGLE || pair.Key == GUIAnimationApplicationType.GUI_ANIMATION_APPLY_MOVIE_RENDER_MODE
				|| pair.Key == GUIAnimationApplicationType.APPLY_TEXTURE_INTERPOLATION || pair.Key == GUIAnimationApplicationType.APPLY_UV_MAPPING;
			if (step)
				f = f >= 1f ? 1f : 0f;
			if (pair.Key == GUIAnimationApplicationType.GUI_ANIMATION_APPLY_TEXTURE)
				GUIEngine.Set_String(c, GUIEngine.TextureSlot, GUIEngine.Wide((f >= 1f ? after : before).Texture));
			else if (pair.Key == GUIAnimationApplicationType.GUI_ANIMATION_APPLY_TINT)
				*(RGBAClass*)((byte*)c + GUIEngine.TintSlot) = new RGBAClass
				{
					r = before.Color.r + (after.Color.r - before.Color.r) * f, g = before.Color.g + (after.Color.g - before.Color.g) * f,
					b = before.Color.b + (after.Color.b - before.Color.b) * f, a = before.Color.a + (after.Color.a - before.Color.a) * f,
				};
			else
				Write_Animated(c, pair.Key, before.Value + (after.Value - before.Value) * f);
		}
	}

	/// <summary>Where each application's value lives in a component: its kind's field or the engine's.</summary>
	private unsafe static float* Animated_Field(GUIGenericComponentClass* c, GUIAnimationApplicationType type)
	{
		byte* p = (byte*)c;
		switch (type)
		{
			case GUIAnimationApplicationType.GUI_ANIMATION_APPLY_POSX: return &c->Bounds.X;
			case GUIAnimationApplicationType.GUI_ANIMATION_APPLY_POSY: return &c->Bounds.Y;
			case GUIAnimationApplicationType.GUI_ANIMATION_APPLY_SIZEX: return &c->Bounds.Width;
			case GUIAnimationApplicationType.GUI_ANIMATION_APPLY_SIZEY: return &c->Bounds.Height;
			case GUIAnimationApplicationType.GUI_ANIMATION_APPLY_ALPHA: return (float*)(p + GUIEngine.TintSlot + 12);
			case GUIAnimationApplicationType.GUI_ANIMATION_APPLY_BRIGHTNESS: return &c->BrighteningAmount;
			case GUIAnimationApplicationType.GUI_ANIMATION_APPLY_TELETYPE: return (float*)(p + GUIEngine.TeletypeSlot);
			case GUIAnimationApplicationType.GUI_ANIMATION_APPLY_SCENE_REFERENCE_ROTATION: return (float*)(p + 0x238);
			case GUIAnimationApplicationType.GUI_ANIMATION_APPLY_LINE_WIDTH: return (float*)(p + 0x208);
			case GUIAnimationApplicationType.GUI_ANIMATION_APPLY_LINE_OFFSET_V: return (float*)(p + 0x20c);
			case GUIAnimationApplicationType.GUI_ANIMATION_APPLY_LINE_SIZE_V: return (float*)(p + 0x210);
		}
		return null;
	}

	private unsafe static void Write_Animated(GUIGenericComponentClass* c, GUIAnimationApplicationType type, float value)
	{
		float* field = Animated_Field(c, type);
		if (field != null)
			*field = value;
		else if (type == GUIAnimationApplicationType.GUI_ANIMATION_APPLY_HIDDEN)
			c->Hidden = value >= 0.5f;
		else if (type == GUIAnimationApplicationType.GUI_ANIMATION_APPLY_TELETYPE_TOGGLE || type == GUIAnimationApplicationType.GUI_ANIMATION_APPLY_MOVIE_RENDER_MODE || type == GUIAnimationApplicationType.APPLY_TEXTURE_INTERPOLATION)
			*(int*)((byte*)c + (type == GUIAnimationApplicationType.GUI_ANIMATION_APPLY_TELETYPE_TOGGLE ? GUIEngine.TeletypeSlot : GUIEngine.RenderModeSlot)) = (int)Math.Round(value);
		else if (type == GUIAnimationApplicationType.APPLY_UV_ANGLE)
			((GUITexturedQuadClass*)c)->UVRotationAngle = value;
		else if (type == GUIAnimationApplicationType.APPLY_UV_MAPPING)
			((GUITexturedQuadClass*)c)->RenderInfo.Orientation = (GUITextureDataClass.OrientationType)(int)Math.Round(value);
	}

	private unsafe static float Read_Animated(GUIGenericComponentClass* c, GUIAnimationApplicationType type)
	{
		float* field = Animated_Field(c, type);
		if (field != null)
			return *field;
		switch (type)
		{
			case GUIAnimationApplicationType.GUI_ANIMATION_APPLY_HIDDEN: return c->Hidden ? 1 : 0;
			case GUIAnimationApplicationType.GUI_ANIMATION_APPLY_TELETYPE_TOGGLE: return *(int*)((byte*)c + GUIEngine.TeletypeSlot);
			case GUIAnimationApplicationType.GUI_ANIMATION_APPLY_MOVIE_RENDER_MODE:
			case GUIAnimationApplicationType.APPLY_TEXTURE_INTERPOLATION: return *(int*)((byte*)c + GUIEngine.RenderModeSlot);
			case GUIAnimationApplicationType.APPLY_UV_ANGLE: return (float)((GUITexturedQuadClass*)c)->UVRotationAngle;
			case GUIAnimationApplicationType.APPLY_UV_MAPPING: return (int)((GUITexturedQuadClass*)c)->RenderInfo.Orientation;
			case GUIAnimationApplicationType.GUI_ANIMATION_APPLY_TINT: return ((RGBAClass*)((byte*)c + GUIEngine.TintSlot))->a;
		}
		return 0;
	}

	/// <summary>After a property changed by hand, the playing animation's first key of it takes the new value.</summary>
	internal unsafe static void GUIGenericComponentClass_Handle_Animated_Property_Change(GUIGenericComponentClass* c, GUIAnimationApplicationType type)
	{
		if (c->AnimationResource == null)
			return;
		List<KeyFrame> keys = Keys_Of(c->AnimationResource, type);
		if (keys.Count > 0)
			keys[0].Value = Read_Animated(c, type);
	}

	/// <summary>Position keys move a component from where its layout puts it, unless it is placed at true positions.</summary>
	internal unsafe static bool GUIGenericComponentClass_Should_Apply_Animation_As_Relative(GUIGenericComponentClass* c, GUIAnimationClass* a, GUIAnimationApplicationType type)
	{
		if (type == GUIAnimationApplicationType.GUI_ANIMATION_APPLY_POSX)
			return (int)c->ScreenHorizontalJustification != 3;
		if (type == GUIAnimationApplicationType.GUI_ANIMATION_APPLY_POSY)
			return (int)c->ScreenVerticalJustification != 6;
		return false;
	}
}

public unsafe partial struct GUIGenericComponentClass
{
	public void Remove_Component(GUIGenericComponentClass* child)
	{
		fixed (GUIGenericComponentClass* self = &this)
			GUIEngine.Remove(self, child);
	}
}
