/*
 * Helpers for GUI components and container internals, all working through raw pointers. The flag
 * setters each rewrite one bit of a shared flags byte at offset 189 of a component. The vector,
 * list, tree and hash-table helpers read or write fields at fixed offsets. Many helpers fill a
 * caller-supplied TRet or _Tmp and return that same pointer, so the caller owns the result
 * storage. Element counts come from pointer differences shifted by the element size: 16 bytes for
 * Rect, 4 bytes for uint and PointerHolder.
 */
using System;
using std;

internal partial class Module1
{
    /// <summary>
    /// Replaces bit 3 (mask 8) of the byte at offset 189 and keeps every other bit, using new =
    /// ((bit ^ old) &amp; mask) ^ old. For example, old 5 with onoff true gives bit 8, 8^5=13,
    /// 13&amp;8=8, 8^5=13, so the bit is set. Old 13 with onoff false gives 0^13=13, 13&amp;8=8,
    /// 8^13=5, so the bit is cleared.
    /// </summary>
    internal static unsafe void SetIsScaledUniformally(GUIGenericComponentClass* GenericComponent, bool onoff)
    {
        // Normalising the bool to 0 or 1 means the shift yields exactly the single flag bit, or
        // zero.
        int onoff2;

        if (onoff == false)
            onoff2 = 0;
        else
            onoff2 = 1;

        *(SByte*)((IntPtr)GenericComponent + 189) = (SByte)((int)(((byte)(onoff2 << 3) ^ *(Byte*)((IntPtr)GenericComponent + 189)) & 8) ^ *(Byte*)((IntPtr)GenericComponent + 189));
    }

    /// <summary>
    /// Same masked-replace pattern on bit 4 (mask 16) of the byte at offset 189. The other three
    /// setters use neighbouring bits of that byte, so none of them disturbs the others.
    /// </summary>
    internal static unsafe void SetIsAnimatable(GUIGenericComponentClass* GenericComponent, bool onoff)
    {
        int onoff2;

        if (onoff == false)
            onoff2 = 0;
        else
            onoff2 = 1;

        *(SByte*)((IntPtr)GenericComponent + 189) = (SByte)((int)(((byte)(onoff2 << 4) ^ *(Byte*)((IntPtr)GenericComponent + 189)) & 16) ^ *(Byte*)((IntPtr)GenericComponent + 189));
    }

    /// <summary>
    /// Same masked-replace pattern on bit 5 (mask 32) of the shared flags byte at offset 189.
    /// </summary>
    internal static unsafe void SetIsTouchable(GUIGenericComponentClass* GenericComponent, bool onoff)
    {
        int onoff2;

        if (onoff == false)
            onoff2 = 0;
        else
            onoff2 = 1;

        *(SByte*)((IntPtr)GenericComponent + 189) = (SByte)((int)(((byte)(onoff2 << 5) ^ *(Byte*)((IntPtr)GenericComponent + 189)) & 32) ^ *(Byte*)((IntPtr)GenericComponent + 189));
    }

    /// <summary>
    /// Same masked-replace pattern on bit 6 (mask 64) of the shared flags byte at offset 189.
    /// </summary>
    internal static unsafe void SetIsTextScaled(GUIGenericComponentClass* GenericComponent, bool onoff)
    {
        int onoff2;

        if (onoff == false)
            onoff2 = 0;
        else
            onoff2 = 1;

        *(SByte*)((IntPtr)GenericComponent + 189) = (SByte)((int)(((byte)(onoff2 << 6) ^ *(Byte*)((IntPtr)GenericComponent + 189)) & 64) ^ *(Byte*)((IntPtr)GenericComponent + 189));
    }

    internal static unsafe GUIGenericComponentClass* AddComponent(GUIGenericComponentClass* parent, GUIGenericComponentClass* GenericComponent)
    {
        return null;
    }

    internal static unsafe GUIGenericComponentClass* AddAsFirstChild(GUIGenericComponentClass* parent, GUIGenericComponentClass* GenericComponent)
    {
        return null;
    }

    internal static unsafe GUIGenericComponentClass* GetFirstChild(GUIGenericComponentClass* parent)
    {
        return null;
    }

    internal static unsafe GUIGenericComponentClass* FindFirstChild(GUIGenericComponentClass* parent)
    {
        return null;
    }

    internal static unsafe bool AreChildrenReady(GUIGenericComponentClass* component, GUIEffectInstanceClass* effect)
    {
        return true;
    }

    internal static unsafe bool DestroySceneReference(GUIGenericComponentClass* GenericComponent, GUISceneReferenceClass* scene_ref)
    {
        return false;
    }

    internal static unsafe bool DestroyAllReferences(GUIGenericComponentClass* GenericComponent, GUISceneReferenceClass* scene_ref)
    {
        return false;
    }

    internal static unsafe bool DestroyAllReferences(GUIGenericComponentClass* GenericComponent)
    {
        return false;
    }

    internal static unsafe void DestroyComponent(GUIGenericComponentClass* component, GUIGenericComponentClass* child)
    {
    }

    internal static unsafe bool DestroySelfSceneReference(GUILeafNodeComponentClass* leafnode)
    {
        return false;
    }

    /// <summary>
    /// Reinterprets the quad collection pointer as a generic component and hands every argument to
    /// nxx unchanged. It returns nxx's result.
    /// </summary>
    internal static unsafe bool TriggerEventByName(GUIQuadCollectionBase* QuadCollection, std.azq* event_key, GUIEventDataClass* event_data, bool internal_event)
    {
        return nxx((GUIGenericComponentClass*)QuadCollection, event_key, event_data, internal_event);
    }

    internal static unsafe void DescribeQuadCollection(GUIQuadCollectionBase* QuadCollection)
    {
    }

    internal static unsafe bool ShouldPiggybackUpdate(GUIQuadCollectionBase* QuadCollection)
    {
        return false;
    }

