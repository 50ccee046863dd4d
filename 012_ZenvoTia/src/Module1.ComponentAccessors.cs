/*
 * Reads and writes fields of native GUI, logging and container objects by adding fixed byte
 * offsets to raw pointers, so each accessor depends on the exact memory layout of the type it is
 * given. Boolean flags are stored in one of two ways. Some use a whole byte, where any nonzero
 * byte reads as true. Others use a single bit in a shared flags byte, where setters use an
 * XOR-and-mask merge that changes one bit and keeps the rest. A few setters follow their write
 * with a refresh call. The construct helpers copy a value into a slot inside try/finally and pass
 * the slot to delete only if the copy did not finish, while the destroy and pass-through helpers
 * have empty bodies or return their argument unchanged.
 */
using System.Runtime.InteropServices;

internal partial class Module1
{
    /// <summary>
    /// The body is empty, so calling it leaves the Rect untouched; DestroyUintSlot, DestroyNodes,
    /// DestroyUintNode and DestroyPointerHolder are empty in the same way.
    /// </summary>
    internal static unsafe void DisposeVector4Block(Rect* _Ptr)
    {
    }

    /// <summary>
    /// Treats the first four bytes of _Right as a NameTableRef and the field at byte 4 as an
    /// AnimationHandle, and hands both to ConstructEntryStorage with destination reinterpreted as
    /// EntryStorage. Returning destination lets the call be used as an assignment expression.
    /// </summary>
    internal static unsafe std.AtuNodeValue* AssignEntryPair(std.AtuNodeValue* destination, std.AtuNodeValue* _Right)
    {
        ConstructEntryStorage((std.EntryStorage*)destination, (NameTable_V2.NameTableRef*)_Right, (AnimationHandle*)((byte*)_Right + 4));
        return destination;
    }

    /// <summary>
    /// Only bit 0 of flags decides deletion: flags 1 or 3 delete the block, while 0 or 2 leave it.
    /// Either way the same pointer value is returned.
    /// </summary>
    internal static unsafe void* DeleteScalarBlock(Rect* block, uint flags)
    {
        if ((flags & 1) != 0)
        {
            delete(block);
        }

        return block;
    }

