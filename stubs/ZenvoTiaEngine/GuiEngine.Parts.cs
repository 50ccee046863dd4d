// Stand-in for the native GUI engine behind ZenvoTia.GUI (stubs/ZenvoTiaEngine): list boxes (columns
// in a 32-bit begin/end vector at +636, rows with one text component per column), trees and their
// levels, frames, edit and combo boxes, scenes, textured quads and texture animation, fonts and
// effects (an effect's parameters are read from its shader file under Art/Shaders).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using ZenvoTia.GUI;

internal partial class Module1
{
	// ---- list boxes: a column is a native block with its name at 0; a row has its name at 0 and one
	// display item per column from 8 on; a display item holds its component at 0 ----

	private static readonly Dictionary<long, List<long>> rows = new Dictionary<long, List<long>>();

	internal unsafe static List<long> Rows_Of(GUIListBoxClass* box)
	{
		if (!rows.TryGetValue((long)box, out List<long> list))
			rows[(long)box] = list = new List<long>();
		return list;
	}

	private unsafe static int* Columns(GUIListBoxClass* box) => (int*)*(int*)((byte*)box + 636);

	private unsafe static int Column_Count(GUIListBoxClass* box) => (*(int*)((byte*)box + 640) - *(int*)((byte*)box + 636)) >> 2;

	internal unsafe static void Add_List_Column(GUIListBoxClass* box, string name)
	{
		if (Columns(box) == null)
			*(int*)((byte*)box + 636) = *(int*)((byte*)box + 640) = (int)LowMemory.Alloc(4 * 32);
		GUIListBoxClass.ColumnClass* column = (GUIListBoxClass.ColumnClass*)LowMemory.Alloc(72);
		*(int*)column = (int)ComponentClass.Native_String(name);
		Columns(box)[Column_Count(box)] = (int)column;
		*(int*)((byte*)box + 640) += 4;
	}

	/// <summary>Adds a row named Row_n (n its number) with a text entry in each column.</summary>
	internal unsafe static GUIListBoxClass.RowClass* Add_List_Row(GUIListBoxClass* box)
	{
		List<long> list = Rows_Of(box);
		byte* row = (byte*)LowMemory.Alloc(160);
		*(int*)row = (int)ComponentClass.Native_String("Row_" + (list.Count + 1));
		for (int i = 0; i < Column_Count(box) && i < 37; i++)
		{
			int* item = (int*)LowMemory.Alloc(16);
			item[0] = (int)GUIEngine.Create_Part((GUIGenericComponentClass*)box, GUIComponentType.GUI_TYPE_TEXT);
			item[1] = Columns(box)[i];
			*(int*)(row + 8 + 4 * i) = (int)item;
		}
		list.Add((long)row);
		return (GUIListBoxClass.RowClass*)row;
	}

	internal unsafe static GUIListBoxClass.RowClass* Find_List_Row(GUIListBoxClass* box, std.FixedStringBuffer* name)
	{
		string text = GUIEngine.Managed(name);
		foreach (long row in Rows_Of(box))
			if (GUIEngine.Managed((std.FixedStringBuffer*)*(int*)row) == text)
				return (GUIListBoxClass.RowClass*)row;
		return null;
	}

	/// <summary>The row's item in the named column, or null.</summary>
	internal unsafe static GUIDisplayItemClass* Find_Row_Item(GUIListBoxClass.RowClass* row, std.FixedStringBuffer* column_name)
	{
		string text = GUIEngine.Managed(column_name);
		for (int* item = (int*)((byte*)row + 8); *item != 0; item++)
			if (GUIEngine.Managed((std.FixedStringBuffer*)*(int*)((int*)*item)[1]) == text)
				return (GUIDisplayItemClass*)*item;
		return null;
	}

	internal unsafe static long DisplayItemGetComponent(GUIDisplayItemClass* item) => *(int*)item;

