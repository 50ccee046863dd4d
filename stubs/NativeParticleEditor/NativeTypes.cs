// Stand-in for the native code behind the particle editor's decompiled Module1 (stubs/NativeParticleEditor):
// the native types that Module1*.cs and the editor's wrappers name, as unmanaged structs with the fields the
// code touches. Generated from the build's error list.
public unsafe partial struct AlamoShellClass { }
public unsafe partial struct BasicString { }
public unsafe partial struct BitfieldParameterData { }
public unsafe partial struct BoolParameterData { }
public unsafe partial struct Box3Class { }
public unsafe partial struct BufferPluginRef { }
public unsafe partial struct BufferReferenceParameterClass { }
public unsafe partial struct ChunkFile
{
	public unsafe partial struct ChunkFileReaderClass { }
	public unsafe partial struct ChunkFileWriterClass { }
}
public unsafe partial struct CircleClass { }
public unsafe partial struct Collision3
{
	public unsafe partial struct Result { }
}
public unsafe partial struct CubicInterpolator
{
	public unsafe partial struct DPointClass { }
}
public unsafe partial struct CullObjectClass { }
public unsafe partial struct DwordBuffer { }
public unsafe partial struct EnumParameterClass { }
public unsafe partial struct EnumParameterData { }
public unsafe partial struct FacingClass { }
public unsafe partial struct FastThreadLockFlagClass { }
public unsafe partial struct FloatParameterData { }
public unsafe partial struct GenericMultiLinkedList { }
public unsafe partial struct GenericMultiLinkedListConstIterator { }
public unsafe partial struct GenericMultiLinkedListIterator { }
public unsafe partial struct GenericMultiLinkedListReverseConstIterator { }
public unsafe partial struct GenericMultiLinkedListReverseIterator { }
public unsafe partial struct HalfPlane2Class { }
public unsafe partial struct Handle { }
public unsafe partial struct HeapBuffer { }
public unsafe partial struct IntParameterData { }
public unsafe partial struct LineSegmentClass { }
public unsafe partial struct Mat2Class { }
public unsafe partial struct Mat3Class { }
public unsafe partial struct Mat3DClass { }
public unsafe partial struct ModifierRef { }
public unsafe partial struct NameTableHandle { }
public unsafe partial struct NameTable_V2
{
	public unsafe partial struct NameTableManager
	{
		public unsafe partial struct NameTableEntry { }
	}
	public unsafe partial struct NameTableRef { }
}
public unsafe partial struct NativeBuffer { }
public unsafe partial struct NativeKillerSlot { }
public unsafe partial struct ObjectBufferA { }
public unsafe partial struct ObjectBufferB { }
public unsafe partial struct ObjectBufferC { }
public unsafe partial struct OpaqueType44 { }
public unsafe partial struct PGNameTable { }
public unsafe partial struct PGPlatform
{
	public unsafe partial struct MSIPCChannelType { }
	public unsafe partial struct eastl_allocator { }
}
public unsafe partial struct PGProfileData { }
public unsafe partial struct ParameterClass
{
	public enum ParameterType { Enum, TimeFloat, Float, Int, Bitfield, Bool, Color, Vector3, TimeBool, TimeInt, TimeColor, TimeVector4, Vector4, Vector4Array, Float4, String, TextureName, Shape, UVDUVList, BufferReference }
}
public unsafe partial struct ParameterListClass { }
public unsafe partial struct RGBAClass { }
public unsafe partial struct RenderablePhysicsRef { }
public unsafe partial struct RoadControlPoint { }
public unsafe partial struct RoadHookPoint { }
public unsafe partial struct RoadPreset
{
	public unsafe partial struct IntersectionData { }
	public unsafe partial struct RoadData { }
}
public unsafe partial struct RunTimeTypeClass { }
public unsafe partial struct ScheduledTaskClass { }
public unsafe partial struct ShapeParameterClass
{
	public enum ShapeType { POINT, SPHERE, BOX, CYLINDER }
}
public unsafe partial struct SingletonManager { }
public unsafe partial struct SmallBlockA { }
public unsafe partial struct SmallBlockB { }
namespace Soldalio
{
	namespace Asset { }
}
public unsafe partial struct SortNode { }
public unsafe partial struct SpawnerPluginRef { }
public unsafe partial struct SplineClass
{
	public unsafe partial struct EvaluatedData { }
}
namespace Standard
{
	public unsafe partial struct AaoVector { }
	public unsafe partial struct AapIterator { }
	public unsafe partial struct AaqList
	{
		public unsafe partial struct _Node { }
	}
	public unsafe partial struct AarListHead { }
	public unsafe partial struct AasValue { }
	public unsafe partial struct AfhIterator { }
	public unsafe partial struct AllocatorBase { }
	public unsafe partial struct AyiVector { }
	public unsafe partial struct AynTree { }
	public unsafe partial struct AyoIterator { }
	public unsafe partial struct AypTree { }
	public unsafe partial struct AyqIterator { }
	public unsafe partial struct AyrValue { }
	public unsafe partial struct AytValue { }
	public unsafe partial struct AzdIterator { }
	public unsafe partial struct AzeIterator { }
	public unsafe partial struct BasicString { }
	public unsafe partial struct BasicWideString { }
	public unsafe partial struct BmwMap { }
	public unsafe partial struct BmxMap { }
	public unsafe partial struct BmyMap { }
	public unsafe partial struct BmzMap { }
	public unsafe partial struct BnaTree { }
	public unsafe partial struct BnbIterator { }
	public unsafe partial struct BncTree { }
	public unsafe partial struct BndIterator { }
	public unsafe partial struct BneValue { }
	public unsafe partial struct BnfValue { }
	public unsafe partial struct BntIterator { }
	public unsafe partial struct BnuIterator { }
	public unsafe partial struct ByteValue { }
	public unsafe partial struct ColorValue { }
	public unsafe partial struct DoublePair { }
	public unsafe partial struct EmitterVectorHeader { }
	public unsafe partial struct FdIterator { }
	public unsafe partial struct FloatBoolPair { }
	public unsafe partial struct FloatColorValue { }
	public unsafe partial struct FloatIntValue { }
	public unsafe partial struct FloatPairValue { }
	public unsafe partial struct FloatValueRef { }
	public unsafe partial struct FloatVectorValue { }
	public unsafe partial struct Handle { }
	public unsafe partial struct HandleTable { }
	public unsafe partial struct HandleTableAllocator { }
	public unsafe partial struct HashTableHeader { }
	public unsafe partial struct IntValue { }
	public unsafe partial struct IntVector { }
	public unsafe partial struct LessUInt { }
	public unsafe partial struct ListContainer { }
	public unsafe partial struct ListElement { }
	public unsafe partial struct ListElementAllocator { }
	public unsafe partial struct ListNodeBase { }
	public unsafe partial struct ManagerAllocator { }
	public unsafe partial struct ManagerIterator { }
	public unsafe partial struct MeshVectorHeader { }
	public unsafe partial struct ModifierHandleVector { }
	public unsafe partial struct NativeBufferList { }
	public unsafe partial struct NativePluginList { }
	public unsafe partial struct NativeSpawnerList { }
	public unsafe partial struct NodeList
	{
		public unsafe partial struct _Node { }
	}
	public unsafe partial struct NodeListIterator { }
	public unsafe partial struct NodeListState { }
	public unsafe partial struct ObjectVector { }
	public unsafe partial struct OpaqueType01 { }
	public unsafe partial struct OpaqueType03 { }
	public unsafe partial struct OpaqueType07 { }
	public unsafe partial struct OpaqueType09 { }
	public unsafe partial struct OpaqueType10 { }
	public unsafe partial struct OpaqueType12 { }
	public unsafe partial struct OpaqueType15 { }
	public unsafe partial struct OpaqueType18 { }
	public unsafe partial struct OpaqueType20 { }
	public unsafe partial struct OpaqueType26 { }
	public unsafe partial struct OpaqueType30 { }
	public unsafe partial struct OpaqueType31 { }
	public unsafe partial struct OpaqueType32 { }
	public unsafe partial struct OpaqueType36 { }
	public unsafe partial struct OpaqueType38 { }
	public unsafe partial struct OpaqueType39 { }
	public unsafe partial struct OpaqueType40 { }
	public unsafe partial struct OpaqueType41 { }
	public unsafe partial struct OpaqueType42 { }
	public unsafe partial struct OpaqueType43 { }
	public unsafe partial struct PairBase { }
	public unsafe partial struct Point2D { }
	public unsafe partial struct PointerVectorHeader { }
	public unsafe partial struct ProfileHolder { }
	public unsafe partial struct ProfileList
	{
		public unsafe partial struct _Node { }
	}
	public unsafe partial struct ProfileListIterator { }
	public unsafe partial struct ProfileListState { }
	public unsafe partial struct ProfileNode { }
	public unsafe partial struct ProfileNodeAllocator { }
	public unsafe partial struct RecordIterator { }
	public unsafe partial struct RecordVectorHeader { }
	public unsafe partial struct SizeLimitAllocator4 { }
	public unsafe partial struct SortNodeConstIterator { }
	public unsafe partial struct SortNodeIterator { }
	public unsafe partial struct StringIterator { }
	public unsafe partial struct StringValue { }
	public unsafe partial struct StringVectorHeader { }
	public unsafe partial struct SwapPairA { }
	public unsafe partial struct SwapPairB { }
	public unsafe partial struct SwapPairC { }
	public unsafe partial struct SwapPairD { }
	public unsafe partial struct SwapPairE { }
	public unsafe partial struct SyAllocator { }
	public unsafe partial struct TerrainTextureVectorHeader { }
	public unsafe partial struct UIntAllocatorCopy { }
	public unsafe partial struct Vector2VectorHeader { }
	public unsafe partial struct VectorAllocator { }
	public unsafe partial struct VectorIterator { }
	public unsafe partial struct VectorStorage { }
	public unsafe partial struct VectorValue { }
	public unsafe partial struct WideString { }
	public unsafe partial struct WideStringAllocator { }
	public unsafe partial struct Word { }
	public unsafe partial struct WordConstIterator { }
	public unsafe partial struct WordIterator { }
	public unsafe partial struct _Container_base0 { }
	public unsafe partial struct _Container_base12 { }
	public unsafe partial struct _Exception_ptr { }
	public unsafe partial struct _Iterator_base0 { }
	public unsafe partial struct _Iterator_base12 { }
	public unsafe partial struct _Nonscalar_ptr_iterator_tag { }
	public unsafe partial struct _Scalar_ptr_iterator_tag { }
	public unsafe partial struct aeg { }
	public unsafe partial struct afu { }
	public unsafe partial struct alr { }
	public unsafe partial struct aly { }
	public unsafe partial struct amd { }
	public unsafe partial struct amj { }
	public unsafe partial struct az { }
	public unsafe partial struct bidirectional_iterator_tag { }
	public unsafe partial struct el { }
	public unsafe partial struct eo { }
	public unsafe partial struct exception { }
	public unsafe partial struct fg { }
	public unsafe partial struct fh { }
	public unsafe partial struct forward_iterator_tag { }
	public unsafe partial struct fq { }
	public unsafe partial struct ge { }
	public unsafe partial struct gf { }
	public unsafe partial struct hc { }
	public unsafe partial struct hm { }
	public unsafe partial struct hy { }
	public unsafe partial struct ios_base
	{
		public unsafe partial struct failure { }
	}
	public unsafe partial struct locale { }
	public unsafe partial struct qr { }
	public unsafe partial struct rg { }
	public unsafe partial struct runtime_error { }
	public unsafe partial struct system_error { }
}
public unsafe partial struct StomperRef { }
public unsafe partial struct StringParameterClass { }
public unsafe partial struct TextureNameParameterClass { }
public unsafe partial struct ThreadPoolClass { }
public unsafe partial struct TransformerRef { }
public unsafe partial struct UVDUVListParameterData { }
public unsafe partial struct Vector2 { }
public unsafe partial struct Vector2i { }
public unsafe partial struct Vector3 { }
public unsafe partial struct Vector3SIMD { }
public unsafe partial struct Vector3i { }
public unsafe partial struct Vector4 { }
public unsafe partial struct Vector4Legacy { }
public unsafe partial struct Vector4i { }
public unsafe partial struct VectorZeroInitTag { }
public unsafe partial struct VisualizerRef { }
public unsafe partial struct WideHeapBuffer { }
namespace ZenvoTia { }
namespace ZenvoTiaR { }
public unsafe partial struct _RTL_CRITICAL_SECTION { }
public unsafe partial struct alAssetManager { }
public unsafe partial struct alCamera { }
public unsafe partial struct alColor { }
public unsafe partial struct alFatVertex { }
public unsafe partial struct alFlags { }
public unsafe partial struct alHModel { }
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
public unsafe partial struct alLitBumpVertex { }
public unsafe partial struct alLitVertex { }
public unsafe partial struct alMemoryBlob { }
public unsafe partial struct alMesh { }
public unsafe partial struct alPGPAttachedModelParameters { }
public unsafe partial struct alPGPBufferPlugin { }
public unsafe partial struct alPGPCodeSpawner
{
	public unsafe partial struct CodeSpawnListEntry { }
}
public unsafe partial struct alPGPDeathSpawner
{
	public unsafe partial struct DeathSpawnListEntry { }
}
public unsafe partial struct alPGPLightPlugin { }
public unsafe partial struct alPGPModel { }
public unsafe partial struct alPGPModelHandle { }
public unsafe partial struct alPGPModifier { }
public unsafe partial struct alPGPPlugin
{
	public enum Category { SPAWNER, BUFFER, ANIMATION, COLORIZATION, MOTION, ROTATION, SCALE, EMISSIONQUALIFIER, EMISSIONQUANTITY, EMISSIONRATE, DESPAWN, WIND, INTERFACTORFORCE, GRAVITY, DRAG, LIGHT_MODIFIER, COLOR_CONTROLLER, CONTROLLER, OPACITY_MODIFIER, SCALE_CONTROLLER, DEFAULT, PARTICLE, Spawner }
	public enum ParameterCategory { BASIC, ADVANCED }
	public enum Plugin { }
	public enum PluginType { PGS_Emit_Creation, PGS_Particle_Modifier, PGS_Emit_Visualizer, PGS_Emit_Stomper, PGS_Emit_Transformer, CREATOR, MODIFIER, EMISSIONQUALIFIER, EMISSIONQUANTITY, EMISSIONRATE, GROUP_LIGHT_TYPE, GROUP_COLOR_TYPE, GROUP_OPACITY_TYPE, GROUP_SCALE_TYPE, SPAWNER, STOMPER, VISUALIZER, TRANSFORMER }
}
public unsafe partial struct alPGPRenderable { }
public unsafe partial struct alPGPRenderableHandle { }
public unsafe partial struct alPGPRenderableKiller { }
public unsafe partial struct alPGPRenderableModifier { }
public unsafe partial struct alPGPRenderableModifierHandle { }
public unsafe partial struct alPGPRenderablePhysics { }
public unsafe partial struct alPGPSpawnerPlugin { }
public unsafe partial struct alPGPStomper { }
public unsafe partial struct alPGPTransformer { }
public unsafe partial struct alPGParticleBuffer { }
public unsafe partial struct alPGParticleGroup { }
public unsafe partial struct alPGParticleManager { }
public unsafe partial struct alPGParticleSpawner { }
public enum alPostFxEnum { }
public unsafe partial struct alPrimVertex { }
public unsafe partial struct alRandomizer { }
public unsafe partial struct alRenderable { }
public enum alRendererTypeEnum { ALR_LBUFFER, ALR_LIGHTPREPASS }
public unsafe partial struct alRoad { }
public unsafe partial struct alScene
{
	public unsafe partial struct WindDisturbanceStruct { }
}
public unsafe partial struct alSceneEffectsParams { }
public unsafe partial struct alTerrain
{
	public unsafe partial struct Shadow_Blob_Bucket { }
}
public unsafe partial struct alTerrainTrackPreset
{
	public unsafe partial struct TerrainTexture { }
}
public unsafe partial struct alTexture { }
public unsafe partial struct alUtils
{
	public unsafe partial struct alUserData { }
	public unsafe partial struct alUserProxyObject { }
}
public unsafe partial struct boolClass { }
public unsafe partial struct colorClass { }
namespace eastl
{
	public unsafe partial struct allocator { }
}
public unsafe partial struct readerTimeArrayParameterClass { }
public unsafe partial struct readerTimeArrayParameterClass2 { }
public unsafe partial struct readerTimeArrayParameterClass3 { }
public unsafe partial struct readerTimeArrayParameterClass4 { }
public unsafe partial struct readerTimeArrayParameterClass5 { }
public unsafe partial struct readerTimeArrayParameterClass6 { }
public unsafe partial struct rf { }
namespace tbb
{
	public unsafe partial struct captured_exception { }
	public unsafe partial struct @internal
	{
		public unsafe partial struct concurrent_queue_iterator_base_v3 { }
	}
	public unsafe partial struct tbb_exception { }
}
public unsafe partial struct timeValueClass { }
public unsafe partial struct vector4ArrayClass { }
public unsafe partial struct vectorClass { }