    /// <summary>
    /// Requests 560 bytes from nxy, which is the same figure GetComponentSize reports, then passes
    /// that block and this_addr to kft. A null block skips kft and returns null.
    /// </summary>
    internal static unsafe GUIQuadCollectionClass* CreateQuadCollection(GUIQuadCollectionClass* this_addr)
    {
        GUIQuadCollectionClass* memory = (GUIQuadCollectionClass*)nxy(560u);
        GUIQuadCollectionClass* a2;
        try
        {
            if (memory != null)
                a2 = kft(memory, this_addr);
            else
                a2 = null;
        }
        catch
        {
            // If kft throws, the block is passed to nxz before the exception is rethrown. A null
            // block reaches nxz too, because the null test is inside the try.
            nxz(memory);
            throw;
        }
        return a2;
    }

    internal static unsafe GUIComponentType GetComponentType(GUIQuadCollectionClass* this_addr)
    {
        return GUIComponentType.QuadCollection;
    }

    /// <summary>
    /// Must stay equal to the 560 used by CreateQuadCollection; change both together.
    /// </summary>
    internal static unsafe uint GetComponentSize(GUIQuadCollectionClass* this_addr)
    {
        return 560u;
    }

    /// <summary>
    /// When storage exists, passes the vector to nrz and then deletes the buffer at _Myfirst. A
    /// vector that is already empty skips both steps, so calling this twice frees nothing the
    /// second time.
    /// </summary>
    internal static unsafe void ClearVector(std.bdj* _Vector)
    {
        if (_Vector->_Myfirst != null)
        {
            nrz((std._Container_base0*)_Vector);
            delete(_Vector->_Myfirst);
        }
        // All three pointers are reset even when nothing was freed, so Size reports 0 afterward
        // and later calls see an empty vector.
        _Vector->_Myfirst = null;
        _Vector->_Mylast = null;
        _Vector->_Myend = null;
    }

    internal static unsafe alTexture* GetTextureReference(ResourceHandle* Texture)
    {
        return Texture->texture;
    }

    internal static unsafe alTexture* GetTexture(ResourceHandle* Texture)
    {
        return Texture->texture;
    }

    internal static unsafe uint GetTexturePtr(ResourceHandle* Texture)
    {
        // Returns the texture pointer's address as an unsigned 32-bit number rather than as a
        // pointer.
        return (uint)Texture->texture;
    }

    /// <summary>
    /// Same release-and-reset sequence as the Rect vector overload, applied to the uint vector.
    /// </summary>
    internal static unsafe void ClearVector(std.oz* _Vector)
    {
        if (_Vector->_Myfirst != null)
        {
            nrz((std._Container_base0*)_Vector);
            delete(_Vector->_Myfirst);
        }
        _Vector->_Myfirst = null;
        _Vector->_Mylast = null;
        _Vector->_Myend = null;
    }

    /// <summary>
    /// Reinterprets the pair as EntryStorage for kgp. This is the same call that DestroyValue,
    /// Destroy and DeletingDestroy use for AtuNodeValue.
    /// </summary>
    internal static unsafe void ReleasePair(AtuNodeValue* pair)
    {
        kgp((EntryStorage*)pair);
    }

    /// <summary>
    /// Orders references by index alone with a strict less-than. Index 3 against 5 gives true; 5
    /// against 5 gives false in both directions, so equal indexes count as equivalent keys.
    /// </summary>
    internal static unsafe bool CompareNameTableRefs(std.bdt* Comp, NameTable_V2.NameTableRef* _Left, NameTable_V2.NameTableRef* _Right)
    {
        return _Left->index < _Right->index;
    }

    /// <summary>
    /// Writes the first element's address into the caller's _Tmp and returns it. Once ClearVector
    /// or DestroyVector frees the buffer, that address no longer refers to live storage.
    /// </summary>
    internal static unsafe std.bch* Begin(std.bdj* _Vector, std.bch* _Tmp)
    {
        _Tmp->value = _Vector->_Myfirst;
        return _Tmp;
    }

    /// <summary>
    /// The end iterator holds _Mylast, one past the last used element, not _Myend.
    /// </summary>
    internal static unsafe std.bch* End(std.bdj* _Vector, std.bch* _Tmp)
    {
        _Tmp->value = _Vector->_Mylast;
        return _Tmp;
    }

    /// <summary>
    /// Byte distance shifted right by 4 divides by 16, the size of a Rect (Construct copies four
    /// 4-byte floats). For example, first 0x1000 and last 0x1030 give 48 bytes, so 3 elements.
    /// </summary>
    internal static unsafe uint Size(std.bdj* _Vector)
    {
        return (uint)(((byte*)_Vector->_Mylast - (byte*)_Vector->_Myfirst) >> 4);
    }

    /// <summary>
    /// Same body as ClearVector for this vector type: release through nrz and delete, then null all
    /// three pointers.
    /// </summary>
    internal static unsafe void DestroyVector(std.bdj* _Vector)
    {
        if (_Vector->_Myfirst != null)
        {
            nrz((std._Container_base0*)_Vector);
            delete(_Vector->_Myfirst);
        }
        _Vector->_Myfirst = null;
        _Vector->_Mylast = null;
        _Vector->_Myend = null;
    }

    /// <summary>
    /// Zeroes Val, Mysize and Myres in place; the allocator argument is not read. It returns this_
    /// so the call can be chained.
    /// </summary>
    internal static unsafe std.bdu* ConstructContainer(std.bdu* this_, PointerOrderTwelve* _Al)
    {
        (((std.bdu*)this_)->Val) = 0;
        (((std.bdu*)this_)->Mysize) = 0;
        (((std.bdu*)this_)->Myres) = 0;

        return this_;
    }

