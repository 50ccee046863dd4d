internal partial class Module1 {
    internal static unsafe void ReleaseSlot(std.wt* _Alval, std.dv* _Pdest) {
    }
    internal static unsafe std.dv* ReturnDestination(std.dv* _Arg) {
        return _Arg;
    }
    internal static unsafe Element* ReturnElement(Element* _Arg) {
        return _Arg;
    }
    internal static unsafe Element* ReturnElementCopy(Element* _Arg) {
        return _Arg;
    }
    /// <summary>
    /// Forwards the range and destination to jgn with a default-constructed nonscalar iterator tag
    /// and a literal 0, and returns jgn's result unchanged.
    /// </summary>
    internal static unsafe Element* CopyElementsNonscalar(Element* _First, Element* _Last, Element* _Dest, std.rq* _Al) {
        std._Nonscalar_ptr_iterator_tag tag = default(std._Nonscalar_ptr_iterator_tag);
        return jgn(_First, _Last, _Dest, _Al, 0, tag);
    }
    internal static unsafe std.yx* ReturnValue(std.yx* _Val) {
        return _Val;
    }
    /// <summary>
    /// Does nothing when _Pdest is null. Otherwise it copies the leading 32-bit word directly and
    /// hands the rest of the value, from byte 4 on, to jhc.
    /// </summary>
    internal static unsafe void AssignValueWithRollback(std.wm* _Alval, std.yx* _Pdest, std.yx* _Src) {
        if (_Pdest == null) {
            return;
        }
        bool constructed = false;
        // The constructed flag is set only after jhc returns. If jhc throws, the finally block
        // passes _Pdest to delete and the exception still propagates; on success nothing is freed.
        try {
            *(int*)_Pdest = *(int*)_Src;
            jhc((PGProfileData*)((nint)_Pdest + 4), (PGProfileData*)((nint)_Src + 4));
            constructed = true;
        } finally {
            if (!constructed) {
                delete((void*)_Pdest, (void*)_Pdest);
            }
        }
    }
    /// <summary>
    /// Empty body, so a call leaves every Setting in [_First, _Last) as it was. The four-argument
    /// overload below is empty as well.
    /// </summary>
    internal static unsafe void DestroySettingRange(alLODSettings.Model.StaticSetting.Setting* _First, alLODSettings.Model.StaticSetting.Setting* _Last, std.afs* _Al) {
    }
    /// <summary>
    /// Reads the 32-bit word at byte 20 of the buffer as unsigned. When it is 16 or more, the
    /// pointer stored at byte 0 is passed to _PG_free. Afterwards the word at byte 20 is set to 15,
    /// the word at byte 16 to 0, and the first byte to 0, whichever branch ran.
    /// </summary>
    internal static unsafe void ResetBufferToEmpty(std.QzBase* self, std.FixedStringBuffer* _Ptr) {
        // For example, 15 skips the free and 31 frees the pointer. The comparison is unsigned, so
        // a negative stored value also counts as 16 or more.
        if (16u <= (uint)(*(int*)((nint)_Ptr + 20))) {
            _PG_free(*(void**)_Ptr);
        }
        *(int*)((nint)_Ptr + 20) = 15;
        *(int*)((nint)_Ptr + 16) = 0;
        *(sbyte*)_Ptr = 0;
    }
    internal static unsafe void ReleaseElement(std.rq* self, Element* _Ptr) {
    }
    /// <summary>
    /// Runs idy on the texture and frees nothing. The memory stays with the caller.
    /// </summary>
    internal static unsafe void ReleaseTerrainTexture(std.rs* self, alTerrainTrackPreset.TerrainTexture* _Ptr) {
        idy(_Ptr);
    }
    internal static unsafe void ReleaseDoubleSlot(std.rw* self, std.wl* _Ptr) {
    }
    /// <summary>
    /// Same steps as AssignValueWithRollback: null _Ptr returns at once, the int at byte 0 is
    /// copied, jhc copies from byte 4 on, and _Ptr is deleted only if jhc throws.
    /// </summary>
    internal static unsafe void AssignValueCopy(std.wm* self, std.yx* _Ptr, std.yx* _Val) {
        if (_Ptr == null) {
            return;
        }
        bool constructed = false;
        try {
            *(int*)_Ptr = *(int*)_Val;
            jhc((PGProfileData*)((nint)_Ptr + 4), (PGProfileData*)((nint)_Val + 4));
            constructed = true;
        } finally {
            if (!constructed) {
                delete((void*)_Ptr, (void*)_Ptr);
            }
        }
    }
    internal static unsafe void ReleaseDv(std.wt* self, std.dv* _Ptr) {
    }
    /// <summary>
    /// Treats the first pointer-sized field of the handle as the current FixedStringBuffer address.
    /// </summary>
    internal static unsafe std.FixedStringBuffer* ReadPointerAt(std.DdHandle* self) {
        return *(std.FixedStringBuffer**)self;
    }
    /// <summary>
    /// Steps the stored address forward by 28 bytes as a 32-bit int, so 0x1000 becomes 0x101C. The
    /// component notes and tags buffers further down also lie 28 bytes apart. Returns self so calls
    /// can chain.
    /// </summary>
    internal static unsafe std.DdHandle* AdvancePointer28(std.DdHandle* self) {
        *(int*)self = *(int*)self + 28;
        return self;
    }
    internal static unsafe Element* ReadElementPointer(std.dg* self) {
        return *(Element**)self;
    }
    /// <summary>
    /// Steps the stored Element address by 8 bytes, the element stride that SortRangeIfLarge and
    /// SortMiddleRange also use.
    /// </summary>
    internal static unsafe std.dg* AdvancePointer8(std.dg* self) {
        *(int*)self = *(int*)self + 8;
        return self;
    }
    internal static unsafe Element* ReadPointerEc(std.ec* self) {
        return *(Element**)self;
    }
    /// <summary>
    /// Copies nine consecutive floats, bytes 0 through 35, field by field, and returns target.
    /// Neither pointer is null-checked.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe alScene.WindDisturbanceStruct* CopyWindDisturbance(alScene.WindDisturbanceStruct* target, alScene.WindDisturbanceStruct* source) {
        *(float*)target = *(float*)source;
        *(float*)((nint)target + 4) = *(float*)((nint)source + 4);
        *(float*)((nint)target + 8) = *(float*)((nint)source + 8);
        *(float*)((nint)target + 12) = *(float*)((nint)source + 12);
        *(float*)((nint)target + 12 + 4) = *(float*)((nint)source + 12 + 4);
        *(float*)((nint)target + 12 + 8) = *(float*)((nint)source + 12 + 8);
        *(float*)((nint)target + 24) = *(float*)((nint)source + 24);
        *(float*)((nint)target + 28) = *(float*)((nint)source + 28);
        *(float*)((nint)target + 32) = *(float*)((nint)source + 32);
        return target;
    }
    /// <summary>
    /// Writes the first 32-bit word of self into result. LoadSecondIterator below reads the word at
    /// byte 4, so the two together give the start and end of the range.
    /// </summary>
    internal static unsafe std.eu* LoadFirstIterator(std.afp* self, std.eu* result) {
        *(int*)result = *(int*)self;
        return result;
    }
    internal static unsafe std.eu* LoadSecondIterator(std.afp* self, std.eu* result) {
        *(int*)result = *(int*)((nint)self + 4);
        return result;
    }
    /// <summary>
    /// The byte distance is rounded down to a multiple of 8, and jhs runs only when it is larger
    /// than 8, which means two or more elements. Three elements (24 bytes) get sorted. One element
    /// (8 bytes) or an empty range returns without a call.
    /// </summary>
    internal static unsafe void SortRangeIfLarge(Element* _First, Element* _Last) {
        if (!(8 >= ((nint)_Last - (nint)_First & -8))) {
            jhs(_First, _Last, 0, 0);
        }
    }
    internal static unsafe void SortRange(Element* _First, Element* _Last) {
        jht(_First, _Last);
    }
    internal static unsafe void SortRangeByDepth(Element* _First, Element* _Last) {
        jhu(_First, _Last, 0);
    }
    /// <summary>
    /// Null _Pdest is a no-op. Otherwise jid copies _Src into _Pdest, and if jid throws, the
    /// finally block deletes _Pdest before the exception leaves.
    /// </summary>
    internal static unsafe void AssignTerrainTextureWithRollback(std.rs* _Alval, alTerrainTrackPreset.TerrainTexture* _Pdest, alTerrainTrackPreset.TerrainTexture* _Src) {
        if (_Pdest == null) {
            return;
        }
        bool constructed = false;
        try {
            jid(_Pdest, _Src);
            constructed = true;
        } finally {
            if (!constructed) {
                delete((void*)_Pdest, (void*)_Pdest);
            }
        }
    }
    internal static unsafe std.dv* ReturnDvArgument(std.dv* _Arg) {
        return _Arg;
    }
    internal static unsafe Element* ReturnElementPtr(Element* _Arg) {
        return _Arg;
    }
    /// <summary>
    /// Returns null for every input and never reads self.
    /// </summary>
    internal static unsafe Element* NullElement(Element* self) {
        return null;
    }
    /// <summary>
    /// Both pointers are ignored. Only the tag value itself is produced.
    /// </summary>
    internal static unsafe std._Nonscalar_ptr_iterator_tag DefaultIteratorTag(alLODSettings.Model.StaticSetting.Setting* first, alLODSettings.Model.StaticSetting.Setting* second) {
        return default(std._Nonscalar_ptr_iterator_tag);
    }
    internal static unsafe std.yx* ReturnYxPtr(std.yx* _Arg) {
        return _Arg;
    }
    internal static unsafe void DestroySettingRange(alLODSettings.Model.StaticSetting.Setting* _First, alLODSettings.Model.StaticSetting.Setting* _Last, std.afs* _Al, std._Nonscalar_ptr_iterator_tag tag) {
    }
    /// <summary>
    /// Same reset as ResetBufferToEmpty without the unused owner argument. The heap pointer is
    /// freed only when the word at byte 20 is 16 or more, then the buffer is left with 15, 0 and a
    /// zero first byte.
    /// </summary>
    internal static unsafe void ResetBuffer(std.FixedStringBuffer* _Ptr) {
        if (16u <= (uint)(*(int*)((nint)_Ptr + 20))) {
            _PG_free(*(void**)_Ptr);
        }
        *(int*)((nint)_Ptr + 20) = 15;
        *(int*)((nint)_Ptr + 16) = 0;
        *(sbyte*)_Ptr = 0;
    }
    internal static unsafe void ReleaseElementPtr(Element* _Ptr) {
    }
    internal static unsafe void ReleaseTerrainTextureSingle(alTerrainTrackPreset.TerrainTexture* _Ptr) {
        idy(_Ptr);
    }
    internal static unsafe void ReleaseWlPtr(std.wl* _Ptr) {
    }
    /// <summary>
    /// Same null check, copy and delete-on-throw steps as AssignValueWithRollback, without the
    /// allocator argument.
    /// </summary>
    internal static unsafe void AssignYxValue(std.yx* _Ptr, std.yx* _Val) {
        if (_Ptr == null) {
            return;
        }
        bool constructed = false;
        try {
            *(int*)_Ptr = *(int*)_Val;
            jhc((PGProfileData*)((nint)_Ptr + 4), (PGProfileData*)((nint)_Val + 4));
            constructed = true;
        } finally {
            if (!constructed) {
                delete((void*)_Ptr, (void*)_Ptr);
            }
        }
    }
    internal static unsafe void ReleaseDvPtr(std.dv* _Ptr) {
    }
    /// <summary>
    /// Uses the object at byte 12 of self as the std.afs allocator for jip. Compare
    /// CopySettingsWithAllocator, where the caller supplies it.
    /// </summary>
    internal static unsafe alLODSettings.Model.StaticSetting.Setting* CopySettingsRange(std.afp* self, std.eu _First, std.eu _Last, alLODSettings.Model.StaticSetting.Setting* _Ptr) {
        std._Nonscalar_ptr_iterator_tag tag = default(std._Nonscalar_ptr_iterator_tag);
        return jip(_First, _Last, _Ptr, (std.afs*)((nint)self + 12), tag);
    }
    /// <summary>
    /// Runs idy on self, then frees the memory only when bit 0 of flags is set. The same address is
    /// returned either way, so callers must not dereference it after a call with that bit set.
    /// </summary>
    internal static unsafe void* ReleaseTerrainTextureFree(alTerrainTrackPreset.TerrainTexture* self, uint flags) {
        idy(self);
        if ((flags & 1u) != 0u) {
            delete((void*)self);
        }
        return (void*)self;
    }
    /// <summary>
    /// Unlike AssignYxValue, this has no null check and no delete on failure. Target must be valid,
    /// and an exception from jhc leaves target half-written.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe std.yx* CopyYxValue(std.yx* target, std.yx* source) {
        *(int*)target = *(int*)source;
        jhc((PGProfileData*)((nint)target + 4), (PGProfileData*)((nint)source + 4));
        return target;
    }
    /// <summary>
    /// Compares the floats at byte 4 after widening them to double, with a strict less-than. Equal
    /// values give false, and so does a NaN on either side, so the result can act as a strict
    /// ordering.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool IsLowerY(Element* self, Element* rhs) {
        int result;
        if ((double)(*(float*)((nint)self + 4)) < (double)(*(float*)((nint)rhs + 4))) {
            result = 1;
        } else {
            result = 0;
        }
        return (byte)result != 0;
    }
    /// <summary>
    /// Same two-step copy as CopyYxValue: the int at byte 0, then jhc from byte 4 on. Returns self
    /// for chaining.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe std.afj* CopyAfjValue(std.afj* self, std.afj* _Right) {
        *(int*)self = *(int*)_Right;
        jhc((PGProfileData*)((nint)self + 4), (PGProfileData*)((nint)_Right + 4));
        return self;
    }
    internal static unsafe std.ev* LoadOlIteratorFirst(std.ol* self, std.ev* result) {
        *(int*)result = *(int*)self;
        return result;
    }
    internal static unsafe std.ev* LoadOlIteratorSecond(std.ol* self, std.ev* result) {
        *(int*)result = *(int*)((nint)self + 4);
        return result;
    }
    /// <summary>
    /// The two 32-bit words are the start and end addresses. Their difference is shifted right by 4
    /// to count 16-byte entries, the same stride AdvanceEv16 steps by. For example, 0x100 and 0x140
    /// give 64 bytes, which is 4 entries.
    /// </summary>
    internal static unsafe uint CountOlElements(std.ol* self) {
        return (uint)(*(int*)((nint)self + 4) - *(int*)self >> 4);
    }
    /// <summary>
    /// Returns a fixed cap, the same value as MaxRwSize, whatever the contents of self.
    /// </summary>
    internal static unsafe uint MaxOlSize(std.ol* self) {
        return 268435455u;
    }
    /// <summary>
    /// Forwards the count to jic with a second argument of 0. self is not used.
    /// </summary>
    internal static unsafe std.wl* AllocateWl(std.rw* self, uint _Count) {
        return jic(_Count, 0);
    }
    /// <summary>
    /// Stores only _Parg. The _Pvector argument is ignored.
    /// </summary>
    internal static unsafe std.ev* InitVectorIterator(std.ev* self, std.wl* _Parg, std._Container_base0* _Pvector) {
        *(std.wl**)self = _Parg;
        return self;
    }
    internal static unsafe uint MaxRwSize(std.rw* self) {
        return 268435455u;
    }
    /// <summary>
    /// The element count comes from the byte span shifted right by 3, treating elements as 8 bytes.
    /// </summary>
    internal static unsafe void SortMiddleRange(Element* _First, Element* _Mid, Element* _Last) {
        uint step;
        Element* lastMid, firstMid;
        int doubleStep;
        int count = (int)((nint)_Last - (nint)_First >> 3);
        // Above 40 elements, jif is applied to three spread-out triples and then to their middles.
        // At 40 or fewer, it is applied once to (_First, _Mid, _Last).
        if (40 < count) {
            // step is in elements. For example, 49 elements give (49 + 1) / 8 = 6, so the step is
            // 48 bytes and doubleStep is 96 bytes, two steps.
            step = (uint)((count + 1) / 8);
            doubleStep = (int)step * 16;
            firstMid = (Element*)((nint)_First + (int)(step * 8u));
            // The first triple is _First, _First + step and _First + 2·step. The next two lines
            // build the same shape centred on _Mid and ending at _Last.
            jif(_First, firstMid, (Element*)(doubleStep + (nint)_First));
            jif((Element*)((nint)_Mid - (int)(step * 8u)), _Mid, (Element*)((int)(step * 8u) + (nint)_Mid));
            lastMid = (Element*)((nint)_Last - (int)(step * 8u));
            jif((Element*)((nint)_Last - doubleStep), lastMid, _Last);
            // Last, jif runs on the inner members of the three triples. With 49 elements these are
            // _First + 6, _Mid and _Last − 6.
            jif(firstMid, _Mid, lastMid);
        } else {
            jif(_First, _Mid, _Last);
        }
    }
    /// <summary>
    /// Copies the 32-bit values stored at _Val1 and _Val2 into the first and second words of self,
    /// making a start/end pair. InitPairIterator2 does the same for std.agh.
    /// </summary>
    internal static unsafe std.agb* InitPairIterator(std.agb* self, Element** _Val1, Element** _Val2) {
        *(int*)self = *(int*)_Val1;
        *(int*)((nint)self + 4) = *(int*)_Val2;
        return self;
    }
    internal static unsafe Element* ReturnSrc(Element* _Src) {
        return _Src;
    }
    /// <summary>
    /// Always null. self is ignored.
    /// </summary>
    internal static unsafe int* NullIntPtr(Element* self) {
        return null;
    }
    internal static unsafe alTerrainTrackPreset.TerrainTexture* ReturnTerrainTexture(alTerrainTrackPreset.TerrainTexture* _Arg) {
        return _Arg;
    }
    /// <summary>
    /// Same as AssignTerrainTextureWithRollback with a different first parameter. Null _Ptr is a
    /// no-op, and _Ptr is deleted only if jid throws.
    /// </summary>
    internal static unsafe void AssignTerrainTextureValue(std.rs* self, alTerrainTrackPreset.TerrainTexture* _Ptr, alTerrainTrackPreset.TerrainTexture* _Val) {
        if (_Ptr == null) {
            return;
        }
        bool constructed = false;
        try {
            jid(_Ptr, _Val);
            constructed = true;
        } finally {
            if (!constructed) {
                delete((void*)_Ptr, (void*)_Ptr);
            }
        }
    }
    internal static unsafe std.dv* ReturnDvAlias(std.dv* _Arg) {
        return _Arg;
    }
    internal static unsafe void ReleaseSettingSlot(std.afs* _Alval, alLODSettings.Model.StaticSetting.Setting* _Pdest) {
    }
    /// <summary>
    /// Same as CopySettingsRange, but the caller passes the allocator instead of it being read from
    /// byte 12 of a container.
    /// </summary>
    internal static unsafe alLODSettings.Model.StaticSetting.Setting* CopySettingsWithAllocator(std.eu _First, std.eu _Last, alLODSettings.Model.StaticSetting.Setting* _Dest, std.afs* _Al) {
        std._Nonscalar_ptr_iterator_tag tag = default(std._Nonscalar_ptr_iterator_tag);
        return jip(_First, _Last, _Dest, _Al, tag);
    }
    /// <summary>
    /// Uses the object at byte 12 of self as the std.rw allocator and forwards the range and
    /// destination to jiy with a nonscalar tag.
    /// </summary>
    internal static unsafe std.wl* CreateWlFromRange(std.ol* self, std.ev _First, std.ev _Last, std.wl* _Ptr) {
        std._Nonscalar_ptr_iterator_tag tag = default(std._Nonscalar_ptr_iterator_tag);
        return jiy(_First, _Last, _Ptr, (std.rw*)((nint)self + 12), tag);
    }
    internal static unsafe void ReleaseSettingAlloc(std.afs* self, alLODSettings.Model.StaticSetting.Setting* _Ptr) {
    }
    internal static unsafe Element** ReturnElementPtrPtr(Element** _Arg) {
        return _Arg;
    }
    internal static unsafe std.agh* InitPairIterator2(std.agh* self, Element** _Val1, Element** _Val2) {
        *(int*)self = *(int*)_Val1;
        *(int*)((nint)self + 4) = *(int*)_Val2;
        return self;
    }
    internal static unsafe Element* ReturnElementIdentity(Element* _Arg) {
        return _Arg;
    }
    internal static unsafe Element* ReturnElementSelf(Element* _Arg) {
        return _Arg;
    }
    internal static unsafe std._Nonscalar_ptr_iterator_tag DefaultIterator(std.eu* self, alLODSettings.Model.StaticSetting.Setting** pointer) {
        return default(std._Nonscalar_ptr_iterator_tag);
    }
    /// <summary>
    /// Forwards to jiy with a caller-supplied allocator. This is the counterpart of
    /// CreateWlFromRange.
    /// </summary>
    internal static unsafe std.wl* CopyWlRange(std.ev _First, std.ev _Last, std.wl* _Dest, std.rw* _Al) {
        std._Nonscalar_ptr_iterator_tag tag = default(std._Nonscalar_ptr_iterator_tag);
        return jiy(_First, _Last, _Dest, _Al, tag);
    }
    internal static unsafe void ReleaseSettingPtr(alLODSettings.Model.StaticSetting.Setting* _Ptr) {
    }
    internal static unsafe alLODSettings.Model.StaticSetting.Setting* ReadSettingPointer(std.eu* self) {
        return *(alLODSettings.Model.StaticSetting.Setting**)self;
    }
    /// <summary>
    /// Steps the Setting address by 8 bytes, matching the 8-byte stride in CopySettingsRange's
    /// source iterators.
    /// </summary>
    internal static unsafe std.eu* AdvanceIterator8(std.eu* self) {
        *(int*)self = *(int*)self + 8;
        return self;
    }
    internal static unsafe std._Nonscalar_ptr_iterator_tag DefaultWlIterator(std.ev* self, std.wl** pointer) {
        return default(std._Nonscalar_ptr_iterator_tag);
    }
    internal static unsafe std.wl* ReadWlPointer(std.ev* self) {
        return *(std.wl**)self;
    }
    /// <summary>
    /// Steps by 16 bytes, one entry as counted by CountOlElements.
    /// </summary>
    internal static unsafe std.ev* AdvanceEv16(std.ev* self) {
        *(int*)self = *(int*)self + 16;
        return self;
    }
    /// <summary>
    /// Two iterators count as different exactly when their stored 32-bit addresses differ. EqualEv
    /// below is the exact negation.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool NotEqualEv(std.ev* self, std.ev* _Right) {
        return (byte)((byte)(*(int*)self == *(int*)_Right ? 1 : 0) == 0 ? 1 : 0) != 0;
    }
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool EqualEv(std.ev* self, std.ev* _Right) {
        return (byte)(*(int*)self == *(int*)_Right ? 1 : 0) != 0;
    }
    internal static unsafe void NoOpEv(std.ev* self, std.ev* other) {
    }
    internal static unsafe alLODSettings.Model.StaticSetting.Setting* ReturnSettingPtr(alLODSettings.Model.StaticSetting.Setting* _Arg) {
        return _Arg;
    }
    /// <summary>
    /// Null _Pdest returns at once. Otherwise two doubles (16 bytes) are copied. The delete in the
    /// finally block runs only if the copy does not complete.
    /// </summary>
    internal static unsafe void AssignWlValue(std.rw* _Alval, std.wl* _Pdest, std.wl* _Src) {
        if (_Pdest == null) {
            return;
        }
        bool constructed = false;
        try {
            *(double*)_Pdest = *(double*)_Src;
            *(double*)((nint)_Pdest + 8) = *(double*)((nint)_Src + 8);
            constructed = true;
        } finally {
            if (!constructed) {
                delete((void*)_Pdest, (void*)_Pdest);
            }
        }
    }
    /// <summary>
    /// Same 16-byte copy and rollback as AssignWlValue. self is not read.
    /// </summary>
    internal static unsafe void AssignWlValueCopy(std.rw* self, std.wl* _Ptr, std.wl* _Val) {
        if (_Ptr == null) {
            return;
        }
        bool constructed = false;
        try {
            *(double*)_Ptr = *(double*)_Val;
            *(double*)((nint)_Ptr + 8) = *(double*)((nint)_Val + 8);
            constructed = true;
        } finally {
            if (!constructed) {
                delete((void*)_Ptr, (void*)_Ptr);
            }
        }
    }
    internal static unsafe std.wl* ReturnWl(std.wl* _Arg) {
        return _Arg;
    }
    /// <summary>
    /// Same steps as AssignWlValueCopy without the allocator parameter.
    /// </summary>
    internal static unsafe void AssignWlCopy(std.wl* _Ptr, std.wl* _Val) {
        if (_Ptr == null) {
            return;
        }
        bool constructed = false;
        try {
            *(double*)_Ptr = *(double*)_Val;
            *(double*)((nint)_Ptr + 8) = *(double*)((nint)_Val + 8);
            constructed = true;
        } finally {
            if (!constructed) {
                delete((void*)_Ptr, (void*)_Ptr);
            }
        }
    }
    /// <summary>
    /// Copies the same 16 bytes as AssignWlValue, but with no null check. target must be writable.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe std.wl* CopyWlValue(std.wl* target, std.wl* source) {
        *(double*)target = *(double*)source;
        *(double*)((nint)target + 8) = *(double*)((nint)source + 8);
        return target;
    }
    /// <summary>
    /// Copies two doubles, bytes 0 to 15, and returns self for chaining.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe std.aez* CopyAezValue(std.aez* self, std.aez* _Right) {
        *(double*)self = *(double*)_Right;
        *(double*)((nint)self + 8) = *(double*)((nint)_Right + 8);
        return self;
    }
    /// <summary>
    /// Copies fak into fae. Any code reading fae before this call sees its earlier value.
    /// </summary>
    internal static void InitializeStaticFae() {
        fae = fak;
    }
    /// <summary>
    /// Registers jjw with _atexit_m, so jjw runs during module shutdown. RegisterSecondExitHandler
    /// does the same for jkl.
    /// </summary>
    internal static unsafe void RegisterExitHandler() {
        _atexit_m((delegate*<void>)(&jjw));
    }
    /// <summary>
    /// The section must not be entered or deleted again after this call.
    /// </summary>
    internal static unsafe void DeleteLock(_RTL_CRITICAL_SECTION* cs) {
        DeleteCriticalSection(cs);
    }
    /// <summary>
    /// Returns the value the calling thread stored in TLS slot var, so each thread sees its own
    /// value.
    /// </summary>
    internal static unsafe void* ReadTlsValue(uint @var) {
        return TlsGetValue(@var);
    }
    internal static void InitializeStaticFcs() {
        fcs = ffc;
    }
    /// <summary>
    /// Treats the start of the lock object as a Win32 critical section and deletes it. The object
    /// must not be locked afterwards.
    /// </summary>
    internal static unsafe void DeleteFastLock(FastThreadLockFlagClass* self) {
        DeleteCriticalSection((_RTL_CRITICAL_SECTION*)self);
    }
    /// <summary>
    /// Reads x at byte 0 and y at byte 4 and squares them in double. The sum is narrowed to float
    /// before the square root, so (3, 4) gives 25, then 5.
    /// </summary>
    internal static unsafe float VectorLength2(Vector2* self) {
        double x;
        double y = *(float*)((nint)self + 4);
        x = *(float*)self;
        return (float)System.Math.Sqrt((double)(float)(x * x + y * y));
    }
    /// <summary>
    /// Same sum of squares without the square root. It is cheaper when only lengths are being
    /// compared.
    /// </summary>
    internal static unsafe float VectorLengthSquared2(Vector2* self) {
        double x;
        double y = *(float*)((nint)self + 4);
        x = *(float*)self;
        return (float)(x * x + y * y);
    }
    /// <summary>
    /// Overwrites the first field of the ref with the entry pointer and returns self for chaining.
    /// </summary>
    internal static unsafe NameTable_V2.NameTableRef* SetNameTableRefEntry(NameTable_V2.NameTableRef* self, NameTable_V2.NameTableManager.NameTableEntry* entry) {
        *(NameTable_V2.NameTableManager.NameTableEntry**)self = entry;
        return self;
    }
    internal static unsafe void RegisterSecondExitHandler() {
        _atexit_m((delegate*<void>)(&jkl));
    }
    internal static unsafe PGNameTable* ReturnNameTable(PGNameTable* self) {
        return self;
    }
    /// <summary>
    /// Lazily creates a single shared table in hvf. The first call allocates it and later calls
    /// return the cached pointer.
    /// </summary>
    internal static unsafe PGNameTable* GetOrCreateNameTable() {
        PGNameTable* result;
        if (hvf == null) {
            PGNameTable* table;
            // Only one byte is requested, so the table is used by address and no fields are
            // written here.
            PGNameTable* memory = (PGNameTable*)@new(1u);
            bool constructed = false;
            try {
                table = memory;
                constructed = true;
            } finally {
                if (!constructed) {
                    delete((void*)memory);
                }
            }
            // The cached pointer is never reset anywhere in this class, so every later call, and
            // GetOrCreateNameTableAlt, returns this same table.
            hvf = table;
            result = table;
        } else {
            result = hvf;
        }
        return result;
    }
    /// <summary>
    /// Identical logic to GetOrCreateNameTable on the same hvf field, so whichever runs first
    /// creates the table the other returns.
    /// </summary>
    internal static unsafe PGNameTable* GetOrCreateNameTableAlt() {
        PGNameTable* result;
        if (hvf == null) {
            PGNameTable* table;
            PGNameTable* memory = (PGNameTable*)@new(1u);
            bool constructed = false;
            try {
                table = memory;
                constructed = true;
            } finally {
                if (!constructed) {
                    delete((void*)memory);
                }
            }
            hvf = table;
            result = table;
        } else {
            result = hvf;
        }
        return result;
    }
    /// <summary>
    /// Stores the argument in the static huu and returns nothing.
    /// </summary>
    internal static void SetFlag([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool @set) {
        huu = @set;
    }
    /// <summary>
    /// Squares x, y, z and w at bytes 0, 4, 8 and 12 in double and sums them. For example, (1, 2,
    /// 2, 4) gives 25.
    /// </summary>
    internal static unsafe float VectorLengthSquared4(Vector4* self) {
        double w, z, x;
        double y = *(float*)((nint)self + 4);
        x = *(float*)self;
        z = *(float*)((nint)self + 8);
        w = *(float*)((nint)self + 12);
        return (float)(x * x + y * y + z * z + w * w);
    }
    /// <summary>
    /// Same sum, narrowed to float and square-rooted, so (1, 2, 2, 4) gives 5.
    /// </summary>
    internal static unsafe float VectorLength4(Vector4* self) {
        double w, z, x;
        double y = *(float*)((nint)self + 4);
        x = *(float*)self;
        z = *(float*)((nint)self + 8);
        w = *(float*)((nint)self + 12);
        return (float)System.Math.Sqrt((double)(float)(x * x + y * y + z * z + w * w));
    }
    /// <summary>
    /// Packs the channels as alpha (byte 12) in the top byte, then red (byte 0), green (byte 4) and
    /// blue (byte 8) in the low byte. Each channel is float × 255, truncated and masked to 8 bits.
    /// For example, r = 1, g = 0.5, b = 0, a = 1 gives 0xFFFF7F00 (0.5 × 255 = 127.5 becomes 127).
    /// Values above 1 wrap: 1.5 gives 382, which masks to 126.
    /// </summary>
    internal static unsafe uint PackRgbaColor(RGBAClass* self) {
        return ((((uint)(*(float*)((nint)self + 12) * 255d) & 255u) * 256u + ((uint)(*(float*)self * 255d) & 255u)) * 256u + ((uint)(*(float*)((nint)self + 4) * 255d) & 255u)) * 256u + ((uint)(*(float*)((nint)self + 8) * 255d) & 255u);
    }
    /// <summary>
    /// Same per-channel conversion as PackRgbaColor, red only. The green, blue and alpha getters
    /// below read bytes 4, 8 and 12.
    /// </summary>
    internal static unsafe byte RedChannelByte(RGBAClass* self) {
        return (byte)((uint)(*(float*)self * 255d) & 255u);
    }
    internal static unsafe byte GreenChannelByte(RGBAClass* self) {
        return (byte)((uint)(*(float*)((nint)self + 4) * 255d) & 255u);
    }
    internal static unsafe byte BlueChannelByte(RGBAClass* self) {
        return (byte)((uint)(*(float*)((nint)self + 8) * 255d) & 255u);
    }
    internal static unsafe byte AlphaChannelByte(RGBAClass* self) {
        return (byte)((uint)(*(float*)((nint)self + 12) * 255d) & 255u);
    }
    /// <summary>
    /// Creates the pool only when hux is null. Later calls do nothing, including any different
    /// num_threads.
    /// </summary>
    internal static unsafe void InitializeThreadPool(int num_threads) {
        if (hux == null) {
            ThreadPoolClass* pool = null;
            // The 108 bytes are built in place by jln. If jln throws, the finally block frees the
            // memory and hux stays unchanged.
            ThreadPoolClass* memory = (ThreadPoolClass*)@new(108u);
            bool constructed = false;
            try {
                if (memory != null) {
                    pool = jln(memory);
                }
                constructed = true;
            } finally {
                if (!constructed) {
                    delete((void*)memory);
                }
            }
            // The pool is stored before nvf runs with the thread count. If nvf throws, hux already
            // holds the pool.
            hux = pool;
            nvf(pool, num_threads);
        }
    }
    /// <summary>
    /// Runs jlo on the pool before freeing its memory. The order matters because jlo works on the
    /// live object.
    /// </summary>
    internal static unsafe void ShutdownThreadPool() {
        ThreadPoolClass* pool = hux;
        if (hux != null) {
            jlo(hux);
            delete((void*)pool);
        }
        // Clearing hux lets a later InitializeThreadPool build a fresh pool, and makes repeated
        // shutdown calls harmless.
        hux = null;
    }
    /// <summary>
    /// Runs jlo, then frees self only when bit 0 of flags is set. The returned address must not be
    /// used after a freeing call.
    /// </summary>
    internal static unsafe void* DeleteThreadPoolWithFlag(ThreadPoolClass* self, uint flags) {
        jlo(self);
        if ((flags & 1u) != 0u) {
            delete((void*)self);
        }
        return (void*)self;
    }
    /// <summary>
    /// Stores the scene pointer at byte 56 of the action. Nothing else is changed.
    /// </summary>
    internal static unsafe void SetGuiActionTarget(GUIActionClass* self, GUISceneClass* target) {
        *(GUISceneClass**)((nint)self + 56) = target;
    }
    internal static unsafe void NoOpGuiAction(GUIActionClass* self, NameTable_V2.NameTableRef* first, NameTable_V2.NameTableRef* second) {
    }
    /// <summary>
    /// Two event data objects count as equal when the 32-bit values at byte 28 match. All other
    /// bytes are ignored.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool EqualGuiEventData(GUIEventDataClass* self, GUIEventDataClass* other) {
        return (byte)(*(int*)((nint)self + 28) == *(int*)((nint)other + 28) ? 1 : 0) != 0;
    }
    /// <summary>
    /// Always false, so keyboard data never compares equal, even to itself. The ticker, hyperlink,
    /// animation, menu and tree overrides below behave the same way.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool NeverEqualKeyboardData(GUIKeyboardModifiableDataClass* self, GUIEventDataClass* other) {
        return false;
    }
    /// <summary>
    /// Hands the object to nvr as its GUIEventDataClass base.
    /// </summary>
    internal static unsafe void ReleaseKeyboardData(GUIKeyboardModifiableDataClass* self) {
        nvr((GUIEventDataClass*)self);
    }
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool NeverEqualTickerData(GUITickerEventDataClass* self, GUIEventDataClass* other) {
        return false;
    }
    /// <summary>
    /// Returns a new heap copy of self, or null when the allocation yields null.
    /// </summary>
    internal static unsafe GUITickerEventDataClass* CloneTickerEventData(GUITickerEventDataClass* self) {
        // The 64 bytes are built from self by jmi. If jmi throws, they are freed before the
        // exception propagates.
        GUITickerEventDataClass* memory = (GUITickerEventDataClass*)@new(64u);
        bool constructed = false;
        GUITickerEventDataClass* copy = null;
        try {
            if (memory != null) {
                copy = jmi(memory, self);
            }
            constructed = true;
        } finally {
            if (!constructed) {
                delete((void*)memory);
            }
        }
        return copy;
    }
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool NeverEqualAdvancedTickerData(GUIAdvancedTickerEventDataClass* self, GUIEventDataClass* other) {
        return false;
    }
    /// <summary>
    /// Same clone pattern with 88 bytes and jmq. Null allocation yields null.
    /// </summary>
    internal static unsafe GUIAdvancedTickerEventDataClass* CloneAdvancedTickerEventData(GUIAdvancedTickerEventDataClass* self) {
        GUIAdvancedTickerEventDataClass* memory = (GUIAdvancedTickerEventDataClass*)@new(88u);
        bool constructed = false;
        GUIAdvancedTickerEventDataClass* copy = null;
        try {
            if (memory != null) {
                copy = jmq(memory, self);
            }
            constructed = true;
        } finally {
            if (!constructed) {
                delete((void*)memory);
            }
        }
        return copy;
    }
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool NeverEqualHyperlinkData(GUIHyperlinkEventDataClass* self, GUIEventDataClass* other) {
        return false;
    }
    /// <summary>
    /// The value returned matches the 184 bytes CloneHyperlinkEventData allocates, so the two must
    /// change together.
    /// </summary>
    internal static unsafe uint HyperlinkEventDataSize(GUIHyperlinkEventDataClass* self) {
        return 184u;
    }
    /// <summary>
    /// Allocates 184 bytes and builds the copy with jmw. On failure the memory is freed. Callers
    /// own the result.
    /// </summary>
    internal static unsafe GUIHyperlinkEventDataClass* CloneHyperlinkEventData(GUIHyperlinkEventDataClass* self) {
        GUIHyperlinkEventDataClass* memory = (GUIHyperlinkEventDataClass*)@new(184u);
        bool constructed = false;
        GUIHyperlinkEventDataClass* copy = null;
        try {
            if (memory != null) {
                copy = jmw(memory, self);
            }
            constructed = true;
        } finally {
            if (!constructed) {
                delete((void*)memory);
            }
        }
        return copy;
    }
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool NeverEqualAnimationFinishedData(GUIAnimationFinishedEventDataClass* self, GUIEventDataClass* other) {
        return false;
    }
    /// <summary>
    /// Must stay equal to the 72 bytes CloneAnimationFinishedData allocates.
    /// </summary>
    internal static unsafe uint AnimationFinishedDataSize(GUIAnimationFinishedEventDataClass* self) {
        return 72u;
    }
    /// <summary>
    /// Copy is built by jng in 72 fresh bytes. The memory is freed if jng throws.
    /// </summary>
    internal static unsafe GUIAnimationFinishedEventDataClass* CloneAnimationFinishedData(GUIAnimationFinishedEventDataClass* self) {
        GUIAnimationFinishedEventDataClass* memory = (GUIAnimationFinishedEventDataClass*)@new(72u);
        bool constructed = false;
        GUIAnimationFinishedEventDataClass* copy = null;
        try {
            if (memory != null) {
                copy = jng(memory, self);
            }
            constructed = true;
        } finally {
            if (!constructed) {
                delete((void*)memory);
            }
        }
        return copy;
    }
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool NeverEqualMenuItemClickedData(GUIMenuItemClickedDataClass* self, GUIEventDataClass* other) {
        return false;
    }
    /// <summary>
    /// Must stay equal to the 88 bytes CloneMenuItemClickedData allocates.
    /// </summary>
    internal static unsafe uint MenuItemClickedDataSize(GUIMenuItemClickedDataClass* self) {
        return 88u;
    }
    /// <summary>
    /// Copy is built by jnn in 88 fresh bytes. Freed on throw, null when allocation yields null.
    /// </summary>
    internal static unsafe GUIMenuItemClickedDataClass* CloneMenuItemClickedData(GUIMenuItemClickedDataClass* self) {
        GUIMenuItemClickedDataClass* memory = (GUIMenuItemClickedDataClass*)@new(88u);
        bool constructed = false;
        GUIMenuItemClickedDataClass* copy = null;
        try {
            if (memory != null) {
                copy = jnn(memory, self);
            }
            constructed = true;
        } finally {
            if (!constructed) {
                delete((void*)memory);
            }
        }
        return copy;
    }
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool NeverEqualTreeNodeData(GUITreeNodeDataClass* self, GUIEventDataClass* other) {
        return false;
    }
    /// <summary>
    /// Fixed size of 48 bytes. self is not read.
    /// </summary>
    internal static unsafe uint TreeNodeDataSize(GUITreeNodeDataClass* self) {
        return 48u;
    }
    /// <summary>
    /// Hands the object to nvr as its GUIEventDataClass base, like ReleaseKeyboardData.
    /// </summary>
    internal static unsafe void ReleaseTreeNodeData(GUITreeNodeDataClass* self) {
        nvr((GUIEventDataClass*)self);
    }
    /// <summary>
    /// Reads the controller pointer stored at byte 20 of the effect.
    /// </summary>
    internal static unsafe GUIEffectControllerClass* GetEffectController(GUIEffectClass* self) {
        return *(GUIEffectControllerClass**)((nint)self + 20);
    }
    /// <summary>
    /// The enabled state is one byte at byte 28. IsEffectEnabled below treats any nonzero byte
    /// there as true.
    /// </summary>
    internal static unsafe void SetEffectEnabled(GUIEffectClass* self, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool onoff) {
        *(bool*)((nint)self + 28) = onoff;
    }
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool IsEffectEnabled(GUIEffectClass* self) {
        return *(byte*)((nint)self + 28) != 0;
    }
    /// <summary>
    /// Tests bit 0 of the byte at offset 187.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool IsComponentFlag1(GUIGenericComponentClass* self) {
        return (byte)(*(byte*)((nint)self + 187) & 1) != 0;
    }
    internal static unsafe GUISceneClass* GetComponentScene(GUIGenericComponentClass* self) {
        return *(GUISceneClass**)((nint)self + 20);
    }
    internal static unsafe GUIGenericComponentClass* GetComponentParent(GUIGenericComponentClass* self) {
        return *(GUIGenericComponentClass**)((nint)self + 16);
    }
    /// <summary>
    /// Returns the address of the buffer at byte 192 rather than a copy, so changes through it
    /// alter the component.
    /// </summary>
    internal static unsafe std.FixedStringBuffer* GetComponentNotes(GUIGenericComponentClass* self) {
        return (std.FixedStringBuffer*)((nint)self + 192);
    }
    /// <summary>
    /// Passes the notes buffer at byte 192, the source, 0 and uint.MaxValue to iic.
    /// </summary>
    internal static unsafe void SetComponentNotes(GUIGenericComponentClass* self, std.FixedStringBuffer* notes) {
        iic((std.FixedStringBuffer*)((nint)self + 192), notes, 0u, uint.MaxValue);
    }
    /// <summary>
    /// The tags buffer sits 28 bytes after the notes buffer.
    /// </summary>
    internal static unsafe std.FixedStringBuffer* GetComponentTags(GUIGenericComponentClass* self) {
        return (std.FixedStringBuffer*)((nint)self + 220);
    }
    /// <summary>
    /// Returns addresses inside the component: RectA at byte 40, RectB at byte 24.
    /// </summary>
    internal static unsafe Rect* GetComponentRectA(GUIGenericComponentClass* self) {
        return (Rect*)((nint)self + 40);
    }
    internal static unsafe Rect* GetComponentRectB(GUIGenericComponentClass* self) {
        return (Rect*)((nint)self + 24);
    }
    /// <summary>
    /// Reads the float at byte 140 with no scaling applied.
    /// </summary>
    internal static unsafe float GetComponentScale(GUIGenericComponentClass* self) {
        return *(float*)((nint)self + 140);
    }
    /// <summary>
    /// Masks bit 1 of the byte at offset 189 and shifts it down, so only that bit decides the
    /// result.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool IsComponentFlag2(GUIGenericComponentClass* self) {
        return (byte)(*(byte*)((nint)self + 189) & 2) >> 1 != 0;
    }
    /// <summary>
    /// Tests bit 2 (value 4) of the byte at offset 188. SetComponentFlag4 writes this same bit.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool IsComponentFlag4(GUIGenericComponentClass* self) {
        return (byte)((byte)(*(byte*)((nint)self + 188) & 4) == 4 ? 1 : 0) != 0;
    }
    /// <summary>
    /// Writes onoff into bit 2 of byte 188 and keeps the other bits. The XOR with the old byte,
    /// mask 4, then XOR again copies only that bit. For example, old 0b1110 with onoff false gives
    /// 0b1010, and old 0b1010 with onoff true gives 0b1110.
    /// </summary>
    internal static unsafe void SetComponentFlag4(GUIGenericComponentClass* self, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool onoff) {
        int bit;
        if (!onoff) {
            bit = 0;
        } else {
            bit = 1;
        }
        *(sbyte*)((nint)self + 188) = (sbyte)((bit << 2 ^ *(byte*)((nint)self + 188)) & 4 ^ *(byte*)((nint)self + 188));
    }
    /// <summary>
    /// Tests bit 4 (value 16) of the same byte 188 that holds flag 4.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool IsComponentFlag16(GUIGenericComponentClass* self) {
        return (byte)((byte)(*(byte*)((nint)self + 188) & 16) == 16 ? 1 : 0) != 0;
    }
}
