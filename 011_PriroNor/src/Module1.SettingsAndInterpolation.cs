/*
 * Provides low-level helpers that treat native structures as raw memory: element copiers,
 * construct and destroy routines, iterators, and vector bookkeeping for several record types. It
 * also holds three ways of blending two floats, an in-place HSV to RGB conversion, and conversions
 * between managed strings and zero-terminated byte strings. Iterators and vector headers are
 * single 32-bit words, or groups of them, holding addresses, and stepping and counting use fixed
 * element strides: 8 bytes for settings and sort entries, 16 for points and 28 for the string
 * iterator. Counts come from subtracting a begin word at offset 0 from an end word at offset 4.
 * Nothing is shared between calls beyond the memory the caller passes in.
 */
using System;

internal partial class Module1
{
    internal static unsafe alFatVertex* Assign(alFatVertex* target, alFatVertex* source)
    {
        // Copies the vertex as 36 four-byte words, 144 bytes in all, so the copy covers no more
        // and no less than that span whatever the fields inside are.
        int* targetWords = (int*)target;
        int* sourceWords = (int*)source;
        for (int i = 0; i < 36; i++)
        {
            targetWords[i] = sourceWords[i];
        }

        return target;
    }

    internal static unsafe alTerrainTrackPreset.TerrainTexture* Assign(alTerrainTrackPreset.TerrainTexture* target, alTerrainTrackPreset.TerrainTexture* source)
    {
        // The texture is copied in three pieces: a reference at offset 0, a part at offset 4
        // copied by its own routine, and a single byte at offset 8.
        bji((NameTable_V2.NameTableRef*)target, (NameTable_V2.NameTableRef*)source);
        ckr((hw*)((byte*)target + 4), (hw*)((byte*)source + 4));
        *((byte*)target + 8) = *((byte*)source + 8);

        return target;
    }

    internal static unsafe void* DeleteProfileNode(std.vp._Node* node, uint flags)
    {
        std.vu* entry;
        // The entry sits 8 bytes into the node, and its profile data sits 4 bytes further in, so
        // the data passed to ckn begins 12 bytes from the node's start.
        entry = (std.vu*)((byte*)node + 8);
        ckn((PGProfileData*)((byte*)entry + 4));
        // Bit 0 of flags decides whether the node's memory is released; other bits are ignored.
        // The node is first torn down in either case, and the same address is returned.
        if ((flags & 1u) != 0)
        {
            delete(node);
        }

        return node;
    }

    internal static unsafe void DestroyProfileNode(std.vp._Node* node)
    {
        std.vu* entry;
        // Same teardown as DeleteProfileNode, node plus 8 plus 4, except that the node's memory is
        // never released here.
        entry = (std.vu*)((byte*)node + 8);
        ckn((PGProfileData*)((byte*)entry + 4));
    }

    internal static unsafe void DestroyProfileEntry(std.vu* entry)
    {
        // The profile data begins 4 bytes past the entry's start; the first word is left
        // untouched.
        ckn((PGProfileData*)((byte*)entry + 4));
    }

    internal static unsafe void DestroyProfileEntry(std.abn* entry)
    {
        ckn((PGProfileData*)((byte*)entry + 4));
    }

    /// <summary>
    /// The iterator is a single word holding the address it points at.
    /// </summary>
    internal static unsafe std.be* InitIterator(std.be* self, SingletonManager** _Right)
    {
        *(SingletonManager***)self = _Right;

        return self;
    }

    internal static unsafe SingletonManager** Dereference(std.be* self)
    {
        return *(SingletonManager***)self;
    }

    internal static unsafe void TidySettings(std.abp* self)
    {
        // The first word is the buffer's start address. It is released only when non-zero, so a
        // vector that never allocated skips cuy and delete.
        if (*(int*)self != 0)
        {
            cuy((std._Container_base0*)self);
            delete((void*)*(int*)self);
        }

        *(int*)self = 0;
        *(int*)((byte*)self + 4) = 0;
        *(int*)((byte*)self + 8) = 0;
    }

    internal static unsafe int Distance(std.ec* self, std.dh* _Right)
    {
        // C# binds subtraction tighter than the shift, so this is the byte distance divided by 8.
        // Addresses 0x40 and 0x20 give 32 bytes, which is 4 elements.
        return *(int*)self - *(int*)_Right >> 3;
    }

    internal static unsafe uint SettingCount(std.abp* self)
    {
        // The end address at offset 4 minus the begin address at offset 0, in 8-byte elements. An
        // empty or unallocated vector has both words equal and yields 0.
        return (uint)(*(int*)((byte*)self + 4) - *(int*)self >> 3);
    }