    internal static unsafe void DestroyContainer(std.bdu* this_)
    {
    }

    /// <summary>
    /// Returns TRet as it is; nothing is copied from __that.
    /// </summary>
    internal static unsafe PointerOrderTwelve* AssignAllocator(PointerOrderTwelve* TRet, PointerOrderTwelve* __that)
    {
        return TRet;
    }

    /// <summary>
    /// Release-and-reset for the uint vector, matching ClearVector(std.oz*).
    /// </summary>
    internal static unsafe void DestroyVector(std.oz* _Vector)
    {
        if (_Vector->_Myfirst != null)
        {
            nrz((std._Container_base0*)_Vector);
            delete(_Vector->_Myfirst);
        }
        _Vector->_Myfirst = null;
        _Vector->_Mylast = null;
        _Vector->_Myend = null;
    }

    internal static unsafe void DestroyException(std.uu* this_)
    {
    }

    /// <summary>
    /// Passes the stored value to hyp only when it is nonzero. s-&gt;ptr is left unchanged
    /// afterward.
    /// </summary>
    internal static unsafe void ReleaseAnimationHandle(AnimationHandle* s)
    {
        if ((uint)s->ptr != 0u)
            hyp((uint)s->ptr);
    }

    /// <summary>
    /// Stores khz's 32-bit result in the first four bytes of the caller's iterator and returns that
    /// iterator.
    /// </summary>
    internal static unsafe AtaIterator* LookupEntry(AszList* map, AtaIterator* TRet, NameTable_V2.NameTableRef* _Keyval)
    {
        *(int*)TRet = khz(map, _Keyval);
        return TRet;
    }

    internal static unsafe NameTable_V2.NameTableRef* NodeKey(std.avq._Node* _Pnode)
    {
        // The key is the first member of the node's stored pair, so this is the address of that
        // member inside the node.
        return &(_Pnode->_Myval.first);
    }

    internal static unsafe std.avq._Node* GetNode(AwuIterator* it)
    {
        return it->_Ptr;
    }

    /// <summary>
    /// Builds the pair in place through kia from the key and the animation handle, then returns the
    /// same pair pointer.
    /// </summary>
    internal static unsafe AtuNodeValue* ConstructPair(AtuNodeValue* pair, NameTable_V2.NameTableRef* _Val1, AnimationHandle* _Val2)
    {
        kia((EntryStorage*)pair, _Val1, _Val2);

        return pair;
    }

    /// <summary>
    /// Release-and-reset, identical to the other vector overloads, for std.bdr.
    /// </summary>
    internal static unsafe void DestroyVector(std.bdr* _Vector)
    {
        if (_Vector->_Myfirst != null)
        {
            nrz((std._Container_base0*)_Vector);
            delete(_Vector->_Myfirst);
        }
        _Vector->_Myfirst = null;
        _Vector->_Mylast = null;
        _Vector->_Myend = null;
    }

    internal static unsafe bool HasActiveContext(RuntimeContext* setting)
    {
        // The answer depends only on the static activeContext; the setting argument is not
        // consulted.
        return activeContext != null;
    }

    internal static unsafe UintAllocator* AssignAllocator(UintAllocator* TRet, UintAllocator* __that)
    {
        return TRet;
    }

    /// <summary>
    /// The element count is not needed because delete releases the whole block.
    /// </summary>
    internal static unsafe void Deallocate(UintAllocator* this_, uint* _Ptr, uint __unnamed001)
    {
        delete(_Ptr);
    }

    internal static unsafe uint MaxSize(std.bdj* this_)
    {
        // 0xFFFFFFF elements times 16 bytes per Rect is 0xFFFFFFF0 bytes, which still fits in 32
        // bits.
        return 0xFFFFFFF;
    }

    internal static unsafe void OrphanRange(std.bdj* this_, Rect* _First, Rect* _Last)
    {
    }

    internal static unsafe void Deallocate(PointerOrderTwelve* this_, Rect* _Ptr, uint __unnamed001)
    {
        delete(_Ptr);
    }

    /// <summary>
    /// Passes the count and a 0 second argument to kiy and returns kiy's result as Rect storage.
    /// </summary>
    internal static unsafe Rect* Allocate(PointerOrderTwelve* this_, uint _Count)
    {
        return kiy(_Count, 0);
    }

    internal static unsafe std.bci* Begin(std.oz* _Vector, std.bci* _Tmp)
    {
        // The iterator stores a raw uint pointer in int_0; End uses _Mylast in the same way.
        _Tmp->int_0 = _Vector->_Myfirst;
        return _Tmp;
    }

    internal static unsafe std.bci* End(std.oz* _Vector, std.bci* _Tmp)
    {
        _Tmp->int_0 = _Vector->_Mylast;
        return _Tmp;
    }

    internal static unsafe uint Size(std.oz* _Vector)
    {
        // The shift right by 2 divides by the 4-byte uint size, so a 20-byte span gives 5
        // elements.
        return (uint)(((byte*)_Vector->_Mylast - (byte*)_Vector->_Myfirst) >> 2);
    }

    internal static unsafe void OrphanRange(std.oz* _Vector, uint* _First, uint* _Last)
    {
    }

    /// <summary>
    /// Zeroes the first three 32-bit words of the object, treating it as three 4-byte fields. The
    /// allocator is not read.
    /// </summary>
    internal static unsafe std.uu* ConstructContainer(std.uu* this_, UintAllocator* _Al)
    {
        ((int*)this_)[0] = 0;
        ((int*)this_)[1] = 0;
        ((int*)this_)[2] = 0;

        return this_;
    }

    /// <summary>
    /// Keeps only the element address; the owning vector argument is not stored.
    /// </summary>
    internal static unsafe std.bch* ConstructVectorIterator(std.bch* TRet, Rect* _Parg, std._Container_base0* _Pvector)
    {
        TRet->value = _Parg;

        return TRet;
    }

