// Stand-in for the native GUI engine behind ZenvoTia.GUI (stubs/ZenvoTiaEngine): what each kind of
// component does, over the fields its wrapper reads at fixed offsets (see each wrapper class), the
// parts the engine makes for a kind (frames, slider bars, lines), list box rows, tree levels, scenes,
// textured quads and their texture animation, fonts and effects.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using ZenvoTia.GUI;

internal partial class Module1
{
	private unsafe static byte* B(void* p) => (byte*)p;

	private unsafe static bool Flag(void* c, int bit) => (B(c)[GUIEngine.FlagsSlot] & bit) != 0;

	private unsafe static void Set_Flag(void* c, int bit, bool on) => B(c)[GUIEngine.FlagsSlot] = (byte)(on ? B(c)[GUIEngine.FlagsSlot] | bit : B(c)[GUIEngine.FlagsSlot] & ~bit);

	/// <summary>The defaults and parts of a new component of each kind.</summary>
	internal unsafe static void Init_Kind(GUIGenericComponentClass* c)
	{
		byte* p = (byte*)c;
		switch (c->Type)
		{
			case GUIComponentType.GUI_SCENE:
			case GUIComponentType.GUI_FULLSCREEN_3D_SCENE:
				GUISceneClass* scene = (GUISceneClass*)c;
				scene->NativeWindowWidth = (short)c->WindowWidth;
				scene->NativeWindowHeight = (short)c->WindowHeight;
				scene->WindowWidth = c->WindowWidth;
				scene->WindowHeight = c->WindowHeight;
				scene->PivotX = scene->PivotY = 0.5f;
				c->Bounds.Width = c->Bounds.Height = 1;
				c->AllowFocus = true;
				GUIEngine.SceneLibrary.Add((long)c);
				GUIEngine.Add_Ref(c);
				break;
			case GUIComponentType.ListBox:
			case GUIComponentType.GUI_MENU:
				*(int*)(p + 628) = (int)GUIEngine.Create_Part(c, GUIComponentType.Frame);
				*(int*)(p + 632) = (int)GUIEngine.Create_Part(c, GUIComponentType.GUI_TYPE_SLIDER_BAR);
				*(float*)(p + 820) = 24f;
				Add_List_Column((GUIListBoxClass*)c, "Column_1");
				c->AllowFocus = true;
				break;
			case GUIComponentType.GUI_COMBO_BOX:
				*(int*)(p + 572) = (int)GUIEngine.Create_Part(c, GUIComponentType.ListBox);
				*(int*)(p + 580) = 8;
				p[614] = 1;
				p[615] = 1;
				c->AllowFocus = true;
				break;
			case GUIComponentType.GUI_EDIT_BOX:
				*(int*)(p + 644) = (int)GUIEngine.Create_Part(c, GUIComponentType.Frame);
				*(short*)(p + 696) = 256;
				p[698] = 1;
				c->AllowFocus = true;
				break;
			case GUIComponentType.GUI_TOOLTIP:
				*(int*)(p + GUIEngine.TooltipFrameSlot) = (int)GUIEngine.Create_Part(c, GUIComponentType.Frame);
				*(int*)(p + GUIEngine.TooltipLineSlot) = (int)GUIEngine.Create_Part(c, GUIComponentType.GUI_TYPE_LINE);
				*(float*)(p + 0x270) = 1f;
				*(float*)(p + 0x26c) = 256f;
				break;
			case GUIComponentType.GUI_TREE:
				*(long*)(p + 752) = (long)GUIEngine.Create_Part(c, GUIComponentType.Frame);
				ComponentClass.Add_Tree_Depth_Level((GUITreeClass*)c);
				break;
			case GUIComponentType.GUI_TYPE_SCENE_REFERENCE:
				*(int*)(p + 576) = (int)GUIEngine.Create_Part(c, GUIComponentType.GUI_TYPE_SLIDER_BAR);
				*(int*)(p + 580) = (int)GUIEngine.Create_Part(c, GUIComponentType.GUI_TYPE_SLIDER_BAR);
				break;
			case GUIComponentType.GUI_COMPONENT_ANIMATION_QUAD:
				GUITexturedQuadClass* quad = (GUITexturedQuadClass*)c;
				quad->Renderable = (GUIRectangleRenderableClass*)LowMemory.Alloc(80);
				quad->Renderable->TextureDataInfo.Init();
				quad->RenderInfo.AnimationIndex = -1;
				*(int*)(p + GUIEngine.RenderModeSlot) = (int)ZenvoTia.Graphics.RenderModeType.RENDER_WRAP;
				break;
			case GUIComponentType.GUI_CAROUSEL:
				*(float*)(p + 0x270) = *(float*)(p + 0x274) = *(float*)(p + 0x278) = 1f;
				foreach (int color in new[] { 0x27c, 0x28c, 0x29c })
					*(RGBAClass*)(p + color) = c->EditorNodeColor;
				for (int i = 0; i < 4; i++)
					*(float*)(p + 0x250 + 4 * i) = *(float*)(p + 0x260 + 4 * i) = (&c->Bounds.X)[i];
				*(int*)(p + 0x310) = 3;
				*(int*)(p + 0x31c) = 1;
				*(int*)(p + 0x320) = 8;
				p[0x315] = 255;
				p[0x316] = 128;
				ResetCarouselArrows((GUICarouselClass*)c);
				break;
			case GUIComponentType.GUI_TICKER:
				*(float*)(p + 0x250) = 1f;
				*(float*)(p + 0x2c4) = 0.1f;
				*(float*)(p + 0x2c8) = 0.2f;
				p[560] = 1;
				p[0x2d4] = 1;
				break;
			case GUIComponentType.CARD_TICKER:
				GUIAdvancedTickerClass* ticker = (GUIAdvancedTickerClass*)c;
				ticker->minScale = 0.5f;
				ticker->maxScale = ticker->speedFactor = 1f;
				ticker->zoomStep = 0.1f;
				ticker->renderSmoothTime = 0.1f;
				break;
			case GUIComponentType.GUI_TYPE_TEXT_BUTTON:
				*(float*)(p + 0x230) = *(float*)(p + 0x234) = 4f;
				c->AllowFocus = true;
				goto case GUIComponentType.GUI_TYPE_TEXT;
			case GUIComponentType.GUI_TYPE_TEXT:
				ocn((GUITextBlockClass*)c, nGUI.Font_Find_Or_Create(GUIEngine.Wide("Default")));
				break;
			case GUIComponentType.GUI_ICON_BUTTON:
				c->AllowFocus = true;
				break;
			case GUIComponentType.GUI_TYPE_PROGRESS_BAR:
				*(float*)(p + GUIEngine.SegmentsSlot) = 10f;
				p[556] = 1;
				break;
			case GUIComponentType.GUI_TYPE_SLIDER_BAR:
				*(int*)(p + 0x240) = 1;
				p[GUIEngine.HorizontalSlot] = 1;
				c->AllowFocus = true;
				break;
			case GUIComponentType.GUI_GROUP:
				p[577] = 1;
				break;
			case GUIComponentType.GUI_TYPE_LINE:
				*(float*)(p + 0x208) = *(float*)(p + 0x210) = 1f;
				break;
			case GUIComponentType.GUI_MODEL:
				*(float*)(p + 0x210) = 45f * 0.017453292f;
				*(int*)(p + GUIEngine.ModelNameSlot) = (int)ComponentClass.Native_String("");
				break;
		}
	}