    internal static unsafe void DestroySettingRange(std.abp* self, alLODSettings.Model.StaticSetting.Setting* _First, alLODSettings.Model.StaticSetting.Setting* _Last)
    {
    }

    internal static unsafe void DestroySettingVector(std.abp* self)
    {
        // Same sequence as TidySettings: release the buffer if one is present, then zero the
        // begin, end and third header words.
        if (*(int*)self != 0)
        {
            cuy((std._Container_base0*)self);
            delete((void*)*(int*)self);
        }

        *(int*)self = 0;
        *(int*)((byte*)self + 4) = 0;
        *(int*)((byte*)self + 8) = 0;
    }

    /// <summary>
    /// Zeroes the three header words; the allocator argument is not read.
    /// </summary>
    internal static unsafe std.abx* InitSettingStorage(std.abx* self, std.abt* _Al)
    {
        *(int*)self = 0;
        *(int*)((byte*)self + 4) = 0;
        *(int*)((byte*)self + 8) = 0;

        return self;
    }

    internal static unsafe void DestroySettingStorage(std.abx* self)
    {
    }

    internal static unsafe std.abt* Assign(std.abt* target, std.abt* source)
    {
        return (std.abt*)target;
    }

    internal static unsafe void DeallocateSettings(std.abt* self, alLODSettings.Model.StaticSetting.Setting* _Ptr, uint __unnamed001)
    {
        // The count argument is ignored; the whole block at _Ptr is handed to delete.
        delete(_Ptr);
    }

    internal static unsafe int Distance(std.dh* self, std.dh* _Right)
    {
        return *(int*)self - *(int*)_Right >> 3;
    }

    internal static unsafe std.abv* Assign(std.abv* target, std.abv* source)
    {
        return (std.abv*)target;
    }

    internal static unsafe uint MaxSettingCount(std.abp* self)
    {
        // A fixed upper bound that does not depend on the vector's contents.
        return (uint)536870911;
    }

    internal static unsafe alLODSettings.Model.StaticSetting.Setting* AllocateSettings(std.abt* self, uint _Count)
    {
        // The requested element count is passed straight to cmv; the allocator object is not
        // consulted.
        return cmv(_Count, default);
    }

    internal static unsafe uint MaxSettingCount(std.abt* self)
    {
        return (uint)536870911;
    }

    internal static unsafe bool IteratorsDiffer(std.ev* self, std.ev* _Right)
    {
        // Iterators compare by the address word alone. The vector argument given at construction
        // is not stored, so iterators from different vectors compare by address only.
        return *(int*)self != *(int*)_Right;
    }

    internal static unsafe std.ev* InitIterator(std.ev* self, alLODSettings.Model.StaticSetting.Setting* _Parg, std._Container_base0* _Pvector)
    {
        *(alLODSettings.Model.StaticSetting.Setting**)self = _Parg;

        return self;
    }

    internal static unsafe bool IteratorsEqual(std.ev* self, std.ev* _Right)
    {
        return *(int*)self == *(int*)_Right;
    }

    internal static unsafe void CheckCompatible(std.ev* left, std.ev* right)
    {
    }

    internal static unsafe float CosineInterpolate(hu* self, float first, float second, float position, float start, float end)
    {
        float weight;
        double offset;
        double range;
        double angle;
        // A zero-width range would divide by zero, so in that case the first value is returned
        // unchanged.
        if (end != start)
        {
            // The position is made relative to start and divided by the range width, giving the
            // fraction of the way through, which is then scaled by pi. At the start the angle is
            // 0, and at the end it is pi.
            offset = (double)position - (double)start;
            range = (double)end - (double)start;
            angle = offset / range * 3.1415927410125732;
            // The weight is half of one minus cva of that angle. It sets how much of the second
            // value is mixed in, and one minus it sets the share of the first.
            weight = (float)((1d - cva((float)angle)) * 0.5);

            return (float)((1d - weight) * (double)first + (double)weight * (double)second);
        }

        return first;
    }

    internal static unsafe float LinearInterpolate(hu* self, float first, float second, float position, float start, float end)
    {
        // When start equals end, the second value is returned. CosineInterpolate returns the first
        // in the same case.
        if (end != start)
        {
            double firstPart;
            double secondPart;
            double range;
            // Each endpoint is weighted by the distance to the opposite end. With first 10, second
            // 20, start 0, end 10 and position 2.5, this gives (7.5·10 + 2.5·20)/10 = 12.5.
            // Positions outside start..end extrapolate rather than clamp.
            firstPart = ((double)end - (double)position) * (double)first;
            secondPart = ((double)position - (double)start) * (double)second;
            range = (double)end - (double)start;

            return (float)((firstPart + secondPart) / range);
        }

        return second;
    }