    internal static unsafe uint* Allocate(UintAllocator* _Al, uint _Count)
    {
        return kja(_Count, 0);
    }

    internal static unsafe uint MaxSize(PointerOrderTwelve* _Al)
    {
        return 0xFFFFFFF;
    }

    internal static unsafe uint MaxSize(std.oz* _Al)
    {
        // 0x3FFFFFFF elements times 4 bytes is 0xFFFFFFFC bytes, the largest 4-byte-aligned size
        // in 32 bits.
        return 0x3FFFFFFF;
    }

    internal static unsafe std.avq._Node** NilNodeAddress(AszList* _Tree)
    {
        // _Myhead is read as a run of node pointers, and this returns the address of slot 1.
        // NilAddress returns slot 2.
        return (((AszList*)_Tree)->_Myhead) + 1;
    }

    internal static unsafe std.bci* ConstructVectorIterator(std.bci* TRet, uint* _Parg, std._Container_base0* _Pvector)
    {
        TRet->int_0 = _Parg;

        return TRet;
    }

    internal static unsafe uint MaxSize(UintAllocator* _Al)
    {
        return 0x3FFFFFFF;
    }

    internal static unsafe bool GetEnumNameFromValue(EnumConverterClass* converter, FixedStringBuffer* enum_name, GUIEventDataType enum_value, FixedStringBuffer* result)
    {
        // Converts the enum to its uint value and forwards it with the converter, the enum name
        // and the result buffer to nxr. It returns nxr's success flag.
        return nxr(converter, enum_name, (uint)enum_value, result);
    }

    internal static unsafe bool GetEnumNameFromValue(EnumConverterClass* converter, FixedStringBuffer* enum_name, GUIAnimationApplicationType enum_value, FixedStringBuffer* result)
    {
        // Same forwarding as the GUIEventDataType overload, for animation application types.
        return nxr(converter, enum_name, (uint)enum_value, result);
    }

    internal static unsafe bool* Forward(bool* _Arg)
    {
        return _Arg;
    }

    internal static unsafe Rect* UninitializedCopy(std.bdj* _Vector, std.bch _First, std.bch _Last, Rect* _Ptr)
    {
        // The tag selects the non-scalar form of the copy routine.
        std._Nonscalar_ptr_iterator_tag tag = default(std._Nonscalar_ptr_iterator_tag);

        // The allocator sits at byte offset 12, right after the three 4-byte pointers _Myfirst,
        // _Mylast and _Myend. It returns knq's result as a Rect pointer.
        return knq(_First, _Last, _Ptr, (PointerOrderTwelve*)((byte*)_Vector + 12), tag);
    }

    internal static unsafe AtaIterator* Insert(AszList* this_, AtaIterator* TRet, AtvIterator _Where, AtuNodeValue* _Val)
    {
        // kmp builds a node from _Val using the list as its allocator. kjf then links that node
        // before _Where and writes the resulting position into TRet.
        kjf(this_, TRet, _Where, kmp((ListAllocator*)this_, _Val));

        return TRet;
    }

    internal static unsafe uint* UninitializedCopy(std.oz* _Vector, std.bci _First, std.bci _Last, uint* _Ptr)
    {
        std._Nonscalar_ptr_iterator_tag tag = default(std._Nonscalar_ptr_iterator_tag);

        // Same layout rule as the Rect copy: the uint allocator is at byte offset 12 of the
        // vector.
        return knt(_First, _Last, _Ptr, (UintAllocator*)((byte*)_Vector + 12), tag);
    }

    internal static unsafe NameTable_V2.NameTableRef* KeyOf(AtuNodeValue* _Val)
    {
        // The key occupies offset 0 of the pair, so a plain cast reaches it; the handle follows at
        // offset 4.
        return (NameTable_V2.NameTableRef*)_Val;
    }

    internal static unsafe AnimationHandle* Forward(AnimationHandle* _Arg)
    {
        return _Arg;
    }

    internal static unsafe void DestroyRange(Rect* _First, Rect* _Last, PointerOrderTwelve* _Al)
    {
    }

    internal static unsafe void DestroyRange(uint* _First, uint* _Last, UintAllocator* _Al)
    {
    }

    internal static unsafe std.avq._Node** NilAddress(AszList* _Tree)
    {
        // Address of slot 2 of the head, one slot beyond NilNodeAddress.
        return (((AszList*)_Tree)->_Myhead) + 2;
    }

    internal static unsafe AtvIterator* ConstructAtvIterator(AtvIterator* TRet)
    {
        TRet->_Ptr = null;
        return TRet;
    }

    internal static unsafe AtvIterator* Decrement(AtvIterator* this_)
    {
        // The iterator is reinterpreted as AwuIterator for kks. It returns the same iterator so
        // calls can be chained.
        kks((AwuIterator*)this_);
        return this_;
    }

    internal static unsafe ConstructTarget* Dereference(PointerHolder* this_)
    {
        // Yields the address of the second member of the node's stored pair.
        return &((((PointerHolder*)this_)->_Ptr)->_Myval.second);
    }

    internal static unsafe bool NotEqual(std.bck* this_, std.bck* _Right)
    {
        return this_->_Ptr != _Right->_Ptr;
    }

    internal static unsafe uint MaxSize(AszList* _Tree)
    {
        return 0x1FFFFFFF;
    }

    internal static unsafe sbyte* NodeName(std.avq._Node* _Pnode)
    {
        // Returns the byte at offset 20 of the node as the start of a signed-byte sequence.
        return (sbyte*)((byte*)_Pnode + 20);
    }

    internal static unsafe void Deallocate(std.bek* this_, std.avq._Node* _Ptr, uint __unnamed001)
    {
        delete(_Ptr);
    }