	/// <summary>Asks for the component to be laid out again before it is next drawn.</summary>
	internal unsafe static void nwd(GUIGenericComponentClass* c) => RefreshComponentLayout(c);

	internal unsafe static void RefreshComponentLayout(GUIGenericComponentClass* c)
	{
		*(int*)(B(c) + GUIEngine.LayoutRequestsSlot) += 1;
		foreach (long child in GUIEngine.Children_Of(c))
			GUIGenericComponentClass_Recalculate_Margins((GUIGenericComponentClass*)child);
	}

	// ---- carousel ----

	internal unsafe static void SetCarouselActiveScale(GUICarouselClass* c, float v) { *(float*)(B(c) + 0x278) = v; RefreshCarousel(c); }

	internal unsafe static void SetCarouselBackScale(GUICarouselClass* c, float v) { *(float*)(B(c) + 0x274) = v; RefreshCarousel(c); }

	internal unsafe static void SetCarouselFrontScale(GUICarouselClass* c, float v) { *(float*)(B(c) + 0x270) = v; RefreshCarousel(c); }

	/// <summary>Makes the given child (by index) the active one.</summary>
	internal unsafe static void SetCarouselActiveControl(GUICarouselClass* c, uint index)
	{
		int count = GUIEngine.Children_Of((GUIGenericComponentClass*)c).Count(child => !Is_Arrow(c, child));
		*(int*)(B(c) + 0x2c4) = (int)Math.Min(index, (uint)Math.Max(count - 1, 0));
		RefreshCarousel(c);
	}