    internal static unsafe float StepInterpolate(hu* self, float first, float second, float position, float start, float end)
    {
        // Holds the first value over the whole range; position, start and end are not read.
        return (float)first;
    }

    internal static int Min(int left, int right)
    {
        // When both arguments are equal, right is returned; the result is the same value either
        // way.
        return right > left ? left : right;
    }

    internal static unsafe std._Nonscalar_ptr_iterator_tag PointerCategory(std.dc* iterator, std.gs** pointer)
    {
        // Returns a default tag value; both arguments are unused.
        std._Nonscalar_ptr_iterator_tag _Result = default;

        return _Result;
    }

    internal static unsafe std._Nonscalar_ptr_iterator_tag PointerCategory(std.dh* iterator, tv** pointer)
    {
        std._Nonscalar_ptr_iterator_tag _Result = default;

        return _Result;
    }

    internal static unsafe void FillMeshPointers(alMesh** _Dest, uint _Count, alMesh** _Val)
    {
        // A zero count writes nothing. Otherwise *_Val is read again on each pass and stored into
        // _Count consecutive slots.
        if (_Count > 0)
        {
            do
            {
                *_Dest = *_Val;
                --_Count;
                _Dest += 1;
            }
            while (_Count != 0);
        }
    }

    internal static unsafe void DestroyString(std.nv* _Alval, std.gs* _Pdest)
    {
        // When the word at offset 20 is 16 or more, the first word is treated as a separately
        // allocated buffer and freed. Below 16, nothing is freed.
        if (16u <= *(uint*)((byte*)_Pdest + 20))
        {
            _PG_free(*(void**)_Pdest);
        }

        *(int*)((byte*)_Pdest + 20) = 15;
        *(int*)((byte*)_Pdest + 16) = 0;
        *(sbyte*)_Pdest = 0;
    }

    internal static unsafe void DestroyTerrainTexture(std.oy* _Alval, alTerrainTrackPreset.TerrainTexture* _Pdest)
    {
        // Teardown is left to bmd; the allocator argument is unused.
        bmd(_Pdest);
    }

    internal static unsafe void DestroySortEntry(std.ow* _Alval, tv* _Pdest)
    {
    }

    internal static unsafe alTerrainTrackPreset.TerrainTexture* ForwardTerrainTexture(alTerrainTrackPreset.TerrainTexture* _Arg)
    {
        return _Arg;
    }

    internal static unsafe void DestroyPoint(std.pa* _Alval, std.uc* _Pdest)
    {
    }

    internal static unsafe alMesh** CopyMeshPointers(alMesh** _First, alMesh** _Last, alMesh** _Dest, std.pf* __unnamed003, alMesh** __unnamed004, std._Scalar_ptr_iterator_tag __unnamed005)
    {
        // The byte span is divided by 4 and multiplied back, which rounds down to whole 4-byte
        // pointers. Three pointers give 12 bytes.
        uint byteCount = (uint)(((byte*)_Last - (byte*)_First >> 2) * 4);
        // memmove copes with overlapping ranges and returns its destination. Adding the byte count
        // gives one past the last slot written.
        return (alMesh**)((byte*)memmove(_Dest, _First, byteCount) + byteCount);
    }

    internal static unsafe void ConstructUInt(std.sh* self, uint* _Ptr, uint* _Val)
    {
        try
        {
            // A null destination is skipped without copying.
            if (_Ptr != null)
            {
                *_Ptr = *_Val;
            }
        }
        catch
        {
            delete(_Ptr, _Ptr);
            throw;
        }
    }

    internal static unsafe void DestroyItem(std.uj* _Alval, std.dt* _Pdest)
    {
    }

    internal static unsafe std.dt* ForwardItem(std.dt* _Arg)
    {
        return _Arg;
    }

    internal static unsafe tv* ForwardSortEntry(tv* _Arg)
    {
        return _Arg;
    }

    internal static unsafe tv* MoveSortEntry(tv* _Arg)
    {
        return _Arg;
    }

    internal static unsafe tv* MoveSortEntries(tv* _First, tv* _Last, tv* _Dest, std.ow* _Al)
    {
        std._Nonscalar_ptr_iterator_tag _Res = default;
        // A default tag is passed along with the range, destination and allocator; the work is
        // done by cnw.
        return cnw(_First, _Last, _Dest, _Al, default, _Res);
    }

    internal static unsafe void DestroySettings(alLODSettings.Model.StaticSetting.Setting* _First, alLODSettings.Model.StaticSetting.Setting* _Last, std.abt* _Al)
    {
    }

