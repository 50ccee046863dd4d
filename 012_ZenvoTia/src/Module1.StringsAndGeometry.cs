/*
 * Copies, resets and releases fixed-layout records in place through raw pointers: geometry and
 * vertex records, list iterators, small-buffer strings, a growable byte blob, vector headers and a
 * camera. Most assignment helpers copy fields from the second pointer into the first and return
 * the first, so calls can be chained. The string helpers share one layout rule: a capacity of 15
 * narrow or 7 wide characters means the text sits inline at the start of the record, and a larger
 * capacity means _Bx._Ptr holds a separate block that must be freed before reset. The blob helpers
 * keep Start <= Ptr <= End, with Ptr - Start as the used size and End - Start as the capacity, and
 * CopyMemoryBlob calls ReserveMemoryBlob when the destination is too small.
 */
using System;

internal partial class Module1
{
    /// <summary>
    /// Copies all four matrix entries from that into a, and skips the copy when both pointers name
    /// the same record.
    /// </summary>
    internal unsafe static void CopyMatrix2(Mat2Class* a, Mat2Class* that)
    {
        // Only the addresses are compared, so two distinct records with equal contents are still
        // copied.
        if (((IntPtr)(a) != (IntPtr)(that))) {
            (*a).M11 = that->M11;
            (*a).M12 = that->M12;
            (*a).M21 = that->M21;
            (*a).M22 = that->M22;
        }
    }


    /// <summary>
    /// Copies the three components and leaves any other field of a untouched. It returns a so the
    /// result can feed another assignment.
    /// </summary>
    [global::System.Runtime.CompilerServices.SpecialName()]
    internal unsafe static FacingClass* AssignFacing(FacingClass* a, FacingClass* b)
    {
        (*a).X = ((float)((*b).X));
        (*a).Y = ((float)((*b).Y));
        (*a).Z = ((float)((*b).Z));
        return a;
    }


    /// <summary>
    /// Copies the center and extent component by component. The pad slots are not copied here,
    /// unlike ZeroBox3, which clears them.
    /// </summary>
    [global::System.Runtime.CompilerServices.SpecialName()]
    internal unsafe static Box3Class* AssignBox3(Box3Class* a, Box3Class* b)
    {
        (*a).Center.X = ((float)(b->Center.X));
        (*a).Center.Y = ((float)(b->Center.Y));
        (*a).Center.Z = ((float)(b->Center.Z));
        (*a).Extent.X = ((float)(b->Extent.X));
        (*a).Extent.Y = ((float)(b->Extent.Y));
        (*a).Extent.Z = ((float)(b->Extent.Z));
        return a;
    }


    /// <summary>
    /// Clears every component, including both pad members that AssignBox3 leaves alone, and returns
    /// a.
    /// </summary>
    internal unsafe static Box3Class* ZeroBox3(Box3Class* a)
    {
        (*a).Center.X = 0;
        (*a).Center.Y = 0;
        (*a).Center.Z = 0;
        (*a).Center.pad = 0;
        (*a).Extent.X = 0;
        (*a).Extent.Y = 0;
        (*a).Extent.Z = 0;
        (*a).Extent.pad = 0;
        return a;
    }


    /// <summary>
    /// Copies the two 2D vectors n and c exactly as given, with no rescaling or checks.
    /// </summary>
    [global::System.Runtime.CompilerServices.SpecialName()]
    internal unsafe static HalfPlane2Class* AssignHalfPlane2(HalfPlane2Class* a, HalfPlane2Class* rhs)
    {
        (*a).n.X = ((float)((*rhs).n.X));
        (*a).n.Y = ((float)((*rhs).n.Y));
        (*a).c.X = ((float)((*rhs).c.X));
        (*a).c.Y = ((float)((*rhs).c.Y));
        return a;
    }


    /// <summary>
    /// Copies X, Y and Radius unchanged, so a zero or negative radius is carried over as is.
    /// </summary>
    [global::System.Runtime.CompilerServices.SpecialName()]
    internal unsafe static CircleClass* AssignCircle(CircleClass* a, CircleClass* that)
    {
        (*a).X = ((float)((*that).X));
        (*a).Y = ((float)((*that).Y));
        (*a).Radius = ((float)((*that).Radius));
        return a;
    }


    /// <summary>
    /// Does nothing, so callers can use it as a release step with no effect on the record.
    /// </summary>
    internal unsafe static void ClearSingletonManager(SingletonManager* a)
    {

    }

    /// <summary>
    /// Calls nsr with hum only while the entry's unlinked field is zero. An entry with any nonzero
    /// unlinked value is left alone. ReleaseNameTableRef applies the same test after loading the
    /// entry from a reference.
    /// </summary>
    internal unsafe static void ReleaseNameTableEntry(NameTable_V2.NameTableManager.NameTableEntry* a)
    {
        if (((*a).unlinked == 0)) {
            nsr(hum, a);
        }
    }

    /// <summary>
    /// Resets a wide string by freeing its heap block if one is in use and restoring the empty
    /// inline state. When bit 0 of b is set, it then deletes the record itself. It returns a either
    /// way, so after a delete the returned pointer must not be dereferenced.
    /// </summary>
    internal unsafe static void* ResetWideString(WideString* a, uint b)
    {
        // A capacity of 8 or more means the characters live in a separate block at _Bx._Ptr. A
        // capacity of 7 or less means they sit inline and there is nothing to free.
        if ((8 <= ((*a)._Myres))) {
            _PG_free((&(*a))->_Bx._Ptr);
        }
        (*a)._Myres = 7;
        (*a)._Mysize = 0;
        *((short*)(a)) = 0;
        // Only bit 0 of b is tested: b = 1 or 3 deletes the record, while b = 0 or 2 only resets
        // it.
        if (((b & 1) != 0)) {
            delete(((void*)(a)));
        }
        return ((void*)(a));
    }