	internal unsafe static void SetCarouselHasArrows(GUICarouselClass* c, bool on) => B(c)[0x314] = (byte)(on ? 1 : 0);

	internal unsafe static void SetCarouselBackgroundMargins(GUICarouselClass* c, int x, int y)
	{
		*(int*)(B(c) + GUIEngine.MarginsSlot) = x;
		*(int*)(B(c) + GUIEngine.MarginsSlot + 4) = y;
	}

	private unsafe static bool Is_Arrow(GUICarouselClass* c, long child) =>
		child == *(int*)(B(c) + GUIEngine.ArrowsSlot) || child == *(int*)(B(c) + GUIEngine.ArrowsSlot + 4);

	/// <summary>Arrow size 32x32 pixels, 8 apart, at position 0.</summary>
	internal unsafe static void ResetCarouselArrows(GUICarouselClass* c)
	{
		*(float*)(B(c) + 0x32c) = 0f;
		*(float*)(B(c) + 0x330) = *(float*)(B(c) + 0x334) = 32f;
		*(float*)(B(c) + 0x338) = 8f;
	}

	/// <summary>Takes the arrows' size from a quad (its pixel size in its scene).</summary>
	internal unsafe static void SetCarouselArrowPropertiesFromQuad(GUICarouselClass* c, uint quad)
	{
		*(float*)(B(c) + 0x330) = (float)Math.Round(GUIEngine.Pixel_Width((GUIGenericComponentClass*)quad));
		*(float*)(B(c) + 0x334) = (float)Math.Round(GUIEngine.Pixel_Height((GUIGenericComponentClass*)quad));
	}

	/// <summary>Makes the two arrow buttons when the carousel has arrows (or when forced) and places them.</summary>
	internal unsafe static void SetCarouselArrowsFromProperties(GUICarouselClass* c, bool force)
	{
		GUIGenericComponentClass* self = (GUIGenericComponentClass*)c;
		for (int i = 0; i < 2; i++)
			if (*(int*)(B(c) + GUIEngine.ArrowsSlot + 4 * i) == 0 && (force || B(c)[0x314] != 0))
				*(int*)(B(c) + GUIEngine.ArrowsSlot + 4 * i) = (int)GUIEngine.Create_Part(self, GUIComponentType.GUI_ICON_BUTTON);
		RefreshCarousel(c);
	}

	/// <summary>Places the arrows (left and right of the carousel, at the arrow position from its top) and
	/// shows them only when the carousel has arrows.</summary>
	internal unsafe static void RefreshCarousel(GUICarouselClass* c)
	{
		GUIGenericComponentClass* self = (GUIGenericComponentClass*)c;
		float w = self->WindowWidth, h = self->WindowHeight;
		float size_x = *(float*)(B(c) + 0x330) / w, size_y = *(float*)(B(c) + 0x334) / h, spacing = *(float*)(B(c) + 0x338) / w;
		for (int i = 0; i < 2; i++)
		{
			GUIGenericComponentClass* arrow = (GUIGenericComponentClass*)*(int*)(B(c) + GUIEngine.ArrowsSlot + 4 * i);
			if (arrow == null)
				continue;
			float x = i == 0 ? -spacing - size_x : self->Bounds.Width + spacing;
			GUIGenericComponentClass_Set_Bounds(arrow, x, *(float*)(B(c) + 0x32c) / h, size_x, size_y);
			arrow->Hidden = B(c)[0x314] == 0;
		}
	}