    internal static unsafe PointerHolder* Begin(std.bee* this_, PointerHolder* TRet)
    {
        TRet->_Ptr = ((std.bee*)this_)->first;
        return TRet;
    }

    internal static unsafe uint BucketCount(std.bee* this_)
    {
        // The bucket count is stored at int_24.
        return (uint)(((std.bee*)this_)->int_24);
    }

    internal static unsafe float LoadFactor(std.bee* this_)
    {
        // Element count at byte offset 8 (the value Size returns) divided by the bucket count. For
        // example, 12 elements in 8 buckets give 1.5. Zero buckets give infinity or NaN, because
        // float division does not throw.
        return (float)*(uint*)((byte*)this_ + 8) / (float)(uint)((std.bee*)this_)->int_24;
    }

    internal static unsafe float MaxLoadFactor(std.bee* this_)
    {
        return ((std.bee*)this_)->float_28;
    }

    internal static unsafe PointerHolder* BucketBegin(std.bee* this_, uint _Bucket)
    {
        // Each bucket takes 8 bytes in the array, with its begin pointer first, so bucket 3 starts
        // at byte 24.
        return (PointerHolder*)((byte*)((std.bee*)this_)->array + 8u * _Bucket);
    }

    internal static unsafe PointerHolder* BucketEnd(std.bee* this_, uint _Bucket)
    {
        // The end pointer of a bucket is the second 4-byte word of its 8-byte entry, so bucket 3's
        // end is at byte 28.
        return (PointerHolder*)((byte*)((std.bee*)this_)->array + 8u * _Bucket + 4);
    }

    internal static unsafe std.bem._Node** NodeValueAddress(std.bem._Node* _Pnode)
    {
        // The node's value is at offset 0, so the node address is reinterpreted directly.
        return (std.bem._Node**)_Pnode;
    }

    internal static unsafe std.bem._Node** NodeNextAddress(std.bem._Node* _Pnode)
    {
        return &(_Pnode->_Next);
    }

    internal static unsafe void Deallocate(NodeAllocator* this_, std.bem._Node* _Ptr, uint __unnamed001)
    {
        delete(_Ptr);
    }

    internal static unsafe uint MaxSize(std.beo* this_)
    {
        return 0x3FFFFFFF;
    }

    internal static unsafe AtaIterator* Decrement(AtaIterator* this_)
    {
        // Same kks call as the AtvIterator overload, through the same reinterpretation.
        kks((AwuIterator*)this_);
        return this_;
    }

    internal static unsafe AwuIterator* ConstructAwuIterator(AwuIterator* TRet)
    {
        TRet->_Ptr = null;
        return TRet;
    }

    internal static unsafe PointerHolder* ConstructListIterator(PointerHolder* TRet, std.bem._Node* _Pnode, std.bel* _Plist)
    {
        TRet->_Ptr = _Pnode;

        return TRet;
    }

    internal static unsafe ConstructTarget* Dereference(std.bck* this_)
    {
        // The payload starts 8 bytes into the node, the same offset NodeTarget uses.
        return (ConstructTarget*)((byte*)((std.bck*)this_)->_Ptr + 8);
    }

    internal static unsafe bool Equal(std.bck* this_, std.bck* _Right)
    {
        return this_->_Ptr == _Right->_Ptr;
    }

    internal static unsafe std.bem._Node* GetNode(std.bep* this_)
    {
        return this_->_Ptr;
    }

    internal static unsafe uint MaxSize(std.beq* this_)
    {
        return 0x1FFFFFFF;
    }

    internal static unsafe uint Size(std.bee* this_)
    {
        // Reads the element count at byte offset 8, the same field LoadFactor divides.
        return *(uint*)((byte*)this_ + 8);
    }

    internal static unsafe PointerHolder* Begin(std.bei* this_, PointerHolder* TRet)
    {
        TRet->_Ptr = ((std.bei*)this_)->int_0;
        return TRet;
    }

    internal static unsafe uint MaxSize(std.bei* this_)
    {
        return 0x38E38E3u;
    }

    internal static unsafe ConstructTarget* NodeTarget(std.bem._Node* _Pnode)
    {
        return (ConstructTarget*)((byte*)_Pnode + 8);
    }

    internal static unsafe PointerHolder* ElementAt(std.beo* this_, uint _Pos)
    {
        // Slots are 4 bytes wide, so position 5 is 20 bytes past begin. _Pos is not checked
        // against Size.
        return (PointerHolder*)((byte*)((std.beo*)this_)->begin + 4u * _Pos);
    }

    internal static unsafe void AssignFill(std.beo* this_, uint _Count, PointerHolder* _Val)
    {
        // Forwards the count and fill value to kln, which carries out the whole assignment.
        kln(this_, _Count, _Val);
    }

    internal static unsafe uint MaxSize(HandleAllocator* this_)
    {
        return 0x3FFFFFFF;
    }

    internal static unsafe std.bck* ConstructListIterator(std.bck* TRet, std.bem._Node* _Pnode, std.bel* _Plist)
    {
        TRet->_Ptr = _Pnode;

        return TRet;
    }

    internal static unsafe uint MaxSize(ConstructAllocator* this_)
    {
        return 0x38E38E3u;
    }

    internal static unsafe uint Size(std.bei* this_)
    {
        return (uint)(((std.bei*)this_)->int_4);
    }

    internal static unsafe std.bep* ConstructListIterator(std.bep* this_, std.bem._Node* _Pnode, std.bel* _Plist)
    {
        this_->_Ptr = _Pnode;

        return this_;
    }

    internal static unsafe std.bfa* Begin(std.beo* this_, std.bfa* TRet)
    {
        TRet->_Ptr = this_->begin;

        return TRet;
    }

    internal static unsafe std.bfa* End(std.beo* this_, std.bfa* TRet)
    {
        TRet->_Ptr = this_->end;

        return TRet;
    }

