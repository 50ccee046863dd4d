/*
 * Implements low-level container operations over raw native memory at fixed byte offsets: hash
 * table header reads, vector sizing and growth, pointer-range copies and searches, string
 * teardown, and Win32 heap buffer resizing. Containers are headers of 4-byte fields: vector
 * headers hold begin at offset 0, last at 4, storage end at 8 and an allocator at 12. Hash headers
 * keep their count at 8, bucket array at 16, the value at 36 and max load factor at 40. The resize
 * and free helpers for heap buffers share one layout: data pointer at 4, active count at 8, and a
 * capacity field at 12 whose top bit is preserved. Callers pass these header pointers in and the
 * helpers read or rewrite those fields in place.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

internal partial class Module1
{
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool LessThanUInt(Standard.LessUInt* a, uint* _Left, uint* _Right)
	{
		// Compares the two unsigned values; the comparator object is not read.
		return *(uint*)_Left < *(uint*)_Right;
	}

	internal unsafe static uint GetHashBucketMask(Standard.HashTableHeader* a)
	{
		// Reads the 32-bit field at offset 36; GetHashLoadFactor divides by the same field.
		return *(uint*)((byte*)a + 36);
	}

	internal unsafe static float GetHashLoadFactor(Standard.HashTableHeader* a)
	{
		// Element count at offset 8 divided in floating point by the field at offset 36. For
		// example, 12 elements over 16 gives 0.75, which callers can compare against
		// GetHashMaxLoadFactor.
		return (float)((float)*(uint*)((byte*)a + 8) / (double)(float)*(uint*)((byte*)a + 36));
	}

	internal unsafe static float GetHashMaxLoadFactor(Standard.HashTableHeader* a)
	{
		return *(float*)((byte*)a + 40);
	}

	internal unsafe static Standard.Word* GetHashBucketHead(Standard.HashTableHeader* a, uint _Bucket)
	{
		// The bucket array pointer sits at offset 16 and each bucket takes 8 bytes, head first.
		// Bucket 3 resolves to array + 24.
		return (Standard.Word*)((int)_Bucket * 8 + *(int*)((byte*)a + 16));
	}

	internal unsafe static Standard.Word* GetHashBucketTail(Standard.HashTableHeader* a, uint _Bucket)
	{
		// Same bucket as GetHashBucketHead, but the tail word sits 4 bytes after the head. Bucket
		// 3 resolves to array + 28.
		return (Standard.Word*)((int)_Bucket * 8 + *(int*)((byte*)a + 16) + 4);
	}

	internal unsafe static Standard.ProfileNode* GetNodeValuePointer2(Standard.ProfileList._Node* _Pnode)
	{
		// The stored value follows an 8-byte node prefix.
		return (Standard.ProfileNode*)((byte*)_Pnode + 8);
	}

	internal unsafe static uint GetVectorMaxSize(Standard.PointerVectorHeader* a)
	{
		// Fixed cap; CalculateVectorGrowth uses the same figure so growth never returns more than
		// this unless the caller asks for more.
		return 1073741823u;
	}

	internal unsafe static Standard.NodeListIterator* InitNodeIteratorFromList(Standard.NodeListIterator* a, Standard.NodeList._Node* _Pnode, Standard.NodeListState* _Plist)
	{
		*(int*)a = (int)_Pnode;
		return a;
	}

	internal unsafe static Standard.ProfileListIterator* InitNodeIteratorFromMap(Standard.ProfileListIterator* a, Standard.ProfileList._Node* _Pnode, Standard.ProfileListState* _Plist)
	{
		*(int*)a = (int)_Pnode;
		return a;
	}

	internal unsafe static Standard.ProfileList._Node* GetIteratorNode(Standard.ProfileListIterator* a)
	{
		// Reads back the node address written by InitNodeIteratorFromMap.
		return (Standard.ProfileList._Node*)*(int*)a;
	}

	internal unsafe static Standard.WordConstIterator* InitPointerIterator(Standard.WordConstIterator* a, Standard.Word* _Parg, Standard._Container_base0* _Pvector)
	{
		*(int*)a = (int)_Parg;
		return (Standard.WordConstIterator*)a;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool IsIteratorNotEqual(Standard.WordIterator* a, Standard.WordIterator* _Right)
	{
		// Iterators are equal exactly when their stored addresses match.
		int num = ((*(int*)a != *(int*)_Right) ? 1 : 0);
		return num != 0;
	}

	internal unsafe static uint GetHashSize(Standard.HashTableHeader* a)
	{
		// Element count of the hash table, the numerator of GetHashLoadFactor.
		return *(uint*)((byte*)a + 8);
	}

	internal unsafe static uint GetMaxElementCount(Standard.RecordVectorHeader* a)
	{
		return 119304647u;
	}

	internal unsafe static uint GetVectorSize(Standard.PointerVectorHeader* a)
	{
		// Counts 4-byte slots from begin (offset 0) to storage end (offset 8), so the result is
		// the allocated slot count rather than the filled count. A 40-byte span gives 10.
		return (uint)(*(int*)((byte*)a + 8) - *(int*)a >> 2);
	}

	internal unsafe static Standard.Word* GetVectorElementAt(Standard.PointerVectorHeader* a, uint _Pos)
	{
		// Address of slot _Pos, counted in 4-byte steps from begin; there is no bounds check.
		return (Standard.Word*)((int)_Pos * 4 + *(int*)a);
	}

	internal unsafe static uint CalculateVectorGrowth(Standard.PointerVectorHeader* a, uint _Count)
	{
		// Current allocated slot count, computed as in GetVectorSize.
		uint num = (uint)(*(int*)((byte*)a + 8) - *(int*)a >> 2);
		uint num2 = num >> 1;
		// Grows by half again, unless adding the half would pass the cap, in which case 0 is used
		// and the request decides. For 10 slots: half is 5, the cap minus 5 is still at least 10,
		// so the result is 15.
		uint num3 = ((1073741823u - num2 >= num) ? (num2 + num) : 0);
		// The request always wins when larger. Asking for 20 when growth gives 15 returns 20.
		if (num3 < _Count)
		{
			num3 = _Count;
		}
		return num3;
	}

	internal unsafe static Standard.Word* InsertVectorElements(Standard.PointerVectorHeader* a, Standard.Word* _Ptr, uint _Count, Standard.Word* _Pval)
	{
		Standard._Nonscalar_ptr_iterator_tag nonscalar_ptr_iterator_tag = new Standard._Nonscalar_ptr_iterator_tag();
		Standard._Nonscalar_ptr_iterator_tag _Dest_Checked_Tag = nonscalar_ptr_iterator_tag;
		// Fills _Count copies of *_Pval starting at _Ptr, using the allocator stored at offset 12
		// of the header.
		FillWordsChecked(_Ptr, _Count, _Pval, (Standard.OpaqueType32*)((byte*)a + 12), 0, _Dest_Checked_Tag);
		// Returns the address just past the filled slots. For a count of 3, that is _Ptr plus 12
		// bytes.
		return (Standard.Word*)((int)_Count * 4 + (int)_Ptr);
	}

	internal unsafe static void NoOpVectorRangeAction(Standard.PointerVectorHeader* a, Standard.Word* b, Standard.Word* c)
	{
	}

	internal unsafe static Standard.Word* AllocateBuffer(Standard.OpaqueType32* a, uint _Count)
	{
		// The allocator object is not consulted; the request goes straight to AllocateWordBuffer
		// with a second argument of 0.
		return AllocateWordBuffer(_Count, 0u);
	}

	internal unsafe static uint GetMaxAllocCount(Standard.OpaqueType32* a)
	{
		return 1073741823u;
	}

	internal unsafe static Standard.WordIterator* InitIteratorFromPointer(Standard.WordIterator* a, Standard.Word* _Parg, Standard._Container_base0* _Pvector)
	{
		*(int*)a = (int)_Parg;
		return (Standard.WordIterator*)a;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool IsIteratorEqual(Standard.WordIterator* a, Standard.WordIterator* _Right)
	{
		return *(int*)a == *(int*)_Right;
	}

	internal unsafe static uint GetMaxBlockCount(Standard.OpaqueType31* a)
	{
		return 119304647u;
	}

	internal unsafe static uint GetEndPointerField(Standard.RecordVectorHeader* a)
	{
		return *(uint*)((byte*)a + 4);
	}

	internal unsafe static void NoOpIteratorAssign(Standard.WordIterator* a, Standard.WordIterator* b)
	{
	}

	internal unsafe static void FreeAndResetTrack(NativeBuffer* a)
	{
		// A zero begin pointer means nothing was allocated, so both release and delete are
		// skipped.
		if (*(int*)a != 0)
		{
			// Releases the container base before the storage itself is deleted.
			ReleaseContainerBase((Standard._Container_base0*)a);
			delete(*(int*)a);
		}
		*(int*)a = 0;
		*(int*)((byte*)a + 4) = 0;
		*(int*)((byte*)a + 8) = 0;
	}

	internal unsafe static void ResetTrackBuffer(NativeBuffer* a)
	{
		// Clears the vector part of the buffer first, then passes the 32 floats starting at offset
		// 36 to FillFloats.
		ClearVector2s((Standard.Vector2VectorHeader*)a);
		FillFloats(a, (float*)((byte*)a + 36), 32u);
	}

	internal unsafe static float LerpFloat(float* Begin, float* End, float percent)
	{
		// Weighted blend: a percent of 0 yields *Begin and 1 yields *End. With Begin 2, End 6 and
		// percent 0.25, the result is 0.75·2 + 0.25·6 = 3.
		return (float)((1.0 - (double)percent) * (double)(*Begin) + (double)(*End) * (double)percent);
	}

	internal unsafe static Standard.BasicString* GetSelfHx(Standard.BasicString* _Arg)
	{
		return _Arg;
	}

	internal unsafe static SingletonManager** CopyPointers(SingletonManager** _First, SingletonManager** _Last, SingletonManager** _Dest)
	{
		// Byte count rounded down to whole 4-byte pointers. A 10-byte span copies 8 bytes.
		uint num = (uint)((int)((byte*)_Last - (byte*)_First >> 2) * 4);
		// memmove tolerates overlapping source and destination ranges.
		memmove((void*)_Dest, (void*)_First, num);
		// Returns the destination address just past the last copied pointer.
		return (SingletonManager**)((int)num + (int)_Dest);
	}

	internal unsafe static Standard.BasicString* UninitCopyStrings(Standard.StringVectorHeader* a, Standard.StringIterator _First, Standard.StringIterator _Last, Standard.BasicString* _Ptr)
	{
		Standard._Nonscalar_ptr_iterator_tag nonscalar_ptr_iterator_tag = new Standard._Nonscalar_ptr_iterator_tag();
		Standard._Nonscalar_ptr_iterator_tag _Dest_Checked_Tag = nonscalar_ptr_iterator_tag;
		// Constructs copies of [_First, _Last) into uninitialised storage at _Ptr, using the
		// allocator at offset 12 of the string vector header.
		return CopyStringRangeChecked(_First, _Last, _Ptr, (Standard.OpaqueType03*)((byte*)a + 12), _Dest_Checked_Tag);
	}

	internal unsafe static void ConstructStringElement(Standard.OpaqueType03* _Alval, Standard.BasicString* _Pdest, Standard.BasicString* _Src)
	{
		// The allocator argument is unused; construction is a plain string copy into _Pdest.
		ConstructStringCopy(_Pdest, _Src);
	}

	internal unsafe static SortNode* UninitCopyVector2s(Standard.Vector2VectorHeader* a, Standard.SortNodeConstIterator _First, Standard.SortNodeConstIterator _Last, SortNode* _Ptr)
	{
		Standard._Nonscalar_ptr_iterator_tag nonscalar_ptr_iterator_tag = new Standard._Nonscalar_ptr_iterator_tag();
		Standard._Nonscalar_ptr_iterator_tag _Dest_Checked_Tag = nonscalar_ptr_iterator_tag;
		// Copies the sort-node range into raw storage at _Ptr, with the allocator at offset 12 of
		// the header.
		return CopySortNodeRangeChecked(_First, _Last, _Ptr, (Standard.OpaqueType09*)((byte*)a + 12), _Dest_Checked_Tag);
	}

	internal unsafe static alTerrainTrackPreset.TerrainTexture* CopyTerrainTextures(alTerrainTrackPreset.TerrainTexture* _First, alTerrainTrackPreset.TerrainTexture* _Last, alTerrainTrackPreset.TerrainTexture* _Dest)
	{
		alTerrainTrackPreset.TerrainTexture* ptr = _Dest;
		// Walks front to back in 12-byte steps, assigning each element, so the destination must
		// have room for the same number of elements.
		for (alTerrainTrackPreset.TerrainTexture* ptr2 = _First; ptr2 != _Last; ptr2 = (alTerrainTrackPreset.TerrainTexture*)((byte*)ptr2 + 12), ptr = (alTerrainTrackPreset.TerrainTexture*)((byte*)ptr + 12))
		{
			AssignTerrainTexture(ptr, ptr2);
		}
		// Returns the destination end. An empty range returns _Dest unchanged.
		return ptr;
	}

	internal unsafe static alTerrainTrackPreset.TerrainTexture* UninitCopyTerrainTextures(Standard.TerrainTextureVectorHeader* a, alTerrainTrackPreset.TerrainTexture* _First, alTerrainTrackPreset.TerrainTexture* _Last, alTerrainTrackPreset.TerrainTexture* _Ptr)
	{
		Standard._Nonscalar_ptr_iterator_tag nonscalar_ptr_iterator_tag = new Standard._Nonscalar_ptr_iterator_tag();
		Standard._Nonscalar_ptr_iterator_tag _Dest_Checked_Tag = nonscalar_ptr_iterator_tag;
		// Copies terrain textures into uninitialised storage, using the allocator at offset 12 of
		// the header.
		return CopyTerrainTextureRangeChecked(_First, _Last, _Ptr, (Standard.OpaqueType10*)((byte*)a + 12), _Dest_Checked_Tag);
	}

	internal unsafe static Standard.EmitterVectorHeader* GetSelfNb(Standard.EmitterVectorHeader* _Arg)
	{
		return _Arg;
	}

	internal unsafe static alPGParticleEmitter** GetEmitterSlot(alPGParticleEmitter** _Val)
	{
		return _Val;
	}

	internal unsafe static alPGParticleEmitter** GetEmitterSlotArg(alPGParticleEmitter** _Arg)
	{
		return _Arg;
	}

	internal unsafe static void ConstructEmitterPointer(Standard.OpaqueType26* _Alval, alPGParticleEmitter** _Pdest, alPGParticleEmitter** _Src)
	{
		alPGParticleEmitter** ptr = _Pdest;
		bool flag = false;
		try
		{
			// With a null destination nothing is written, but the flag is still set so the finally
			// block does nothing.
			if (_Pdest == null)
			{
				flag = true;
			}
			else
			{
				*(int*)_Pdest = *(int*)_Src;
				flag = true;
			}
		}
		finally
		{
			if (!flag)
			{
				delete((void*)ptr, (void*)_Pdest);
			}
		}
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool NeverEqualUz(Standard.OpaqueType01* _Left, Standard.OpaqueType01* _Right)
	{
		// Always reports the two allocators as unequal.
		return false;
	}

	internal unsafe static void NoOpDestroyManagers(SingletonManager** _First, SingletonManager** _Last, Standard.ManagerAllocator* _Al)
	{
	}

	internal unsafe static void DestroyStringRange(Standard.BasicString* _First, Standard.BasicString* _Last, Standard.OpaqueType03* _Al)
	{
		Standard.BasicString* ptr = _First;
		if (ptr != _Last)
		{
			do
			{
				// Capacity at offset 20 of 16 or more means the text lives in a separately
				// allocated buffer whose address is at offset 0, so it is freed first.
				if (16u <= *(uint*)((byte*)ptr + 20))
				{
					_PG_free(*(int*)ptr);
				}
				*(int*)((byte*)ptr + 20) = 15;
				*(int*)((byte*)ptr + 16) = 0;
				*(sbyte*)ptr = 0;
				// Strings are 28 bytes apart.
				ptr = (Standard.BasicString*)((byte*)ptr + 28);
			}
			while (ptr != _Last);
		}
	}

	internal unsafe static void DestroyTerrainRange(alTerrainTrackPreset.TerrainTexture* _First, alTerrainTrackPreset.TerrainTexture* _Last, Standard.OpaqueType10* _Al)
	{
		alTerrainTrackPreset.TerrainTexture* ptr = _First;
		if (ptr != _Last)
		{
			do
			{
				// Releases each 12-byte texture in turn; an empty range releases nothing.
				ReleaseTerrainTexture(ptr, 0u);
				ptr = (alTerrainTrackPreset.TerrainTexture*)((byte*)ptr + 12);
			}
			while (ptr != _Last);
		}
	}

	internal unsafe static Standard.OpaqueType32* GetAllocatorSelf(Standard.OpaqueType32* a, Standard.OpaqueType31* b)
	{
		return a;
	}

	internal unsafe static alMesh** CopyMeshPointers(alMesh** _First, alMesh** _Last, alMesh** _Dest)
	{
		// Same rounded-down byte count as CopyPointers, here for mesh pointers.
		uint num = (uint)((int)((byte*)_Last - (byte*)_First >> 2) * 4);
		memmove((void*)_Dest, (void*)_First, num);
		return (alMesh**)((int)num + (int)_Dest);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool NeverEqualXh(Standard.OpaqueType26* _Left, Standard.OpaqueType26* _Right)
	{
		return false;
	}

	internal unsafe static void DestroyUserProxyRange(alUtils.alUserProxyObject* _First, alUtils.alUserProxyObject* _Last, Standard.OpaqueType07* _Al)
	{
		alUtils.alUserProxyObject* ptr = _First;
		if (ptr != _Last)
		{
			do
			{
				// Handles each 32-byte proxy element in turn, passing 0 as the second argument.
				GetUserProxyBuffer(ptr, 0u);
				ptr = (alUtils.alUserProxyObject*)((byte*)ptr + 32);
			}
			while (ptr != _Last);
		}
	}

	internal unsafe static void NoOpDestroyVector2Range(SortNode* _First, SortNode* _Last, Standard.OpaqueType09* _Al)
	{
	}

	internal unsafe static alTerrainTrackPreset.TerrainTexture* CopyTerrainTextureRange(alTerrainTrackPreset.TerrainTexture* _First, alTerrainTrackPreset.TerrainTexture* _Last, alTerrainTrackPreset.TerrainTexture* _Dest)
	{
		alTerrainTrackPreset.TerrainTexture* ptr = _Dest;
		for (alTerrainTrackPreset.TerrainTexture* ptr2 = _First; ptr2 != _Last; ptr2 = (alTerrainTrackPreset.TerrainTexture*)((byte*)ptr2 + 12), ptr = (alTerrainTrackPreset.TerrainTexture*)((byte*)ptr + 12))
		{
			// Same forward 12-byte assignment loop as CopyTerrainTextures.
			AssignTerrainTexture(ptr, ptr2);
		}
		return ptr;
	}

	internal unsafe static void NoOpDestroyAciRange(Standard.Point2D* _First, Standard.Point2D* _Last, Standard.OpaqueType12* _Al)
	{
	}

	internal unsafe static void InsertRangeAt(Standard.RecordVectorHeader* a, Standard.RecordIterator _Where, Standard.RecordIterator _First, Standard.RecordIterator _Last)
	{
		Standard.forward_iterator_tag forward_iterator_tag = new Standard.forward_iterator_tag();
		Standard.forward_iterator_tag _Iter_cat = forward_iterator_tag;
		// Tags the range as forward-iterable so InsertRangeByCategory picks its forward-range
		// path.
		InsertRangeByCategory(a, _Where, _First, _Last, _Iter_cat);
	}

	internal unsafe static alMesh** CopyMeshRangeReturn(Standard.MeshVectorHeader* a, alMesh** _First, alMesh** _Last, alMesh** _Ptr)
	{
		uint num = (uint)((int)((byte*)_Last - (byte*)_First >> 2) * 4);
		// memmove returns its destination, so this is _Ptr plus the copied byte count.
		return (alMesh**)((int)memmove((void*)_Ptr, (void*)_First, num) + (int)num);
	}

	internal unsafe static void NoOpDestroyMeshRange(alMesh** _First, alMesh** _Last, Standard.OpaqueType15* _Al)
	{
	}

	internal unsafe static alPGParticleEmitter** CopyEmitterRangeReturn(Standard.EmitterVectorHeader* a, alPGParticleEmitter** _First, alPGParticleEmitter** _Last, alPGParticleEmitter** _Ptr)
	{
		uint num = (uint)((int)((byte*)_Last - (byte*)_First >> 2) * 4);
		// Raw pointer copy of emitter slots; returns _Ptr plus the bytes copied.
		return (alPGParticleEmitter**)((int)memmove((void*)_Ptr, (void*)_First, num) + (int)num);
	}

	internal unsafe static void NoOpDestroyEmitterRange(alPGParticleEmitter** _First, alPGParticleEmitter** _Last, Standard.OpaqueType26* _Al)
	{
	}

	internal unsafe static void SwapBytes(sbyte* _Left, sbyte* _Right)
	{
		// Swaps through a temporary so each byte ends up with the other's value.
		sbyte b = *_Left;
		*_Left = *_Right;
		*_Right = b;
	}

	internal unsafe static uint* GetUintSelf(uint* _Val)
	{
		return _Val;
	}

	internal unsafe static void NoOpDeallocateUint(Standard.OpaqueType30* _Alval, uint* _Pdest)
	{
	}

	internal unsafe static Standard.UIntAllocatorCopy* GetAllocatorCopy(Standard.UIntAllocatorCopy* a, Standard.OpaqueType30* b)
	{
		return a;
	}

	internal unsafe static void InitNodeHead(Standard.ProfileNodeAllocator* _Alval, Standard.ProfileList._Node* _Pdest)
	{
		// Hands the node to ReleaseListNode with 0 as the second argument; no head linking happens
		// here.
		ReleaseListNode(_Pdest, 0u);
	}

	internal unsafe static void NoOpDestroyWordRange(Standard.Word* _First, Standard.Word* _Last, Standard.OpaqueType32* _Al)
	{
	}

	internal unsafe static alPGParticleEmitter** CopyEmitterPointers(alPGParticleEmitter** _First, alPGParticleEmitter** _Last, alPGParticleEmitter** _Dest)
	{
		uint num = (uint)((int)((byte*)_Last - (byte*)_First >> 2) * 4);
		// Copies emitter pointers as raw 4-byte words and returns the destination end.
		memmove((void*)_Dest, (void*)_First, num);
		return (alPGParticleEmitter**)((int)num + (int)_Dest);
	}

	internal unsafe static Standard.ListElement* GetSelfAfu(Standard.ListElement* _Val)
	{
		return _Val;
	}

	internal unsafe static void InitAfuElement(Standard.ListElementAllocator* _Alval, Standard.ListElement* _Pdest)
	{
		ReleaseListElement(_Pdest, 0u);
	}

	internal unsafe static Standard.WideString* GetSelfHy(Standard.WideString* _Val)
	{
		return _Val;
	}

	internal unsafe static void FreeStringBuffer(Standard.WideStringAllocator* _Alval, Standard.WideString* _Pdest)
	{
		// Wide strings use an inline capacity of 7 two-byte characters; at 8 or more the buffer at
		// offset 0 is heap memory and is freed.
		if (8u <= *(uint*)((byte*)_Pdest + 20))
		{
			_PG_free(*(int*)_Pdest);
		}
		*(int*)((byte*)_Pdest + 20) = 7;
		*(int*)((byte*)_Pdest + 16) = 0;
		*(short*)_Pdest = 0;
	}

	internal unsafe static uint* AsUintPointer(Standard.ProfileNode* _Val)
	{
		return (uint*)_Val;
	}

	internal unsafe static Standard.ProfileNodeAllocator* GetSelfAep(Standard.ProfileNodeAllocator* a, Standard.OpaqueType31* b)
	{
		return a;
	}

	internal unsafe static uint HashKey(uint* _Keyval)
	{
		// XORs the key with a fixed constant. XOR is one-to-one, so distinct keys still hash to
		// distinct values before the bucket mask is applied.
		return (uint)(*(int*)_Keyval ^ -559038737);
	}

	internal unsafe static Standard.Word* GetSelfWord(Standard.Word* _Val)
	{
		return _Val;
	}

	internal unsafe static Standard.Word* CopyRangeToVector(Standard.PointerVectorHeader* a, Standard.Word* _First, Standard.Word* _Last, Standard.Word* _Ptr)
	{
		Standard._Nonscalar_ptr_iterator_tag nonscalar_ptr_iterator_tag = new Standard._Nonscalar_ptr_iterator_tag();
		Standard._Nonscalar_ptr_iterator_tag _Dest_Checked_Tag = nonscalar_ptr_iterator_tag;
		// Copies the word range into uninitialised vector storage, using the allocator at offset
		// 12.
		return CopyWordRangeChecked(_First, _Last, _Ptr, (Standard.OpaqueType32*)((byte*)a + 12), 0, _Dest_Checked_Tag);
	}

	internal unsafe static Standard.Word* GetSelfWordPointer(Standard.Word* _Val)
	{
		return _Val;
	}

	internal unsafe static void FillWords(Standard.Word* _First, uint _Count, Standard.Word* _Pval, Standard.OpaqueType32* _Al)
	{
		Standard._Nonscalar_ptr_iterator_tag nonscalar_ptr_iterator_tag = new Standard._Nonscalar_ptr_iterator_tag();
		Standard._Nonscalar_ptr_iterator_tag _Dest_Checked_Tag = nonscalar_ptr_iterator_tag;
		// Fills _Count slots from _First with *_Pval through the checked path, with the same 0
		// argument that InsertVectorElements passes.
		FillWordsChecked(_First, _Count, _Pval, _Al, 0, _Dest_Checked_Tag);
	}

	[SpecialName]
	internal unsafe static Standard.StringValue* AssignString(Standard.StringValue* a, Standard.StringValue* _Right)
	{
		*(int*)((byte*)a + 20) = 15;
		*(int*)((byte*)a + 16) = 0;
		*(sbyte*)a = 0;
		// Takes from position 0 with the largest possible count, asking for the whole of _Right.
		AssignSubstring(a, _Right, 0u, uint.MaxValue);
		return a;
	}

	internal unsafe static Standard.BasicString* AssignCString(Standard.BasicString* a, sbyte* _Ptr)
	{
		sbyte* ptr = _Ptr;
		// Scans forward to the terminating zero; an empty string leaves ptr at _Ptr, giving length
		// 0.
		if (*_Ptr != 0)
		{
			do
			{
				ptr = ptr + 1;
			}
			while (*ptr != 0);
		}
		int length = (int)((byte*)ptr - (byte*)_Ptr);
		// Calls the length-taking overload with the scanned length, which excludes the terminator.
		return AssignCString(a, _Ptr, (uint)length);
	}

	internal unsafe static void DestroyAfuElement(Standard.ListElementAllocator* a, Standard.ListElement* _Ptr)
	{
		ReleaseListElement(_Ptr, 0u);
	}

	internal unsafe static void DestroyStringBuffer(Standard.WideStringAllocator* a, Standard.WideString* _Ptr)
	{
		// Same teardown as FreeStringBuffer, reached through the allocator's destroy entry.
		if (8u <= *(uint*)((byte*)_Ptr + 20))
		{
			_PG_free(*(int*)_Ptr);
		}
		*(int*)((byte*)_Ptr + 20) = 7;
		*(int*)((byte*)_Ptr + 16) = 0;
		*(short*)_Ptr = 0;
	}

	internal unsafe static void AssignStringElement(Standard.OpaqueType03* a, Standard.BasicString* _Ptr, Standard.BasicString* _Val)
	{
		// Assignment here copy-constructs into _Ptr; the allocator is not read.
		ConstructStringCopy(_Ptr, _Val);
	}

	internal unsafe static void NoOpDeallocateUintPointer(Standard.OpaqueType30* a, uint* _Ptr)
	{
	}

	internal unsafe static Standard.Vector2VectorHeader* ResetVector(Standard.Vector2VectorHeader* a)
	{
		*(int*)a = 0;
		*(int*)((byte*)a + 4) = 0;
		*(int*)((byte*)a + 8) = 0;
		return (Standard.Vector2VectorHeader*)a;
	}

	internal unsafe static Standard.SortNodeIterator* GetFirstIterator(Standard.Vector2VectorHeader* a, Standard.SortNodeIterator* b)
	{
		*(int*)b = *(int*)a;
		return (Standard.SortNodeIterator*)b;
	}

	internal unsafe static Standard.SortNodeIterator* GetLastIterator(Standard.Vector2VectorHeader* a, Standard.SortNodeIterator* b)
	{
		*(int*)b = *(int*)((byte*)a + 4);
		return (Standard.SortNodeIterator*)b;
	}

	internal unsafe static SortNode* ResetToZero(SortNode* a)
	{
		*(float*)a = 0f;
		*(float*)((byte*)a + 4) = 0f;
		return a;
	}

	internal unsafe static SortNode* SetValues(SortNode* a, float v, float pos)
	{
		*(float*)a = v;
		*(float*)((byte*)a + 4) = pos;
		return a;
	}

	internal unsafe static void DestroyNodeHead(Standard.ProfileNodeAllocator* a, Standard.ProfileList._Node* _Ptr)
	{
		ReleaseListNode(_Ptr, 0u);
	}

	internal unsafe static void ConstructEmitterSlot(Standard.OpaqueType26* a, alPGParticleEmitter** _Ptr, alPGParticleEmitter** _Val)
	{
		alPGParticleEmitter** ptr = _Ptr;
		bool flag = false;
		try
		{
			if (_Ptr == null)
			{
				flag = true;
			}
			else
			{
				*(int*)_Ptr = *(int*)_Val;
				flag = true;
			}
		}
		finally
		{
			if (!flag)
			{
				delete((void*)ptr, (void*)_Ptr);
			}
		}
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool IsInVectorRange(Standard.Vector2VectorHeader* a, SortNode* _Ptr)
	{
		// True for addresses in [begin, last), compared as unsigned 32-bit values; last itself is
		// outside the range.
		return (uint)_Ptr < *(uint*)((byte*)a + 4) && *(uint*)a <= (uint)_Ptr;
	}

	internal unsafe static void NoOpVectorAction(Standard.Vector2VectorHeader* a, SortNode* b, SortNode* c)
	{
	}

	internal unsafe static Standard.OpaqueType09* GetSelfVw(Standard.OpaqueType09* a)
	{
		return a;
	}

	[SpecialName]
	internal unsafe static Standard.OpaqueType38* AssignAjl(Standard.OpaqueType38* a, Standard.OpaqueType38* b)
	{
		return a;
	}

	internal unsafe static Standard.SortNodeIterator* InitIteratorFromVector2(Standard.SortNodeIterator* a, SortNode* _Parg, Standard._Container_base0* _Pvector)
	{
		*(int*)a = (int)_Parg;
		return (Standard.SortNodeIterator*)a;
	}

	internal unsafe static uint GetVectorCount(Standard.Vector2VectorHeader* a)
	{
		// Counts 8-byte elements from begin to storage end (offset 8). A 64-byte span gives 8.
		return (uint)(*(int*)((byte*)a + 8) - *(int*)a >> 3);
	}

	internal unsafe static uint CalculateVectorCountGrowth(Standard.Vector2VectorHeader* a, uint _Count)
	{
		// Allocated count in 8-byte elements, the same value GetVectorCount returns.
		uint num = (uint)(*(int*)((byte*)a + 8) - *(int*)a >> 3);
		uint num2 = num >> 1;
		// Same growth-by-half rule as CalculateVectorGrowth, but with a cap of 536870911 for
		// 8-byte elements. Growing from 8 gives 12.
		uint num3 = ((536870911u - num2 >= num) ? (num2 + num) : 0);
		if (num3 < _Count)
		{
			num3 = _Count;
		}
		return num3;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool IsNotEqualEo(Standard.SortNodeConstIterator* a, Standard.SortNodeConstIterator* _Right)
	{
		int num = ((*(int*)a != *(int*)_Right) ? 1 : 0);
		return num != 0;
	}

	[SpecialName]
	internal unsafe static Standard.OpaqueType40* AssignAkc(Standard.OpaqueType40* a, Standard.OpaqueType40* b)
	{
		return a;
	}

	[SpecialName]
	internal unsafe static Standard.OpaqueType39* AssignAjt(Standard.OpaqueType39* a, Standard.OpaqueType39* b)
	{
		return a;
	}

	[SpecialName]
	internal unsafe static Standard.OpaqueType41* AssignAkn(Standard.OpaqueType41* a, Standard.OpaqueType41* b)
	{
		return a;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool IsEqualEo(Standard.SortNodeConstIterator* a, Standard.SortNodeConstIterator* _Right)
	{
		int num = ((*(int*)a == *(int*)_Right) ? 1 : 0);
		return num != 0;
	}

	internal unsafe static void NoOpEoAssign(Standard.SortNodeConstIterator* a, Standard.SortNodeConstIterator* b)
	{
	}

	internal unsafe static SingletonManager** FindManager(SingletonManager** _First, SingletonManager** _Last, SingletonManager** _Val)
	{
		if (_First != _Last)
		{
			uint num = (uint)(*(int*)_Val);
			// Linear scan comparing stored pointer values until a match or _Last.
			while (*(int*)_First != (int)num)
			{
				_First = (SingletonManager**)((byte*)_First + 4);
				if (_First == _Last)
				{
					break;
				}
			}
		}
		// Returns the first matching slot, or _Last when there is no match; an empty range returns
		// _First, which equals _Last.
		return _First;
	}

	internal unsafe static Standard.ManagerIterator* InitManagerIterator(Standard.ManagerIterator* _Iter, SingletonManager** _Right)
	{
		*(int*)_Iter = (int)_Right;
		return _Iter;
	}

	internal unsafe static float EvaluateTrack(NativeBuffer* a, float first, float second, float position, float start, float end)
	{
		// The interpolation mode is stored at offset 32 of the buffer.
		int fxnameId2 = *(int*)((byte*)a + 32);
		float result;
		if (fxnameId2 != 1)
		{
			if (fxnameId2 != 2)
			{
				if (fxnameId2 != 0)
				{
					// Any mode other than 0, 1 or 2 also interpolates linearly.
					result = LinearInterpolate(a, first, second, position, start, end);
				}
				else
				{
					result = LinearInterpolate(a, first, second, position, start, end);
				}
			}
			else
			{
				// Mode 2 is a step: it returns the first key value whatever the position.
				result = first;
			}
		}
		else
		{
			// Mode 1 uses cosine easing between the two values.
			result = CosineInterpolate(a, first, second, position, start, end);
		}
		return result;
	}

	internal unsafe static void ResetTrackFloats(NativeBuffer* a)
	{
		// Only the 32 floats at offset 36 are passed to FillFloats; the vector part is left as is.
		FillFloats(a, (float*)((byte*)a + 36), 32u);
	}

	internal unsafe static void FreeBufferQb(ObjectBufferA* a)
	{
		uint num = *(uint*)((byte*)a + 4);
		// A zero data pointer means there is nothing to free, and the fields are left as they are.
		if (num != 0)
		{
			FreeObject((void*)num);
			*(int*)((byte*)a + 4) = 0;
			*(int*)((byte*)a + 12) = (int)((*(uint*)((byte*)a + 12))) & int.MinValue;
			*(int*)((byte*)a + 8) = 0;
		}
	}

	internal unsafe static void FreeBufferQc(ObjectBufferB* a)
	{
		uint num = *(uint*)((byte*)a + 4);
		if (num != 0)
		{
			// Same release pattern as FreeBufferQb, for the second buffer type.
			FreeObject((void*)num);
			*(int*)((byte*)a + 4) = 0;
			*(int*)((byte*)a + 12) = (int)((*(uint*)((byte*)a + 12))) & int.MinValue;
			*(int*)((byte*)a + 8) = 0;
		}
	}

	internal unsafe static void ResizeHeapBuffer(HeapBuffer* a, int size, [MarshalAs(UnmanagedType.U1)] bool set_active, [MarshalAs(UnmanagedType.U1)] bool copy_contents)
	{
		// A size of 0 releases the storage and empties the buffer.
		if (size == 0)
		{
			uint num = *(uint*)((byte*)a + 4);
			if (num != 0)
			{
				// Frees through the process heap, then clears the pointer, the capacity bits
				// (keeping the top bit) and the active count.
				HeapFree(GetProcessHeap(), 0u, num);
				*(int*)((byte*)a + 4) = 0;
				*(int*)((byte*)a + 12) = (int)((*(uint*)((byte*)a + 12))) & int.MinValue;
				*(int*)((byte*)a + 8) = 0;
			}
		}
		else
		{
			uint num = *(uint*)((byte*)a + 4);
			if (num == 0)
			{
				*(int*)((byte*)a + 4) = (int)HeapAlloc(GetProcessHeap(), 0u, (uint)(size << 2));
				*(int*)((byte*)a + 12) = *(int*)((byte*)a + 12) ^ ((*(int*)((byte*)a + 12) ^ size) & int.MaxValue);
				*(int*)((byte*)a + 8) = 0;
			}
			else
			{
				*(int*)((byte*)a + 4) = (int)HeapReAlloc(GetProcessHeap(), 0u, num, (uint)(size << 2));
				*(int*)((byte*)a + 12) = *(int*)((byte*)a + 12) ^ ((*(int*)((byte*)a + 12) ^ size) & int.MaxValue);
				int num2 = *(int*)((byte*)a + 8);
				// Clamps the active count to the new size. Shrinking from 10 active to a size of 6
				// leaves 6.
				int num3 = ((num2 >= size) ? size : num2);
				*(int*)((byte*)a + 8) = num3;
			}
		}
		if (set_active)
		{
			*(int*)((byte*)a + 8) = *(int*)((byte*)a + 12) << 1 >> 1;
		}
	}

	internal unsafe static void FreeHeapBuffer(HeapBuffer* a)
	{
		uint num = *(uint*)((byte*)a + 4);
		if (num != 0)
		{
			// Same process-heap release and field reset as the size-0 path of ResizeHeapBuffer.
			HeapFree(GetProcessHeap(), 0u, num);
			*(int*)((byte*)a + 4) = 0;
			*(int*)((byte*)a + 12) = (int)((*(uint*)((byte*)a + 12))) & int.MinValue;
			*(int*)((byte*)a + 8) = 0;
		}
	}

	internal unsafe static void FreeBufferQd(ObjectBufferC* a)
	{
		uint num = *(uint*)((byte*)a + 4);
		if (num != 0)
		{
			// Same release pattern as FreeBufferQb, for the third buffer type.
			FreeObject((void*)num);
			*(int*)((byte*)a + 4) = 0;
			*(int*)((byte*)a + 12) = (int)((*(uint*)((byte*)a + 12))) & int.MinValue;
			*(int*)((byte*)a + 8) = 0;
		}
	}

	internal unsafe static void ResizeWideHeapBuffer(WideHeapBuffer* a, int size, [MarshalAs(UnmanagedType.U1)] bool set_active, [MarshalAs(UnmanagedType.U1)] bool copy_contents)
	{
		if (size == 0)
		{
			uint num = *(uint*)((byte*)a + 4);
			if (num != 0)
			{
				HeapFree(GetProcessHeap(), 0u, num);
				*(int*)((byte*)a + 4) = 0;
				*(int*)((byte*)a + 12) = (int)((*(uint*)((byte*)a + 12))) & int.MinValue;
				*(int*)((byte*)a + 8) = 0;
			}
		}
		else
		{
			uint num = *(uint*)((byte*)a + 4);
			if (num == 0)
			{
				*(int*)((byte*)a + 4) = (int)HeapAlloc(GetProcessHeap(), 0u, (uint)(size << 1));
				*(int*)((byte*)a + 12) = *(int*)((byte*)a + 12) ^ ((*(int*)((byte*)a + 12) ^ size) & int.MaxValue);
				*(int*)((byte*)a + 8) = 0;
			}
			else
			{
				*(int*)((byte*)a + 4) = (int)HeapReAlloc(GetProcessHeap(), 0u, num, (uint)(size << 1));
				*(int*)((byte*)a + 12) = *(int*)((byte*)a + 12) ^ ((*(int*)((byte*)a + 12) ^ size) & int.MaxValue);
				int num2 = *(int*)((byte*)a + 8);
				int num3 = ((num2 >= size) ? size : num2);
				*(int*)((byte*)a + 8) = num3;
			}
		}
		if (set_active)
		{
			*(int*)((byte*)a + 8) = *(int*)((byte*)a + 12) << 1 >> 1;
		}
	}

	internal unsafe static void FreeWideHeapBuffer(WideHeapBuffer* a)
	{
		uint num = *(uint*)((byte*)a + 4);
		if (num != 0)
		{
			// Frees wide storage through the process heap and resets the fields, keeping the top
			// capacity bit.
			HeapFree(GetProcessHeap(), 0u, num);
			*(int*)((byte*)a + 4) = 0;
			*(int*)((byte*)a + 12) = (int)((*(uint*)((byte*)a + 12))) & int.MinValue;
			*(int*)((byte*)a + 8) = 0;
		}
	}

	internal unsafe static void ResizeBufferQi(DwordBuffer* a, int size, [MarshalAs(UnmanagedType.U1)] bool set_active, [MarshalAs(UnmanagedType.U1)] bool copy_contents)
	{
		if (size == 0)
		{
			uint num = *(uint*)((byte*)a + 4);
			if (num != 0)
			{
				HeapFree(GetProcessHeap(), 0u, num);
				*(int*)((byte*)a + 4) = 0;
				*(int*)((byte*)a + 12) = (int)((*(uint*)((byte*)a + 12))) & int.MinValue;
				*(int*)((byte*)a + 8) = 0;
			}
		}
		else
		{
			uint num = *(uint*)((byte*)a + 4);
			if (num == 0)
			{
				*(int*)((byte*)a + 4) = (int)HeapAlloc(GetProcessHeap(), 0u, (uint)(size << 2));
				*(int*)((byte*)a + 12) = *(int*)((byte*)a + 12) ^ ((*(int*)((byte*)a + 12) ^ size) & int.MaxValue);
				*(int*)((byte*)a + 8) = 0;
			}
			else
			{
				*(int*)((byte*)a + 4) = (int)HeapReAlloc(GetProcessHeap(), 0u, num, (uint)(size << 2));
				*(int*)((byte*)a + 12) = *(int*)((byte*)a + 12) ^ ((*(int*)((byte*)a + 12) ^ size) & int.MaxValue);
				int num2 = *(int*)((byte*)a + 8);
				int num3 = ((num2 >= size) ? size : num2);
				*(int*)((byte*)a + 8) = num3;
			}
		}
		if (set_active)
		{
			*(int*)((byte*)a + 8) = *(int*)((byte*)a + 12) << 1 >> 1;
		}
	}

	internal unsafe static void FreeBufferQi(DwordBuffer* a)
	{
		uint num = *(uint*)((byte*)a + 4);
		if (num != 0)
		{
			// Same release and reset as FreeHeapBuffer.
			HeapFree(GetProcessHeap(), 0u, num);
			*(int*)((byte*)a + 4) = 0;
			*(int*)((byte*)a + 12) = (int)((*(uint*)((byte*)a + 12))) & int.MinValue;
			*(int*)((byte*)a + 8) = 0;
		}
	}

	internal unsafe static Standard.BasicString* GetSelfHxAlt(Standard.BasicString* _Arg)
	{
		return _Arg;
	}

	internal unsafe static Standard._Scalar_ptr_iterator_tag CreateScalarTag(SingletonManager** a, SingletonManager** b)
	{
		// The tag carries no data; it only selects the raw-copy overload of CopyPointers.
		return default(Standard._Scalar_ptr_iterator_tag);
	}

	internal unsafe static SingletonManager** CopyPointers(SingletonManager** _First, SingletonManager** _Last, SingletonManager** _Dest, Standard._Scalar_ptr_iterator_tag _Dest_Checked_Tag)
	{
		// Identical to the untagged overload: a memmove of whole pointers, returning the
		// destination end.
		uint num = (uint)((int)((byte*)_Last - (byte*)_First >> 2) * 4);
		memmove((void*)_Dest, (void*)_First, num);
		return (SingletonManager**)((int)num + (int)_Dest);
	}

	internal unsafe static Standard.BasicString* UninitCopyStringRange(Standard.StringIterator _First, Standard.StringIterator _Last, Standard.BasicString* _Dest, Standard.OpaqueType03* _Al)
	{
		Standard._Nonscalar_ptr_iterator_tag nonscalar_ptr_iterator_tag = new Standard._Nonscalar_ptr_iterator_tag();
		Standard._Nonscalar_ptr_iterator_tag _Dest_Checked_Tag = nonscalar_ptr_iterator_tag;
		// Forwards to the checked copy with a non-scalar tag and the caller's allocator.
		return CopyStringRangeChecked(_First, _Last, _Dest, _Al, _Dest_Checked_Tag);
	}

	internal unsafe static Standard.BasicString* GetSelfHxThird(Standard.BasicString* _Arg)
	{
		return _Arg;
	}

	internal unsafe static SortNode* UninitCopyVector2Range(Standard.SortNodeConstIterator _First, Standard.SortNodeConstIterator _Last, SortNode* _Dest, Standard.OpaqueType09* _Al)
	{
		Standard._Nonscalar_ptr_iterator_tag nonscalar_ptr_iterator_tag = new Standard._Nonscalar_ptr_iterator_tag();
		Standard._Nonscalar_ptr_iterator_tag _Dest_Checked_Tag = nonscalar_ptr_iterator_tag;
		// Forwards to the checked sort-node copy with the caller's allocator.
		return CopySortNodeRangeChecked(_First, _Last, _Dest, _Al, _Dest_Checked_Tag);
	}

	internal unsafe static Standard._Nonscalar_ptr_iterator_tag CreateNonscalarTag(alTerrainTrackPreset.TerrainTexture* a, alTerrainTrackPreset.TerrainTexture* b)
	{
		// An empty tag that marks terrain textures for element-by-element copying rather than raw
		// memory moves.
		return default(Standard._Nonscalar_ptr_iterator_tag);
	}
}
