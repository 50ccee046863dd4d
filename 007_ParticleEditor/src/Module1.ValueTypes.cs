internal unsafe partial class Module1
{
    /// <summary>
    /// Copies floats 0–2 and 4–6 from source into target and leaves floats 3 and 7 of target as
    /// they were, then returns target so calls can be chained.
    /// </summary>
    internal static Box3Class* CopyBox3(Box3Class* target, Box3Class* source)
    {
        float* dst = (float*)target;
        float* src = (float*)source;
        dst[0] = src[0];
        dst[1] = src[1];
        dst[2] = src[2];
        dst[4] = src[4];
        dst[5] = src[5];
        dst[6] = src[6];
        return target;
    }

    /// <summary>
    /// Writes 0 to all eight floats of the box, including slots 3 and 7 that CopyBox3 does not
    /// touch. InitUserData uses it on the two boxes inside a user-data record.
    /// </summary>
    internal static Box3Class* ZeroBox3(Box3Class* box)
    {
        float* values = (float*)box;
        for (int i = 0; i < 8; i++)
        {
            values[i] = 0f;
        }
        return box;
    }

    /// <summary>
    /// The base-type link is the pointer stored 4 bytes into the runtime type record. InheritsFrom
    /// follows it until it reaches null.
    /// </summary>
    internal static RunTimeTypeClass* GetBaseType(RunTimeTypeClass* rtti)
    {
        return *(RunTimeTypeClass**)((byte*)rtti + 4);
    }

    /// <summary>
    /// Walks the chain starting at rtti itself, so a type counts as inheriting from itself. A null
    /// rtti gives false at once. The walk ends only at a null base link, so a chain that loops back
    /// on itself would never end.
    /// </summary>
    internal static bool InheritsFrom(RunTimeTypeClass* rtti, RunTimeTypeClass* target)
    {
        for (RunTimeTypeClass* current = rtti; current != null; current = GetBaseType(current))
        {
            if (current == target)
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// The list counts as empty when the link stored at +8 holds the list's own +4 address, that
    /// is, when it points back into the list header instead of at another node.
    /// </summary>
    internal static bool IsEmpty(GenericMultiLinkedList* list)
    {
        return *(byte**)((byte*)list + 8) == (byte*)list + 4;
    }

    /// <summary>
    /// An iterator is two ints, and both are copied. The const, reverse and reverse-const forms
    /// below do the same thing for their own types.
    /// </summary>
    internal static GenericMultiLinkedListIterator* AssignIterator(GenericMultiLinkedListIterator* target, GenericMultiLinkedListIterator* source)
    {
        ((int*)target)[0] = ((int*)source)[0];
        ((int*)target)[1] = ((int*)source)[1];
        return target;
    }

    internal static GenericMultiLinkedListConstIterator* AssignConstIterator(GenericMultiLinkedListConstIterator* target, GenericMultiLinkedListConstIterator* source)
    {
        ((int*)target)[0] = ((int*)source)[0];
        ((int*)target)[1] = ((int*)source)[1];
        return target;
    }

    internal static GenericMultiLinkedListReverseIterator* AssignReverseIterator(GenericMultiLinkedListReverseIterator* target, GenericMultiLinkedListReverseIterator* source)
    {
        ((int*)target)[0] = ((int*)source)[0];
        ((int*)target)[1] = ((int*)source)[1];
        return target;
    }

    internal static GenericMultiLinkedListReverseConstIterator* AssignReverseConstIterator(GenericMultiLinkedListReverseConstIterator* target, GenericMultiLinkedListReverseConstIterator* source)
    {
        ((int*)target)[0] = ((int*)source)[0];
        ((int*)target)[1] = ((int*)source)[1];
        return target;
    }

    /// <summary>
    /// Always returns null and ignores the cull object.
    /// </summary>
    internal static sbyte* GetNull(CullObjectClass* cullObject)
    {
        return null;
    }

    /// <summary>
    /// True when the int at +4 is nonzero. Only that field is read.
    /// </summary>
    internal static bool HasCullTarget(CullObjectClass* cullObject)
    {
        return *(int*)((byte*)cullObject + 4) != 0;
    }

    /// <summary>
    /// Returns false for every object, without reading it.
    /// </summary>
    internal static bool NeverCulled(CullObjectClass* cullObject)
    {
        return false;
    }

    internal static Vector4i* AsPointer(Vector4i* vector)
    {
        return vector;
    }

    /// <summary>
    /// Same as AssignVector4iChained: both copy the four ints through CopyVector4i and return
    /// target.
    /// </summary>
    internal static Vector4i* AssignVector4i(Vector4i* target, Vector4i* source)
    {
        CopyVector4i(target, source);
        return target;
    }

    internal static void CopyVector4i(Vector4i* target, Vector4i* source)
    {
        int* dst = (int*)target;
        int* src = (int*)source;
        dst[0] = src[0];
        dst[1] = src[1];
        dst[2] = src[2];
        dst[3] = src[3];
    }

    internal static Vector4i* AssignVector4iChained(Vector4i* target, Vector4i* source)
    {
        CopyVector4i(target, source);
        return target;
    }

    /// <summary>
    /// The colour is copied as one 4-byte int, so all of its channels move in a single store.
    /// </summary>
    internal static alColor* AssignColor(alColor* target, alColor* source)
    {
        *(int*)target = *(int*)source;
        return target;
    }

    internal static Vector3i* AssignVector3i(Vector3i* target, Vector3i* source)
    {
        CopyVector3i(target, source);
        return target;
    }

    internal static void CopyVector3i(Vector3i* target, Vector3i* source)
    {
        int* dst = (int*)target;
        int* src = (int*)source;
        dst[0] = src[0];
        dst[1] = src[1];
        dst[2] = src[2];
    }

    /// <summary>
    /// The matrix is stored as three rows of four floats. Only the first three floats of each row
    /// (indices 0–2, 4–6, 8–10) are cleared, and the fourth float of each row keeps its value.
    /// </summary>
    internal static Mat3Class* ZeroMatrix3(Mat3Class* matrix)
    {
        float* values = (float*)matrix;
        for (int row = 0; row < 3; row++)
        {
            values[row * 4] = 0f;
            values[row * 4 + 1] = 0f;
            values[row * 4 + 2] = 0f;
        }
        return matrix;
    }

    /// <summary>
    /// Zeroes target, then copies the same nine floats from source, so each cleared slot is
    /// overwritten. If target and source are the same matrix, the copy reads the values just zeroed
    /// and the result is all zeros.
    /// </summary>
    internal static Mat3Class* AssignMatrix3(Mat3Class* target, Mat3Class* source)
    {
        ZeroMatrix3(target);
        CopyMatrix3(target, source);
        return target;
    }

    internal static Mat3Class* AssignMatrix3Chained(Mat3Class* target, Mat3Class* source)
    {
        CopyMatrix3(target, source);
        return target;
    }

    internal static void CopyMatrix3(Mat3Class* target, Mat3Class* source)
    {
        float* dst = (float*)target;
        float* src = (float*)source;
        for (int row = 0; row < 3; row++)
        {
            dst[row * 4] = src[row * 4];
            dst[row * 4 + 1] = src[row * 4 + 1];
            dst[row * 4 + 2] = src[row * 4 + 2];
        }
    }

    /// <summary>
    /// All four floats of target are zeroed before CopyMatrix2 runs. Because CopyMatrix2 does
    /// nothing when target equals source, assigning a matrix to itself leaves it all zeros.
    /// </summary>
    internal static Mat2Class* AssignMatrix2(Mat2Class* target, Mat2Class* source)
    {
        float* dst = (float*)target;
        dst[0] = 0f;
        dst[1] = 0f;
        dst[2] = 0f;
        dst[3] = 0f;
        CopyMatrix2(target, source);
        return target;
    }

    internal static void CopyMatrix2(Mat2Class* target, Mat2Class* source)
    {
        // Comparing the pointers makes copying a matrix onto itself a no-op.
        if (target != source)
        {
            float* dst = (float*)target;
            float* src = (float*)source;
            dst[0] = src[0];
            dst[1] = src[1];
            dst[2] = src[2];
            dst[3] = src[3];
        }
    }

    internal static FacingClass* AssignFacing(FacingClass* target, FacingClass* source)
    {
        float* dst = (float*)target;
        float* src = (float*)source;
        dst[0] = src[0];
        dst[1] = src[1];
        dst[2] = src[2];
        return target;
    }

    internal static HalfPlane2Class* AssignHalfPlane2(HalfPlane2Class* target, HalfPlane2Class* source)
    {
        float* dst = (float*)target;
        float* src = (float*)source;
        dst[0] = src[0];
        dst[1] = src[1];
        dst[2] = src[2];
        dst[3] = src[3];
        return target;
    }

    internal static CircleClass* AssignCircle(CircleClass* target, CircleClass* source)
    {
        float* dst = (float*)target;
        float* src = (float*)source;
        dst[0] = src[0];
        dst[1] = src[1];
        dst[2] = src[2];
        return target;
    }

    /// <summary>
    /// The sort key is the int stored at +208.
    /// </summary>
    internal static int GetSortKey(alRenderable* renderable)
    {
        return *(int*)((byte*)renderable + 208);
    }

    /// <summary>
    /// The tests run in order and stop at the first true one: flag bits 0, 2 and 3 of the byte at
    /// +64, then IsRenderableVisible, then bit 4. For example, a flags byte of 0x04 returns true
    /// without calling IsRenderableVisible.
    /// </summary>
    internal static bool IsSkippable(alRenderable* renderable)
    {
        byte flags = *((byte*)renderable + 64);
        return (flags & 1) != 0
            || (flags & 4) != 0
            || (flags & 8) != 0
            || IsRenderableVisible((alPGPRenderable*)renderable)
            || (*((byte*)renderable + 64) & 16) != 0;
    }

    internal static bool IsFlagBit0Set(alRenderable* renderable)
    {
        return (*((byte*)renderable + 64) & 1) != 0;
    }

    internal static bool IsFlagBit2Set(alRenderable* renderable)
    {
        return (*((byte*)renderable + 64) & 4) != 0;
    }

    internal static bool IsFlagBit3Set(alRenderable* renderable)
    {
        return (*((byte*)renderable + 64) & 8) != 0;
    }

    internal static bool IsFlagBit4Set(alRenderable* renderable)
    {
        return (*((byte*)renderable + 64) & 16) != 0;
    }

    /// <summary>
    /// Copies five floats and then a sixth 4-byte field as an int, 24 bytes in all. The lit and
    /// lit-bump versions follow the same pattern with 8+1 and 14+1 fields.
    /// </summary>
    internal static alPrimVertex* AssignPrimVertex(alPrimVertex* target, alPrimVertex* source)
    {
        float* dst = (float*)target;
        float* src = (float*)source;
        for (int i = 0; i < 5; i++)
        {
            dst[i] = src[i];
        }
        ((int*)target)[5] = ((int*)source)[5];
        return target;
    }

    internal static alLitVertex* AssignLitVertex(alLitVertex* target, alLitVertex* source)
    {
        float* dst = (float*)target;
        float* src = (float*)source;
        for (int i = 0; i < 8; i++)
        {
            dst[i] = src[i];
        }
        ((int*)target)[8] = ((int*)source)[8];
        return target;
    }

    internal static alLitBumpVertex* AssignLitBumpVertex(alLitBumpVertex* target, alLitBumpVertex* source)
    {
        float* dst = (float*)target;
        float* src = (float*)source;
        for (int i = 0; i < 14; i++)
        {
            dst[i] = src[i];
        }
        ((int*)target)[14] = ((int*)source)[14];
        return target;
    }

    /// <summary>
    /// 31 is binary 11111, so this overwrites the mask with bits 0–4 set and clears any higher
    /// bits. EnableAllEffects instead ORs in the same five bits and keeps the rest.
    /// </summary>
    internal static alSceneEffectsParams* SetAllEffects(alSceneEffectsParams* effects)
    {
        *(int*)effects = 31;
        return effects;
    }

    internal static void NoOpEffects(alSceneEffectsParams* effects)
    {
    }

    internal static void EnableAllEffects(alSceneEffectsParams* effects)
    {
        *(int*)effects |= 31;
    }

    /// <summary>
    /// The enum value is used as a bit mask. For example, postFx = 4 with onOff true ORs in bit 2,
    /// and with onOff false clears only bit 2.
    /// </summary>
    internal static void SetPostFxEnabled(alSceneEffectsParams* effects, alPostFxEnum postFx, bool onOff)
    {
        if (onOff)
        {
            *(int*)effects |= (int)postFx;
        }
        else
        {
            *(int*)effects &= ~(int)postFx;
        }
    }

    /// <summary>
    /// Writes a static shared by every caller, not a field of any object.
    /// </summary>
    internal static void SetGlobalEnabled(bool onOff)
    {
        globalEnabled = onOff;
    }

    /// <summary>
    /// ClearCollisionResult overwrites every float zeroed here, so the final contents are exactly
    /// the state that ClearCollisionResult writes.
    /// </summary>
    internal static Collision3.Result* ResetCollisionResult(Collision3.Result* result)
    {
        float* values = (float*)result;
        values[2] = 0f;
        values[3] = 0f;
        values[4] = 0f;
        values[6] = 0f;
        values[7] = 0f;
        values[8] = 0f;
        ClearCollisionResult(result);
        return result;
    }

    /// <summary>
    /// Floats 0 and 4 become 1, the int at +4 and floats 2–3 and 5–9 become 0, and the bytes at +40
    /// and +41 become 1 and 0.
    /// </summary>
    internal static void ClearCollisionResult(Collision3.Result* result)
    {
        byte* bytes = (byte*)result;
        float* values = (float*)result;
        values[0] = 1f;
        *(int*)(bytes + 4) = 0;
        values[2] = 0f;
        values[3] = 0f;
        values[4] = 1f;
        values[5] = 0f;
        values[6] = 0f;
        values[7] = 0f;
        values[8] = 0f;
        values[9] = 0f;
        *(sbyte*)(bytes + 40) = 1;
        *(sbyte*)(bytes + 41) = 0;
    }

    /// <summary>
    /// The arguments are passed in swapped order because CopyMemoryBlob takes the source first and
    /// the destination second.
    /// </summary>
    internal static alMemoryBlob* AssignMemoryBlob(alMemoryBlob* target, alMemoryBlob* other)
    {
        CopyMemoryBlob(other, target);
        return target;
    }

    /// <summary>
    /// Frees the buffer that begins at +0, then nulls all three pointers so the blob reads as
    /// empty, with zero used size and zero capacity.
    /// </summary>
    internal static void ReleaseMemoryBlob(alMemoryBlob* blob)
    {
        FreeObject(*(void**)blob);
        *(byte**)blob = null;
        *(byte**)((byte*)blob + 4) = null;
        *(byte**)((byte*)blob + 8) = null;
    }

    /// <summary>
    /// A blob holds three pointers: the buffer start at +0, the capacity end at +4 and the used end
    /// at +8. The used byte count is the distance from start to used end.
    /// </summary>
    internal static void CopyMemoryBlob(alMemoryBlob* source, alMemoryBlob* dest)
    {
        byte* sourceBegin = *(byte**)source;
        uint used = (uint)(*(byte**)((byte*)source + 8) - sourceBegin);
        byte* destBegin = *(byte**)dest;
        // This branch is taken only when the destination's capacity is too small. Otherwise the
        // existing buffer is reused and only its used end moves.
        if (used > (uint)(*(byte**)((byte*)dest + 4) - destBegin))
        {
            // ReserveMemory rounds the request up to a multiple of 16 and may replace the buffer,
            // so the start pointer is read again afterwards. After that, both the capacity end and
            // the used end are written as start plus used.
            ReserveMemory(dest, used);
            CopyMemoryBlock(*(void**)dest, *(void**)source, used);
            destBegin = *(byte**)dest;
            *(byte**)((byte*)dest + 4) = destBegin + used;
            *(byte**)((byte*)dest + 8) = destBegin + used;
        }
        else
        {
            // The bytes fit in the current buffer, so they are copied in place and the capacity
            // end is left unchanged.
            CopyMemoryBlock(destBegin, sourceBegin, used);
            *(byte**)((byte*)dest + 8) = *(byte**)dest + used;
        }
    }

    /// <summary>
    /// The number of bytes in use, from the buffer start up to the used end.
    /// </summary>
    internal static uint GetUsedSize(alMemoryBlob* blob)
    {
        return (uint)(*(byte**)((byte*)blob + 8) - *(byte**)blob);
    }

    /// <summary>
    /// The allocated byte count, from the buffer start up to the capacity end.
    /// </summary>
    internal static uint GetCapacity(alMemoryBlob* blob)
    {
        return (uint)(*(byte**)((byte*)blob + 4) - *(byte**)blob);
    }

    internal static void ReserveMemory(alMemoryBlob* blob, uint newSize)
    {
        byte* begin = *(byte**)blob;
        uint used = (uint)(*(byte**)((byte*)blob + 8) - begin);
        // Rounds up to a multiple of 16. For example, 20 becomes 32, 16 stays 16, and 0 stays 0.
        // Requests above 0xFFFFFFF0 wrap around to 0 and take the branch that frees the buffer.
        newSize = (newSize + 15u) & 0xFFFFFFF0u;
        // When the rounded size equals the current capacity, nothing is allocated or copied.
        if (newSize == (uint)(*(byte**)((byte*)blob + 4) - begin))
        {
            return;
        }

        if (newSize > 0u)
        {
            byte* buffer = (byte*)AllocateBlock(newSize);
            // When shrinking below the used size, only the first newSize bytes survive. For
            // example, with 40 bytes used and a request of 20 (rounded to 32), 32 bytes are kept
            // and the used end becomes buffer + 32.
            uint kept = newSize < used ? newSize : used;
            CopyMemoryBlock(buffer, *(void**)blob, kept);
            FreeObject(*(void**)blob);
            *(byte**)blob = buffer;
            *(byte**)((byte*)blob + 4) = buffer + newSize;
            *(byte**)((byte*)blob + 8) = buffer + kept;
        }
        else
        {
            // A rounded size of zero frees the buffer and leaves all three pointers null.
            FreeObject(begin);
            *(byte**)blob = null;
            *(byte**)((byte*)blob + 4) = null;
            *(byte**)((byte*)blob + 8) = null;
        }
    }

    internal static void ReleaseCapturedException(tbb.captured_exception* exception)
    {
    }

    internal static void ReleaseTbbException(tbb.tbb_exception* exception)
    {
        DestroyException((Standard.exception*)exception);
    }

    /// <summary>
    /// Clears both ints of target, then lets AssignQueueIterator2 copy from source.
    /// </summary>
    internal static tbb.@internal.concurrent_queue_iterator_base_v3* AssignQueueIterator(tbb.@internal.concurrent_queue_iterator_base_v3* target, tbb.@internal.concurrent_queue_iterator_base_v3* source)
    {
        ((int*)target)[0] = 0;
        ((int*)target)[1] = 0;
        AssignQueueIterator2(target, source);
        return target;
    }

    /// <summary>
    /// Sets up a user-data record: the int at +0, the two 8-float boxes at +4 and +36, and three
    /// ints at +68 are all set to zero.
    /// </summary>
    internal static alUtils.alUserData* InitUserData(alUtils.alUserData* userData)
    {
        byte* bytes = (byte*)userData;
        *(int*)bytes = 0;
        ZeroBox3((Box3Class*)(bytes + 4));
        ZeroBox3((Box3Class*)(bytes + 36));
        int* list = (int*)(bytes + 68);
        list[0] = 0;
        list[1] = 0;
        list[2] = 0;
        return userData;
    }

    /// <summary>
    /// Returns target and copies nothing from source.
    /// </summary>
    internal static eastl.allocator* AssignAllocator(eastl.allocator* target, eastl.allocator* source)
    {
        return target;
    }

    /// <summary>
    /// The evaluated data is seven floats, and all of them are copied.
    /// </summary>
    internal static SplineClass.EvaluatedData* AssignEvaluatedData(SplineClass.EvaluatedData* target, SplineClass.EvaluatedData* source)
    {
        float* dst = (float*)target;
        float* src = (float*)source;
        for (int i = 0; i < 7; i++)
        {
            dst[i] = src[i];
        }
        return target;
    }

    /// <summary>
    /// Either output pointer may be null, in which case that value is skipped. The two values come
    /// from the floats at +48 and +52.
    /// </summary>
    internal static void GetClipPlanes(alCamera* camera, float* zNear, float* zFar)
    {
        if (zNear != null)
        {
            *zNear = *(float*)((byte*)camera + 48);
        }
        if (zFar != null)
        {
            *zFar = *(float*)((byte*)camera + 52);
        }
    }

    /// <summary>
    /// Stores the new value at +64. If the float at +60 is not greater than it, +60 is raised to
    /// the new value plus 0.1. For example, setting 50 while +60 holds 40 changes +60 to 50.1.
    /// </summary>
    internal static void SetObjFadeBegin(alCamera* camera, float objFadeBegin)
    {
        byte* bytes = (byte*)camera;
        *(float*)(bytes + 64) = objFadeBegin;
        if (*(float*)(bytes + 60) <= objFadeBegin)
        {
            *(float*)(bytes + 60) = objFadeBegin + 0.1f;
        }
    }

    /// <summary>
    /// Clears the int at +76 before storing the field of view and aspect, then refreshes the
    /// camera's projection and state from them.
    /// </summary>
    internal static void SetFovAndAspect(alCamera* camera, float hfov, float aspect)
    {
        byte* bytes = (byte*)camera;
        *(int*)(bytes + 76) = 0;
        *(float*)(bytes + 80) = hfov;
        *(float*)(bytes + 84) = aspect;
        // The projection is refreshed before the general camera state, once the new field of view
        // and aspect are stored.
        RefreshCameraProjection(camera);
        RefreshCameraState(camera);
    }

    /// <summary>
    /// Mirrors GetClipPlanes: each output is written only when its pointer is not null, reading the
    /// floats at +80 and +84.
    /// </summary>
    internal static void GetFovAndAspect(alCamera* camera, float* hfov, float* aspect)
    {
        if (hfov != null)
        {
            *hfov = *(float*)((byte*)camera + 80);
        }
        if (aspect != null)
        {
            *aspect = *(float*)((byte*)camera + 84);
        }
    }

    /// <summary>
    /// Copies field by field: the int at 0, eight floats at 4–32, the byte at 36, the float at 40,
    /// the byte at 44, four floats at 48–60 and the byte at 64. The other bytes inside the record
    /// are not copied.
    /// </summary>
    internal static alRandomizer* AssignRandomizer(alRandomizer* target, alRandomizer* source)
    {
        byte* dst = (byte*)target;
        byte* src = (byte*)source;
        *(int*)dst = *(int*)src;
        for (int offset = 4; offset <= 32; offset += 4)
        {
            *(float*)(dst + offset) = *(float*)(src + offset);
        }
        dst[36] = src[36];
        *(float*)(dst + 40) = *(float*)(src + 40);
        dst[44] = src[44];
        for (int offset = 48; offset <= 60; offset += 4)
        {
            *(float*)(dst + offset) = *(float*)(src + offset);
        }
        dst[64] = src[64];
        return target;
    }

    /// <summary>
    /// A preset is laid out as a name reference at +0, road data at +4 (24 bytes) and intersection
    /// data at +28, and each part goes through its own assign routine.
    /// </summary>
    internal static RoadPreset* AssignRoadPreset(RoadPreset* target, RoadPreset* other)
    {
        AssignNameTableRef((NameTable_V2.NameTableRef*)target, (NameTable_V2.NameTableRef*)other);
        AssignRoadData((RoadPreset.RoadData*)((byte*)target + 4), (RoadPreset.RoadData*)((byte*)other + 4));
        AssignIntersectionData((RoadPreset.IntersectionData*)((byte*)target + 28), (RoadPreset.IntersectionData*)((byte*)other + 28));
        return target;
    }

    /// <summary>
    /// Road data holds a float, three name references at +4, +8 and +12, an int at +16 and four
    /// single bytes at +20 to +23.
    /// </summary>
    internal static RoadPreset.RoadData* AssignRoadData(RoadPreset.RoadData* target, RoadPreset.RoadData* source)
    {
        byte* dst = (byte*)target;
        byte* src = (byte*)source;
        *(float*)dst = *(float*)src;
        AssignNameTableRef((NameTable_V2.NameTableRef*)(dst + 4), (NameTable_V2.NameTableRef*)(src + 4));
        AssignNameTableRef((NameTable_V2.NameTableRef*)(dst + 8), (NameTable_V2.NameTableRef*)(src + 8));
        AssignNameTableRef((NameTable_V2.NameTableRef*)(dst + 12), (NameTable_V2.NameTableRef*)(src + 12));
        *(int*)(dst + 16) = *(int*)(src + 16);
        dst[20] = src[20];
        dst[21] = src[21];
        dst[22] = src[22];
        dst[23] = src[23];
        return target;
    }

    internal static RoadPreset.IntersectionData* AssignIntersectionData(RoadPreset.IntersectionData* target, RoadPreset.IntersectionData* source)
    {
        byte* dst = (byte*)target;
        byte* src = (byte*)source;
        // Assigns four name references, at offsets 0, 4, 8 and 12.
        for (int offset = 0; offset <= 12; offset += 4)
        {
            AssignNameTableRef((NameTable_V2.NameTableRef*)(dst + offset), (NameTable_V2.NameTableRef*)(src + offset));
        }
        return target;
    }

    /// <summary>
    /// Returns the address of the box stored inside the road at +324, not a copy, so writes through
    /// the result change the road.
    /// </summary>
    internal static Box3Class* GetBoundingBox(alRoad* road)
    {
        return (Box3Class*)((byte*)road + 324);
    }

    /// <summary>
    /// Always reports the task as ready, without reading it.
    /// </summary>
    internal static bool IsTaskReady(ScheduledTaskClass* task)
    {
        return true;
    }

    /// <summary>
    /// Clears the blob list at +12 and then resizes the vector at +40 to zero elements.
    /// </summary>
    internal static void ResetShadowBucket(alTerrain.Shadow_Blob_Bucket* bucket)
    {
        ClearBlobList((rf*)((byte*)bucket + 12));
        ResizeBlobVector((Standard.rg*)((byte*)bucket + 40), 0u);
    }

    internal static LineSegmentClass* AssignLineSegment(LineSegmentClass* target, LineSegmentClass* source)
    {
        // Target is treated as four vectors of four floats. The first three floats of each are
        // zeroed before the endpoints are set from source's vectors at +0 and +16.
        float* values = (float*)target;
        for (int vector = 0; vector < 4; vector++)
        {
            values[vector * 4] = 0f;
            values[vector * 4 + 1] = 0f;
            values[vector * 4 + 2] = 0f;
        }
        SetLineSegmentEndpoints(target, (Vector3SIMD*)source, (Vector3SIMD*)((byte*)source + 16));
        return target;
    }

    /// <summary>
    /// The alScene helpers below each read or write one field at a fixed byte offset inside the
    /// scene.
    /// </summary>
    internal static void SetSceneEnabled(alScene* scene, bool onOff)
    {
        *(bool*)((byte*)scene + 3147052) = onOff;
    }

    internal static alLightContext* GetLightContext(alScene* scene)
    {
        return *(alLightContext**)((byte*)scene + 3147088);
    }

    internal static void SetSceneOrigin(alScene* scene, Vector3* origin)
    {
        float* dst = (float*)((byte*)scene + 3146928);
        float* src = (float*)origin;
        dst[0] = src[0];
        dst[1] = src[1];
        dst[2] = src[2];
    }

    /// <summary>
    /// Returns the address of the effects parameters inside the scene, so the flag helpers above
    /// can change them in place.
    /// </summary>
    internal static alSceneEffectsParams* GetSceneEffectsParams(alScene* scene)
    {
        return (alSceneEffectsParams*)((byte*)scene + 3147100);
    }

    internal static void SetSceneAuxFlag(alScene* scene, bool onOff)
    {
        *(bool*)((byte*)scene + 3147132) = onOff;
    }

    internal static void SetParticleManager(alScene* scene, alPGParticleManager* manager)
    {
        *(alPGParticleManager**)((byte*)scene + 3147332) = manager;
    }

    internal static alPGParticleManager* GetParticleManager(alScene* scene)
    {
        return *(alPGParticleManager**)((byte*)scene + 3147332);
    }

    /// <summary>
    /// Reads the int at +16 of the string object as an unsigned size.
    /// </summary>
    internal static uint GetSize(Standard.hc* text)
    {
        return (uint)(*(int*)((byte*)text + 16));
    }

    /// <summary>
    /// Before AssignSubstring runs, target is put into an empty state: +20 is set to 7, +16 to 0,
    /// and the first character to 0. AssignSubstring then starts at position 0 with uint.MaxValue
    /// as the count, so the count sets no limit of its own.
    /// </summary>
    internal static Standard.hm* AssignBasicString(Standard.hm* target, Standard.hm* right)
    {
        byte* bytes = (byte*)target;
        *(int*)(bytes + 20) = 7;
        *(int*)(bytes + 16) = 0;
        *(short*)bytes = 0;
        AssignSubstring(target, right, 0u, uint.MaxValue);
        return target;
    }
}
