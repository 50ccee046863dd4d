/*
 * Works directly on native memory through fixed byte offsets. Getters read flags, counts and
 * 32-bit pointer fields out of parameter, particle buffer, spawner and renderable blocks, and
 * setters write shape-parameter fields back. The vector helpers treat a block of three 32-bit
 * words, with begin at offset 0 and end at offset 4, as an array of 4-byte handles: iterators are
 * bare addresses advanced by 4, ranges run from begin up to end, and each nonzero handle goes to
 * egv before the storage is freed. Assign helpers copy structs field by field at known offsets,
 * and Release helpers run a destroy step, then free the block only when bit 0 of their flags is
 * set. Lazily created instances are kept in the statics eei and eeh, and a few math and path
 * wrappers forward to Math or _splitpath_s.
 */
using System;

internal partial class Module1
{
    /// <summary>
    /// Copies *_Src into *_Pdest through AssignPoint2D. A null destination skips the copy without
    /// error. The flag is set only after the copy returns, so if the copy throws, the finally block
    /// passes the destination and its untyped copy to Module1.delete before the exception
    /// continues.
    /// </summary>
    internal static unsafe void ConstructPointCopy(Standard.OpaqueType12* _Alval, Standard.Point2D* _Pdest, Standard.Point2D* _Src)
    {
        Standard.Point2D* ptr = _Pdest;
        void* srcKeep = _Pdest;
        bool OwnPtrFlag_v = false;
        try
        {
            if (_Pdest != null)
            {
                AssignPoint2D(_Pdest, _Src);
            }
            OwnPtrFlag_v = true;
        }
        finally
        {
            if (!OwnPtrFlag_v)
            {
                Module1.delete(ptr, srcKeep);
            }
        }
    }

    /// <summary>
    /// Follows the same steps as ConstructPointCopy: it skips a null _Ptr, copies _Val into it, and
    /// hands _Ptr to Module1.delete only when the copy throws before the flag is set.
    /// </summary>
    internal static unsafe void ConstructPointCopyChecked(Standard.OpaqueType12* a, Standard.Point2D* _Ptr, Standard.Point2D* _Val)
    {
        Standard.Point2D* ptr = _Ptr;
        void* srcKeep = _Ptr;
        bool OwnPtrFlag_v = false;
        try
        {
            if (_Ptr != null)
            {
                AssignPoint2D(_Ptr, _Val);
            }
            OwnPtrFlag_v = true;
        }
        finally
        {
            if (!OwnPtrFlag_v)
            {
                Module1.delete(ptr, srcKeep);
            }
        }
    }

