/*
 * Helpers for raw structures addressed by byte offsets: range copies and destroys for pointer
 * arrays, terrain texture records and small-buffer strings, resizable heap buffers, a settings
 * vector with eight-byte elements, and curve blending. Pointers are read and written as 32-bit
 * ints, so every offset here assumes four-byte pointers. Copy helpers work in pairs: a wrapper or
 * tag maker builds a scalar or nonscalar iterator tag, and that tag selects the overload. Scalar
 * ranges move in one memmove, and nonscalar ranges are copied element by element. The three buffer
 * types share one header: data pointer at 4, element count at 8, and capacity at 12 with its top
 * bit kept as a separate flag that resize and free must preserve.
 */
using System;
using System.Runtime.InteropServices;

partial class Module1
{
    /// <summary>
    /// Compares only the first int of each IntRef. The bool is marshalled as a single byte.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool ValuesEqual(std.IntRef* left, std.IntRef* _Right) { return (((*(int*)(left) == *(int*)(_Right)) ? 1 : 0) != 0); }
    /// <summary>
    /// Intentionally leaves left unchanged, so calling it as an assignment copies nothing.
    /// </summary>
    internal static unsafe void SkipAssign(std.IntRef* left, std.IntRef* right) { }
    /// <summary>
    /// Linear search for the int stored at _Val, compared against the first int of each slot. It
    /// returns the first matching slot, or _Last when nothing matches. An empty range (_First ==
    /// _Last) returns _First without reading _Val. Example: slots holding 5, 9, 9 with _Val holding
    /// 9 return the second slot.
    /// </summary>
    internal static unsafe SingletonManager** FindValue(SingletonManager** _First, SingletonManager** _Last, SingletonManager** _Val) { if (_First != _Last) { uint value = (uint)(*(int*)(_Val)); while (*(int*)(_First) != (int)(value)) { _First += 1; if (_First == _Last) { break; } } } return _First; }
    /// <summary>
    /// Stores the pointer _Right, truncated to 32 bits, in the cell's first word and returns the
    /// cell for chaining.
    /// </summary>
    internal static unsafe std.IteratorCell* SetIteratorValue(std.IteratorCell* _Iter, SingletonManager** _Right) { *(int*)(_Iter) = (int)(_Right); return _Iter; }
    /// <summary>
    /// The blend mode is the int at offset 32 of the curve. Mode 0 is linear, 1 is cosine, and 2
    /// holds the first value. Any other mode falls back to linear, so an unset or corrupt mode
    /// still yields a smooth result rather than failing.
    /// </summary>
    internal static unsafe float InterpolateByMode(CurveEvaluator* curve, float first, float second, float position, float start, float end) { uint mode = (uint)(*(int*)(((byte*)(curve)) + 32)); switch (mode) { case 0: return InterpolateLinear(curve, first, second, position, start, end); case 1: return InterpolateCosine(curve, first, second, position, start, end); case 2: return first; default: return InterpolateLinear(curve, first, second, position, start, end); } }
    /// <summary>
    /// Hands ResetSampleArray the float array that starts at offset 36 of the curve, with a fixed
    /// length of 32.
    /// </summary>
    internal static unsafe void ClearSamples(CurveEvaluator* curve) { ResetSampleArray(curve, ((float*)(((byte*)(curve)) + 36)), 32); }
    /// <summary>
    /// Frees only when the data pointer is non-null, so calling it twice is harmless. Afterwards
    /// the pointer and count are zero, and the capacity word keeps just its top bit.
    /// </summary>
    internal static unsafe void FreeStorage(StorageA* storage) { uint data = (uint)(*(int*)(((byte*)(storage)) + 4)); if (data != 0u) { FreeMemory(data); *(int*)(((byte*)(storage)) + 4) = 0; *(int*)(((byte*)(storage)) + 12) = *(int*)(((byte*)(storage)) + 12) & int.MinValue; *(int*)(((byte*)(storage)) + 8) = 0; } }
    /// <summary>
    /// Same release sequence and header layout as the StorageA overload.
    /// </summary>
    internal static unsafe void FreeStorage(StorageB* storage) { uint data = (uint)(*(int*)(((byte*)(storage)) + 4)); if (data != 0u) { FreeMemory(data); *(int*)(((byte*)(storage)) + 4) = 0; *(int*)(((byte*)(storage)) + 12) = *(int*)(((byte*)(storage)) + 12) & int.MinValue; *(int*)(((byte*)(storage)) + 8) = 0; } }
    /// <summary>
    /// A size of 0 frees the block and resets the header exactly as FreeBuffer does. A null data
    /// pointer gets a fresh HeapAlloc of size*4 bytes with count 0. An existing block is grown or
    /// shrunk in place with HeapReAlloc, and the count is clamped to min(count, size). Example:
    /// count 7 resized to 5 gives count 5. The capacity update x ^ ((x ^ size) &amp; int.MaxValue)
    /// keeps bit 31 of x and takes the low 31 bits from size. For example, 0x80000005 with size 10
    /// becomes 0x8000000A.
    /// </summary>
    internal static unsafe void ResizeInt32Buffer(Int32Buffer* buffer, int size, [MarshalAs(UnmanagedType.U1)] bool set_active, [MarshalAs(UnmanagedType.U1)] bool copy_contents) { uint data; if (size == 0) { data = (uint)(*(int*)(((byte*)(buffer)) + 4)); if (data != 0u) { HeapFree(GetProcessHeap(), (UInt32)(0u), data); *(int*)(((byte*)(buffer)) + 4) = 0; *(int*)(((byte*)(buffer)) + 12) = *(int*)(((byte*)(buffer)) + 12) & int.MinValue; *(int*)(((byte*)(buffer)) + 8) = 0; } } else { data = (uint)(*(int*)(((byte*)(buffer)) + 4)); if (data == 0u) { *(int*)(((byte*)(buffer)) + 4) = (int)HeapAlloc(GetProcessHeap(), (UInt32)(0u), (UInt32)(size << 2)); *(int*)(((byte*)(buffer)) + 12) = *(int*)(((byte*)(buffer)) + 12) ^ (*(int*)(((byte*)(buffer)) + 12) ^ size) & int.MaxValue; *(int*)(((byte*)(buffer)) + 8) = 0; } else { *(int*)(((byte*)(buffer)) + 4) = HeapReAlloc(GetProcessHeap(), (UInt32)(0u), (UInt32)(data), (UInt32)(size << 2)); *(int*)(((byte*)(buffer)) + 12) = *(int*)(((byte*)(buffer)) + 12) ^ (*(int*)(((byte*)(buffer)) + 12) ^ size) & int.MaxValue; int count; int current = (int)(*(int*)(((byte*)(buffer)) + 8)); if (current < size) { count = current; } else { count = size; } *(int*)(((byte*)(buffer)) + 8) = count; } } if (set_active) { *(int*)(((byte*)(buffer)) + 8) = (int)(*(Int32*)(((byte*)(buffer)) + 12)) << 1 >> 1; } }
    /// <summary>
    /// Same release pattern as FreeStorage, but the block goes back to the process heap through
    /// HeapFree. It must therefore have come from the HeapAlloc/HeapReAlloc calls in the resize
    /// helper.
    /// </summary>
    internal static unsafe void FreeBuffer(Int32Buffer* buffer) { uint data = (uint)(*(int*)(((byte*)(buffer)) + 4)); if (data != 0u) { HeapFree(GetProcessHeap(), (UInt32)(0u), data); *(int*)(((byte*)(buffer)) + 4) = 0; *(int*)(((byte*)(buffer)) + 12) = *(int*)(((byte*)(buffer)) + 12) & int.MinValue; *(int*)(((byte*)(buffer)) + 8) = 0; } }
    internal static unsafe void FreeStorage(StorageC* storage) { uint data = (uint)(*(int*)(((byte*)(storage)) + 4)); if (data != 0u) { FreeMemory(data); *(int*)(((byte*)(storage)) + 4) = 0; *(int*)(((byte*)(storage)) + 12) = *(int*)(((byte*)(storage)) + 12) & int.MinValue; *(int*)(((byte*)(storage)) + 8) = 0; } }
    /// <summary>
    /// Same algorithm as ResizeInt32Buffer, but elements are two bytes, so the byte size is size
    /// &lt;&lt; 1. Example: 6 elements request 12 bytes. When set_active is true, the count is set
    /// to the capacity with its top bit shifted out, for capacities under 2^30.
    /// </summary>
    internal static unsafe void ResizeInt16Buffer(Int16Buffer* buffer, int size, [MarshalAs(UnmanagedType.U1)] bool set_active, [MarshalAs(UnmanagedType.U1)] bool copy_contents) { uint data; if (size == 0) { data = (uint)(*(int*)(((byte*)(buffer)) + 4)); if (data != 0u) { HeapFree(GetProcessHeap(), (UInt32)(0u), data); *(int*)(((byte*)(buffer)) + 4) = 0; *(int*)(((byte*)(buffer)) + 12) = *(int*)(((byte*)(buffer)) + 12) & int.MinValue; *(int*)(((byte*)(buffer)) + 8) = 0; } } else { data = (uint)(*(int*)(((byte*)(buffer)) + 4)); if (data == 0u) { *(int*)(((byte*)(buffer)) + 4) = (int)HeapAlloc(GetProcessHeap(), (UInt32)(0u), (UInt32)(size << 1)); *(int*)(((byte*)(buffer)) + 12) = *(int*)(((byte*)(buffer)) + 12) ^ (*(int*)(((byte*)(buffer)) + 12) ^ size) & int.MaxValue; *(int*)(((byte*)(buffer)) + 8) = 0; } else { *(int*)(((byte*)(buffer)) + 4) = HeapReAlloc(GetProcessHeap(), (UInt32)(0u), (UInt32)(data), (UInt32)(size << 1)); *(int*)(((byte*)(buffer)) + 12) = *(int*)(((byte*)(buffer)) + 12) ^ (*(int*)(((byte*)(buffer)) + 12) ^ size) & int.MaxValue; int count; int current = (int)(*(int*)(((byte*)(buffer)) + 8)); if (current < size) { count = current; } else { count = size; } *(int*)(((byte*)(buffer)) + 8) = count; } } if (set_active) { *(int*)(((byte*)(buffer)) + 8) = (int)(*(Int32*)(((byte*)(buffer)) + 12)) << 1 >> 1; } }
    /// <summary>
    /// Heap-side release for Int16Buffer, matching ResizeInt16Buffer's allocation.
    /// </summary>
    internal static unsafe void FreeBuffer(Int16Buffer* buffer) { uint data = (uint)(*(int*)(((byte*)(buffer)) + 4)); if (data != 0u) { HeapFree(GetProcessHeap(), (UInt32)(0u), data); *(int*)(((byte*)(buffer)) + 4) = 0; *(int*)(((byte*)(buffer)) + 12) = *(int*)(((byte*)(buffer)) + 12) & int.MinValue; *(int*)(((byte*)(buffer)) + 8) = 0; } }
    /// <summary>
    /// Identical to ResizeInt32Buffer, with four bytes per element. The count clamp and the top-bit
    /// preservation in the capacity word work the same way.
    /// </summary>
    internal static unsafe void ResizeInt32Vector(Int32Vector* buffer, int size, [MarshalAs(UnmanagedType.U1)] bool set_active, [MarshalAs(UnmanagedType.U1)] bool copy_contents) { uint data; if (size == 0) { data = (uint)(*(int*)(((byte*)(buffer)) + 4)); if (data != 0u) { HeapFree(GetProcessHeap(), (UInt32)(0u), data); *(int*)(((byte*)(buffer)) + 4) = 0; *(int*)(((byte*)(buffer)) + 12) = *(int*)(((byte*)(buffer)) + 12) & int.MinValue; *(int*)(((byte*)(buffer)) + 8) = 0; } } else { data = (uint)(*(int*)(((byte*)(buffer)) + 4)); if (data == 0u) { *(int*)(((byte*)(buffer)) + 4) = (int)HeapAlloc(GetProcessHeap(), (UInt32)(0u), (UInt32)(size << 2)); *(int*)(((byte*)(buffer)) + 12) = *(int*)(((byte*)(buffer)) + 12) ^ (*(int*)(((byte*)(buffer)) + 12) ^ size) & int.MaxValue; *(int*)(((byte*)(buffer)) + 8) = 0; } else { *(int*)(((byte*)(buffer)) + 4) = HeapReAlloc(GetProcessHeap(), (UInt32)(0u), (UInt32)(data), (UInt32)(size << 2)); *(int*)(((byte*)(buffer)) + 12) = *(int*)(((byte*)(buffer)) + 12) ^ (*(int*)(((byte*)(buffer)) + 12) ^ size) & int.MaxValue; int count; int current = (int)(*(int*)(((byte*)(buffer)) + 8)); if (current < size) { count = current; } else { count = size; } *(int*)(((byte*)(buffer)) + 8) = count; } } if (set_active) { *(int*)(((byte*)(buffer)) + 8) = (int)(*(Int32*)(((byte*)(buffer)) + 12)) << 1 >> 1; } }
    /// <summary>
    /// Heap-side release for Int32Vector. It is a no-op when no block is held.
    /// </summary>
    internal static unsafe void FreeBuffer(Int32Vector* buffer) { uint data = (uint)(*(int*)(((byte*)(buffer)) + 4)); if (data != 0u) { HeapFree(GetProcessHeap(), (UInt32)(0u), data); *(int*)(((byte*)(buffer)) + 4) = 0; *(int*)(((byte*)(buffer)) + 12) = *(int*)(((byte*)(buffer)) + 12) & int.MinValue; *(int*)(((byte*)(buffer)) + 8) = 0; } }
    /// <summary>
    /// Builds a nonscalar tag so the five-argument overload copies each string element individually
    /// instead of with a raw memmove.
    /// </summary>
    internal static unsafe std.FixedStringBuffer* UninitCopySource(std.DdHandle _First, std.DdHandle _Last, std.FixedStringBuffer* _Dest, std.QzBase* _Al) { std._Nonscalar_ptr_iterator_tag tag = default(std._Nonscalar_ptr_iterator_tag); return UninitCopySource(_First, _Last, _Dest, _Al, tag); }
    /// <summary>
    /// Identity forward that returns the argument unchanged.
    /// </summary>
    internal static unsafe std.FixedStringBuffer* ForwardPointer(std.FixedStringBuffer* _Arg) { return _Arg; }
    /// <summary>
    /// The tag carries no data; only its type matters, because it selects the memmove-based
    /// overloads.
    /// </summary>
    internal static unsafe std._Scalar_ptr_iterator_tag MakeScalarTag(SingletonManager** first, SingletonManager** last) { return default(std._Scalar_ptr_iterator_tag); }
    /// <summary>
    /// The byte count is the number of four-byte slots times 4. Example: 3 pointers give 12 bytes.
    /// memmove tolerates overlapping source and destination. The return value is one past the last
    /// written slot.
    /// </summary>
    internal static unsafe SingletonManager** CopyScalarRange(SingletonManager** _First, SingletonManager** _Last, SingletonManager** _Dest, std._Scalar_ptr_iterator_tag tag) { uint byteCount = (uint)((((int)(_Last) - (int)(_First)) >> 2) * 4); memmove((void*)(_Dest), (void*)(_First), byteCount); return (SingletonManager**)(((byte*)(_Dest)) + (int)(byteCount)); }
    /// <summary>
    /// Wraps the five-argument overload with a nonscalar tag so Element objects are copied one at a
    /// time.
    /// </summary>
    internal static unsafe Element* UninitCopyObjects(std.IntRef _First, std.IntRef _Last, Element* _Dest, std.ObjectAllocator* _Al) { std._Nonscalar_ptr_iterator_tag tag = default(std._Nonscalar_ptr_iterator_tag); return UninitCopyObjects(_First, _Last, _Dest, _Al, tag); }
    /// <summary>
    /// Selects the per-element copy path for terrain texture ranges.
    /// </summary>
    internal static unsafe std._Nonscalar_ptr_iterator_tag MakeNonscalarTag(alTerrainTrackPreset.TerrainTexture* first, alTerrainTrackPreset.TerrainTexture* last) { return default(std._Nonscalar_ptr_iterator_tag); }
    /// <summary>
    /// Each record is 12 bytes: a name reference at 0, a resource handle at 4, and a one-byte value
    /// at 8. The first two fields use their assign helpers so any reference handling inside them
    /// runs. The loop stops only on exact equality with _Last, so the range length must be a
    /// multiple of 12 bytes. The return value is the end of the written destination.
    /// </summary>
    internal static unsafe alTerrainTrackPreset.TerrainTexture* CopyTerrainTextures(alTerrainTrackPreset.TerrainTexture* _First, alTerrainTrackPreset.TerrainTexture* _Last, alTerrainTrackPreset.TerrainTexture* _Dest, std._Nonscalar_ptr_iterator_tag tag) { if (_First != _Last) { do { AssignNameTableRef((NameTable_V2.NameTableRef*)(_Dest), (NameTable_V2.NameTableRef*)(_First)); AssignResourceHandle((ResourceHandle*)(((byte*)(_Dest)) + 4), (ResourceHandle*)(((byte*)(_First)) + 8 - 4)); *(byte*)(((byte*)(_Dest)) + 8) = *(byte*)(((byte*)(_First)) + 8); _Dest = (alTerrainTrackPreset.TerrainTexture*)(((byte*)(_Dest)) + 12); _First = (alTerrainTrackPreset.TerrainTexture*)(((byte*)(_First)) + 12); } while (_First != _Last); } return _Dest; }
    /// <summary>
    /// Forwards to the tagged overload with a nonscalar tag, so texture records are copied field by
    /// field.
    /// </summary>
    internal static unsafe alTerrainTrackPreset.TerrainTexture* UninitCopyTerrainTextures(alTerrainTrackPreset.TerrainTexture* _First, alTerrainTrackPreset.TerrainTexture* _Last, alTerrainTrackPreset.TerrainTexture* _Dest, std.TerrainAllocator* _Al) { std._Nonscalar_ptr_iterator_tag tag = default(std._Nonscalar_ptr_iterator_tag); return UninitCopyTerrainTextures(_First, _Last, _Dest, _Al, tag); }
    /// <summary>
    /// Ignores its argument and always returns null.
    /// </summary>
    internal static unsafe alMesh** NullMeshPointer(alMesh** mesh) { return null; }
    internal static unsafe std._Scalar_ptr_iterator_tag MakeScalarTag(alMesh** first, alMesh** last) { return default(std._Scalar_ptr_iterator_tag); }
    internal static unsafe std._Nonscalar_ptr_iterator_tag MakeNonscalarTag(std.FixedStringBuffer* first, std.FixedStringBuffer* last) { return default(std._Nonscalar_ptr_iterator_tag); }
    /// <summary>
    /// Walks 28-byte string records. A capacity of 16 or more at offset 20 means the first word is
    /// a heap pointer, which is freed. Each record is then reset to the empty inline state:
    /// capacity 15, length 0 at offset 16, and a leading zero character.
    /// </summary>
    internal static unsafe void DestroyStringRange(std.FixedStringBuffer* _First, std.FixedStringBuffer* _Last, std.QzBase* _Al, std._Nonscalar_ptr_iterator_tag tag) { if (_First != _Last) { do { if (16u <= (uint)(*(int*)(((byte*)(_First)) + 20))) { _PG_free(*(int*)(_First)); } *(int*)(((byte*)(_First)) + 20) = 15; *(int*)(((byte*)(_First)) + 20 - 4) = 0; *(sbyte*)(_First) = 0; _First = (std.FixedStringBuffer*)(((byte*)(_First)) + 28); } while (_First != _Last); } }
    /// <summary>
    /// Slots hold plain pointers, so destroying the range releases nothing.
    /// </summary>
    internal static unsafe void DestroyScalarRange(SingletonManager** _First, SingletonManager** _Last, std.PointerAllocator2* _Al, std._Scalar_ptr_iterator_tag tag) { }
    /// <summary>
    /// Same memmove copy as CopyScalarRange, applied to mesh pointer slots.
    /// </summary>
    internal static unsafe alMesh** CopyMeshRange(alMesh** _First, alMesh** _Last, alMesh** _Dest, std._Scalar_ptr_iterator_tag tag) { uint byteCount = (uint)((((int)(_Last) - (int)(_First)) >> 2) * 4); memmove((void*)(_Dest), (void*)(_First), byteCount); return (alMesh**)(((byte*)(_Dest)) + (int)(byteCount)); }
    internal static unsafe std._Nonscalar_ptr_iterator_tag MakeNonscalarTag(Element* first, Element* last) { return default(std._Nonscalar_ptr_iterator_tag); }
    /// <summary>
    /// Element needs no per-object cleanup on this path, so the range is left as is.
    /// </summary>
    internal static unsafe void DestroyObjectRange(Element* _First, Element* _Last, std.ObjectAllocator* _Al, std._Nonscalar_ptr_iterator_tag tag) { }
    /// <summary>
    /// Same field-by-field loop as CopyTerrainTextures, with the same 12-byte stride and
    /// multiple-of-12 precondition.
    /// </summary>
    internal static unsafe alTerrainTrackPreset.TerrainTexture* CopyTerrainTextures2(alTerrainTrackPreset.TerrainTexture* _First, alTerrainTrackPreset.TerrainTexture* _Last, alTerrainTrackPreset.TerrainTexture* _Dest, std._Nonscalar_ptr_iterator_tag tag) { if (_First != _Last) { do { AssignNameTableRef((NameTable_V2.NameTableRef*)(_Dest), (NameTable_V2.NameTableRef*)(_First)); AssignResourceHandle((ResourceHandle*)(((byte*)(_Dest)) + 4), (ResourceHandle*)(((byte*)(_First)) + 8 - 4)); *(byte*)(((byte*)(_Dest)) + 8) = *(byte*)(((byte*)(_First)) + 8); _Dest = (alTerrainTrackPreset.TerrainTexture*)(((byte*)(_Dest)) + 12); _First = (alTerrainTrackPreset.TerrainTexture*)(((byte*)(_First)) + 12); } while (_First != _Last); } return _Dest; }
    internal static unsafe std._Nonscalar_ptr_iterator_tag MakeNonscalarTag(std.WideBuffer* first, std.WideBuffer* last) { return default(std._Nonscalar_ptr_iterator_tag); }
    internal static unsafe void DestroyWideRange(std.WideBuffer* _First, std.WideBuffer* _Last, std.WideAllocator* _Al, std._Nonscalar_ptr_iterator_tag tag) { }
    internal static unsafe std.bidirectional_iterator_tag* ForwardIteratorTag(std.bidirectional_iterator_tag* tag, std.IteratorTagBase* baseTag) { return tag; }
    /// <summary>
    /// Uses memmove's return value (the destination) to compute the end pointer, _Dest + byteCount.
    /// </summary>
    internal static unsafe alMesh** UninitCopyMeshes(alMesh** _First, alMesh** _Last, alMesh** _Dest, std.MeshAllocator* _Al) { uint byteCount = (uint)((((int)(_Last) - (int)(_First)) >> 2) * 4); return (alMesh**)(((byte*)(memmove((void*)(_Dest), (void*)(_First), byteCount))) + (int)(byteCount)); }
    /// <summary>
    /// Mesh pointer slots need no teardown.
    /// </summary>
    internal static unsafe void DestroyMeshRange(alMesh** _First, alMesh** _Last, std.MeshAllocator* _Al, std._Scalar_ptr_iterator_tag tag) { }
    internal static unsafe sbyte* ForwardCharPointer(sbyte* _Arg) { return _Arg; }
    internal static unsafe uint* ForwardUintPointer(uint* _Arg) { return _Arg; }
    /// <summary>
    /// A null destination returns immediately. If the copy throws, constructed stays false, and the
    /// finally block passes the storage to delete so it does not leak.
    /// </summary>
    internal static unsafe void ConstructUint(std.UintAllocator2* _Alval, uint* _Pdest, uint* _Src) { uint* target = _Pdest; bool constructed = false; if (_Pdest == null) { return; } try { *(int*)(_Pdest) = *(int*)(_Src); constructed = true; } finally { if (!constructed) { delete(target, _Pdest); } } }
    internal static unsafe std._Nonscalar_ptr_iterator_tag MakeNonscalarTag(std.ChunkRef* first, std.ChunkRef* last) { return default(std._Nonscalar_ptr_iterator_tag); }
    internal static unsafe void DestroyChunkRange(std.ChunkRef* _First, std.ChunkRef* _Last, std.ChunkAllocator* _Al, std._Nonscalar_ptr_iterator_tag tag) { }
    internal static unsafe std.ChunkRef* ForwardChunkPointer(std.ChunkRef* _Arg) { return _Arg; }
    internal static unsafe bool* ForwardBoolPointer(bool* _Arg) { return _Arg; }
    /// <summary>
    /// Forwards with an extra 0 argument and a nonscalar tag, so chunk references are copied one by
    /// one.
    /// </summary>
    internal static unsafe std.ChunkRef* UninitCopyChunks(std.ChunkRef* _First, std.ChunkRef* _Last, std.ChunkRef* _Dest, std.ChunkAllocator* _Al) { std._Nonscalar_ptr_iterator_tag tag = default(std._Nonscalar_ptr_iterator_tag); return UninitCopyChunks(_First, _Last, _Dest, _Al, 0, tag); }
    internal static unsafe std.ChunkRef* ForwardChunkSource(std.ChunkRef* _Src) { return _Src; }
    /// <summary>
    /// Ignores its argument and always returns null.
    /// </summary>
    internal static unsafe std.ChunkRef* NullChunkPointer(std.ChunkRef* chunk) { return null; }
    /// <summary>
    /// Puts the raw storage into the empty inline state first (capacity 15, length 0, leading
    /// zero), so AppendString sees a valid string. AppendString gets offset 0 and the largest
    /// count, requesting all of _Val. If that throws, the finally block deletes the storage.
    /// </summary>
    internal static unsafe void ConstructString(std.FixedStringBuffer* _Ptr, std.FixedStringBuffer* _Val) { std.FixedStringBuffer* target; void* place = (void*)(_Ptr); target = _Ptr; bool constructed = false; if (_Ptr == null) { return; } try { *(int*)(((byte*)(_Ptr)) + 20) = 15; *(int*)(((byte*)(_Ptr)) + 16) = 0; *(sbyte*)(_Ptr) = 0; AppendString(_Ptr, _Val, 0u, uint.MaxValue); constructed = true; } finally { if (!constructed) { delete(target, place); } } }
    /// <summary>
    /// Wide-character version of the string reset. A capacity of 8 or more means a heap buffer,
    /// which is freed. The reset state is capacity 7, length 0, and a zero first unit.
    /// </summary>
    internal static unsafe void ClearShortString(std.WideString* _Ptr) { if (8u <= (uint)(*(int*)(((byte*)(_Ptr)) + 20))) { _PG_free(*(int*)(_Ptr)); } *(int*)(((byte*)(_Ptr)) + 20) = 7; *(int*)(((byte*)(_Ptr)) + 16) = 0; *(short*)(_Ptr) = 0; }
    internal static unsafe void DestroyUint(uint* _Ptr) { }
    internal static unsafe Element* ForwardObjectPointer(Element* _Val) { return _Val; }
    /// <summary>
    /// The node header sits at byte 8 of the node, and the profile data sits 4 bytes into the
    /// header. Only that data is destroyed; the node itself stays allocated.
    /// </summary>
    internal static unsafe void DestroyNodeProfile(std.ProfileTree._Node* _Ptr) { std.NodeHeader* header = (std.NodeHeader*)(((byte*)(_Ptr)) + 8); DestroyProfileData((PGProfileData*)(((byte*)(header)) + 4)); }
    /// <summary>
    /// The allocator is taken from offset 12 of the holder, and the copy then proceeds element by
    /// element with a nonscalar tag.
    /// </summary>
    internal static unsafe Element* UninitCopyObjects(std.AllocatorHolder* holder, Element* _First, Element* _Last, Element* _Ptr) { std._Nonscalar_ptr_iterator_tag tag = default(std._Nonscalar_ptr_iterator_tag); return UninitCopyObjects(_First, _Last, _Ptr, (std.ObjectAllocator*)(((byte*)(holder)) + 12), 0, tag); }
    /// <summary>
    /// Copies a fixed 80-byte record word by word: three ints, sixteen floats and a trailing int.
    /// The target is returned for chaining.
    /// </summary>
    internal static unsafe RoadHookPoint* CopyRoadHookPoint(RoadHookPoint* target, RoadHookPoint* source) { *(int*)(target) = *(int*)(source); *(int*)(((byte*)(target)) + 4) = *(int*)(((byte*)(source)) + 4); *(int*)(((byte*)(target)) + 8) = *(int*)(((byte*)(source)) + 8); *(float*)(((byte*)(target)) + 12) = *(float*)(((byte*)(source)) + 12); *(float*)(((byte*)(target)) + 12 + 4) = *(float*)(((byte*)(source)) + 12 + 4); *(float*)(((byte*)(target)) + 12 + 8) = *(float*)(((byte*)(source)) + 12 + 8); *(float*)(((byte*)(target)) + 24) = *(float*)(((byte*)(source)) + 24); *(float*)(((byte*)(target)) + 24 + 4) = *(float*)(((byte*)(source)) + 24 + 4); *(float*)(((byte*)(target)) + 24 + 8) = *(float*)(((byte*)(source)) + 24 + 8); *(float*)(((byte*)(target)) + 36) = *(float*)(((byte*)(source)) + 36); *(float*)(((byte*)(target)) + 40) = *(float*)(((byte*)(source)) + 40); *(float*)(((byte*)(target)) + 44) = *(float*)(((byte*)(source)) + 44); *(float*)(((byte*)(target)) + 48) = *(float*)(((byte*)(source)) + 48); *(float*)(((byte*)(target)) + 48 + 4) = *(float*)(((byte*)(source)) + 48 + 4); *(float*)(((byte*)(target)) + 48 + 8) = *(float*)(((byte*)(source)) + 48 + 8); *(float*)(((byte*)(target)) + 60) = *(float*)(((byte*)(source)) + 60); *(float*)(((byte*)(target)) + 64) = *(float*)(((byte*)(source)) + 64); *(float*)(((byte*)(target)) + 68) = *(float*)(((byte*)(source)) + 68); *(float*)(((byte*)(target)) + 72) = *(float*)(((byte*)(source)) + 72); *(int*)(((byte*)(target)) + 76) = *(int*)(((byte*)(source)) + 76); return target; }
    /// <summary>
    /// Zeros the eight floats at offsets 24 to 55 and leaves the first 24 bytes and everything past
    /// 56 untouched.
    /// </summary>
    internal static unsafe alFatVertex* ResetFatVertexTail(alFatVertex* vertex) { *(float*)(((byte*)(vertex)) + 24) = 0.0f; *(float*)(((byte*)(vertex)) + 24 + 4) = 0.0f; *(float*)(((byte*)(vertex)) + 24 + 8) = 0.0f; *(float*)(((byte*)(vertex)) + 24 + 12) = 0.0f; *(float*)(((byte*)(vertex)) + 24 + 16) = 0.0f; *(float*)(((byte*)(vertex)) + 24 + 20) = 0.0f; *(float*)(((byte*)(vertex)) + 24 + 24) = 0.0f; *(float*)(((byte*)(vertex)) + 24 + 28) = 0.0f; return vertex; }
    /// <summary>
    /// Copies all 144 bytes of the vertex word by word. Every field is a float except the four ints
    /// at offsets 112 to 127.
    /// </summary>
    internal static unsafe alFatVertex* CopyFatVertex(alFatVertex* target, alFatVertex* source) { *(float*)(target) = *(float*)(source); *(float*)(((byte*)(target)) + 4) = *(float*)(((byte*)(source)) + 4); *(float*)(((byte*)(target)) + 8) = *(float*)(((byte*)(source)) + 8); *(float*)(((byte*)(target)) + 12) = *(float*)(((byte*)(source)) + 12); *(float*)(((byte*)(target)) + 12 + 4) = *(float*)(((byte*)(source)) + 12 + 4); *(float*)(((byte*)(target)) + 12 + 8) = *(float*)(((byte*)(source)) + 12 + 8); *(float*)(((byte*)(target)) + 24) = *(float*)(((byte*)(source)) + 24); *(float*)(((byte*)(target)) + 24 + 4) = *(float*)(((byte*)(source)) + 24 + 4); *(float*)(((byte*)(target)) + 32) = *(float*)(((byte*)(source)) + 32); *(float*)(((byte*)(target)) + 32 + 4) = *(float*)(((byte*)(source)) + 32 + 4); *(float*)(((byte*)(target)) + 40) = *(float*)(((byte*)(source)) + 40); *(float*)(((byte*)(target)) + 40 + 4) = *(float*)(((byte*)(source)) + 40 + 4); *(float*)(((byte*)(target)) + 48) = *(float*)(((byte*)(source)) + 48); *(float*)(((byte*)(target)) + 48 + 4) = *(float*)(((byte*)(source)) + 48 + 4); *(float*)(((byte*)(target)) + 56) = *(float*)(((byte*)(source)) + 56); *(float*)(((byte*)(target)) + 56 + 4) = *(float*)(((byte*)(source)) + 56 + 4); *(float*)(((byte*)(target)) + 56 + 8) = *(float*)(((byte*)(source)) + 56 + 8); *(float*)(((byte*)(target)) + 68) = *(float*)(((byte*)(source)) + 68); *(float*)(((byte*)(target)) + 68 + 4) = *(float*)(((byte*)(source)) + 68 + 4); *(float*)(((byte*)(target)) + 68 + 8) = *(float*)(((byte*)(source)) + 68 + 8); *(float*)(((byte*)(target)) + 80) = *(float*)(((byte*)(source)) + 80); *(float*)(((byte*)(target)) + 80 + 4) = *(float*)(((byte*)(source)) + 80 + 4); *(float*)(((byte*)(target)) + 80 + 8) = *(float*)(((byte*)(source)) + 80 + 8); *(float*)(((byte*)(target)) + 80 + 12) = *(float*)(((byte*)(source)) + 80 + 12); *(float*)(((byte*)(target)) + 96) = *(float*)(((byte*)(source)) + 96); *(float*)(((byte*)(target)) + 96 + 4) = *(float*)(((byte*)(source)) + 96 + 4); *(float*)(((byte*)(target)) + 96 + 8) = *(float*)(((byte*)(source)) + 96 + 8); *(float*)(((byte*)(target)) + 96 + 12) = *(float*)(((byte*)(source)) + 96 + 12); *(int*)(((byte*)(target)) + 112) = *(int*)(((byte*)(source)) + 112); *(int*)(((byte*)(target)) + 112 + 4) = *(int*)(((byte*)(source)) + 112 + 4); *(int*)(((byte*)(target)) + 112 + 8) = *(int*)(((byte*)(source)) + 112 + 8); *(int*)(((byte*)(target)) + 112 + 12) = *(int*)(((byte*)(source)) + 112 + 12); *(float*)(((byte*)(target)) + 128) = *(float*)(((byte*)(source)) + 128); *(float*)(((byte*)(target)) + 128 + 4) = *(float*)(((byte*)(source)) + 128 + 4); *(float*)(((byte*)(target)) + 128 + 8) = *(float*)(((byte*)(source)) + 128 + 8); *(float*)(((byte*)(target)) + 128 + 12) = *(float*)(((byte*)(source)) + 128 + 12); return target; }
    /// <summary>
    /// Single-record version of the texture copy loop. It assigns the name and handle through their
    /// helpers and copies the byte at offset 8 directly.
    /// </summary>
    internal static unsafe alTerrainTrackPreset.TerrainTexture* CopyTerrainTexture(alTerrainTrackPreset.TerrainTexture* target, alTerrainTrackPreset.TerrainTexture* source) { AssignNameTableRef((NameTable_V2.NameTableRef*)(target), (NameTable_V2.NameTableRef*)(source)); AssignResourceHandle((ResourceHandle*)(((byte*)(target)) + 4), (ResourceHandle*)(((byte*)(source)) + 4)); *(byte*)(((byte*)(target)) + 8) = *(byte*)(((byte*)(source)) + 8); return target; }
    /// <summary>
    /// Destroys the node's profile data every time. The node memory is deleted only when bit 0 of
    /// flags is set. The original pointer is returned either way, so with flags 0 it still points
    /// at live storage.
    /// </summary>
    internal static unsafe void* DeallocateNode(std.ProfileTree._Node* node, uint flags) { std.NodeHeader* header = (std.NodeHeader*)(((byte*)(node)) + 8); DestroyProfileData((PGProfileData*)(((byte*)(header)) + 4)); if ((flags & 1u) != 0u) { delete(node); } return node; }
    /// <summary>
    /// Same teardown as DestroyNodeProfile: header at 8, data at header plus 4.
    /// </summary>
    internal static unsafe void DestroyNodeValue(std.ProfileTree._Node* node) { std.NodeHeader* header = (std.NodeHeader*)(((byte*)(node)) + 8); DestroyProfileData((PGProfileData*)(((byte*)(header)) + 4)); }
    /// <summary>
    /// Takes the header directly and destroys the data 4 bytes into it.
    /// </summary>
    internal static unsafe void DestroyNodeHeader(std.NodeHeader* header) { DestroyProfileData((PGProfileData*)(((byte*)(header)) + 4)); }
    /// <summary>
    /// The profile data lives at offset 4 of the holder.
    /// </summary>
    internal static unsafe void DestroyProfileHolder(std.ProfileHolder* holder) { DestroyProfileData((PGProfileData*)(((byte*)(holder)) + 4)); }
    /// <summary>
    /// Stores _Right as a 32-bit value in the cell and returns the cell.
    /// </summary>
    internal static unsafe std.IteratorCell* AssignIteratorValue(std.IteratorCell* cell, SingletonManager** _Right) { *(int*)(cell) = (int)(_Right); return cell; }
    /// <summary>
    /// Inverse of AssignIteratorValue: reads the stored 32-bit value back as a pointer.
    /// </summary>
    internal static unsafe SingletonManager** GetIteratorValue(std.IteratorCell* cell) { return (SingletonManager**)(*(int*)(cell)); }
    /// <summary>
    /// Only a non-null begin pointer is released and deleted. All three pointers (begin, end,
    /// capacity end) are zeroed regardless, leaving an empty vector that can be released again
    /// safely.
    /// </summary>
    internal static unsafe void ReleaseVector(std.SettingsVector* vector) { if (*(int*)(vector) != 0) { ReleaseContainerBase((std._Container_base0*)(vector)); delete(*(int*)(vector)); } *(int*)(vector) = 0; *(int*)(((byte*)(vector)) + 4) = 0; *(int*)(((byte*)(vector)) + 8) = 0; }
    /// <summary>
    /// The byte difference is divided by 8 because settings elements are eight bytes. Example: 40
    /// bytes apart is 5 elements.
    /// </summary>
    internal static unsafe int ComputeDistance(std.VectorIterator* iterator, std.IntRef* _Right) { return (*(int*)(iterator) - *(int*)(_Right)) >> 3; }
    /// <summary>
    /// Size is (end - begin) / 8. Example: begin 0x1000 and end 0x1018 give 3.
    /// </summary>
    internal static unsafe uint GetVectorSize(std.SettingsVector* vector) { return (UInt32)((*(int*)(((byte*)(vector)) + 4) - *(int*)(vector)) >> 3); }
    /// <summary>
    /// Setting elements need no per-element teardown, so clearing a range does nothing.
    /// </summary>
    internal static unsafe void ClearSettingRange(std.SettingsVector* vector, alLODSettings.Model.StaticSetting.Setting* _First, alLODSettings.Model.StaticSetting.Setting* _Last) { }
    /// <summary>
    /// Same release-then-zero sequence as ReleaseVector.
    /// </summary>
    internal static unsafe void ReleaseVector2(std.SettingsVector* vector) { if (*(int*)(vector) != 0) { ReleaseContainerBase((std._Container_base0*)(vector)); delete(*(int*)(vector)); } *(int*)(vector) = 0; *(int*)(((byte*)(vector)) + 4) = 0; *(int*)(((byte*)(vector)) + 8) = 0; }
    /// <summary>
    /// Zeroing begin, end and capacity end gives a valid empty vector that needs no allocation. The
    /// allocator argument is not stored.
    /// </summary>
    internal static unsafe std.SettingsVectorBase* InitEmptyVector(std.SettingsVectorBase* vector, std.SettingAllocator* _Al) { *(int*)(vector) = 0; *(int*)(((byte*)(vector)) + 4) = 0; *(int*)(((byte*)(vector)) + 8) = 0; return vector; }
    internal static unsafe void DestroyVectorBase(std.SettingsVectorBase* vector) { }
    /// <summary>
    /// The allocator carries no state, so assignment returns target unchanged.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName] internal static unsafe std.SettingAllocator* AssignAllocator(std.SettingAllocator* target, std.SettingAllocator* source) { return target; }
    /// <summary>
    /// The count is not used; the whole block is deleted through its pointer.
    /// </summary>
    internal static unsafe void DeallocateSettings(std.SettingAllocator* allocator, alLODSettings.Model.StaticSetting.Setting* _Ptr, uint count) { delete(_Ptr); }
    /// <summary>
    /// Same eight-byte element distance as the iterator overload, taking two raw IntRef pointers.
    /// </summary>
    internal static unsafe int ComputeDistance(std.IntRef* left, std.IntRef* _Right) { return (*(int*)(left) - *(int*)(_Right)) >> 3; }
    /// <summary>
    /// Adapter assignment copies nothing and returns target.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName] internal static unsafe std.SettingIteratorAdapter* AssignIteratorAdapter(std.SettingIteratorAdapter* target, std.SettingIteratorAdapter* source) { return target; }
    /// <summary>
    /// Returns a fixed constant limit that does not depend on the vector's contents.
    /// </summary>
    internal static unsafe uint GetMaxSize(std.SettingsVector* vector) { return 536870911u; }
    /// <summary>
    /// Forwards the element count to AllocateSettingArray with a second argument of 0.
    /// </summary>
    internal static unsafe alLODSettings.Model.StaticSetting.Setting* AllocateSettings(std.SettingAllocator* allocator, uint _Count) { return AllocateSettingArray(_Count, 0); }
    /// <summary>
    /// Same fixed constant as GetMaxSize, so vector and allocator report matching limits.
    /// </summary>
    internal static unsafe uint GetMaxAllocation(std.SettingAllocator* allocator) { return 536870911u; }
    /// <summary>
    /// Iterators are equal when their stored pointer words match. This returns the negation.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsNotEqualIterator(std.SettingIterator* left, std.SettingIterator* _Right) { return ((((byte)(((*(int*)(left) == *(int*)(_Right)) ? 1 : 0)) == 0) ? 1 : 0) != 0); }
    /// <summary>
    /// Only the element pointer is stored. The container pointer is accepted but not recorded.
    /// </summary>
    internal static unsafe std.SettingIterator* InitSettingIterator(std.SettingIterator* iterator, alLODSettings.Model.StaticSetting.Setting* _Parg, std._Container_base0* _Pvector) { *(int*)(iterator) = (int)(_Parg); return iterator; }
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsEqualIterator(std.SettingIterator* left, std.SettingIterator* _Right) { return (((*(int*)(left) == *(int*)(_Right)) ? 1 : 0) != 0); }
    /// <summary>
    /// Leaves left unchanged; iterator assignment copies nothing here.
    /// </summary>
    internal static unsafe void SkipIteratorAssign(std.SettingIterator* left, std.SettingIterator* right) { }
    /// <summary>
    /// t = (position - start) / (end - start) is mapped onto 0..π, and weight = (1 - cos) / 2 eases
    /// from 0 to 1. Example: t = 0.5 gives cos(π/2) = 0, so weight is 0.5 and the result is the
    /// midpoint of first and second. When end equals start, it returns first, which avoids division
    /// by zero.
    /// </summary>
    internal static unsafe float InterpolateCosine(CurveEvaluator* curve, float first, float second, float position, float start, float end) { if (end != start) { float weight = (float)((1.0 - Cosine((float)(((double)position - (double)start) / ((double)end - (double)start) * 3.1415927410125732))) * 0.5); return (float)((1.0 - weight) * first + (double)(weight) * second); } else { return first; } }
    /// <summary>
    /// Weights first by the distance to end and second by the distance from start. Example: start
    /// 0, end 10, position 2.5, first 4, second 8 gives (7.5*4 + 2.5*8) / 10 = 5. A zero-width span
    /// returns second, unlike the cosine blend, which returns first.
    /// </summary>
    internal static unsafe float InterpolateLinear(CurveEvaluator* curve, float first, float second, float position, float start, float end) { if (end != start) { return (float)((((double)end - (double)position) * first + ((double)position - (double)start) * second) / ((double)end - (double)start)); } else { return second; } }
    /// <summary>
    /// Step blend: it holds first across the whole span and ignores position.
    /// </summary>
    internal static unsafe float InterpolateConstant(CurveEvaluator* curve, float first, float second, float position, float start, float end) { return first; }
    /// <summary>
    /// On a tie it returns right, which has the same value as left.
    /// </summary>
    internal static int MinInt(int left, int right) { if (left < right) { return left; } else { return right; } }
    internal static unsafe std._Nonscalar_ptr_iterator_tag MakeNonscalarTag(std.DdHandle* first, std.FixedStringBuffer** last) { return default(std._Nonscalar_ptr_iterator_tag); }
    internal static unsafe std._Nonscalar_ptr_iterator_tag MakeNonscalarTag(std.IntRef* first, Element** last) { return default(std._Nonscalar_ptr_iterator_tag); }
    /// <summary>
    /// Writes the pointer held in *_Val into _Count consecutive slots. A count of 0 writes nothing.
    /// </summary>
    internal static unsafe void FillMeshes(alMesh** _Dest, uint _Count, alMesh** _Val) { while (0u < _Count) { *(int*)(_Dest) = *(int*)(_Val); _Count -= 1u; _Dest += 1; } }
    /// <summary>
    /// Reads the existing capacity before resetting, so _Pdest must already hold a valid string
    /// state. A heap buffer is freed when the capacity is 16 or more.
    /// </summary>
    internal static unsafe void ConstructEmptyString(std.QzBase* _Alval, std.FixedStringBuffer* _Pdest) { if (16u <= (uint)(*(int*)(((byte*)(_Pdest)) + 20))) { _PG_free(*(int*)(_Pdest)); } *(int*)(((byte*)(_Pdest)) + 20) = 15; *(int*)(((byte*)(_Pdest)) + 16) = 0; *(sbyte*)(_Pdest) = 0; }
    /// <summary>
    /// Delegates to DestroyTerrainTextureValue. The allocator is not used.
    /// </summary>
    internal static unsafe void DestroyTerrainTexture(std.TerrainAllocator* _Alval, alTerrainTrackPreset.TerrainTexture* _Pdest) { DestroyTerrainTextureValue(_Pdest); }
    /// <summary>
    /// Element needs no per-object destruction, so the allocator call is empty.
    /// </summary>
    internal static unsafe void DestroyObject(std.ObjectAllocator* _Alval, Element* _Pdest) { }
    internal static unsafe alTerrainTrackPreset.TerrainTexture* ForwardTerrainTexture(alTerrainTrackPreset.TerrainTexture* _Arg) { return _Arg; }
    /// <summary>
    /// Wide buffer elements need no destruction here.
    /// </summary>
    internal static unsafe void DestroyWide(std.WideAllocator* _Alval, std.WideBuffer* _Pdest) { }
    /// <summary>
    /// The allocator, hint and tag only select this overload. The copy is the same memmove,
    /// returning _Dest + byteCount.
    /// </summary>
    internal static unsafe alMesh** CopyMeshesWithAllocator(alMesh** _First, alMesh** _Last, alMesh** _Dest, std.MeshAllocator* allocator, alMesh** hint, std._Scalar_ptr_iterator_tag tag) { uint byteCount = (uint)((((int)(_Last) - (int)(_First)) >> 2) * 4); return (alMesh**)(((byte*)(memmove((void*)(_Dest), (void*)(_First), byteCount))) + (int)(byteCount)); }
    /// <summary>
    /// Same guarded construction as ConstructUint: a null target returns immediately, and if the
    /// copy throws, delete runs in the finally block.
    /// </summary>
    internal static unsafe void ConstructUintValue(std.UintAllocator2* allocator, uint* _Ptr, uint* _Val) { uint* target = _Ptr; bool constructed = false; if (_Ptr == null) { return; } try { *(int*)(_Ptr) = *(int*)(_Val); constructed = true; } finally { if (!constructed) { delete(target, _Ptr); } } }

}
