// Stand-in for the native engine behind ZenvoTia (stubs/ZenvoTiaEngine): its enumerations.

/// <summary>Kind of a native GUI component, kept in its header (GUIGenericComponentClass.Type).</summary>
public enum GUIComponentType
{
	GUI_UNKNOWN,
	GUI_AALOGIC,
	CARD_TICKER,
	GUI_TYPE_APP_DRAWN,
	BRANCHING_LINE_COMPONENT,
	GUI_CAROUSEL,
	GUI_TYPE_CLOCK_PROGRESS,
	GUI_COMBO_BOX,
	GUI_EDIT_BOX,
	Frame,
	GUI_FULLSCREEN_3D_SCENE,
	GUI_GROUP,
	GUI_ICON_BUTTON,
	GUI_TYPE_LINE,
	ListBox,
	GUI_MENU,
	GUI_MODEL,
	GUI_MOVIE,
	GUI_PARTICLE,
	GUI_TYPE_PROGRESS_BAR,
	GUI_COMPONENT_ANIMATION_QUAD,
	QuadCollection,
	GUI_SCENE,
	GUI_TYPE_SCENE_REFERENCE,
	GUI_TYPE_SLIDER_BAR,
	GUI_TYPE_TEXT_BUTTON,
	GUI_TYPE_TEXT,
	GUI_TICKER,
	GUI_TOOLTIP,
	GUI_TREE,
}

/// <summary>Which property of a component an animation track drives; the engine names them POSX, POSY, ...
/// in this order (Module1.Enum_Names).</summary>
public enum GUIAnimationApplicationType
{
	GUI_ANIMATION_APPLY_POSX,
	GUI_ANIMATION_APPLY_POSY,
	GUI_ANIMATION_APPLY_SIZEX,
	GUI_ANIMATION_APPLY_SIZEY,
	GUI_ANIMATION_APPLY_ALPHA,
	GUI_ANIMATION_APPLY_TINT,
	GUI_ANIMATION_APPLY_BRIGHTNESS,
	GUI_ANIMATION_APPLY_HIDDEN,
	GUI_ANIMATION_APPLY_TEXTURE,
	GUI_ANIMATION_APPLY_TELETYPE,
	GUI_ANIMATION_APPLY_TELETYPE_TOGGLE,
	GUI_ANIMATION_APPLY_SCENE_REFERENCE_ROTATION,
	GUI_ANIMATION_APPLY_MOVIE_RENDER_MODE,
	GUI_ANIMATION_APPLY_LINE_WIDTH,
	GUI_ANIMATION_APPLY_LINE_OFFSET_V,
	GUI_ANIMATION_APPLY_LINE_SIZE_V,
	APPLY_TEXTURE_INTERPOLATION,
	APPLY_UV_ANGLE,
	APPLY_UV_MAPPING,
}

public partial struct GUITreeClass
{
	public enum OutlineGraphicsStyle
	{
		OUTLINE_NONE,
		OUTLINE_TOWARDS_PARENT,
		OUTLINE_BELOW_PARENT,
	}
}

public partial struct GUIKeyFrameClass
{
	public enum InterpolationType
	{
		ABRUPT,
	}
}

public partial struct PG
{
	public partial struct PGLogger
	{
		public enum LogLevel
		{
			HIGH,
		}
	}
}