    /// <summary>
    /// Narrow counterpart of ResetWideString. The inline capacity is 15, so a heap block exists
    /// when _Myres is 16 or more, and the first byte is zeroed as the terminator.
    /// </summary>
    internal unsafe static void* ResetNarrowString(FixedStringBuffer* a, uint b)
    {
        if ((16 <= ((*a)._Myres))) {
            _PG_free((&(*a))->_Bx._Ptr);
        }
        (*a)._Myres = 15;
        (*a)._Mysize = 0;
        *((sbyte*)(a)) = 0;
        if (((b & 1) != 0)) {
            delete(((void*)(a)));
        }
        return ((void*)(a));
    }


    /// <summary>
    /// Sets the stored value to zero without releasing anything. ReleaseNameTableRef later treats
    /// zero as nothing to release.
    /// </summary>
    internal unsafe static NameTable_V2.NameTableRef* ClearNameTableRef(NameTable_V2.NameTableRef* a)
    {
        (*a)._Ptr = 0;
        return a;
    }

    /// <summary>
    /// Reads the stored value, and if it is nonzero, reinterprets it as a name table entry. It
    /// calls nsr with hum only when that entry's unlinked field is zero. A zero value or a nonzero
    /// unlinked makes the call a no-op.
    /// </summary>
    internal unsafe static void ReleaseNameTableRef(NameTable_V2.NameTableRef* a)
    {
        NameTable_V2.NameTableManager.NameTableEntry* _tmp6 = null;
        var _tmp7 = ((*a)._Ptr);
        if ((_tmp7 != 0)) {
            _tmp6 = ((NameTable_V2.NameTableManager.NameTableEntry*)(_tmp7));
            if (((_tmp6->unlinked) == 0)) {
                nsr(hum, _tmp6);
            }
        }
    }

    /// <summary>
    /// Passes the address of ibt to _atexit_m as a function pointer that takes and returns nothing.
    /// </summary>
    internal unsafe static void RegisterExitHandler4()
    {
        _atexit_m((delegate*<void>)(&ibt));
    }