	// ---- buttons and text ----

	/// <summary>Sets a check state; one that isn't checkable stays unchecked, and a radio button's checked siblings are unchecked.</summary>
	internal unsafe static void SetButtonCheckState(GUIButtonBase* b, ButtonCheckState state, bool notify, bool from_input)
	{
		if (B(b)[0x1e9] == 0)
			return;
		*(int*)(B(b) + 0x1ec) = (int)state;
		GUIGenericComponentClass* c = (GUIGenericComponentClass*)b;
		if (B(b)[0x1f0] != 0 && (int)state == 1 && c->Parent != 0)
			foreach (long sibling in GUIEngine.Children_Of((GUIGenericComponentClass*)c->Parent))
				if (sibling != (long)b && B((void*)sibling)[0x1f0] != 0)
					*(int*)(B((void*)sibling) + 0x1ec) = 0;
	}

	internal unsafe static void ocj(GUIButtonBase* b, ButtonCheckState state, bool notify, bool from_input) => SetButtonCheckState(b, state, notify, from_input);

	internal unsafe static void SetButtonIsRadioButton(GUIButtonBase* b, bool on)
	{
		B(b)[0x1f0] = (byte)(on ? 1 : 0);
		if (on)
			B(b)[0x1e9] = 1;
	}

	internal unsafe static void ock(GUIButtonBase* b, bool on) => SetButtonIsRadioButton(b, on);

	internal unsafe static void oca(GUITextButtonClass* b, GUIFontClass.JustifyType v) => *(int*)(B(b) + GUIEngine.JustifySlot) = (int)v;

	internal unsafe static int ocb(GUITextButtonClass* b) => *(int*)(B(b) + GUIEngine.JustifySlot);

	internal unsafe static void occ(GUITextButtonClass* b, bool on) => Set_Flag(b, GUIEngine.WordWrap, on);

	internal unsafe static bool ocd(GUITextButtonClass* b) => Flag(b, GUIEngine.WordWrap);

	internal unsafe static void oce(GUITextButtonClass* b, bool on) => Set_Flag(b, GUIEngine.Truncate, on);

	internal unsafe static bool ocf(GUITextButtonClass* b) => Flag(b, GUIEngine.Truncate);

	internal unsafe static void ocg(GUITextButtonClass* b, bool on) => Set_Flag(b, GUIEngine.CapsLock, on);

	internal unsafe static bool och(GUITextButtonClass* b) => Flag(b, GUIEngine.CapsLock);

	/// <summary>The text's font; the text holds a reference on it.</summary>
	internal unsafe static void ocn(GUITextBlockClass* t, GUIFontClass* font)
	{
		GUIEngine.Add_Ref(font);
		GUIEngine.Release((void*)*(int*)(B(t) + GUIEngine.FontSlot));
		*(int*)(B(t) + GUIEngine.FontSlot) = (int)font;
		Fit_Text((GUIGenericComponentClass*)t);
	}

	internal unsafe static void oco(GUITextBlockClass* t, GUIFontClass.JustifyType v) => *(int*)(B(t) + GUIEngine.JustifySlot) = (int)v;

	internal unsafe static void ocp(GUITextBlockClass* t, GUIFontClass.VJustifyType v) => *(int*)(B(t) + GUIEngine.VJustifySlot) = (int)v;

	internal unsafe static void ocq(GUITextBlockClass* t, bool on) => Set_Flag(t, GUIEngine.WordWrap, on);

	internal unsafe static void ocr(GUITextBlockClass* t, bool on) => Set_Flag(t, GUIEngine.Truncate, on);