    internal static unsafe std.vu* ForwardProfileEntry(std.vu* _Val)
    {
        return _Val;
    }

    internal static unsafe void ConstructProfileEntry(std.ud* _Alval, std.vu* _Pdest, std.vu* _Src)
    {
        try
        {
            // The first word is copied directly, and the profile data 4 bytes in is copied by col.
            // Nothing is written when the destination is null.
            if (_Pdest != null)
            {
                *(int*)_Pdest = *(int*)_Src;
                col((PGProfileData*)((byte*)_Pdest + 4), (PGProfileData*)((byte*)_Src + 4));
            }
        }
        catch
        {
            delete(_Pdest, _Pdest);
            throw;
        }
    }

    internal static unsafe void AllocatorDestroyString(std.nv* self, std.gs* _Ptr)
    {
        // Identical to DestroyString: a buffer is freed only when the word at offset 20 is at
        // least 16, then the object is reset to 15, 0 and an empty first byte.
        if (16u <= *(uint*)((byte*)_Ptr + 20))
        {
            _PG_free(*(void**)_Ptr);
        }

        *(int*)((byte*)_Ptr + 20) = 15;
        *(int*)((byte*)_Ptr + 16) = 0;
        *(sbyte*)_Ptr = 0;
    }

    internal static unsafe void AllocatorDestroySortEntry(std.ow* self, tv* _Ptr)
    {
    }

    internal static unsafe void AllocatorDestroyTerrainTexture(std.oy* self, alTerrainTrackPreset.TerrainTexture* _Ptr)
    {
        // Calls bmd; the memory itself is not released.
        bmd(_Ptr);
    }

    internal static unsafe void AllocatorDestroyPoint(std.pa* self, std.uc* _Ptr)
    {
    }

    internal static unsafe void AllocatorConstructProfileEntry(std.ud* self, std.vu* _Ptr, std.vu* _Val)
    {
        try
        {
            if (_Ptr != null)
            {
                *(int*)_Ptr = *(int*)_Val;
                col((PGProfileData*)((byte*)_Ptr + 4), (PGProfileData*)((byte*)_Val + 4));
            }
        }
        catch
        {
            delete(_Ptr, _Ptr);
            throw;
        }
    }

    internal static unsafe void AllocatorDestroyItem(std.uj* self, std.dt* _Ptr)
    {
    }

    internal static unsafe std.gs* Dereference(std.dc* self)
    {
        // Returns the address stored in the iterator's single word.
        return *(std.gs**)self;
    }

    internal static unsafe std.dc* Increment(std.dc* self)
    {
        *(int*)self += 28;

        return self;
    }

    internal static unsafe tv* Dereference(std.dh* self)
    {
        return *(tv**)self;
    }

    internal static unsafe std.dh* Increment(std.dh* self)
    {
        *(int*)self += 8;

        return self;
    }

    internal static unsafe tv* Dereference(std.ec* self)
    {
        return *(tv**)self;
    }

    internal static unsafe alScene.WindDisturbanceStruct* Assign(alScene.WindDisturbanceStruct* target, alScene.WindDisturbanceStruct* source)
    {
        // Copies nine consecutive floats, 36 bytes; anything past them is left alone.
        float* targetValues = (float*)target;
        float* sourceValues = (float*)source;
        for (int i = 0; i < 9; i++)
        {
            targetValues[i] = sourceValues[i];
        }

        return (alScene.WindDisturbanceStruct*)target;
    }

    internal static unsafe std.ev* SettingsBegin(std.abp* self, std.ev* result)
    {
        *(int*)result = *(int*)self;

        return result;
    }

    internal static unsafe std.ev* SettingsEnd(std.abp* self, std.ev* result)
    {
        *(int*)result = *(int*)((byte*)self + 4);

        return result;
    }

    internal static unsafe void SortEntries(tv* _First, tv* _Last)
    {
        // The byte span has its low three bits cleared and must exceed 8, which means at least two
        // 8-byte entries. One entry (8 bytes) or none skips cpb entirely.
        if (8 < ((byte*)_Last - (byte*)_First & -8))
        {
            cpb(_First, _Last, default, default);
        }
    }

    internal static unsafe void SortEntryRange(tv* _First, tv* _Last)
    {
        cpc(_First, _Last);
    }

    internal static unsafe void FinishEntrySort(tv* _First, tv* _Last)
    {
        // Passes the range on to cpd with a default third argument.
        cpd(_First, _Last, default);
    }