    /// <summary>
    /// Returns the argument unchanged; no copy is made, so the caller gets the very same address
    /// back.
    /// </summary>
    internal static unsafe Standard.Point2D* PassThroughPoint(Standard.Point2D* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Assigns *_Val to *_Ptr when _Ptr is not null, using the same throw-then-delete guard as the
    /// two construct helpers above.
    /// </summary>
    internal static unsafe void AssignPointChecked(Standard.Point2D* _Ptr, Standard.Point2D* _Val)
    {
        Standard.Point2D* ptr = _Ptr;
        void* srcKeep = _Ptr;
        bool OwnPtrFlag_v = false;
        try
        {
            if (_Ptr != null)
            {
                AssignPoint2D(_Ptr, _Val);
            }
            OwnPtrFlag_v = true;
        }
        finally
        {
            if (!OwnPtrFlag_v)
            {
                Module1.delete(ptr, srcKeep);
            }
        }
    }

    /// <summary>
    /// Copies two 8-byte doubles, at offset 0 and offset 8, and returns the destination. Each
    /// address sum sits in a checked context, so an overflowing pointer sum throws
    /// OverflowException rather than wrapping.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe Standard.DoublePair* AssignDoublePair(Standard.DoublePair* a, Standard.DoublePair* _Right)
    {
        *(double*)a = *(double*)_Right;
        *(double*)(checked(unchecked((nint)a) + 8)) = *(double*)(checked(unchecked((nint)_Right) + 8));
        return a;
    }

    /// <summary>
    /// Copies the static cys into the static cyo; nothing else is touched.
    /// </summary>
    internal static void InitializeCyoState()
    {
        cyo = cys;
    }

    /// <summary>
    /// Registers the function fvh through Module1._atexit_m. Calling this more than once registers
    /// the handler again each time.
    /// </summary>
    internal static unsafe void RegisterExitHandler()
    {
        Module1._atexit_m((delegate*<void>)(&fvh));
    }

    /// <summary>
    /// Reads the 32-bit integer stored at offset 20 of the parameter block.
    /// </summary>
    internal static unsafe int GetParameterId(ParameterClass* a)
    {
        return *(int*)(checked(unchecked((nint)a) + 20));
    }

    /// <summary>
    /// Returns the address of the parameter list embedded at offset 8 of the plugin. It does not
    /// read a pointer stored there, so the result lives exactly as long as the plugin block.
    /// </summary>
    internal static unsafe ParameterListClass* GetParameterList(alPGPPlugin* a)
    {
        return (ParameterListClass*)(checked(unchecked((nint)a) + 8));
    }

    /// <summary>
    /// Tests bit 3 of the byte at offset 581. For example, a byte of 0x0C masked with 8 gives 8,
    /// and shifting right by 3 gives 1, so the result is true; a byte of 0x04 gives 0, so the
    /// result is false.
    /// </summary>
    internal static unsafe bool IsRenderableVisible(alPGPRenderable* a)
    {
        return (((int)(*(sbyte*)(checked(unchecked((nint)a) + 581)) & 8) >>> 3) != 0);
    }

    /// <summary>
    /// Any nonzero byte at offset 57 counts as active.
    /// </summary>
    internal static unsafe bool IsBufferActive(alPGParticleBuffer* a)
    {
        return (*(byte*)(checked(unchecked((nint)a) + 57)) != 0);
    }

    /// <summary>
    /// The plugin pointer is stored as a 32-bit integer at offset 112 and is cast back to an
    /// address. The transformer, stomper and visualizer pointers follow it at 116, 120 and 124.
    /// </summary>
    internal static unsafe alPGPBufferPlugin* GetBufferPlugin(alPGParticleBuffer* a)
    {
        return (alPGPBufferPlugin*)(*(int*)(checked(unchecked((nint)a) + 112)));
    }

    internal static unsafe alPGPStomper* GetStomper(alPGParticleBuffer* a)
    {
        return (alPGPStomper*)(*(int*)(checked(unchecked((nint)a) + 120)));
    }

    internal static unsafe alPGPVisualizer* GetVisualizer(alPGParticleBuffer* a)
    {
        return (alPGPVisualizer*)(*(int*)(checked(unchecked((nint)a) + 124)));
    }

    internal static unsafe alPGPTransformer* GetTransformer(alPGParticleBuffer* a)
    {
        return (alPGPTransformer*)(*(int*)(checked(unchecked((nint)a) + 116)));
    }

    /// <summary>
    /// The element range starts at offset 128 with a begin word, and the end word sits 4 bytes
    /// later. The count is (end - begin) &gt;&gt; 2, because each element is 4 bytes wide. For
    /// example, begin 0x2000 and end 0x2010 give 16 &gt;&gt; 2 = 4 particles. An empty range, where
    /// begin equals end, gives 0.
    /// </summary>
    internal static unsafe int GetBufferParticleCount(alPGParticleBuffer* a)
    {
        return (*(int*)(checked(unchecked((nint)a) + 128 + 4)) - *(int*)(checked(unchecked((nint)a) + 128))) >> 2;
    }

    /// <summary>
    /// Reads the 32-bit pointer field at offset 20 of the spawner.
    /// </summary>
    internal static unsafe alPGPSpawnerPlugin* GetSpawnerPlugin(alPGParticleSpawner* a)
    {
        return (alPGPSpawnerPlugin*)(*(int*)(checked(unchecked((nint)a) + 20)));
    }

    /// <summary>
    /// Any nonzero byte at offset 66 means the spawner is enabled.
    /// </summary>
    internal static unsafe bool IsSpawnerEnabled(alPGParticleSpawner* a)
    {
        return (*(byte*)(checked(unchecked((nint)a) + 66)) != 0);
    }

    /// <summary>
    /// Always runs DestroyParameterList first. Only when bit 0 of _Flags is set is the block itself
    /// freed: _Flags 1 frees it, while _Flags 0 leaves the memory owned by the caller. The same
    /// address is returned either way, and after a free it must not be dereferenced.
    /// </summary>
    internal static unsafe void* ReleaseParameterList(ParameterListClass* a, uint _Flags)
    {
        DestroyParameterList(a);
        if ((_Flags & 1) != 0U)
        {
            Module1.delete(a);
        }
        return a;
    }

    /// <summary>
    /// Treats both lists as object vectors and lets fwd perform the assignment, then returns the
    /// destination.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe ParameterListClass* AssignParameterList(ParameterListClass* a, ParameterListClass* _Right)
    {
        fwd((Standard.ObjectVector*)a, (Standard.ObjectVector*)_Right);
        return a;
    }

    /// <summary>
    /// Frees all storage of the vector through DeallocateVector, which also leaves it empty with
    /// all three words zeroed.
    /// </summary>
    internal static unsafe void DestroyVector(Standard.ObjectVector* a)
    {
        DeallocateVector(a);
    }

    /// <summary>
    /// Each of these Read helpers loads the 32-bit value stored at the start of the reference and
    /// returns it as the matching plugin pointer type.
    /// </summary>
    internal static unsafe alPGPBufferPlugin* ReadBufferPluginRef(BufferPluginRef* a)
    {
        return (alPGPBufferPlugin*)(*(int*)a);
    }

    internal static unsafe alPGPTransformer* ReadTransformerRef(TransformerRef* a)
    {
        return (alPGPTransformer*)(*(int*)a);
    }

    internal static unsafe alPGPStomper* ReadStomperRef(StomperRef* a)
    {
        return (alPGPStomper*)(*(int*)a);
    }

    internal static unsafe alPGPVisualizer* ReadVisualizerRef(VisualizerRef* a)
    {
        return (alPGPVisualizer*)(*(int*)a);
    }

    /// <summary>
    /// Computes (end - begin) &gt;&gt; 2 from the words at offsets 4 and 0. For example, begin
    /// 0x3000 and end 0x300C give 12 &gt;&gt; 2 = 3 elements.
    /// </summary>
    internal static unsafe uint GetIntVectorSize(Standard.IntVector* a)
    {
        return (uint)((*(int*)(checked(unchecked((nint)a) + 4)) - *(int*)a) >> 2);
    }

    /// <summary>
    /// The result is begin + _Pos * 4. For example, begin 0x3000 and _Pos 2 give 0x3008. No range
    /// check is made, so _Pos must be below GetIntVectorSize for the result to point at an element.
    /// </summary>
    internal static unsafe ModifierRef* GetIntVectorElementPtr(Standard.IntVector* a, uint _Pos)
    {
        return (ModifierRef*)(unchecked((nint)(_Pos * 4u)) + *(int*)a);
    }

    internal static unsafe alPGPModifier* ReadModifierRef(ModifierRef* a)
    {
        return (alPGPModifier*)(*(int*)a);
    }

    internal static unsafe alPGPSpawnerPlugin* ReadSpawnerPluginRef(SpawnerPluginRef* a)
    {
        return (alPGPSpawnerPlugin*)(*(int*)a);
    }

    /// <summary>
    /// Copies nothing and returns the destination unchanged.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe OpaqueType44* AssignValueRef(OpaqueType44* a, OpaqueType44* _Right)
    {
        return a;
    }

    /// <summary>
    /// Passes the container, viewed as its node base, to eso.
    /// </summary>
    internal static unsafe void DestroyListContainer(Standard.ListContainer* a)
    {
        eso((Standard.ListNodeBase*)a);
    }

    /// <summary>
    /// An iterator is just the element address; this stores the vector's begin word in it.
    /// </summary>
    internal static unsafe Standard.VectorIterator* GetVectorBeginIterator(Standard.ObjectVector* a, Standard.VectorIterator* _Pdest)
    {
        *(int*)_Pdest = *(int*)a;
        return _Pdest;
    }

    /// <summary>
    /// Stores the end word, at offset 4, in the iterator. That address is one past the last handle.
    /// </summary>
    internal static unsafe Standard.VectorIterator* GetVectorEndIterator(Standard.ObjectVector* _Pvector, Standard.VectorIterator* _Pdest)
    {
        *(int*)_Pdest = *(int*)(checked(unchecked((nint)_Pvector) + 4));
        return _Pdest;
    }

    /// <summary>
    /// Element count is (end - begin) &gt;&gt; 2, the same formula used by GetIntVectorSize.
    /// </summary>
    internal static unsafe uint GetVectorSize(Standard.ObjectVector* _Pvector)
    {
        return (uint)((*(int*)(checked(unchecked((nint)_Pvector) + 4)) - *(int*)_Pvector) >> 2);
    }

    /// <summary>
    /// A zero begin word means no storage has been allocated, so the release steps are skipped, but
    /// the three words are still zeroed afterwards. Calling it twice is therefore harmless: the
    /// second call finds begin at 0.
    /// </summary>
    internal static unsafe void DeallocateVector(Standard.ObjectVector* a)
    {
        if (*(int*)a != 0)
        {
            // The container base is released first, and only then are the handles walked and the
            // buffer freed.
            ReleaseContainerBase((Standard._Container_base0*)a);
            Handle* _First;
            Handle* _Last;
            _Last = (Handle*)(*(int*)(checked(unchecked((nint)a) + 4)));
            _First = (Handle*)(*(int*)a);
            // For example, begin 0x1000 and end 0x100C visit the slots at 0x1000, 0x1004 and
            // 0x1008. Each nonzero value goes to egv, and zero slots are skipped.
            if (_First != _Last)
            {
                do
                {
                    uint _Value = (uint)(*(int*)_First);
                    if (_Value != 0)
                    {
                        egv(_Value);
                    }
                    _First = (Handle*)(checked(unchecked((nint)_First) + 4));
                }
                while (_First != _Last);
            }
            // The buffer is freed only after every handle in it has been processed, because the
            // loop reads those slots.
            Module1.delete((void*)(*(int*)a));
        }
        *(int*)a = 0;
        *(int*)(checked(unchecked((nint)a) + 4)) = 0;
        *(int*)(checked(unchecked((nint)a) + 8)) = 0;
    }

    /// <summary>
    /// Starts the storage empty by zeroing all three words; the allocator argument is not read.
    /// </summary>
    internal static unsafe Standard.VectorStorage* InitVectorStorage(Standard.VectorStorage* _Pdest, Standard.VectorAllocator* _Al)
    {
        *(int*)_Pdest = 0;
        *(int*)(checked(unchecked((nint)_Pdest) + 4)) = 0;
        *(int*)(checked(unchecked((nint)_Pdest) + 8)) = 0;
        return _Pdest;
    }

    /// <summary>
    /// Does nothing; the storage holds nothing that needs releasing here.
    /// </summary>
    internal static unsafe void DisposeEmptyStorage(Standard.VectorStorage* a)
    {
    }

    /// <summary>
    /// Copies nothing and returns the destination as it is.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe Standard.VectorAllocator* AssignAllocator(Standard.VectorAllocator* a, Standard.VectorAllocator* _Right)
    {
        return a;
    }

    internal static unsafe void NoOpAllocatorBase(Standard.AllocatorBase* a)
    {
    }

    /// <summary>
    /// Returns 2^30 - 1 whatever the vector holds. That makes the byte size of a full array of
    /// 4-byte handles, 4 × 1073741823 = 4294967292, still fit in 32 bits.
    /// </summary>
    internal static unsafe uint GetVectorMaxSize(Standard.ObjectVector* a)
    {
        return 1073741823u;
    }

    /// <summary>
    /// Visits [_First, _Last) in 4-byte steps and passes each nonzero handle value to egv. An empty
    /// range, where _First equals _Last, does nothing. The memory itself is not freed here.
    /// </summary>
    internal static unsafe void DestroyHandleRange(Standard.ObjectVector* a, Handle* _First, Handle* _Last)
    {
        Handle* _Chkit = _First;
        if (_Chkit != _Last)
        {
            do
            {
                uint _Value = (uint)(*(int*)_Chkit);
                if (_Value != 0)
                {
                    egv(_Value);
                }
                _Chkit = (Handle*)(checked(unchecked((nint)_Chkit) + 4));
            }
            while (_Chkit != _Last);
        }
    }

    /// <summary>
    /// The count argument is ignored; the block is simply handed to Module1.delete.
    /// </summary>
    internal static unsafe void DeallocateHandles(Standard.VectorAllocator* a, Handle* _Ptr, uint __unnamed001)
    {
        Module1.delete(_Ptr);
    }

    /// <summary>
    /// Gets room for _Count handles from fxp, always passing 0 as the second argument.
    /// </summary>
    internal static unsafe Handle* AllocateHandles(Standard.VectorAllocator* a, uint _Count)
    {
        return fxp(_Count, 0);
    }

    /// <summary>
    /// Stores the raw handle address as the iterator; the vector argument is not read.
    /// </summary>
    internal static unsafe Standard.VectorIterator* InitIteratorFromPointer(Standard.VectorIterator* _Pdest, Handle* _Parg, Standard._Container_base0* _Pvector)
    {
        *(int*)_Pdest = (int)_Parg;
        return _Pdest;
    }

    /// <summary>
    /// Gives the same 2^30 - 1 bound as GetVectorMaxSize, so the two limits agree.
    /// </summary>
    internal static unsafe uint GetAllocatorMaxSize(Standard.VectorAllocator* a)
    {
        return 1073741823u;
    }

    /// <summary>
    /// The vector's allocator is taken from offset 12 inside the vector block, and fys receives it
    /// together with the range, the destination and a default iterator tag.
    /// </summary>
    internal static unsafe Handle* CopyRangeToPointer(Standard.ObjectVector* a, Standard.VectorIterator _First, Standard.VectorIterator _Last, Handle* _Ptr)
    {
        Standard._Nonscalar_ptr_iterator_tag T = default(Standard._Nonscalar_ptr_iterator_tag);
        return fys(_First, _Last, _Ptr, (Standard.VectorAllocator*)(checked(unchecked((nint)a) + 12)), T);
    }

    /// <summary>
    /// Walks the range the same way as DestroyHandleRange; the allocator argument is not read.
    /// </summary>
    internal static unsafe void DestroyHandleRangeWithAllocator(Handle* _First, Handle* _Last, Standard.VectorAllocator* _Al)
    {
        Handle* _Chkit = _First;
        if (_Chkit != _Last)
        {
            do
            {
                uint _Value = (uint)(*(int*)_Chkit);
                if (_Value != 0)
                {
                    egv(_Value);
                }
                _Chkit = (Handle*)(checked(unchecked((nint)_Chkit) + 4));
            }
            while (_Chkit != _Last);
        }
    }

    /// <summary>
    /// Copies six floats at offsets 0 to 20, two integers at 24 and 28, and the single byte at 32.
    /// Anything after offset 32 is not written.
    /// </summary>
    internal static unsafe RoadControlPoint* AssignRoadControlPoint(RoadControlPoint* a, RoadControlPoint* _Right)
    {
        *(float*)a = *(float*)_Right;
        *(float*)(checked(unchecked((nint)a) + 4)) = *(float*)(checked(unchecked((nint)_Right) + 4));
        *(float*)(checked(unchecked((nint)a) + 8)) = *(float*)(checked(unchecked((nint)_Right) + 8));
        *(float*)(checked(unchecked((nint)a) + 12)) = *(float*)(checked(unchecked((nint)_Right) + 12));
        *(float*)(checked(unchecked((nint)a) + 16)) = *(float*)(checked(unchecked((nint)_Right) + 16));
        *(float*)(checked(unchecked((nint)a) + 20)) = *(float*)(checked(unchecked((nint)_Right) + 20));
        *(int*)(checked(unchecked((nint)a) + 24)) = *(int*)(checked(unchecked((nint)_Right) + 24));
        *(int*)(checked(unchecked((nint)a) + 28)) = *(int*)(checked(unchecked((nint)_Right) + 28));
        *(byte*)(checked(unchecked((nint)a) + 32)) = *(byte*)(checked(unchecked((nint)_Right) + 32));
        return a;
    }

    internal static unsafe void NoOpPairBase(Standard.PairBase* a)
    {
    }

    /// <summary>
    /// Same copy as CopyRangeToPointer, but the allocator is passed in directly instead of being
    /// read from offset 12 of a vector.
    /// </summary>
    internal static unsafe Handle* CopyRangeWithAllocator(Standard.VectorIterator _First, Standard.VectorIterator _Last, Handle* _Dest, Standard.VectorAllocator* _Al)
    {
        Standard._Nonscalar_ptr_iterator_tag T = default(Standard._Nonscalar_ptr_iterator_tag);
        return fys(_First, _Last, _Dest, _Al, T);
    }

    /// <summary>
    /// Returns a default tag value; neither pointer is read.
    /// </summary>
    internal static unsafe Standard._Nonscalar_ptr_iterator_tag MakeNonScalarIteratorTag(Handle* a, Handle* b)
    {
        return default(Standard._Nonscalar_ptr_iterator_tag);
    }

    /// <summary>
    /// Releases every nonzero handle in [_First, _Last) through egv. The _First parameter itself
    /// serves as the cursor.
    /// </summary>
    internal static unsafe void DestroyHandleRangeTagged(Handle* _First, Handle* _Last, Standard.VectorAllocator* _Al, Standard._Nonscalar_ptr_iterator_tag __unnamed003)
    {
        if (_First != _Last)
        {
            do
            {
                uint _Value = (uint)(*(int*)_First);
                if (_Value != 0)
                {
                    egv(_Value);
                }
                _First = (Handle*)(checked(unchecked((nint)_First) + 4));
            }
            while (_First != _Last);
        }
    }

    /// <summary>
    /// Copies the full 80-byte layout in order: three integers, then floats from offset 12 through
    /// 72, and a final integer at 76.
    /// </summary>
    internal static unsafe RoadHookPoint* AssignRoadHookPoint(RoadHookPoint* a, RoadHookPoint* _Right)
    {
        *(int*)a = *(int*)_Right;
        *(int*)(checked(unchecked((nint)a) + 4)) = *(int*)(checked(unchecked((nint)_Right) + 4));
        *(int*)(checked(unchecked((nint)a) + 8)) = *(int*)(checked(unchecked((nint)_Right) + 8));
        *(float*)(checked(unchecked((nint)a) + 12)) = *(float*)(checked(unchecked((nint)_Right) + 12));
        *(float*)(checked(unchecked((nint)a) + 12 + 4)) = *(float*)(checked(unchecked((nint)_Right) + 12 + 4));
        *(float*)(checked(unchecked((nint)a) + 12 + 8)) = *(float*)(checked(unchecked((nint)_Right) + 12 + 8));
        *(float*)(checked(unchecked((nint)a) + 24)) = *(float*)(checked(unchecked((nint)_Right) + 24));
        *(float*)(checked(unchecked((nint)a) + 24 + 4)) = *(float*)(checked(unchecked((nint)_Right) + 24 + 4));
        *(float*)(checked(unchecked((nint)a) + 24 + 8)) = *(float*)(checked(unchecked((nint)_Right) + 24 + 8));
        *(float*)(checked(unchecked((nint)a) + 36)) = *(float*)(checked(unchecked((nint)_Right) + 36));
        *(float*)(checked(unchecked((nint)a) + 40)) = *(float*)(checked(unchecked((nint)_Right) + 40));
        *(float*)(checked(unchecked((nint)a) + 44)) = *(float*)(checked(unchecked((nint)_Right) + 44));
        *(float*)(checked(unchecked((nint)a) + 48)) = *(float*)(checked(unchecked((nint)_Right) + 48));
        *(float*)(checked(unchecked((nint)a) + 48 + 4)) = *(float*)(checked(unchecked((nint)_Right) + 48 + 4));
        *(float*)(checked(unchecked((nint)a) + 48 + 8)) = *(float*)(checked(unchecked((nint)_Right) + 48 + 8));
        *(float*)(checked(unchecked((nint)a) + 60)) = *(float*)(checked(unchecked((nint)_Right) + 60));
        *(float*)(checked(unchecked((nint)a) + 64)) = *(float*)(checked(unchecked((nint)_Right) + 64));
        *(float*)(checked(unchecked((nint)a) + 68)) = *(float*)(checked(unchecked((nint)_Right) + 68));
        *(float*)(checked(unchecked((nint)a) + 72)) = *(float*)(checked(unchecked((nint)_Right) + 72));
        *(int*)(checked(unchecked((nint)a) + 76)) = *(int*)(checked(unchecked((nint)_Right) + 76));
        return a;
    }

    /// <summary>
    /// Zeroes the eight floats from offset 24 through 55. The first 24 bytes, and anything after
    /// offset 55, keep their values.
    /// </summary>
    internal static unsafe alFatVertex* ResetFatVertexTail(alFatVertex* a)
    {
        *(float*)(checked(unchecked((nint)a) + 24)) = 0f;
        *(float*)(checked(unchecked((nint)a) + 24 + 4)) = 0f;
        *(float*)(checked(unchecked((nint)a) + 24 + 8)) = 0f;
        *(float*)(checked(unchecked((nint)a) + 24 + 12)) = 0f;
        *(float*)(checked(unchecked((nint)a) + 24 + 16)) = 0f;
        *(float*)(checked(unchecked((nint)a) + 24 + 20)) = 0f;
        *(float*)(checked(unchecked((nint)a) + 24 + 24)) = 0f;
        *(float*)(checked(unchecked((nint)a) + 24 + 28)) = 0f;
        return a;
    }

    /// <summary>
    /// Copies bytes 0 through 143 one field at a time. Offsets 112 to 127 are copied as four
    /// integers, and the rest as floats.
    /// </summary>
    internal static unsafe alFatVertex* AssignFatVertex(alFatVertex* _Pdest, alFatVertex* _Right)
    {
        *(float*)_Pdest = *(float*)_Right;
        *(float*)(checked(unchecked((nint)_Pdest) + 4)) = *(float*)(checked(unchecked((nint)_Right) + 4));
        *(float*)(checked(unchecked((nint)_Pdest) + 8)) = *(float*)(checked(unchecked((nint)_Right) + 8));
        *(float*)(checked(unchecked((nint)_Pdest) + 12)) = *(float*)(checked(unchecked((nint)_Right) + 12));
        *(float*)(checked(unchecked((nint)_Pdest) + 12 + 4)) = *(float*)(checked(unchecked((nint)_Right) + 12 + 4));
        *(float*)(checked(unchecked((nint)_Pdest) + 12 + 8)) = *(float*)(checked(unchecked((nint)_Right) + 12 + 8));
        *(float*)(checked(unchecked((nint)_Pdest) + 24)) = *(float*)(checked(unchecked((nint)_Right) + 24));
        *(float*)(checked(unchecked((nint)_Pdest) + 24 + 4)) = *(float*)(checked(unchecked((nint)_Right) + 24 + 4));
        *(float*)(checked(unchecked((nint)_Pdest) + 32)) = *(float*)(checked(unchecked((nint)_Right) + 32));
        *(float*)(checked(unchecked((nint)_Pdest) + 32 + 4)) = *(float*)(checked(unchecked((nint)_Right) + 32 + 4));
        *(float*)(checked(unchecked((nint)_Pdest) + 40)) = *(float*)(checked(unchecked((nint)_Right) + 40));
        *(float*)(checked(unchecked((nint)_Pdest) + 40 + 4)) = *(float*)(checked(unchecked((nint)_Right) + 40 + 4));
        *(float*)(checked(unchecked((nint)_Pdest) + 48)) = *(float*)(checked(unchecked((nint)_Right) + 48));
        *(float*)(checked(unchecked((nint)_Pdest) + 48 + 4)) = *(float*)(checked(unchecked((nint)_Right) + 48 + 4));
        *(float*)(checked(unchecked((nint)_Pdest) + 56)) = *(float*)(checked(unchecked((nint)_Right) + 56));
        *(float*)(checked(unchecked((nint)_Pdest) + 56 + 4)) = *(float*)(checked(unchecked((nint)_Right) + 56 + 4));
        *(float*)(checked(unchecked((nint)_Pdest) + 56 + 8)) = *(float*)(checked(unchecked((nint)_Right) + 56 + 8));
        *(float*)(checked(unchecked((nint)_Pdest) + 68)) = *(float*)(checked(unchecked((nint)_Right) + 68));
        *(float*)(checked(unchecked((nint)_Pdest) + 68 + 4)) = *(float*)(checked(unchecked((nint)_Right) + 68 + 4));
        *(float*)(checked(unchecked((nint)_Pdest) + 68 + 8)) = *(float*)(checked(unchecked((nint)_Right) + 68 + 8));
        *(float*)(checked(unchecked((nint)_Pdest) + 80)) = *(float*)(checked(unchecked((nint)_Right) + 80));
        *(float*)(checked(unchecked((nint)_Pdest) + 80 + 4)) = *(float*)(checked(unchecked((nint)_Right) + 80 + 4));
        *(float*)(checked(unchecked((nint)_Pdest) + 80 + 8)) = *(float*)(checked(unchecked((nint)_Right) + 80 + 8));
        *(float*)(checked(unchecked((nint)_Pdest) + 80 + 12)) = *(float*)(checked(unchecked((nint)_Right) + 80 + 12));
        *(float*)(checked(unchecked((nint)_Pdest) + 96)) = *(float*)(checked(unchecked((nint)_Right) + 96));
        *(float*)(checked(unchecked((nint)_Pdest) + 96 + 4)) = *(float*)(checked(unchecked((nint)_Right) + 96 + 4));
        *(float*)(checked(unchecked((nint)_Pdest) + 96 + 8)) = *(float*)(checked(unchecked((nint)_Right) + 96 + 8));
        *(float*)(checked(unchecked((nint)_Pdest) + 96 + 12)) = *(float*)(checked(unchecked((nint)_Right) + 96 + 12));
        *(int*)(checked(unchecked((nint)_Pdest) + 112)) = *(int*)(checked(unchecked((nint)_Right) + 112));
        *(int*)(checked(unchecked((nint)_Pdest) + 112 + 4)) = *(int*)(checked(unchecked((nint)_Right) + 112 + 4));
        *(int*)(checked(unchecked((nint)_Pdest) + 112 + 8)) = *(int*)(checked(unchecked((nint)_Right) + 112 + 8));
        *(int*)(checked(unchecked((nint)_Pdest) + 112 + 12)) = *(int*)(checked(unchecked((nint)_Right) + 112 + 12));
        *(float*)(checked(unchecked((nint)_Pdest) + 128)) = *(float*)(checked(unchecked((nint)_Right) + 128));
        *(float*)(checked(unchecked((nint)_Pdest) + 128 + 4)) = *(float*)(checked(unchecked((nint)_Right) + 128 + 4));
        *(float*)(checked(unchecked((nint)_Pdest) + 128 + 8)) = *(float*)(checked(unchecked((nint)_Right) + 128 + 8));
        *(float*)(checked(unchecked((nint)_Pdest) + 128 + 12)) = *(float*)(checked(unchecked((nint)_Right) + 128 + 12));
        return _Pdest;
    }

    /// <summary>
    /// Each part of the texture has its own assignment routine: ehr handles the word at offset 0
    /// and epe the word at offset 4, and the byte at offset 8 is copied directly.
    /// </summary>
    internal static unsafe alTerrainTrackPreset.TerrainTexture* AssignTerrainTexture(alTerrainTrackPreset.TerrainTexture* a, alTerrainTrackPreset.TerrainTexture* _Right)
    {
        ehr((NameTable_V2.NameTableRef*)a, (NameTable_V2.NameTableRef*)_Right);
        epe((NameTableHandle*)(checked(unchecked((nint)a) + 4)), (NameTableHandle*)(checked(unchecked((nint)_Right) + 4)));
        *(byte*)(checked(unchecked((nint)a) + 8)) = *(byte*)(checked(unchecked((nint)_Right) + 8));
        return a;
    }

    /// <summary>
    /// The profile node sits 8 bytes into the list node, and its profile data 4 bytes further on,
    /// 12 bytes from the start. That data is passed to fyp first; the node is freed only when bit 0
    /// of _Flags is set, and the address is returned either way.
    /// </summary>
    internal static unsafe void* ReleaseListNode(Standard.ProfileList._Node* a, uint _Flags)
    {
        Standard.ProfileNode* ptr = (Standard.ProfileNode*)(checked(unchecked((nint)a) + 8));
        fyp((PGProfileData*)(checked(unchecked((nint)ptr) + 4)));
        if ((_Flags & 1) != 0U)
        {
            Module1.delete(a);
        }
        return a;
    }

    /// <summary>
    /// Runs the same fyp step as ReleaseListNode but never frees the node.
    /// </summary>
    internal static unsafe void DestroyNodeProfileData(Standard.ProfileList._Node* a)
    {
        Standard.ProfileNode* ptr = (Standard.ProfileNode*)(checked(unchecked((nint)a) + 8));
        fyp((PGProfileData*)(checked(unchecked((nint)ptr) + 4)));
    }

    /// <summary>
    /// Profile data sits at offset 4 both in a profile node and in a profile holder, so both of
    /// these destroy helpers pass that address to fyp.
    /// </summary>
    internal static unsafe void DestroyProfileNode(Standard.ProfileNode* a)
    {
        fyp((PGProfileData*)(checked(unchecked((nint)a) + 4)));
    }

    internal static unsafe void DestroyProfileHolder(Standard.ProfileHolder* a)
    {
        fyp((PGProfileData*)(checked(unchecked((nint)a) + 4)));
    }

    /// <summary>
    /// Returns a default tag; neither argument is read.
    /// </summary>
    internal static unsafe Standard._Nonscalar_ptr_iterator_tag MakeIteratorTagFromPtr(Standard.VectorIterator* _Pvector, Handle** _Uninitialized)
    {
        return default(Standard._Nonscalar_ptr_iterator_tag);
    }

    /// <summary>
    /// Releases one handle slot: a nonzero value goes to egv, and zero is left alone. The slot
    /// itself is not cleared, so running this twice on the same slot hands the same value to egv
    /// twice.
    /// </summary>
    internal static unsafe void DestroyHandle(Standard.VectorAllocator* _Alval, Handle* _Pdest)
    {
        uint _Value = (uint)(*(int*)_Pdest);
        if (_Value != 0)
        {
            egv(_Value);
        }
    }

    internal static unsafe void ReleaseHandle(Standard.VectorAllocator* a, Handle* _Ptr)
    {
        uint _Value = (uint)(*(int*)_Ptr);
        if (_Value != 0)
        {
            egv(_Value);
        }
    }

    /// <summary>
    /// Reads the iterator's stored address back as a handle pointer.
    /// </summary>
    internal static unsafe Handle* GetIteratorPointer(Standard.VectorIterator* a)
    {
        return (Handle*)(*(int*)a);
    }

    /// <summary>
    /// Moves the iterator forward by one 4-byte handle slot and returns it, so the caller can chain
    /// further calls.
    /// </summary>
    internal static unsafe Standard.VectorIterator* AdvanceIterator(Standard.VectorIterator* a)
    {
        *(int*)a = *(int*)a + 4;
        return a;
    }

    /// <summary>
    /// Two iterators are compared only by their stored addresses.
    /// </summary>
    internal static unsafe bool IsIteratorNotEqual(Standard.VectorIterator* a, Standard.VectorIterator* _Right)
    {
        return *(int*)a != *(int*)_Right;
    }

    /// <summary>
    /// Copies nine floats covering offsets 0 through 35.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe alScene.WindDisturbanceStruct* AssignWindDisturbance(alScene.WindDisturbanceStruct* a, alScene.WindDisturbanceStruct* _Right)
    {
        *(float*)a = *(float*)_Right;
        *(float*)(checked(unchecked((nint)a) + 4)) = *(float*)(checked(unchecked((nint)_Right) + 4));
        *(float*)(checked(unchecked((nint)a) + 8)) = *(float*)(checked(unchecked((nint)_Right) + 8));
        *(float*)(checked(unchecked((nint)a) + 12)) = *(float*)(checked(unchecked((nint)_Right) + 12));
        *(float*)(checked(unchecked((nint)a) + 12 + 4)) = *(float*)(checked(unchecked((nint)_Right) + 12 + 4));
        *(float*)(checked(unchecked((nint)a) + 12 + 8)) = *(float*)(checked(unchecked((nint)_Right) + 12 + 8));
        *(float*)(checked(unchecked((nint)a) + 24)) = *(float*)(checked(unchecked((nint)_Right) + 24));
        *(float*)(checked(unchecked((nint)a) + 28)) = *(float*)(checked(unchecked((nint)_Right) + 28));
        *(float*)(checked(unchecked((nint)a) + 32)) = *(float*)(checked(unchecked((nint)_Right) + 32));
        return a;
    }

    /// <summary>
    /// Copies the floats at offsets 0, 4, 8, 16, 20, 24 and 32. The 4-byte words at offsets 12 and
    /// 28 are not written.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe alPGPDeathSpawner.DeathSpawnListEntry* AssignDeathSpawnEntry(alPGPDeathSpawner.DeathSpawnListEntry* a, alPGPDeathSpawner.DeathSpawnListEntry* _Right)
    {
        *(float*)a = *(float*)_Right;
        *(float*)(checked(unchecked((nint)a) + 4)) = *(float*)(checked(unchecked((nint)_Right) + 4));
        *(float*)(checked(unchecked((nint)a) + 8)) = *(float*)(checked(unchecked((nint)_Right) + 8));
        *(float*)(checked(unchecked((nint)a) + 16)) = *(float*)(checked(unchecked((nint)_Right) + 16));
        *(float*)(checked(unchecked((nint)a) + 16 + 4)) = *(float*)(checked(unchecked((nint)_Right) + 16 + 4));
        *(float*)(checked(unchecked((nint)a) + 16 + 8)) = *(float*)(checked(unchecked((nint)_Right) + 16 + 8));
        *(float*)(checked(unchecked((nint)a) + 32)) = *(float*)(checked(unchecked((nint)_Right) + 32));
        return a;
    }

    /// <summary>
    /// Uses the same field layout as AssignDeathSpawnEntry: floats at 0 to 8, 16 to 24 and 32, with
    /// offsets 12 and 28 left untouched.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe alPGPCodeSpawner.CodeSpawnListEntry* AssignCodeSpawnEntry(alPGPCodeSpawner.CodeSpawnListEntry* a, alPGPCodeSpawner.CodeSpawnListEntry* _Right)
    {
        *(float*)a = *(float*)_Right;
        *(float*)(checked(unchecked((nint)a) + 4)) = *(float*)(checked(unchecked((nint)_Right) + 4));
        *(float*)(checked(unchecked((nint)a) + 8)) = *(float*)(checked(unchecked((nint)_Right) + 8));
        *(float*)(checked(unchecked((nint)a) + 16)) = *(float*)(checked(unchecked((nint)_Right) + 16));
        *(float*)(checked(unchecked((nint)a) + 16 + 4)) = *(float*)(checked(unchecked((nint)_Right) + 16 + 4));
        *(float*)(checked(unchecked((nint)a) + 16 + 8)) = *(float*)(checked(unchecked((nint)_Right) + 16 + 8));
        *(float*)(checked(unchecked((nint)a) + 32)) = *(float*)(checked(unchecked((nint)_Right) + 32));
        return a;
    }

    /// <summary>
    /// Returns true only when both iterators store the same address.
    /// </summary>
    internal static unsafe bool IsIteratorEqual(Standard.VectorIterator* a, Standard.VectorIterator* _Right)
    {
        return *(int*)a == *(int*)_Right;
    }

    internal static unsafe void NoOpIteratorAssign(Standard.VectorIterator* a, Standard.VectorIterator* b)
    {
    }

    /// <summary>
    /// Builds the handle at _Pdest from _Src through fzn; the allocator argument is not read.
    /// </summary>
    internal static unsafe void ConstructHandle(Standard.VectorAllocator* _Alval, Handle* _Pdest, Handle* _Src)
    {
        fzn(_Pdest, _Src);
    }

    internal static unsafe void DestroyHandleValue(Handle* _Ptr)
    {
        uint _Value = (uint)(*(int*)_Ptr);
        if (_Value != 0)
        {
            egv(_Value);
        }
    }

    /// <summary>
    /// emq runs first. The block is freed only when bit 0 of _Flags is set, and its address is
    /// returned in both cases.
    /// </summary>
    internal static unsafe void* ReleaseTerrainTexture(alTerrainTrackPreset.TerrainTexture* a, uint _Flags)
    {
        emq(a);
        if ((_Flags & 1) != 0U)
        {
            Module1.delete(a);
        }
        return a;
    }

    /// <summary>
    /// Copies the leading 32-bit word directly, then lets fzl assign the profile data at offset 4.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe Standard.ProfileNode* AssignProfileNode(Standard.ProfileNode* a, Standard.ProfileNode* _Right)
    {
        *(int*)a = *(int*)_Right;
        fzl((PGProfileData*)(checked(unchecked((nint)a) + 4)), (PGProfileData*)(checked(unchecked((nint)_Right) + 4)));
        return a;
    }

    /// <summary>
    /// A nonzero handle value is released through egv before the optional free, because the value
    /// is read out of the memory that is about to be freed.
    /// </summary>
    internal static unsafe void* ReleaseHandleStorage(Handle* a, uint _Flags)
    {
        if (*(int*)a != 0)
        {
            egv((uint)(*(int*)a));
        }
        if ((_Flags & 1) != 0U)
        {
            Module1.delete(a);
        }
        return a;
    }

    /// <summary>
    /// Does the same as ConstructHandle: fzn builds *_Ptr from *_Val.
    /// </summary>
    internal static unsafe void ConstructHandleAt(Standard.VectorAllocator* a, Handle* _Ptr, Handle* _Val)
    {
        fzn(_Ptr, _Val);
    }

    /// <summary>
    /// Passes the stored value to egv when it is nonzero; the slot keeps its old value afterwards.
    /// </summary>
    internal static unsafe void ReleaseHandleValue(Handle* a)
    {
        if (*(int*)a != 0)
        {
            egv((uint)(*(int*)a));
        }
    }

    internal static unsafe Handle* PassThroughHandle(Handle* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Copies the two doubles at offsets 0 and 8 and returns the destination. The copy helpers at
    /// the top of this class call this method to do the copying.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe Standard.Point2D* AssignPoint2D(Standard.Point2D* a, Standard.Point2D* _Right)
    {
        *(double*)a = *(double*)_Right;
        *(double*)(checked(unchecked((nint)a) + 8)) = *(double*)(checked(unchecked((nint)_Right) + 8));
        return a;
    }

    /// <summary>
    /// Computes in double and narrows the result to float. The y argument comes first, so atan2f(1,
    /// 1) gives about 0.7853982.
    /// </summary>
    internal static float atan2f(float _Y, float _X)
    {
        return (float)Math.Atan2(_Y, _X);
    }

    /// <summary>
    /// C#'s % operator gives a remainder with the sign of _X. For example, fmodf(-7, 3) = -1 and
    /// fmodf(7, -3) = 1; a _Y of 0 gives NaN.
    /// </summary>
    internal static float fmodf(float _X, float _Y)
    {
        return unchecked((float)(_X % _Y));
    }

    /// <summary>
    /// Gives the same result as fmodf for every input.
    /// </summary>
    internal static float ModuloFloat(float _X, float _Y)
    {
        return unchecked((float)(_X % _Y));
    }

    /// <summary>
    /// Forwards each output buffer together with its size, converted to uint without a range check;
    /// a negative int keeps its bits, so -1 becomes 4294967295.
    /// </summary>
    internal static unsafe void SplitPathComponents(sbyte* path, sbyte* drive, int drive_size, sbyte* dir, int dir_size, sbyte* fname, int fname_size, sbyte* ext, int ext_size)
    {
        Module1._splitpath_s(path, drive, unchecked((uint)drive_size), dir, unchecked((uint)dir_size), fname, unchecked((uint)fname_size), ext, unchecked((uint)ext_size));
    }

    /// <summary>
    /// Copies the static dar into the static dan.
    /// </summary>
    internal static void InitializeDanState()
    {
        dan = dar;
    }

    /// <summary>
    /// Stores the entry's address as a 32-bit integer in the first word of the reference and
    /// returns the reference.
    /// </summary>
    internal static unsafe NameTable_V2.NameTableRef* SetNameTableRefEntry(NameTable_V2.NameTableRef* a, NameTable_V2.NameTableManager.NameTableEntry* entry)
    {
        *(int*)a = (int)entry;
        return a;
    }

    /// <summary>
    /// Registers the function fzx through Module1._atexit_m.
    /// </summary>
    internal static unsafe void RegisterNameTableExitHandler()
    {
        Module1._atexit_m((delegate*<void>)(&fzx));
    }

    internal static unsafe PGNameTable* PassThroughNameTable(PGNameTable* a)
    {
        return a;
    }

    /// <summary>
    /// Creates the instance the first time eei is null: 1 byte is allocated, stored in eei and
    /// returned. Every later call returns the same pointer without allocating again.
    /// </summary>
    internal static unsafe PGNameTable* GetNameTableInstance()
    {
        PGNameTable* result;
        if (eei == null)
        {
            PGNameTable* ptr = (PGNameTable*)Module1.@new(1u);
            PGNameTable* ptr2;
            bool ownSelfFlag_v = false;
            try
            {
                ptr2 = ptr;
                ownSelfFlag_v = true;
            }
            finally
            {
                if (!ownSelfFlag_v)
                {
                    Module1.delete(ptr);
                }
            }
            eei = ptr2;
            result = ptr2;
        }
        else
        {
            result = eei;
        }
        return result;
    }

    /// <summary>
    /// Uses exactly the same lazy creation as GetNameTableInstance and shares the static eei with
    /// it, so whichever of the two runs first creates the single instance.
    /// </summary>
    internal static unsafe PGNameTable* GetOrCreateNameTable()
    {
        PGNameTable* result;
        if (eei == null)
        {
            PGNameTable* ptr = (PGNameTable*)Module1.@new(1u);
            PGNameTable* ptr2;
            bool ownSelfFlag_v = false;
            try
            {
                ptr2 = ptr;
                ownSelfFlag_v = true;
            }
            finally
            {
                if (!ownSelfFlag_v)
                {
                    Module1.delete(ptr);
                }
            }
            eei = ptr2;
            result = ptr2;
        }
        else
        {
            result = eei;
        }
        return result;
    }

    /// <summary>
    /// The result is whatever SinFloat returns for val.
    /// </summary>
    internal static float ComputeFloatValue(float val)
    {
        return SinFloat(val);
    }

    internal static float Atan2Float(float y, float x)
    {
        return (float)Math.Atan2(y, x);
    }

    /// <summary>
    /// Only strictly negative values give -1. Zero, -0 (because -0f &lt; 0f is false) and NaN all
    /// give 1.
    /// </summary>
    internal static float SignOfFloat(float val)
    {
        float result;
        if (val < 0f)
        {
            result = -1f;
        }
        else
        {
            result = 1f;
        }
        return result;
    }

    /// <summary>
    /// Multiplies b by a one component at a time and stores the result in b, leaving a unchanged
    /// unless both point to the same vector. For example, b = (1, 2, 3, 4) and a = (2, 2, 2, 2)
    /// give (2, 4, 6, 8).
    /// </summary>
    internal static unsafe void MultiplyVector4LegacyInPlace(Vector4Legacy* b, Vector4Legacy* a)
    {
        *(float*)b = (float)(*(float*)a * *(float*)b);
        *(float*)(checked(unchecked((nint)b) + 4)) = (float)(*(float*)(checked(unchecked((nint)a) + 4)) * *(float*)(checked(unchecked((nint)b) + 4)));
        *(float*)(checked(unchecked((nint)b) + 8)) = (float)(*(float*)(checked(unchecked((nint)a) + 8)) * *(float*)(checked(unchecked((nint)b) + 8)));
        *(float*)(checked(unchecked((nint)b) + 12)) = (float)(*(float*)(checked(unchecked((nint)a) + 12)) * *(float*)(checked(unchecked((nint)b) + 12)));
    }

    /// <summary>
    /// Does the same component-wise multiply as the legacy version, for the Vector4 layout.
    /// </summary>
    internal static unsafe void MultiplyVector4InPlace(Vector4* b, Vector4* a)
    {
        *(float*)b = (float)(*(float*)a * *(float*)b);
        *(float*)(checked(unchecked((nint)b) + 4)) = (float)(*(float*)(checked(unchecked((nint)a) + 4)) * *(float*)(checked(unchecked((nint)b) + 4)));
        *(float*)(checked(unchecked((nint)b) + 8)) = (float)(*(float*)(checked(unchecked((nint)a) + 8)) * *(float*)(checked(unchecked((nint)b) + 8)));
        *(float*)(checked(unchecked((nint)b) + 12)) = (float)(*(float*)(checked(unchecked((nint)a) + 12)) * *(float*)(checked(unchecked((nint)b) + 12)));
    }

    /// <summary>
    /// Scales every axis by s by forwarding the same factor three times.
    /// </summary>
    internal static unsafe void ScaleMatrix3D(Mat3DClass* a, float s)
    {
        Module1.ScaleMatrix3DNonUniform(a, s, s, s);
    }

    /// <summary>
    /// Treats the first 48 bytes as three rows of four floats. In each row the first three entries
    /// are multiplied by s1, s2 and s3, and the fourth entry is written back unchanged. For
    /// example, the row (1, 2, 3, 4) with factors (2, 3, 4) becomes (2, 6, 12, 4).
    /// </summary>
    internal static unsafe void ScaleMatrix3DNonUniform(Mat3DClass* a, float s1, float s2, float s3)
    {
        *(float*)a = (float)(*(float*)a * s1);
        *(float*)(checked(unchecked((nint)a) + 4)) = (float)(*(float*)(checked(unchecked((nint)a) + 4)) * s2);
        *(float*)(checked(unchecked((nint)a) + 8)) = (float)(*(float*)(checked(unchecked((nint)a) + 8)) * s3);
        *(float*)(checked(unchecked((nint)a) + 12)) = *(float*)(checked(unchecked((nint)a) + 12));
        *(float*)(checked(unchecked((nint)a) + 16)) = (float)(*(float*)(checked(unchecked((nint)a) + 16)) * s1);
        *(float*)(checked(unchecked((nint)a) + 16 + 4)) = (float)(*(float*)(checked(unchecked((nint)a) + 16 + 4)) * s2);
        *(float*)(checked(unchecked((nint)a) + 16 + 8)) = (float)(*(float*)(checked(unchecked((nint)a) + 16 + 8)) * s3);
        *(float*)(checked(unchecked((nint)a) + 16 + 12)) = *(float*)(checked(unchecked((nint)a) + 16 + 12));
        *(float*)(checked(unchecked((nint)a) + 32)) = (float)(*(float*)(checked(unchecked((nint)a) + 32)) * s1);
        *(float*)(checked(unchecked((nint)a) + 32 + 4)) = (float)(*(float*)(checked(unchecked((nint)a) + 32 + 4)) * s2);
        *(float*)(checked(unchecked((nint)a) + 32 + 8)) = (float)(*(float*)(checked(unchecked((nint)a) + 32 + 8)) * s3);
        *(float*)(checked(unchecked((nint)a) + 32 + 12)) = *(float*)(checked(unchecked((nint)a) + 32 + 12));
    }

    /// <summary>
    /// Creates the pool only while eeh is null: it allocates 108 bytes, builds the pool with gaq,
    /// stores it in eeh and then applies num_threads. Once eeh is set, later calls return at once
    /// and their num_threads is not applied.
    /// </summary>
    internal static unsafe void EnsureThreadPool(int num_threads)
    {
        if (eeh == null)
        {
            ThreadPoolClass* ptr = (ThreadPoolClass*)Module1.@new(108u);
            ThreadPoolClass* ptr2;
            bool ownSelfFlag_v = false;
            try
            {
                if (ptr != null)
                {
                    // A null result from the allocator skips gaq, and the null is what gets stored
                    // in eeh.
                    ptr2 = gaq(ptr);
                }
                else
                {
                    ptr2 = null;
                }
                ownSelfFlag_v = true;
            }
            finally
            {
                if (!ownSelfFlag_v)
                {
                    Module1.delete(ptr);
                }
            }
            eeh = ptr2;
            Module1.SetThreadPoolSize(ptr2, num_threads);
        }
    }

    /// <summary>
    /// Reads the float at offset 232 of the renderable.
    /// </summary>
    internal static unsafe float GetRenderableDepth(alRenderable* a)
    {
        return *(float*)(checked(unchecked((nint)a) + 232));
    }

    /// <summary>
    /// Concatenates root, the fixed subfolder and name with no separator added, so root must
    /// already end in a backslash. For example, root "X\\" and name "a.fx" with use_dx_11 set give
    /// "X\\Run\\DATA\\ART\\SHADERSHDR\\DX11\\a.fx".
    /// </summary>
    internal static string Make_Shader_Folder(string root, string name, bool use_dx_11)
    {
        string text;
        if (use_dx_11)
        {
            text = root + "Run\\DATA\\ART\\SHADERSHDR\\DX11\\";
        }
        else
        {
            text = root + "Run\\DATA\\ART\\SHADERS\\DX9\\";
        }
        return text + name;
    }

    /// <summary>
    /// Any nonzero byte at offset 24 means the parameter is locked.
    /// </summary>
    internal static unsafe bool IsParameterLocked(ParameterClass* a)
    {
        return (*(byte*)(checked(unchecked((nint)a) + 24)) != 0);
    }

    /// <summary>
    /// Any nonzero byte at offset 26 means the parameter is hidden.
    /// </summary>
    internal static unsafe bool IsParameterHidden(ParameterClass* a)
    {
        return (*(byte*)(checked(unchecked((nint)a) + 26)) != 0);
    }

    /// <summary>
    /// Returns the address of the string embedded at offset 28, not a copy of it, so writes through
    /// the result change the parameter.
    /// </summary>
    internal static unsafe Standard.BasicString* GetStringValueRef(StringParameterClass* a)
    {
        return (Standard.BasicString*)(checked(unchecked((nint)a) + 28));
    }

    /// <summary>
    /// Hands the embedded string at offset 28, the source string, position 0 and a count of
    /// uint.MaxValue to esb.
    /// </summary>
    internal static unsafe void SetStringValue(StringParameterClass* a, Standard.BasicString* val)
    {
        esb((Standard.BasicString*)(checked(unchecked((nint)a) + 28)), val, 0u, uint.MaxValue);
    }

    /// <summary>
    /// Stores the enum's integer value at offset 28; the value is not range-checked.
    /// </summary>
    internal static unsafe void SetShapeType(ShapeParameterClass* a, ShapeParameterClass.ShapeType shape_type)
    {
        *(int*)(checked(unchecked((nint)a) + 28)) = (int)shape_type;
    }

    internal static unsafe ShapeParameterClass.ShapeType GetShapeType(ShapeParameterClass* a)
    {
        return (ShapeParameterClass.ShapeType)(*(int*)(checked(unchecked((nint)a) + 28)));
    }

    /// <summary>
    /// Writes the point into the three floats at offsets 32, 36 and 40.
    /// </summary>
    internal static unsafe void SetShapeOrigin(ShapeParameterClass* a, Vector3* point)
    {
        *(float*)(checked(unchecked((nint)a) + 32)) = *(float*)point;
        *(float*)(checked(unchecked((nint)a) + 32 + 4)) = *(float*)(checked(unchecked((nint)point) + 4));
        *(float*)(checked(unchecked((nint)a) + 32 + 8)) = *(float*)(checked(unchecked((nint)point) + 8));
    }

    /// <summary>
    /// Copies the origin into the caller's vector b and returns b.
    /// </summary>
    internal static unsafe Vector3* GetShapeOrigin(ShapeParameterClass* a, Vector3* b)
    {
        *(float*)b = *(float*)(checked(unchecked((nint)a) + 32));
        *(float*)(checked(unchecked((nint)b) + 4)) = *(float*)(checked(unchecked((nint)a) + 32 + 4));
        *(float*)(checked(unchecked((nint)b) + 8)) = *(float*)(checked(unchecked((nint)a) + 32 + 8));
        return b;
    }

    /// <summary>
    /// The input is first copied to the second vector at offset 56 and from there to offset 44.
    /// Only the copy at 56 is then passed to egm, so offset 44 keeps the direction exactly as
    /// given.
    /// </summary>
    internal static unsafe void SetShapeDirection(ShapeParameterClass* a, Vector3* direction)
    {
        ShapeParameterClass* ptr = (ShapeParameterClass*)(checked(unchecked((nint)a) + 56));
        *(float*)ptr = *(float*)direction;
        *(float*)(checked(unchecked((nint)ptr) + 4)) = *(float*)(checked(unchecked((nint)direction) + 4));
        *(float*)(checked(unchecked((nint)ptr) + 8)) = *(float*)(checked(unchecked((nint)direction) + 8));
        *(float*)(checked(unchecked((nint)a) + 44)) = *(float*)ptr;
        *(float*)(checked(unchecked((nint)a) + 44 + 4)) = *(float*)(checked(unchecked((nint)ptr) + 4));
        *(float*)(checked(unchecked((nint)a) + 44 + 8)) = *(float*)(checked(unchecked((nint)ptr) + 8));
        Module1.egm((Vector3*)ptr);
    }

    /// <summary>
    /// Returns the direction stored at offset 44, which is the value as passed to SetShapeDirection
    /// and not the copy at 56 that egm received.
    /// </summary>
    internal static unsafe Vector3* GetShapeDirection(ShapeParameterClass* a, Vector3* b)
    {
        *(float*)b = *(float*)(checked(unchecked((nint)a) + 44));
        *(float*)(checked(unchecked((nint)b) + 4)) = *(float*)(checked(unchecked((nint)a) + 44 + 4));
        *(float*)(checked(unchecked((nint)b) + 8)) = *(float*)(checked(unchecked((nint)a) + 44 + 8));
        return b;
    }

    /// <summary>
    /// Min is stored at offset 68 and max at offset 72. Neither setter compares the two, so min may
    /// end up larger than max.
    /// </summary>
    internal static unsafe void SetShapeMin(ShapeParameterClass* a, float min)
    {
        *(float*)(checked(unchecked((nint)a) + 68)) = min;
    }

    internal static unsafe float GetShapeMin(ShapeParameterClass* a)
    {
        return *(float*)(checked(unchecked((nint)a) + 68));
    }

    internal static unsafe void SetShapeMax(ShapeParameterClass* a, float max)
    {
        *(float*)(checked(unchecked((nint)a) + 72)) = max;
    }

    internal static unsafe float GetShapeMax(ShapeParameterClass* a)
    {
        return *(float*)(checked(unchecked((nint)a) + 72));
    }

    /// <summary>
    /// Stores the radius at offset 76 without checking its sign.
    /// </summary>
    internal static unsafe void SetShapeRadius(ShapeParameterClass* a, float radius)
    {
        *(float*)(checked(unchecked((nint)a) + 76)) = radius;
    }
}