    /// <summary>
    /// The allocator argument is unused. A null _Ptr skips the copy but is still marked
    /// constructed, so delete is reached only if the copy itself throws before constructed is set.
    /// </summary>
    internal static unsafe void ConstructUintFrom(std.UintAllocator* allocator, uint* _Ptr, uint* _Val)
    {
        // target and storage hold the same address, so delete receives the slot both typed and
        // untyped.
        uint* target = _Ptr;
        void* storage = _Ptr;
        bool constructed = false;
        try
        {
            if (_Ptr != null)
            {
                *_Ptr = *_Val;
            }

            // This is set only after the copy, so the finally block can tell a completed
            // construction from an interrupted one.
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                delete(target, storage);
            }
        }
    }

    internal static unsafe void DestroyUintSlot(std.UintAllocator* allocator, uint* _Ptr)
    {
    }

    /// <summary>
    /// This is the same guarded copy as ConstructUintFrom, applied to a Rect slot; the allocator is
    /// ignored.
    /// </summary>
    internal static unsafe void ConstructVector4From(std.PointerOrderTwelve* allocator, Rect* _Ptr, Rect* _Val)
    {
        Rect* target = _Ptr;
        void* storage = _Ptr;
        bool constructed = false;
        try
        {
            if (_Ptr != null)
            {
                *_Ptr = *_Val;
            }

            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                delete(target, storage);
            }
        }
    }

    /// <summary>
    /// Ignores the allocator and forwards the count to AllocateNodeBlock with 0 as the second
    /// argument, returning that block as the list's node pointer.
    /// </summary>
    internal static unsafe std.NodeList._Node* AllocateNodes(std.NodeAllocator* allocator, uint _Count)
    {
        return AllocateNodeBlock(_Count, 0);
    }

    internal static unsafe void DestroyNodes(std.HandleAllocator* allocator, std.PointerHolder* _Ptr)
    {
    }

    /// <summary>
    /// Returns its argument unchanged. The Pass* helpers below do the same for other pointer types,
    /// so each result aliases its input.
    /// </summary>
    internal static unsafe std.ConstructTarget* PassThroughHandle(std.ConstructTarget* _Val)
    {
        return _Val;
    }

    /// <summary>
    /// Copies through CopyConstructTarget instead of a plain assignment, and the allocator is
    /// unused. A null _Pdest is skipped, and delete runs only if CopyConstructTarget throws.
    /// </summary>
    internal static unsafe void ConstructFromSource(std.ConstructAllocator* _Alval, std.ConstructTarget* _Pdest, std.ConstructSource* _Src)
    {
        std.ConstructTarget* target = _Pdest;
        bool constructed = false;
        try
        {
            if (_Pdest != null)
            {
                CopyConstructTarget(_Pdest, _Src);
            }

            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                delete(target, _Pdest);
            }
        }
    }

    internal static unsafe Rect* PassVector4Pointer(Rect* _Arg)
    {
        return _Arg;
    }

    internal static unsafe uint* PassUintPointer(uint* _Arg)
    {
        return _Arg;
    }

    internal static unsafe std.PointerHolder* PassPointerHolder(std.PointerHolder* _Arg)
    {
        return _Arg;
    }

    internal static unsafe NameTable_V2.NameTableRef* PassNameTableRefPointer(NameTable_V2.NameTableRef* _Arg)
    {
        return _Arg;
    }

    internal static unsafe AnimationHandle* PassNameTableSlotPointer(AnimationHandle* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// This has the same effect as ConstructUintFrom, but without the allocator parameter.
    /// </summary>
    internal static unsafe void CopyUintConstruct(uint* _Ptr, uint* _Val)
    {
        uint* target = _Ptr;
        void* storage = _Ptr;
        bool constructed = false;
        try
        {
            if (_Ptr != null)
            {
                *_Ptr = *_Val;
            }

            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                delete(target, storage);
            }
        }
    }

    internal static unsafe void DestroyUintNode(uint* _Ptr)
    {
    }

    /// <summary>
    /// This has the same effect as ConstructVector4From, but without the allocator parameter.
    /// </summary>
    internal static unsafe void ConstructVector4Copy(Rect* _Ptr, Rect* _Val)
    {
        Rect* target = _Ptr;
        void* storage = _Ptr;
        bool constructed = false;
        try
        {
            if (_Ptr != null)
            {
                *_Ptr = *_Val;
            }

            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                delete(target, storage);
            }
        }
    }

    internal static unsafe void DestroyPointerHolder(std.PointerHolder* _Ptr)
    {
    }

    internal static unsafe NameTable_V2.NameTableRef* PassNameTableRefPointerCopy(NameTable_V2.NameTableRef* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// This has the same effect as ConstructFromSource; the allocator is unused here too.
    /// </summary>
    internal static unsafe void ConstructFromSourceChecked(std.ConstructAllocator* allocator, std.ConstructTarget* _Ptr, std.ConstructSource* _Val)
    {
        std.ConstructTarget* target = _Ptr;
        bool constructed = false;
        try
        {
            if (_Ptr != null)
            {
                CopyConstructTarget(_Ptr, _Val);
            }

            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                delete(target, _Ptr);
            }
        }
    }

    internal static unsafe std.PointerHolder* PassPointerHolderCopy(std.PointerHolder* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Copies the current defaultHandle into cachedHandle, so a later reassignment of defaultHandle
    /// is not reflected until this runs again.
    /// </summary>
    internal static void InitializeStaticHandles()
    {
        cachedHandle = defaultHandle;
    }

    internal static unsafe void RegisterExitHandler3()
    {
        _atexit_m(&ExitHandler3);
    }

    /// <summary>
    /// The fields are written in a different order from the parameters: function goes at offset 0,
    /// file at offset 4 and line at offset 8. These offsets assume 4-byte pointers. Returning
    /// location lets the call be used inline.
    /// </summary>
    internal static unsafe PG.PGLogLocation* SetLogLocation(PG.PGLogLocation* location, sbyte* file, sbyte* function, int line)
    {
        *(sbyte**)location = function;
        *(sbyte**)((byte*)location + 4) = file;
        *(int*)((byte*)location + 8) = line;
        return location;
    }

    /// <summary>
    /// Returns HIGH. IsDefaultLogLevelEnabled hard-codes the same level, so the two must change
    /// together to stay consistent.
    /// </summary>
    internal static PG.PGLogger.LogLevel DefaultLogLevel()
    {
        return PG.PGLogger.LogLevel.HIGH;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsDefaultLogLevelEnabled(PG.PGLogger* logger)
    {
        return IsLevelEnabled(logger, PG.PGLogger.LogLevel.HIGH);
    }

    /// <summary>
    /// Reads the logger pointer stored at byte 36 of the block that GetLoggerData returns for
    /// loggerClass, so that block must be valid.
    /// </summary>
    internal static unsafe PG.PGLogger* GetLoggerInstance(PG.LoggerClass* loggerClass)
    {
        return *(PG.PGLogger**)((byte*)GetLoggerData(loggerClass) + 36);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IsLoggingInitialized()
    {
        return loggingInitialized;
    }

    /// <summary>
    /// Reinterprets the first four bytes of the color as one packed uint, so the channel order is
    /// whatever order the color keeps in memory.
    /// </summary>
    internal static unsafe uint GetColorValue(alColor* color)
    {
        return *(uint*)color;
    }

    internal static unsafe GUITextureDataClass.OrientationType GetTextureOrientation(GUITextureDataClass* texture)
    {
        return *(GUITextureDataClass.OrientationType*)((byte*)texture + 24);
    }

    /// <summary>
    /// Writes the same float at byte 36 that GetAnimationRate reads.
    /// </summary>
    internal static unsafe void SetAnimationRate(GUITextureDataClass* texture, float rate)
    {
        *(float*)((byte*)texture + 36) = rate;
    }

    /// <summary>
    /// Returns the byte at offset 40 widened to uint, so results range from 0 to 255;
    /// GetReservedFlagB does the same at offset 41.
    /// </summary>
    internal static unsafe uint GetReservedFlagA(GUITextureDataClass* texture)
    {
        return *((byte*)texture + 40);
    }

    internal static unsafe uint GetReservedFlagB(GUITextureDataClass* texture)
    {
        return *((byte*)texture + 41);
    }

    internal static unsafe float GetAnimationRate(GUITextureDataClass* texture)
    {
        return *(float*)((byte*)texture + 36);
    }

    /// <summary>
    /// Zeroes the float at byte 32, sets the byte at 42 to 1 and stores loop at byte 43.
    /// IsAnimationPlaying reads byte 42.
    /// </summary>
    internal static unsafe void StartAnimation(GUITextureDataClass* texture, [MarshalAs(UnmanagedType.U1)] bool loop)
    {
        *(float*)((byte*)texture + 32) = 0f;
        *((byte*)texture + 42) = 1;
        *(bool*)((byte*)texture + 43) = loop;
    }

    /// <summary>
    /// Clears only the byte at 42 and leaves the float at byte 32 as it was, whereas ResetAnimation
    /// also zeroes that float.
    /// </summary>
    internal static unsafe void StopAnimation(GUITextureDataClass* texture)
    {
        *((byte*)texture + 42) = 0;
    }

    internal static unsafe void ResetAnimation(GUITextureDataClass* texture)
    {
        *((byte*)texture + 42) = 0;
        *(float*)((byte*)texture + 32) = 0f;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsAnimationPlaying(GUITextureDataClass* texture)
    {
        return *((byte*)texture + 42) != 0;
    }

    /// <summary>
    /// Copies color into the color field embedded at byte 116 of the quad.
    /// </summary>
    internal static unsafe void SetQuadColor(GUIQuadRenderableBase* quad, RGBAClass* color)
    {
        CopyColor((alColor*)((byte*)quad + 116), color);
    }

    /// <summary>
    /// Returns the address of the texture data embedded at byte 8, not a stored pointer, so writes
    /// through the result change the quad itself. SetQuadTexture assigns into the same place.
    /// </summary>
    internal static unsafe GUITextureDataClass* GetQuadTexture(GUIQuadRenderableBase* quad)
    {
        return (GUITextureDataClass*)((byte*)quad + 8);
    }

    internal static unsafe void SetQuadTexture(GUIQuadRenderableBase* quad, GUITextureDataClass* texture)
    {
        AssignTexture((GUITextureDataClass*)((byte*)quad + 8), texture);
    }

    /// <summary>
    /// Sets bit 1 of the flags byte at offset 186 to source and keeps the other bits.
    /// SetEnabledFlag uses bit 0 of that byte, and the use-alpha setters for textured quads and
    /// icon buttons use bit 2 of the same offset.
    /// </summary>
    internal static unsafe void SetSourceEnabled(GUIGenericComponentClass* component, [MarshalAs(UnmanagedType.U1)] bool source)
    {
        int target;
        if (!source)
        {
            target = 0;
        }
        else
        {
            target = 1;
        }

        // The merge ((t << 1) ^ f) & 2 ^ f copies bit 1 of t << 1 into f. With f = 5 and t = 1: 2
        // ^ 5 = 7, 7 & 2 = 2, 2 ^ 5 = 7, so bit 1 is set. With f = 7 and t = 0: 7 & 2 = 2, 2 ^ 7 =
        // 5, so bit 1 is cleared.
        byte* flags = (byte*)component + 186;
        *flags = (byte)((target << 1 ^ *flags) & 2 ^ *flags);
    }

    internal static unsafe void SetEnabledFlag(GUIGenericComponentClass* component, [MarshalAs(UnmanagedType.U1)] bool enable)
    {
        int target;
        if (!enable)
        {
            target = 0;
        }
        else
        {
            target = 1;
        }

        // This is the same merge on bit 0. With f = 6 and t = 1: (6 ^ 1) & 1 = 1, and 1 ^ 6 = 7,
        // so bit 0 is set and bits 1 and 2 survive.
        byte* flags = (byte*)component + 186;
        *flags = (byte)((*flags ^ target) & 1 ^ *flags);
    }

    /// <summary>
    /// The line's floats sit at 520, 524 and 528 and are read separately by the three getters here.
    /// </summary>
    internal static unsafe float GetLineSpacing(GUILineClass* line)
    {
        return *(float*)((byte*)line + 524);
    }

    internal static unsafe float GetLineScale(GUILineClass* line)
    {
        return *(float*)((byte*)line + 528);
    }

    internal static unsafe float GetLineOffset(GUILineClass* line)
    {
        return *(float*)((byte*)line + 520);
    }

    /// <summary>
    /// Copies the x and y floats at bytes 488 and 492 into the caller's result and returns it.
    /// GetLineEndPoint does the same from bytes 496 and 500.
    /// </summary>
    internal static unsafe Vector2* GetLineStartPoint(GUILineClass* line, Vector2* result)
    {
        *(float*)result = *(float*)((byte*)line + 488);
        *(float*)((byte*)result + 4) = *(float*)((byte*)line + 492);
        return result;
    }

    internal static unsafe Vector2* GetLineEndPoint(GUILineClass* line, Vector2* result)
    {
        *(float*)result = *(float*)((byte*)line + 496);
        *(float*)((byte*)result + 4) = *(float*)((byte*)line + 500);
        return result;
    }

    internal static unsafe float GetTooltipDisplayTime(GUITooltipClass* tooltip)
    {
        return *(float*)((byte*)tooltip + 620);
    }

    /// <summary>
    /// Returns the reciprocal of the float at byte 624, computed in double and then narrowed. A
    /// stored 0.5 gives 2.0, 4.0 gives 0.25, and 0 gives positive infinity.
    /// </summary>
    internal static unsafe float GetTooltipFadeRate(GUITooltipClass* tooltip)
    {
        return (float)(1d / *(float*)((byte*)tooltip + 624));
    }

    /// <summary>
    /// The three reference flags are whole bytes at 592, 593 and 594. Setters store the bool
    /// directly, and getters treat any nonzero byte as true.
    /// </summary>
    internal static unsafe void SetReferenceActive(GUISceneReferenceClass* reference, [MarshalAs(UnmanagedType.U1)] bool onoff)
    {
        *(bool*)((byte*)reference + 592) = onoff;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsReferenceActive(GUISceneReferenceClass* reference)
    {
        return *((byte*)reference + 592) != 0;
    }

    internal static unsafe void SetReferenceHighlighted(GUISceneReferenceClass* reference, [MarshalAs(UnmanagedType.U1)] bool onoff)
    {
        *(bool*)((byte*)reference + 593) = onoff;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsReferenceHighlighted(GUISceneReferenceClass* reference)
    {
        return *((byte*)reference + 593) != 0;
    }

    internal static unsafe void SetReferenceSelected(GUISceneReferenceClass* reference, [MarshalAs(UnmanagedType.U1)] bool onoff)
    {
        *(bool*)((byte*)reference + 594) = onoff;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsReferenceSelected(GUISceneReferenceClass* reference)
    {
        return *((byte*)reference + 594) != 0;
    }

    /// <summary>
    /// Returns the address of the bounds at byte 604, so the caller reads and can change the live
    /// value.
    /// </summary>
    internal static unsafe Vector4* GetReferenceBounds(GUISceneReferenceClass* reference)
    {
        return (Vector4*)((byte*)reference + 604);
    }

    /// <summary>
    /// Reads a stored pointer at byte 1004, unlike the accessors that return addresses of embedded
    /// fields.
    /// </summary>
    internal static unsafe GUISceneReferenceClass* GetSceneReference(GUISceneClass* scene)
    {
        return *(GUISceneReferenceClass**)((byte*)scene + 1004);
    }

    internal static unsafe short GetSceneOffsetX(GUISceneClass* scene)
    {
        return *(short*)((byte*)scene + 1070);
    }

    internal static unsafe short GetSceneOffsetY(GUISceneClass* scene)
    {
        return *(short*)((byte*)scene + 1072);
    }

    /// <summary>
    /// Sets bit 4 (value 16) of the byte at 1080. With f = 3 and t = 1: 16 ^ 3 = 19, 19 &amp; 16 =
    /// 16, 16 ^ 3 = 19, so bits 0 and 1 are kept.
    /// </summary>
    internal static unsafe void SetSceneClipping(GUISceneClass* scene, [MarshalAs(UnmanagedType.U1)] bool onoff)
    {
        int target;
        if (!onoff)
        {
            target = 0;
        }
        else
        {
            target = 1;
        }

        byte* flags = (byte*)scene + 1080;
        *flags = (byte)((target << 4 ^ *flags) & 16 ^ *flags);
    }

    /// <summary>
    /// Masks bit 4 and divides by 16 to get 0 or 1. For example, 0x1F &amp; 16 = 16, and 16 / 16 =
    /// 1, which gives true.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsSceneClipping(GUISceneClass* scene)
    {
        bool b = (byte)(*((byte*)scene + 1080) & 16) / 16 != 0;
        return b;
    }

    /// <summary>
    /// Replaces the string stored at byte 928 by calling AssignString with 0 and uint.MaxValue as
    /// its last two arguments, the same pair SetColumnTextureName passes. GetSceneHandlerStorage
    /// returns this same address.
    /// </summary>
    internal static unsafe void SetSceneHandler(GUISceneClass* scene, std.FixedStringBuffer* func)
    {
        AssignString((std.FixedStringBuffer*)((byte*)scene + 928), func, 0u, uint.MaxValue);
    }

    internal static unsafe std.FixedStringBuffer* GetSceneHandlerStorage(GUISceneClass* scene)
    {
        return (std.FixedStringBuffer*)((byte*)scene + 928);
    }

    /// <summary>
    /// Auto-size is bit 1 of the byte at 1083, and the locked flag is bit 0 of the same byte, so
    /// the masked merge keeps the two independent.
    /// </summary>
    internal static unsafe void SetSceneAutoSize(GUISceneClass* scene, [MarshalAs(UnmanagedType.U1)] bool onoff)
    {
        int target;
        if (!onoff)
        {
            target = 0;
        }
        else
        {
            target = 1;
        }

        byte* flags = (byte*)scene + 1083;
        *flags = (byte)((target << 1 ^ *flags) & 2 ^ *flags);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsSceneAutoSize(GUISceneClass* scene)
    {
        bool b = (byte)(*((byte*)scene + 1083) & 2) / 2 != 0;
        return b;
    }

    /// <summary>
    /// Enabled is bit 4 of byte 1082, and dirty is bit 7 of that same byte.
    /// </summary>
    internal static unsafe void SetSceneEnabled(GUISceneClass* scene, [MarshalAs(UnmanagedType.U1)] bool onoff)
    {
        int target;
        if (!onoff)
        {
            target = 0;
        }
        else
        {
            target = 1;
        }

        byte* flags = (byte*)scene + 1082;
        *flags = (byte)((target << 4 ^ *flags) & 16 ^ *flags);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsSceneEnabled(GUISceneClass* scene)
    {
        return (byte)((byte)(*((byte*)scene + 1082) & 16) / 16) != 0;
    }

    /// <summary>
    /// Tests bit 7 by comparing the masked value with 128 instead of dividing, which gives the same
    /// true or false as the divide form.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsSceneDirty(GUISceneClass* scene)
    {
        return (byte)((*((byte*)scene + 1082) & 128U) == 128 ? 1 : 0) != 0;
    }

    internal static unsafe void SetSceneDirty(GUISceneClass* scene, [MarshalAs(UnmanagedType.U1)] bool onoff)
    {
        int target;
        if (!onoff)
        {
            target = 0;
        }
        else
        {
            target = 1;
        }

        // Clears bit 7 with & 127 and then ORs in t << 7. With f = 0x85 and t = 0 the result is
        // 0x05; with f = 0x05 and t = 1 it is 0x85.
        byte* flags = (byte*)scene + 1082;
        *flags = (byte)(*flags & 127 | target << 7);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsSceneLocked(GUISceneClass* scene)
    {
        return (byte)((*((byte*)scene + 1083) & 1U) == 1 ? 1 : 0) != 0;
    }

    /// <summary>
    /// Sets bit 0 of the byte at 1083 to onoff rather than flipping it. With f = 2 and t = 1: (2 ^
    /// 1) &amp; 1 = 1, and 1 ^ 2 = 3; calling again with true leaves 3.
    /// </summary>
    internal static unsafe void ToggleSceneLocked(GUISceneClass* scene, [MarshalAs(UnmanagedType.U1)] bool onoff)
    {
        int target;
        if (!onoff)
        {
            target = 0;
        }
        else
        {
            target = 1;
        }

        byte* flags = (byte*)scene + 1083;
        *flags = (byte)((*flags ^ target) & 1 ^ *flags);
    }

    /// <summary>
    /// Width, height and fullscreen are written straight to 1124, 1128 and 1132, and no follow-up
    /// call is made here.
    /// </summary>
    internal static unsafe void SetSceneWidth(GUISceneClass* scene, int width)
    {
        *(int*)((byte*)scene + 1124) = width;
    }

    internal static unsafe void SetSceneHeight(GUISceneClass* scene, int height)
    {
        *(int*)((byte*)scene + 1128) = height;
    }

    internal static unsafe void SetSceneFullscreen(GUISceneClass* scene, [MarshalAs(UnmanagedType.U1)] bool onoff)
    {
        *(bool*)((byte*)scene + 1132) = onoff;
    }

    internal static unsafe GUIFontClass.JustifyType GetTextJustify(GUITextRenderableClass* text)
    {
        return *(GUIFontClass.JustifyType*)((byte*)text + 124);
    }

    internal static unsafe GUIFontClass.VJustifyType GetTextVerticalJustify(GUITextRenderableClass* text)
    {
        return *(GUIFontClass.VJustifyType*)((byte*)text + 128);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsTextWordWrap(GUITextRenderableClass* text)
    {
        // Word wrap and clipping are whole bytes at 133 and 134, so any nonzero value reads as
        // true.
        return *((byte*)text + 133) != 0;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsTextClipped(GUITextRenderableClass* text)
    {
        return *((byte*)text + 134) != 0;
    }

    /// <summary>
    /// Reads the stored font pointer at byte 116, whereas the justification values at 124 and 128
    /// are read by value.
    /// </summary>
    internal static unsafe GUIFontClass* GetTextFont(GUITextRenderableClass* text)
    {
        return *(GUIFontClass**)((byte*)text + 116);
    }

    /// <summary>
    /// Merges use_alpha into bit 2 (value 4) of the byte at 186 and keeps the other bits. With f =
    /// 1 and use_alpha true: 4 ^ 1 = 5, 5 &amp; 4 = 4, 4 ^ 1 = 5.
    /// </summary>
    internal static unsafe void SetTexturedQuadUseAlpha(GUITexturedQuadClass* quad, [MarshalAs(UnmanagedType.U1)] bool use_alpha)
    {
        byte* flags = (byte*)quad + 186;
        *flags = (byte)(((use_alpha ? 1 : 0) << 2 ^ *flags) & 4 ^ *flags);
    }

    /// <summary>
    /// The group layout is an enum at 564, the spacings are floats at 568 and 572, and expanded and
    /// selectable are whole bytes at 576 and 577.
    /// </summary>
    internal static unsafe GUIGroupClass.GroupLayoutType GetGroupLayout(GUIGroupClass* group)
    {
        return *(GUIGroupClass.GroupLayoutType*)((byte*)group + 564);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsGroupExpanded(GUIGroupClass* group)
    {
        return *((byte*)group + 576) != 0;
    }

    internal static unsafe float GetGroupSpacingX(GUIGroupClass* group)
    {
        return *(float*)((byte*)group + 568);
    }

    internal static unsafe float GetGroupSpacingY(GUIGroupClass* group)
    {
        return *(float*)((byte*)group + 572);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsGroupSelectable(GUIGroupClass* group)
    {
        return *((byte*)group + 577) != 0;
    }

    /// <summary>
    /// Writes the same byte at 577 that IsGroupSelectable reads.
    /// </summary>
    internal static unsafe void SetGroupSelectable(GUIGroupClass* group, [MarshalAs(UnmanagedType.U1)] bool allow)
    {
        *(bool*)((byte*)group + 577) = allow;
    }

    /// <summary>
    /// The frame flags byte at 588 holds movable in bit 3, collapsible in bit 4, resizable in bit 5
    /// and window drag in bit 6. Each getter masks its bit and divides by the bit's value to get 0
    /// or 1.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsFrameMovable(GUIFrameClass* frame)
    {
        return (byte)((*((byte*)frame + 588) & 8U) / 8) != 0;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsFrameCollapsible(GUIFrameClass* frame)
    {
        return (byte)((*((byte*)frame + 588) & 16U) / 16) != 0;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsFrameResizable(GUIFrameClass* frame)
    {
        return (byte)((*((byte*)frame + 588) & 32U) / 32) != 0;
    }

    /// <summary>
    /// Merges resize into bit 5 (value 32) and keeps the other frame flags unchanged.
    /// </summary>
    internal static unsafe void SetFrameResizable(GUIFrameClass* frame, [MarshalAs(UnmanagedType.U1)] bool resize)
    {
        int target;
        if (!resize)
        {
            target = 0;
        }
        else
        {
            target = 1;
        }

        byte* flags = (byte*)frame + 588;
        *flags = (byte)((target << 5 ^ *flags) & 32 ^ *flags);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsFrameWindowDrag(GUIFrameClass* frame)
    {
        return (byte)((*((byte*)frame + 588) & 64U) / 64) != 0;
    }

    /// <summary>
    /// Merges the argument into bit 6 (value 64) using the same masked merge.
    /// </summary>
    internal static unsafe void SetFrameWindowDrag(GUIFrameClass* frame, [MarshalAs(UnmanagedType.U1)] bool is_windowlike_drag)
    {
        int target;
        if (!is_windowlike_drag)
        {
            target = 0;
        }
        else
        {
            target = 1;
        }

        byte* flags = (byte*)frame + 588;
        *flags = (byte)((target << 6 ^ *flags) & 64 ^ *flags);
    }

    /// <summary>
    /// Returns the address of the buffer embedded at byte 520, so edits through it change the text
    /// block itself.
    /// </summary>
    internal static unsafe std.FixedStringBuffer* GetTextBlockBuffer(GUITextBlockClass* textBlock)
    {
        return (std.FixedStringBuffer*)((byte*)textBlock + 520);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsTextBlockScrolling(GUITextBlockClass* textBlock)
    {
        return *((byte*)textBlock + 600) != 0;
    }

    internal static unsafe void SetTeletypeMode(GUITextBlockClass* textBlock, GUITextBlockClass.TeletypeModeEnum mode)
    {
        *(GUITextBlockClass.TeletypeModeEnum*)((byte*)textBlock + 576) = mode;
    }

    internal static unsafe GUITextBlockClass.TeletypeModeEnum GetTeletypeMode(GUITextBlockClass* textBlock)
    {
        return *(GUITextBlockClass.TeletypeModeEnum*)((byte*)textBlock + 576);
    }

    internal static unsafe void SetTextBlockDelay(GUITextBlockClass* textBlock, float value)
    {
        *(float*)((byte*)textBlock + 592) = value;
    }

    internal static unsafe float GetTextBlockDelay(GUITextBlockClass* textBlock)
    {
        return *(float*)((byte*)textBlock + 592);
    }

    /// <summary>
    /// The paused byte at 601 and the completed byte at 602 sit next to the scrolling byte at 600,
    /// and this code only reads them.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsTextBlockPaused(GUITextBlockClass* textBlock)
    {
        return *((byte*)textBlock + 601) != 0;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsTextBlockCompleted(GUITextBlockClass* textBlock)
    {
        return *((byte*)textBlock + 602) != 0;
    }

    internal static unsafe float GetTextBlockSpeed(GUITextBlockClass* textBlock)
    {
        return *(float*)((byte*)textBlock + 604);
    }

    internal static unsafe float GetTextBlockDuration(GUITextBlockClass* textBlock)
    {
        return *(float*)((byte*)textBlock + 608);
    }

    /// <summary>
    /// The check state is an enum at byte 492, and the pressed flag is a whole byte at 496.
    /// </summary>
    internal static unsafe ButtonCheckState GetButtonCheckState(GUIButtonBase* button)
    {
        return *(ButtonCheckState*)((byte*)button + 492);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsButtonPressed(GUIButtonBase* button)
    {
        return *((byte*)button + 496) != 0;
    }

    internal static unsafe std.FixedStringBuffer* GetTextButtonLabel(GUITextButtonClass* button)
    {
        return (std.FixedStringBuffer*)((byte*)button + 600);
    }

    /// <summary>
    /// Reads the model handle pointer stored at byte 2612.
    /// </summary>
    internal static unsafe alHModel* GetModelRenderableHandle(GUIModelRenderableClass* model)
    {
        return *(alHModel**)((byte*)model + 2612);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsClockProgressFinished(GUIClockProgressClass* clock)
    {
        return *((byte*)clock + 524) != 0;
    }

    /// <summary>
    /// The value is a float at 552, and the vertical and reversed flags are bytes at 558 and 559.
    /// </summary>
    internal static unsafe float GetProgressBarValue(GUIProgressBarClass* progressBar)
    {
        return *(float*)((byte*)progressBar + 552);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsProgressBarVertical(GUIProgressBarClass* progressBar)
    {
        return *((byte*)progressBar + 558) != 0;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsProgressBarReversed(GUIProgressBarClass* progressBar)
    {
        return *((byte*)progressBar + 559) != 0;
    }

    internal static unsafe void SetIconButtonUseAlpha(GUIIconButtonClass* iconButton, [MarshalAs(UnmanagedType.U1)] bool use_alpha)
    {
        byte* flags = (byte*)iconButton + 186;
        *flags = (byte)(((use_alpha ? 1 : 0) << 2 ^ *flags) & 4 ^ *flags);
    }

    /// <summary>
    /// Reads bit 2 of the byte at 186, which SetIconButtonUseAlpha writes.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsIconButtonUseAlpha(GUIIconButtonClass* iconButton)
    {
        return (byte)((*((byte*)iconButton + 186) & 4U) / 4) != 0;
    }

    /// <summary>
    /// Reads the component pointer stored at byte 44, while the data format is read by value at
    /// byte 36.
    /// </summary>
    internal static unsafe GUIGenericComponentClass* GetDisplayItemComponent(GUIDisplayItemClass* item)
    {
        return *(GUIGenericComponentClass**)((byte*)item + 44);
    }

    internal static unsafe GUIDisplayItemClass.DataFormatType GetDisplayItemDataFormat(GUIDisplayItemClass* item)
    {
        return *(GUIDisplayItemClass.DataFormatType*)((byte*)item + 36);
    }

    internal static unsafe std.FixedStringBuffer* GetEditBoxBuffer(GUIEditBoxClass* editBox)
    {
        return (std.FixedStringBuffer*)((byte*)editBox + 588);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsEditBoxPassword(GUIEditBoxClass* editBox)
    {
        return *((byte*)editBox + 702) != 0;
    }

    /// <summary>
    /// Writes the flag before calling UpdateEditBoxDisplay with true, so the update runs with the
    /// new password setting already in place.
    /// </summary>
    internal static unsafe void SetEditBoxPassword(GUIEditBoxClass* editBox, [MarshalAs(UnmanagedType.U1)] bool pass_box)
    {
        *(bool*)((byte*)editBox + 702) = pass_box;
        UpdateEditBoxDisplay(editBox, true);
    }

    /// <summary>
    /// Clamps text_limit to 0..0x7fff so it fits the 16-bit field. For example, -5 stores 0, 40000
    /// stores 32767 and 100 stores 100.
    /// </summary>
    internal static unsafe void SetEditBoxTextLimit(GUIEditBoxClass* editBox, int text_limit)
    {
        int copy = text_limit;
        if (text_limit < 0)
        {
            copy = 0;
        }
        else if (text_limit > 0x7fff)
        {
            copy = 0x7fff;
        }

        *(short*)((byte*)editBox + 696) = (short)copy;
    }

    /// <summary>
    /// Widens the stored short to int, so values written by SetEditBoxTextLimit come back in
    /// 0..32767.
    /// </summary>
    internal static unsafe int GetEditBoxTextLimit(GUIEditBoxClass* editBox)
    {
        return *(short*)((byte*)editBox + 696);
    }

    /// <summary>
    /// The edit box flags are whole bytes at 698 through 702: focusable, selectable, accepts input,
    /// numeric and password.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsEditBoxFocusable(GUIEditBoxClass* editBox)
    {
        return *((byte*)editBox + 698) != 0;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsEditBoxSelectable(GUIEditBoxClass* editBox)
    {
        return *((byte*)editBox + 699) != 0;
    }

    internal static unsafe void SetEditBoxAcceptsInput(GUIEditBoxClass* editBox, [MarshalAs(UnmanagedType.U1)] bool accept)
    {
        *(bool*)((byte*)editBox + 700) = accept;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsEditBoxAcceptingInput(GUIEditBoxClass* editBox)
    {
        return *((byte*)editBox + 700) != 0;
    }

    internal static unsafe void SetEditBoxNumeric(GUIEditBoxClass* editBox, [MarshalAs(UnmanagedType.U1)] bool numeric)
    {
        *(bool*)((byte*)editBox + 701) = numeric;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsEditBoxNumeric(GUIEditBoxClass* editBox)
    {
        return *((byte*)editBox + 701) != 0;
    }

    internal static unsafe std.FixedStringBuffer* GetListRowBuffer(GUIListBoxClass.RowClass* row)
    {
        return (std.FixedStringBuffer*)((byte*)row + 156);
    }

    /// <summary>
    /// Stores the style and then calls RefreshColumnHeader; GetColumnHeaderStyle reads the same
    /// field at 56.
    /// </summary>
    internal static unsafe void SetColumnHeaderStyle(GUIListBoxClass.ColumnClass* column, GUIListBoxClass.ColumnClass.HeaderStyleType header_style)
    {
        *(GUIListBoxClass.ColumnClass.HeaderStyleType*)((byte*)column + 56) = header_style;
        RefreshColumnHeader(column);
    }

    internal static unsafe GUIListBoxClass.ColumnClass.HeaderStyleType GetColumnHeaderStyle(GUIListBoxClass.ColumnClass* column)
    {
        return *(GUIListBoxClass.ColumnClass.HeaderStyleType*)((byte*)column + 56);
    }

    /// <summary>
    /// Assigns into the string embedded at byte 16, using the same AssignString call that
    /// SetSceneHandler makes.
    /// </summary>
    internal static unsafe void SetColumnTextureName(GUIListBoxClass.ColumnClass* column, std.FixedStringBuffer* texture_name)
    {
        AssignString((std.FixedStringBuffer*)((byte*)column + 16), texture_name, 0u, uint.MaxValue);
    }

    internal static unsafe std.FixedStringBuffer* GetColumnTextureName(GUIListBoxClass.ColumnClass* column)
    {
        return (std.FixedStringBuffer*)((byte*)column + 16);
    }

    internal static unsafe float GetColumnMinWidth(GUIListBoxClass.ColumnClass* column)
    {
        return *(float*)((byte*)column + 44);
    }

    internal static unsafe float GetColumnMaxWidth(GUIListBoxClass.ColumnClass* column)
    {
        return *(float*)((byte*)column + 48);
    }

    internal static unsafe GUIFontClass.JustifyType GetColumnJustify(GUIListBoxClass.ColumnClass* column)
    {
        return *(GUIFontClass.JustifyType*)((byte*)column + 60);
    }

    /// <summary>
    /// Writes the same byte at 67 that IsColumnNumericSort reads.
    /// </summary>
    internal static unsafe void SetColumnNumericSort(GUIListBoxClass.ColumnClass* column, [MarshalAs(UnmanagedType.U1)] bool numeric_sort)
    {
        *(bool*)((byte*)column + 67) = numeric_sort;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsColumnNumericSort(GUIListBoxClass.ColumnClass* column)
    {
        return *((byte*)column + 67) != 0;
    }

    /// <summary>
    /// Returns the address of the NameTableRef embedded at byte 8.
    /// </summary>
    internal static unsafe NameTable_V2.NameTableRef* GetColumnNameTable(GUIListBoxClass.ColumnClass* column)
    {
        return (NameTable_V2.NameTableRef*)((byte*)column + 8);
    }

    /// <summary>
    /// Subtracts the begin address at 636 from the end address at 640 and shifts right by 2,
    /// counting 4-byte elements. Begin 0x1000 and end 0x1010 give 16 &gt;&gt; 2 = 4, and equal
    /// addresses give 0.
    /// </summary>
    internal static unsafe int GetListBoxItemCount(GUIListBoxClass* listBox)
    {
        return (*(int*)((byte*)listBox + 640) - *(int*)((byte*)listBox + 636)) >> 2;
    }

    /// <summary>
    /// Items and selection are addresses of buffers embedded at 564 and 592, so callers work on the
    /// list box's own storage.
    /// </summary>
    internal static unsafe std.FixedStringBuffer* GetListBoxItems(GUIListBoxClass* listBox)
    {
        return (std.FixedStringBuffer*)((byte*)listBox + 564);
    }

    internal static unsafe std.FixedStringBuffer* GetListBoxSelection(GUIListBoxClass* listBox)
    {
        return (std.FixedStringBuffer*)((byte*)listBox + 592);
    }

    /// <summary>
    /// The list box flags byte at 845 holds sortable in bit 1, header visible in bit 2, scrollable
    /// in bit 3 and multi-select in bit 4. Bit 0 is not read in this code.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsListBoxMultiSelect(GUIListBoxClass* listBox)
    {
        return (byte)((*((byte*)listBox + 845) & 16U) / 16) != 0;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsListBoxSortable(GUIListBoxClass* listBox)
    {
        return (byte)((*((byte*)listBox + 845) & 2U) / 2) != 0;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsListBoxHeaderVisible(GUIListBoxClass* listBox)
    {
        return (byte)((*((byte*)listBox + 845) & 4U) / 4) != 0;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsListBoxScrollable(GUIListBoxClass* listBox)
    {
        return (byte)((*((byte*)listBox + 845) & 8U) / 8) != 0;
    }
}