    internal static unsafe void Insert(std.beo* this_, std.bcl _Where, uint _Count, PointerHolder* _Val)
    {
        // The insertion, including any reallocation, is done by klv.
        klv(this_, _Where, _Count, _Val);
    }

    internal static unsafe void OrphanRange(std.beo* this_, PointerHolder* _First, PointerHolder* _Last)
    {
    }

    internal static unsafe std.bfa* ConstructVectorIterator(std.bfa* TRet, PointerHolder* _Parg, std._Container_base0* _Pvector)
    {
        TRet->_Ptr = _Parg;

        return TRet;
    }

    internal static unsafe bool NotEqual(std.bcl* this_, std.bcl* _Right)
    {
        return this_->_Ptr != _Right->_Ptr;
    }

    internal static unsafe uint Capacity(std.beo* this_)
    {
        // back marks the end of allocated storage, so this counts reserved slots. Size measures up
        // to end, the last used slot, instead.
        return (uint)(((byte*)((std.beo*)this_)->back - (byte*)((std.beo*)this_)->begin) >> 2);
    }

    internal static unsafe uint Size(std.beo* this_)
    {
        return (uint)(((byte*)((std.beo*)this_)->end - (byte*)((std.beo*)this_)->begin) >> 2);
    }

    /// <summary>
    /// Proposes a new capacity of current capacity plus half, but never less than _Count. Capacity
    /// 10 gives 15, so a request of 12 returns 15 and a request of 20 returns 20.
    /// </summary>
    internal static unsafe uint GrowSize(std.beo* this_, uint _Count)
    {
        uint _Count2;
        // Despite its name, this holds the capacity (back minus begin), not the used size.
        uint used = (uint)(((byte*)((std.beo*)this_)->back - (byte*)((std.beo*)this_)->begin) >> 2);

        uint v4 = used / 2;
        // Written as a subtraction so the check cannot overflow. Capacity 0x30000000 has half
        // 0x18000000, and 0x3FFFFFFF minus that is below the capacity, so the growth is dropped to
        // 0.
        if (1073741823u - v4 < used)
            _Count2 = 0;
        else
            _Count2 = v4 + used;

        uint v5 = _Count2;

        // When growth was dropped or is too small, the requested count itself is returned.
        if (_Count2 < _Count)
            v5 = _Count;

        return v5;
    }

    internal static unsafe PointerHolder* UninitializedFill(std.beo* this_, PointerHolder* _Ptr, uint _Count, PointerHolder* _Pval)
    {
        std._Nonscalar_ptr_iterator_tag tag = default(std._Nonscalar_ptr_iterator_tag);

        // Fills _Count slots from _Pval through koe, using the allocator at byte offset 12.
        koe(_Ptr, _Count, _Pval, (HandleAllocator*)((byte*)this_ + 12), 0, tag);

        // Returns one past the filled range, at 4 bytes per slot, so a count of 3 gives _Ptr plus
        // 12 bytes.
        return (PointerHolder*)((byte*)_Ptr + 4u * _Count);
    }

    internal static unsafe void ReleaseRange(std.beo* this_, PointerHolder* mem_start, PointerHolder* end)
    {
    }

    internal static unsafe void Deallocate(HandleAllocator* this_, PointerHolder* _Ptr, uint __unnamed001)
    {
        delete(_Ptr);
    }

    internal static unsafe PointerHolder* Allocate(HandleAllocator* this_, uint _Count)
    {
        // The count and a 0 second argument go to kni, whose result is returned as slot storage.
        return kni(_Count, 0);
    }

    internal static unsafe std.bcl* ConstructVectorIterator(std.bcl* TRet, PointerHolder* _Parg, std._Container_base0* _Pvector)
    {
        TRet->_Ptr = _Parg;

        return TRet;
    }

    internal static unsafe bool Equal(std.bcl* this_, std.bcl* _Right)
    {
        return this_->_Ptr == _Right->_Ptr;
    }

    internal static unsafe void AssignIterator(std.bcl* TRet, std.bcl* __that)
    {
    }

    internal static unsafe GUITextureDataClass* Forward(GUITextureDataClass* _Arg)
    {
        return _Arg;
    }

    internal static unsafe ConstructSource* Forward(ConstructSource* _Arg)
    {
        return _Arg;
    }

    internal static unsafe Rect* UninitializedCopyRange(std.bch _First, std.bch _Last, Rect* _Dest, PointerOrderTwelve* _Al)
    {
        std._Nonscalar_ptr_iterator_tag tag = default(std._Nonscalar_ptr_iterator_tag);

        // Same knq copy as UninitializedCopy, but the caller supplies the allocator directly
        // instead of an offset into a vector.
        return knq(_First, _Last, _Dest, _Al, tag);
    }

    internal static unsafe AtuNodeValue* Forward(AtuNodeValue* _Arg)
    {
        return _Arg;
    }

    internal static unsafe uint* UninitializedCopyRange(std.bci _First, std.bci _Last, uint* _Dest, UintAllocator* _Al)
    {
        std._Nonscalar_ptr_iterator_tag tag = default(std._Nonscalar_ptr_iterator_tag);

        // The uint counterpart, using knt with a caller-supplied allocator.
        return knt(_First, _Last, _Dest, _Al, tag);
    }

    internal static unsafe std._Nonscalar_ptr_iterator_tag PointerCategory(Rect* _First, Rect* _Last)
    {
        // Rect ranges get the non-scalar tag. This differs from uint ranges, which get the scalar
        // tag below.
        std._Nonscalar_ptr_iterator_tag _0 = default(std._Nonscalar_ptr_iterator_tag);

        return _0;
    }

    internal static unsafe void DestroyRange(Rect* _First, Rect* _Last, PointerOrderTwelve* _Al, std._Nonscalar_ptr_iterator_tag __unnamed003)
    {
    }