	internal unsafe static void ocs(GUITextBlockClass* t, bool on) => Set_Flag(t, GUIEngine.ParseSubtext, on);

	internal unsafe static bool oct(GUITextBlockClass* t) => Flag(t, GUIEngine.ParseSubtext);

	internal unsafe static void ocu(GUITextBlockClass* t, bool on) => B(t)[0x258] = (byte)(on ? 1 : 0);

	internal unsafe static void ocv(GUITextBlockClass* t, bool on) => B(t)[0x259] = (byte)(on ? 1 : 0);

	internal unsafe static void ocw(GUITextBlockClass* t, bool on)
	{
		B(t)[0x25A] = (byte)(on ? 1 : 0);
		Fit_Text((GUIGenericComponentClass*)t);
	}

	internal unsafe static void ocx(GUITextBlockClass* t, float v) { *(float*)(B(t) + 0x25c) = v; Fit_Text((GUIGenericComponentClass*)t); }

	internal unsafe static void ocy(GUITextBlockClass* t, float v) { *(float*)(B(t) + 0x260) = v; Fit_Text((GUIGenericComponentClass*)t); }

	/// <summary>An auto-resizing text takes the height of one line of its font plus its vertical padding.</summary>
	private unsafe static void Fit_Text(GUIGenericComponentClass* t)
	{
		GUIFontClass* font = (GUIFontClass*)*(int*)(B(t) + GUIEngine.FontSlot);
		if (B(t)[0x25A] != 0 && font != null)
			t->Bounds.Height = (font->PixelSize + 2 * *(float*)(B(t) + 0x260)) / t->WindowHeight;
	}

	internal unsafe static void ocz(GUITextBlockClass* t, bool on) => Set_Flag(t, GUIEngine.PartialExterior, on);

	internal unsafe static void oda(GUITextBlockClass* t, bool on) => Set_Flag(t, GUIEngine.PartialInterior, on);

	internal unsafe static bool odb(GUITextBlockClass* t) => Flag(t, GUIEngine.PartialExterior);

	internal unsafe static bool odc(GUITextBlockClass* t) => Flag(t, GUIEngine.PartialInterior);

	internal unsafe static void odd(GUITextBlockClass* t, bool on) => Set_Flag(t, GUIEngine.TileExterior, on);

	internal unsafe static void ode(GUITextBlockClass* t, bool on) => Set_Flag(t, GUIEngine.TileInterior, on);

	internal unsafe static bool odf(GUITextBlockClass* t) => Flag(t, GUIEngine.TileExterior);

	internal unsafe static bool odg(GUITextBlockClass* t) => Flag(t, GUIEngine.TileInterior);

	internal unsafe static void odh(GUITextBlockClass* t, GUITextureDataClass.OrientationType v) => *(int*)(B(t) + GUIEngine.OrientationSlot) = (int)v;

	internal unsafe static GUITextureDataClass.OrientationType odi(GUITextBlockClass* t) => (GUITextureDataClass.OrientationType)(*(int*)(B(t) + GUIEngine.OrientationSlot));

	// ---- progress bar and clock ----

	internal unsafe static void oej(GUIProgressBarClass* b, float filled) => *(float*)(B(b) + 0x228) = Math.Max(0f, Math.Min(1f, filled));

	internal unsafe static void oem(GUIProgressBarClass* b, bool horizontal) => B(b)[556] = (byte)(horizontal ? 1 : 0);

	internal unsafe static double oef(GUIProgressBarClass* b) => *(float*)(B(b) + GUIEngine.SegmentsSlot);

	internal unsafe static void oeg(GUIProgressBarClass* b, uint segments) => *(float*)(B(b) + GUIEngine.SegmentsSlot) = segments;

	internal unsafe static void oen(GUIProgressBarClass* b, bool on) => B(b)[0x22e] = (byte)(on ? 1 : 0);

	internal unsafe static void oeo(GUIProgressBarClass* b, bool on) => B(b)[0x22f] = (byte)(on ? 1 : 0);

