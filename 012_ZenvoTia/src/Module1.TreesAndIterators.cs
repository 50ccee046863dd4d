internal partial class Module1
{
	/// <summary>
	/// Moves a hash iterator forward to the next bucket whose first word is nonzero. The bucket
	/// count comes from offset 0 of the set, the iterator's index from offset 4, and buckets are 8
	/// bytes apart. When no later bucket is occupied, the index becomes -1, which marks the end.
	/// Example: with 4 buckets, index 1, bucket 2 empty and bucket 3 occupied, the index becomes 3.
	/// If bucket 3 were also empty, it would become -1.
	/// </summary>
	internal static unsafe void AdvanceToNextOccupiedBucket(mq* hashSet, mq.ConstIterator* it)
	{
		std.mr* buckets;
		uint index;
		// A nonzero word at offset 8 is taken as the address of a separate bucket array. Zero
		// means the buckets sit inline from offset 12 of the set. GetIteratorBucket,
		// GetConstIteratorBucket and GetBucketArrayStart repeat this choice, so a layout change
		// must touch all four.
		uint externalBuckets = (uint)(*(int*)((nint)hashSet + 8));
		if (externalBuckets != 0)
		{
			buckets = (std.mr*)externalBuckets;
		}
		else
		{
			buckets = (std.mr*)((nint)hashSet + 12);
		}
		*(int*)((nint)it + 4) = *(int*)((nint)it + 4) + 1;
		Prefetch_Temporal((void*)(*(int*)((nint)it + 4) * 8 + (nint)buckets));
		// The index has already been incremented, so the bucket the iterator was on is not tested
		// again. The comparison is unsigned.
		if ((uint)(*(int*)((nint)it + 4)) < (uint)(*(int*)hashSet))
		{
			do
			{
				index = (uint)(*(int*)((nint)it + 4));
				// A bucket counts as occupied when its first 4-byte word is nonzero. Its second
				// word is not examined.
				if (*(int*)((int)((nint)index * (nint)8) + (nint)buckets) != 0)
				{
					return;
				}
				*(int*)((nint)it + 4) = (int)index + 1;
			}
			while ((uint)(*(int*)((nint)it + 4)) < (uint)(*(int*)hashSet));
		}
		*(int*)((nint)it + 4) = -1;
	}

	/// <summary>
	/// Deletes the nodes of a binary tree starting at _Rootnode. A node whose byte at offset 17 is
	/// nonzero ends a branch and is not deleted. The link at offset 8 is handled by recursion,
	/// while the link at offset 0 is followed by the loop, so recursion depth grows only along
	/// offset-8 chains. The tree argument is only passed along.
	/// </summary>
	internal static unsafe void FreeTreeNodes(std.mz* tree, std.vz._Node* _Rootnode)
	{
		std.vz._Node* node = _Rootnode;
		if (*(sbyte*)((nint)_Rootnode + 17) != 0)
		{
			return;
		}
		while (true)
		{
			FreeTreeNodes(tree, (std.vz._Node*)(*(int*)((nint)node + 8)));
			// The offset-0 link must be read before the delete below, because the node's memory is
			// released after that.
			node = (std.vz._Node*)(*(int*)node);
			delete((void*)_Rootnode);
			_Rootnode = node;
			if (*(sbyte*)((nint)node + 17) != 0)
			{
				break;
			}
		}
	}

	/// <summary>
	/// The stored value starts 12 bytes into the node, after the three 4-byte link words.
	/// </summary>
	internal static unsafe uint* GetTreeNodeValue(std.vz._Node* _Pnode)
	{
		return (uint*)((nint)_Pnode + 12);
	}

	internal static unsafe std.yv* PassThroughYv(std.yv* self, std.dw _Parg)
	{
		return self;
	}

	/// <summary>
	/// Only the first 4-byte word of self is copied into _Result.
	/// </summary>
	internal static unsafe ChunkRef* CopyIntoDv(std.tw* self, ChunkRef* _Result)
	{
		*(int*)_Result = *(int*)self;
		return _Result;
	}

	internal static unsafe IteratorTagBase* CopyIntoDu(std.tw* self, IteratorTagBase* _Result)
	{
		*(int*)_Result = *(int*)self;
		return _Result;
	}

	/// <summary>
	/// The left link is the node's first word. The right link follows at offset 4.
	/// </summary>
	internal static unsafe std.ye._Node** GetLeftLinkAsPointer(std.ye._Node* _Pnode)
	{
		return (std.ye._Node**)_Pnode;
	}

	internal static unsafe std.ye._Node** GetRightLinkAsPointer(std.ye._Node* _Pnode)
	{
		return (std.ye._Node**)((nint)_Pnode + 4);
	}

	internal static unsafe std.ye* PassThroughYe(std.ye* self, std.wm* _Al)
	{
		return self;
	}

	/// <summary>
	/// The count is forwarded to iyq with a zero second argument.
	/// </summary>
	internal static unsafe std.ye._Node* AllocateListNodes(std.yd* self, uint _Count)
	{
		return iyq(_Count, 0);
	}

	internal static unsafe void NoOpCopyDd(DdHandle* self, DdHandle* _Last)
	{
	}

	internal static unsafe void NoOpCopyDj(std.dj* self, std.dj* _Last)
	{
	}

	/// <summary>
	/// Builds a hash iterator as a pair: the set pointer at offset 0 and the bucket index at offset
	/// 4. AdvanceToNextOccupiedBucket and the bucket getters read exactly this layout.
	/// </summary>
	internal static unsafe mq.ConstIterator* InitHashIterator(mq.ConstIterator* _Result, mq* hash_set, uint idx)
	{
		*(int*)_Result = (int)hash_set;
		*(int*)((nint)_Result + 4) = (int)idx;
		return _Result;
	}

	/// <summary>
	/// Returns the address of the indexed bucket: base plus index times 8. Example: index 3 gives
	/// base + 24. The index is not range-checked, so an index of -1 left by a finished scan yields
	/// base - 8.
	/// </summary>
	internal static unsafe std.mr* GetIteratorBucket(mq.ConstIterator* it)
	{
		std.mr* buckets;
		uint externalBuckets;
		mq* hashSet = (mq*)(*(int*)it);
		externalBuckets = (uint)(*(int*)((nint)hashSet + 8));
		if (externalBuckets != 0)
		{
			buckets = (std.mr*)externalBuckets;
		}
		else
		{
			buckets = (std.mr*)((nint)hashSet + 12);
		}
		return (std.mr*)(*(int*)((nint)it + 4) * 8 + (nint)buckets);
	}

	internal static unsafe std.dn* FinalizeDn(std.dn* self)
	{
		iup((std.yz*)self);
		return self;
	}

	/// <summary>
	/// Only the node pointer is kept. The list argument is not stored.
	/// </summary>
	internal static unsafe std.yz* InitTreeIterator(std.yz* _Result, std.vz._Node* _Pnode, std.tc* _Plist)
	{
		*(int*)_Result = (int)_Pnode;
		return _Result;
	}

	internal static unsafe std.vz._Node* GetTreeIteratorNode(std.yz* self)
	{
		return (std.vz._Node*)(*(int*)self);
	}

	internal static unsafe std.dp* InitTextureIterator(std.dp* self, alTerrainTrackPreset.TerrainTexture* _Parg, std._Container_base0* _Pvector)
	{
		*(int*)self = (int)_Parg;
		return self;
	}

	/// <summary>
	/// Two iterators are equal exactly when their first words, the stored pointers, match.
	/// </summary>
	internal static unsafe bool AreEqualTextureIterators(std.dp* self, std.dp* _Right)
	{
		return *(int*)self == *(int*)_Right;
	}

	internal static unsafe std.xw* InitMapIterator(std.xw* self, std.xy._Node* _Pnode, std.vr* _Plist)
	{
		*(int*)self = (int)_Pnode;
		return self;
	}

	internal static unsafe bool AreEqualDrIterators(std.dr* self, std.dr* _Right)
	{
		return *(int*)self == *(int*)_Right;
	}

	internal static unsafe bool AreNotEqualDrIterators(std.dr* self, std.dr* _Right)
	{
		return *(int*)self != *(int*)_Right;
	}

	internal static unsafe std.ds* InitDsIterator(std.ds* self, std.ya._Node* _Pnode, std.vs* _Plist)
	{
		*(int*)self = (int)_Pnode;
		return self;
	}

	internal static unsafe bool AreEqualDsIterators(std.ds* self, std.ds* _Right)
	{
		return *(int*)self == *(int*)_Right;
	}

	internal static unsafe bool AreNotEqualDsIterators(std.ds* self, std.ds* _Right)
	{
		return *(int*)self != *(int*)_Right;
	}

	/// <summary>
	/// Takes the node pointer held in the iterator and returns the address 8 bytes into that node.
	/// GetNodeValueSlot uses the same offset for the value.
	/// </summary>
	internal static unsafe NodeHeader* GetDvSentinel(ChunkRef* self)
	{
		return (NodeHeader*)(*(int*)self + 8);
	}

	internal static unsafe bool AreEqualDuIterators(IteratorTagBase* self, IteratorTagBase* _Right)
	{
		return *(int*)self == *(int*)_Right;
	}

	internal static unsafe bool AreNotEqualDuIterators(IteratorTagBase* self, IteratorTagBase* _Right)
	{
		return *(int*)self != *(int*)_Right;
	}

	/// <summary>
	/// Both self and hint are unused. Exactly n bytes are requested.
	/// </summary>
	internal static unsafe sbyte* AllocateBytes(QxBase* self, uint n, void* hint)
	{
		return (sbyte*)_PG_malloc(n);
	}

	/// <summary>
	/// The count is doubled into bytes because each char is 2 bytes. Example: 10 chars request 20
	/// bytes. Counts of 2^31 or more wrap when shifted.
	/// </summary>
	internal static unsafe char* AllocateChars(AllocatorVp* self, uint _Count)
	{
		return (char*)_PG_malloc(_Count << 1);
	}

	/// <summary>
	/// Follows the header pointer at offset 4 of self. GetHeaderRightLink returns the word 8 bytes
	/// into that header, and GetHeaderLeftLink returns the word 4 bytes in.
	/// </summary>
	internal static unsafe std.xy._Node** GetHeaderRightLink(std.su* self)
	{
		return (std.xy._Node**)(*(int*)((nint)self + 4) + 8);
	}

	internal static unsafe std.xy._Node** GetHeaderLeftLink(std.su* self)
	{
		return (std.xy._Node**)(*(int*)((nint)self + 4) + 4);
	}

	/// <summary>
	/// These nodes keep 4-byte links at offsets 0, 4 and 8, the value from offset 12, and flag
	/// bytes at offsets 144 and 145.
	/// </summary>
	internal static unsafe sbyte* GetMapNodeNilFlag(std.xy._Node* _Pnode)
	{
		return (sbyte*)((nint)_Pnode + 144);
	}

	internal static unsafe sbyte* GetMapNodeColorFlag(std.xy._Node* _Pnode)
	{
		return (sbyte*)((nint)_Pnode + 145);
	}

	internal static unsafe std.xy._Node** GetMapNodeLeftChild(std.xy._Node* _Pnode)
	{
		return (std.xy._Node**)_Pnode;
	}

	internal static unsafe std.xy._Node** GetMapNodeRightChild(std.xy._Node* _Pnode)
	{
		return (std.xy._Node**)((nint)_Pnode + 4);
	}

	internal static unsafe std.xy._Node** GetMapNodeParent(std.xy._Node* _Pnode)
	{
		return (std.xy._Node**)((nint)_Pnode + 8);
	}

	internal static unsafe std.za* GetMapNodeValueSlot(std.xy._Node* _Pnode)
	{
		return (std.za*)((nint)_Pnode + 12);
	}

	/// <summary>
	/// Follows the same walk as FreeTreeNodes, but a branch ends at a node whose byte at offset 41
	/// is nonzero. The wide string held at offset 12 of each node is released before the node is
	/// deleted.
	/// </summary>
	internal static unsafe void DestroyListTree(std.sv* tree, std.ya._Node* _Rootnode)
	{
		std.ya._Node* node = _Rootnode;
		if (*(sbyte*)((nint)_Rootnode + 41) != 0)
		{
			return;
		}
		while (true)
		{
			DestroyListTree(tree, (std.ya._Node*)(*(int*)((nint)node + 8)));
			node = (std.ya._Node*)(*(int*)node);
			// A capacity word of 8 or more means the characters live in a separate block addressed
			// by the word at offset 12, and that block is freed. Below 8 they are inline. Either
			// way, the header is then reset to capacity 7, length 0 and an empty terminator.
			if (8u <= (uint)(*(int*)((nint)_Rootnode + 12 + (nint)20)))
			{
				_PG_free((void*)(*(int*)((nint)_Rootnode + 12)));
			}
			*(int*)((nint)_Rootnode + 12 + (nint)20) = 7;
			*(int*)((nint)_Rootnode + 12 + (nint)16) = 0;
			*(short*)((nint)_Rootnode + 12) = 0;
			delete((void*)_Rootnode);
			_Rootnode = node;
			if (*(sbyte*)((nint)node + 41) != 0)
			{
				break;
			}
		}
	}

	internal static unsafe std.ya._Node** GetListRootRightLink(std.sv* self)
	{
		return (std.ya._Node**)(*(int*)((nint)self + 4) + 8);
	}

	internal static unsafe std.ya._Node** GetListRootLeftLink(std.sv* self)
	{
		return (std.ya._Node**)(*(int*)((nint)self + 4) + 4);
	}

	/// <summary>
	/// Node layout: links at offsets 0, 4 and 8, a string value from offset 12, and flag bytes at
	/// offsets 40 and 41.
	/// </summary>
	internal static unsafe sbyte* GetListNodeNilFlag(std.ya._Node* _Pnode)
	{
		return (sbyte*)((nint)_Pnode + 40);
	}

	internal static unsafe sbyte* GetListNodeColorFlag(std.ya._Node* _Pnode)
	{
		return (sbyte*)((nint)_Pnode + 41);
	}

	internal static unsafe std.ya._Node** GetListNodeLeftChild(std.ya._Node* _Pnode)
	{
		return (std.ya._Node**)_Pnode;
	}

	internal static unsafe std.ya._Node** GetListNodeRightChild(std.ya._Node* _Pnode)
	{
		return (std.ya._Node**)((nint)_Pnode + 4);
	}

	internal static unsafe std.ya._Node** GetListNodeParent(std.ya._Node* _Pnode)
	{
		return (std.ya._Node**)((nint)_Pnode + 8);
	}

	internal static unsafe WideString* GetListNodeValueSlot(std.ya._Node* _Pnode)
	{
		return (WideString*)((nint)_Pnode + 12);
	}

	internal static unsafe std.mr* GetConstIteratorBucket(mq.ConstIterator* it)
	{
		std.mr* buckets;
		uint externalBuckets;
		mq* hashSet = (mq*)(*(int*)it);
		externalBuckets = (uint)(*(int*)((nint)hashSet + 8));
		if (externalBuckets != 0)
		{
			buckets = (std.mr*)externalBuckets;
		}
		else
		{
			buckets = (std.mr*)((nint)hashSet + 12);
		}
		return (std.mr*)(*(int*)((nint)it + 4) * 8 + (nint)buckets);
	}

	/// <summary>
	/// Uses the same external-or-inline rule as AdvanceToNextOccupiedBucket to return the first
	/// bucket's address.
	/// </summary>
	internal static unsafe std.mr* GetBucketArrayStart(mq* hashSet)
	{
		uint externalBuckets = (uint)(*(int*)((nint)hashSet + 8));
		nint result;
		if (externalBuckets != 0)
		{
			result = (int)externalBuckets;
		}
		else
		{
			result = (nint)hashSet + 12;
		}
		return (std.mr*)result;
	}

	/// <summary>
	/// The comparison is unsigned, so a key of 4294967295 orders after 1, the reverse of what a
	/// signed comparison would give.
	/// </summary>
	internal static unsafe bool IsLessThanKey(stdext.tu* self, uint* _Keyval1, uint* _Keyval2)
	{
		return (uint)(*(int*)_Keyval1) < (uint)(*(int*)_Keyval2);
	}

	/// <summary>
	/// The begin pointer sits at offset 0 of self. CopyLastIterator reads the end pointer at offset
	/// 4.
	/// </summary>
	internal static unsafe std.zb* CopyFirstIterator(std.tx* self, std.zb* _Result)
	{
		*(int*)_Result = *(int*)self;
		return _Result;
	}

	internal static unsafe std.zb* CopyLastIterator(std.tx* self, std.zb* _Result)
	{
		*(int*)_Result = *(int*)((nint)self + 4);
		return _Result;
	}

	internal static unsafe void InsertFilledElements(std.tx* self, std.dy _Where, uint _Count, ChunkRef* _Val)
	{
		ivm(self, _Where, _Count, _Val);
	}

	internal static unsafe void NoOpDestroyHashIterator(mq.ConstIterator* _Last)
	{
	}

	internal static unsafe void NoOpCopyTextureIterator(std.dp* self, std.dp* _Last)
	{
	}

	internal static unsafe std.dr* InitDrIterator(std.dr* self, std.xy._Node* _Pnode, std.vr* _Plist)
	{
		*(int*)self = (int)_Pnode;
		return self;
	}

	/// <summary>
	/// Passes self to ivo under another pointer type and returns self unchanged.
	/// </summary>
	internal static unsafe std.dr* FinalizeDrIterator(std.dr* self)
	{
		ivo((std.zg*)self);
		return self;
	}

	internal static unsafe std.xy._Node* GetZgNode(std.zg* self)
	{
		return (std.xy._Node*)(*(int*)self);
	}

	internal static unsafe std.ds* FinalizeDsIterator(std.ds* self)
	{
		ivp((std.zh*)self);
		return self;
	}

	internal static unsafe std.zh* InitZhIterator(std.zh* self, std.ya._Node* _Pnode, std.vs* _Plist)
	{
		*(int*)self = (int)_Pnode;
		return self;
	}

	internal static unsafe std.ya._Node* GetZhNode(std.zh* self)
	{
		return (std.ya._Node*)(*(int*)self);
	}

	internal static unsafe ChunkRef* InitDvIterator(ChunkRef* self, std.ye._Node* _Pnode, std.ws* _Plist)
	{
		*(int*)self = (int)_Pnode;
		return self;
	}

	internal static unsafe IteratorTagBase* InitDuIterator(IteratorTagBase* self, std.ye._Node* _Pnode, std.ws* _Plist)
	{
		*(int*)self = (int)_Pnode;
		return self;
	}

	internal static unsafe NodeHeader* GetDuSentinel(IteratorTagBase* self)
	{
		return (NodeHeader*)(*(int*)self + 8);
	}

	internal static unsafe char* AllocateCharsHinted(AllocatorVp* self, uint n, void* hint)
	{
		return (char*)_PG_malloc(n << 1);
	}

	internal static unsafe bool IsLessThanUintKey(std.dw* self, uint* _Left, uint* _Right)
	{
		return (uint)(*(int*)_Left) < (uint)(*(int*)_Right);
	}

	/// <summary>
	/// Reads offset 36, the same word GetHashLoadFactor divides by.
	/// </summary>
	internal static unsafe uint GetHashBucketCountField(std.oo* self)
	{
		return (uint)(*(int*)((nint)self + 36));
	}

	/// <summary>
	/// Divides the element count at offset 8 by the word at offset 36, both read unsigned, in
	/// floating point. Example: 6 and 8 give 0.75. A zero at offset 36 gives infinity, or NaN when
	/// the count is also zero, rather than an exception.
	/// </summary>
	internal static unsafe float GetHashLoadFactor(std.oo* self)
	{
		return (float)((double)(float)(double)(uint)(*(int*)((nint)self + 8)) / (double)(float)(double)(uint)(*(int*)((nint)self + 36)));
	}

	internal static unsafe float GetHashMaxLoadFactor(std.oo* self)
	{
		return *(float*)((nint)self + 40);
	}

	/// <summary>
	/// The bucket array pointer is at offset 16, and each bucket is two 4-byte words. This method
	/// returns the first word's address and GetHashBucketHeadNext the second. Example: bucket 2
	/// gives array + 16 and array + 20.
	/// </summary>
	internal static unsafe ChunkRef* GetHashBucketHead(std.oo* self, uint _Bucket)
	{
		return (ChunkRef*)((int)(_Bucket * 8u) + *(int*)((nint)self + 16));
	}

	internal static unsafe ChunkRef* GetHashBucketHeadNext(std.oo* self, uint _Bucket)
	{
		return (ChunkRef*)((int)(_Bucket * 8u) + *(int*)((nint)self + 16) + 4);
	}

	internal static unsafe NodeHeader* GetNodeValueSlot(std.ye._Node* _Pnode)
	{
		return (NodeHeader*)((nint)_Pnode + 8);
	}

	/// <summary>
	/// Returns a fixed limit and does not read self.
	/// </summary>
	internal static unsafe uint GetVectorMaxSizeTx(std.tx* self)
	{
		return 1073741823u;
	}

	internal static unsafe std.zg* InitZgIterator(std.zg* self, std.xy._Node* _Pnode, std.vr* _Plist)
	{
		*(int*)self = (int)_Pnode;
		return self;
	}

	internal static unsafe std.zl* InitZlIterator(std.zl* self, std.ye._Node* _Pnode, std.ws* _Plist)
	{
		*(int*)self = (int)_Pnode;
		return self;
	}

	internal static unsafe std.ye._Node* GetZlNode(std.zl* self)
	{
		return (std.ye._Node*)(*(int*)self);
	}

	internal static unsafe std.zb* InitZbIterator(std.zb* self, ChunkRef* _Parg, std._Container_base0* _Pvector)
	{
		*(int*)self = (int)_Parg;
		return self;
	}

	internal static unsafe bool AreNotEqualDyIterators(std.dy* self, std.dy* _Right)
	{
		return *(int*)self != *(int*)_Right;
	}

	internal static unsafe uint GetHashElementCount(std.oo* self)
	{
		return (uint)(*(int*)((nint)self + 8));
	}

	internal static unsafe uint GetMaxSizeTw(std.tw* self)
	{
		return 119304647u;
	}

	/// <summary>
	/// Counts 4-byte elements between the pointer at offset 0 and the pointer at offset 8. Example:
	/// addresses 40 bytes apart give 10.
	/// </summary>
	internal static unsafe uint GetVectorElementCount(std.tx* self)
	{
		return (uint)(*(int*)((nint)self + 8) - *(int*)self >> 2);
	}

	/// <summary>
	/// The index is not range-checked: _Pos times 4 bytes is added to the begin pointer.
	/// </summary>
	internal static unsafe ChunkRef* GetVectorElementAt(std.tx* self, uint _Pos)
	{
		return (ChunkRef*)((int)(_Pos * 4u) + *(int*)self);
	}

	/// <summary>
	/// Proposes a new size: the current one plus half of it. If that sum would pass 1073741823,
	/// grown is 0. The result is never below _Count. Example: 10 gives 15, but with _Count 20 the
	/// result is 20. For 1073741000, half is 536870500, the headroom check fails, grown is 0 and
	/// _Count is returned.
	/// </summary>
	internal static unsafe uint CalculateVectorGrowth(std.tx* self, uint _Count)
	{
		uint grown;
		uint capacity = (uint)(*(int*)((nint)self + 8) - *(int*)self >> 2);
		uint half = capacity >> 1;
		if (1073741823 - half < capacity)
		{
			grown = 0;
		}
		else
		{
			grown = half + capacity;
		}
		uint result = grown;
		if (grown < _Count)
		{
			result = _Count;
		}
		return result;
	}

	/// <summary>
	/// Fills _Count slots from _Ptr with copies of *_Pval through jci, using the allocator 12 bytes
	/// into self. It returns the end of the filled range. Example: a count of 5 returns _Ptr + 20
	/// bytes.
	/// </summary>
	internal static unsafe ChunkRef* UninitFillCopyDv(std.tx* self, ChunkRef* _Ptr, uint _Count, ChunkRef* _Pval)
	{
		std._Nonscalar_ptr_iterator_tag tag;
		tag = default(std._Nonscalar_ptr_iterator_tag);
		jci(_Ptr, _Count, _Pval, (ChunkAllocator*)((nint)self + 12), 0, tag);
		return (ChunkRef*)((int)(_Count * 4u) + (nint)_Ptr);
	}

	internal static unsafe void NoOpVectorHook(std.tx* self, ChunkRef* _First, ChunkRef* _Last)
	{
	}

	internal static unsafe ChunkRef* AllocateDvArray(ChunkAllocator* self, uint _Count)
	{
		return iza(_Count, 0);
	}

	internal static unsafe uint GetMaxSizeWt(ChunkAllocator* self)
	{
		return 1073741823u;
	}

	internal static unsafe std.dy* InitDyIterator(std.dy* self, ChunkRef* _Parg, std._Container_base0* _Pvector)
	{
		*(int*)self = (int)_Parg;
		return self;
	}

	internal static unsafe bool AreEqualDyIterators(std.dy* self, std.dy* _Right)
	{
		return *(int*)self == *(int*)_Right;
	}

	internal static unsafe uint GetMaxSizeWm(std.wm* self)
	{
		return 119304647u;
	}

	/// <summary>
	/// The size is read straight from offset 4 of self.
	/// </summary>
	internal static unsafe uint GetSizeTw(std.tw* self)
	{
		return (uint)(*(int*)((nint)self + 4));
	}

	internal static unsafe void NoOpCopyDy(std.dy* self, std.dy* _Right)
	{
	}

	/// <summary>
	/// Finds the length of the zero-terminated _Right by scanning to its terminator, then calls izk
	/// with all of _Left (position 0, length word at offset 16). A zero result means equal.
	/// Example: "abc" gives length 3. An empty _Right gives length 0.
	/// </summary>
	internal static unsafe bool IsEqualCString(FixedStringBuffer* _Left, sbyte* _Right)
	{
		sbyte* end = _Right;
		if (*_Right != 0)
		{
			do
			{
				end = (sbyte*)((nint)end + (nint)1L);
			}
			while (*end != 0);
		}
		int length = (int)((nint)end - (nint)_Right);
		int equal;
		if (izk(_Left, 0u, (uint)(*(int*)((nint)_Left + 16)), _Right, (uint)length) == 0)
		{
			equal = 1;
		}
		else
		{
			equal = 0;
		}
		return equal != 0;
	}

	/// <summary>
	/// When the begin pointer at offset 0 is set, ReleaseContainerBase runs before that block is
	/// deleted. All three pointer words are then zeroed, so a repeated call finds 0 and skips both
	/// steps.
	/// </summary>
	internal static unsafe void ClearStringStorage(CurveEvaluator* self)
	{
		if (*(int*)self != 0)
		{
			ReleaseContainerBase((std._Container_base0*)self);
			delete((void*)(*(int*)self));
		}
		*(int*)self = 0;
		*(int*)((nint)self + 4) = 0;
		*(int*)((nint)self + 8) = 0;
	}

	internal static unsafe void ResetStringStorage(CurveEvaluator* self)
	{
		izs((AllocatorHolder*)self);
		jeg(self, (float*)((nint)self + 36), 32);
	}

	internal static unsafe FixedStringBuffer* UninitCopyStringRange(IntVector* self, DdHandle _First, DdHandle _Last, FixedStringBuffer* _Result)
	{
		DdHandle last = _Last;
		DdHandle first = _First;
		std._Nonscalar_ptr_iterator_tag tag;
		tag = default(std._Nonscalar_ptr_iterator_tag);
		return jeo(first, last, _Result, (QzBase*)((nint)self + 12), tag);
	}

	/// <summary>
	/// Constructs a string in place at _Pdest as a copy of _Src. A null destination returns with
	/// nothing done. The header is first set to the empty form (capacity 15, length 0, terminator
	/// 0), so iic starts from a valid empty string. iic copies from position 0 with count
	/// uint.MaxValue, meaning the whole source. If iic throws, constructed stays false and the
	/// finally block passes the destination to delete before the exception continues.
	/// </summary>
	internal static unsafe void ConstructStringAt(QzBase* _Alval, FixedStringBuffer* _Pdest, FixedStringBuffer* _Src)
	{
		FixedStringBuffer* target;
		void* memory = (void*)_Pdest;
		target = _Pdest;
		bool constructed = false;
		try
		{
			if (_Pdest == null)
			{
				constructed = true;
				return;
			}
			*(int*)((nint)_Pdest + 20) = 15;
			*(int*)((nint)_Pdest + 16) = 0;
			*(sbyte*)_Pdest = 0;
			iic(_Pdest, _Src, 0u, uint.MaxValue);
			constructed = true;
		}
		finally
		{
			if (!constructed)
			{
				delete((void*)target, memory);
			}
		}
	}

	/// <summary>
	/// The byte count is the pointer difference rounded down to whole 4-byte entries. memmove
	/// handles overlapping ranges. Example: 3 pointers move 12 bytes and return _Dest + 12. An
	/// empty range moves nothing and returns _Dest.
	/// </summary>
	internal static unsafe SingletonManager** MoveSingletonRange(SingletonManager** _First, SingletonManager** _Last, SingletonManager** _Dest)
	{
		uint byteCount = (uint)(int)(((nint)_Last - (nint)_First >> 2) * 4);
		memmove((void*)_Dest, (void*)_First, byteCount);
		return (SingletonManager**)((int)byteCount + (nint)_Dest);
	}

	internal static unsafe Element* UninitCopyWeRange(AllocatorHolder* self, IntRef _First, IntRef _Last, Element* _Result)
	{
		IntRef last = _Last;
		IntRef first = _First;
		std._Nonscalar_ptr_iterator_tag tag;
		tag = default(std._Nonscalar_ptr_iterator_tag);
		return jeq(first, last, _Result, (ObjectAllocator*)((nint)self + 12), tag);
	}

	internal static unsafe alTerrainTrackPreset.TerrainTexture* CopyTerrainTextures(alTerrainTrackPreset.TerrainTexture* _First, alTerrainTrackPreset.TerrainTexture* _Last, alTerrainTrackPreset.TerrainTexture* _Dest)
	{
		std._Nonscalar_ptr_iterator_tag tag;
		tag = default(std._Nonscalar_ptr_iterator_tag);
		// The default tag only selects the four-argument CopyTerrainTextures overload.
		return CopyTerrainTextures(_First, _Last, _Dest, tag);
	}

	internal static unsafe alTerrainTrackPreset.TerrainTexture* UninitCopyTerrainTextures(std.nt* self, alTerrainTrackPreset.TerrainTexture* _First, alTerrainTrackPreset.TerrainTexture* _Last, alTerrainTrackPreset.TerrainTexture* _Ptr)
	{
		std._Nonscalar_ptr_iterator_tag tag;
		tag = default(std._Nonscalar_ptr_iterator_tag);
		return jer(_First, _Last, _Ptr, (TerrainAllocator*)((nint)self + 12), tag);
	}

	/// <summary>
	/// Releases each 28-byte string from _First up to _Last. Heap storage is freed when the
	/// capacity word at offset 20 is 16 or more, then the header is reset to the empty inline form.
	/// The loop stops only on equality, so _Last must be reachable from _First in 28-byte steps. An
	/// empty range returns at once.
	/// </summary>
	internal static unsafe void DestroyStringRange(FixedStringBuffer* _First, FixedStringBuffer* _Last, QzBase* _Al)
	{
		FixedStringBuffer* current = _First;
		if (_First == _Last)
		{
			return;
		}
		while (true)
		{
			if (16u <= (uint)(*(int*)((nint)current + 20)))
			{
				_PG_free((void*)(*(int*)current));
			}
			*(int*)((nint)current + 20) = 15;
			*(int*)((nint)current + 20 - (nint)4) = 0;
			*(sbyte*)current = 0;
			current = (FixedStringBuffer*)((nint)current + (nint)28L);
			if (current != _Last)
			{
				continue;
			}
			break;
		}
	}

	internal static unsafe void NoOpDestroySingletons(SingletonManager** _First, SingletonManager** _Last, PointerAllocator2* _Al)
	{
	}

	internal static unsafe void DestroyTerrainTextures(alTerrainTrackPreset.TerrainTexture* _First, alTerrainTrackPreset.TerrainTexture* _Last, TerrainAllocator* _Al)
	{
		std._Nonscalar_ptr_iterator_tag tag;
		tag = default(std._Nonscalar_ptr_iterator_tag);
		// The tag only selects ixo's overload.
		ixo(_First, _Last, _Al, tag);
	}

	internal static unsafe ChunkAllocator* PassThroughWt(ChunkAllocator* self, std.wm* _Al)
	{
		return self;
	}

	internal static unsafe alMesh** MoveMeshRange(alMesh** _First, alMesh** _Last, alMesh** _Dest)
	{
		uint byteCount = (uint)(int)(((nint)_Last - (nint)_First >> 2) * 4);
		memmove((void*)_Dest, (void*)_First, byteCount);
		return (alMesh**)((int)byteCount + (nint)_Dest);
	}

	internal static unsafe void NoOpDestroyWeRange(Element* _First, Element* _Last, ObjectAllocator* _Al)
	{
	}

	internal static unsafe alTerrainTrackPreset.TerrainTexture* MoveTerrainTextures(alTerrainTrackPreset.TerrainTexture* _First, alTerrainTrackPreset.TerrainTexture* _Last, alTerrainTrackPreset.TerrainTexture* _Dest)
	{
		std._Nonscalar_ptr_iterator_tag tag;
		tag = default(std._Nonscalar_ptr_iterator_tag);
		// Forwards to CopyTerrainTextures2, not CopyTerrainTextures, for the move case.
		return CopyTerrainTextures2(_First, _Last, _Dest, tag);
	}

	internal static unsafe void NoOpDestroyWlRange(WideBuffer* _First, WideBuffer* _Last, WideAllocator* _Al)
	{
	}

	internal static unsafe void InsertDuRange(std.tw* self, IteratorTagBase _Where, IteratorTagBase _First, IteratorTagBase _Last)
	{
		std.forward_iterator_tag tag;
		tag = default(std.forward_iterator_tag);
		// forward_iterator_tag selects the jbv overload that takes a range.
		jbv(self, _Where, _First, _Last, tag);
	}

	internal static unsafe alMesh** UninitCopyMeshRange(std.pd* self, alMesh** _First, alMesh** _Last, alMesh** _Ptr)
	{
		uint byteCount = (uint)(int)(((nint)_Last - (nint)_First >> 2) * 4);
		// memmove returns the destination, so adding byteCount gives the end of the copied range,
		// as in MoveMeshRange.
		return (alMesh**)((nint)memmove((void*)_Ptr, (void*)_First, byteCount) + (int)byteCount);
	}

	internal static unsafe void NoOpDestroyMeshRange(alMesh** _First, alMesh** _Last, MeshAllocator* _Al)
	{
	}

	internal static unsafe void SwapBytes(sbyte* _Left, sbyte* _Right)
	{
		sbyte b = *_Left;
		*_Left = *_Right;
		*_Right = b;
	}

	internal static unsafe uint* ReturnUintPointer(uint* _Val)
	{
		return _Val;
	}

	internal static unsafe void NoOpDeallocateUint(UintAllocator2* _Alval, uint* _Pdest)
	{
	}

	internal static unsafe std.vy* PassThroughVy(std.vy* self, UintAllocator2* _U)
	{
		return self;
	}

	internal static unsafe void ClearNodeYd(std.yd* _Alval, std.ye._Node* _Pdest)
	{
		// The value slot starts 8 bytes into the node, and jde is applied 4 bytes further in, at
		// node + 12. ClearNodeYdValue does the same.
		NodeHeader* header = (NodeHeader*)((nint)_Pdest + 8);
		jde((PGProfileData*)((nint)header + 4));
	}

	internal static unsafe void NoOpDestroyDvRange(ChunkRef* _First, ChunkRef* _Last, ChunkAllocator* _Al)
	{
	}

	internal static unsafe std.za* PassThroughZa(std.za* _Val)
	{
		return _Val;
	}

	internal static unsafe WideString* PassThroughBl(WideString* _Val)
	{
		return _Val;
	}

	internal static unsafe void ReleaseBlString(std.aco* _Alval, WideString* _Pdest)
	{
		// Applies the same rule as the node release in DestroyListTree. A capacity of 8 or more
		// means separate storage to free, then the header is reset to capacity 7, length 0 and an
		// empty terminator.
		if (8u <= (uint)(*(int*)((nint)_Pdest + 20)))
		{
			_PG_free((void*)(*(int*)_Pdest));
		}
		*(int*)((nint)_Pdest + 20) = 7;
		*(int*)((nint)_Pdest + 16) = 0;
		*(short*)_Pdest = 0;
	}

	internal static unsafe uint* CastToUintPointer(NodeHeader* _Val)
	{
		return (uint*)_Val;
	}

	internal static unsafe std.yd* PassThroughYd(std.yd* self, std.wm* _Al)
	{
		return self;
	}

	internal static unsafe uint HashUintKey(uint* _Keyval)
	{
		// XORs the key with a fixed constant. XOR can be undone, so distinct keys always give
		// distinct hashes, and key 0 hashes to the constant itself.
		return (uint)(*(int*)_Keyval ^ -559038737);
	}

	internal static unsafe ChunkRef* PassThroughDv(ChunkRef* _Val)
	{
		return _Val;
	}

	internal static unsafe ChunkRef* UninitCopyDvRange(std.tx* self, ChunkRef* _First, ChunkRef* _Last, ChunkRef* _Ptr)
	{
		std._Nonscalar_ptr_iterator_tag tag;
		tag = default(std._Nonscalar_ptr_iterator_tag);
		return jfc(_First, _Last, _Ptr, (ChunkAllocator*)((nint)self + 12), 0, tag);
	}

	internal static unsafe ChunkRef* ReturnDvPointer(ChunkRef* _Val)
	{
		return _Val;
	}

	internal static unsafe void UninitFillDvRange(ChunkRef* _First, uint _Count, ChunkRef* _Pval, ChunkAllocator* _Al)
	{
		std._Nonscalar_ptr_iterator_tag tag;
		tag = default(std._Nonscalar_ptr_iterator_tag);
		jci(_First, _Count, _Pval, _Al, 0, tag);
	}

	/// <summary>
	/// Copies field by field: six floats, two ints, then one byte at offset 32, for 33 bytes in
	/// all. It returns _Left so calls can be chained.
	/// </summary>
	internal static unsafe RoadControlPoint* CopyRoadControlPoint(RoadControlPoint* _Left, RoadControlPoint* _Right)
	{
		*(float*)_Left = *(float*)_Right;
		*(float*)((nint)_Left + 4) = *(float*)((nint)_Right + 4);
		*(float*)((nint)_Left + 8) = *(float*)((nint)_Right + 8);
		*(float*)((nint)_Left + 12) = *(float*)((nint)_Right + 12);
		*(float*)((nint)_Left + 16) = *(float*)((nint)_Right + 16);
		*(float*)((nint)_Left + 20) = *(float*)((nint)_Right + 20);
		*(int*)((nint)_Left + 24) = *(int*)((nint)_Right + 24);
		*(int*)((nint)_Left + 28) = *(int*)((nint)_Right + 28);
		*(byte*)((nint)_Left + 32) = *(byte*)((nint)_Right + 32);
		return _Left;
	}

	/// <summary>
	/// Resets self's header to the empty inline form (capacity 15, length 0, terminator 0). ioh
	/// then copies all of _Right, from position 0 with count uint.MaxValue.
	/// </summary>
	internal static unsafe std.fq* Assign(std.fq* self, std.fq* _Right)
	{
		*(int*)((nint)self + 20) = 15;
		*(int*)((nint)self + 16) = 0;
		*(sbyte*)self = 0;
		ioh(self, _Right, 0u, uint.MaxValue);
		return self;
	}

	/// <summary>
	/// Measures _Ptr the same way IsEqualCString does but returns izk's result directly, so callers
	/// can order strings rather than only test equality.
	/// </summary>
	internal static unsafe int CompareCString(FixedStringBuffer* self, sbyte* _Ptr)
	{
		sbyte* end = _Ptr;
		if (*_Ptr != 0)
		{
			do
			{
				end = (sbyte*)((nint)end + (nint)1L);
			}
			while (*end != 0);
		}
		int length = (int)((nint)end - (nint)_Ptr);
		return izk(self, 0u, (uint)(*(int*)((nint)self + 16)), _Ptr, (uint)length);
	}

	/// <summary>
	/// Same sequence as ConstructStringAt: a null target is skipped, the header is set empty, then
	/// iic copies all of _Val. If the copy throws, the finally block deletes the target.
	/// </summary>
	internal static unsafe void ConstructString(QzBase* _Alval, FixedStringBuffer* _Ptr, FixedStringBuffer* _Val)
	{
		FixedStringBuffer* target;
		void* memory = (void*)_Ptr;
		target = _Ptr;
		bool constructed = false;
		try
		{
			if (_Ptr == null)
			{
				constructed = true;
				return;
			}
			*(int*)((nint)_Ptr + 20) = 15;
			*(int*)((nint)_Ptr + 16) = 0;
			*(sbyte*)_Ptr = 0;
			iic(_Ptr, _Val, 0u, uint.MaxValue);
			constructed = true;
		}
		finally
		{
			if (!constructed)
			{
				delete((void*)target, memory);
			}
		}
	}

	internal static unsafe void ReleaseBl(std.aco* _Alval, WideString* _Ptr)
	{
		if (8u <= (uint)(*(int*)((nint)_Ptr + 20)))
		{
			_PG_free((void*)(*(int*)_Ptr));
		}
		*(int*)((nint)_Ptr + 20) = 7;
		*(int*)((nint)_Ptr + 16) = 0;
		*(short*)_Ptr = 0;
	}

	internal static unsafe void NoOpDeallocateUintPtr(UintAllocator2* _Alval, uint* _Ptr)
	{
	}

	/// <summary>
	/// Zeroes the begin, end and third pointer, giving an empty range that GetNsSize reports as 0
	/// and IsInNsRange treats as containing nothing.
	/// </summary>
	internal static unsafe AllocatorHolder* InitNs(AllocatorHolder* self)
	{
		*(int*)self = 0;
		*(int*)((nint)self + 4) = 0;
		*(int*)((nint)self + 8) = 0;
		return self;
	}

	internal static unsafe VectorIterator* GetNsFirstIterator(AllocatorHolder* self, VectorIterator* _Result)
	{
		*(int*)_Result = *(int*)self;
		return _Result;
	}

	internal static unsafe VectorIterator* GetNsLastIterator(AllocatorHolder* self, VectorIterator* _Result)
	{
		*(int*)_Result = *(int*)((nint)self + 4);
		return _Result;
	}

	/// <summary>
	/// Each element is two floats, at offsets 0 and 4, 8 bytes in all, which matches the 8-byte
	/// stride in GetNsSize.
	/// </summary>
	internal static unsafe Element* ResetWe(Element* self)
	{
		*(float*)self = 0f;
		*(float*)((nint)self + 4) = 0f;
		return self;
	}

	internal static unsafe Element* InitWe(Element* self, float v, float pos)
	{
		*(float*)self = v;
		*(float*)((nint)self + 4) = pos;
		return self;
	}

	internal static unsafe void ClearNodeYdValue(std.yd* self, std.ye._Node* _Ptr)
	{
		NodeHeader* header = (NodeHeader*)((nint)_Ptr + 8);
		jde((PGProfileData*)((nint)header + 4));
	}

	/// <summary>
	/// True only when begin (offset 0) &lt;= _Ptr &lt; end (offset 4), compared unsigned. A pointer
	/// equal to end counts as outside. When both bounds are zero, no pointer is inside.
	/// </summary>
	internal static unsafe bool IsInNsRange(AllocatorHolder* self, Element* _Ptr)
	{
		int inside;
		if (!((nuint)(nint)_Ptr >= (uint)(*(int*)((nint)self + 4))) && !((uint)(*(int*)self) > (nuint)(nint)_Ptr))
		{
			inside = 1;
		}
		else
		{
			inside = 0;
		}
		return inside != 0;
	}

	internal static unsafe void NoOpNsRange(AllocatorHolder* self, Element* _First, Element* _Last)
	{
	}

	internal static unsafe ObjectAllocator* PassThroughRq(ObjectAllocator* self)
	{
		return self;
	}

	/// <summary>
	/// Returns self without reading _Right, so nothing is copied. AssignAed, AssignAdu and
	/// AssignAeo behave the same way.
	/// </summary>
	internal static unsafe std.adm* AssignAdm(std.adm* self, std.adm* _Right)
	{
		return self;
	}

	internal static unsafe VectorIterator* InitEc(VectorIterator* self, Element* _Parg, std._Container_base0* _Pvector)
	{
		*(int*)self = (int)_Parg;
		return self;
	}

	internal static unsafe void NoOpAei(std.aei* _Last)
	{
	}

	/// <summary>
	/// Counts 8-byte elements between the pointers at offsets 0 and 8. Example: 24 bytes give 3.
	/// </summary>
	internal static unsafe uint GetNsSize(AllocatorHolder* self)
	{
		return (uint)(*(int*)((nint)self + 8) - *(int*)self >> 3);
	}

	/// <summary>
	/// Applies the CalculateVectorGrowth rule with a limit of 536870911. Example: 4 grows by half
	/// to 6, and with _Count 9 the result is 9.
	/// </summary>
	internal static unsafe uint CalculateNsGrowth(AllocatorHolder* self, uint _Count)
	{
		uint grown;
		uint capacity = (uint)(*(int*)((nint)self + 8) - *(int*)self >> 3);
		uint half = capacity >> 1;
		if (536870911 - half < capacity)
		{
			grown = 0;
		}
		else
		{
			grown = half + capacity;
		}
		uint result = grown;
		if (grown < _Count)
		{
			result = _Count;
		}
		return result;
	}

	internal static unsafe bool AreNotEqualDg(IntRef* self, IntRef* _Right)
	{
		return *(int*)self != *(int*)_Right;
	}

	internal static unsafe std.aed* AssignAed(std.aed* self, std.aed* _Right)
	{
		return self;
	}

	internal static unsafe std.adu* AssignAdu(std.adu* self, std.adu* _Right)
	{
		return self;
	}

	internal static unsafe std.aeo* AssignAeo(std.aeo* self, std.aeo* _Right)
	{
		return self;
	}
}