    internal static unsafe void ConstructTerrainTexture(std.oy* _Alval, alTerrainTrackPreset.TerrainTexture* _Pdest, alTerrainTrackPreset.TerrainTexture* _Src)
    {
        try
        {
            // The copy into a non-null destination is done by cpm.
            if (_Pdest != null)
            {
                cpm(_Pdest, _Src);
            }
        }
        catch
        {
            delete(_Pdest, _Pdest);
            throw;
        }
    }

    internal static unsafe std.dt* MoveItem(std.dt* _Arg)
    {
        return _Arg;
    }

    internal static unsafe tv* PassSortEntry(tv* _Arg)
    {
        return _Arg;
    }

    internal static unsafe tv* NoSortEntry(tv* entry)
    {
        // Returns a null pointer; the argument is not read.
        return default;
    }

    internal static unsafe std._Nonscalar_ptr_iterator_tag PointerCategory(alLODSettings.Model.StaticSetting.Setting* first, alLODSettings.Model.StaticSetting.Setting* last)
    {
        std._Nonscalar_ptr_iterator_tag _Result = default;

        return _Result;
    }

    internal static unsafe void DestroySettings(alLODSettings.Model.StaticSetting.Setting* _First, alLODSettings.Model.StaticSetting.Setting* _Last, std.abt* _Al, std._Nonscalar_ptr_iterator_tag __unnamed003)
    {
    }

    internal static unsafe std.vu* MoveProfileEntry(std.vu* _Arg)
    {
        return _Arg;
    }

    internal static unsafe void DestroyString(std.gs* _Ptr)
    {
        if (16u <= *(uint*)((byte*)_Ptr + 20))
        {
            _PG_free(*(void**)_Ptr);
        }

        *(int*)((byte*)_Ptr + 20) = 15;
        *(int*)((byte*)_Ptr + 16) = 0;
        *(sbyte*)_Ptr = 0;
    }

    internal static unsafe void DestroySortEntry(tv* _Ptr)
    {
    }

    internal static unsafe void DestroyTerrainTexture(alTerrainTrackPreset.TerrainTexture* _Ptr)
    {
        bmd(_Ptr);
    }

    internal static unsafe void DestroyPoint(std.uc* _Ptr)
    {
    }

    internal static unsafe void ConstructProfileEntry(std.vu* _Ptr, std.vu* _Val)
    {
        try
        {
            if (_Ptr != null)
            {
                *(int*)_Ptr = *(int*)_Val;
                col((PGProfileData*)((byte*)_Ptr + 4), (PGProfileData*)((byte*)_Val + 4));
            }
        }
        catch
        {
            delete(_Ptr, _Ptr);
            throw;
        }
    }

    internal static unsafe void DestroyItem(std.dt* _Ptr)
    {
    }

    internal static unsafe alLODSettings.Model.StaticSetting.Setting* CopySettings(std.abp* self, std.ev _First, std.ev _Last, alLODSettings.Model.StaticSetting.Setting* _Ptr)
    {
        std._Nonscalar_ptr_iterator_tag _Scalar = default;

        // The allocator object is taken 12 bytes into the vector header, after its three address
        // words, and passed to cpy with the source iterator range and the destination.
        return cpy(_First, _Last, _Ptr, (std.abt*)((byte*)self + 12), _Scalar);
    }

    internal static unsafe void* DeleteTerrainTexture(alTerrainTrackPreset.TerrainTexture* texture, uint flags)
    {
        // Teardown through bmd runs first. Bit 0 of flags then decides whether the memory is
        // released, and the same address is returned either way.
        bmd(texture);
        if ((flags & 1u) != 0)
        {
            delete(texture);
        }

        return texture;
    }

    internal static unsafe std.vu* Assign(std.vu* target, std.vu* source)
    {
        *(int*)target = *(int*)source;
        col((PGProfileData*)((byte*)target + 4), (PGProfileData*)((byte*)source + 4));

        return (std.vu*)target;
    }

    internal static unsafe bool EntryLess(tv* self, tv* rhs)
    {
        // Orders entries by the float at offset 4 alone. Entries with equal floats are neither
        // less than the other, so their relative order is left to the sorting routine.
        return *(float*)((byte*)self + 4) < *(float*)((byte*)rhs + 4);
    }

    internal static unsafe std.abn* Assign(std.abn* target, std.abn* _Right)
    {
        *(int*)target = *(int*)_Right;
        // Same two-part copy as the std.vu overload.
        col((PGProfileData*)((byte*)target + 4), (PGProfileData*)((byte*)_Right + 4));

        return (std.abn*)target;
    }

    internal static unsafe std.ew* PointsBegin(std.me* self, std.ew* result)
    {
        *(int*)result = *(int*)self;

        return result;
    }