	/// <summary>Sizes the bar along its length to whole square segments (a segment is as long as the bar is thick).</summary>
	internal unsafe static void oec(GUIProgressBarClass* b)
	{
		GUIGenericComponentClass* c = (GUIGenericComponentClass*)b;
		float segments = *(float*)(B(b) + GUIEngine.SegmentsSlot);
		if (B(b)[556] != 0)
			c->Bounds.Width = segments * c->Bounds.Height * c->WindowHeight / c->WindowWidth;
		else
			c->Bounds.Height = segments * c->Bounds.Width * c->WindowWidth / c->WindowHeight;
	}

	internal unsafe static alPrimRenderMode obc(GUIClockProgressClass* c) => (alPrimRenderMode)(*(int*)(B(c) + GUIEngine.RenderModeSlot));

	internal unsafe static void obd(GUIClockProgressClass* c, alPrimRenderMode mode) => *(int*)(B(c) + GUIEngine.RenderModeSlot) = (int)mode;

	/// <summary>The fill the clock shows in the editor's preview.</summary>
	internal unsafe static void obe(GUIClockProgressClass* c, float fill) => *(float*)(B(c) + GUIEngine.ClockFillSlot) = fill;

	internal unsafe static void obf(GUIClockProgressClass* c, bool on) => B(c)[0x20c] = (byte)(on ? 1 : 0);

	// ---- lines ----

	internal unsafe static void obp(GUILineClass* l, float v) => *(float*)(B(l) + 0x20c) = v;

	internal unsafe static void obq(GUILineClass* l, float v) => *(float*)(B(l) + 0x210) = v;

	internal unsafe static void obt(GUILineClass* l, float v) => *(float*)(B(l) + 0x208) = v;

	internal unsafe static void SetLineWidth(byte* line, float v) => *(float*)(line + 0x208) = v;

	/// <summary>Sets an end of the line (relative to its parent) and makes the bounds the box around both ends.</summary>
	private unsafe static void Set_Line_Point(GUILineClass* l, int slot, float x, float y)
	{
		*(float*)(B(l) + slot) = x;
		*(float*)(B(l) + slot + 4) = y;
		float* start = (float*)(B(l) + GUIEngine.StartPointSlot), end = (float*)(B(l) + GUIEngine.EndPointSlot);
		GUIGenericComponentClass* c = (GUIGenericComponentClass*)l;
		c->Bounds.X = Math.Min(start[0], end[0]);
		c->Bounds.Y = Math.Min(start[1], end[1]);
		c->Bounds.Width = Math.Abs(end[0] - start[0]);
		c->Bounds.Height = Math.Abs(end[1] - start[1]);
	}

	private unsafe static Rect Parent_Origin(GUILineClass* l)
	{
		GUIGenericComponentClass* parent = (GUIGenericComponentClass*)((GUIGenericComponentClass*)l)->Parent;
		return parent == null ? default(Rect) : World_Bounds(parent);
	}

	internal unsafe static void obr(GUILineClass* l, Vector2* v) => Set_Line_Point(l, GUIEngine.StartPointSlot, v->X, v->Y);

	internal unsafe static void obs(GUILineClass* l, Vector2* v) => Set_Line_Point(l, GUIEngine.EndPointSlot, v->X, v->Y);

	internal unsafe static void obu(GUILineClass* l, Vector2* v) => Set_Line_Point(l, GUIEngine.StartPointSlot, v->X - Parent_Origin(l).x, v->Y - Parent_Origin(l).y);

	internal unsafe static void obv(GUILineClass* l, Vector2* v) => Set_Line_Point(l, GUIEngine.EndPointSlot, v->X - Parent_Origin(l).x, v->Y - Parent_Origin(l).y);

	// ---- movie, model, particle, slider, group, scene reference, full-screen 3D scene ----

	/// <summary>Makes the movie's textured quad (a part the movie draws into).</summary>
	internal unsafe static void ohx(GUIMovieQuadClass* m) => *(int*)(B(m) + 0x294) = (int)GUIEngine.Create_Part((GUIGenericComponentClass*)m, GUIComponentType.GUI_COMPONENT_ANIMATION_QUAD);