    internal static unsafe std._Scalar_ptr_iterator_tag PointerCategory(uint* _First, uint* _Last)
    {
        std._Scalar_ptr_iterator_tag _0 = default(std._Scalar_ptr_iterator_tag);

        return _0;
    }

    internal static unsafe void DestroyRange(uint* _First, uint* _Last, UintAllocator* _Al, std._Scalar_ptr_iterator_tag __unnamed003)
    {
    }

    internal static unsafe FixedStringBuffer* AsStringBuffer(ConstructTarget* _Val)
    {
        // Reinterprets the payload in place as a fixed string buffer; no conversion takes place.
        return (FixedStringBuffer*)_Val;
    }

    internal static unsafe AtuNodeValue* Move(AtuNodeValue* _Arg)
    {
        return _Arg;
    }

    internal static unsafe void DestroyValue(std.beq* _Alval, AtuNodeValue* _Pdest)
    {
        // Uses the same kgp teardown as ReleasePair.
        kgp((EntryStorage*)_Pdest);
    }

    internal static unsafe void DestroyValue(NodeAllocator* _Alval, std.bem._Node* _Pdest)
    {
        // List nodes are torn down through kok, the same call that Destroy and DeletingDestroy
        // make for these nodes.
        kok(_Pdest);
    }

    internal static unsafe AtaIterator* Forward(AtaIterator* _Arg)
    {
        return _Arg;
    }

    internal static unsafe void DestroyRange(PointerHolder* _First, PointerHolder* _Last, HandleAllocator* _Al)
    {
    }

    internal static unsafe PointerHolder* Forward(PointerHolder* _Val)
    {
        return _Val;
    }

    internal static unsafe PointerHolder* UninitializedCopy(std.beo* this_, PointerHolder* _First, PointerHolder* _Last, PointerHolder* _Ptr)
    {
        std._Nonscalar_ptr_iterator_tag tag = default(std._Nonscalar_ptr_iterator_tag);

        // Copies with kpg, passing the allocator at offset 12 and a 0 argument, and returns kpg's
        // result.
        return kpg(_First, _Last, _Ptr, (HandleAllocator*)((byte*)this_ + 12), 0, tag);
    }

    internal static unsafe PointerHolder* ForwardConst(PointerHolder* _Val)
    {
        return _Val;
    }

    internal static unsafe void UninitializedFill(PointerHolder* _First, uint _Count, PointerHolder* _Pval, HandleAllocator* _Al)
    {
        std._Nonscalar_ptr_iterator_tag tag = default(std._Nonscalar_ptr_iterator_tag);

        // Same koe fill as the member overload, but with an explicit allocator and no return
        // value.
        koe(_First, _Count, _Pval, _Al, 0, tag);
    }

    internal static unsafe void Destroy(std.beq* _Alty, AtuNodeValue* _Ptr)
    {
        kgp((EntryStorage*)_Ptr);
    }

    internal static unsafe void Destroy(NodeAllocator* _Alty, std.bem._Node* _Ptr)
    {
        kok(_Ptr);
    }

    internal static unsafe std.avq._Node* Allocate(std.bek* this_, uint _Count)
    {
        // Passes the count and 0 to koh and returns its result as tree node storage.
        return koh(_Count, 0);
    }

    internal static unsafe std._Nonscalar_ptr_iterator_tag PointerCategory(std.bch* _First, Rect** _Dest)
    {
        std._Nonscalar_ptr_iterator_tag _0 = default(std._Nonscalar_ptr_iterator_tag);

        return _0;
    }

    /// <summary>
    /// Builds an entry at _Pdest from the key at offset 0 of _Src and the handle at offset 4. A
    /// null destination skips construction entirely.
    /// </summary>
    internal static unsafe void ConstructEntry(std.beq* _Alval, AtuNodeValue* _Pdest, AtuNodeValue* _Src)
    {
        AtuNodeValue* v3 = _Pdest;

        try
        {
            if (_Pdest != null)
                oqt((EntryStorage*)_Pdest, (NameTable_V2.NameTableRef*)_Src, (AnimationHandle*)((byte*)_Src + 4));
        }
        catch
        {
            // On an exception from oqt, v3 (equal to _Pdest) and _Pdest are passed to delete
            // before the exception is rethrown.
            delete(v3, _Pdest);
            throw;
        }
    }

    internal static unsafe std._Nonscalar_ptr_iterator_tag PointerCategory(std.bci* _First, uint** _Dest)
    {
        // The uint-range overload with a destination pointer returns the non-scalar tag, unlike
        // PointerCategory(uint*, uint*).
        std._Nonscalar_ptr_iterator_tag _0 = default(std._Nonscalar_ptr_iterator_tag);

        return _0;
    }

    internal static unsafe void Construct(PointerOrderTwelve* _Alval, Rect* _Pdest)
    {
    }

    internal static unsafe PointerHolder* ForwardArgument(PointerHolder* _Arg)
    {
        return _Arg;
    }

    internal static unsafe AtaIterator* Move(AtaIterator* _Arg)
    {
        return _Arg;
    }

    internal static unsafe std._Nonscalar_ptr_iterator_tag PointerCategory(PointerHolder* _First, PointerHolder* _Last)
    {
        std._Nonscalar_ptr_iterator_tag _0 = default(std._Nonscalar_ptr_iterator_tag);

        return _0;
    }

    internal static unsafe void DestroyRange(PointerHolder* _First, PointerHolder* _Last, HandleAllocator* _Al, std._Nonscalar_ptr_iterator_tag __unnamed003)
    {
    }

    internal static unsafe PointerHolder* UninitializedCopy(PointerHolder* _First, PointerHolder* _Last, PointerHolder* _Dest, HandleAllocator* _Al)
    {
        std._Nonscalar_ptr_iterator_tag tag = default(std._Nonscalar_ptr_iterator_tag);

        // Copies through kpg with the given allocator and a 0 argument.
        return kpg(_First, _Last, _Dest, _Al, 0, tag);
    }

