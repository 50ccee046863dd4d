internal partial class Module1
{
    #region Particle File

    internal static unsafe bool ReadShapeParameter(ShapeParameterClass* a, ChunkFile.ChunkFileReaderClass* reader)
    {
        // Every Read method in this file sets the byte at offset 25 to 1 before it reads anything,
        // so the byte is set even when the read then fails. Here it is set before gor is
        // consulted. All reads are combined with the non-short-circuit & operator, so each read
        // still runs after an earlier one fails. That keeps the reader moving through every field
        // of the layout, and the result is true only if all reads succeeded.
        bool g = true;
        *(sbyte*)((nint) a + 25) = 1;
        bool b = true;
        // When gor(reader) is true, the fields sit inside a chunk. ReadChunkValid is called before
        // them, gos supplies a layout number that picks the case, and ReadChunkStatus is called
        // after them. When gor is false, a fixed older layout is read with no chunk calls at all.
        if (gor(reader))
        {
            ReadChunkValid(reader);
            uint f = gos(reader);
            // Only layout numbers 0, 1 and 2 read fields. Any other value, such as 3, reads
            // nothing in the switch, leaves b at true, and still reaches ReadChunkStatus and the
            // copy to offset 56 below.
            switch (f)
            {
                // Layout 1 reads a uint at 28, vectors at 32 and 44, four floats at 68 to 80, and
                // vectors at 84 and 96. It then reads nine floats from 108 to 140, so offset 108
                // is filled from the file.
                case 1u:
                {
                    b = ReadUIntValue(reader, (uint*) ((nint) a + 28)) & g;
                    b = ReadVector3(reader, (Vector3*) ((nint) a + 32)) & b;
                    // ptr is the address of the 12-byte vector at offsets 44 to 55. It is cast
                    // back to Vector3 for the read. This same vector is copied to offset 56 at the
                    // end of the method.
                    var ptr = (ShapeParameterClass*) ((nint) a + 44);
                    b = ReadVector3(reader, (Vector3*) ptr) & b;
                    b = ReadFloatValue(reader, (float*) ((nint) a + 68)) & b;
                    b = ReadFloatValue(reader, (float*) ((nint) a + 72)) & b;
                    b = ReadFloatValue(reader, (float*) ((nint) a + 76)) & b;
                    b = ReadFloatValue(reader, (float*) ((nint) a + 80)) & b;
                    b = ReadVector3(reader, (Vector3*) ((nint) a + 84)) & b;
                    b = ReadVector3(reader, (Vector3*) ((nint) a + 96)) & b;
                    b = ReadFloatValue(reader, (float*) ((nint) a + 108)) & b;
                    b = ReadFloatValue(reader, (float*) ((nint) a + 112)) & b;
                    b = ReadFloatValue(reader, (float*) ((nint) a + 116)) & b;
                    b = ReadFloatValue(reader, (float*) ((nint) a + 120)) & b;
                    b = ReadFloatValue(reader, (float*) ((nint) a + 124)) & b;
                    b = ReadFloatValue(reader, (float*) ((nint) a + 128)) & b;
                    b = ReadFloatValue(reader, (float*) ((nint) a + 132)) & b;
                    b = ReadFloatValue(reader, (float*) ((nint) a + 136)) & b;
                    b = ReadFloatValue(reader, (float*) ((nint) a + 140)) & b;
                    break;
                }
                // Layout 2 matches layout 1 and then reads two more floats, at 144 and 148. That
                // makes eleven floats from 108 to 148, which is the furthest any layout reads.
                case 2u:
                {
                    b = ReadUIntValue(reader, (uint*) ((nint) a + 28)) & g;
                    b = ReadVector3(reader, (Vector3*) ((nint) a + 32)) & b;
                    var ptr = (ShapeParameterClass*) ((nint) a + 44);
                    b = ReadVector3(reader, (Vector3*) ptr) & b;
                    b = ReadFloatValue(reader, (float*) ((nint) a + 68)) & b;
                    b = ReadFloatValue(reader, (float*) ((nint) a + 72)) & b;
                    b = ReadFloatValue(reader, (float*) ((nint) a + 76)) & b;
                    b = ReadFloatValue(reader, (float*) ((nint) a + 80)) & b;
                    b = ReadVector3(reader, (Vector3*) ((nint) a + 84)) & b;
                    b = ReadVector3(reader, (Vector3*) ((nint) a + 96)) & b;
                    b = ReadFloatValue(reader, (float*) ((nint) a + 108)) & b;
                    b = ReadFloatValue(reader, (float*) ((nint) a + 112)) & b;
                    b = ReadFloatValue(reader, (float*) ((nint) a + 116)) & b;
                    b = ReadFloatValue(reader, (float*) ((nint) a + 120)) & b;
                    b = ReadFloatValue(reader, (float*) ((nint) a + 124)) & b;
                    b = ReadFloatValue(reader, (float*) ((nint) a + 128)) & b;
                    b = ReadFloatValue(reader, (float*) ((nint) a + 132)) & b;
                    b = ReadFloatValue(reader, (float*) ((nint) a + 136)) & b;
                    b = ReadFloatValue(reader, (float*) ((nint) a + 140)) & b;
                    b = ReadFloatValue(reader, (float*) ((nint) a + 144)) & b;
                    b = ReadFloatValue(reader, (float*) ((nint) a + 148)) & b;
                    break;
                }
                // Layout 0 does not read offset 108. It reads eight floats from 112 to 140 and
                // then stores 0 at 108, so a file written this way ends up with 108 at zero.
                case 0u:
                {
                    b = ReadUIntValue(reader, (uint*) ((nint) a + 28)) & g;
                    b = ReadVector3(reader, (Vector3*) ((nint) a + 32)) & b;
                    var ptr = (ShapeParameterClass*) ((nint) a + 44);
                    b = ReadVector3(reader, (Vector3*) ptr) & b;
                    b = ReadFloatValue(reader, (float*) ((nint) a + 68)) & b;
                    b = ReadFloatValue(reader, (float*) ((nint) a + 72)) & b;
                    b = ReadFloatValue(reader, (float*) ((nint) a + 76)) & b;
                    b = ReadFloatValue(reader, (float*) ((nint) a + 80)) & b;
                    b = ReadVector3(reader, (Vector3*) ((nint) a + 84)) & b;
                    b = ReadVector3(reader, (Vector3*) ((nint) a + 96)) & b;
                    b = ReadFloatValue(reader, (float*) ((nint) a + 112)) & b;
                    b = ReadFloatValue(reader, (float*) ((nint) a + 116)) & b;
                    b = ReadFloatValue(reader, (float*) ((nint) a + 120)) & b;
                    b = ReadFloatValue(reader, (float*) ((nint) a + 124)) & b;
                    b = ReadFloatValue(reader, (float*) ((nint) a + 128)) & b;
                    b = ReadFloatValue(reader, (float*) ((nint) a + 132)) & b;
                    b = ReadFloatValue(reader, (float*) ((nint) a + 136)) & b;
                    b = ReadFloatValue(reader, (float*) ((nint) a + 140)) & b;
                    *(float*) ((nint) a + 108) = 0;
                    break;
                }
            }

            ReadChunkStatus(reader);
        }
        else
        {
            // The unchunked layout reads the same head fields, but only six floats from 112 to
            // 132. It then stores 0 at 108. Offsets 136 and above are not written here, so they
            // keep whatever value they held before the call.
            b = ReadUIntValue(reader, (uint*) ((nint) a + 28)) & g;
            b = ReadVector3(reader, (Vector3*) ((nint) a + 32)) & b;
            var ptr = (ShapeParameterClass*) ((nint) a + 44);
            b = ReadVector3(reader, (Vector3*) ptr) & b;
            b = ReadFloatValue(reader, (float*) ((nint) a + 68)) & b;
            b = ReadFloatValue(reader, (float*) ((nint) a + 72)) & b;
            b = ReadFloatValue(reader, (float*) ((nint) a + 76)) & b;
            b = ReadFloatValue(reader, (float*) ((nint) a + 80)) & b;
            b = ReadVector3(reader, (Vector3*) ((nint) a + 84)) & b;
            b = ReadVector3(reader, (Vector3*) ((nint) a + 96)) & b;
            b = ReadFloatValue(reader, (float*) ((nint) a + 112)) & b;
            b = ReadFloatValue(reader, (float*) ((nint) a + 116)) & b;
            b = ReadFloatValue(reader, (float*) ((nint) a + 120)) & b;
            b = ReadFloatValue(reader, (float*) ((nint) a + 124)) & b;
            b = ReadFloatValue(reader, (float*) ((nint) a + 128)) & b;
            b = ReadFloatValue(reader, (float*) ((nint) a + 132)) & b;
            *(float*) ((nint) a + 108) = 0;
        }

        // Whatever branch ran, the vector at 44 is copied float by float into offsets 56, 60 and
        // 64, and egm is then given that copy. The value read from the file stays as loaded at 44,
        // and offset 56 holds the version egm has worked on. The copy must come after the reads,
        // or it would pick up the old contents of 44.
        var ptr2 = (ShapeParameterClass*) ((nint) a + 56);
        *(float*) ptr2 = *(float*) ((nint) a + 44);
        *(float*) ((nint) ptr2 + 4) = *(float*) ((nint) a + 44 + 4);
        *(float*) ((nint) ptr2 + 8) = *(float*) ((nint) a + 44 + 8);
        egm((Vector3*) ptr2);
        // b is the AND of every read that ran. It is true when no field was read, for example an
        // unknown layout number.
        return b;
    }

    /// <summary>
    /// Returns a fixed 176 bytes and ignores the instance. That covers the furthest field read
    /// above, which is the float at 148 ending at 152.
    /// </summary>
    internal static unsafe int GetShapeParameterSize(ShapeParameterClass* a)
    {
        return 176;
    }

    /// <summary>
    /// Reset only forwards to ReleaseParameter, treating the shape's start as a ParameterClass. The
    /// same cast pattern is used by every Reset and Destroy wrapper in this file.
    /// </summary>
    internal static unsafe void ResetShapeParameter(ShapeParameterClass* a)
    {
        ReleaseParameter((ParameterClass*) a);
    }

    internal static unsafe ParameterClass.ParameterType GetEnumParameterType(EnumParameterClass* a)
    {
        return ParameterClass.ParameterType.Enum;
    }

    /// <summary>
    /// Writes the int at offset 44, the same slot that ReadEnumParameter fills, so a write followed
    /// by a read gives back the same value. ANDing with b, which is always true here, and the byte
    /// round trip leave the result equal to WriteInt's result.
    /// </summary>
    internal static unsafe bool WriteEnumParameter(EnumParameterClass* a, ChunkFile.ChunkFileWriterClass* writer)
    {
        bool b = true;
        return (byte) (WriteInt(writer, *(int*) ((nint) a + 44)) & b ? 1 : 0) != 0;
    }

    /// <summary>
    /// Reads one int into offset 44 after setting the byte at 25. The return value is
    /// ReadIntValue's result.
    /// </summary>
    internal static unsafe bool ReadEnumParameter(EnumParameterClass* a, ChunkFile.ChunkFileReaderClass* reader)
    {
        bool b = true;
        *(sbyte*) ((nint) a + 25) = 1;
        return (byte) (ReadIntValue(reader, (int*) ((nint) a + 44)) & b ? 1 : 0) != 0;
    }

    /// <summary>
    /// 48 is offset 44 plus the 4-byte enum value.
    /// </summary>
    internal static unsafe int GetEnumParameterSize(EnumParameterClass* a)
    {
        return 48;
    }

    internal static unsafe void ResetEnumParameter(EnumParameterClass* a)
    {
        ReleaseParameter((ParameterClass*) a);
    }

    /// <summary>
    /// The pointer is kept as a 32-bit int at offset 836 and widened by the cast. The layout
    /// therefore relies on 4-byte addresses.
    /// </summary>
    internal static unsafe alPGPRenderablePhysics* GetRenderablePhysics(alPGPRenderable* a)
    {
        return (alPGPRenderablePhysics*) *(int*) ((nint) a + 836);
    }

    /// <summary>
    /// Offsets 840 and 844 hold a begin and an end address. The byte distance shifted right by 2
    /// gives the number of 4-byte entries. For example, begin 0x1000 and end 0x1010 give 16 bytes,
    /// which is 4 entries. An empty range gives 0.
    /// </summary>
    internal static unsafe int GetRenderableCount(alPGPRenderable* a)
    {
        return *(int*) ((nint) a + 840 + 4) - *(int*) ((nint) a + 840) >> 2;
    }

    /// <summary>
    /// Reads the killer pointer stored as a 32-bit int at offset 884.
    /// </summary>
    internal static unsafe alPGPRenderableKiller* GetModelKiller(alPGPModel* a)
    {
        return (alPGPRenderableKiller*) *(int*) ((nint) a + 884);
    }

    /// <summary>
    /// Same begin/end count as GetRenderableCount, using the pair at 928 and 932, with 4-byte
    /// entries.
    /// </summary>
    internal static unsafe int GetParticleGroupCount(alPGParticleGroup* a)
    {
        return *(int*) ((nint) a + 928 + 4) - *(int*) ((nint) a + 928) >> 2;
    }

    /// <summary>
    /// Zeroes the three 4-byte words at offsets 0, 4 and 8, which FreeVector and GetVectorCount
    /// read as begin, end and a third bound. It returns the same pointer.
    /// </summary>
    internal static unsafe Standard.SyAllocator* InitializeVector(Standard.SyAllocator* a)
    {
        *(int*) a = 0;
        *(int*) ((nint) a + 4) = 0;
        *(int*) ((nint) a + 8) = 0;
        return a;
    }

    /// <summary>
    /// The buffer is released only when the begin word is non-zero. All three words are then zeroed
    /// in every case, so a second call finds begin at 0 and deletes nothing.
    /// </summary>
    internal static unsafe void FreeVector(Standard.SyAllocator* a)
    {
        if (*(int*) a != 0)
        {
            ReleaseContainerBase((Standard._Container_base0*) a);
            delete(*(int*) a);
        }

        *(int*) a = 0;
        *(int*) ((nint) a + 4) = 0;
        *(int*) ((nint) a + 8) = 0;
    }

    /// <summary>
    /// Entries are 12 bytes, so the byte span is divided rather than shifted. For example, begin
    /// 0x200 and end 0x224 give 36 bytes, which is 3 entries. A zeroed vector gives 0.
    /// </summary>
    internal static unsafe uint GetVectorCount(Standard.SyAllocator* a)
    {
        return (uint) ((*(int*) ((nint) a + 4) - *(int*) a) / 12);
    }

    internal static unsafe ParameterClass.ParameterType GetJvParameterType(timeValueClass* a)
    {
        return ParameterClass.ParameterType.TimeFloat;
    }

    internal static unsafe bool CanInterpolateJv(timeValueClass* a)
    {
        return true;
    }

    /// <summary>
    /// The spline flag is the byte at offset 44. IsJvSpline reads it back as a byte, so any
    /// non-zero value counts as true.
    /// </summary>
    internal static unsafe void SetJvSpline(timeValueClass* a, bool is_spline)
    {
        *(bool*) ((nint) a + 44) = is_spline;
    }

    internal static unsafe bool IsJvSpline(timeValueClass* a)
    {
        return *(byte*) ((nint) a + 44) != 0;
    }

    internal static unsafe bool IsJvDynamic(timeValueClass* a)
    {
        return false;
    }

    /// <summary>
    /// The key stride is the int at offset 36 shifted left by 3, which is times 8. A value of 3
    /// gives 24.
    /// </summary>
    internal static unsafe int GetJvKeyStride(timeValueClass* a)
    {
        return *(int*) ((nint) a + 36) << 3;
    }

    internal static unsafe int GetJvSize(timeValueClass* a)
    {
        return 48;
    }

    /// <summary>
    /// The key container starts at offset 28, and its address is passed to gry.
    /// </summary>
    internal static unsafe void ResetJvKeys(timeValueClass* a)
    {
        gry((Standard.SizeLimitAllocator4*) ((nint) a + 28));
    }

    /// <summary>
    /// Forwards the time and smoothing flag to grw and returns its float unchanged.
    /// </summary>
    internal static unsafe float EvaluateJvAt(timeValueClass* a, float time, bool smooth)
    {
        return grw(a, time, smooth);
    }

    /// <summary>
    /// Returns a fixed 40 bytes and does not read the instance.
    /// </summary>
    internal static unsafe int GetTkSize(FloatParameterData* a)
    {
        return 40;
    }

    internal static unsafe ParameterClass.ParameterType GetTrParameterType(SmallBlockA* a)
    {
        return ParameterClass.ParameterType.Float;
    }

    internal static unsafe bool IsTrDynamic(SmallBlockA* a)
    {
        return false;
    }

    /// <summary>
    /// The single float value lives at offset 28. Together with the header, that gives GetTrSize
    /// its 32 bytes.
    /// </summary>
    internal static unsafe bool ReadTrFloat(SmallBlockA* a, ChunkFile.ChunkFileReaderClass* reader)
    {
        bool b = true;
        *(sbyte*) ((nint) a + 25) = 1;
        return (byte) (ReadFloatValue(reader, (float*) ((nint) a + 28)) & b ? 1 : 0) != 0;
    }

    /// <summary>
    /// 32 is offset 28 plus the 4-byte float.
    /// </summary>
    internal static unsafe int GetTrSize(SmallBlockA* a)
    {
        return 32;
    }

    internal static unsafe int GetTnSize(IntParameterData* a)
    {
        return 40;
    }

    internal static unsafe ParameterClass.ParameterType GetTsParameterType(SmallBlockB* a)
    {
        return ParameterClass.ParameterType.Int;
    }

    internal static unsafe bool IsTsDynamic(SmallBlockB* a)
    {
        return false;
    }

    /// <summary>
    /// Same pattern as ReadTrFloat, but the 4 bytes at offset 28 are read as an int.
    /// </summary>
    internal static unsafe bool ReadTsInt(SmallBlockB* a, ChunkFile.ChunkFileReaderClass* reader)
    {
        bool b = true;
        *(sbyte*) ((nint) a + 25) = 1;
        return (byte) (ReadIntValue(reader, (int*) ((nint) a + 28)) & b ? 1 : 0) != 0;
    }

    internal static unsafe int GetTsSize(SmallBlockB* a)
    {
        return 32;
    }

    internal static unsafe ParameterClass.ParameterType GetTqParameterType(BitfieldParameterData* a)
    {
        return ParameterClass.ParameterType.Bitfield;
    }

    internal static unsafe bool IsTqDynamic(BitfieldParameterData* a)
    {
        return false;
    }

    /// <summary>
    /// Same pattern again, reading the 4 bytes at offset 28 as a uint.
    /// </summary>
    internal static unsafe bool ReadTqUInt(BitfieldParameterData* a, ChunkFile.ChunkFileReaderClass* reader)
    {
        bool b = true;
        *(sbyte*) ((nint) a + 25) = 1;
        return (byte) (ReadUIntValue(reader, (uint*) ((nint) a + 28)) & b ? 1 : 0) != 0;
    }

    internal static unsafe int GetTqSize(BitfieldParameterData* a)
    {
        return 32;
    }

    internal static unsafe ParameterClass.ParameterType GetTiParameterType(boolClass* a)
    {
        return ParameterClass.ParameterType.Bool;
    }

    internal static unsafe bool IsTiDynamic(boolClass* a)
    {
        return false;
    }

    /// <summary>
    /// Reads a bool into offset 28. The size stays 32, like the other 4-byte value types.
    /// </summary>
    internal static unsafe bool ReadTiBool(boolClass* a, ChunkFile.ChunkFileReaderClass* reader)
    {
        bool b = true;
        *(sbyte*) ((nint) a + 25) = 1;
        return (byte) (ReadBoolValue(reader, (bool*) ((nint) a + 28)) & b ? 1 : 0) != 0;
    }

    internal static unsafe int GetTiSize(boolClass* a)
    {
        return 32;
    }

    internal static unsafe ParameterClass.ParameterType GetTgParameterType(colorClass* a)
    {
        return ParameterClass.ParameterType.Color;
    }

    internal static unsafe bool IsTgDynamic(colorClass* a)
    {
        return false;
    }

    /// <summary>
    /// Reads a color into offset 28. GetTgSize's 44 leaves 16 bytes from 28 onward for it.
    /// </summary>
    internal static unsafe bool ReadTgColor(colorClass* a, ChunkFile.ChunkFileReaderClass* reader)
    {
        bool b = true;
        *(sbyte*) ((nint) a + 25) = 1;
        return (byte) (ReadColor(reader, (RGBAClass*) ((nint) a + 28)) & b ? 1 : 0) != 0;
    }

    internal static unsafe int GetTgSize(colorClass* a)
    {
        return 44;
    }

    internal static unsafe ParameterClass.ParameterType GetTeParameterType(vectorClass* a)
    {
        return ParameterClass.ParameterType.Vector3;
    }

    internal static unsafe bool IsTeDynamic(vectorClass* a)
    {
        return false;
    }

    /// <summary>
    /// Reads a Vector3 into offset 28. 28 plus 12 bytes gives GetTeSize's 40.
    /// </summary>
    internal static unsafe bool ReadTeVector3(vectorClass* a, ChunkFile.ChunkFileReaderClass* reader)
    {
        bool b = true;
        *(sbyte*) ((nint) a + 25) = 1;
        return (byte) (ReadVector3(reader, (Vector3*) ((nint) a + 28)) & b ? 1 : 0) != 0;
    }

    internal static unsafe int GetTeSize(vectorClass* a)
    {
        return 40;
    }

    /// <summary>
    /// The handle's first 32-bit word is the pointer it holds.
    /// </summary>
    internal static unsafe alPGPRenderablePhysics* GetUaFirst(alPGPRenderableHandle* a)
    {
        return (alPGPRenderablePhysics*) *(int*) a;
    }

    /// <summary>
    /// The begin and end words at offsets 0 and 4 bound an array of 4-byte handles. The byte span
    /// shifted right by 2 is the count.
    /// </summary>
    internal static unsafe uint GetUbCount(Standard.ModifierHandleVector* a)
    {
        return (uint) ((*(int*) ((nint) a + 4) - *(int*) a) >> 2);
    }

    /// <summary>
    /// The item address is begin plus _Pos times 4, computed in uint and cast to int. _Pos must be
    /// below GetUbCount, because nothing here compares it with the count. For example, _Pos 2 gives
    /// begin + 8.
    /// </summary>
    internal static unsafe alPGPRenderableModifierHandle* GetUbItem(Standard.ModifierHandleVector* a, uint _Pos)
    {
        return (alPGPRenderableModifierHandle*) ((int) (_Pos * 4) + *(int*) a);
    }

    /// <summary>
    /// Dereferences the handle's first word as the modifier pointer.
    /// </summary>
    internal static unsafe alPGPRenderableModifier* GetUcTarget(alPGPRenderableModifierHandle* a)
    {
        return (alPGPRenderableModifier*) *(int*) a;
    }

    /// <summary>
    /// Same one-word dereference as GetUaFirst, returning a killer pointer.
    /// </summary>
    internal static unsafe alPGPRenderableKiller* GetAwbKiller(alPGPModelHandle* a)
    {
        return (alPGPRenderableKiller*) *(int*) a;
    }

    internal static unsafe ParameterClass.ParameterType GetBmrParameterType(readerTimeArrayParameterClass* a)
    {
        return ParameterClass.ParameterType.TimeBool;
    }

    internal static unsafe bool CanBmrSpline(readerTimeArrayParameterClass* a)
    {
        return true;
    }

    internal static unsafe void SetBmrSpline(readerTimeArrayParameterClass* a, bool is_spline)
    {
        *(bool*) ((nint) a + 44) = is_spline;
    }

    internal static unsafe bool IsBmrSpline(readerTimeArrayParameterClass* a)
    {
        return *(byte*) ((nint) a + 44) != 0;
    }

    internal static unsafe bool IsBmrDynamic(readerTimeArrayParameterClass* a)
    {
        return false;
    }

    /// <summary>
    /// The stride is the int at offset 36 times 5. A value of 2 gives 10.
    /// </summary>
    internal static unsafe int GetBmrKeyStride(readerTimeArrayParameterClass* a)
    {
        return *(int*) ((nint) a + 36) * 5;
    }

    internal static unsafe int GetBmrSize(readerTimeArrayParameterClass* a)
    {
        return 48;
    }

    internal static unsafe void ResetBmrKeys(readerTimeArrayParameterClass* a)
    {
        // As with the other time-array types, the key tree is embedded at offset 28, and resetting
        // hands that address to gzl.
        gzl((Standard.BnaTree*) ((nint) a + 28));
    }

    internal static unsafe bool EvaluateBmrAt(readerTimeArrayParameterClass* a, float time, bool smooth)
    {
        // Forwards to gzf and returns its bool.
        return gzf(a, time, smooth);
    }

    internal static unsafe ParameterClass.ParameterType GetBmtParameterType(readerTimeArrayParameterClass2* a)
    {
        return ParameterClass.ParameterType.TimeInt;
    }

    internal static unsafe bool CanBmtSpline(readerTimeArrayParameterClass2* a)
    {
        return true;
    }

    internal static unsafe void SetBmtSpline(readerTimeArrayParameterClass2* a, bool is_spline)
    {
        *(bool*) ((nint) a + 44) = is_spline;
    }

    internal static unsafe bool IsBmtSpline(readerTimeArrayParameterClass2* a)
    {
        return *(byte*) ((nint) a + 44) != 0;
    }

    internal static unsafe bool IsBmtDynamic(readerTimeArrayParameterClass2* a)
    {
        return false;
    }

    /// <summary>
    /// Same stride rule as the Jv type: the int at 36 times 8.
    /// </summary>
    internal static unsafe int GetBmtKeyStride(readerTimeArrayParameterClass2* a)
    {
        return *(int*) ((nint) a + 36) << 3;
    }

    internal static unsafe int GetBmtSize(readerTimeArrayParameterClass2* a)
    {
        return 48;
    }

    internal static unsafe void ResetBmtKeys(readerTimeArrayParameterClass2* a)
    {
        // Resets the key tree at offset 28 through gzs.
        gzs((Standard.BncTree*) ((nint) a + 28));
    }

    internal static unsafe int EvaluateBmtAt(readerTimeArrayParameterClass2* a, float time, bool smooth)
    {
        // Forwards to gzm and returns its int.
        return gzm(a, time, smooth);
    }

    internal static unsafe ParameterClass.ParameterType GetAyjParameterType(readerTimeArrayParameterClass3* a)
    {
        return ParameterClass.ParameterType.TimeColor;
    }

    internal static unsafe bool CanAyjSpline(readerTimeArrayParameterClass3* a)
    {
        return true;
    }

    internal static unsafe void SetAyjSpline(readerTimeArrayParameterClass3* a, bool is_spline)
    {
        *(bool*) ((nint) a + 44) = is_spline;
    }

    internal static unsafe bool IsAyjSpline(readerTimeArrayParameterClass3* a)
    {
        return *(byte*) ((nint) a + 44) != 0;
    }

    internal static unsafe bool IsAyjDynamic(readerTimeArrayParameterClass3* a)
    {
        return false;
    }

    /// <summary>
    /// The color keys use a stride of the int at offset 36 times 20. A value of 2 gives 40.
    /// </summary>
    internal static unsafe int GetAyjKeyStride(readerTimeArrayParameterClass3* a)
    {
        return *(int*) ((nint) a + 36) * 20;
    }

    internal static unsafe int GetAyjSize(readerTimeArrayParameterClass3* a)
    {
        return 48;
    }

    internal static unsafe ParameterClass.ParameterType GetAykParameterType(readerTimeArrayParameterClass4* a)
    {
        return ParameterClass.ParameterType.TimeVector4;
    }

    internal static unsafe bool CanAykSpline(readerTimeArrayParameterClass4* a)
    {
        return true;
    }

    internal static unsafe void SetAykSpline(readerTimeArrayParameterClass4* a, bool is_spline)
    {
        *(bool*) ((nint) a + 44) = is_spline;
    }

    internal static unsafe bool IsAykSpline(readerTimeArrayParameterClass4* a)
    {
        return *(byte*) ((nint) a + 44) != 0;
    }

    internal static unsafe bool IsAykDynamic(readerTimeArrayParameterClass4* a)
    {
        return false;
    }

    /// <summary>
    /// Same times-20 stride as the Ayj type.
    /// </summary>
    internal static unsafe int GetAykKeyStride(readerTimeArrayParameterClass4* a)
    {
        return *(int*) ((nint) a + 36) * 20;
    }

    internal static unsafe int GetAykSize(readerTimeArrayParameterClass4* a)
    {
        return 48;
    }

    internal static unsafe void ResetAykKeys(readerTimeArrayParameterClass4* a)
    {
        // Resets the key tree at offset 28 through hae.
        hae((Standard.AypTree*) ((nint) a + 28));
    }

    /// <summary>
    /// The result is written into the caller's buffer b by gzz, and b itself is returned, so the
    /// caller owns the storage.
    /// </summary>
    internal static unsafe Vector4* EvaluateAykAt(readerTimeArrayParameterClass4* a, Vector4* b, float time, bool smooth)
    {
        gzz(a, b, time, smooth);
        return b;
    }

    internal static unsafe ParameterClass.ParameterType GetAygParameterType(readerTimeArrayParameterClass5* a)
    {
        return ParameterClass.ParameterType.Vector4;
    }

    internal static unsafe bool IsAygDynamic(readerTimeArrayParameterClass5* a)
    {
        return false;
    }

    /// <summary>
    /// Reads a Vector4 into offset 28. 28 plus 16 bytes gives GetAygSize's 44.
    /// </summary>
    internal static unsafe bool ReadAygVector4(readerTimeArrayParameterClass5* a, ChunkFile.ChunkFileReaderClass* reader)
    {
        bool b = true;
        *(sbyte*) ((nint) a + 25) = 1;
        return (byte) (ReadVector4(reader, (Vector4*) ((nint) a + 28)) & b ? 1 : 0) != 0;
    }

    internal static unsafe int GetAygSize(readerTimeArrayParameterClass5* a)
    {
        return 44;
    }

    internal static unsafe ParameterClass.ParameterType GetAyhParameterType(vector4ArrayClass* a)
    {
        return ParameterClass.ParameterType.Vector4Array;
    }

    /// <summary>
    /// The element count is the span between the begin word at 28 and the end word at 32, shifted
    /// right by 4 for 16-byte Vector4 entries. The count is written first, then each element in
    /// order. An empty list writes only a 0. For example, a 48-byte span writes 3, then the
    /// elements at byte offsets 0, 16 and 32. Because failures are combined with &amp;, every
    /// element is still written after a failed write.
    /// </summary>
    internal static unsafe bool WriteAyhVector4List(vector4ArrayClass* a, ChunkFile.ChunkFileWriterClass* writer)
    {
        bool i = true;
        uint b = (uint) ((*(int*) ((nint) a + 28 + 4) - *(int*) ((nint) a + 28)) >> 4);
        bool e = WriteUInt(writer, b) & i;
        if (0u < b)
        {
            var c = 0;
            uint num;

            do
            {
                // c is the byte offset from begin. It grows by 16 while b counts down to 0.
                var f = (Vector4*) (c + *(int*) ((nint) a + 28));
                e = WriteVector4(writer, f) & e;
                c += 16;
                num = b - 1;
                b = num;
            } while (num > 0u);
        }

        return e;
    }

    /// <summary>
    /// Uses the third word at offset 36, not the end word at 32, measured from begin. The span is
    /// then rounded down to a multiple of 16. For example, a span of 40 gives 32.
    /// </summary>
    internal static unsafe int GetAyhByteSize(vector4ArrayClass* a)
    {
        return (*(int*) ((nint) a + 28 + 8) - *(int*) ((nint) a + 28)) >> 4 << 4;
    }

    internal static unsafe int GetAyhSize(vector4ArrayClass* a)
    {
        return 44;
    }

    /// <summary>
    /// Copies the four floats stored at offset 28 into b and returns b.
    /// </summary>
    internal static unsafe Vector4* CopyBmvValue(readerTimeArrayParameterClass6* a, Vector4* b)
    {
        *(float*) b = *(float*) ((nint) a + 28);
        *(float*) ((nint) b + 4) = *(float*) ((nint) a + 28 + 4);
        *(float*) ((nint) b + 8) = *(float*) ((nint) a + 28 + 8);
        *(float*) ((nint) b + 12) = *(float*) ((nint) a + 28 + 12);
        return b;
    }

    internal static unsafe ParameterClass.ParameterType GetBmvParameterType(readerTimeArrayParameterClass6* a)
    {
        return ParameterClass.ParameterType.Float4;
    }

    internal static unsafe bool IsBmvDynamic(readerTimeArrayParameterClass6* a)
    {
        return false;
    }

    /// <summary>
    /// Reads into the same 16 bytes at offset 28 that CopyBmvValue copies out.
    /// </summary>
    internal static unsafe bool ReadBmvVector4(readerTimeArrayParameterClass6* a, ChunkFile.ChunkFileReaderClass* reader)
    {
        bool b = true;
        *(sbyte*) ((nint) a + 25) = 1;
        return (byte) (ReadVector4(reader, (Vector4*) ((nint) a + 28)) & b ? 1 : 0) != 0;
    }

    internal static unsafe int GetBmvSize(readerTimeArrayParameterClass6* a)
    {
        return 44;
    }

    /// <summary>
    /// Each of these four resets reinterprets the map as its tree type and hands it to the matching
    /// routine.
    /// </summary>
    internal static unsafe void ResetBmwKeys(Standard.BmwMap* a)
    {
        gzh((Standard.BnaTree*) a);
    }

    internal static unsafe void ResetBmxKeys(Standard.BmxMap* a)
    {
        gzo((Standard.BncTree*) a);
    }

    internal static unsafe void ResetBmyKeys(Standard.BmyMap* a)
    {
        gzv((Standard.AynTree*) a);
    }

    internal static unsafe void ResetBmzKeys(Standard.BmzMap* a)
    {
        hab((Standard.AypTree*) a);
    }

    /// <summary>
    /// These Destroy wrappers all forward to ReleaseParameter through a ParameterClass cast.
    /// </summary>
    internal static unsafe void DestroyTq(BitfieldParameterData* a)
    {
        ReleaseParameter((ParameterClass*) a);
    }

    internal static unsafe void DestroyTi(boolClass* a)
    {
        ReleaseParameter((ParameterClass*) a);
    }

    internal static unsafe void DestroyTe(vectorClass* a)
    {
        ReleaseParameter((ParameterClass*) a);
    }

    internal static unsafe void DestroyAyg(readerTimeArrayParameterClass5* a)
    {
        ReleaseParameter((ParameterClass*) a);
    }

    internal static unsafe void DestroyBmv(readerTimeArrayParameterClass6* a)
    {
        ReleaseParameter((ParameterClass*) a);
    }

    /// <summary>
    /// Does the same work as FreeVector: release and delete only when begin is non-zero, then zero
    /// all three words.
    /// </summary>
    internal static unsafe void ClearVector(Standard.SyAllocator* a)
    {
        if (*(int*) a != 0)
        {
            ReleaseContainerBase((Standard._Container_base0*) a);
            delete(*(int*) a);
        }

        *(int*) a = 0;
        *(int*) ((nint) a + 4) = 0;
        *(int*) ((nint) a + 8) = 0;
    }

    /// <summary>
    /// Zeroes the same three words as InitializeVector. _Al is not read.
    /// </summary>
    internal static unsafe Standard.AaoVector* InitializeAao(Standard.AaoVector* a, Standard.OpaqueType20* _Al)
    {
        *(int*) a = 0;
        *(int*) ((nint) a + 4) = 0;
        *(int*) ((nint) a + 8) = 0;
        return a;
    }

    /// <summary>
    /// Takes no action on the three words.
    /// </summary>
    internal static unsafe void DisposeAao(Standard.AaoVector* a)
    {
    }

    /// <summary>
    /// Returns its argument unchanged.
    /// </summary>
    internal static unsafe Standard.OpaqueType20* GetAllocator(Standard.OpaqueType20* a)
    {
        return a;
    }

    /// <summary>
    /// The word at offset 4 of the tree is stored into the iterator b, which is also returned.
    /// </summary>
    internal static unsafe Standard.AapIterator* GetTreeHead(Standard.SizeLimitAllocator4* a, Standard.AapIterator* b)
    {
        *(int*) b = *(int*) ((nint) a + 4);
        return b;
    }

    /// <summary>
    /// The node pointer found by hay for the key is stored into b.
    /// </summary>
    internal static unsafe Standard.AapIterator* FindTreeNode(Standard.SizeLimitAllocator4* a, Standard.AapIterator* b, float* _Keyval)
    {
        *(int*) b = hay(a, _Keyval);
        return b;
    }

    /// <summary>
    /// A node whose byte at offset 21 is non-zero ends the walk. Passing such a node deletes
    /// nothing. For every other node, the subtree linked at offset 8 is erased recursively, then
    /// the walk moves on through the link at offset 0. The link at offset 0 is read into ptr before
    /// the current node is deleted, because reading it afterwards would touch freed memory. Only
    /// one side recurses.
    /// </summary>
    internal static unsafe void EraseTreeNodes(Standard.SizeLimitAllocator4* a, Standard.AaqList._Node* _Rootnode)
    {
        var ptr = _Rootnode;
        if (*(sbyte*) ((nint) _Rootnode + 21) == 0)
        {
            do
            {
                EraseTreeNodes(a, (Standard.AaqList._Node*) *(int*) ((nint) ptr + 8));
                ptr = (Standard.AaqList._Node*) *(int*) ptr;
                delete(_Rootnode);
                _Rootnode = ptr;
            } while (*(sbyte*) ((nint) ptr + 21) == 0);
        }
    }

    /// <summary>
    /// Returns the word at offset 4 reinterpreted as a node-pointer slot. The two calls below add 8
    /// and 4 to that same word.
    /// </summary>
    internal static unsafe Standard.AaqList._Node** GetTreeRoot(Standard.SizeLimitAllocator4* a)
    {
        return (Standard.AaqList._Node**) *(int*) ((nint) a + 4);
    }

    internal static unsafe Standard.AaqList._Node** GetTreeLeftSlot(Standard.SizeLimitAllocator4* a)
    {
        return (Standard.AaqList._Node**) (*(int*) ((nint) a + 4) + 8);
    }

    internal static unsafe Standard.AaqList._Node** GetTreeRightSlot(Standard.SizeLimitAllocator4* a)
    {
        return (Standard.AaqList._Node**) (*(int*) ((nint) a + 4) + 4);
    }

    /// <summary>
    /// Deletes the block whose address is stored at offset 4.
    /// </summary>
    internal static unsafe void FreeTreeNode(Standard.AarListHead* a)
    {
        delete(*(int*) ((nint) a + 4));
    }

    internal static unsafe Standard.AapIterator* InitializeIterator(Standard.AapIterator* a)
    {
        *(int*) a = 0;
        return a;
    }

    /// <summary>
    /// An iterator's value starts 12 bytes past the node it points at. GetBnbEnd uses the same
    /// offset.
    /// </summary>
    internal static unsafe Standard.AasValue* GetIteratorValue(Standard.AapIterator* a)
    {
        return (Standard.AasValue*) (*(int*) a + 12);
    }

    /// <summary>
    /// Runs hdx on the iterator and returns the same pointer.
    /// </summary>
    internal static unsafe Standard.AapIterator* DisposeIterator(Standard.AapIterator* a)
    {
        hdx((Standard.AfhIterator*) a);
        return a;
    }

    /// <summary>
    /// Two iterators are equal when their first words, the node addresses, match. IsNotEqual
    /// negates this same test.
    /// </summary>
    internal static unsafe bool IsEqual(Standard.FdIterator* a, Standard.FdIterator* _Right)
    {
        return (byte) (*(int*) a == *(int*) _Right ? 1 : 0) != 0;
    }

    internal static unsafe bool IsNotEqual(Standard.FdIterator* a, Standard.FdIterator* _Right)
    {
        return (byte) ((byte) (*(int*) a == *(int*) _Right ? 1 : 0) == 0 ? 1 : 0) != 0;
    }

    /// <summary>
    /// Each of these First helpers copies the tree's word at offset 4 into the caller's iterator
    /// and returns it.
    /// </summary>
    internal static unsafe Standard.BnbIterator* GetBnaFirst(Standard.BnaTree* a, Standard.BnbIterator* b)
    {
        *(int*) b = *(int*) ((nint) a + 4);
        return b;
    }

    /// <summary>
    /// The element count is stored directly as the word at offset 8, so no span is computed.
    /// </summary>
    internal static unsafe uint GetBnaSize(Standard.BnaTree* a)
    {
        return (uint) *(int*) ((nint) a + 8);
    }

    internal static unsafe Standard.BndIterator* GetBncFirst(Standard.BncTree* a, Standard.BndIterator* b)
    {
        *(int*) b = *(int*) ((nint) a + 4);
        return b;
    }

    internal static unsafe uint GetBncSize(Standard.BncTree* a)
    {
        return (uint) *(int*) ((nint) a + 8);
    }

    internal static unsafe Standard.AyoIterator* GetAynFirst(Standard.AynTree* a, Standard.AyoIterator* b)
    {
        *(int*) b = *(int*) ((nint) a + 4);
        return b;
    }

    internal static unsafe Standard.AyqIterator* GetAypFirst(Standard.AypTree* a, Standard.AyqIterator* b)
    {
        *(int*) b = *(int*) ((nint) a + 4);
        return b;
    }

    /// <summary>
    /// Same three-word zeroing as InitializeVector, for the 16-byte Vector4 vector.
    /// </summary>
    internal static unsafe Standard.AyiVector* InitializeAyi(Standard.AyiVector* a)
    {
        *(int*) a = 0;
        *(int*) ((nint) a + 4) = 0;
        *(int*) ((nint) a + 8) = 0;
        return a;
    }

    /// <summary>
    /// Same release pattern as FreeVector: delete only when begin is non-zero, then zero all three
    /// words.
    /// </summary>
    internal static unsafe void FreeAyi(Standard.AyiVector* a)
    {
        if (*(int*) a != 0)
        {
            ReleaseContainerBase((Standard._Container_base0*) a);
            delete(*(int*) a);
        }

        *(int*) a = 0;
        *(int*) ((nint) a + 4) = 0;
        *(int*) ((nint) a + 8) = 0;
    }

    /// <summary>
    /// Appends one 16-byte Vector4 at the end word. When the end word equals the third word at
    /// offset 8, ggx(a, 1u) is called before the slot is written, and end moves forward by 16
    /// afterwards. If _Val points into the vector's own elements, the copy has to follow the
    /// element rather than the old address.
    /// </summary>
    internal static unsafe void PushBackAyi(Standard.AyiVector* a, Vector4* _Val)
    {
        var num = (uint) *(int*) ((nint) a + 4);
        // _Val counts as inside the vector when it lies at or after begin and before end. The
        // third word at offset 8 plays no part in this test.
        bool flag = (nuint) _Val < num && (uint) *(int*) a <= (nuint) _Val;
        if (flag)
        {
            // The element index is computed before ggx may run, so the source can be found again
            // from the begin word afterwards. For example, begin 0x100 and _Val 0x120 give index
            // 2, and the source becomes the new begin + 32.
            var num2 = ((nint) _Val - *(int*) a) >> 4;
            if ((int) num == *(int*) ((nint) a + 8))
            {
                ggx(a, 1u);
            }

            var ptr = (Vector4*) (num2 * 16 + *(int*) a);
            var ptr2 = *(Vector4**) ((nint) a + 4);
            var ptr3 = ptr2;
            var flag2 = false;
            try
            {
                // The copy is skipped when the end word is null. End is still advanced by 16
                // afterwards.
                if (ptr2 != null)
                {
                    *(float*) ptr2 = *(float*) ptr;
                    *(float*) ((nint) ptr2 + 4) = *(float*) ((nint) ptr + 4);
                    *(float*) ((nint) ptr2 + 8) = *(float*) ((nint) ptr + 8);
                    *(float*) ((nint) ptr2 + 12) = *(float*) ((nint) ptr + 12);
                }

                flag2 = true;
            }
            finally
            {
                // flag2 is set only after the copy finishes. The delete in finally therefore runs
                // only when the copy exits early through an exception.
                if (!flag2)
                {
                    delete((void*) ptr3, (void*) ptr2);
                }
            }

            *(int*) ((nint) a + 4) += 16;
        }
        else
        {
            // _Val lies outside the vector here, so it is copied directly from the caller's
            // address once ggx has run on a full vector.
            if ((int) num == *(int*) ((nint) a + 8))
            {
                ggx(a, 1u);
            }

            Vector4* ptr4 = *(Vector4**) ((nint) a + 4);
            var ptr5 = ptr4;
            var flag3 = false;
            try
            {
                if (ptr4 != null)
                {
                    *(float*) ptr4 = *(float*) _Val;
                    *(float*) ((nint) ptr4 + 4) = *(float*) ((nint) _Val + 4);
                    *(float*) ((nint) ptr4 + 8) = *(float*) ((nint) _Val + 8);
                    *(float*) ((nint) ptr4 + 12) = *(float*) ((nint) _Val + 12);
                }

                flag3 = true;
            }
            finally
            {
                // Same guard as above: the delete runs only when flag3 was never set, meaning the
                // copy did not complete.
                if (!flag3)
                {
                    delete((void*) ptr5, ptr4);
                }
            }

            *(int*) ((nint) a + 4) += 16;
        }
    }

    /// <summary>
    /// Zeroes the iterator's single node word.
    /// </summary>
    internal static unsafe Standard.BnbIterator* InitializeBnb(Standard.BnbIterator* a)
    {
        *(int*) a = 0;
        return a;
    }

    /// <summary>
    /// The value sits 12 bytes past the node, matching GetIteratorValue.
    /// </summary>
    internal static unsafe Standard.BneValue* GetBnbEnd(Standard.BnbIterator* a)
    {
        return (Standard.BneValue*) (*(int*) a + 12);
    }

    #endregion
}