	/// <summary>Passes the movie's render mode and alpha on to its quad.</summary>
	internal unsafe static void nzs(GUIMovieQuadClass* m)
	{
		GUIGenericComponentClass* quad = (GUIGenericComponentClass*)*(int*)(B(m) + 0x294);
		if (quad != null)
		{
			*(int*)(B(quad) + GUIEngine.RenderModeSlot) = *(int*)(B(m) + GUIEngine.RenderModeSlot);
			((GUITexturedQuadClass*)quad)->AttributesField2 = B(m)[0x2b1] != 0 ? 1 : 0;
		}
	}

	internal unsafe static alPrimRenderMode nzr(GUIMovieQuadClass* m) => (alPrimRenderMode)(*(int*)(B(m) + GUIEngine.RenderModeSlot));

	internal unsafe static void nzq(GUIMovieQuadClass* m, alPrimRenderMode mode)
	{
		*(int*)(B(m) + GUIEngine.RenderModeSlot) = (int)mode;
		nzs(m);
	}

	internal unsafe static std.FixedStringBuffer* ModelGetModelName(GUI3DModelClass* m) => (std.FixedStringBuffer*)*(int*)(B(m) + GUIEngine.ModelNameSlot);

	/// <summary>Shows the named model (the name is copied).</summary>
	internal unsafe static void Set_Model(GUI3DModelClass* m, std.FixedStringBuffer* name, bool reset_camera)
	{
		GUIEngine.Set_String(m, GUIEngine.ModelNameSlot, ComponentClass.Native_String(GUIEngine.Managed(name)));
		if (reset_camera)
			*(float*)(B(m) + 0x210) = 45f * 0.017453292f;
	}

	internal unsafe static char* GetParticleName(GUIParticleComponentClass* p) => (char*)*(int*)(B(p) + GUIEngine.ParticleNameSlot);

	internal unsafe static bool nzz(GUISliderBarClass* s) => B(s)[GUIEngine.HorizontalSlot] != 0;

	internal unsafe static void nzy(GUISliderBarClass* s, bool horizontal) => B(s)[GUIEngine.HorizontalSlot] = (byte)(horizontal ? 1 : 0);

	/// <summary>A group can be drawn as one batch when it allows it and holds only plain quads.</summary>
	internal unsafe static bool IsGroupOptimized(GUIGroupClass* g)
	{
		List<long> list = GUIEngine.Children_Of((GUIGenericComponentClass*)g);
		return B(g)[577] != 0 && list.Count > 0 && list.All(child =>
		{
			GUITexturedQuadClass* quad = (GUITexturedQuadClass*)child;
			return ((GUIGenericComponentClass*)child)->Type == GUIComponentType.GUI_COMPONENT_ANIMATION_QUAD && quad->RenderInfo.AnimationIndex == -1
				&& quad->UVRotationAngle == 0 && *(int*)(B(quad) + GUIEngine.RenderModeSlot) == (int)ZenvoTia.Graphics.RenderModeType.RENDER_WRAP
				&& (quad->AttributesField1 & 6) == 0 && (quad->AttributesField2 & 2) == 0;
		});
	}

	/// <summary>Lays the children out in a row (box horizontal) or a column (box vertical), from the group's origin.</summary>
	internal unsafe static void RefreshGroupLayout(GUIGroupClass* g)
	{
		int layout = *(int*)(B(g) + 0x234);
		float offset = 0;
		foreach (long child in GUIEngine.Children_Of((GUIGenericComponentClass*)g))
		{
			GUIGenericComponentClass* c = (GUIGenericComponentClass*)child;
			if (layout == 1 || layout == 3)
			{
				c->Bounds.X = offset;
				offset += c->Bounds.Width;
			}
			else if (layout == 2 || layout == 4)
			{
				c->Bounds.Y = offset;
				offset += c->Bounds.Height;
			}
		}
	}

