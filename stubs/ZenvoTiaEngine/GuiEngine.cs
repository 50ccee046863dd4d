// Stand-in for the native GUI engine behind ZenvoTia.GUI (stubs/ZenvoTiaEngine): components are blocks
// of the engine heap (below 2 GB) with the header fields of GUIGenericComponentClass and each kind's
// fields at the offsets the wrappers read; the engine keeps the component tree, reference counts,
// animations with their key frames, scenes, fonts, effects and texture sets. Nothing is drawn.
// Engine state that the wrappers never read through raw offsets lives in a private area of each
// block (Slot). GUIEngine is the host's side: what a game or an editor does to a scene (add a child,
// zoom the view, render a frame), which no wrapper offers.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using ZenvoTia.GUI;

public static unsafe class GUIEngine
{
	/// <summary>Bytes of every component block; the kinds' fields end below 1168, the engine's own area starts at 1536.</summary>
	internal const uint ComponentSize = 2048;
	private const int Private = 1536;

	// Offsets in the engine's own area of a component.
	internal const int TextSlot = Private, TextureSetSlot = Private + 4, CustomEffectSlot = Private + 8, DissolveInSlot = Private + 12,
		DissolveOutSlot = Private + 16, FontSlot = Private + 20, JustifySlot = Private + 24, VJustifySlot = Private + 28,
		OrientationSlot = Private + 32, FlagsSlot = Private + 36, RenderModeSlot = Private + 40, SegmentsSlot = Private + 44,
		HorizontalSlot = Private + 48, SelectionModeSlot = Private + 52, ScrollIndexSlot = Private + 56, ScrollStepsSlot = Private + 60,
		TooltipFrameSlot = Private + 64, TooltipLineSlot = Private + 68, LineAngleSlot = Private + 72, LineLengthSlot = Private + 76,
		ModelNameSlot = Private + 80, ParticleNameSlot = Private + 84, PostFXSlot = Private + 88, LayoutRequestsSlot = Private + 92,
		StartPointSlot = Private + 96, EndPointSlot = Private + 104, MarginsSlot = Private + 112, ClockFillSlot = Private + 120,
		ArrowsSlot = Private + 128, TintSlot = Private + 144, TextureSlot = Private + 160, TeletypeSlot = Private + 164,
		DisplayTextSlot = Private + 168, FrameRequestsSlot = Private + 172;

	// Bits of FlagsSlot.
	internal const int TileExterior = 1, TileInterior = 2, PartialExterior = 4, PartialInterior = 8, WordWrap = 16, Truncate = 32, ParseSubtext = 64, CapsLock = 128;

	private static readonly Dictionary<long, int> references = new Dictionary<long, int>();
	// Wrappers' finalizers release components from the finalizer thread: the maps that a release changes are concurrent.
	private static readonly ConcurrentDictionary<long, List<long>> children = new ConcurrentDictionary<long, List<long>>();
	internal static readonly List<long> SceneLibrary = new List<long>();
	internal static readonly List<string> TextureSets = new List<string> { "Default" };
	internal static readonly Dictionary<string, long> Fonts = new Dictionary<string, long>();
	internal static readonly Dictionary<string, long> Effects = new Dictionary<string, long>();
	private static byte* engine;

	/// <summary>Folder of the game's art (textures, shaders, models), in the current directory as ModelClass has it.</summary>
	internal const string ArtFolder = "Art";

	/// <summary>The engine block: screen size at 0 and 4, graphics time at 8, frames rendered at 12,
	/// zoom factor at 16, focus scene at 20; the platform flag at 2060, zoomed at 2420, editor visuals at 2421.</summary>
	internal static byte* Engine
	{
		get
		{
			if (engine == null)
			{
				engine = (byte*)LowMemory.Alloc(2560);
				*(int*)engine = 1024;
				*(int*)(engine + 4) = 768;
				*(float*)(engine + 16) = 1f;
			}
			return engine;
		}
	}

	// ---- the host's side ----

	/// <summary>Puts child last (in front) among parent's children; the parent holds a reference on it.</summary>
	public static void Add_Child(GUIGenericComponentClass* parent, GUIGenericComponentClass* child)
	{
		Children_Of(parent).Add((long)child);
		Add_Ref(child);
		child->Parent = (uint)parent;
		bool scene = parent->Type == GUIComponentType.GUI_SCENE || parent->Type == GUIComponentType.GUI_FULLSCREEN_3D_SCENE;
		Set_Scene(child, scene ? (uint)parent : parent->Scene);
		child->WindowWidth = parent->WindowWidth;
		child->WindowHeight = parent->WindowHeight;
	}