    internal static unsafe std.ew* PointsEnd(std.me* self, std.ew* result)
    {
        *(int*)result = *(int*)((byte*)self + 4);

        return result;
    }

    internal static unsafe uint PointCount(std.me* self)
    {
        // Point elements are 16 bytes, so the byte span is shifted right by 4. A 64-byte span
        // gives 4 points.
        return (uint)(*(int*)((byte*)self + 4) - *(int*)self >> 4);
    }

    internal static unsafe uint MaxPointCount(std.me* self)
    {
        // A fixed upper bound that does not depend on the vector's contents.
        return (uint)268435455;
    }

    internal static unsafe std.uc* AllocatePoints(std.pa* self, uint _Count)
    {
        // The element count is passed to cpl; the allocator object is not read.
        return cpl(_Count, default);
    }

    internal static unsafe std.ew* InitIterator(std.ew* self, std.uc* _Parg, std._Container_base0* _Pvector)
    {
        *(std.uc**)self = _Parg;

        return self;
    }

    internal static unsafe uint MaxPointCount(std.pa* self)
    {
        return (uint)268435455;
    }

    internal static unsafe void MedianOfNine(tv* _First, tv* _Mid, tv* _Last)
    {
        uint step;
        tv* highMiddle;
        tv* lowMiddle;
        int doubleStep;
        int count;
        // The span is counted in 8-byte entries. Above 40 entries, nine positions are sampled;
        // otherwise only first, mid and last are passed to cpo.
        count = (int)((byte*)_Last - (byte*)_First >> 3);
        if (40 < count)
        {
            // The sample spacing is (count + 1) / 8 entries. For 100 entries that is 12, so
            // doubleStep is 192 bytes, or 24 entries.
            step = (uint)((count + 1) / 8);
            doubleStep = (int)step * 16;
            lowMiddle = (tv*)((byte*)_First + step * 8);
            // Three triples are passed to cpo: around the start (offsets 0, step and 2·step),
            // around _Mid (minus step, 0 and plus step), and ending at _Last (minus 2·step, minus
            // step, and _Last). The fourth call then takes the low, middle and high centres.
            cpo(_First, lowMiddle, (tv*)((byte*)_First + doubleStep));
            cpo((tv*)((byte*)_Mid - step * 8), _Mid, (tv*)((byte*)_Mid + step * 8));
            highMiddle = (tv*)((byte*)_Last - step * 8);
            cpo((tv*)((byte*)_Last - doubleStep), highMiddle, _Last);
            cpo(lowMiddle, _Mid, highMiddle);
        }
        else
        {
            cpo(_First, _Mid, _Last);
        }
    }

    internal static unsafe std.acc* InitEntryPair(std.acc* self, tv** _Val1, tv** _Val2)
    {
        *(tv**)self = *_Val1;
        *(tv**)((byte*)self + 4) = *_Val2;
        return self;
    }

    internal static unsafe tv* SortEntrySource(tv* _Src)
    {
        return _Src;
    }

    internal static unsafe int* NoDifference(tv* entry)
    {
        // Returns a null pointer; the entry is not read.
        return default;
    }

    internal static unsafe alTerrainTrackPreset.TerrainTexture* MoveTerrainTexture(alTerrainTrackPreset.TerrainTexture* _Arg)
    {
        return _Arg;
    }

    internal static unsafe void AllocatorConstructTerrainTexture(std.oy* self, alTerrainTrackPreset.TerrainTexture* _Ptr, alTerrainTrackPreset.TerrainTexture* _Val)
    {
        try
        {
            // Same construction as ConstructTerrainTexture: cpm copies into the destination when
            // it is non-null.
            if (_Ptr != null)
            {
                cpm(_Ptr, _Val);
            }
        }
        catch
        {
            delete(_Ptr, _Ptr);
            throw;
        }
    }

    internal static unsafe std.dt* PassItem(std.dt* _Arg)
    {
        return _Arg;
    }

    internal static unsafe void DestroySetting(std.abt* _Alval, alLODSettings.Model.StaticSetting.Setting* _Pdest)
    {
    }

    internal static unsafe alLODSettings.Model.StaticSetting.Setting* CopySettingsUninitialized(std.ev _First, std.ev _Last, alLODSettings.Model.StaticSetting.Setting* _Dest, std.abt* _Al)
    {
        std._Nonscalar_ptr_iterator_tag _Scalar = default;

        // A default tag, the iterator range, the destination and the allocator are handed to cpy,
        // which returns the result.
        return cpy(_First, _Last, _Dest, _Al, _Scalar);
    }