	/// <summary>One line of the box's font (the default font) inside the frame's top and bottom margins.</summary>
	internal unsafe static float GUIEditBox_Get_Natural_Height(GUIEditBoxClass* box)
	{
		GUIGenericComponentClass* frame = (GUIGenericComponentClass*)*(int*)((byte*)box + 644);
		GUIFontClass* font = (GUIFontClass*)*(int*)((byte*)box + GUIEngine.FontSlot);
		int pixels = font != null ? font->PixelSize : 16;
		return (pixels + *(float*)((byte*)frame + 620) + *(float*)((byte*)frame + 628)) / ((GUIGenericComponentClass*)box)->WindowHeight;
	}

	// ---- fonts and effects ----

	internal unsafe static std.FixedStringBuffer* FontGetName(GUIFontClass* font) => (std.FixedStringBuffer*)*(int*)((byte*)font + 56);

	private static readonly Dictionary<long, List<KeyValuePair<long, int>>> effectParameters = new Dictionary<long, List<KeyValuePair<long, int>>>();

	internal unsafe static List<KeyValuePair<long, int>> Effect_Parameters(GUIEffectClass* effect)
	{
		effectParameters.TryGetValue((long)effect, out List<KeyValuePair<long, int>> list);
		return list ?? new List<KeyValuePair<long, int>>();
	}

	/// <summary>Reads the parameters (type and name at the top level) that the effect's shader file declares.</summary>
	internal unsafe static void Load_Shader_Parameters(GUIEffectClass* effect, string shader)
	{
		List<KeyValuePair<long, int>> list = new List<KeyValuePair<long, int>>();
		string file = shader == null ? null : Path.Combine(GUIEngine.ArtFolder, "Shaders", shader);
		if (file != null && File.Exists(file))
		{
			string[] types = { "float", "float2", "float3", "float4", null, null, "texture", "bool" };
			int depth = 0;
			foreach (string line in File.ReadAllLines(file))
			{
				Match m = Regex.Match(line, @"^\s*(\w+)\s+(\w+)\s*[;:=<]");
				int type = Array.IndexOf(types, m.Groups[1].Value);
				if (depth == 0 && m.Success && type >= 0)
					list.Add(new KeyValuePair<long, int>((long)GUIEngine.Wide(m.Groups[2].Value), type));
				depth += line.Count(ch => ch == '{') - line.Count(ch => ch == '}');
			}
		}
		effectParameters[(long)effect] = list;
	}
}

public unsafe partial struct nGUI
{
	/// <summary>The named font of the engine's font library (16 pixels high when new), with a reference for the caller.</summary>
	public static GUIFontClass* Font_Find_Or_Create(char* name)
	{
		string text = new string(name);
		if (!GUIEngine.Fonts.TryGetValue(text, out long font))
		{
			GUIFontClass* f = (GUIFontClass*)LowMemory.Alloc(64);
			f->PixelSize = 16;
			*(int*)((byte*)f + 56) = (int)ComponentClass.Native_String(text);
			GUIEngine.Fonts[text] = font = (long)f;
			GUIEngine.Add_Ref(f);
		}
		GUIEngine.Add_Ref((void*)font);
		return (GUIFontClass*)font;
	}

	/// <summary>Rebuilds the glyph texture after the look changed: counts rebuilds at +60.</summary>
	public static void Font_Rebuild_Texture(GUIFontClass* font) => *(int*)((byte*)font + 60) += 1;

	/// <summary>The named effect of the engine's effects library, with a reference for the caller.</summary>
	public static GUIEffectClass* Effect_Find_Or_Create(char* name)
	{
		string text = new string(name);
		if (!GUIEngine.Effects.TryGetValue(text, out long effect))
		{
			GUIEffectClass* e = (GUIEffectClass*)LowMemory.Alloc(32);
			GUIEngine.Effects[text] = effect = (long)e;
			GUIEngine.Add_Ref(e);
		}
		GUIEngine.Add_Ref((void*)effect);
		return (GUIEffectClass*)effect;
	}