	/// <summary>The children of a component from back to front.</summary>
	public static long[] Children(GUIGenericComponentClass* parent) => Children_Of(parent).ToArray();

	/// <summary>Zooms the view as the mouse wheel does in the game.</summary>
	public static void Zoom(float factor)
	{
		*(float*)(Engine + 16) = factor;
		Engine[2420] = (byte)(factor != 1f ? 1 : 0);
	}

	public static float Graphics_Time => *(float*)(Engine + 8);

	public static int Frames_Rendered => *(int*)(Engine + 12);

	public static long Focus_Scene => *(int*)(Engine + 20);

	public static int Scene_Library_Count => SceneLibrary.Count;

	public static int References(void* native)
	{
		lock (references)
			return references.TryGetValue((long)native, out int count) ? count : 0;
	}

	// ---- components ----

	internal static List<long> Children_Of(GUIGenericComponentClass* parent)
	{
		return children.GetOrAdd((long)parent, key => new List<long>());
	}

	internal static void Set_Scene(GUIGenericComponentClass* component, uint scene)
	{
		component->Scene = scene;
		*(int*)((byte*)component + 20) = (int)scene;
		foreach (long child in Children_Of(component))
			Set_Scene((GUIGenericComponentClass*)child, scene);
	}

	internal static void Add_Ref(void* native)
	{
		lock (references)
		{
			references.TryGetValue((long)native, out int count);
			references[(long)native] = count + 1;
		}
	}

	internal static void Release(void* native)
	{
		lock (references)
		{
			if (!references.TryGetValue((long)native, out int count))
				return;
			if (count > 1)
			{
				references[(long)native] = count - 1;
				return;
			}
			references.Remove((long)native);
		}
		if (children.TryRemove((long)native, out List<long> list))
		{
			foreach (long child in list)
			{
				((GUIGenericComponentClass*)child)->Parent = 0;
				Release((void*)child);
			}
		}
		Module1.Drop_Animations((GUIGenericComponentClass*)native);
		LowMemory.Free(native);
	}

	/// <summary>A new component of the given kind with one reference (the caller's) and the kind's defaults,
	/// as the engine makes one when it loads a scene.</summary>
	public static GUIGenericComponentClass* Create(GUIComponentType type)
	{
		GUIGenericComponentClass* c = (GUIGenericComponentClass*)LowMemory.Alloc(ComponentSize);
		lock (references)
			references[(long)c] = 1;
		c->Type = type;
		c->Initialized = true;
		c->MouseCollision = true;
		c->TabOrder = -1;
		c->EditorNodeColor = new RGBAClass { r = 1, g = 1, b = 1, a = 1 };
		*(RGBAClass*)((byte*)c + TintSlot) = c->EditorNodeColor;
		c->WindowWidth = *(int*)Engine;
		c->WindowHeight = *(int*)(Engine + 4);
		bool bar = type == GUIComponentType.GUI_TYPE_PROGRESS_BAR || type == GUIComponentType.GUI_TYPE_SLIDER_BAR;
		GUIComponentManager* manager = Module1.Manager_For(type, bar ? 1 : 0);
		c->Bounds.Width = (float)manager->DefaultWidth / c->WindowWidth;
		c->Bounds.Height = (float)manager->DefaultHeight / c->WindowHeight;
		*(int*)((byte*)c + TextureSetSlot) = (int)Ansi(TextureSets[0]);
		Module1.Init_Kind(c);
		return c;
	}

	/// <summary>The child components the engine makes for a kind (a list box's frame, an edit box's frame...).</summary>
	internal static GUIGenericComponentClass* Create_Part(GUIGenericComponentClass* owner, GUIComponentType type)
	{
		GUIGenericComponentClass* part = Create(type);
		Add_Child(owner, part);
		Release(part);
		part->Bounds.X = part->Bounds.Y = 0;
		part->Bounds.Width = part->Bounds.Height = 1;
		return part;
	}

	internal static void Remove(GUIGenericComponentClass* parent, GUIGenericComponentClass* child)
	{
		if (Children_Of(parent).Remove((long)child))
		{
			child->Parent = 0;
			Set_Scene(child, 0);
			Release(child);
			return;
		}
		foreach (long other in Children_Of(parent).ToArray())
			Remove((GUIGenericComponentClass*)other, child);
	}

	/// <summary>Moves a component among its siblings: by a step, or to the front (last) or back (first).</summary>
	internal static void Reorder(GUIGenericComponentClass* c, int step)
	{
		if (c->Parent == 0)
			return;
		List<long> list = Children_Of((GUIGenericComponentClass*)c->Parent);
		int index = list.IndexOf((long)c);
		int target = Math.Max(0, Math.Min(list.Count - 1, step == int.MaxValue ? list.Count - 1 : step == int.MinValue ? 0 : index + step));
		list.RemoveAt(index);
		list.Insert(target, (long)c);
	}