    internal static unsafe std.uc* CopyPoints(std.me* self, std.ew _First, std.ew _Last, std.uc* _Ptr)
    {
        std._Nonscalar_ptr_iterator_tag _Scalar = default;

        // The allocator is found 12 bytes into the vector header, as in CopySettings, and the copy
        // is done by cqh.
        return cqh(_First, _Last, _Ptr, (std.pa*)((byte*)self + 12), _Scalar);
    }

    internal static unsafe void AllocatorDestroySetting(std.abt* self, alLODSettings.Model.StaticSetting.Setting* _Ptr)
    {
    }

    internal static unsafe tv** ForwardSortEntryPointer(tv** _Arg)
    {
        return _Arg;
    }

    internal static unsafe std.aci* InitEntryPair(std.aci* self, tv** _Val1, tv** _Val2)
    {
        *(tv**)self = *_Val1;
        *(tv**)((byte*)self + 4) = *_Val2;
        return self;
    }

    internal static unsafe tv* UnwrapSortEntry(tv* _Arg)
    {
        return _Arg;
    }

    internal static unsafe tv* ReturnSortEntry(tv* _Arg)
    {
        return _Arg;
    }

    internal static unsafe std._Nonscalar_ptr_iterator_tag PointerCategory(std.ev* iterator, alLODSettings.Model.StaticSetting.Setting** pointer)
    {
        // Returns a default tag value; both arguments are unused.
        std._Nonscalar_ptr_iterator_tag _Result = default;

        return _Result;
    }

    internal static unsafe std.uc* CopyPointsUninitialized(std.ew _First, std.ew _Last, std.uc* _Dest, std.pa* _Al)
    {
        std._Nonscalar_ptr_iterator_tag _Scalar = default;

        // Forwards to cqh with a default tag.
        return cqh(_First, _Last, _Dest, _Al, _Scalar);
    }

    internal static unsafe void DestroySetting(alLODSettings.Model.StaticSetting.Setting* _Ptr)
    {
    }

    internal static unsafe alLODSettings.Model.StaticSetting.Setting* Dereference(std.ev* self)
    {
        return *(alLODSettings.Model.StaticSetting.Setting**)self;
    }

    internal static unsafe std.ev* Increment(std.ev* self)
    {
        *(int*)self += 8;

        return self;
    }

    internal static unsafe std._Nonscalar_ptr_iterator_tag PointerCategory(std.ew* iterator, std.uc** pointer)
    {
        std._Nonscalar_ptr_iterator_tag _Result = default;

        return _Result;
    }

    internal static unsafe std.uc* Dereference(std.ew* self)
    {
        return *(std.uc**)self;
    }

    internal static unsafe std.ew* Increment(std.ew* self)
    {
        *(int*)self += 16;

        return self;
    }

    internal static unsafe bool IteratorsDiffer(std.ew* self, std.ew* _Right)
    {
        // Compares only the address words.
        return *(int*)self != *(int*)_Right;
    }

    internal static unsafe bool IteratorsEqual(std.ew* self, std.ew* _Right)
    {
        return *(int*)self == *(int*)_Right;
    }

    internal static unsafe void CheckCompatible(std.ew* left, std.ew* right)
    {
    }

    internal static unsafe alLODSettings.Model.StaticSetting.Setting* ForwardSetting(alLODSettings.Model.StaticSetting.Setting* _Arg)
    {
        return _Arg;
    }

    internal static unsafe void ConstructPoint(std.pa* _Alval, std.uc* _Pdest, std.uc* _Src)
    {
        try
        {
            // A point is copied as two doubles, 16 bytes, the same size as the point stride. A
            // null destination is skipped.
            if (_Pdest != null)
            {
                *(double*)_Pdest = *(double*)_Src;
                *((double*)_Pdest + 1) = *((double*)_Src + 1);
            }
        }
        catch
        {
            delete(_Pdest, _Pdest);
            throw;
        }
    }

    internal static unsafe void AllocatorConstructPoint(std.pa* self, std.uc* _Ptr, std.uc* _Val)
    {
        try
        {
            // Same two-double copy as ConstructPoint, skipped for a null destination.
            if (_Ptr != null)
            {
                *(double*)_Ptr = *(double*)_Val;
                *((double*)_Ptr + 1) = *((double*)_Val + 1);
            }
        }
        catch
        {
            delete(_Ptr, _Ptr);
            throw;
        }
    }

    internal static unsafe std.uc* ForwardPoint(std.uc* _Arg)
    {
        return _Arg;
    }

    internal static unsafe void ConstructPoint(std.uc* _Ptr, std.uc* _Val)
    {
        try
        {
            // Same two-double copy again, without the allocator argument.
            if (_Ptr != null)
            {
                *(double*)_Ptr = *(double*)_Val;
                *((double*)_Ptr + 1) = *((double*)_Val + 1);
            }
        }
        catch
        {
            delete(_Ptr, _Ptr);
            throw;
        }
    }

