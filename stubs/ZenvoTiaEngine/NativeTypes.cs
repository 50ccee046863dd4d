// Stand-in for the native engine behind ZenvoTia (stubs/ZenvoTiaEngine): the native types that the
// decompiled Module1 code and the wrappers name, as unmanaged structs with the fields they touch, and
// the native functions that nothing here runs, declared extern as Module1 declares its own.
// Generated from the build's error list; layouts, enums and working bodies are in the other files.
using System.Runtime.CompilerServices;

[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Explicit, Size = 16)]
public unsafe partial struct AllocatorHolder { }
public unsafe partial struct AllocatorVp { }
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Explicit, Size = 24)]
public unsafe partial struct AltStringBuffer { }
public unsafe partial struct AnimHandle { }
public unsafe partial struct AnimationHandle
{
	public uint ptr;
}
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Explicit, Size = 8)]
public unsafe partial struct ArrayAllocator { }
public unsafe partial struct AszList
{
	public std.avq._Node** _Myhead;
}
public unsafe partial struct AtaIterator { }
public unsafe partial struct AtvIterator
{
	public void* _Ptr;
}
public unsafe partial struct AwuIterator
{
	public std.avq._Node* _Ptr;
}
public unsafe partial struct AwvHandle { }
public unsafe partial struct Box3Class
{
	public Box3Class.CenterType Center;
	public Box3Class.ExtentType Extent;
	public unsafe partial struct CenterType
	{
		public float X;
		public float Y;
		public float Z;
		public int pad;
	}
	public unsafe partial struct ExtentType
	{
		public float X;
		public float Y;
		public float Z;
		public int pad;
	}
}
public enum ButtonCheckState {  }
public unsafe partial struct ChunkAllocator { }
public unsafe partial struct ChunkFile
{
	public unsafe partial struct ChunkFileReaderClass { }
	public unsafe partial struct ChunkFileWriterClass { }
}
public unsafe partial struct ChunkRef { }
public unsafe partial struct CircleClass
{
	public float Radius;
	public float X;
	public float Y;
}
public unsafe partial struct ComponentIterator { }
public unsafe partial struct ComponentPointerVector { }
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Explicit, Size = 8)]
public unsafe partial struct ComponentVector { }
public unsafe partial struct ComponentVectorConstIterator { }
public unsafe partial struct ComponentVectorIterator { }
public unsafe partial struct CullObjectClass
{
	public int Data;
}
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Explicit, Size = 40)]
public unsafe partial struct CurveEvaluator { }
public unsafe partial struct D3DXFLOAT16
{
	public ushort value;
}
public unsafe partial struct DdHandle { }
public unsafe partial struct EditBoxHandle { }
public unsafe partial struct EffectHandle { }
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Explicit, Size = 8)]
public unsafe partial struct Element { }
public unsafe partial struct EngineInterfaceRef { }
public unsafe partial struct EnumConverterClass { }
public unsafe partial struct EventContext { }
public unsafe partial struct FacingClass
{
	public float X;
	public float Y;
	public float Z;
}
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Explicit, Size = 32)]
public unsafe partial struct FastThreadLockFlagClass { }
public unsafe partial struct FileClass { }
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Explicit, Size = 48)]
public unsafe partial struct FixedStringBuffer
{
	[System.Runtime.InteropServices.FieldOffset(32)] public FixedStringBuffer._BxType _Bx;
	[System.Runtime.InteropServices.FieldOffset(40)] public int _Myres;
	[System.Runtime.InteropServices.FieldOffset(44)] public uint _Mysize;
	public unsafe partial struct _BxType
	{
		public void* _Ptr;
	}
}
public unsafe partial struct FontHandle { }
public unsafe partial struct FrameHandle { }
public unsafe partial struct GALMEZA
{
	public unsafe partial struct LoggerClass
	{
		public unsafe partial struct LogContextStruct { }
	}
	public unsafe partial struct PGLogLocation { }
	public unsafe partial struct PGLogger
	{
		public unsafe partial struct LogLevel { }
	}
}
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Explicit, Size = 664)]
public unsafe partial struct GUI3DModelClass { }
public unsafe partial struct GUIAALogicClass { }
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Explicit, Size = 64)]
public unsafe partial struct GUIActionClass { }
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Explicit, Size = 936)]
public unsafe partial struct GUIAdvancedTickerClass
{
	[System.Runtime.InteropServices.FieldOffset(848)] public int downButtonOffset;
	[System.Runtime.InteropServices.FieldOffset(852)] public float headerSpacing;
	[System.Runtime.InteropServices.FieldOffset(856)] public bool leftClickScroll;
	[System.Runtime.InteropServices.FieldOffset(860)] public int leftClickScrollThreshold;
	[System.Runtime.InteropServices.FieldOffset(864)] public bool lockedMouseMovement;
	[System.Runtime.InteropServices.FieldOffset(868)] public float lockedVelocitySmoothtime;
	[System.Runtime.InteropServices.FieldOffset(872)] public float maxScale;
	[System.Runtime.InteropServices.FieldOffset(876)] public float minScale;
	[System.Runtime.InteropServices.FieldOffset(880)] public GUIAdvancedTickerClass.OrientationType orientation;
	[System.Runtime.InteropServices.FieldOffset(884)] public float origin;
	[System.Runtime.InteropServices.FieldOffset(888)] public float overscrollSpringConstant;
	[System.Runtime.InteropServices.FieldOffset(892)] public float renderSmoothTime;
	[System.Runtime.InteropServices.FieldOffset(896)] public float sceneSpacing;
	[System.Runtime.InteropServices.FieldOffset(900)] public float sectionSpacing;
	[System.Runtime.InteropServices.FieldOffset(904)] public bool shrinkToFitElements;
	[System.Runtime.InteropServices.FieldOffset(908)] public float speedFactor;
	[System.Runtime.InteropServices.FieldOffset(912)] public float tickerMargin;
	[System.Runtime.InteropServices.FieldOffset(916)] public float tickerPercentMargin;
	[System.Runtime.InteropServices.FieldOffset(920)] public int upButtonOffset;
	[System.Runtime.InteropServices.FieldOffset(924)] public float velocityBrakePercentPerSec;
	[System.Runtime.InteropServices.FieldOffset(928)] public float zoomStep;
	public enum OrientationType {  }
}
public unsafe partial struct GUIAdvancedTickerEventDataClass { }
public unsafe partial struct GUIAlamoEngineInterfaceClass { }
public unsafe partial struct GUIAnimationClass
{
	public int Name;
}
public unsafe partial struct GUIAnimationFinishedEventDataClass { }
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Explicit, Size = 680)]
public unsafe partial struct GUIBranchingLineClass
{
	[System.Runtime.InteropServices.FieldOffset(664)] public bool allowPartialTiles;
	[System.Runtime.InteropServices.FieldOffset(668)] public alPrimRenderMode renderMode;
	[System.Runtime.InteropServices.FieldOffset(672)] public bool tileConnections;
}
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Explicit, Size = 504)]
public unsafe partial struct GUIButtonBase { }
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Explicit, Size = 832)]
public unsafe partial struct GUICarouselClass { }
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Explicit, Size = 664)]
public unsafe partial struct GUIClockProgressClass { }
public unsafe partial struct GUIColorKeyFrameClass { }
public unsafe partial struct GUIColorValue { }
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Explicit, Size = 664)]
public unsafe partial struct GUIComboBoxClass { }
public unsafe partial struct GUIComponentManager { }
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Explicit, Size = 48)]
public unsafe partial struct GUIDisplayItemClass
{
	public unsafe partial struct DataFormatType { }
}
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Explicit, Size = 712)]
public unsafe partial struct GUIEditBoxClass
{
	public enum CaseType { NORMAL_CASE, UPPER_CASE, LOWER_CASE }
}
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Explicit, Size = 32)]
public unsafe partial struct GUIEffectClass
{
	[System.Runtime.InteropServices.FieldOffset(29)] public bool ForceGlobalFlag;
}
public unsafe partial struct GUIEffectControllerClass { }
public unsafe partial struct GUIEffectInstanceClass { }
public unsafe partial struct GUIEngineInterfaceClass { }
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Explicit, Size = 32)]
public unsafe partial struct GUIEventDataClass { }
public enum GUIEventDataType { GUI_EVENT_DATA_GENERIC, GUI_EVENT_DATA_KEYBOARD, GUI_EVENT_DATA_TICKER, GUI_EVENT_DATA_ADVANCED_TICKER, GUI_EVENT_DATA_HYPERLINK, GUI_EVENT_DATA_ANIMATION_FINISHED, GUI_EVENT_DATA_MENU_ITEM_CLICKED }
public unsafe partial struct GUIFloatKeyFrameClass { }
public unsafe partial struct GUIFloatValue { }
public unsafe partial struct GUIFontClass
{
	public bool BoldFlag;
	public bool DropShadowFlag;
	public int DropShadowOffset;
	public bool ItalicFlag;
	public bool OutlineFlag;
	public int PixelSize;
	public int QualityType;
	public enum JustifyType {  }
	public enum VJustifyType {  }
}
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Explicit, Size = 664)]
public unsafe partial struct GUIFrameClass
{
	public unsafe partial struct QuadIDType { }
}
public unsafe partial struct GUIFullscreen3DSceneClass { }
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Explicit, Size = 664)]
public unsafe partial struct GUIGenericComponentClass
{
	[System.Runtime.InteropServices.FieldOffset(256)] public bool AllowFocus;
	[System.Runtime.InteropServices.FieldOffset(257)] public bool AllowOverlayEffects;
	[System.Runtime.InteropServices.FieldOffset(264)] public GUIAnimationClass* AnimationResource;
	[System.Runtime.InteropServices.FieldOffset(272)] public GUIAnimationClass* Animation_Old_Resource;
	[System.Runtime.InteropServices.FieldOffset(280)] public byte Attributes;
	[System.Runtime.InteropServices.FieldOffset(284)] public float Bottom_Margin_Pixels;
	[System.Runtime.InteropServices.FieldOffset(288)] public GUIGenericComponentClass.BoundsType Bounds;
	[System.Runtime.InteropServices.FieldOffset(304)] public float BrighteningAmount;
	[System.Runtime.InteropServices.FieldOffset(308)] public bool EditorHidden;
	[System.Runtime.InteropServices.FieldOffset(312)] public RGBAClass EditorNodeColor;
	[System.Runtime.InteropServices.FieldOffset(328)] public bool EventSource;
	[System.Runtime.InteropServices.FieldOffset(329)] public bool Expanded;
	[System.Runtime.InteropServices.FieldOffset(330)] public bool Hidden;
	[System.Runtime.InteropServices.FieldOffset(331)] public bool Initialized;
	[System.Runtime.InteropServices.FieldOffset(332)] public float Left_Margin_Pixels;
	[System.Runtime.InteropServices.FieldOffset(336)] public bool MouseCollision;
	[System.Runtime.InteropServices.FieldOffset(16)] public uint Parent;
	[System.Runtime.InteropServices.FieldOffset(340)] public float Right_Margin_Pixels;
	[System.Runtime.InteropServices.FieldOffset(344)] public uint Scene;
	[System.Runtime.InteropServices.FieldOffset(348)] public GUIGenericComponentClass.ScreenJustifyType ScreenHorizontalJustification;
	[System.Runtime.InteropServices.FieldOffset(352)] public GUIGenericComponentClass.ScreenVerticalJustifyType ScreenVerticalJustification;
	[System.Runtime.InteropServices.FieldOffset(356)] public int TabOrder;
	[System.Runtime.InteropServices.FieldOffset(360)] public float Top_Margin_Pixels;
	[System.Runtime.InteropServices.FieldOffset(364)] public GUIComponentType Type;
	[System.Runtime.InteropServices.FieldOffset(368)] public int WindowHeight;
	[System.Runtime.InteropServices.FieldOffset(372)] public bool WindowLike;
	[System.Runtime.InteropServices.FieldOffset(376)] public int WindowWidth;
	[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Explicit, Size = 16)]
	public unsafe partial struct BoundsType
	{
		[System.Runtime.InteropServices.FieldOffset(12)] public float Height;
		[System.Runtime.InteropServices.FieldOffset(8)] public float Width;
		[System.Runtime.InteropServices.FieldOffset(0)] public float X;
		[System.Runtime.InteropServices.FieldOffset(4)] public float Y;
	}
	public enum ScreenJustifyType {  }
	public enum ScreenVerticalJustifyType {  }
}
public unsafe partial struct GUIGenericValue { }
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Explicit, Size = 664)]
public unsafe partial struct GUIGroupClass
{
	public unsafe partial struct GroupLayoutType { }
}
public unsafe partial struct GUIHyperlinkClass { }
public unsafe partial struct GUIHyperlinkEventDataClass { }
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Explicit, Size = 664)]
public unsafe partial struct GUIIconButtonClass
{
	public unsafe partial struct QuadIDType { }
}
public unsafe partial struct GUIIntegerKeyFrameClass { }
public unsafe partial struct GUIIntegerValue { }
public unsafe partial struct GUIKeyFrameClass
{
}
public unsafe partial struct GUIKeyboardModifiableDataClass { }
public unsafe partial struct GUILeafNodeComponentClass { }
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Explicit, Size = 664)]
public unsafe partial struct GUILineClass { }
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Explicit, Size = 872)]
public unsafe partial struct GUIListBoxClass
{
	[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Explicit, Size = 72)]
	public unsafe partial struct ColumnClass
	{
		public unsafe partial struct HeaderStyleType { }
	}
	[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Explicit, Size = 160)]
	public unsafe partial struct RowClass { }
}
public unsafe partial struct GUIManagerClass { }
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Explicit, Size = 960)]
public unsafe partial struct GUIMenuClass
{
	[System.Runtime.InteropServices.FieldOffset(949)] public bool playsBuiltInAnimations;
	[System.Runtime.InteropServices.FieldOffset(952)] public int selected;
}
public unsafe partial struct GUIMenuItemClickedDataClass { }
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Explicit, Size = 2616)]
public unsafe partial struct GUIModelRenderableClass { }
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Explicit, Size = 696)]
public unsafe partial struct GUIMovieQuadClass { }
public unsafe partial struct GUIParticleComponentClass { }
public unsafe partial struct GUIParticleSetDataClass { }
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Explicit, Size = 664)]
public unsafe partial struct GUIProgressBarClass
{
	public unsafe partial struct QuadIDType { }
}
public unsafe partial struct GUIQuadCollectionBase { }
public unsafe partial struct GUIQuadCollectionClass { }
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Explicit, Size = 120)]
public unsafe partial struct GUIQuadRenderableBase { }
public unsafe partial struct GUIRectangleRenderableClass
{
	public GUITextureDataClass TextureDataInfo;
}
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Explicit, Size = 1168)]
public unsafe partial struct GUISceneClass
{
	[System.Runtime.InteropServices.FieldOffset(1133)] public sbyte AttributesVariableField0;
	[System.Runtime.InteropServices.FieldOffset(1134)] public sbyte AttributesVariableField1;
	[System.Runtime.InteropServices.FieldOffset(1135)] public sbyte AttributesVariableField2;
	[System.Runtime.InteropServices.FieldOffset(1136)] public bool Is_Preview;
	[System.Runtime.InteropServices.FieldOffset(1137)] public bool Is_Utility;
	[System.Runtime.InteropServices.FieldOffset(1072)] public short NativeWindowHeight;
	[System.Runtime.InteropServices.FieldOffset(1070)] public short NativeWindowWidth;
	[System.Runtime.InteropServices.FieldOffset(1140)] public float PivotX;
	[System.Runtime.InteropServices.FieldOffset(1144)] public float PivotY;
	[System.Runtime.InteropServices.FieldOffset(1148)] public int PreviewSizeX;
	[System.Runtime.InteropServices.FieldOffset(1152)] public int PreviewSizeY;
	[System.Runtime.InteropServices.FieldOffset(1156)] public int UseScriptInput;
	[System.Runtime.InteropServices.FieldOffset(1160)] public int WindowHeight;
	[System.Runtime.InteropServices.FieldOffset(1164)] public int WindowWidth;
}
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Explicit, Size = 664)]
public unsafe partial struct GUISceneReferenceClass { }
public unsafe partial struct GUIScriptCreationCallback { }
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Explicit, Size = 664)]
public unsafe partial struct GUISliderBarClass { }
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Explicit, Size = 664)]
public unsafe partial struct GUITextBlockClass
{
	public unsafe partial struct TeletypeModeEnum { }
}
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Explicit, Size = 664)]
public unsafe partial struct GUITextButtonClass
{
	public unsafe partial struct QuadIDType { }
}
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Explicit, Size = 144)]
public unsafe partial struct GUITextRenderableClass { }
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Explicit, Size = 72)]
public unsafe partial struct GUITextureDataClass
{
	[System.Runtime.InteropServices.FieldOffset(48)] public uint AnimationHeight;
	[System.Runtime.InteropServices.FieldOffset(52)] public bool AnimationLooping;
	[System.Runtime.InteropServices.FieldOffset(56)] public float AnimationRate;
	[System.Runtime.InteropServices.FieldOffset(60)] public int AnimationStatus;
	[System.Runtime.InteropServices.FieldOffset(64)] public float AnimationTime;
	[System.Runtime.InteropServices.FieldOffset(68)] public uint AnimationWidth;
	public enum OrientationType {  }
}
public unsafe partial struct GUITextureKeyFrameClass { }
public unsafe partial struct GUITextureSetDataClass { }
public unsafe partial struct GUITextureValue { }
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Explicit, Size = 696)]
public unsafe partial struct GUITexturedQuadClass
{
	[System.Runtime.InteropServices.FieldOffset(664)] public sbyte AttributesField1;
	[System.Runtime.InteropServices.FieldOffset(668)] public int AttributesField2;
	[System.Runtime.InteropServices.FieldOffset(672)] public GUITexturedQuadClass.RenderInfoType RenderInfo;
	[System.Runtime.InteropServices.FieldOffset(680)] public GUIRectangleRenderableClass* Renderable;
	[System.Runtime.InteropServices.FieldOffset(688)] public double UVRotationAngle;
	public unsafe partial struct RenderInfoType
	{
		public int AnimationIndex;
		public GUITextureDataClass.OrientationType Orientation;
	}
}
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Explicit, Size = 736)]
public unsafe partial struct GUITickerClass
{
	public enum ScrollButtonMovementType {  }
}
public unsafe partial struct GUITickerEventDataClass { }
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Explicit, Size = 664)]
public unsafe partial struct GUITooltipClass { }
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Explicit, Size = 768)]
public unsafe partial struct GUITreeClass
{
	[System.Runtime.InteropServices.FieldOffset(744)] public int allowsNodeSelection;
	[System.Runtime.InteropServices.FieldOffset(748)] public int enableWordWrap;
	[System.Runtime.InteropServices.FieldOffset(752)] public GUIFrameClass* frame;
	[System.Runtime.InteropServices.FieldOffset(760)] public int frameHasMouseCollision;
	[System.Runtime.InteropServices.FieldOffset(764)] public bool shrinkToFitElements;
	[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Explicit, Size = 96)]
	public unsafe partial struct GUITreeLevelClass
	{
		[System.Runtime.InteropServices.FieldOffset(80)] public bool defaultExpanded;
		[System.Runtime.InteropServices.FieldOffset(84)] public float indentation;
		[System.Runtime.InteropServices.FieldOffset(88)] public int outlineStyle;
		[System.Runtime.InteropServices.FieldOffset(92)] public int parent;
		public enum OutlineStyleTypeEnum {  }
	}
}
public unsafe partial struct GUITreeNodeDataClass { }
public unsafe partial struct GameTextClass { }
public unsafe partial struct GenericMultiLinkedList
{
	public int* Next;
	public int Tail;
}
public unsafe partial struct GenericMultiLinkedListConstIterator
{
	public int m_Instance;
	public int m_Node;
}
public unsafe partial struct GenericMultiLinkedListIterator
{
	public int m_Instance;
	public int m_Node;
}
public unsafe partial struct GenericMultiLinkedListReverseConstIterator
{
	public int m_Instance;
	public int m_Node;
}
public unsafe partial struct GenericMultiLinkedListReverseIterator
{
	public int m_Instance;
	public int m_Node;
}
public unsafe partial struct HModelHandle { }
public unsafe partial struct HWND__ { }
public unsafe partial struct HalfPlane2Class
{
	public HalfPlane2Class.CType c;
	public HalfPlane2Class.NType n;
	public unsafe partial struct CType
	{
		public float X;
		public float Y;
	}
	public unsafe partial struct NType
	{
		public float X;
		public float Y;
	}
}
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Explicit, Size = 16)]
public unsafe partial struct Int16Buffer { }
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Explicit, Size = 16)]
public unsafe partial struct Int32Buffer { }
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Explicit, Size = 16)]
public unsafe partial struct Int32Vector { }
public unsafe partial struct IntRef { }
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Explicit, Size = 16)]
public unsafe partial struct IntVector { }
public unsafe partial struct IteratorCell { }
public unsafe partial struct IteratorTagBase { }
public unsafe partial struct KeyFrameRef { }
public unsafe partial struct KeyFrameVector { }
public unsafe partial struct LanguageType { }
public unsafe partial struct LineSegmentClass
{
	public LineSegmentClass.AxisType Axis;
	public LineSegmentClass.CenterType Center;
	public LineSegmentClass.ExtentType Extent;
	public LineSegmentClass.PStartType pStart;
	public unsafe partial struct AxisType
	{
		public int X;
		public int Y;
		public int Z;
	}
	public unsafe partial struct CenterType
	{
		public int X;
		public int Y;
		public int Z;
	}
	public unsafe partial struct ExtentType
	{
		public int X;
		public int Y;
		public int Z;
	}
	public unsafe partial struct PStartType
	{
		public int X;
		public int Y;
		public int Z;
	}
}
public unsafe partial struct ListAllocator { }
public unsafe partial struct ListBoxHandle { }
public unsafe partial struct ListElementIterator { }
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Explicit, Size = 8)]
public unsafe partial struct ListVector { }
public unsafe partial struct LoggerHandle { }
public unsafe partial struct LuaMemberFunctionDatabase { }
public unsafe partial struct Mat2Class
{
	public int M11;
	public int M12;
	public int M21;
	public int M22;
}
public unsafe partial struct Mat3Class { }
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Explicit, Size = 48)]
public unsafe partial struct Mat3DClass { }
public unsafe partial struct MegaFileClass
{
	public unsafe partial struct MegaFileOpenType { }
}
public unsafe partial struct MegaFileManagerClass { }
public unsafe partial struct MeshAllocator { }
public unsafe partial struct ModelRenderableHandle { }
public unsafe partial struct MultiLinkedListMember { }
public unsafe partial struct NameTable_V2
{
	public unsafe partial struct NameTableManager
	{
		public unsafe partial struct NameTableEntry
		{
			public int unlinked;
		}
	}
	public unsafe partial struct NameTableRef
	{
		public int _Ptr;
		public int index;
	}
}
public unsafe partial struct NativeBucketVector { }
public unsafe partial struct NativeBucketVectorValue { }
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Explicit, Size = 8)]
public unsafe partial struct NativeCameraDepthRangeTrack { }
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Explicit, Size = 8)]
public unsafe partial struct NativeCameraObjectFadeTrack { }
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Explicit, Size = 8)]
public unsafe partial struct NativeCameraPerspectiveTrack { }
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Explicit, Size = 8)]
public unsafe partial struct NativeCameraPositionTrack { }
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Explicit, Size = 8)]
public unsafe partial struct NativeCameraRollTrack { }
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Explicit, Size = 8)]
public unsafe partial struct NativeCameraTargetTrack { }
public unsafe partial struct NativeHashCompare { }
public unsafe partial struct NativeHashMap { }
public unsafe partial struct NativeHashTable { }
public unsafe partial struct NativeKeyLess { }
public unsafe partial struct NativeKeyValuePair { }
public unsafe partial struct NativeList { }
public unsafe partial struct NativeListConstIterator { }
public unsafe partial struct NativeListIterator { }
public unsafe partial struct NativeListNodeAllocator { }
public unsafe partial struct NativeListNodeHolder { }
public unsafe partial struct NativeListStorage
{
	public unsafe partial struct _Node { }
}
public unsafe partial struct NativeListValue { }
public unsafe partial struct NativeMap { }
public unsafe partial struct NativeMapConstIterator { }
public unsafe partial struct NativeMapContainer { }
public unsafe partial struct NativeMapIterator { }
public unsafe partial struct NativeMapIteratorBase { }
public unsafe partial struct NativeMapPair { }
public unsafe partial struct NativeMapTree
{
	[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Explicit, Size = 24)]
	public unsafe partial struct _Node { }
}
public unsafe partial struct NativeMapValue { }
public unsafe partial struct NativeOrderingK { }
public unsafe partial struct NativeOrderingL { }
public unsafe partial struct NativeOrderingM { }
public unsafe partial struct NativeVectorValue { }
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Explicit, Size = 8)]
public unsafe partial struct NodeHeader { }
public unsafe partial struct ObjectAllocator { }
public unsafe partial struct PG
{
	public unsafe partial struct LoggerClass { }
	public unsafe partial struct NoCopyNS
	{
		public unsafe partial struct NoCopy { }
	}
	[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Explicit, Size = 16)]
	public unsafe partial struct PGLogLocation { }
	public unsafe partial struct PGLogger
	{
	}
}
public unsafe partial struct PGLibProfileClass { }
public unsafe partial struct PGNameTable { }
public unsafe partial struct PGProfileData { }
public unsafe partial struct PGTimeType { }
public unsafe partial struct PointerAllocator2 { }
public enum PrimitiveVertexIDType {  }
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Explicit, Size = 16)]
public unsafe partial struct QuaternionClass { }
public unsafe partial struct QxBase { }
public unsafe partial struct QzBase { }
public unsafe partial struct RGBAClass { }
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Explicit, Size = 24)]
public unsafe partial struct Rect
{
	[System.Runtime.InteropServices.FieldOffset(12)] public float w;
	[System.Runtime.InteropServices.FieldOffset(0)] public float x;
	[System.Runtime.InteropServices.FieldOffset(4)] public float y;
	[System.Runtime.InteropServices.FieldOffset(8)] public float z;
}
public unsafe partial struct RectangleRenderableHandle { }
public unsafe partial struct RefCountClass { }
public unsafe partial struct Render
{
	public unsafe partial struct RenderBuffer { }
	public unsafe partial struct RenderDescriptor { }
	public unsafe partial struct RenderObject { }
}
public unsafe partial struct ResourceHandle
{
	public alTexture* texture;
}
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Explicit, Size = 40)]
public unsafe partial struct RoadControlPoint { }
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Explicit, Size = 80)]
public unsafe partial struct RoadHookPoint { }
public unsafe partial struct RoadPreset
{
	public RoadPreset.IntersectionData IntersectionData_;
	public RoadPreset.RoadData RoadData_;
	public unsafe partial struct IntersectionData
	{
		public int MeshExt;
		public int ScraperIn;
		public int ScraperOut;
	}
	public unsafe partial struct RoadData
	{
		public bool IsSplitRoad;
		public int MeshAlternate;
		public int MeshLeft;
		public int MeshMiddle;
		public int MeshRight;
		public bool ShiftStretch;
		public bool UnknownX14;
		public bool UnknownX17;
		public float Width;
	}
}
public unsafe partial struct RunTimeTypeClass { }
public unsafe partial struct RuntimeContext { }
public unsafe partial struct SceneHandle { }
public unsafe partial struct ScheduledTaskClass { }
public unsafe partial struct ShaderHandle { }
public unsafe partial struct SingletonManager { }
public unsafe partial struct SliderBarHandle { }
public unsafe partial struct SplineClass
{
	public unsafe partial struct EvaluatedData
	{
		public SplineClass.EvaluatedData.HeadingType Heading;
		public SplineClass.EvaluatedData.UpType Up;
		public float s;
		public unsafe partial struct HeadingType
		{
			public float X;
			public float Y;
			public float Z;
		}
		public unsafe partial struct UpType
		{
			public float X;
			public float Y;
			public float Z;
		}
	}
}
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Explicit, Size = 16)]
public unsafe partial struct StorageA { }
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Explicit, Size = 16)]
public unsafe partial struct StorageB { }
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Explicit, Size = 16)]
public unsafe partial struct StorageC { }
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Explicit, Size = 24)]
public unsafe partial struct StringBuffer { }
public unsafe partial struct TIMER_COMMAND { }
public unsafe partial struct TerrainAllocator { }
public unsafe partial struct TerrainTexture { }
public unsafe partial struct ThreadBehaviorType { }
public unsafe partial struct ThreadPoolClass { }
public unsafe partial struct ThreadPoolThreadClass { }
public unsafe partial struct ThreadPoolTransactionClass { }
public unsafe partial struct ThreadWrapperTaskManager { }
public unsafe partial struct ThreadWrapperUpdateClass { }
public unsafe partial struct UInt64Allocator { }
public unsafe partial struct UInt64Vector { }
public unsafe partial struct UInt64VectorValue { }
public unsafe partial struct UintAllocator2 { }
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Explicit, Size = 16)]
public unsafe partial struct Vector2
{
	[System.Runtime.InteropServices.FieldOffset(8)] public float X;
	[System.Runtime.InteropServices.FieldOffset(12)] public float Y;
}
public unsafe partial struct Vector2i { }
public unsafe partial struct Vector3 { }
public unsafe partial struct Vector3SIMD { }
public unsafe partial struct Vector3i { }
public unsafe partial struct Vector4 { }
public unsafe partial struct Vector4Legacy { }
public unsafe partial struct Vector4i { }
public unsafe partial struct VectorIterator { }
public unsafe partial struct VectorZeroInitTag { }
public unsafe partial struct WideAllocator { }
public unsafe partial struct WideBuffer { }
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Explicit, Size = 40)]
public unsafe partial struct WideString
{
	[System.Runtime.InteropServices.FieldOffset(24)] public WideString._BxType _Bx;
	[System.Runtime.InteropServices.FieldOffset(32)] public int _Myres;
	[System.Runtime.InteropServices.FieldOffset(36)] public uint _Mysize;
	public unsafe partial struct _BxType
	{
		public void* _Ptr;
	}
}
public unsafe partial struct _EXCEPTION_POINTERS { }
public unsafe partial struct _RTL_CRITICAL_SECTION { }
public unsafe partial struct _ldiv_t { }
public unsafe partial struct _s__ThrowInfo { }
public unsafe partial struct alAnim { }
public unsafe partial struct alAssetManager { }
public unsafe partial struct alAuxiliaryDepthBufferEnum { }
public unsafe partial struct alAuxiliaryRTEnum { }
public unsafe partial struct alBoxLightThreadWrapper { }
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Explicit, Size = 928)]
public unsafe partial struct alCamera
{
	[System.Runtime.InteropServices.FieldOffset(84)] public float AspectRatio;
	[System.Runtime.InteropServices.FieldOffset(80)] public float HFOV;
	[System.Runtime.InteropServices.FieldOffset(76)] public int SetFOVFlags;
	[System.Runtime.InteropServices.FieldOffset(52)] public float ZFar;
	[System.Runtime.InteropServices.FieldOffset(48)] public float ZNear;
}
public unsafe partial struct alCameraClass { }
public unsafe partial struct alCinematicCameraDepthRangeKeyFrame
{
	public float far_distance;
	public float near_distance;
}
public unsafe partial struct alCinematicCameraObjectFadeKeyFrame
{
	public float object_fade_distance;
	public float object_fade_distance_max_offset;
	public float object_reject_distance;
}
public unsafe partial struct alCinematicCameraPerspectiveKeyFrame
{
	public float aspect;
	public float horizontalFOV;
}
public unsafe partial struct alCinematicCameraPositionKeyFrame
{
	public Vector3 position;
}
public unsafe partial struct alCinematicCameraRollKeyFrame
{
	public float roll;
}
public unsafe partial struct alCinematicCameraTargetKeyFrame
{
	public Vector3 m_Position;
}
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Explicit, Size = 240)]
public unsafe partial struct alCinematicShot { }
public unsafe partial struct alColor { }
public unsafe partial struct alCookieLightThreadWrapper { }
public unsafe partial struct alDepthBufferType { }
public unsafe partial struct alDirectionalLight { }
public unsafe partial struct alDirectionalLightThreadWrapper { }
public unsafe partial struct alDriverType { }
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Explicit, Size = 136)]
public unsafe partial struct alFatVertex { }
public unsafe partial struct alFlags
{
	public uint u32;
}
public unsafe partial struct alHModel
{
	public unsafe partial struct SubObjectTransformModeEnum { }
}
public unsafe partial struct alLODSettings
{
	public unsafe partial struct Model
	{
		public unsafe partial struct StaticSetting
		{
			public unsafe partial struct Setting { }
		}
	}
}
public unsafe partial struct alLightContext { }
public unsafe partial struct alLightSourceThreadWrapper { }
public unsafe partial struct alLitBumpVertex
{
	public float bitanx;
	public float bitany;
	public float bitanz;
	public float normx;
	public float normy;
	public float normz;
	public uint rgba;
	public float tanx;
	public float tany;
	public float tanz;
	public float u;
	public float v;
	public float x;
	public float y;
	public float z;
}
public unsafe partial struct alLitVertex
{
	public float normx;
	public float normy;
	public float normz;
	public uint rgba;
	public float u;
	public float v;
	public float x;
	public float y;
	public float z;
}
public unsafe partial struct alMemoryBlob
{
	public byte* End;
	public byte* Ptr;
	public byte* Start;
}
public unsafe partial struct alMesh { }
public unsafe partial struct alMultisampleType { }
public unsafe partial struct alPGPCodeSpawner
{
	[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Explicit, Size = 16)]
	public unsafe partial struct CodeSpawnListEntry { }
}
public unsafe partial struct alPGPDeathSpawner
{
	[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Explicit, Size = 40)]
	public unsafe partial struct DeathSpawnListEntry { }
}
public unsafe partial struct alPointLightThreadWrapper { }
public unsafe partial struct alPostFxEnum { }
public enum alPrimRenderMode {  }
public unsafe partial struct alPrimVertex
{
	public uint rgba;
	public float u;
	public float v;
	public float x;
	public float y;
	public float z;
}
public unsafe partial struct alProjectedLightThreadWrapper { }
public unsafe partial struct alRandomizer
{
	public int BaseColor;
	public bool bUseBoundBoxCenter;
	public float fRotationRandomRange;
	public alRandomizer.FScaleBiasType fScaleBias;
	public float fScaleRandom;
	public float fScaleRandomRange;
	public byte fScaleRandomStepSize;
	public float fScaleTransRatio;
	public byte fScaleTransStepSize;
	public alRandomizer.VBaseOffsetType vBaseOffset;
	public alRandomizer.VRotationBiasType vRotationBias;
	public unsafe partial struct FScaleBiasType
	{
		public float X;
		public float Y;
		public float Z;
	}
	public unsafe partial struct VBaseOffsetType
	{
		public float X;
		public float Y;
		public float Z;
	}
	public unsafe partial struct VRotationBiasType
	{
		public float X;
		public float Y;
		public float Z;
	}
}
public unsafe partial struct alRenderTarget { }
public unsafe partial struct alRenderTargetType { }
public unsafe partial struct alRenderable { }
public unsafe partial struct alRenderableMesh { }
public unsafe partial struct alRenderableThreadWrapper { }
public unsafe partial struct alRoad
{
	public Box3Class Box;
}
public unsafe partial struct alScene
{
	public bool bIgnoreDestroyBank;
	[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Explicit, Size = 40)]
	public unsafe partial struct WindDisturbanceStruct { }
}
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Explicit, Size = 56)]
public unsafe partial struct alSimpleCameraController
{
}
public unsafe partial struct alSimpleScene { }
public unsafe partial struct alSpotLightThreadWrapper { }
public unsafe partial struct alTerrain
{
	[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Explicit, Size = 48)]
	public unsafe partial struct Shadow_Blob_Bucket { }
}
public unsafe partial struct alTerrainThreadWrapper
{
	[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Explicit, Size = 16)]
	public unsafe partial struct VertexColorStruct { }
}
public unsafe partial struct alTerrainTrackPreset
{
	[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Explicit, Size = 16)]
	public unsafe partial struct TerrainTexture { }
}
public unsafe partial struct alTexture { }
public unsafe partial struct alUtils
{
	public unsafe partial struct alUserData { }
}
public unsafe partial struct bn
{
	public int w;
	public int x;
	public int y;
	public int z;
}
public unsafe partial struct e
{
	public unsafe partial struct Progress
	{
		public unsafe partial struct State { }
	}
}
public unsafe partial struct eastl
{
	[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Explicit, Size = 8)]
	public unsafe partial struct Assignable { }
	public unsafe partial struct allocator { }
}
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Explicit, Size = 24)]
public unsafe partial struct mq
{
	[System.Runtime.InteropServices.FieldOffset(16)] public void* blocks;
	[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Explicit, Size = 8)]
	public unsafe partial struct ConstIterator { }
}
public unsafe partial struct nVector { }
public unsafe partial struct nr { }
public unsafe partial struct pc { }
public unsafe partial struct qv { }
namespace std
{
	[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Explicit, Size = 16)]
	public unsafe partial struct AllocatorHolder { }
	public unsafe partial struct ApxPointer { }
	[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Explicit, Size = 16)]
	public unsafe partial struct ApxVector { }
	public unsafe partial struct ArrayAllocator { }
	[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Explicit, Size = 48)]
	public unsafe partial struct AtrList { }
	[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Explicit, Size = 8)]
	public unsafe partial struct AtuNodeValue { }
	public unsafe partial struct AvwList { }
	public unsafe partial struct AwsAllocator { }
	public unsafe partial struct AxoIterator { }
	public unsafe partial struct AxtAllocator { }
	public unsafe partial struct ChunkAllocator { }
	public unsafe partial struct ChunkRef { }
	public unsafe partial struct ConstructAllocator { }
	public unsafe partial struct ConstructSource { }
	public unsafe partial struct ConstructTarget { }
	public unsafe partial struct DdHandle { }
	public unsafe partial struct EntryStorage { }
	[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Explicit, Size = 32)]
	public unsafe partial struct FixedStringBuffer { }
	public unsafe partial struct HandleAllocator { }
	public unsafe partial struct IntRef { }
	public unsafe partial struct IntVector { }
	public unsafe partial struct IteratorCell { }
	public unsafe partial struct IteratorTagBase { }
	public unsafe partial struct MeshAllocator { }
	public unsafe partial struct NativeOrderingA { }
	public unsafe partial struct NativeOrderingB { }
	public unsafe partial struct NativeOrderingC { }
	public unsafe partial struct NativeOrderingD { }
	public unsafe partial struct NativeOrderingE { }
	public unsafe partial struct NativeOrderingF { }
	public unsafe partial struct NativeOrderingG { }
	public unsafe partial struct NativeOrderingH { }
	public unsafe partial struct NativeOrderingI { }
	public unsafe partial struct NativeOrderingJ { }
	public unsafe partial struct NodeAllocator { }
	[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Explicit, Size = 8)]
	public unsafe partial struct NodeHeader { }
	public unsafe partial struct NodeKey { }
	public unsafe partial struct NodeList
	{
		[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Explicit, Size = 16)]
		public unsafe partial struct _Node { }
	}
	public unsafe partial struct NodeValue { }
	public unsafe partial struct ObjectAllocator { }
	public unsafe partial struct PointerAllocator { }
	public unsafe partial struct PointerAllocator2 { }
	public unsafe partial struct PointerHolder
	{
		public std.bem._Node* _Ptr;
	}
	public unsafe partial struct PointerOrderTwelve { }
	[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Explicit, Size = 8)]
	public unsafe partial struct ProfileHolder { }
	public unsafe partial struct ProfileTree
	{
		[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Explicit, Size = 16)]
		public unsafe partial struct _Node { }
	}
	public unsafe partial struct QzBase { }
	public unsafe partial struct SettingAllocator { }
	public unsafe partial struct SettingIterator { }
	public unsafe partial struct SettingIteratorAdapter { }
	[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Explicit, Size = 16)]
	public unsafe partial struct SettingsVector { }
	[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Explicit, Size = 16)]
	public unsafe partial struct SettingsVectorBase { }
	[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Explicit, Size = 32)]
	public unsafe partial struct SourceValue { }
	public unsafe partial struct TerrainAllocator { }
	public unsafe partial struct TransactionAllocator { }
	public unsafe partial struct UintAllocator { }
	public unsafe partial struct UintAllocator2 { }
	public unsafe partial struct ValueAllocator { }
	public unsafe partial struct ValueAssigner { }
	public unsafe partial struct ValueConstructor { }
	public unsafe partial struct VectorIterator { }
	public unsafe partial struct WideAllocator { }
	public unsafe partial struct WideBuffer { }
	[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Explicit, Size = 24)]
	public unsafe partial struct WideString { }
	public unsafe partial struct _Container_base0 { }
	public unsafe partial struct _Container_base12 { }
	public unsafe partial struct _Exception_ptr { }
	public unsafe partial struct _Iterator_base0 { }
	public unsafe partial struct _Iterator_base12 { }
	public unsafe partial struct _Nonscalar_ptr_iterator_tag { }
	public unsafe partial struct _Scalar_ptr_iterator_tag { }
	public unsafe partial struct aco { }
	public unsafe partial struct adm { }
	public unsafe partial struct adu { }
	public unsafe partial struct aed { }
	public unsafe partial struct aei { }
	public unsafe partial struct aeo { }
	[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Explicit, Size = 16)]
	public unsafe partial struct aez { }
	[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Explicit, Size = 8)]
	public unsafe partial struct afj { }
	[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Explicit, Size = 16)]
	public unsafe partial struct afp { }
	public unsafe partial struct afs { }
	[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Explicit, Size = 8)]
	public unsafe partial struct agb { }
	[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Explicit, Size = 8)]
	public unsafe partial struct agh { }
	public unsafe partial struct avq
	{
		[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Explicit, Size = 32)]
		public unsafe partial struct _Node
		{
			[System.Runtime.InteropServices.FieldOffset(24)] public std.avq._Node._MyvalType _Myval;
			public unsafe partial struct _MyvalType
			{
				public NameTable_V2.NameTableRef first;
			}
		}
	}
	public unsafe partial struct azq { }
	public unsafe partial struct bch
	{
		public Rect* value;
	}
	public unsafe partial struct bci
	{
		public uint* int_0;
	}
	public unsafe partial struct bck
	{
		public std.bem._Node* _Ptr;
	}
	public unsafe partial struct bcl
	{
		public std.PointerHolder* _Ptr;
	}
	[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Explicit, Size = 40)]
	public unsafe partial struct bdj
	{
		[System.Runtime.InteropServices.FieldOffset(16)] public void* _Myend;
		[System.Runtime.InteropServices.FieldOffset(24)] public Rect* _Myfirst;
		[System.Runtime.InteropServices.FieldOffset(32)] public Rect* _Mylast;
	}
	public unsafe partial struct bdr
	{
		public void* _Myend;
		public void* _Myfirst;
		public void* _Mylast;
	}
	public unsafe partial struct bdt { }
	public unsafe partial struct bdu
	{
		public int Myres;
		public int Mysize;
		public int Val;
	}
	public unsafe partial struct be
	{
		public int _Ptr;
	}
	[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Explicit, Size = 40)]
	public unsafe partial struct bee
	{
		[System.Runtime.InteropServices.FieldOffset(16)] public byte* array;
		[System.Runtime.InteropServices.FieldOffset(24)] public std.bem._Node* first;
		[System.Runtime.InteropServices.FieldOffset(32)] public float float_28;
		[System.Runtime.InteropServices.FieldOffset(36)] public uint int_24;
	}
	public unsafe partial struct bei
	{
		public std.bem._Node* int_0;
		public uint int_4;
	}
	public unsafe partial struct bek { }
	public unsafe partial struct bel { }
	public unsafe partial struct bem
	{
		[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Explicit, Size = 32)]
		public unsafe partial struct _Node
		{
			[System.Runtime.InteropServices.FieldOffset(16)] public std.bem._Node._MyvalType _Myval;
			[System.Runtime.InteropServices.FieldOffset(24)] public std.bem._Node* _Next;
			public unsafe partial struct _MyvalType
			{
				public std.ConstructTarget second;
			}
		}
	}
	[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Explicit, Size = 40)]
	public unsafe partial struct beo
	{
		[System.Runtime.InteropServices.FieldOffset(16)] public byte* back;
		[System.Runtime.InteropServices.FieldOffset(24)] public std.PointerHolder* begin;
		[System.Runtime.InteropServices.FieldOffset(32)] public std.PointerHolder* end;
	}
	public unsafe partial struct bep
	{
		public std.bem._Node* _Ptr;
	}
	public unsafe partial struct beq { }
	public unsafe partial struct bfa
	{
		public std.PointerHolder* _Ptr;
	}
	public unsafe partial struct bidirectional_iterator_tag { }
	public unsafe partial struct bxb { }
	public unsafe partial struct dg { }
	public unsafe partial struct dj { }
	public unsafe partial struct dn { }
	public unsafe partial struct dp { }
	public unsafe partial struct dr { }
	public unsafe partial struct ds { }
	public unsafe partial struct dv { }
	public unsafe partial struct dw { }
	public unsafe partial struct dy { }
	public unsafe partial struct ec { }
	public unsafe partial struct eu { }
	public unsafe partial struct ev { }
	public unsafe partial struct exception { }
	public unsafe partial struct forward_iterator_tag { }
	public unsafe partial struct fp { }
	[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Explicit, Size = 24)]
	public unsafe partial struct fq { }
	public unsafe partial struct ga
	{
		public std.ga._BxType _Bx;
		public int _Myres;
		public uint _Mysize;
		public unsafe partial struct _BxType
		{
			public void* _Ptr;
		}
	}
	public unsafe partial struct hi { }
	public unsafe partial struct ios_base
	{
		public unsafe partial struct failure { }
	}
	public unsafe partial struct locale
	{
		public unsafe partial struct facet { }
	}
	public unsafe partial struct mr { }
	public unsafe partial struct mz { }
	[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Explicit, Size = 16)]
	public unsafe partial struct nt { }
	[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Explicit, Size = 16)]
	public unsafe partial struct ol { }
	[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Explicit, Size = 48)]
	public unsafe partial struct oo { }
	[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Explicit, Size = 40)]
	public unsafe partial struct oz
	{
		[System.Runtime.InteropServices.FieldOffset(16)] public void* _Myend;
		[System.Runtime.InteropServices.FieldOffset(24)] public uint* _Myfirst;
		[System.Runtime.InteropServices.FieldOffset(32)] public uint* _Mylast;
	}
	public unsafe partial struct pd { }
	public unsafe partial struct rq { }
	public unsafe partial struct rs { }
	public unsafe partial struct runtime_error { }
	public unsafe partial struct rw { }
	[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Explicit, Size = 8)]
	public unsafe partial struct su { }
	[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Explicit, Size = 8)]
	public unsafe partial struct sv { }
	public unsafe partial struct system_error { }
	public unsafe partial struct tc { }
	[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Explicit, Size = 8)]
	public unsafe partial struct tw { }
	[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Explicit, Size = 16)]
	public unsafe partial struct tx { }
	public unsafe partial struct uu { }
	public unsafe partial struct vr { }
	public unsafe partial struct vs { }
	public unsafe partial struct vy { }
	public unsafe partial struct vz
	{
		[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Explicit, Size = 24)]
		public unsafe partial struct _Node { }
	}
	[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Explicit, Size = 16)]
	public unsafe partial struct wl { }
	public unsafe partial struct wm { }
	public unsafe partial struct ws { }
	public unsafe partial struct wt { }
	public unsafe partial struct xw { }
	public unsafe partial struct xy
	{
		[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Explicit, Size = 152)]
		public unsafe partial struct _Node { }
	}
	public unsafe partial struct ya
	{
		[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Explicit, Size = 48)]
		public unsafe partial struct _Node { }
	}
	public unsafe partial struct yd { }
	public unsafe partial struct ye
	{
		[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Explicit, Size = 16)]
		public unsafe partial struct _Node { }
	}
	public unsafe partial struct yv { }
	[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Explicit, Size = 8)]
	public unsafe partial struct yx { }
	public unsafe partial struct yz { }
	public unsafe partial struct za { }
	public unsafe partial struct zb { }
	public unsafe partial struct zg { }
	public unsafe partial struct zh { }
	public unsafe partial struct zl { }
}
namespace stdext
{
	public unsafe partial struct ho { }
	public unsafe partial struct tu { }
}
public unsafe partial struct tbb
{
	public unsafe partial struct @internal
	{
		public unsafe partial struct concurrent_queue_iterator_base_v3
		{
			public void* my_page;
			public void* my_queue_id;
		}
	}
	public unsafe partial struct captured_exception { }
	public unsafe partial struct tbb_exception { }
}