	public static char* Effect_Get_Shader(GUIEffectClass* effect) => (char*)*(int*)effect;

	/// <summary>Uses the named shader (null for none) and takes its parameters from the shader file.</summary>
	public static void Effect_Set_Shader(GUIEffectClass* effect, sbyte* shader)
	{
		string name = shader == null ? null : new string(shader);
		GUIEngine.Set_String(effect, 0, GUIEngine.Wide(name));
		Module1.Load_Shader_Parameters(effect, name);
	}

	public static int Effect_Get_Parameter_Count(GUIEffectClass* effect) => Module1.Effect_Parameters(effect).Count;

	public static char* Effect_Get_Parameter_Name(GUIEffectClass* effect, int index) => (char*)Module1.Effect_Parameters(effect)[index].Key;

	public static EffectClass.ParameterType Effect_Get_Parameter_Type(GUIEffectClass* effect, int index) => (EffectClass.ParameterType)Module1.Effect_Parameters(effect)[index].Value;
}

public unsafe partial struct nRefCount
{
	public static void REF_PTR_RELEASE(RefCountClass* p0) => GUIEngine.Release(p0);
}

public unsafe partial struct GUISceneClass
{
	/// <summary>The scene's window changed size: it and all its components draw at the new size.</summary>
	public void On_Size()
	{
		fixed (GUISceneClass* self = &this)
			Resize((GUIGenericComponentClass*)self, WindowWidth, WindowHeight);
	}

	private static void Resize(GUIGenericComponentClass* c, int width, int height)
	{
		c->WindowWidth = width;
		c->WindowHeight = height;
		foreach (long child in GUIEngine.Children_Of(c))
			Resize((GUIGenericComponentClass*)child, width, height);
	}

	public bool Is_Native_Size() => WindowWidth == NativeWindowWidth && WindowHeight == NativeWindowHeight;

	/// <summary>Gives the scene the input focus, or takes it away.</summary>
	public void Set_Focus(bool focus)
	{
		fixed (GUISceneClass* self = &this)
		{
			int* focused = (int*)(GUIEngine.Engine + 20);
			if (focus)
				*focused = (int)self;
			else if (*focused == (int)self)
				*focused = 0;
		}
	}
}

public unsafe partial struct GUITexturedQuadClass
{
	public RenderInfoType* Get_Base_Texture_Render_Info()
	{
		fixed (RenderInfoType* info = &RenderInfo)
			return info;
	}

	public alPrimRenderMode Get_RenderMode()
	{
		fixed (GUITexturedQuadClass* self = &this)
			return (alPrimRenderMode)(*(int*)((byte*)self + GUIEngine.RenderModeSlot));
	}

	public void Set_RenderMode(alPrimRenderMode mode)
	{
		fixed (GUITexturedQuadClass* self = &this)
			*(int*)((byte*)self + GUIEngine.RenderModeSlot) = (int)mode;
	}

	public void Set_UV_Rotation(float radians) => UVRotationAngle = radians;

	public void Set_Orientation(GUITextureDataClass.OrientationType orientation) => RenderInfo.Orientation = orientation;

	public unsafe partial struct RenderInfoType
	{
		/// <summary>The render mode of the quad this render info belongs to (at +672 in it).</summary>
		public int Get_RenderMode()
		{
			fixed (RenderInfoType* self = &this)
				return *(int*)((byte*)self - 672 + GUIEngine.RenderModeSlot);
		}
	}
}

public unsafe partial struct GUIRectangleRenderableClass
{
	/// <summary>Repeats the texture across (x) and down (y) instead of stretching it; kept at +72 and +73.</summary>
	public void Tile(bool x, bool y)
	{
		fixed (GUIRectangleRenderableClass* self = &this)
		{
			((byte*)self)[72] = (byte)(x ? 1 : 0);
			((byte*)self)[73] = (byte)(y ? 1 : 0);
		}
	}
}