    internal static unsafe std.uc* Assign(std.uc* target, std.uc* source)
    {
        *(double*)target = *(double*)source;
        *((double*)target + 1) = *((double*)source + 1);

        return target;
    }

    internal static unsafe std.aaz* Assign(std.aaz* target, std.aaz* _Right)
    {
        *(double*)target = *(double*)_Right;
        *((double*)target + 1) = *((double*)_Right + 1);

        return target;
    }

    internal static float floorf(float _X)
    {
        // The floor is computed in double and narrowed back to float. -1.5 gives -2.
        return (float)Math.Floor((double)_X);
    }

    internal static float floor(float _X)
    {
        return (float)Math.Floor((double)_X);
    }

    internal static unsafe void HsvToRgb(Vector3* color)
    {
        float* components;
        float hue;
        float saturation;
        float value;
        float fraction;
        float low;
        float falling;
        float rising;
        int sector;
        components = (float*)color;
        hue = components[0];
        saturation = components[1];
        value = components[2];
        // The input is read as hue in degrees, then saturation, then value, and the result
        // overwrites the same three slots as red, green and blue. With zero saturation, all three
        // become the value, a grey.
        if (saturation == 0)
        {
            components[2] = value;
            components[1] = value;
            components[0] = value;
        }
        else
        {
            // Only one turn is removed. A hue of 400 becomes 40, but 720 becomes 360, which
            // reaches sector 6 and falls to the default case.
            if (hue >= 360)
            {
                hue -= 360;
            }

            hue = (float)(hue / 60d);
            // The hue is cut into 60-degree sectors. sector is the whole part and fraction is how
            // far into the sector the hue lies.
            sector = (int)Math.Floor((double)hue);
            fraction = (float)((double)hue - (double)sector);
            // low, falling and rising are the three channel levels that are not at full value. For
            // hue 90, saturation 1 and value 1: sector is 1 and fraction is 0.5, so low is 0,
            // falling is 0.5 and rising is 0.5.
            low = (float)((1d - saturation) * value);
            falling = (float)((1d - (double)fraction * (double)saturation) * value);
            rising = (float)((1d - (1d - fraction) * saturation) * value);
            switch (sector)
            {
                case 0:
                    components[0] = value;
                    components[1] = rising;
                    components[2] = low;
                    break;
                case 1:
                    // Sector 1 sets red to falling, green to value and blue to low. The hue-90
                    // example gives (0.5, 1, 0).
                    components[0] = falling;
                    components[1] = value;
                    components[2] = low;
                    break;
                case 2:
                    components[0] = low;
                    components[1] = value;
                    components[2] = rising;
                    break;
                case 3:
                    components[0] = low;
                    components[1] = falling;
                    components[2] = value;
                    break;
                case 4:
                    components[0] = rising;
                    components[1] = low;
                    components[2] = value;
                    break;
                // Sector 5 lands here, and so does any other sector value, such as 6 after an
                // unreduced hue or a negative sector from a negative hue. All of them give red at
                // full value and blue falling.
                default:
                    components[0] = value;
                    components[1] = low;
                    components[2] = falling;
                    break;
            }
        }
    }

    internal static unsafe uint StringLength(sbyte* _First)
    {
        int i = 0;
        // Counts bytes up to the first zero byte; the terminator is not counted. An empty string
        // returns 0.
        while (_First[i] != 0)
        {
            ++i;
        }

        return (uint)i;
    }

    internal static unsafe sbyte* ToNativeString(string str)
    {
        int i;
        sbyte* new_string;
        // One extra byte is requested for the zero terminator. The caller takes over the memory
        // returned by cvn.
        new_string = (sbyte*)cvn((uint)(str.Length + 1));
        for (i = 0; i < str.Length; i++)
        {
            (*(sbyte*)(i + new_string)) = (sbyte)str[i];
        }

        (*(sbyte*)(str.Length + new_string)) = 0;

        return new_string;
    }

    internal static bool RunCommand(string command, string arguments, string working_directory)
    {
        // The error text that cre returns through the ref argument is discarded. This overload
        // passes true for showing errors.
        string error = null;
        return cre(command, arguments, working_directory, true, ref error);
    }

    internal static bool RunCommand(string command, string arguments, string working_directory, bool showerrors)
    {
        // Same as the three-argument overload except that the caller decides whether errors are
        // shown; the error text is still discarded.
        string error = null;
        return cre(command, arguments, working_directory, showerrors, ref error);
    }
}