	/// <summary>Takes the referenced scene's size as the reference's scroll range (margins 0 when there is no scene).</summary>
	internal unsafe static void nzh(GUISceneReferenceClass* r)
	{
		GUIGenericComponentClass* scene = (GUIGenericComponentClass*)*(int*)(B(r) + 0x234);
		for (int i = 0; i < 4; i++)
			*(float*)(B(r) + 0x25c + 4 * i) = 0;
		if (scene != null)
		{
			*(float*)(B(r) + 0x264) = Math.Max(0, *(short*)(B(scene) + 0x42e) - GUIEngine.Pixel_Width((GUIGenericComponentClass*)r));
			*(float*)(B(r) + 0x268) = Math.Max(0, *(short*)(B(scene) + 0x430) - GUIEngine.Pixel_Height((GUIGenericComponentClass*)r));
		}
	}

	internal unsafe static void nzg(GUISceneReferenceClass* r, float radians) => *(float*)(B(r) + 0x238) = radians;

	internal unsafe static sbyte* GetPostFXChain(GUIFullscreen3DSceneClass* s) => (sbyte*)*(int*)(B(s) + GUIEngine.PostFXSlot);

	internal unsafe static void SetPostFXChain(GUIFullscreen3DSceneClass* s, sbyte* chain) => GUIEngine.Set_String(s, GUIEngine.PostFXSlot, GUIEngine.Ansi(new string(chain)));

	// ---- tooltip ----

	internal unsafe static GUIGenericComponentClass* GetTooltipFrame(GUITooltipClass* t) => (GUIGenericComponentClass*)*(int*)(B(t) + GUIEngine.TooltipFrameSlot);

	internal unsafe static byte* GetTooltipLine(GUITooltipClass* t) => (byte*)*(int*)(B(t) + GUIEngine.TooltipLineSlot);

	internal unsafe static float GetTooltipLineAngle(GUITooltipClass* t) => *(float*)(B(t) + GUIEngine.LineAngleSlot);

	internal unsafe static float GetTooltipLineLength(GUITooltipClass* t) => *(float*)(B(t) + GUIEngine.LineLengthSlot);

	internal unsafe static void SetTooltipLineAngle(GUITooltipClass* t, float degrees) { *(float*)(B(t) + GUIEngine.LineAngleSlot) = degrees; RefreshTooltipFrame(t); }

	internal unsafe static void SetTooltipLineLength(GUITooltipClass* t, float pixels) { *(float*)(B(t) + GUIEngine.LineLengthSlot) = pixels; RefreshTooltipFrame(t); }

	/// <summary>The speed is kept as its inverse, the time the tooltip's animation takes.</summary>
	internal unsafe static void SetTooltipAnimationSpeedMultiplier(GUITooltipClass* t, float speed) => *(float*)(B(t) + 0x270) = 1f / speed;

	internal unsafe static void SetTooltipMaximumTextWidth(GUITooltipClass* t, float pixels) { *(float*)(B(t) + 0x26c) = pixels; RefreshTooltipFrame(t); }

	/// <summary>Runs the connection line from the tooltip's origin at its angle and length (pixels), and makes
	/// the frame as wide as the maximum text width and the text margins.</summary>
	internal unsafe static void RefreshTooltipFrame(GUITooltipClass* t)
	{
		GUIGenericComponentClass* self = (GUIGenericComponentClass*)t;
		double angle = *(float*)(B(t) + GUIEngine.LineAngleSlot) * Math.PI / 180, length = *(float*)(B(t) + GUIEngine.LineLengthSlot);
		GUILineClass* line = (GUILineClass*)GetTooltipLine(t);
		Set_Line_Point(line, GUIEngine.StartPointSlot, 0, 0);
		Set_Line_Point(line, GUIEngine.EndPointSlot, (float)(length * Math.Cos(angle) / self->WindowWidth), (float)(length * Math.Sin(angle) / self->WindowHeight));
		GetTooltipFrame(t)->Bounds.Width = (*(float*)(B(t) + 0x26c) + 2 * *(float*)(B(t) + 0x238)) / self->WindowWidth;
	}
}