    internal static unsafe PointerHolder* ForwardSource(PointerHolder* _Src)
    {
        return _Src;
    }

    internal static unsafe PointerHolder* EmptyHolder(PointerHolder* _Dest)
    {
        return null;
    }

    internal static unsafe void Destroy(AtuNodeValue* _Ptr)
    {
        kgp((EntryStorage*)_Ptr);
    }

    internal static unsafe void Destroy(std.bem._Node* _Ptr)
    {
        kok(_Ptr);
    }

    /// <summary>
    /// Always tears down the contents through kgp. Bit 0 of _Flags additionally frees the memory,
    /// so flags 1 or 3 free it and 0 or 2 do not. The pointer is returned either way, including
    /// after it has been freed.
    /// </summary>
    internal static unsafe void* DeletingDestroy(AtuNodeValue* _Ptr, uint _Flags)
    {
        kgp((EntryStorage*)_Ptr);
        if ((_Flags & 1u) != 0u)
            delete(_Ptr);

        return _Ptr;
    }

    internal static unsafe void* DeletingDestroy(std.bem._Node* _Ptr, uint _Flags)
    {
        // Same flag rule as the AtuNodeValue overload, using kok for node teardown.
        kok(_Ptr);
        if ((_Flags & 1u) != 0u)
            delete(_Ptr);

        return _Ptr;
    }

    internal static unsafe void Destroy(PointerOrderTwelve* _Alty, Rect* _Ptr)
    {
    }

    /// <summary>
    /// Same as ConstructEntry: builds from the key at offset 0 and the handle at offset 4, skips a
    /// null destination, and passes the destination to delete before rethrowing.
    /// </summary>
    internal static unsafe void Construct(std.beq* _Alval, AtuNodeValue* _Ptr, AtuNodeValue* _Val)
    {
        AtuNodeValue* v3 = _Ptr;

        try
        {
            if (_Ptr != null)
                oqt((EntryStorage*)_Ptr, (NameTable_V2.NameTableRef*)_Val, (AnimationHandle*)((byte*)_Val + 4));
        }
        catch
        {
            delete(v3, _Ptr);
            throw;
        }
    }

    internal static unsafe Rect* Unwrapped(std.bch* _Iter)
    {
        // Exposes the raw Rect pointer held inside the iterator.
        return (((std.bch*)_Iter)->value);
    }

    internal static unsafe std.bch* Increment(std.bch* _Iter)
    {
        // Advances by 16 bytes, one Rect, which matches the shift by 4 in Size.
        _Iter->value = (Rect*)((byte*)_Iter->value + 16);
        return _Iter;
    }

    internal static unsafe bool NotEqual(std.bch* this_, std.bch* _Right)
    {
        return this_->value != _Right->value;
    }

    internal static unsafe uint* Unwrapped(std.bci* _Iter)
    {
        return (_Iter->int_0);
    }

    internal static unsafe std.bci* Increment(std.bci* _Iter)
    {
        // Advances by 4 bytes, one uint, which matches the shift by 2 in Size.
        _Iter->int_0 = (uint*)((byte*)_Iter->int_0 + 4);
        return _Iter;
    }

    internal static unsafe bool NotEqual(std.bci* this_, std.bci* _Right)
    {
        return this_->int_0 != _Right->int_0;
    }

    internal static unsafe bool Equal(std.bch* this_, std.bch* _Right)
    {
        return this_->value == _Right->value;
    }

    internal static unsafe bool Equal(std.bci* this_, std.bci* _Right)
    {
        return this_->int_0 == _Right->int_0;
    }

    internal static unsafe void AssignIterator(std.bch* TRet, std.bch* __that)
    {
    }

    internal static unsafe void AssignIterator(std.bci* TRet, std.bci* __that)
    {
    }

    /// <summary>
    /// Copies a Rect as four floats at offsets 0, 4, 8 and 12, the 16 bytes that Increment steps
    /// over. A null destination copies nothing.
    /// </summary>
    internal static unsafe void Construct(PointerOrderTwelve* _Alval, Rect* _Pdest, Rect* _Src)
    {
        float* v3 = (float*)_Pdest;

        try
        {
            if (_Pdest != null)
            {
                *(float*)_Pdest = *(float*)_Src;
                *((float*)((byte*)_Pdest + 4)) = *((float*)((byte*)_Src + 4));
                *((float*)((byte*)_Pdest + 8)) = *((float*)((byte*)_Src + 8));
                *((float*)((byte*)_Pdest + 12)) = *((float*)((byte*)_Src + 12));
            }
        }
        catch
        {
            // On an exception, the destination is passed to delete and the exception is rethrown.
            delete(v3, (float*)_Pdest);
            throw;
        }
    }

    internal static unsafe GUITextureDataClass* ForwardConst(GUITextureDataClass* _Dest)
    {
        return _Dest;
    }

    /// <summary>
    /// Copies a single uint into place, skipping a null destination. The catch mirrors the Rect
    /// overload.
    /// </summary>
    internal static unsafe void Construct(UintAllocator* _Alval, uint* _Pdest, uint* _Src)
    {
        uint* v3 = _Pdest;

        try
        {
            if (_Pdest != null)
                *_Pdest = *_Src;
        }
        catch
        {
            delete(v3, _Pdest);
            throw;
        }
    }

    internal static unsafe void Construct(UintAllocator* _Alval, uint* _Pdest)
    {
    }

    internal static unsafe PointerHolder* ForwardValue(PointerHolder* _Arg)
    {
        return _Arg;
    }

    internal static unsafe void Construct(HandleAllocator* _Alval, PointerHolder* _Pdest)
    {
    }
}
