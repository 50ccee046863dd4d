/*
 * Implements construction, copying, destruction and sizing helpers for native structures and
 * container layouts, working directly on raw pointers at fixed byte offsets. Strings use an inline
 * small buffer or a heap buffer: length at +16, capacity at +20, and the data pointer at 0 once
 * the capacity reaches the heap threshold. Vector-like containers keep first, last and
 * end-of-storage pointers at 0, 4 and 8. Size, Capacity, Begin and End read these pointers. Tidy
 * releases the storage and zeroes the three pointers. A hashed table (jt) keeps a bucket count at
 * 0, a count at 4, a heap bucket pointer at 8 and inline buckets from 12, which GetBuckets and
 * NextOccupied use to scan.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

internal unsafe partial class Module1
{
    [SpecialName]
    internal static unsafe eastl.allocator* Construct(eastl.allocator* a, eastl.allocator* x)
    {
        // Returns a unchanged and copies nothing from x, so the allocator carries no copied state.
        return a;
    }

    [SpecialName]
    internal static unsafe SplineClass.EvaluatedData* Construct(SplineClass.EvaluatedData* a, SplineClass.EvaluatedData* b)
    {
        // Copies the structure as seven consecutive 32-bit floats (28 bytes), returning the
        // destination as a copy constructor would.
        float* target = (float*)a;
        float* source = (float*)b;
        for (int i = 0; i < 7; i++)
        {
            target[i] = source[i];
        }
        return a;
    }

    [SpecialName]
    internal static unsafe alRandomizer* Construct(alRandomizer* a, alRandomizer* b)
    {
        byte* target = (byte*)a;
        byte* source = (byte*)b;
        *(int*)target = *(int*)source;
        for (int offset = 4; offset <= 60; offset += 4)
        {
            if (offset == 36 || offset == 44)
            {
                target[offset] = source[offset];
                continue;
            }
            *(float*)(target + offset) = *(float*)(source + offset);
        }
        target[64] = source[64];
        return a;
    }

    internal static unsafe RoadPreset* Assign(RoadPreset* a, RoadPreset* other)
    {
        // Copies the name reference at offset 0, then the RoadData block at +4 and the
        // IntersectionData block at +28. The 24 bytes RoadData touches, from +4 to +27, end just
        // where the next block begins.
        bji((NameTable_V2.NameTableRef*)a, (NameTable_V2.NameTableRef*)other);
        Assign((RoadPreset.RoadData*)((byte*)a + 4), (RoadPreset.RoadData*)((byte*)other + 4));
        Assign((RoadPreset.IntersectionData*)((byte*)a + 28), (RoadPreset.IntersectionData*)((byte*)other + 28));
        return a;
    }

    /// <summary>
    /// Field-by-field assignment: a float at 0, three name references at 4, 8 and 12 copied through
    /// bji, an int at 16, then four single bytes at 20 to 23.
    /// </summary>
    internal static unsafe RoadPreset.RoadData* Assign(RoadPreset.RoadData* a, RoadPreset.RoadData* b)
    {
        *(float*)a = *(float*)b;
        for (int offset = 4; offset < 16; offset += 4)
        {
            bji((NameTable_V2.NameTableRef*)((byte*)a + offset), (NameTable_V2.NameTableRef*)((byte*)b + offset));
        }
        *(int*)((byte*)a + 16) = *(int*)((byte*)b + 16);
        for (int offset = 20; offset < 24; offset++)
        {
            *((byte*)a + offset) = *((byte*)b + offset);
        }
        return a;
    }

    internal static unsafe RoadPreset.IntersectionData* Assign(RoadPreset.IntersectionData* a, RoadPreset.IntersectionData* b)
    {
        // Assigns four name references at offsets 0, 4, 8 and 12 through bji, one per four-byte
        // step.
        for (int offset = 0; offset < 16; offset += 4)
        {
            bji((NameTable_V2.NameTableRef*)((byte*)a + offset), (NameTable_V2.NameTableRef*)((byte*)b + offset));
        }
        return a;
    }

    /// <summary>
    /// Returns a pointer into the road itself at byte offset 324, not a copy. Writes through it
    /// change the road's bounds.
    /// </summary>
    internal static unsafe Box3Class* GetBounds(alRoad* road)
    {
        return (Box3Class*)((byte*)road + 324);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsReady(ScheduledTaskClass* task)
    {
        // Reports every task as ready, whatever its state.
        return true;
    }

    public static unsafe void Shadow_Blob_Bucket_dtor(alTerrain.Shadow_Blob_Bucket* bucket)
    {
        // Tears down the member at offset 12 with boy and the member at offset 40 with bpb,
        // passing 0 as bpb's second argument.
        boy((mn*)((byte*)bucket + 12));
        bpb((std.mo*)((byte*)bucket + 40), 0u);
    }

    [SpecialName]
    internal static unsafe LineSegmentClass* Construct(LineSegmentClass* a, LineSegmentClass* that)
    {
        // Treats the segment as four 16-byte vectors and zeroes only the first three floats of
        // each, so the fourth lane of every vector keeps its old contents.
        float* fields = (float*)a;
        for (int vector = 0; vector < 4; vector++)
        {
            fields[vector * 4] = 0f;
            fields[vector * 4 + 1] = 0f;
            fields[vector * 4 + 2] = 0f;
        }
        // Passes the two vectors of `that`, at offsets 0 and 16, to bnd, which fills a.
        bnd(a, (Vector3SIMD*)that, (Vector3SIMD*)((byte*)that + 16));
        return a;
    }

    internal static unsafe uint Size(std.fr* a)
    {
        // Reads the 32-bit length stored at offset 16.
        return (uint)*(int*)((byte*)a + 16);
    }

    [SpecialName]
    internal static unsafe std.gb* Construct(std.gb* a, std.gb* _Right)
    {
        *(int*)((byte*)a + 20) = 7;
        *(int*)((byte*)a + 16) = 0;
        *(short*)a = 0;
        // Sets a to the empty small-buffer state (capacity 7, length 0, first 16-bit unit zero)
        // before bpq copies _Right. bpq is called with position 0 and count uint.MaxValue.
        bpq(a, _Right, 0u, uint.MaxValue);
        return a;
    }

    internal static unsafe void Destruct(std.gb* a)
    {
        // A capacity of 8 or more means the data lives in a heap block whose pointer is at offset
        // 0. Below that, the characters sit inline and nothing is freed.
        if (8u <= *(uint*)((byte*)a + 20))
        {
            // Afterwards the fields are reset to the empty inline state, the same state Construct
            // sets up.
            delete(*(void**)a);
        }
        *(int*)((byte*)a + 20) = 7;
        *(int*)((byte*)a + 16) = 0;
        *(short*)a = 0;
    }

    internal static unsafe uint Size(std.gb* a)
    {
        // Returns the length field at +16, not the capacity at +20.
        return (uint)*(int*)((byte*)a + 16);
    }

    [SpecialName]
    internal static unsafe std.gs* Construct(std.gs* a, std.gs* _Right)
    {
        *(int*)((byte*)a + 20) = 15;
        *(int*)((byte*)a + 16) = 0;
        *(sbyte*)a = 0;
        // Same pattern as the two-byte string, but with one-byte units: an empty inline capacity
        // of 15 and a zero first byte, then bpw copies _Right from position 0 with count
        // uint.MaxValue.
        bpw(a, _Right, 0u, uint.MaxValue);
        return a;
    }

    /// <summary>
    /// Sets the empty state without copying anything. The string then reads as length 0 with a zero
    /// first byte.
    /// </summary>
    internal static unsafe std.gs* Construct(std.gs* a)
    {
        *(int*)((byte*)a + 20) = 15;
        *(int*)((byte*)a + 16) = 0;
        *(sbyte*)a = 0;
        return a;
    }

    internal static unsafe void Destruct(std.gs* a)
    {
        // The heap threshold here is 16, one past the inline capacity of 15. The heap block is
        // released with _PG_free, and the fields are then reset to empty.
        if (16u <= *(uint*)((byte*)a + 20))
        {
            _PG_free(*(void**)a);
        }
        *(int*)((byte*)a + 20) = 15;
        *(int*)((byte*)a + 16) = 0;
        *(sbyte*)a = 0;
    }

    internal static unsafe std.gs* Assign(std.gs* a, std.gs* _Right)
    {
        // Assignment goes through the same bpw call as the copy constructor, but without the reset
        // first, so a keeps whatever state it already has.
        return bpw(a, _Right, 0u, uint.MaxValue);
    }

    internal static unsafe uint Size(std.gs* a)
    {
        return (uint)*(int*)((byte*)a + 16);
    }

    internal static unsafe void Destruct(std.gt* a)
    {
        // Same threshold of 8 and reset as Destruct(std.gb*), but this one releases the heap block
        // with _PG_free instead of delete.
        if (8u <= *(uint*)((byte*)a + 20))
        {
            _PG_free(*(void**)a);
        }
        *(int*)((byte*)a + 20) = 7;
        *(int*)((byte*)a + 16) = 0;
        *(short*)a = 0;
    }

    /// <summary>
    /// Begin and End each store one pointer in the iterator: the first-element pointer from offset
    /// 0, or the one-past-last pointer from offset 4.
    /// </summary>
    internal static unsafe std.be* Begin(std.ix* a, std.be* b)
    {
        *(int*)b = *(int*)a;
        return b;
    }

    internal static unsafe std.be* End(std.ix* a, std.be* b)
    {
        *(int*)b = *(int*)((byte*)a + 4);
        return b;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IteratorNotEquals(std.bf* a, std.bf* _Right)
    {
        // Iterators compare only by the 32-bit pointer they hold.
        return *(int*)a != *(int*)_Right;
    }

    internal static unsafe void Destruct(std.jb* a)
    {
        Tidy(a);
    }

    internal static unsafe uint Size(std.jb* a)
    {
        // Element count is the byte distance from first to last divided by the 28-byte element
        // stride. For example, 84 bytes gives 3 elements.
        return (uint)((*(int*)((byte*)a + 4) - *(int*)a) / 28);
    }

    internal static unsafe jt* Construct(jt* a)
    {
        // Zeroes 11 ints (44 bytes), so the table starts with zero buckets, a count of zero and a
        // null heap bucket pointer.
        int* fields = (int*)a;
        for (int i = 0; i < 11; i++)
        {
            fields[i] = 0;
        }
        return a;
    }

    internal static unsafe void Destruct(jt* a)
    {
        // Passes only the heap bucket pointer at +8 to cve. Inline buckets at +12 belong to the
        // object itself.
        cve(*(void**)((byte*)a + 8));
    }

    internal static unsafe std.ju* NextOccupied(jt* table, uint* index)
    {
        // A zero at offset 4 means the table is empty, and the method returns null without
        // touching the buckets.
        if (*(int*)((byte*)table + 4) == 0)
        {
            return null;
        }
        std.ju* buckets = GetBuckets(table);
        // Buckets are 8 bytes wide, so the index is scaled by 8.
        Prefetch_Temporal((byte*)buckets + *index * 8);
        // The bucket count at offset 0 bounds the scan. A bucket counts as occupied when its first
        // int is nonzero.
        while (*index < *(uint*)table)
        {
            std.ju* bucket = (std.ju*)((byte*)buckets + *index * 8);
            *index = *index + 1;
            if (*(int*)bucket != 0)
            {
                return bucket;
            }
        }
        return null;
    }

    [SpecialName]
    internal static unsafe std.hj* Construct(std.hj* a, std.hj* _Right)
    {
        // Copying is delegated to brc on the std.kd view of the same memory.
        brc((std.kd*)a, (std.kd*)_Right);
        return a;
    }

    internal static unsafe void Destruct(hk* a)
    {
        // This and the two following destructors free the object through bim only when the pointer
        // at offset 0 is non-null.
        void* target = *(void**)a;
        if (target != null)
        {
            bim(target);
        }
    }

    internal static unsafe void Destruct(hw* a)
    {
        void* target = *(void**)a;
        if (target != null)
        {
            bim(target);
        }
    }

    internal static unsafe void Destruct(ll* a)
    {
        void* target = *(void**)a;
        if (target != null)
        {
            bim(target);
        }
    }

    internal static unsafe void Destruct(std.lm* a)
    {
        Tidy(a);
    }

    internal static unsafe std.ln* Construct(std.ln* a)
    {
        *(int*)a = 0;
        *(int*)((byte*)a + 4) = 0;
        *(int*)((byte*)a + 8) = 0;
        return a;
    }

    internal static unsafe void Destruct(std.ln* a)
    {
        Tidy(a);
    }

    internal static unsafe void Destruct(std.me* a)
    {
        Tidy(a);
    }

    [SpecialName]
    internal static unsafe stdext.hv* Construct(stdext.hv* a, stdext.hv* _Right)
    {
        bsj((std.mg*)a, (std.mg*)_Right);
        return a;
    }

    internal static unsafe std.mo* Construct(std.mo* a)
    {
        *(int*)a = 0;
        *(int*)((byte*)a + 4) = 0;
        *(int*)((byte*)a + 8) = 0;
        return a;
    }

    internal static unsafe void Destruct(std.mo* a)
    {
        Tidy(a);
    }

    [SpecialName]
    internal static unsafe nt* Construct(nt* a, nt* b)
    {
        // Several allocator-like types here copy nothing and just return the destination, because
        // they hold no state of their own.
        return a;
    }

    internal static unsafe void Destruct(std.ph* a)
    {
        bqi((std.pq*)a);
    }

    internal static unsafe std.pk* Construct(std.pk* a, std.np* _Al)
    {
        return a;
    }

    internal static unsafe void Destruct(std.pk* a)
    {
    }

    internal static unsafe std.np* Construct(std.np* a)
    {
        return a;
    }

    [SpecialName]
    internal static unsafe std.np* Construct(std.np* a, std.np* b)
    {
        return a;
    }

    internal static unsafe std.pn* Construct(std.pn* a, std.nr* _Al)
    {
        return a;
    }

    internal static unsafe void Destruct(std.pn* a)
    {
    }

    [SpecialName]
    internal static unsafe std.nr* Construct(std.nr* a, std.nr* b)
    {
        return a;
    }

    internal static unsafe std.gs* AssignAll(std.gs* a, std.gs* _Right)
    {
        // Identical to Assign(std.gs*): a full bpw copy from position 0.
        return bpw(a, _Right, 0u, uint.MaxValue);
    }

    internal static unsafe std.po* Construct(std.po* a, nt* _Al)
    {
        return a;
    }

    internal static unsafe void Destruct(std.po* a)
    {
    }

    internal static unsafe nt* Construct(nt* a)
    {
        return a;
    }

    internal static unsafe void Destruct(std.pp* a)
    {
    }

    internal static unsafe void DestroyRange(std.ix* a, SingletonManager** _First, SingletonManager** _Last)
    {
    }

    internal static unsafe std.be* Construct(std.be* a, SingletonManager** _Parg, std._Container_base0* _Pvector)
    {
        *(void**)a = _Parg;
        return a;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IteratorEquals(std.bf* a, std.bf* _Right)
    {
        return *(int*)a == *(int*)_Right;
    }

    internal static unsafe std.dc* Begin(std.jb* a, std.dc* b)
    {
        *(int*)b = *(int*)a;
        return b;
    }

    internal static unsafe std.dc* End(std.jb* a, std.dc* b)
    {
        *(int*)b = *(int*)((byte*)a + 4);
        return b;
    }

    internal static unsafe uint MaxSize(std.jb* a)
    {
        // Equals uint.MaxValue divided by the 28-byte element stride, rounded down.
        return 153391689u;
    }

    internal static unsafe void DestroyRange(std.jb* a, std.gs* _First, std.gs* _Last)
    {
        std.gs* current = _First;
        // Walks [_First, _Last) in 28-byte steps, freeing each heap-backed string (capacity 16 or
        // more) and resetting it to empty. _Last must be reachable from _First in whole steps.
        while (current != _Last)
        {
            if (16u <= *(uint*)((byte*)current + 20))
            {
                _PG_free(*(void**)current);
            }
            *(int*)((byte*)current + 20) = 15;
            *(int*)((byte*)current + 16) = 0;
            *(sbyte*)current = 0;
            current = (std.gs*)((byte*)current + 28);
        }
    }

    internal static unsafe void Tidy(std.jb* a)
    {
        // A null first pointer means nothing was ever allocated, so only the reset below runs.
        // Repeated calls are therefore harmless.
        if (*(int*)a != 0)
        {
            // cuy runs first, then the elements are destroyed, and only then is the buffer
            // deleted, so no element is read after its storage is gone.
            cuy((std._Container_base0*)a);
            DestroyRange(a, *(std.gs**)a, *(std.gs**)((byte*)a + 4));
            delete(*(void**)a);
        }
        *(int*)a = 0;
        *(int*)((byte*)a + 4) = 0;
        *(int*)((byte*)a + 8) = 0;
    }

    internal static unsafe std.pt* Construct(std.pt* a, std.nv* _Al)
    {
        *(int*)a = 0;
        *(int*)((byte*)a + 4) = 0;
        *(int*)((byte*)a + 8) = 0;
        return a;
    }

    internal static unsafe void Destruct(std.pt* a)
    {
    }

    [SpecialName]
    internal static unsafe std.nv* Construct(std.nv* a, std.nv* b)
    {
        return a;
    }

    internal static unsafe void Deallocate(std.nv* a, std.gs* _Ptr, uint count)
    {
        // The count is ignored; the block is freed with delete.
        delete((void*)_Ptr);
    }

    internal static unsafe std.gs* Allocate(std.nv* a, uint _Count)
    {
        // Passes the element count to cex with a null second argument.
        return cex(_Count, null);
    }

    internal static unsafe void DestroyEntries(jt* a)
    {
    }

    internal static unsafe std.ju* GetBuckets(jt* a)
    {
        // A non-null pointer at +8 means the buckets live on the heap. Otherwise the table uses
        // the inline buckets that start at +12.
        std.ju* heapBuckets = *(std.ju**)((byte*)a + 8);
        if (heapBuckets != null)
        {
            return heapBuckets;
        }
        return (std.ju*)((byte*)a + 12);
    }

    internal static unsafe std.ju* Construct(std.ju* a)
    {
        *(int*)a = 0;
        *(int*)((byte*)a + 4) = 0;
        return a;
    }

    [SpecialName]
    internal static unsafe std.nz* Construct(std.nz* a, std.nz* b)
    {
        return a;
    }

    [SpecialName]
    internal static unsafe std.oc* Construct(std.oc* a, std.oc* b)
    {
        return a;
    }

    [SpecialName]
    internal static unsafe std.oe* Construct(std.oe* a, std.oe* b)
    {
        return a;
    }

    internal static unsafe void Destruct(std.qa* a)
    {
        // Frees the block whose pointer is at offset 4; offset 0 is left alone.
        delete(*(void**)((byte*)a + 4));
    }

    [SpecialName]
    internal static unsafe std.og* Construct(std.og* a, std.og* b)
    {
        return a;
    }

    [SpecialName]
    internal static unsafe std.oi* Construct(std.oi* a, std.oi* b)
    {
        return a;
    }

    [SpecialName]
    internal static unsafe std.ok* Construct(std.ok* a, std.ok* b)
    {
        return a;
    }

    [SpecialName]
    internal static unsafe std.oo* Construct(std.oo* a, std.oo* b)
    {
        return a;
    }

    [SpecialName]
    internal static unsafe std.oq* Construct(std.oq* a, std.oq* b)
    {
        return a;
    }

    [SpecialName]
    internal static unsafe std.ou* Construct(std.ou* a, std.ou* b)
    {
        return a;
    }

    internal static unsafe std.dh* Begin(std.lm* a, std.dh* b)
    {
        *(int*)b = *(int*)a;
        return b;
    }

    internal static unsafe std.dh* End(std.lm* a, std.dh* b)
    {
        *(int*)b = *(int*)((byte*)a + 4);
        return b;
    }

    internal static unsafe uint Size(std.lm* a)
    {
        // Eight-byte elements, so the byte difference is shifted right by 3. For example, 40 bytes
        // gives 5.
        return (uint)(*(int*)((byte*)a + 4) - *(int*)a >> 3);
    }

    internal static unsafe void Tidy(std.lm* a)
    {
        // Unlike Tidy(std.jb*), no per-element destruction happens before the buffer is deleted.
        if (*(int*)a != 0)
        {
            cuy((std._Container_base0*)a);
            delete(*(void**)a);
        }
        *(int*)a = 0;
        *(int*)((byte*)a + 4) = 0;
        *(int*)((byte*)a + 8) = 0;
    }

    internal static unsafe std.ro* Construct(std.ro* a, std.ow* _Al)
    {
        *(int*)a = 0;
        *(int*)((byte*)a + 4) = 0;
        *(int*)((byte*)a + 8) = 0;
        return a;
    }

    internal static unsafe void Destruct(std.ro* a)
    {
    }

    [SpecialName]
    internal static unsafe std.ow* Construct(std.ow* a, std.ow* b)
    {
        return a;
    }

    internal static unsafe uint Capacity(std.ln* a)
    {
        // Capacity uses the end-of-storage pointer at +8, size uses the last pointer at +4, and
        // both divide by the 12-byte stride.
        return (uint)((*(int*)((byte*)a + 8) - *(int*)a) / 12);
    }

    internal static unsafe uint Size(std.ln* a)
    {
        return (uint)((*(int*)((byte*)a + 4) - *(int*)a) / 12);
    }

    internal static unsafe void DestroyRange(std.ln* a, alTerrainTrackPreset.TerrainTexture* _First, alTerrainTrackPreset.TerrainTexture* _Last)
    {
        // Element destruction is delegated to cey, together with the allocator at offset 12 and a
        // non-scalar iterator tag.
        cey(_First, _Last, (std.oy*)((byte*)a + 12), new std._Nonscalar_ptr_iterator_tag());
    }

    internal static unsafe void Tidy(std.ln* a)
    {
        if (*(int*)a != 0)
        {
            cuy((std._Container_base0*)a);
            // Same order as the other Tidy methods, with the elements destroyed through cey before
            // the buffer is deleted.
            cey(*(alTerrainTrackPreset.TerrainTexture**)a, *(alTerrainTrackPreset.TerrainTexture**)((byte*)a + 4), (std.oy*)((byte*)a + 12), new std._Nonscalar_ptr_iterator_tag());
            delete(*(void**)a);
        }
        *(int*)a = 0;
        *(int*)((byte*)a + 4) = 0;
        *(int*)((byte*)a + 8) = 0;
    }

    internal static unsafe std.rq* Construct(std.rq* a, std.oy* _Al)
    {
        *(int*)a = 0;
        *(int*)((byte*)a + 4) = 0;
        *(int*)((byte*)a + 8) = 0;
        return a;
    }

    internal static unsafe void Destruct(std.rq* a)
    {
    }

    internal static unsafe std.oy* Construct(std.oy* a)
    {
        return a;
    }

    [SpecialName]
    internal static unsafe std.oy* Construct(std.oy* a, std.oy* b)
    {
        return a;
    }

    internal static unsafe void Deallocate(std.oy* a, alTerrainTrackPreset.TerrainTexture* _Ptr, uint count)
    {
        delete((void*)_Ptr);
    }

    internal static unsafe void Tidy(std.me* a)
    {
        if (*(int*)a != 0)
        {
            cuy((std._Container_base0*)a);
            delete(*(void**)a);
        }
        *(int*)a = 0;
        *(int*)((byte*)a + 4) = 0;
        *(int*)((byte*)a + 8) = 0;
    }

    internal static unsafe std.rt* Construct(std.rt* a, std.pa* _Al)
    {
        *(int*)a = 0;
        *(int*)((byte*)a + 4) = 0;
        *(int*)((byte*)a + 8) = 0;
        return a;
    }

    internal static unsafe void Destruct(std.rt* a)
    {
    }

    [SpecialName]
    internal static unsafe std.pa* Construct(std.pa* a, std.pa* b)
    {
        return a;
    }

    internal static unsafe void Destruct(std.rv* a)
    {
        Tidy(a);
    }

    [SpecialName]
    internal static unsafe std.pc* Construct(std.pc* a, std.pc* b)
    {
        return a;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsEmpty(mn* a)
    {
        // The container is empty when the link at +8 points back at its own head node at +4.
        return *(byte**)((byte*)a + 8) == (byte*)a + 4;
    }

    internal static unsafe std.sa* Begin(std.mo* a, std.sa* b)
    {
        *(int*)b = *(int*)a;
        return b;
    }

    internal static unsafe std.sa* End(std.mo* a, std.sa* b)
    {
        *(int*)b = *(int*)((byte*)a + 4);
        return b;
    }

    internal static unsafe uint Size(std.mo* a)
    {
        // Four-byte pointer elements, so the byte difference is shifted right by 2.
        return (uint)(*(int*)((byte*)a + 4) - *(int*)a >> 2);
    }

    internal static unsafe void Tidy(std.mo* a)
    {
        if (*(int*)a != 0)
        {
            cuy((std._Container_base0*)a);
            delete(*(void**)a);
        }
        *(int*)a = 0;
        *(int*)((byte*)a + 4) = 0;
        *(int*)((byte*)a + 8) = 0;
    }

    internal static unsafe std.sb* Construct(std.sb* a, std.pf* _Al)
    {
        *(int*)a = 0;
        *(int*)((byte*)a + 4) = 0;
        *(int*)((byte*)a + 8) = 0;
        return a;
    }

    internal static unsafe void Destruct(std.sb* a)
    {
    }

    internal static unsafe std.pf* Construct(std.pf* a)
    {
        return a;
    }

    [SpecialName]
    internal static unsafe std.pf* Construct(std.pf* a, std.pf* b)
    {
        return a;
    }

    internal static unsafe void Destruct(std.sl* a)
    {
    }

    internal static unsafe void Deallocate(std.np* a, sbyte* _Ptr, uint count)
    {
        delete((void*)_Ptr);
    }

    internal static unsafe void SetLength(std.gb* a, uint _Newsize)
    {
        *(int*)((byte*)a + 16) = (int)_Newsize;
        // Picks the heap pointer or the inline buffer using the same capacity threshold of 8 as
        // Destruct. It then stores the new length and writes a terminator at that index.
        char* text = 8u <= *(uint*)((byte*)a + 20) ? *(char**)a : (char*)a;
        text[_Newsize] = '\0';
    }

    internal static unsafe void Deallocate(std.nr* a, char* _Ptr, uint count)
    {
        delete((void*)_Ptr);
    }

    internal static unsafe void Deallocate(nt* a, sbyte* p, uint count)
    {
        // This allocator frees with _PG_free, whereas the std-named allocators here use delete.
        _PG_free((void*)p);
    }

    internal static unsafe void SetLength(std.gt* a, uint _Newsize)
    {
        *(int*)((byte*)a + 16) = (int)_Newsize;
        char* text = 8u <= *(uint*)((byte*)a + 20) ? *(char**)a : (char*)a;
        text[_Newsize] = '\0';
    }

    internal static unsafe void Deallocate(sm* a, char* p, uint count)
    {
        _PG_free((void*)p);
    }

    internal static unsafe std.bf* Construct(std.bf* a, SingletonManager** _Parg, std._Container_base0* _Pvector)
    {
        *(void**)a = _Parg;
        return a;
    }

    internal static unsafe void CheckCompatible(std.bf* a, std.bf* b)
    {
    }

    internal static unsafe void Destruct(std.so* a)
    {
        delete(*(void**)((byte*)a + 4));
    }

    internal static unsafe void Destruct(std.sp* a)
    {
        delete(*(void**)((byte*)a + 4));
    }

    internal static unsafe uint MaxSize(std.nv* a)
    {
        return 153391689u;
    }

    internal static unsafe jt.Iterator* Begin(jt* a, jt.Iterator* b)
    {
        *(void**)b = a;
        *(int*)((byte*)b + 4) = -1;
        return b;
    }

    internal static unsafe std.sq* Construct(std.sq* a)
    {
        *(int*)a = 0;
        *(int*)((byte*)a + 4) = 0;
        return a;
    }

    internal static unsafe std.dm* End(std.kd* a, std.dm* b)
    {
        *(int*)b = *(int*)((byte*)a + 4);
        return b;
    }

    internal static unsafe std.dw* GetAllocator(std.kd* a, std.dw* b)
    {
        return b;
    }

    [SpecialName]
    internal static unsafe std.sh* Construct(std.sh* a, std.sh* b)
    {
        return a;
    }

    internal static unsafe void Deallocate(std.sv* a, std.sw._Node* _Ptr, uint count)
    {
        delete((void*)_Ptr);
    }

    internal static unsafe uint MaxSize(std.lm* a)
    {
        // Equals 2^29 - 1, matching the 8-byte element size used by Size.
        return 536870911u;
    }

    internal static unsafe tv* ElementAt(std.lm* a, uint _Pos)
    {
        // Returns the address of element _Pos at 8 bytes per element, with no bounds check against
        // Size.
        return (tv*)(*(byte**)a + _Pos * 8u);
    }

    internal static unsafe void DestroyRange(std.lm* a, tv* _First, tv* _Last)
    {
    }

    internal static unsafe void Deallocate(std.ow* a, tv* _Ptr, uint count)
    {
        delete((void*)_Ptr);
    }

    internal static unsafe tv* Allocate(std.ow* a, uint _Count)
    {
        return cfc(_Count, null);
    }

    internal static unsafe std.tw* Begin(std.ln* a, std.tw* b)
    {
        *(int*)b = *(int*)a;
        return b;
    }

    internal static unsafe std.tw* End(std.ln* a, std.tw* b)
    {
        *(int*)b = *(int*)((byte*)a + 4);
        return b;
    }

    internal static unsafe uint MaxSize(std.ln* a)
    {
        // Equals uint.MaxValue divided by the 12-byte stride, rounded down.
        return 357913941u;
    }

    internal static unsafe alTerrainTrackPreset.TerrainTexture* Allocate(std.oy* a, uint _Count)
    {
        return cfe(_Count, null);
    }

    internal static unsafe void DestroyRange(std.me* a, std.uc* _First, std.uc* _Last)
    {
    }

    internal static unsafe void Deallocate(std.pa* a, std.uc* _Ptr, uint count)
    {
        delete((void*)_Ptr);
    }

    internal static unsafe std.ud* GetAllocator(std.mg* a, std.ud* b)
    {
        return b;
    }

    internal static unsafe void Destruct(std.ru* a)
    {
        bxr(a);
    }

    internal static unsafe void Destruct(std.ui* a)
    {
        delete(*(void**)a);
    }

    internal static unsafe std.rv* Construct(std.rv* a, std.uj* _Al)
    {
        *(int*)a = 0;
        *(int*)((byte*)a + 4) = 0;
        *(int*)((byte*)a + 8) = 0;
        return a;
    }

    internal static unsafe void Tidy(std.rv* a)
    {
        if (*(int*)a != 0)
        {
            cuy((std._Container_base0*)a);
            delete(*(void**)a);
        }
        *(int*)a = 0;
        *(int*)((byte*)a + 4) = 0;
        *(int*)((byte*)a + 8) = 0;
    }

    internal static unsafe void Destruct(std.ul* a)
    {
    }

    internal static unsafe uint Capacity(std.mo* a)
    {
        return (uint)(*(int*)((byte*)a + 8) - *(int*)a >> 2);
    }

    internal static unsafe uint MaxSize(std.mo* a)
    {
        // Equals 2^30 - 1, matching the 4-byte element size.
        return 1073741823u;
    }

    internal static unsafe void DestroyRange(std.mo* a, alMesh** _First, alMesh** _Last)
    {
    }

    internal static unsafe uint GrowTo(std.mo* a, uint _Count)
    {
        // Grows by half of the current capacity. For example, capacity 10 with a request of 12
        // gives 15, while a request of 20 gives 20.
        uint capacity = (uint)(*(int*)((byte*)a + 8) - *(int*)a >> 2);
        uint half = capacity >> 1;
        uint grown;
        // If adding the half would pass MaxSize, grown becomes 0, so the requested count is
        // returned instead.
        if (1073741823u - half < capacity)
        {
            grown = 0u;
        }
        else
        {
            grown = half + capacity;
        }
        if (grown < _Count)
        {
            grown = _Count;
        }
        return grown;
    }

    internal static unsafe void Deallocate(std.pf* a, alMesh** _Ptr, uint count)
    {
        delete((void*)_Ptr);
    }

    internal static unsafe std.dc* Construct(std.dc* a, std.gs* _Parg, std._Container_base0* _Pvector)
    {
        *(void**)a = _Parg;
        return a;
    }
}