public unsafe partial struct GUITextureDataClass
{
	/// <summary>A texture of one frame at 30 frames a second, stopped, until its art says otherwise.</summary>
	public void Init()
	{
		AnimationWidth = Math.Max(AnimationWidth, 1u);
		AnimationHeight = Math.Max(AnimationHeight, 1u);
		AnimationRate = AnimationRate > 0 ? AnimationRate : 30f;
		AnimationTime = 0;
		AnimationStatus = 0;
	}

	/// <summary>Advances a playing animation; at the last frame a looping one starts again, another stops there.</summary>
	public void Animate(float dt)
	{
		if (AnimationStatus == 0)
			return;
		float length = AnimationWidth * AnimationHeight / AnimationRate;
		AnimationTime += dt;
		if (AnimationTime < length)
			return;
		if (AnimationLooping)
			AnimationTime %= length;
		else
		{
			AnimationTime = length;
			AnimationStatus = 0;
		}
	}
}

namespace ZenvoTia.GUI
{
	public unsafe partial class ComponentClass
	{
		private static byte* B(void* p) => (byte*)p;

		private static void Set_Bit(void* c, int offset, int bit, bool on) => B(c)[offset] = (byte)(on ? B(c)[offset] | bit : B(c)[offset] & ~bit);

		/// <summary>Asks for the component's frame to be built again before it is next drawn.</summary>
		public static void component_Req_Action_Frame(GUIGenericComponentClass* c)
		{
			*(int*)(B(c) + GUIEngine.FrameRequestsSlot) += 1;
			Module1.RefreshComponentLayout(c);
		}

		public static int System_GUIScene_Get() => (int)GUIEngine.Engine;

		/// <summary>How much taller the scene's window is than its native size.</summary>
		public static double GUIScene_Get_Scale_Factor_Y(int system, GUISceneClass* scene) => scene == null ? 1.0 : (double)scene->WindowHeight / scene->NativeWindowHeight;

		public static void Set_Render_Smooth_Time(GUIAdvancedTickerClass* ticker, float time) => ticker->renderSmoothTime = System.Math.Max(0f, time);

		private static readonly Dictionary<long, List<ulong>> junctions = new Dictionary<long, List<ulong>>();

		/// <summary>Takes a junction out of the line's network.</summary>
		public static void Remove_Node_From_Network(GUIBranchingLineClass* line, ulong node_id)
		{
			if (junctions.TryGetValue((long)line, out List<ulong> nodes))
				nodes.Remove(node_id);
		}

		// ---- frames, edit boxes, combo boxes ----

		/// <summary>A frame right under its scene can drag the scene's window.</summary>
		public static bool GUIFrame_Frame_Can_Be_A_Drag_Frame(GUIFrameClass* frame)
		{
			GUIGenericComponentClass* parent = (GUIGenericComponentClass*)((GUIGenericComponentClass*)frame)->Parent;
			return parent != null && parent->Type == GUIComponentType.GUI_SCENE;
		}

		public static GUITextureDataClass.OrientationType GUIFrame_Get_Texture_Rotation_Mode(GUIFrameClass* frame) => (GUITextureDataClass.OrientationType)(*(int*)(B(frame) + GUIEngine.OrientationSlot));

		public static void GUIFrame_Set_Texture_Rotation_Mode(GUIFrameClass* frame, GUITextureDataClass.OrientationType mode)
		{
			*(int*)(B(frame) + GUIEngine.OrientationSlot) = (int)mode;
			component_Req_Action_Frame((GUIGenericComponentClass*)frame);
		}

		public static GUIFontClass.JustifyType GUIEditBox_Get_Justification(GUIEditBoxClass* box) => (GUIFontClass.JustifyType)(*(int*)(B(box) + GUIEngine.JustifySlot));

