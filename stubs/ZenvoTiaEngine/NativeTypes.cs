// Stand-in for the native engine behind ZenvoTia (stubs/ZenvoTiaEngine): the native types that the
// decompiled Module1 code and the wrappers name, as unmanaged structs with the fields they touch, and
// the native functions that nothing here runs, declared extern as Module1 declares its own.
// Generated from the build's error list; layouts, enums and working bodies are in the other files.
using System.Runtime.CompilerServices;

public unsafe partial struct AllocatorHolder { }
public unsafe partial struct AllocatorVp { }
public unsafe partial struct AltStringBuffer { }
public unsafe partial struct AnimHandle { }
public unsafe partial struct AnimationHandle
{
	public uint ptr;
}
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
public unsafe partial struct ComponentVector { }
public unsafe partial struct ComponentVectorConstIterator { }
public unsafe partial struct ComponentVectorIterator { }
public unsafe partial struct CullObjectClass
{
	public int Data;
}
public unsafe partial struct CurveEvaluator { }
public unsafe partial struct D3DXFLOAT16
{
	public ushort value;
}
public unsafe partial struct DdHandle { }
public unsafe partial struct EditBoxHandle { }
public unsafe partial struct EffectHandle { }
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
public unsafe partial struct FastThreadLockFlagClass { }
public unsafe partial struct FileClass { }
public unsafe partial struct FixedStringBuffer
{
	public FixedStringBuffer._BxType _Bx;
	public int _Myres;
	public uint _Mysize;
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
public unsafe partial struct GUI3DModelClass { }
public unsafe partial struct GUIAALogicClass { }
public unsafe partial struct GUIActionClass { }
public unsafe partial struct GUIAdvancedTickerClass
{
	public int downButtonOffset;
	public float headerSpacing;
	public bool leftClickScroll;
	public int leftClickScrollThreshold;
	public bool lockedMouseMovement;
	public float lockedVelocitySmoothtime;
	public float maxScale;
	public float minScale;
	public GUIAdvancedTickerClass.OrientationType orientation;
	public float origin;
	public float overscrollSpringConstant;
	public float renderSmoothTime;
	public float sceneSpacing;
	public float sectionSpacing;
	public bool shrinkToFitElements;
	public float speedFactor;
	public float tickerMargin;
	public float tickerPercentMargin;
	public int upButtonOffset;
	public float velocityBrakePercentPerSec;
	public float zoomStep;
	public enum OrientationType {  }
}
public unsafe partial struct GUIAdvancedTickerEventDataClass { }
public unsafe partial struct GUIAlamoEngineInterfaceClass { }
public unsafe partial struct GUIAnimationClass
{
	public int Name;
}
public unsafe partial struct GUIAnimationFinishedEventDataClass { }
public unsafe partial struct GUIBranchingLineClass
{
	public bool allowPartialTiles;
	public ZenvoTia.Graphics.RenderModeType renderMode;
	public bool tileConnections;
}
public unsafe partial struct GUIButtonBase { }
public unsafe partial struct GUICarouselClass { }
public unsafe partial struct GUIClockProgressClass { }
public unsafe partial struct GUIColorKeyFrameClass { }
public unsafe partial struct GUIColorValue { }
public unsafe partial struct GUIComboBoxClass { }
public unsafe partial struct GUIComponentManager { }
public unsafe partial struct GUIDisplayItemClass
{
	public unsafe partial struct DataFormatType { }
}
public unsafe partial struct GUIEditBoxClass
{
	public enum CaseType {  }
}
public unsafe partial struct GUIEffectClass
{
	public bool ForceGlobalFlag;
}
public unsafe partial struct GUIEffectControllerClass { }
public unsafe partial struct GUIEffectInstanceClass { }
public unsafe partial struct GUIEngineInterfaceClass { }
public unsafe partial struct GUIEventDataClass { }
public enum GUIEventDataType {  }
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
public unsafe partial struct GUIFrameClass
{
	public unsafe partial struct QuadIDType { }
}
public unsafe partial struct GUIFullscreen3DSceneClass { }
public unsafe partial struct GUIGenericComponentClass
{
	public bool AllowFocus;
	public bool AllowOverlayEffects;
	public GUIAnimationClass* AnimationResource;
	public GUIAnimationClass* Animation_Old_Resource;
	public byte Attributes;
	public float Bottom_Margin_Pixels;
	public GUIGenericComponentClass.BoundsType Bounds;
	public float BrighteningAmount;
	public bool EditorHidden;
	public RGBAClass EditorNodeColor;
	public bool EventSource;
	public bool Expanded;
	public bool Hidden;
	public bool Initialized;
	public float Left_Margin_Pixels;
	public bool MouseCollision;
	public uint Parent;
	public float Right_Margin_Pixels;
	public uint Scene;
	public ZenvoTia.GUI.ComponentClass.ScreenJustifyType ScreenHorizontalJustification;
	public ZenvoTia.GUI.ComponentClass.ScreenVerticalJustifyType ScreenVerticalJustification;
	public int TabOrder;
	public float Top_Margin_Pixels;
	public GUIComponentType Type;
	public int WindowHeight;
	public bool WindowLike;
	public int WindowWidth;
	[MethodImpl(MethodImplOptions.Unmanaged)] public unsafe extern void Remove_Component(GUIGenericComponentClass* p0);
	public unsafe partial struct BoundsType
	{
		public float Height;
		public float Width;
		public float X;
		public float Y;
	}
	public enum ScreenJustifyType {  }
	public enum ScreenVerticalJustifyType {  }
}
public unsafe partial struct GUIGenericValue { }
public unsafe partial struct GUIGroupClass
{
	public unsafe partial struct GroupLayoutType { }
}
public unsafe partial struct GUIHyperlinkClass { }
public unsafe partial struct GUIHyperlinkEventDataClass { }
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
public unsafe partial struct GUILineClass { }
public unsafe partial struct GUIListBoxClass
{
	public unsafe partial struct ColumnClass
	{
		public unsafe partial struct HeaderStyleType { }
	}
	public unsafe partial struct RowClass { }
}
public unsafe partial struct GUIManagerClass { }
public unsafe partial struct GUIMenuClass
{
	public bool playsBuiltInAnimations;
	public int selected;
}
public unsafe partial struct GUIMenuItemClickedDataClass { }
public unsafe partial struct GUIModelRenderableClass { }
public unsafe partial struct GUIMovieQuadClass { }
public unsafe partial struct GUIParticleComponentClass { }
public unsafe partial struct GUIParticleSetDataClass { }
public unsafe partial struct GUIProgressBarClass
{
	public unsafe partial struct QuadIDType { }
}
public unsafe partial struct GUIQuadCollectionBase { }
public unsafe partial struct GUIQuadCollectionClass { }
public unsafe partial struct GUIQuadRenderableBase { }
public unsafe partial struct GUIRectangleRenderableClass
{
	public GUITextureDataClass TextureDataInfo;
	[MethodImpl(MethodImplOptions.Unmanaged)] public unsafe extern void Tile(bool p0, bool p1);
}
public unsafe partial struct GUISceneClass
{
	public sbyte AttributesVariableField0;
	public sbyte AttributesVariableField1;
	public sbyte AttributesVariableField2;
	public bool Is_Preview;
	public bool Is_Utility;
	public int NativeWindowHeight;
	public int NativeWindowWidth;
	public float PivotX;
	public float PivotY;
	public int PreviewSizeX;
	public int PreviewSizeY;
	public int UseScriptInput;
	public int WindowHeight;
	public int WindowWidth;
	[MethodImpl(MethodImplOptions.Unmanaged)] public unsafe extern bool Is_Native_Size();
	[MethodImpl(MethodImplOptions.Unmanaged)] public unsafe extern void On_Size();
	[MethodImpl(MethodImplOptions.Unmanaged)] public unsafe extern void Set_Focus(bool p0);
}
public unsafe partial struct GUISceneReferenceClass { }
public unsafe partial struct GUIScriptCreationCallback { }
public unsafe partial struct GUISliderBarClass { }
public unsafe partial struct GUITextBlockClass
{
	public unsafe partial struct TeletypeModeEnum { }
}
public unsafe partial struct GUITextButtonClass
{
	public unsafe partial struct QuadIDType { }
}
public unsafe partial struct GUITextRenderableClass { }
public unsafe partial struct GUITextureDataClass
{
	public uint AnimationHeight;
	public bool AnimationLooping;
	public float AnimationRate;
	public int AnimationStatus;
	public float AnimationTime;
	public uint AnimationWidth;
	[MethodImpl(MethodImplOptions.Unmanaged)] public unsafe extern void Animate(float p0);
	[MethodImpl(MethodImplOptions.Unmanaged)] public unsafe extern void Init();
	public enum OrientationType {  }
}
public unsafe partial struct GUITextureKeyFrameClass { }
public unsafe partial struct GUITextureSetDataClass { }
public unsafe partial struct GUITextureValue { }
public unsafe partial struct GUITexturedQuadClass
{
	public sbyte AttributesField1;
	public int AttributesField2;
	public GUITexturedQuadClass.RenderInfoType RenderInfo;
	public GUIRectangleRenderableClass* Renderable;
	public double UVRotationAngle;
	[MethodImpl(MethodImplOptions.Unmanaged)] public unsafe extern GUITexturedQuadClass.RenderInfoType* Get_Base_Texture_Render_Info();
	[MethodImpl(MethodImplOptions.Unmanaged)] public unsafe extern ZenvoTia.Graphics.RenderModeType Get_RenderMode();
	[MethodImpl(MethodImplOptions.Unmanaged)] public unsafe extern void Set_Orientation(GUITextureDataClass.OrientationType p0);
	[MethodImpl(MethodImplOptions.Unmanaged)] public unsafe extern void Set_RenderMode(alPrimRenderMode p0);
	[MethodImpl(MethodImplOptions.Unmanaged)] public unsafe extern void Set_UV_Rotation(float p0);
	public unsafe partial struct RenderInfoType
	{
		public int AnimationIndex;
		public ZenvoTia.GUI.TextureRotation Orientation;
		[MethodImpl(MethodImplOptions.Unmanaged)] public unsafe extern int Get_RenderMode();
	}
}
public unsafe partial struct GUITickerClass
{
	public enum ScrollButtonMovementType {  }
}
public unsafe partial struct GUITickerEventDataClass { }
public unsafe partial struct GUITooltipClass { }
public unsafe partial struct GUITreeClass
{
	public int allowsNodeSelection;
	public int enableWordWrap;
	public GUIFrameClass* frame;
	public int frameHasMouseCollision;
	public bool shrinkToFitElements;
	public unsafe partial struct GUITreeLevelClass
	{
		public bool defaultExpanded;
		public float indentation;
		public int outlineStyle;
		public int parent;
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
public unsafe partial struct Int16Buffer { }
public unsafe partial struct Int32Buffer { }
public unsafe partial struct Int32Vector { }
public unsafe partial struct IntRef { }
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
public unsafe partial struct NativeCameraDepthRangeTrack { }
public unsafe partial struct NativeCameraObjectFadeTrack { }
public unsafe partial struct NativeCameraPerspectiveTrack { }
public unsafe partial struct NativeCameraPositionTrack { }
public unsafe partial struct NativeCameraRollTrack { }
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
	public unsafe partial struct _Node { }
}
public unsafe partial struct NativeMapValue { }
public unsafe partial struct NativeOrderingK { }
public unsafe partial struct NativeOrderingL { }
public unsafe partial struct NativeOrderingM { }
public unsafe partial struct NativeVectorValue { }
public unsafe partial struct NodeHeader { }
public unsafe partial struct ObjectAllocator { }
public unsafe partial struct PG
{
	public unsafe partial struct LoggerClass { }
	public unsafe partial struct NoCopyNS
	{
		public unsafe partial struct NoCopy { }
	}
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
public unsafe partial struct QuaternionClass { }
public unsafe partial struct QxBase { }
public unsafe partial struct QzBase { }
public unsafe partial struct RGBAClass { }
public unsafe partial struct Rect
{
	public float w;
	public float x;
	public float y;
	public float z;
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
public unsafe partial struct RoadControlPoint { }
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
public unsafe partial struct StorageA { }
public unsafe partial struct StorageB { }
public unsafe partial struct StorageC { }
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
public unsafe partial struct Vector2
{
	public float X;
	public float Y;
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
public unsafe partial struct WideString
{
	public WideString._BxType _Bx;
	public int _Myres;
	public uint _Mysize;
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
public unsafe partial struct alCamera
{
	public float AspectRatio;
	public float HFOV;
	public int SetFOVFlags;
	public float ZFar;
	public float ZNear;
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
public unsafe partial struct alCinematicShot { }
public unsafe partial struct alColor { }
public unsafe partial struct alCookieLightThreadWrapper { }
public unsafe partial struct alDepthBufferType { }
public unsafe partial struct alDirectionalLight { }
public unsafe partial struct alDirectionalLightThreadWrapper { }
public unsafe partial struct alDriverType { }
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
	public unsafe partial struct CodeSpawnListEntry { }
}
public unsafe partial struct alPGPDeathSpawner
{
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
	public unsafe partial struct WindDisturbanceStruct { }
}
public unsafe partial struct alSimpleCameraController
{
	[MethodImpl(MethodImplOptions.Unmanaged)] public unsafe static extern alSimpleCameraController* Create(alSimpleCameraController* p0);
	[MethodImpl(MethodImplOptions.Unmanaged)] public unsafe static extern void On_Mouse_Move(alSimpleCameraController* p0, float p1, float p2, bool p3, float p4);
	[MethodImpl(MethodImplOptions.Unmanaged)] public unsafe static extern void On_Mouse_Wheel(alSimpleCameraController* p0, bool p1);
	[MethodImpl(MethodImplOptions.Unmanaged)] public unsafe static extern void On_Rotate_Begin(alSimpleCameraController* p0);
	[MethodImpl(MethodImplOptions.Unmanaged)] public unsafe static extern void On_Rotate_End(alSimpleCameraController* p0);
	[MethodImpl(MethodImplOptions.Unmanaged)] public unsafe static extern void On_Translate_Begin(alSimpleCameraController* p0);
	[MethodImpl(MethodImplOptions.Unmanaged)] public unsafe static extern void On_Translate_End(alSimpleCameraController* p0);
	[MethodImpl(MethodImplOptions.Unmanaged)] public unsafe static extern void Update_Camera(alSimpleCameraController* p0, alCameraClass* p1, float p2);
}
public unsafe partial struct alSimpleScene { }
public unsafe partial struct alSpotLightThreadWrapper { }
public unsafe partial struct alTerrain
{
	public unsafe partial struct Shadow_Blob_Bucket { }
}
public unsafe partial struct alTerrainThreadWrapper
{
	public unsafe partial struct VertexColorStruct { }
}
public unsafe partial struct alTerrainTrackPreset
{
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
	public unsafe partial struct Assignable { }
	public unsafe partial struct allocator { }
}
public unsafe partial struct mq
{
	public void* blocks;
	public unsafe partial struct ConstIterator { }
}
public unsafe partial struct nGUI
{
	[MethodImpl(MethodImplOptions.Unmanaged)] public unsafe static extern int Effect_Get_Parameter_Count(GUIEffectClass* p0);
	[MethodImpl(MethodImplOptions.Unmanaged)] public unsafe static extern char* Effect_Get_Parameter_Name(GUIEffectClass* p0, int p1);
	[MethodImpl(MethodImplOptions.Unmanaged)] public unsafe static extern ZenvoTia.GUI.EffectClass.ParameterType Effect_Get_Parameter_Type(GUIEffectClass* p0, int p1);
	[MethodImpl(MethodImplOptions.Unmanaged)] public unsafe static extern char* Effect_Get_Shader(GUIEffectClass* p0);
	[MethodImpl(MethodImplOptions.Unmanaged)] public unsafe static extern void Effect_Set_Shader(GUIEffectClass* p0, sbyte* p1);
	[MethodImpl(MethodImplOptions.Unmanaged)] public unsafe static extern void Font_Rebuild_Texture(GUIFontClass* p0);
}
public unsafe partial struct nRefCount
{
	[MethodImpl(MethodImplOptions.Unmanaged)] public unsafe static extern void REF_PTR_RELEASE(RefCountClass* p0);
}
public unsafe partial struct nVector { }
public unsafe partial struct nr { }
public unsafe partial struct pc { }
public unsafe partial struct qv { }
namespace std
{
	public unsafe partial struct AllocatorHolder { }
	public unsafe partial struct ApxPointer { }
	public unsafe partial struct ApxVector { }
	public unsafe partial struct ArrayAllocator { }
	public unsafe partial struct AtrList { }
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
	public unsafe partial struct NodeHeader { }
	public unsafe partial struct NodeKey { }
	public unsafe partial struct NodeList
	{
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
	public unsafe partial struct ProfileHolder { }
	public unsafe partial struct ProfileTree
	{
		public unsafe partial struct _Node { }
	}
	public unsafe partial struct QzBase { }
	public unsafe partial struct SettingAllocator { }
	public unsafe partial struct SettingIterator { }
	public unsafe partial struct SettingIteratorAdapter { }
	public unsafe partial struct SettingsVector { }
	public unsafe partial struct SettingsVectorBase { }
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
	public unsafe partial struct aez { }
	public unsafe partial struct afj { }
	public unsafe partial struct afp { }
	public unsafe partial struct afs { }
	public unsafe partial struct agb { }
	public unsafe partial struct agh { }
	public unsafe partial struct avq
	{
		public unsafe partial struct _Node
		{
			public std.avq._Node._MyvalType _Myval;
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
	public unsafe partial struct bdj
	{
		public void* _Myend;
		public Rect* _Myfirst;
		public Rect* _Mylast;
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
	public unsafe partial struct bee
	{
		public byte* array;
		public std.bem._Node* first;
		public float float_28;
		public uint int_24;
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
		public unsafe partial struct _Node
		{
			public std.bem._Node._MyvalType _Myval;
			public std.bem._Node* _Next;
			public unsafe partial struct _MyvalType
			{
				public std.ConstructTarget second;
			}
		}
	}
	public unsafe partial struct beo
	{
		public byte* back;
		public std.PointerHolder* begin;
		public std.PointerHolder* end;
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
	public unsafe partial struct nt { }
	public unsafe partial struct ol { }
	public unsafe partial struct oo { }
	public unsafe partial struct oz
	{
		public void* _Myend;
		public uint* _Myfirst;
		public uint* _Mylast;
	}
	public unsafe partial struct pd { }
	public unsafe partial struct rq { }
	public unsafe partial struct rs { }
	public unsafe partial struct runtime_error { }
	public unsafe partial struct rw { }
	public unsafe partial struct su { }
	public unsafe partial struct sv { }
	public unsafe partial struct system_error { }
	public unsafe partial struct tc { }
	public unsafe partial struct tw { }
	public unsafe partial struct tx { }
	public unsafe partial struct uu { }
	public unsafe partial struct vr { }
	public unsafe partial struct vs { }
	public unsafe partial struct vy { }
	public unsafe partial struct vz
	{
		public unsafe partial struct _Node { }
	}
	public unsafe partial struct wl { }
	public unsafe partial struct wm { }
	public unsafe partial struct ws { }
	public unsafe partial struct wt { }
	public unsafe partial struct xw { }
	public unsafe partial struct xy
	{
		public unsafe partial struct _Node { }
	}
	public unsafe partial struct ya
	{
		public unsafe partial struct _Node { }
	}
	public unsafe partial struct yd { }
	public unsafe partial struct ye
	{
		public unsafe partial struct _Node { }
	}
	public unsafe partial struct yv { }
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