    /// <summary>
    /// The list counts as empty when the head's Next points back at the Tail sentinel inside the
    /// same record, so no null test is needed. The result is marshalled as a one-byte bool.
    /// </summary>
    [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)]
    internal unsafe static bool IsListEmpty(GenericMultiLinkedList* a)
    {
        return ((a->Next) == &(*a).Tail);
    }

    /// <summary>
    /// Copies the owning-list pointer and the current node. Nothing checks that the node belongs to
    /// that instance. The three iterator helpers that follow have the same two-field shape.
    /// </summary>
    [global::System.Runtime.CompilerServices.SpecialName()]
    internal unsafe static GenericMultiLinkedListIterator* AssignListIterator(GenericMultiLinkedListIterator* a, GenericMultiLinkedListIterator* that)
    {
        (*a).m_Instance = ((that->m_Instance));
        (*a).m_Node = ((that->m_Node));
        return a;
    }

    /// <summary>
    /// Const iterator variant of the same two-field copy.
    /// </summary>
    [global::System.Runtime.CompilerServices.SpecialName()]
    internal unsafe static GenericMultiLinkedListConstIterator* AssignListConstIterator(GenericMultiLinkedListConstIterator* a, GenericMultiLinkedListConstIterator* that)
    {
        (*a).m_Instance = ((that->m_Instance));
        (*a).m_Node = ((that->m_Node));
        return a;
    }

    /// <summary>
    /// Reverse iterator variant of the same two-field copy.
    /// </summary>
    [global::System.Runtime.CompilerServices.SpecialName()]
    internal unsafe static GenericMultiLinkedListReverseIterator* AssignListReverseIterator(GenericMultiLinkedListReverseIterator* a, GenericMultiLinkedListReverseIterator* that)
    {
        (*a).m_Instance = ((that->m_Instance));
        (*a).m_Node = ((that->m_Node));
        return a;
    }

    /// <summary>
    /// Reverse const iterator variant of the same two-field copy.
    /// </summary>
    [global::System.Runtime.CompilerServices.SpecialName()]
    internal unsafe static GenericMultiLinkedListReverseConstIterator* AssignListReverseConstIterator(GenericMultiLinkedListReverseConstIterator* a, GenericMultiLinkedListReverseConstIterator* that)
    {
        (*a).m_Instance = ((that->m_Instance));
        (*a).m_Node = ((that->m_Node));
        return a;
    }

    /// <summary>
    /// Copies the color as one 32-bit integer, so all four bytes move in a single store whatever
    /// their order.
    /// </summary>
    [global::System.Runtime.CompilerServices.SpecialName()]
    internal unsafe static alColor* AssignColor(alColor* a, alColor* that)
    {
        *((int*)(a)) = *((int*)(that));
        return a;
    }

    /// <summary>
    /// Copies position, texture coordinates and the packed rgba word.
    /// </summary>
    [global::System.Runtime.CompilerServices.SpecialName()]
    internal unsafe static alPrimVertex* AssignPrimVertex(alPrimVertex* a, alPrimVertex* b)
    {
        (*a).x = ((float)((*b).x));
        (*a).y = ((float)((*b).y));
        (*a).z = ((float)((*b).z));
        (*a).u = ((float)((*b).u));
        (*a).v = ((float)((*b).v));
        (*a).rgba = ((uint)((*b).rgba));
        return a;
    }

    /// <summary>
    /// Same as AssignPrimVertex, plus the three normal components.
    /// </summary>
    [global::System.Runtime.CompilerServices.SpecialName()]
    internal unsafe static alLitVertex* AssignLitVertex(alLitVertex* a, alLitVertex* b)
    {
        (*a).x = ((float)((*b).x));
        (*a).y = ((float)((*b).y));
        (*a).z = ((float)((*b).z));
        (*a).normx = ((float)((*b).normx));
        (*a).normy = ((float)((*b).normy));
        (*a).normz = ((float)((*b).normz));
        (*a).u = ((float)((*b).u));
        (*a).v = ((float)((*b).v));
        (*a).rgba = ((uint)((*b).rgba));
        return a;
    }

    /// <summary>
    /// Same as AssignLitVertex, plus the tan and bitan triples.
    /// </summary>
    [global::System.Runtime.CompilerServices.SpecialName()]
    internal unsafe static alLitBumpVertex* AssignLitBumpVertex(alLitBumpVertex* a, alLitBumpVertex* b)
    {
        (*a).x = ((float)((*b).x));
        (*a).y = ((float)((*b).y));
        (*a).z = ((float)((*b).z));
        (*a).normx = ((float)((*b).normx));
        (*a).normy = ((float)((*b).normy));
        (*a).normz = ((float)((*b).normz));
        (*a).u = ((float)((*b).u));
        (*a).v = ((float)((*b).v));
        (*a).tanx = ((float)((*b).tanx));
        (*a).tany = ((float)((*b).tany));
        (*a).tanz = ((float)((*b).tanz));
        (*a).bitanx = ((float)((*b).bitanx));
        (*a).bitany = ((float)((*b).bitany));
        (*a).bitanz = ((float)((*b).bitanz));
        (*a).rgba = ((uint)((*b).rgba));
        return a;
    }

    /// <summary>
    /// Copies nothing and returns a unchanged, so a keeps its own state after the assignment.
    /// </summary>
    [global::System.Runtime.CompilerServices.SpecialName()]
    internal unsafe static eastl.allocator* AssignAllocator(eastl.allocator* a, eastl.allocator* x)
    {
        return a;
    }

    /// <summary>
    /// Copies the Heading and Up vectors and the scalar s.
    /// </summary>
    [global::System.Runtime.CompilerServices.SpecialName()]
    internal unsafe static SplineClass.EvaluatedData* AssignEvaluatedData(SplineClass.EvaluatedData* a, SplineClass.EvaluatedData* b)
    {
        (*a).Heading.X = ((float)(b->Heading.X));
        (*a).Heading.Y = ((float)(b->Heading.Y));
        (*a).Heading.Z = ((float)(b->Heading.Z));
        (*a).Up.X = ((float)(b->Up.X));
        (*a).Up.Y = ((float)(b->Up.Y));
        (*a).Up.Z = ((float)(b->Up.Z));
        (*a).s = ((float)((*b).s));
        return a;
    }


    /// <summary>
    /// Reinterprets the camera pointer as a Mat3DClass pointer at the same address. This relies on
    /// the matrix sitting at offset zero of the camera record.
    /// </summary>
    internal unsafe static Mat3DClass* AsMat3D(alCamera* a)
    {
        return ((Mat3DClass*)(a));
    }

    /// <summary>
    /// Writes the near and far distances through whichever output pointers are non-null, so a
    /// caller can request one and pass null for the other.
    /// </summary>
    internal unsafe static void GetCameraClipPlanes(alCamera* a, float* znear, float* zfar)
    {
        if ((znear != null)) {
            *znear = ((*a).ZNear);
        }
        if ((zfar != null)) {
            *zfar = ((*a).ZFar);
        }
    }

    /// <summary>
    /// Clears SetFOVFlags, stores the new horizontal field of view and aspect ratio, and only then
    /// calls nsm and nsn on the camera. Because of that order, both calls receive a camera that
    /// already holds the new values.
    /// </summary>
    internal unsafe static void SetCameraLens(alCamera* a, float hfov, float aspect)
    {
        (*a).SetFOVFlags = 0;
        (*a).HFOV = ((float)(hfov));
        (*a).AspectRatio = ((float)(aspect));
        nsm(a);
        nsn(a);
    }

    /// <summary>
    /// Same null-tolerant output pattern as GetCameraClipPlanes, reading HFOV and AspectRatio.
    /// </summary>
    internal unsafe static void GetCameraLens(alCamera* a, float* hfov, float* aspect)
    {
        if ((hfov != null)) {
            *hfov = ((*a).HFOV);
        }
        if ((aspect != null)) {
            *aspect = ((*a).AspectRatio);
        }
    }

    /// <summary>
    /// Calls nsl on the camera first, then deletes the record only when bit 0 of b is set. It
    /// returns a even after the delete.
    /// </summary>
    internal unsafe static void* DestroyCamera(alCamera* a, uint b)
    {
        nsl(a);
        if (((b & 1) != 0)) {
            delete(((void*)(a)));
        }
        return ((void*)(a));
    }

    /// <summary>
    /// Copies the flags as a single 32-bit word.
    /// </summary>
    [global::System.Runtime.CompilerServices.SpecialName()]
    internal unsafe static alFlags* AssignFlags(alFlags* a, alFlags* that)
    {
        (*a).u32 = ((uint)((*that).u32));
        return a;
    }

    /// <summary>
    /// Returns null without reading a.
    /// </summary>
    internal unsafe static sbyte* GetCullObjectNull(CullObjectClass* a)
    {
        return null;
    }

    /// <summary>
    /// Returns true exactly when Data is nonzero. The int temporary only maps that test to 0 or 1.
    /// </summary>
    [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)]
    internal unsafe static bool HasCullObjectData(CullObjectClass* a)
    {
        global::System.Int32 _tmp9 = default(global::System.Int32);
        if (((*a).Data == 0)) {
            _tmp9 = 0;
        }
        else {
            _tmp9 = 1;
        }
        return _tmp9 != 0;
    }

    /// <summary>
    /// Always reports false without reading a.
    /// </summary>
    [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)]
    internal unsafe static bool IsCullObjectDisabled(CullObjectClass* a)
    {
        return false;
    }

    /// <summary>
    /// Copies other into a through CopyMemoryBlob, whose parameters run source first and
    /// destination second, the reverse of this helper's order.
    /// </summary>
    [global::System.Runtime.CompilerServices.SpecialName()]
    internal unsafe static alMemoryBlob* AssignMemoryBlob(alMemoryBlob* a, alMemoryBlob* other)
    {
        CopyMemoryBlob(other, a);
        return a;
    }

    /// <summary>
    /// Passes Start to nsp, then nulls all three pointers so the blob has zero used size and zero
    /// capacity.
    /// </summary>
    internal unsafe static void ResetMemoryBlob(alMemoryBlob* a)
    {
        nsp(((*a).Start));
        (*a).Start = null;
        (*a).End = null;
        (*a).Ptr = null;
    }

    /// <summary>
    /// Copies the used bytes of a, from Start up to Ptr, into dest. When dest's capacity is too
    /// small, it first grows dest through ReserveMemoryBlob. Afterwards, dest's used size equals
    /// a's.
    /// </summary>
    internal unsafe static void CopyMemoryBlob(alMemoryBlob* a, alMemoryBlob* dest)
    {
        var src_start = ((*a).Start);
        // Only used bytes count here, so any spare capacity in a beyond Ptr is ignored.
        var size = ((uint)(((*a).Ptr) - src_start));
        var dest_start = ((*dest).Start);
        var _tmp13 = ((*dest).End);
        // Example: a holds 40 used bytes and dest has a capacity of 32. dest is reserved to 48 (40
        // rounded up to 16), the 40 bytes are copied, and End is then set to Start + 40 rather
        // than to the rounded 48.
        if ((size > ((uint)(_tmp13 - dest_start)))) {
            ReserveMemoryBlob(dest, size);
            nud(((*dest).Start), ((*a).Start), size);
            // ReserveMemoryBlob can replace dest's block, so Start is reread before End and Ptr
            // are rebuilt from it.
            dest_start = ((*dest).Start);
            (*dest).End = ((dest_start + size));
            (*dest).Ptr = (((dest_start - (*a).Start) + ((*a).Ptr)));
        }
        else {
            // The data already fits, so it is copied in place and only Ptr moves, while End and
            // the capacity stay as they were.
            nud(dest_start, src_start, size);
            (*dest).Ptr = (((*dest).Start + size));
        }
    }

    /// <summary>
    /// Returns the used byte count, Ptr - Start, which is 0 for a blob whose pointers are all null.
    /// </summary>
    internal unsafe static uint GetMemoryBlobUsedSize(alMemoryBlob* a)
    {
        return ((uint)(((*a).Ptr) - ((*a).Start)));
    }

    /// <summary>
    /// Returns the capacity, End - Start.
    /// </summary>
    internal unsafe static uint GetMemoryBlobCapacity(alMemoryBlob* a)
    {
        return ((uint)(((*a).End) - ((*a).Start)));
    }

    /// <summary>
    /// Resizes the block to new_size rounded up to a multiple of 16, keeping as many of the used
    /// bytes as fit.
    /// </summary>
    internal unsafe static void ReserveMemoryBlob(alMemoryBlob* a, uint new_size)
    {
        var start = ((*a).Start);
        var old_size = ((uint)(((*a).Ptr) - start));
        // Adding 15 and clearing the low four bits rounds up: 1 becomes 16, 16 stays 16, 17
        // becomes 32 and 0 stays 0. A request within 15 of the uint maximum wraps to 0 and takes
        // the free path.
        new_size = (((new_size + 15) & 4294967280));
        // When End already equals Start plus the rounded size, nothing changes and the used size
        // is kept.
        if ((((*a).End) != (start + new_size))) {
            if ((new_size > 0)) {
                // A new block of new_size bytes comes from ntt. The old contents are copied into
                // it before the old block is passed to nsp.
                var new_start = ((byte*)(ntt(new_size)));
                // Shrinking below the used size truncates: only new_size bytes are copied, and Ptr
                // is set equal to End. Example: with 50 used bytes, a request of 20 rounds to 32,
                // so 32 bytes are kept and Ptr = End = start + 32.
                if ((new_size < old_size)) {
                    nud(((void*)(new_start)), ((*a).Start), new_size);
                    nsp(((*a).Start));
                    (*a).Start = new_start;
                    (*a).End = ((new_start + new_size));
                    (*a).Ptr = ((new_start + new_size));
                }
                else {
                    // Otherwise, all old_size used bytes are kept and Ptr stays at the same offset
                    // from the new start.
                    nud(((void*)(new_start)), ((*a).Start), old_size);
                    nsp(((*a).Start));
                    (*a).Start = new_start;
                    (*a).End = ((new_start + new_size));
                    (*a).Ptr = ((new_start + old_size));
                }
            }
            else {
                // A rounded size of 0 releases the block and nulls all three pointers, leaving the
                // blob empty.
                nsp(start);
                (*a).Start = null;
                (*a).End = null;
                (*a).Ptr = null;
            }
        }
    }

    /// <summary>
    /// Does nothing.
    /// </summary>
    internal unsafe static void DestroyCapturedException(tbb.captured_exception* a)
    {

    }

    /// <summary>
    /// Treats the tbb exception as its std.exception base and passes that to nua.
    /// </summary>
    internal unsafe static void DestroyTbbException(tbb.tbb_exception* a)
    {
        nua(((std.exception*)(a)));
    }

    /// <summary>
    /// Nulls my_page and my_queue_id, so both hold null when nsy is called with a and the source
    /// iterator i.
    /// </summary>
    [global::System.Runtime.CompilerServices.SpecialName()]
    internal unsafe static tbb.@internal.concurrent_queue_iterator_base_v3* ConstructQueueIterator(tbb.@internal.concurrent_queue_iterator_base_v3* a, tbb.@internal.concurrent_queue_iterator_base_v3* i)
    {
        (*a).my_page = null;
        (*a).my_queue_id = null;
        nsy(a, i);
        return a;
    }

    /// <summary>
    /// Copies every setting field by field. BaseColor is an int, the two step sizes are bytes,
    /// bUseBoundBoxCenter is a bool and the rest are floats.
    /// </summary>
    [global::System.Runtime.CompilerServices.SpecialName()]
    internal unsafe static alRandomizer* AssignRandomizer(alRandomizer* a, alRandomizer* b)
    {
        (*a).BaseColor = ((int)((*b).BaseColor));
        (*a).vBaseOffset.X = ((float)((*b).vBaseOffset.X));
        (*a).vBaseOffset.Y = ((float)((*b).vBaseOffset.Y));
        (*a).vBaseOffset.Z = ((float)((*b).vBaseOffset.Z));
        (*a).fScaleBias.X = ((float)((*b).fScaleBias.X));
        (*a).fScaleBias.Y = ((float)((*b).fScaleBias.Y));
        (*a).fScaleBias.Z = ((float)((*b).fScaleBias.Z));
        (*a).fScaleRandomRange = ((float)((*b).fScaleRandomRange));
        (*a).fScaleRandom = ((float)((*b).fScaleRandom));
        (*a).fScaleRandomStepSize = ((byte)((*b).fScaleRandomStepSize));
        (*a).fScaleTransRatio = ((float)((*b).fScaleTransRatio));
        (*a).fScaleTransStepSize = ((byte)((*b).fScaleTransStepSize));
        (*a).fRotationRandomRange = ((float)((*b).fRotationRandomRange));
        (*a).vRotationBias.X = ((float)((*b).vRotationBias.X));
        (*a).vRotationBias.Y = ((float)((*b).vRotationBias.Y));
        (*a).vRotationBias.Z = ((float)((*b).vRotationBias.Z));
        (*a).bUseBoundBoxCenter = ((bool)((*b).bUseBoundBoxCenter));
        return a;
    }

    /// <summary>
    /// Assigns a preset in three parts. First, ibr copies the name-table reference at offset zero
    /// of the preset. Second, AssignRoadData copies the road data. Third, the intersection data is
    /// copied with the same four ibr calls as AssignIntersectionData.
    /// </summary>
    internal unsafe static RoadPreset* AssignRoadPreset(RoadPreset* a, RoadPreset* other)
    {
        ibr(((NameTable_V2.NameTableRef*)(a)), ((NameTable_V2.NameTableRef*)(other)));
        AssignRoadData((&(*a).RoadData_), (&other->RoadData_));
        RoadPreset.IntersectionData* _tmp26 = (&other->IntersectionData_);
        RoadPreset.IntersectionData* _tmp25 = (&(*a).IntersectionData_);
        ibr(((NameTable_V2.NameTableRef*)(_tmp25)), ((NameTable_V2.NameTableRef*)(_tmp26)));
        ibr((&_tmp25->MeshExt), (&_tmp26->MeshExt));
        ibr((&_tmp25->ScraperIn), (&_tmp26->ScraperIn));
        ibr((&_tmp25->ScraperOut), (&_tmp26->ScraperOut));
        return a;
    }

    /// <summary>
    /// Copies width, MeshAlternate and the four flags directly, while each of the three mesh
    /// references is passed to ibr.
    /// </summary>
    internal unsafe static RoadPreset.RoadData* AssignRoadData(RoadPreset.RoadData* a, RoadPreset.RoadData* b)
    {
        (*a).Width = ((float)((*b).Width));
        ibr((&(*a).MeshRight), (&(*b).MeshRight));
        ibr((&(*a).MeshLeft), (&(*b).MeshLeft));
        ibr((&(*a).MeshMiddle), (&(*b).MeshMiddle));
        (*a).MeshAlternate = ((int)((*b).MeshAlternate));
        (*a).UnknownX14 = ((bool)((*b).UnknownX14));
        (*a).ShiftStretch = ((bool)((*b).ShiftStretch));
        (*a).IsSplitRoad = ((bool)((*b).IsSplitRoad));
        (*a).UnknownX17 = ((bool)((*b).UnknownX17));
        return a;
    }

    /// <summary>
    /// Passes the reference at offset zero, then MeshExt, ScraperIn and ScraperOut, each with its
    /// source counterpart, to ibr.
    /// </summary>
    internal unsafe static RoadPreset.IntersectionData* AssignIntersectionData(RoadPreset.IntersectionData* a, RoadPreset.IntersectionData* b)
    {
        ibr(((NameTable_V2.NameTableRef*)(a)), ((NameTable_V2.NameTableRef*)(b)));
        ibr((&(*a).MeshExt), (&(*b).MeshExt));
        ibr((&(*a).ScraperIn), (&(*b).ScraperIn));
        ibr((&(*a).ScraperOut), (&(*b).ScraperOut));
        return a;
    }

    /// <summary>
    /// Returns the address of the embedded Box, so writes through the result change the road record
    /// itself.
    /// </summary>
    internal unsafe static Box3Class* GetRoadBox(alRoad* a)
    {
        return (&(*a).Box);
    }


    /// <summary>
    /// Always reports ready without reading a.
    /// </summary>
    [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)]
    internal unsafe static bool IsScheduledTaskReady(ScheduledTaskClass* a)
    {
        return true;
    }

    /// <summary>
    /// Works on members at fixed byte offsets: it passes offset 12 to ihd, then passes offset 40
    /// with 0 to ihg.
    /// </summary>
    internal unsafe static void ResetShadowBlobBucket(alTerrain.Shadow_Blob_Bucket* a)
    {
        ihd((((pc*)(((byte*)(a) + 12)))));
        ihg((((std.pd*)(((byte*)(a) + 40)))), 0);
    }

    /// <summary>
    /// Zeroes Center, Extent, Axis and pStart, then passes a with that's Center and Extent to iey.
    /// Axis and pStart of that are never read here.
    /// </summary>
    [global::System.Runtime.CompilerServices.SpecialName()]
    internal unsafe static LineSegmentClass* AssignLineSegment(LineSegmentClass* a, LineSegmentClass* that)
    {
        (*a).Center.X = 0;
        (*a).Center.Y = 0;
        (*a).Center.Z = 0;
        (*a).Extent.X = 0;
        (*a).Extent.Y = 0;
        (*a).Extent.Z = 0;
        (*a).Axis.X = 0;
        (*a).Axis.Y = 0;
        (*a).Axis.Z = 0;
        (*a).pStart.X = 0;
        (*a).pStart.Y = 0;
        (*a).pStart.Z = 0;
        iey(a, (&(*that).Center), (&(*that).Extent));
        return a;
    }

    /// <summary>
    /// Sets bIgnoreDestroyBank from onoff, which crosses the boundary as a one-byte bool.
    /// </summary>
    internal unsafe static void SetSceneFlag(alScene* a, [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)] bool onoff)
    {
        (*a).bIgnoreDestroyBank = ((bool)(onoff));
    }

    /// <summary>
    /// Copies the raw 16-bit value, so no float conversion takes place.
    /// </summary>
    [global::System.Runtime.CompilerServices.SpecialName()]
    internal unsafe static D3DXFLOAT16* AssignHalfFloat(D3DXFLOAT16* a, D3DXFLOAT16* b)
    {
        (*a).value = ((ushort)((*b).value));
        return a;
    }

    /// <summary>
    /// Returns the static hul pointer, so every caller gets the same value.
    /// </summary>
    internal unsafe static alAssetManager* GetAssetManager()
    {
        return hul;
    }

    /// <summary>
    /// Reads the 32-bit int at byte offset 16 and returns it as unsigned, so a negative value there
    /// comes back as a large number.
    /// </summary>
    internal unsafe static uint GetFqLength(std.fq* a)
    {
        return ((uint)(*((int*)(((byte*)(a)) + 16))));
    }

    /// <summary>
    /// Puts a into the empty inline state first, so it holds a valid empty string when ihw is
    /// called with _Right, start 0 and the largest uint count. Nothing previously held in a is
    /// freed.
    /// </summary>
    [global::System.Runtime.CompilerServices.SpecialName()]
    internal unsafe static std.ga* AssignWideStringBlock(std.ga* a, std.ga* _Right)
    {
        (*a)._Myres = 7;
        (*a)._Mysize = 0;
        *((short*)(a)) = 0;
        ihw(a, _Right, 0, 4294967295);
        return a;
    }

    /// <summary>
    /// Same release rule as ReleaseWideString, except that the heap block is passed to delete
    /// instead of _PG_free.
    /// </summary>
    internal unsafe static void ReleaseWideStringBlock(std.ga* a)
    {
        if ((8 <= ((*a)._Myres))) {
            delete((&(*a))->_Bx._Ptr);
        }
        (*a)._Myres = 7;
        (*a)._Mysize = 0;
        *((short*)(a)) = 0;
    }

    /// <summary>
    /// Returns the stored size field _Mysize.
    /// </summary>
    internal unsafe static uint GetWideStringBlockSize(std.ga* a)
    {
        return ((*a)._Mysize);
    }

    /// <summary>
    /// Narrow counterpart of AssignWideStringBlock: it resets a to capacity 15 and then passes
    /// _Right, start 0 and the largest uint count to iic.
    /// </summary>
    [global::System.Runtime.CompilerServices.SpecialName()]
    internal unsafe static FixedStringBuffer* AssignNarrowString(FixedStringBuffer* a, FixedStringBuffer* _Right)
    {
        (*a)._Myres = 15;
        (*a)._Mysize = 0;
        *((sbyte*)(a)) = 0;
        iic(a, _Right, 0, 4294967295);
        return a;
    }

    /// <summary>
    /// Sets capacity 15, size 0 and a zero first byte without freeing anything, so it fits only a
    /// record that owns no heap block.
    /// </summary>
    internal unsafe static FixedStringBuffer* InitNarrowString(FixedStringBuffer* a)
    {
        (*a)._Myres = 15;
        (*a)._Mysize = 0;
        *((sbyte*)(a)) = 0;
        return a;
    }

    /// <summary>
    /// Resets a to the empty inline state, measures _Ptr up to its terminating zero, and passes the
    /// pointer and that length to iic.
    /// </summary>
    internal unsafe static FixedStringBuffer* InitNarrowStringFrom(FixedStringBuffer* a, sbyte* _Ptr)
    {
        (*a)._Myres = 15;
        (*a)._Mysize = 0;
        *((sbyte*)(a)) = 0;
        var _tmp33 = ((sbyte*)(_Ptr));
        // The loop checks the first char before stepping, so an empty string gives length 0 and
        // "ab" stops two chars in with length 2. _Ptr is dereferenced, so it must not be null.
        if (((*_Ptr) != 0)) {
            do
            {
                ++_tmp33;
            }
            while (((*_tmp33) != 0));
        }
        var length = ((int)(_tmp33 - _Ptr));
        iic(a, _Ptr, ((System.UInt32)(length)));
        return a;
    }

    /// <summary>
    /// Frees the heap block through _PG_free when the capacity is 16 or more, then restores the
    /// empty inline state. A second call finds capacity 15 and frees nothing.
    /// </summary>
    internal unsafe static void ReleaseNarrowString(FixedStringBuffer* a)
    {
        if ((16 <= ((*a)._Myres))) {
            _PG_free((&(*a))->_Bx._Ptr);
        }
        (*a)._Myres = 15;
        (*a)._Mysize = 0;
        *((sbyte*)(a)) = 0;
    }

    /// <summary>
    /// Passes _Right with start 0 and the largest uint count to iic and returns iic's result.
    /// </summary>
    internal unsafe static FixedStringBuffer* AppendNarrowString(FixedStringBuffer* a, FixedStringBuffer* _Right)
    {
        return iic(a, _Right, 0, 4294967295);
    }

    /// <summary>
    /// Uses the same zero-terminated length scan as InitNarrowStringFrom but does not reset a
    /// first, so whatever a holds is still there when iic runs.
    /// </summary>
    internal unsafe static FixedStringBuffer* AppendNarrowCString(FixedStringBuffer* a, sbyte* _Ptr)
    {
        var _tmp35 = ((sbyte*)(_Ptr));
        if (((*_Ptr) != 0)) {
            do
            {
                ++_tmp35;
            }
            while (((*_tmp35) != 0));
        }
        var length = ((int)(_tmp35 - _Ptr));
        return iic(a, _Ptr, ((System.UInt32)(length)));
    }

    /// <summary>
    /// Returns _Mysize, the same value GetNarrowStringCount gives.
    /// </summary>
    internal unsafe static uint GetNarrowStringLength(FixedStringBuffer* a)
    {
        return ((*a)._Mysize);
    }

    /// <summary>
    /// Returns _Mysize, identical to GetNarrowStringLength.
    /// </summary>
    internal unsafe static uint GetNarrowStringCount(FixedStringBuffer* a)
    {
        return ((*a)._Mysize);
    }

    /// <summary>
    /// Frees through _PG_free when the capacity is 8 or more, then restores the empty inline state.
    /// A second call sees capacity 7 and frees nothing.
    /// </summary>
    internal unsafe static void ReleaseWideString(WideString* a)
    {
        if ((8 <= ((*a)._Myres))) {
            _PG_free((&(*a))->_Bx._Ptr);
        }
        (*a)._Myres = 7;
        (*a)._Mysize = 0;
        *((short*)(a)) = 0;
    }

    /// <summary>
    /// Scans _Ptr for its terminating zero char, then passes the pointer and the unsigned length to
    /// iii and returns iii's result. An empty string yields length 0.
    /// </summary>
    internal unsafe static WideString* AssignWideCString(WideString* a, char* _Ptr)
    {
        var _tmp39 = ((char*)(_Ptr));
        if ((*_Ptr != 0)) {
            do
            {
                ++_tmp39;
            }
            while ((*_tmp39 != 0));
        }
        var length = ((uint)(_tmp39 - _Ptr));
        return iii(a, _Ptr, length);
    }

    /// <summary>
    /// Returns _Mysize without touching the buffer.
    /// </summary>
    internal unsafe static uint GetWideStringSize(WideString* a)
    {
        return ((*a)._Mysize);
    }

    /// <summary>
    /// Forwards the same pointer to ClearStringTable.
    /// </summary>
    internal unsafe static void ClearListVector(IntVector* a)
    {
        ClearStringTable(a);
    }

    /// <summary>
    /// Counts elements as (end - begin) / 28, with begin read at offset 0 and end at offset 4, so
    /// each element spans 28 bytes. Example: begin 1000 and end 1084 give 3.
    /// </summary>
    internal unsafe static uint GetVectorCount(IntVector* a)
    {
        return (((uint)(((*((int*)(((byte*)(a)) + 4))) - (*((int*)(a)))) / 28)));
    }

    /// <summary>
    /// Sets all four float components to 0 and returns a.
    /// </summary>
    internal unsafe static Rect* ZeroVector4(Rect* a)
    {
        (*a).x = 0;
        (*a).y = 0;
        (*a).z = 0;
        (*a).w = 0;
        return a;
    }

    /// <summary>
    /// Copies the four float components x, y, z and w.
    /// </summary>
    [global::System.Runtime.CompilerServices.SpecialName()]
    internal unsafe static Rect* AssignVector4(Rect* a, Rect* copy)
    {
        (*a).x = ((float)((*copy).x));
        (*a).y = ((float)((*copy).y));
        (*a).z = ((float)((*copy).z));
        (*a).w = ((float)((*copy).w));
        return a;
    }

    /// <summary>
    /// Does nothing.
    /// </summary>
    internal unsafe static void DestroyVector4(Rect* a)
    {

    }

    /// <summary>
    /// Integer version of ZeroVector4.
    /// </summary>
    internal unsafe static bn* ZeroVector4Int(bn* a)
    {
        (*a).x = 0;
        (*a).y = 0;
        (*a).z = 0;
        (*a).w = 0;
        return a;
    }

    /// <summary>
    /// Copies the four int components.
    /// </summary>
    [global::System.Runtime.CompilerServices.SpecialName()]
    internal unsafe static bn* AssignVector4Int(bn* a, bn* copy)
    {
        (*a).x = ((int)((*copy).x));
        (*a).y = ((int)((*copy).y));
        (*a).z = ((int)((*copy).z));
        (*a).w = ((int)((*copy).w));
        return a;
    }

    /// <summary>
    /// Does nothing.
    /// </summary>
    internal unsafe static void DestroyVector4Int(bn* a)
    {

    }

    /// <summary>
    /// Copies the first 32-bit int of a into b and returns b.
    /// </summary>
    internal unsafe static IteratorCell* CopyFirstIntToOut(ArrayAllocator* a, IteratorCell* b)
    {
        *((int*)(b)) = *((int*)(a));
        return b;
    }

    /// <summary>
    /// Copies the 32-bit int at byte offset 4 of a into b and returns b.
    /// </summary>
    internal unsafe static IteratorCell* CopySecondIntToOut(ArrayAllocator* a, IteratorCell* b)
    {
        *((int*)(b)) = *((int*)(((byte*)(a)) + 4));
        return b;
    }

    /// <summary>
    /// Compares only the stored _Ptr values, so two records are unequal exactly when those pointers
    /// differ.
    /// </summary>
    [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)]
    internal unsafe static bool NotEqualInt(std.be* a, std.be* _Right)
    {
        return ((*a)._Ptr != (*_Right)._Ptr);
    }

    /// <summary>
    /// Zeroes eleven consecutive ints (44 bytes) and returns a.
    /// </summary>
    internal unsafe static mq* InitLinkedBuffer(mq* a)
    {
        ((int*)(a))[0] = 0;
        ((int*)(a))[1] = 0;
        ((int*)(a))[2] = 0;
        ((int*)(a))[3] = 0;
        ((int*)(a))[4] = 0;
        ((int*)(a))[5] = 0;
        ((int*)(a))[6] = 0;
        ((int*)(a))[7] = 0;
        ((int*)(a))[8] = 0;
        ((int*)(a))[9] = 0;
        ((int*)(a))[10] = 0;
        return a;
    }

    /// <summary>
    /// Passes blocks to nsp and leaves every other field as it was.
    /// </summary>
    internal unsafe static void ReleaseLinkedBuffer(mq* a)
    {
        nsp((*a).blocks);
    }

    /// <summary>
    /// Scans slots from *index onward and returns the first slot whose leading int is nonzero. It
    /// returns null when the int at offset 4 is zero or when *index reaches the count stored at
    /// offset 0.
    /// </summary>
    internal unsafe static std.mr* FindNextOccupiedSlot(mq* a, uint* index)
    {
        if ((((int*)(a))[1] == 0)) {
            return null;
        }
        // A nonzero value at offset 8 is used as the slot array address. Zero means the slots sit
        // inline, starting at offset 12.
        var _tmp51 = (*((uint*)(((byte*)(a)) + 8)));
        std.mr* p_blocks;
        if ((_tmp51 != 0)) {
            p_blocks = ((std.mr*)(_tmp51));
        }
        else {
            p_blocks = ((std.mr*)(((byte*)(a)) + 12));
        }
        // Slots are 8 bytes apart, so slot i lies at p_blocks + i * 8. The hint is issued for the
        // slot *index names before the scan starts.
        Prefetch_Temporal(((void*)(((byte*)(p_blocks)) + ((*index) * 8))));
        while (((*index) < ((uint)(((int*)(a))[0])))) {
            var slot = ((std.mr*)(((byte*)(p_blocks)) + ((*index) * 8)));
            // *index advances before the test, so on success it already names the next slot and
            // the returned slot is number *index - 1. The next call resumes from there.
            ++(*index);
            if ((*((int*)(slot)) != 0)) {
                return slot;
            }
        }
        return null;
    }

    /// <summary>
    /// Reinterprets both pointers as std.mz and forwards them to ijk.
    /// </summary>
    [global::System.Runtime.CompilerServices.SpecialName()]
    internal unsafe static std.hi* AssignHiContainer(std.hi* a, std.hi* _Right)
    {
        ijk(((std.mz*)(a)), ((std.mz*)(_Right)));
        return a;
    }

    /// <summary>
    /// Reads the handle at offset 0 and passes it to hyp only when it is nonzero. The next two
    /// helpers repeat this for other record types.
    /// </summary>
    internal unsafe static void ReleaseHashSet(ResourceHandle* a)
    {
        var handle = (*((uint*)(a)));
        if ((handle != 0)) {
            hyp(handle);
        }
    }

    internal unsafe static void ReleaseHashTable(ShaderHandle* a)
    {
        var handle = (*((uint*)(a)));
        if ((handle != 0)) {
            hyp(handle);
        }
    }

    internal unsafe static void ReleaseNodeBuffer(nr* a)
    {
        var handle = (*((uint*)(a)));
        if ((handle != 0)) {
            hyp(handle);
        }
    }

    /// <summary>
    /// When the begin pointer is nonzero, the container base is released and the block is deleted.
    /// The three header ints are then zeroed in every case, so a zero begin goes straight to
    /// zeroing.
    /// </summary>
    internal unsafe static void ClearNsVector(AllocatorHolder* a)
    {
        if ((*((int*)(a)) != 0)) {
            ReleaseContainerBase(((std._Container_base0*)(a)));
            delete(((void*)(*((int*)(a)))));
        }
        ((int*)(a))[0] = 0;
        ((int*)(a))[1] = 0;
        ((int*)(a))[2] = 0;
    }

    /// <summary>
    /// Zeroes the three header ints, leaving the vector with no storage.
    /// </summary>
    internal unsafe static std.nt* InitNtVector(std.nt* a)
    {
        ((int*)(a))[0] = 0;
        ((int*)(a))[1] = 0;
        ((int*)(a))[2] = 0;
        return a;
    }

    /// <summary>
    /// Same as ClearNsVector, except that DestroyTerrainTextures runs first over the range from
    /// offset 0 to offset 4, with the allocator at offset 12. The elements are destroyed before
    /// their storage is deleted.
    /// </summary>
    internal unsafe static void ClearNtVector(std.nt* a)
    {
        if ((*((int*)(a)) != 0)) {
            ReleaseContainerBase(((std._Container_base0*)(a)));
            var _tmp73 = default(std._Nonscalar_ptr_iterator_tag);
            DestroyTerrainTextures(((TerrainTexture*)(((int*)(a))[0])), ((TerrainTexture*)(((int*)(a))[1])), ((TerrainAllocator*)(((byte*)(a)) + 12)), _tmp73);
            delete(((void*)(*((int*)(a)))));
        }
        ((int*)(a))[0] = 0;
        ((int*)(a))[1] = 0;
        ((int*)(a))[2] = 0;
    }

    /// <summary>
    /// Same clear sequence as ClearNsVector.
    /// </summary>
    internal unsafe static void ClearOlVector(std.ol* a)
    {
        if ((*((int*)(a)) != 0)) {
            ReleaseContainerBase(((std._Container_base0*)(a)));
            delete(((void*)(*((int*)(a)))));
        }
        ((int*)(a))[0] = 0;
        ((int*)(a))[1] = 0;
        ((int*)(a))[2] = 0;
    }

    /// <summary>
    /// Reinterprets both pointers as std.oo and forwards them to iko.
    /// </summary>
    [global::System.Runtime.CompilerServices.SpecialName()]
    internal unsafe static stdext.ho* AssignHoContainer(stdext.ho* a, stdext.ho* _Right)
    {
        iko(((std.oo*)(a)), ((std.oo*)(_Right)));
        return a;
    }

    /// <summary>
    /// Zeroes the three header ints.
    /// </summary>
    internal unsafe static std.pd* InitPdVector(std.pd* a)
    {
        ((int*)(a))[0] = 0;
        ((int*)(a))[1] = 0;
        ((int*)(a))[2] = 0;
        return a;
    }

    /// <summary>
    /// Same clear sequence as ClearNsVector.
    /// </summary>
    internal unsafe static void ClearPdVector(std.pd* a)
    {
        if ((*((int*)(a)) != 0)) {
            ReleaseContainerBase(((std._Container_base0*)(a)));
            delete(((void*)(*((int*)(a)))));
        }
        ((int*)(a))[0] = 0;
        ((int*)(a))[1] = 0;
        ((int*)(a))[2] = 0;
    }

    /// <summary>
    /// Copies nothing and returns a unchanged.
    /// </summary>
    [global::System.Runtime.CompilerServices.SpecialName()]
    internal unsafe static QxBase* AssignQx(QxBase* a, QxBase* b)
    {
        return a;
    }
}