		public static void GUIEditBox_Set_Justification(GUIEditBoxClass* box, GUIFontClass.JustifyType value) => *(int*)(B(box) + GUIEngine.JustifySlot) = (int)value;

		public static void GUIEditBox_Set_Editable(GUIEditBoxClass* box, bool on) => B(box)[698] = (byte)(on ? 1 : 0);

		/// <summary>A multi-line box also accepts the return key.</summary>
		public static void GUIEditBox_Enable_Multiline_Support(GUIEditBoxClass* box, bool on)
		{
			B(box)[699] = (byte)(on ? 1 : 0);
			B(box)[700] = (byte)(on ? 1 : B(box)[700]);
		}

		/// <summary>The text shown: the box's text, or as many stars for a password box.</summary>
		public static void GUIEditBox_Update_Display_Text(GUIEditBoxClass* box, bool redraw)
		{
			string text = new string((char*)*(int*)(B(box) + GUIEngine.TextSlot));
			GUIEngine.Set_String(box, GUIEngine.DisplayTextSlot, GUIEngine.Wide(B(box)[702] != 0 ? new string('*', text.Length) : text));
		}

		public static GUIFontClass.JustifyType GUIComboBox_Get_Justification(GUIComboBoxClass* box) => (GUIFontClass.JustifyType)(*(int*)(B(box) + GUIEngine.JustifySlot));

		public static void GUIComboBox_Set_Justification(GUIComboBoxClass* box, GUIFontClass.JustifyType value) => *(int*)(B(box) + GUIEngine.JustifySlot) = (int)value;

		// ---- list boxes ----

		public static void GUIListBox_Set_Selection_Mode(GUIListBoxClass* box, int mode, bool keep_selection) => *(int*)(B(box) + GUIEngine.SelectionModeSlot) = mode;

		public static void GUIListBox_Set_Normal_Row_Height(GUIListBoxClass* box, float height) => *(float*)(B(box) + 820) = height;

		public static void GUIListBox_Set_Shrink_To_Fit_Mode(GUIListBoxClass* box, bool on) { Set_Bit(box, 845, 16, on); GUIListBox_Update_Layout(box); }

		public static void GUIListBox_Set_Word_Wrap_Mode_List(GUIListBoxClass* box, bool on) => Set_Bit(box, 845, 2, on);

		public static void GUIListBox_Set_Word_Wrap_Mode_Entries(GUIListBoxClass* box, bool on) => Set_Bit(box, 845, 4, on);

		public static void GUIListBox_Set_Truncate_Mode(GUIListBoxClass* box, bool on) => Set_Bit(box, 845, 8, on);

		public static void GUIListBox_Show_Headers(GUIListBoxClass* box, bool on) { Set_Bit(box, 845, 128, on); GUIListBox_Update_Layout(box); }

		public static int GUIListBox_Get_Scroll_Index(GUIListBoxClass* box) => *(int*)(B(box) + GUIEngine.ScrollIndexSlot);

		public static int GUIListBox_Get_Scroll_Steps(GUIListBoxClass* box) => *(int*)(B(box) + GUIEngine.ScrollStepsSlot);

		public static void GUIListBox_Set_Scroll_Index(GUIListBoxClass* box, int index)
		{
			*(int*)(B(box) + GUIEngine.ScrollIndexSlot) = index;
			GUIListBox_Update_Layout(box);
		}