	internal static GUIGenericComponentClass* Clone(GUIGenericComponentClass* source)
	{
		GUIGenericComponentClass* copy = (GUIGenericComponentClass*)LowMemory.Alloc(ComponentSize);
		Buffer.MemoryCopy(source, copy, ComponentSize, ComponentSize);
		lock (references)
			references[(long)copy] = 1;
		copy->Parent = 0;
		foreach (int slot in new[] { TextSlot, CustomEffectSlot, DissolveInSlot, DissolveOutSlot })
			if (*(int*)((byte*)source + slot) != 0)
				*(int*)((byte*)copy + slot) = (int)Wide(new string((char*)*(int*)((byte*)source + slot)));
		*(int*)((byte*)copy + TextureSetSlot) = (int)Ansi(new string((sbyte*)*(int*)((byte*)source + TextureSetSlot)));
		if (*(int*)((byte*)copy + FontSlot) != 0)
			Add_Ref((void*)*(int*)((byte*)copy + FontSlot));
		if (source->Type == GUIComponentType.GUI_COMPONENT_ANIMATION_QUAD)
		{
			GUITexturedQuadClass* quad = (GUITexturedQuadClass*)copy;
			quad->Renderable = (GUIRectangleRenderableClass*)LowMemory.Alloc(80);
			Buffer.MemoryCopy(((GUITexturedQuadClass*)source)->Renderable, quad->Renderable, 80, 80);
		}
		foreach (long child in Children_Of(source))
		{
			GUIGenericComponentClass* part = Clone((GUIGenericComponentClass*)child);
			Add_Child(copy, part);
			Release(part);
			// Pointers to the parts (frames, sliders) follow them into the copy.
			for (int offset = 20; offset < Private; offset += 4)
				if (*(int*)((byte*)copy + offset) == (int)child)
					*(int*)((byte*)copy + offset) = (int)part;
		}
		Module1.Share_Animations(source, copy);
		if (source->Parent != 0)
		{
			GUIGenericComponentClass* parent = (GUIGenericComponentClass*)source->Parent;
			Add_Child(parent, copy);
			Release(copy);
		}
		return copy;
	}

	// ---- strings of the engine heap ----

	internal static char* Wide(string text)
	{
		if (text == null)
			return null;
		char* native = (char*)LowMemory.Alloc((uint)(text.Length + 1) * 2);
		for (int i = 0; i < text.Length; i++)
			native[i] = text[i];
		return native;
	}

	internal static sbyte* Ansi(string text)
	{
		if (text == null)
			return null;
		byte[] bytes = Encoding.Default.GetBytes(text);
		sbyte* native = (sbyte*)LowMemory.Alloc((uint)bytes.Length + 1);
		Marshal.Copy(bytes, 0, (IntPtr)native, bytes.Length);
		return native;
	}

	/// <summary>Replaces the string kept in an int slot, freeing the old one.</summary>
	internal static void Set_String(void* owner, int slot, void* text)
	{
		LowMemory.Free((void*)*(int*)((byte*)owner + slot));
		*(int*)((byte*)owner + slot) = (int)text;
	}

	internal static string Managed(std.FixedStringBuffer* native) => ComponentClass.Managed_String(native);

	/// <summary>The component's size in pixels of its scene's window.</summary>
	internal static float Pixel_Width(GUIGenericComponentClass* c) => Module1.World_Bounds(c).z * c->WindowWidth;

	internal static float Pixel_Height(GUIGenericComponentClass* c) => Module1.World_Bounds(c).w * c->WindowHeight;

	/// <summary>Texture sets are the folders under Art/Textures (besides the engine's Default set).</summary>
	internal static void Scan_Texture_Sets()
	{
		string folder = Path.Combine(ArtFolder, "Textures");
		if (!Directory.Exists(folder))
			return;
		foreach (string set in Directory.GetDirectories(folder).Select(Path.GetFileName).OrderBy(s => s))
			if (!TextureSets.Contains(set))
				TextureSets.Add(set);
	}

	internal static string[] Texture_Files()
	{
		string folder = Path.Combine(ArtFolder, "Textures");
		return Directory.Exists(folder) ? Directory.GetFiles(folder, "*", SearchOption.AllDirectories).OrderBy(f => f).ToArray() : new string[0];
	}
}

/// <summary>The engine's per-kind component manager: the default size of a new component in pixels.</summary>
public partial struct GUIComponentManager
{
	public int DefaultWidth;
	public int DefaultHeight;
}
