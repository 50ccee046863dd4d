/*
 * Copy, move, destroy and reset routines for several native element types, plus a few curve
 * interpolators and a sampling step for sorting SortNode ranges. The routines walk raw memory with
 * fixed byte strides: 12 for TerrainTexture, 28 for BasicString, 32 for alUserProxyObject, 8 for
 * SortNode and Setting, 16 for Point2D and 4 for pointer slots. Containers are read as three words
 * at offsets 0, 4 and 8, with the begin pointer at 0 and the current end at 4. Sizes are byte
 * differences shifted by the stride, and the copy helpers find allocator state at offset 12. Many
 * helpers are identity functions, or return null or a fresh default tag.
 */
using System;
using System.Runtime.InteropServices;
using TerrainTexture = alTerrainTrackPreset.TerrainTexture;
using Setting = alLODSettings.Model.StaticSetting.Setting;

internal partial class Module1 {

/// <summary>
/// Copies [_First, _Last) into _Dest with AssignTerrainTexture on each 12-byte element and returns
/// the position just past the last element written. For example, two elements move both pointers 24
/// bytes and return _Dest + 24.
/// </summary>
internal static unsafe TerrainTexture* CopyTerrainTextures(TerrainTexture* _First, TerrainTexture* _Last, TerrainTexture* _Dest, Standard._Nonscalar_ptr_iterator_tag _Tag) {
	// The loop stops only on exact pointer equality, so the span must be a whole multiple of 12
	// bytes. An empty range returns _Dest unchanged.
	if (_First != _Last) {
		do {
			AssignTerrainTexture(_Dest, _First);
			_Dest = (TerrainTexture*)((byte*)_Dest + 12);
			_First = (TerrainTexture*)((byte*)_First + 12);
		} while (_First != _Last);
	}
	return _Dest;
}


/// <summary>
/// Builds a fresh tag and returns whatever fqc returns for the same range, destination and
/// allocator.
/// </summary>
internal static unsafe TerrainTexture* UninitializedCopyTerrainTextures(TerrainTexture* _First, TerrainTexture* _Last, TerrainTexture* _Dest, Standard.OpaqueType10* _Al) {
	Standard._Nonscalar_ptr_iterator_tag _Unchecked_tag = new Standard._Nonscalar_ptr_iterator_tag();
	return fqc(_First, _Last, _Dest, _Al, _Unchecked_tag);
}


/// <summary>
/// Returns null for any argument; _First is not read.
/// </summary>
internal static unsafe alMesh** GetNullMeshPointer(alMesh** _First) {
	return null;
}


/// <summary>
/// Returns a default scalar tag; neither pointer is read.
/// </summary>
internal static unsafe Standard._Scalar_ptr_iterator_tag CreateScalarPointerIteratorTag(alMesh** _First, alMesh** _Dest) {
	Standard._Scalar_ptr_iterator_tag _Unchecked_tag = new Standard._Scalar_ptr_iterator_tag();
	return _Unchecked_tag;
}


/// <summary>
/// Reports true for every pair, so any caller that uses it as a test treats all pairs alike.
/// </summary>
[return: MarshalAs(UnmanagedType.U1)]
internal static unsafe bool AlwaysTrueComparer(Standard.OpaqueType01* _Left, Standard.OpaqueType01* _Right) {
	return true;
}


internal static unsafe void DestroySingletonRange(SingletonManager** _First, SingletonManager** _Last, Standard.aeg* _Al, Standard._Scalar_ptr_iterator_tag _Tag) {
}


/// <summary>
/// Returns a default nonscalar tag whatever the string pointers are.
/// </summary>
internal static unsafe Standard._Nonscalar_ptr_iterator_tag CreateNonscalarIteratorTag(Standard.BasicString* _Left, Standard.BasicString* _Right) {
	Standard._Nonscalar_ptr_iterator_tag _Unchecked_tag = new Standard._Nonscalar_ptr_iterator_tag();
	return _Unchecked_tag;
}


/// <summary>
/// Resets each 28-byte string element in [_First, _Last) to an empty value by the same steps as
/// ResetStringObjectAt.
/// </summary>
internal static unsafe void ClearStringRange(Standard.BasicString* _First, Standard.BasicString* _Last, Standard.OpaqueType03* _Al, Standard._Nonscalar_ptr_iterator_tag _Tag) {
	if (_First != _Last) {
		do {
			// A 32-bit value of 16 or more at offset 20 sends the first word to _PG_free. The
			// field is then set to 15, so a second reset of the same element frees nothing.
			if (16u <= *(uint*)((byte*)_First + 20)) {
				_PG_free(*(int**)_First);
			}
			*(int*)((byte*)_First + 20) = 15;
			*(int*)((byte*)_First + 16) = 0;
			*((sbyte*)_First) = 0;
			// Moves on by the 28-byte stride, so the span must be a whole multiple of 28 bytes or
			// the loop never meets _Last.
			_First = (Standard.BasicString*)((byte*)_First + 28);
		} while (_First != _Last);
	}
}


/// <summary>
/// Calls ReleaseTerrainTexture with flag 0 on each 12-byte element, from first to last. An empty
/// range calls nothing.
/// </summary>
internal static unsafe void DestroyTerrainTextureRange(TerrainTexture* _First, TerrainTexture* _Last, Standard.OpaqueType10* _Al, Standard._Nonscalar_ptr_iterator_tag _Tag) {
	if (_First != _Last) {
		do {
			ReleaseTerrainTexture(_First, 0u);
			_First = (TerrainTexture*)((byte*)_First + 12);
		} while (_First != _Last);
	}
}


/// <summary>
/// Copies whole 4-byte pointer slots with memmove, which allows the source and destination to
/// overlap.
/// </summary>
internal static unsafe alMesh** MoveMeshPointers(alMesh** _First, alMesh** _Last, alMesh** _Dest, Standard._Scalar_ptr_iterator_tag _Tag) {
	// For example, pointers 12 bytes apart give (12 >> 2) * 4 = 12 bytes, or three slots. A stray
	// remainder below 4 bytes is dropped.
	uint _Dest_end = (uint)(((int)_Last - (int)_First >> 2) * 4);
	memmove(_Dest, _First, _Dest_end);
	// The returned pointer sits just past the last slot written, at _Dest plus the byte count.
	return ((alMesh**)((int)_Dest_end + ((int)_Dest)));
}


/// <summary>
/// Reports true for every OpaqueType26 pair, whatever the pointers hold.
/// </summary>
[return: MarshalAs(UnmanagedType.U1)]
internal static unsafe bool AlwaysTrueEquality(Standard.OpaqueType26* _Left, Standard.OpaqueType26* _Right) {
	return true;
}


internal static unsafe Standard._Nonscalar_ptr_iterator_tag CreateProxyIteratorTag(alUtils.alUserProxyObject* _Left, alUtils.alUserProxyObject* _Right) {
	Standard._Nonscalar_ptr_iterator_tag _Unchecked_tag = new Standard._Nonscalar_ptr_iterator_tag();
	return _Unchecked_tag;
}


/// <summary>
/// Walks 32-byte alUserProxyObject elements and calls GetUserProxyBuffer(element, 0) on each. The
/// span must be a multiple of 32 bytes.
/// </summary>
internal static unsafe void DestroyUserProxyRange(alUtils.alUserProxyObject* _First, alUtils.alUserProxyObject* _Last, Standard.OpaqueType07* _Al, Standard._Nonscalar_ptr_iterator_tag _Tag) {
	if (_First != _Last) {
		do {
			GetUserProxyBuffer(_First, 0u);
			_First = (alUtils.alUserProxyObject*)((byte*)_First + 32);
		} while (_First != _Last);
	}
}


internal static unsafe Standard._Nonscalar_ptr_iterator_tag CreateSortNodeIteratorTag(SortNode* _Left, SortNode* _Right) {
	Standard._Nonscalar_ptr_iterator_tag _Unchecked_tag = new Standard._Nonscalar_ptr_iterator_tag();
	return _Unchecked_tag;
}


internal static unsafe void ReleaseSortNodeRange(SortNode* _First, SortNode* _Last, Standard.OpaqueType09* _Al, Standard._Nonscalar_ptr_iterator_tag _Tag) {
}


/// <summary>
/// Has the same steps as CopyTerrainTextures: AssignTerrainTexture per 12-byte element, then
/// returns the end of the destination.
/// </summary>
internal static unsafe TerrainTexture* CopyTerrainTextureElements(TerrainTexture* _First, TerrainTexture* _Last, TerrainTexture* _Dest, Standard._Nonscalar_ptr_iterator_tag _Tag) {
	if (_First != _Last) {
		do {
			AssignTerrainTexture(_Dest, _First);
			_Dest = (TerrainTexture*)((byte*)_Dest + 12);
			_First = (TerrainTexture*)((byte*)_First + 12);
		} while (_First != _Last);
	}
	return _Dest;
}


internal static unsafe Standard._Nonscalar_ptr_iterator_tag CreateAciIteratorTag(Standard.Point2D* _Left, Standard.Point2D* _Right) {
	Standard._Nonscalar_ptr_iterator_tag _Unchecked_tag = new Standard._Nonscalar_ptr_iterator_tag();
	return _Unchecked_tag;
}


internal static unsafe void DestroyAciRange(Standard.Point2D* _First, Standard.Point2D* _Last, Standard.OpaqueType12* _Al, Standard._Nonscalar_ptr_iterator_tag _Tag) {
}


/// <summary>
/// Returns _Left unchanged; _Right is not read.
/// </summary>
internal static unsafe Standard.bidirectional_iterator_tag* ReturnBidirectionalIterator(Standard.bidirectional_iterator_tag* _Left, Standard.fg* _Right) {
	return _Left;
}


/// <summary>
/// Uses the same slot count as MoveMeshPointers. The end is memmove's return value, which is its
/// destination argument, plus the byte count.
/// </summary>
internal static unsafe alMesh** MoveMeshPointersAllocated(alMesh** _First, alMesh** _Last, alMesh** _Dest, Standard.OpaqueType15* _Al) {
	uint _Dest_end = (uint)(((int)_Last - (int)_First >> 2) * 4);
	return ((alMesh**)((int)memmove(_Dest, _First, _Dest_end) + ((int)_Dest_end)));
}


internal static unsafe void DestroyMeshRange(alMesh** _First, alMesh** _Last, Standard.OpaqueType15* _Al, Standard._Scalar_ptr_iterator_tag _Tag) {
}


/// <summary>
/// Moves emitter pointer slots with memmove and returns the destination end, computed like
/// MoveMeshPointersAllocated.
/// </summary>
internal static unsafe alPGParticleEmitter** MoveEmitterPointers(alPGParticleEmitter** _First, alPGParticleEmitter** _Last, alPGParticleEmitter** _Dest, Standard.OpaqueType26* _Al) {
	uint _Dest_end = (uint)(((int)_Last - (int)_First >> 2) * 4);
	return ((alPGParticleEmitter**)((int)memmove(_Dest, _First, _Dest_end) + ((int)_Dest_end)));
}


internal static unsafe Standard._Scalar_ptr_iterator_tag CreateEmitterIteratorTag(alPGParticleEmitter** _Left, alPGParticleEmitter** _Right) {
	Standard._Scalar_ptr_iterator_tag _Unchecked_tag = new Standard._Scalar_ptr_iterator_tag();
	return _Unchecked_tag;
}


internal static unsafe void DestroyEmitterRange(alPGParticleEmitter** _First, alPGParticleEmitter** _Last, Standard.OpaqueType26* _Al, Standard._Scalar_ptr_iterator_tag _Tag) {
}


internal static unsafe sbyte* IdentityCharPointer(sbyte* _Arg) {
	return _Arg;
}


internal static unsafe uint* IdentityUintPointer(uint* _Arg) {
	return _Arg;
}


/// <summary>
/// _Ok becomes true only after the write, so the finally block calls delete only when the
/// assignment leaves by an exception. A null destination skips the write and still counts as
/// success.
/// </summary>
internal static unsafe void ConstructUintWithRollback(Standard.OpaqueType30* _Alval, uint* _Pdest, uint* _Src) {
	uint* _Tmp = _Pdest;
	bool _Ok = false;
	try {
		if (_Pdest != null) {
			*_Pdest = *_Src;
		}
		_Ok = true;
	}
	finally {
		if (!_Ok) {
			// _Tmp holds the destination as given; _Pdest never changes, so both arguments name
			// the same address.
			delete(_Tmp, _Pdest);
		}
	}
}


internal static unsafe Standard._Nonscalar_ptr_iterator_tag CreateFhIteratorTag(Standard.fh* _Left, Standard.fh* _Right) {
	Standard._Nonscalar_ptr_iterator_tag _Unchecked_tag = new Standard._Nonscalar_ptr_iterator_tag();
	return _Unchecked_tag;
}


internal static unsafe void DestroyFhRange(Standard.fh* _First, Standard.fh* _Last, Standard.OpaqueType32* _Al, Standard._Nonscalar_ptr_iterator_tag _Tag) {
}


/// <summary>
/// Matches MoveMeshPointers for emitter pointers: whole 4-byte slots are moved, and _Dest plus the
/// byte count is returned.
/// </summary>
internal static unsafe alPGParticleEmitter** MoveEmitterPointersScalar(alPGParticleEmitter** _First, alPGParticleEmitter** _Last, alPGParticleEmitter** _Dest, Standard._Scalar_ptr_iterator_tag _Tag) {
	uint _Dest_end = (uint)(((int)_Last - (int)_First >> 2) * 4);
	memmove(_Dest, _First, _Dest_end);
	return ((alPGParticleEmitter**)((int)_Dest_end + ((int)_Dest)));
}


internal static unsafe Standard.fh* IdentityFhPointer(Standard.fh* _Arg) {
	return _Arg;
}


internal static unsafe bool* IdentityBoolPointer(bool* _Arg) {
	return _Arg;
}


/// <summary>
/// Builds a fresh tag and returns fqq's result for the range, passing a zero sbyte flag.
/// </summary>
internal static unsafe Standard.fh* UninitializedCopyFh(Standard.fh* _First, Standard.fh* _Last, Standard.fh* _Dest, Standard.OpaqueType32* _Al) {
	Standard._Nonscalar_ptr_iterator_tag _Unchecked_tag = new Standard._Nonscalar_ptr_iterator_tag();
	return fqq(_First, _Last, _Dest, _Al, (sbyte)0, _Unchecked_tag);
}


internal static unsafe Standard.fh* ReturnSourceFh(Standard.fh* _Src) {
	return _Src;
}


/// <summary>
/// Returns null; _Ptr is not read.
/// </summary>
internal static unsafe Standard.fh* GetNullFhPointer(Standard.fh* _Ptr) {
	return null;
}


internal static unsafe OpaqueType44* IdentityVdPointer(OpaqueType44* _Arg) {
	return _Arg;
}


/// <summary>
/// Hands _Ptr to fyi with a zero flag.
/// </summary>
internal static unsafe void DestroyAfuObject(Standard.afu* _Ptr) {
	fyi(_Ptr, 0U);
}


/// <summary>
/// Works like the 28-byte string reset but with other constants. It frees when the offset 20 field
/// is 8 or more, sets that field to 7, zeroes offset 16 and clears a 2-byte first unit through a
/// short write.
/// </summary>
internal static unsafe void ResetStringObject(Standard.hy* _Ptr) {
	if (8u <= *(uint*)((byte*)_Ptr + 20)) {
		_PG_free(*(int**)_Ptr);
	}
	*(int*)((byte*)_Ptr + 20) = 7;
	*(int*)((byte*)_Ptr + 16) = 0;
	*((short*)_Ptr) = 0;
}


/// <summary>
/// Returns at once; a uint needs no teardown.
/// </summary>
internal static unsafe void DestroyUintObject(uint* _Ptr) {
	return;
}


internal static unsafe SortNode* IdentitySortNodePointer(SortNode* _Val) {
	return _Val;
}


/// <summary>
/// Hands the node to ReleaseListNode with a zero flag.
/// </summary>
internal static unsafe void DestroyTreeNode(Standard.ProfileList._Node* _Ptr) {
	ReleaseListNode(_Ptr, 0U);
}


/// <summary>
/// The allocator lives 12 bytes into the container, so that address is passed to fsa along with a
/// zero flag and a fresh tag.
/// </summary>
internal static unsafe SortNode* UninitializedCopySortNodesWithAllocator(Standard.Vector2VectorHeader* _Alval, SortNode* _First, SortNode* _Last, SortNode* _Ptr) {
	Standard._Nonscalar_ptr_iterator_tag _Unchecked_tag = new Standard._Nonscalar_ptr_iterator_tag();
	return fsa(_First, _Last, _Ptr, (Standard.OpaqueType09*)((byte*)_Alval + 12), (sbyte)0, _Unchecked_tag);
}


/// <summary>
/// Stores the pointer in the first word and returns _Alval so calls can chain. GetSingletonPointer
/// reads that word back.
/// </summary>
internal static unsafe Standard.az* AssignSingletonPointer(Standard.az* _Alval, SingletonManager** _Right) {
	*(SingletonManager***)_Alval = _Right;
	return _Alval;
}


internal static unsafe SingletonManager** GetSingletonPointer(Standard.az* _Alval) {
	return *(SingletonManager***)_Alval;
}


/// <summary>
/// If the begin word is non-zero, ReleaseContainerBase runs on the container before delete frees
/// the buffer at that word. All three words are then zeroed, so a repeat call sees 0 and frees
/// nothing.
/// </summary>
internal static unsafe void ClearVectorStorage(Standard.alr* _Right) {
	if (*(int*)_Right != 0) {
		ReleaseContainerBase((Standard._Container_base0*)_Right);
		delete(*(void**)_Right);
	}
	*(int*)_Right = 0;
	*(int*)((byte*)_Right + 4) = 0;
	*(int*)((byte*)_Right + 8) = 0;
}


/// <summary>
/// Divides the byte difference of the first words by 8 to get a count of 8-byte elements; 40 bytes
/// apart gives 5. Because the shift is arithmetic, the sign holds when _Left comes before _Right.
/// </summary>
internal static unsafe int ComputeVectorDistance(Standard.fq* _Left, Standard.eo* _Right) {
	return *(int*)_Left - *(int*)_Right >> 3;
}


/// <summary>
/// Size is (word at 4 minus word at 0) &gt;&gt; 3. Begin 1000 and end 1024 give 3 Setting elements.
/// </summary>
internal static unsafe uint GetVectorSize(Standard.alr* _Alval) {
	return (uint)(*(int*)((byte*)_Alval + 4) - *(int*)_Alval >> 3);
}


internal static unsafe void ReleaseSettingRange(Standard.alr* _Right, Setting* _First, Setting* _Last) {
}


/// <summary>
/// Follows the same order as ClearVectorStorage: release, then delete, then zero all three words.
/// </summary>
internal static unsafe void ResetVectorStorage(Standard.alr* _Right) {
	if (*(int*)_Right != 0) {
		ReleaseContainerBase((Standard._Container_base0*)_Right);
		delete(*(void**)_Right);
	}
	*(int*)_Right = 0;
	*(int*)((byte*)_Right + 4) = 0;
	*(int*)((byte*)_Right + 8) = 0;
}


/// <summary>
/// Zeroes the three words to make an empty container and returns it; _Al is not read.
/// </summary>
internal static unsafe Standard.aly* InitializeVector(Standard.aly* _Right, Standard.OpaqueType42* _Al) {
	*(int*)_Right = 0;
	*(int*)((byte*)_Right + 4) = 0;
	*(int*)((byte*)_Right + 8) = 0;
	return _Right;
}


internal static unsafe void ReleaseAlyBuffer(Standard.aly* _Right) {
}


/// <summary>
/// Returns _Left; _Right is not read.
/// </summary>
[System.Runtime.CompilerServices.SpecialName]
internal static unsafe Standard.OpaqueType42* ReturnFirstOperand(Standard.OpaqueType42* _Left, Standard.OpaqueType42* _Right) {
	return _Left;
}


/// <summary>
/// Frees the buffer with delete; _Count plays no part.
/// </summary>
internal static unsafe void FreeSettingBuffer(Standard.OpaqueType42* _Alval, Setting* _Ptr, uint _Count) {
	delete(_Ptr);
}


/// <summary>
/// Counts 8-byte elements between two eo iterators from their first words, as ComputeVectorDistance
/// does.
/// </summary>
internal static unsafe int ComputeDistanceEo(Standard.eo* _Left, Standard.eo* _Right) {
	return *(int*)_Left - *(int*)_Right >> 3;
}


[System.Runtime.CompilerServices.SpecialName]
internal static unsafe Standard.OpaqueType43* ReturnFirstAlwOperand(Standard.OpaqueType43* _Left, Standard.OpaqueType43* _Right) {
	return _Left;
}


/// <summary>
/// Returns a fixed 536870911. Multiplied by the 8-byte stride it gives 4294967288, which still fits
/// in 32 bits.
/// </summary>
internal static unsafe uint GetVectorMaxSize(Standard.alr* _Alval) {
	return 536870911u;
}


/// <summary>
/// Passes _Count and null to fra and returns its pointer.
/// </summary>
internal static unsafe Setting* AllocateSettings(Standard.OpaqueType42* _Al, uint _Count) {
	return fra(_Count, null);
}


internal static unsafe uint GetAllocatorMaxSize(Standard.OpaqueType42* _Al) {
	return 536870911u;
}


/// <summary>
/// Compares only the first word of each iterator, the element pointer stored by
/// CreateSettingIterator.
/// </summary>
[return: MarshalAs(UnmanagedType.U1)]
internal static unsafe bool IsIteratorNotEqual(Standard.ge* _Left, Standard.ge* _Right) {
	return *(int*)_Left != *(int*)_Right;
}


/// <summary>
/// Writes _Parg into the iterator's first word; _Pvector is not stored.
/// </summary>
internal static unsafe Standard.ge* CreateSettingIterator(Standard.ge* _Left, Setting* _Parg, Standard._Container_base0* _Pvector) {
	*(Setting**)_Left = _Parg;
	return _Left;
}


[return: MarshalAs(UnmanagedType.U1)]
internal static unsafe bool IsIteratorEqual(Standard.ge* _Left, Standard.ge* _Right) {
	return *(int*)_Left == *(int*)_Right;
}


internal static unsafe void AssignIteratorNoOp(Standard.ge* _Left, Standard.ge* _Right) {
}


/// <summary>
/// Blends first and second over the span from start to end. position is mapped to (position -
/// start) / (end - start) and scaled by π before CosFloat. The result gives first the weight (1 -
/// delta) and second the weight delta. A zero-length span returns first, which also avoids dividing
/// by zero.
/// </summary>
internal static unsafe float CosineInterpolate(NativeBuffer* _This, float first, float second, float position, float start, float end) {
	if (end != start) {
		// For example, start 0, end 10 and position 5 give a ratio of 0.5, an angle of π/2, a
		// cosine near 0 and a delta of 0.5, an even blend. Position 0 gives a delta of 0, which
		// returns first.
		float delta = (float)((1.0 - CosFloat((float)((position - (double)start) / (end - (double)start) * (float)System.Math.PI))) * 0.5);

		return (float)((1.0 - delta) * first + (double)delta * second);
	} else {
		return first;
	}
}


/// <summary>
/// Weights first by the distance to end and second by the distance from start, then divides by the
/// span. For first 4, second 8, start 0, end 10 and position 2.5: (7.5*4 + 2.5*8)/10 = 5. A
/// position outside the span extrapolates, so position 15 gives 10.
/// </summary>
internal static unsafe float LinearInterpolate(NativeBuffer* _This, float first, float second, float position, float start, float end) {
	if (end != start) {
		return (float)(((end - (double)position) * first + (position - (double)start) * second) / (end - (double)start));
	} else {
		// A zero-length span returns second, whereas CosineInterpolate returns first in that case.
		return second;
	}
}


/// <summary>
/// Returns first for every position, so the value holds until the next key.
/// </summary>
internal static unsafe float ConstantInterpolate(NativeBuffer* _This, float first, float second, float position, float start, float end) {
	return first;
}


/// <summary>
/// On equal values, _Right is returned.
/// </summary>
internal static int MinInt(int _Left, int _Right) {
	return _Left < _Right ? _Left : _Right;
}


internal static unsafe Standard._Nonscalar_ptr_iterator_tag CreateElIteratorTag(Standard.el* _Left, Standard.BasicString** _Right) {
	Standard._Nonscalar_ptr_iterator_tag _Unchecked_tag = new Standard._Nonscalar_ptr_iterator_tag();
	return _Unchecked_tag;
}


internal static unsafe Standard._Nonscalar_ptr_iterator_tag CreateEoIteratorTag(Standard.eo* _Left, SortNode** _Right) {
	Standard._Nonscalar_ptr_iterator_tag _Unchecked_tag = new Standard._Nonscalar_ptr_iterator_tag();
	return _Unchecked_tag;
}


/// <summary>
/// Writes *_Val into _Count consecutive pointer slots and re-reads *_Val on each pass. A count of 0
/// writes nothing; a count of 3 fills _Dest[0] through _Dest[2].
/// </summary>
internal static unsafe void FillMeshPointers(alMesh** _Dest, uint _Count, alMesh** _Val) {
	if (_Count > 0) {
		do {
			*_Dest = *_Val;
			_Count = _Count - 1;
			_Dest += 1;
		} while (_Count > 0);
	}
}


/// <summary>
/// Applies the 28-byte string reset to one element: frees at a threshold of 16 or more, then writes
/// 15, 0 and a zero first byte.
/// </summary>
internal static unsafe void ConstructEmptyString(Standard.OpaqueType03* _Alval, Standard.BasicString* _Pdest) {
	if (16u <= *(uint*)((byte*)_Pdest + 20)) {
		_PG_free(*(int**)_Pdest);
	}
	*(int*)((byte*)_Pdest + 20) = 15;
	*(int*)((byte*)_Pdest + 16) = 0;
	*((sbyte*)_Pdest) = 0;
}


/// <summary>
/// Calls ReleaseTerrainTexture with flag 0 on the one element.
/// </summary>
internal static unsafe void DestroyTerrainTexture(Standard.OpaqueType10* _Alval, TerrainTexture* _Pdest) {
	ReleaseTerrainTexture(_Pdest, 0u);
}


/// <summary>
/// Calls GetUserProxyBuffer with flag 0 on the one element.
/// </summary>
internal static unsafe void DestroyUserProxy(Standard.OpaqueType07* _Alval, alUtils.alUserProxyObject* _Pdest) {
	GetUserProxyBuffer(_Pdest, 0u);
}


internal static unsafe void DestroySortNode(Standard.OpaqueType09* _Alval, SortNode* _Pdest) {
}


internal static unsafe TerrainTexture* IdentityTerrainTexturePointer(TerrainTexture* _Arg) {
	return _Arg;
}


internal static unsafe void DestroyAciObject(Standard.OpaqueType12* _Alval, Standard.Point2D* _Pdest) {
}


/// <summary>
/// Moves whole 4-byte slots and returns memmove's destination plus the byte count; the extra
/// allocator, pointer and tag are not read.
/// </summary>
internal static unsafe alMesh** MoveMeshPointersWithAllocator(alMesh** _First, alMesh** _Last, alMesh** _Dest, Standard.OpaqueType15* _Al, alMesh** _Ptr, Standard._Scalar_ptr_iterator_tag _Tag) {
	uint _Dest_end = (uint)(((int)_Last - (int)_First >> 2) * 4);
	return ((alMesh**)((int)memmove(_Dest, _First, _Dest_end) + ((int)_Dest_end)));
}


internal static unsafe alPGParticleEmitter** GetNullEmitterPointer(alPGParticleEmitter** _Ptr) {
	return null;
}


/// <summary>
/// Works like MoveEmitterPointers; the extra arguments are not read.
/// </summary>
internal static unsafe alPGParticleEmitter** MoveEmitterPointersWithAllocator(alPGParticleEmitter** _First, alPGParticleEmitter** _Last, alPGParticleEmitter** _Dest, Standard.OpaqueType26* _Al, alPGParticleEmitter** _Ptr, Standard._Scalar_ptr_iterator_tag _Tag) {
	uint _Dest_end = (uint)(((int)_Last - (int)_First >> 2) * 4);
	return ((alPGParticleEmitter**)((int)memmove(_Dest, _First, _Dest_end) + ((int)_Dest_end)));
}


/// <summary>
/// Uses the same rollback pattern as ConstructUintWithRollback: delete runs only when the write
/// throws, and a null _Ptr skips the write.
/// </summary>
internal static unsafe void ConstructUintSafely(Standard.OpaqueType30* _Alval, uint* _Ptr, uint* _Val) {
	uint* _Tmp = _Ptr;
	bool _Ok = false;
	try {
		if (_Ptr != null) {
			*_Ptr = *_Val;
		}
		_Ok = true;
	}
	finally {
		if (!_Ok) {
			delete(_Tmp, _Ptr);
		}
	}
}


internal static unsafe void DestroyFhObject(Standard.OpaqueType32* _Alval, Standard.fh* _Pdest) {
}


internal static unsafe Standard.fh* IdentityFhArgument(Standard.fh* _Arg) {
	return _Arg;
}


internal static unsafe SortNode* IdentitySortNodeArgument(SortNode* _Arg) {
	return _Arg;
}


internal static unsafe SortNode* IdentitySortNodeValue(SortNode* _Arg) {
	return _Arg;
}


internal static unsafe SortNode* UninitializedCopySortNodes(SortNode* _First, SortNode* _Last, SortNode* _Dest, Standard.OpaqueType09* _Al) {
	Standard._Nonscalar_ptr_iterator_tag _Unchecked_tag = new Standard._Nonscalar_ptr_iterator_tag();
	// Builds a fresh tag and forwards to fsa with a zero flag.
	return fsa(_First, _Last, _Dest, _Al, (sbyte)0, _Unchecked_tag);
}


internal static unsafe Standard.ProfileNode* IdentityAfrPointer(Standard.ProfileNode* _Val) {
	return _Val;
}


/// <summary>
/// Assigns with AssignProfileNode under the same flag-and-finally rollback. delete runs only if the
/// assignment throws.
/// </summary>
internal static unsafe void ConstructAfrSafely(Standard.OpaqueType31* _Alval, Standard.ProfileNode* _Pdest, Standard.ProfileNode* _Src) {
	Standard.ProfileNode* _Tmp = _Pdest;
	bool _Ok = false;
	try {
		if (_Pdest != null) {
			AssignProfileNode(_Pdest, _Src);
		}
		_Ok = true;
	}
	finally {
		if (!_Ok) {
			delete(_Tmp, _Pdest);
		}
	}
}


internal static unsafe void DestroySettingRange(Setting* _First, Setting* _Last, Standard.OpaqueType42* _Al) {
}


/// <summary>
/// Applies the 28-byte string reset to one element: frees at 16 or more, then writes 15 at offset
/// 20, 0 at offset 16 and a zero first byte.
/// </summary>
internal static unsafe void ResetStringAt(Standard.OpaqueType03* _Alval, Standard.BasicString* _Ptr) {
	if (16u <= *(uint*)((byte*)_Ptr + 20)) {
		_PG_free(*(int**)_Ptr);
	}
	*(int*)((byte*)_Ptr + 20) = 15;
	*(int*)((byte*)_Ptr + 16) = 0;
	*((sbyte*)_Ptr) = 0;
}


internal static unsafe void DestroyUserProxyAt(Standard.OpaqueType07* _Alval, alUtils.alUserProxyObject* _Ptr) {
	GetUserProxyBuffer(_Ptr, 0u);
}


internal static unsafe void DestroySortNodeAt(Standard.OpaqueType09* _Alval, SortNode* _Ptr) {
}


internal static unsafe void DestroyTerrainTextureAt(Standard.OpaqueType10* _Alval, TerrainTexture* _Ptr) {
	ReleaseTerrainTexture(_Ptr, 0u);
}


internal static unsafe void DestroyAciAt(Standard.OpaqueType12* _Alval, Standard.Point2D* _Ptr) {
}


/// <summary>
/// Uses the same rollback assignment as ConstructAfrSafely, with _Ptr and _Val.
/// </summary>
internal static unsafe void ConstructAfrFromValueSafely(Standard.OpaqueType31* _Alval, Standard.ProfileNode* _Ptr, Standard.ProfileNode* _Val) {
	Standard.ProfileNode* _Tmp = _Ptr;
	bool _Ok = false;
	try {
		if (_Ptr != null) {
			AssignProfileNode(_Ptr, _Val);
		}
		_Ok = true;
	}
	finally {
		if (!_Ok) {
			delete(_Tmp, _Ptr);
		}
	}
}


internal static unsafe void DestroyFhAt(Standard.OpaqueType32* _Alval, Standard.fh* _Ptr) {
}


/// <summary>
/// Returns the element pointer held in the iterator's first word.
/// </summary>
internal static unsafe Standard.BasicString* GetElCurrent(Standard.el* _Left) {
	return *(Standard.BasicString**)_Left;
}


/// <summary>
/// Moves the stored pointer forward 28 bytes, the BasicString stride that ClearStringRange also
/// uses.
/// </summary>
internal static unsafe Standard.el* AdvanceElIterator(Standard.el* _Left) {
	*(int*)_Left += 28;
	return _Left;
}


internal static unsafe SortNode* GetEoCurrent(Standard.eo* _Left) {
	return *(SortNode**)_Left;
}


/// <summary>
/// Moves forward one 8-byte SortNode.
/// </summary>
internal static unsafe Standard.eo* AdvanceEoIterator(Standard.eo* _Left) {
	*(int*)_Left += 8;
	return _Left;
}


internal static unsafe SortNode* GetFqCurrent(Standard.fq* _Left) {
	return *(SortNode**)_Left;
}


/// <summary>
/// Copies the container's begin word into the iterator and returns the iterator.
/// </summary>
internal static unsafe Standard.ge* GetVectorBegin(Standard.alr* _Left, Standard.ge* _Right) {
	*(int*)_Right = *(int*)_Left;
	return _Right;
}


/// <summary>
/// Copies the word at offset 4, the current end, into the iterator.
/// </summary>
internal static unsafe Standard.ge* GetVectorEnd(Standard.alr* _Left, Standard.ge* _Right) {
	*(int*)_Right = *(int*)((byte*)_Left + 4);
	return _Right;
}


internal static unsafe void SortNodeRange(SortNode* _First, SortNode* _Last) {
	// Masking with -8 rounds the byte span down to whole 8-byte nodes, and ftd runs only when more
	// than one node is present. One node gives 8 and is skipped; two give 16 and call ftd.
	if (8 < ((int)_Last - (int)_First & -8)) {
		ftd(_First, _Last, (sbyte)0, 0);
	}
}


internal static unsafe void InsertionSortNodes(SortNode* _First, SortNode* _Last) {
	fte(_First, _Last);
}


internal static unsafe void FinalInsertionSort(SortNode* _First, SortNode* _Last) {
	ftf(_First, _Last, (sbyte)0);
}


/// <summary>
/// Copies with fzo under the rollback pattern; delete runs only if fzo throws.
/// </summary>
internal static unsafe void ConstructTerrainTextureSafely(Standard.OpaqueType10* _Alval, TerrainTexture* _Pdest, TerrainTexture* _Src) {
	TerrainTexture* _Tmp = _Pdest;
	bool _Ok = false;
	try {
		if (_Pdest != null) {
			fzo(_Pdest, _Src);
		}
		_Ok = true;
	}
	finally {
		if (!_Ok) {
			delete(_Tmp, _Pdest);
		}
	}
}


internal static unsafe Standard.fh* IdentityFhReturn(Standard.fh* _Arg) {
	return _Arg;
}


internal static unsafe SortNode* IdentitySortNodeReturn(SortNode* _Arg) {
	return _Arg;
}


internal static unsafe SortNode* GetNullSortNodePointer(SortNode* _Ptr) {
	return null;
}


internal static unsafe Standard._Nonscalar_ptr_iterator_tag CreateSettingIteratorTag(Setting* _Left, Setting* _Right) {
	Standard._Nonscalar_ptr_iterator_tag _Unchecked_tag = new Standard._Nonscalar_ptr_iterator_tag();
	return _Unchecked_tag;
}


internal static unsafe Standard.ProfileNode* IdentityAfrReturn(Standard.ProfileNode* _Arg) {
	return _Arg;
}


internal static unsafe void DestroySettingRange(Setting* _First, Setting* _Last, Standard.OpaqueType42* _Al, Standard._Nonscalar_ptr_iterator_tag _Tag) {
}


/// <summary>
/// Applies the 28-byte string reset to one BasicString: frees at a threshold of 16 or more, then
/// rewrites offsets 20 and 16 and the first byte.
/// </summary>
internal static unsafe void ResetStringObjectAt(Standard.BasicString* _Ptr) {
	if (16u <= *(uint*)((byte*)_Ptr + 20)) {
		_PG_free(*(int**)_Ptr);
	}
	*(int*)((byte*)_Ptr + 20) = 15;
	*(int*)((byte*)_Ptr + 16) = 0;
	*((sbyte*)_Ptr) = 0;
}


/// <summary>
/// Calls GetUserProxyBuffer with a zero flag on the object.
/// </summary>
internal static unsafe void DestroyUserProxyObject(alUtils.alUserProxyObject* _Ptr) {
	GetUserProxyBuffer(_Ptr, 0u);
}


internal static unsafe void DestroySortNodeObject(SortNode* _Ptr) {
}


internal static unsafe void DestroyTerrainTextureObject(TerrainTexture* _Ptr) {
	ReleaseTerrainTexture(_Ptr, 0u);
}


internal static unsafe void DestroyAciObjectAt(Standard.Point2D* _Ptr) {
}


/// <summary>
/// Assigns with AssignProfileNode and calls delete only if the assignment throws; a null _Ptr is a
/// no-op success.
/// </summary>
internal static unsafe void AssignAfrSafely(Standard.ProfileNode* _Ptr, Standard.ProfileNode* _Val) {
	Standard.ProfileNode* _Tmp = _Ptr;
	bool _Ok = false;
	try {
		if (_Ptr != null) {
			AssignProfileNode(_Ptr, _Val);
		}
		_Ok = true;
	}
	finally {
		if (!_Ok) {
			delete(_Tmp, _Ptr);
		}
	}
}


internal static unsafe void DestroyFhObjectAt(Standard.fh* _Ptr) {
}


/// <summary>
/// Passes the allocator at offset 12 of the container to ftz along with the by-value iterators and
/// a fresh tag.
/// </summary>
internal static unsafe Setting* UninitializedCopySettings(Standard.alr* _Alval, Standard.ge _First, Standard.ge _Last, Setting* _Ptr) {
	Standard._Nonscalar_ptr_iterator_tag _Unchecked_tag = new Standard._Nonscalar_ptr_iterator_tag();
	return ftz(_First, _Last, _Ptr, (Standard.OpaqueType42*)((byte*)_Alval + 12), _Unchecked_tag);
}


[return: MarshalAs(UnmanagedType.U1)]
internal static unsafe bool IsSortNodeKeyLess(SortNode* lhs, SortNode* rhs) {
	// Compares the float stored 4 bytes into each node. A NaN key makes both orders false, so it
	// ranks as equal to every key.
	return *(float*)((byte*)lhs + 4) < *(float*)((byte*)rhs + 4);
}


[System.Runtime.CompilerServices.SpecialName]
internal static unsafe Standard.ProfileHolder* AssignProfileDataPair(Standard.ProfileHolder* _Left, Standard.ProfileHolder* _Right) {
	*(PGProfileData**)_Left = *(PGProfileData**)_Right;
	fzl((PGProfileData*)((byte*)_Left + 4), (PGProfileData*)((byte*)_Right + 4));
	return _Left;
}


/// <summary>
/// Stores the range's begin word in the iterator.
/// </summary>
internal static unsafe Standard.gf* GetRangeBegin(Standard.qr* _Left, Standard.gf* _Right) {
	*(int*)_Right = *(int*)_Left;
	return _Right;
}


/// <summary>
/// Stores the range's end word, from offset 4, in the iterator.
/// </summary>
internal static unsafe Standard.gf* GetRangeEnd(Standard.qr* _Left, Standard.gf* _Right) {
	*(int*)_Right = *(int*)((byte*)_Left + 4);
	return _Right;
}


internal static unsafe uint GetRangeSize(Standard.qr* _Alval) {
	// Shifting by 4 counts 16-byte Point2D elements; a gap of 64 bytes gives 4.
	return (uint)(*(int*)((byte*)_Alval + 4) - *(int*)_Alval >> 4);
}


internal static unsafe uint GetRangeMaxSize(Standard.qr* _Alval) {
	// Returns a fixed 268435455. Multiplied by 16 it gives 4294967280, which fits in 32 bits.
	return 268435455u;
}


internal static unsafe Standard.Point2D* AllocateAci(Standard.OpaqueType12* _Alval, uint _Count) {
	// Passes _Count and null to ftn and returns its pointer.
	return ftn(_Count, null);
}


/// <summary>
/// Writes _Parg into the iterator's first word; _Pvector is not stored.
/// </summary>
internal static unsafe Standard.gf* CreateGfIterator(Standard.gf* _Left, Standard.Point2D* _Parg, Standard._Container_base0* _Pvector) {
	*(Standard.Point2D**)_Left = _Parg;
	return _Left;
}


internal static unsafe uint GetWcMaxSize(Standard.OpaqueType12* _Alval) {
	return 268435455u;
}


internal static unsafe void IntrosortNodeRange(SortNode* _First, SortNode* _Mid, SortNode* _Last) {
	// The element count is the byte span shifted by 3, for 8-byte nodes.
	int _Count = (int)_Last - (int)_First >> 3;
	if (40 < _Count) {
		// With more than 40 elements, _Idx is (count + 1) >> 3. For 48 elements that is 6, a step
		// of 48 bytes.
		uint _Idx = (uint)(_Count + 1 >> 3);
		int __IDX_SCALE_DATA_SIZE = (int)(_Idx << 4);
		SortNode* _First2;
		_First2 = (SortNode*)((int)_First + (int)(_Idx << 3));
		SortNode* _Mid3;
		_Mid3 = (SortNode*)((int)_First + __IDX_SCALE_DATA_SIZE);
		// Three triples, each spaced _Idx elements apart, are taken around _First, _Mid and _Last,
		// and ftp is called on each.
		ftp(_First, _First2, _Mid3);
		ftp((SortNode*)((int)_Mid - (int)(_Idx << 3)), _Mid, (SortNode*)((int)_Mid + (int)(_Idx << 3)));
		SortNode* _Last2;
		_Last2 = (SortNode*)((int)_Last - (int)(_Idx << 3));
		ftp((SortNode*)((int)_Last - __IDX_SCALE_DATA_SIZE), _Last2, _Last);
		// A last ftp call takes the middle position of each triple: _First2, _Mid and _Last2.
		ftp(_First2, _Mid, _Last2);
	} else {
		// With 40 or fewer elements, ftp gets just _First, _Mid and _Last.
		ftp(_First, _Mid, _Last);
	}
}


/// <summary>
/// Copies the pointer values out of the two slots into consecutive words at offsets 0 and 4.
/// </summary>
internal static unsafe Standard.amd* CreateNodePairAmd(Standard.amd* _Left, SortNode** _Val1, SortNode** _Val2) {
	*(int*)_Left = *(int*)_Val1;
	*(int*)((byte*)_Left + 4) = *(int*)_Val2;
	return _Left;
}


internal static unsafe SortNode* IdentitySortNodeSource(SortNode* _Src) {
	return _Src;
}


internal static unsafe int* GetNullIntPointer(SortNode* _Ptr) {
	return null;
}


internal static unsafe TerrainTexture* IdentityTerrainTextureArgument(TerrainTexture* _Arg) {
	return _Arg;
}


/// <summary>
/// Assigns with fzo and calls delete only if that call throws.
/// </summary>
internal static unsafe void AssignTerrainTextureSafely(Standard.OpaqueType10* _Alval, TerrainTexture* _Ptr, TerrainTexture* _Val) {
	TerrainTexture* _Tmp = _Ptr;
	bool _Ok = false;
	try {
		if (_Ptr != null) {
			fzo(_Ptr, _Val);
		}
		_Ok = true;
	}
	finally {
		if (!_Ok) {
			delete(_Tmp, _Ptr);
		}
	}
}


internal static unsafe Standard.fh* IdentityFhArgumentAlt(Standard.fh* _Arg) {
	return _Arg;
}


internal static unsafe void DestroySettingAlu(Standard.OpaqueType42* _Alval, Setting* _Pdest) {
}


internal static unsafe Setting* UninitializedCopySettingsRange(Standard.ge _First, Standard.ge _Last, Setting* _Dest, Standard.OpaqueType42* _Al) {
	Standard._Nonscalar_ptr_iterator_tag _Unchecked_tag = new Standard._Nonscalar_ptr_iterator_tag();
	// Forwards the iterators by value, with _Dest and _Al, to ftz along with a fresh tag.
	return ftz(_First, _Last, _Dest, _Al, _Unchecked_tag);
}


internal static unsafe Standard.Point2D* UninitializedCopyAciRange(Standard.qr* _Left, Standard.gf _First, Standard.gf _Last, Standard.Point2D* _Ptr) {
	Standard._Nonscalar_ptr_iterator_tag _Unchecked_tag = new Standard._Nonscalar_ptr_iterator_tag();
	// The allocator sits 12 bytes into the range header and is passed to fui.
	return fui(_First, _Last, _Ptr, (Standard.OpaqueType12*)((byte*)_Left + 12), _Unchecked_tag);
}


internal static unsafe void DestroySettingAt(Standard.OpaqueType42* _Alval, Setting* _Ptr) {
}


internal static unsafe SortNode** IdentitySortNodePointerPointer(SortNode** _Arg) {
	return _Arg;
}


/// <summary>
/// Fills the two words of an amj pair from the pointer slots, in the same way as CreateNodePairAmd.
/// </summary>
internal static unsafe Standard.amj* CreateNodePairAmj(Standard.amj* _Left, SortNode** _Val1, SortNode** _Val2) {
	*(int*)_Left = *(int*)_Val1;
	*(int*)((byte*)_Left + 4) = *(int*)_Val2;
	return _Left;
}


internal static unsafe SortNode* IdentitySortNodeValueReturn(SortNode* _Arg) {
	return _Arg;
}


internal static unsafe SortNode* IdentitySortNodeRef(SortNode* _Arg) {
	return _Arg;
}


internal static unsafe Standard._Nonscalar_ptr_iterator_tag CreateGeSettingIteratorTag(Standard.ge* _Left, Setting** _Right) {
	Standard._Nonscalar_ptr_iterator_tag _Unchecked_tag = new Standard._Nonscalar_ptr_iterator_tag();
	return _Unchecked_tag;
}


internal static unsafe Standard.Point2D* UninitializedCopyAciWithAllocator(Standard.gf _First, Standard.gf _Last, Standard.Point2D* _Dest, Standard.OpaqueType12* _Al) {
	Standard._Nonscalar_ptr_iterator_tag _Unchecked_tag = new Standard._Nonscalar_ptr_iterator_tag();
	// Builds a fresh tag and returns fui's result.
	return fui(_First, _Last, _Dest, _Al, _Unchecked_tag);
}


internal static unsafe void DestroySettingObject(Setting* _Ptr) {
}


internal static unsafe Setting* GetGeSettingCurrent(Standard.ge* _Left) {
	return *(Setting**)_Left;
}


internal static unsafe Standard.ge* AdvanceGeIterator(Standard.ge* _Left) {
	*(int*)_Left += 8;
	return _Left;
}


internal static unsafe Standard._Nonscalar_ptr_iterator_tag CreateGfAciIteratorTag(Standard.gf* _Left, Standard.Point2D** _Right) {
	Standard._Nonscalar_ptr_iterator_tag _Unchecked_tag = new Standard._Nonscalar_ptr_iterator_tag();
	return _Unchecked_tag;
}


internal static unsafe Standard.Point2D* GetGfCurrent(Standard.gf* _Left) {
	return *(Standard.Point2D**)_Left;
}


internal static unsafe Standard.gf* AdvanceGfIterator(Standard.gf* _Left) {
	*(int*)_Left += 16;
	return _Left;
}


[return: MarshalAs(UnmanagedType.U1)]
internal static unsafe bool IsGfNotEqual(Standard.gf* _Left, Standard.gf* _Right) {
	// Compares only the stored element pointers of the two iterators.
	return *(int*)_Left != *(int*)_Right;
}


[return: MarshalAs(UnmanagedType.U1)]
internal static unsafe bool IsGfEqual(Standard.gf* _Left, Standard.gf* _Right) {
	return *(int*)_Left == *(int*)_Right;
}


internal static unsafe void AssignGfNoOp(Standard.gf* _Left, Standard.gf* _Right) {
}


internal static unsafe Setting* IdentitySettingPointer(Setting* _Arg) {
	// Returns the Setting pointer unchanged.
	return _Arg;
}

}