		/// <summary>Places the rows (a header row first when headers show) from the scroll index on; the rows that
		/// don't fit give the scroll steps; a box that shrinks to fit takes the height of all its rows.</summary>
		public static void GUIListBox_Update_Layout(GUIListBoxClass* box)
		{
			GUIGenericComponentClass* c = (GUIGenericComponentClass*)box;
			List<long> list = Module1.Rows_Of(box);
			// The row height is in pixels at the scene's native size.
			GUISceneClass* scene = (GUISceneClass*)c->Scene;
			float row_height = *(float*)(B(box) + 820) / (scene != null ? scene->NativeWindowHeight : c->WindowHeight);
			int header = (B(box)[845] & 128) != 0 ? 1 : 0;
			if ((B(box)[845] & 16) != 0)
				c->Bounds.Height = (list.Count + header) * row_height;
			int visible = System.Math.Max(0, (int)System.Math.Floor(c->Bounds.Height / row_height + 1e-4) - header);
			int steps = System.Math.Max(0, list.Count - visible);
			int index = System.Math.Max(0, System.Math.Min(steps, *(int*)(B(box) + GUIEngine.ScrollIndexSlot)));
			*(int*)(B(box) + GUIEngine.ScrollStepsSlot) = steps;
			*(int*)(B(box) + GUIEngine.ScrollIndexSlot) = index;
			for (int r = 0; r < list.Count; r++)
				for (int* item = (int*)((byte*)list[r] + 8); *item != 0; item++)
				{
					GUIGenericComponentClass* entry = (GUIGenericComponentClass*)*(int*)*item;
					entry->Bounds.Y = (r - index + header) * row_height;
					entry->Bounds.Height = row_height;
					entry->Hidden = r < index || r >= index + visible;
				}
		}

		// ---- trees: a level is a native block (expanded at 80, indentation at 84, outline style at 88, tree at 92) ----

		private static readonly Dictionary<long, List<long>> levels = new Dictionary<long, List<long>>();

		private static List<long> Levels(GUITreeClass* tree)
		{
			if (!levels.TryGetValue((long)tree, out List<long> list))
				levels[(long)tree] = list = new List<long>();
			return list;
		}

		/// <summary>Adds a level, indented 16 pixels more than the one above.</summary>
		public static void Add_Tree_Depth_Level(GUITreeClass* tree)
		{
			GUITreeClass.GUITreeLevelClass* level = (GUITreeClass.GUITreeLevelClass*)LowMemory.Alloc(96);
			level->indentation = 16f * Levels(tree).Count;
			level->parent = (int)tree;
			Levels(tree).Add((long)level);
		}

		public static void Remove_Tree_Depth_Level(GUITreeClass* tree, uint depth)
		{
			LowMemory.Free((void*)Levels(tree)[(int)depth]);
			Levels(tree).RemoveAt((int)depth);
		}

		public static int Get_Level_Count(GUITreeClass* tree) => Levels(tree).Count;

		/// <summary>The level at a depth; the levels down to it are made when missing.</summary>
		public static GUITreeClass.GUITreeLevelClass* Get_Tree_Level(GUITreeClass* tree, uint depth)
		{
			while (Levels(tree).Count <= depth)
				Add_Tree_Depth_Level(tree);
			return (GUITreeClass.GUITreeLevelClass*)Levels(tree)[(int)depth];
		}

		/// <summary>Writes the tree's level settings out to its nodes: the tree is laid out again.</summary>
		public static void Flush_Component_Data_To_Table(int tree) => Module1.RefreshComponentLayout((GUIGenericComponentClass*)tree);

		public static void Set_Shrink_Enabled(GUITreeClass* tree, bool on) => tree->shrinkToFitElements = on;

		public static void Set_Allow_Node_Selection(GUITreeClass* tree, bool on) => tree->allowsNodeSelection = on ? 1 : 0;

		public static void Set_Text_Wordwrap(GUITreeClass* tree, bool on) => tree->enableWordWrap = on ? 1 : 0;

		/// <summary>The tree's frame takes mouse collisions (passively) or lets them through.</summary>
		public static void Set_Frame_Passive_Collision_Enabled(GUITreeClass* tree, bool on)
		{
			tree->frameHasMouseCollision = on ? 1 : 0;
			((GUIGenericComponentClass*)tree->frame)->MouseCollision = on;
		}
	}
}
