/*
 * Provides small native helpers that work on raw pointers into 32-bit object layouts: vector
 * begin/end/capacity bookkeeping, iterator stepping and comparison, tree-node and hash-bucket
 * field access, GUI key-frame cloning and interpolation queries, and getters and setters for GUI
 * values and controls. Each field is reached by adding a fixed byte offset to the object address
 * and reading an int or float there, so pointers are stored and compared as 32-bit ints
 * throughout. Each numbered InitStaticSlot method copies a source value into a static slot. Its
 * matching RegisterExitHandler queues that slot's destroy routine with _atexit_m so it runs at
 * process exit. The vector helpers share one layout: begin, end and capacity-end pointers as three
 * consecutive ints at the start.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using std;
using stdext;

internal unsafe partial class Module1
{
	/// <summary>
	/// Copies float slots 0, 1, 2, 4, 5, 6 and 8 from source into target one at a time and returns
	/// target so the call can be chained; slots 3 and 7 of target keep whatever they held before.
	/// </summary>
	[SpecialName]
	internal static alPGPCodeSpawner.CodeSpawnListEntry* CopySpawnListEntry(alPGPCodeSpawner.CodeSpawnListEntry* target, alPGPCodeSpawner.CodeSpawnListEntry* source)
	{
		*(float*)target = *(float*)source;
		*((float*)target + 1) = *((float*)source + 1);
		*((float*)target + 2) = *((float*)source + 2);
		*((float*)target + 4) = *((float*)source + 4);
		*((float*)target + 5) = *((float*)source + 5);
		*((float*)target + 6) = *((float*)source + 6);
		*((float*)target + 8) = *((float*)source + 8);
		return target;
	}

	internal static void InitStaticSlot01()
	{
		StaticSlot01 = StaticSlot01Source;
	}

	internal static void RegisterExitHandler01()
	{
		// The address of DestroyStaticSlot01 is passed as an unmanaged function pointer, so that
		// routine has to stay static, parameterless and void; the other RegisterExitHandler
		// methods rely on the same shape for their own destroy routine.
		_atexit_m((delegate*<void>)(&DestroyStaticSlot01));
	}

	internal static void InitStaticSlot02()
	{
		StaticSlot02 = StaticSlot02Source;
	}

	internal static void RegisterExitHandler02()
	{
		_atexit_m((delegate*<void>)(&DestroyStaticSlot02));
	}

	internal static void InitStaticSlot03()
	{
		StaticSlot03 = StaticSlot03Source;
	}

	internal static void RegisterExitHandler03()
	{
		_atexit_m((delegate*<void>)(&DestroyStaticSlot03));
	}

	/// <summary>
	/// When the begin pointer is non-null, calls OrphanAll on the container and then deletes the
	/// block. Begin, end and capacity-end are zeroed afterwards even when nothing was allocated,
	/// which leaves an empty vector that can be cleared again without a second delete.
	/// </summary>
	internal static void ClearBuffer(UInt64Vector* self)
	{
		if ((int*)(*(int**)((void**)self + 0 / sizeof(void*))) != null)
		{
			OrphanAll((_Container_base0*)self);
			delete(*(void**)((void**)self + 0 / sizeof(void*)));
		}
		*(int*)((void**)self + 0 / sizeof(void*)) = 0;
		*((int*)((void**)self + 0 / sizeof(void*)) + 1) = 0;
		*((int*)((void**)self + 0 / sizeof(void*)) + 2) = 0;
	}

	/// <summary>
	/// The count is (end − begin) / 8 in bytes: for begin 0x1000 and end 0x1018 that is 24 / 8 = 3.
	/// A cleared vector has both fields at 0 and gives 0.
	/// </summary>
	internal static uint CountElements8(UInt64Vector* self)
	{
		return (uint)((*((int*)((void**)self + 0 / sizeof(void*)) + 1) - (long)(*(int*)((void**)self + 0 / sizeof(void*)))) / 8L);
	}

	/// <summary>
	/// Returns begin + _Pos × 8 with no bounds check; _Pos 2 on begin 0x1000 gives 0x1010. Callers
	/// must keep _Pos below CountElements8.
	/// </summary>
	internal static ulong* GetElementPointer8(UInt64Vector* self, uint _Pos)
	{
		return (ulong*)((int)(_Pos * 8u) + *(int*)((void**)self + 0 / sizeof(void*)));
	}

	/// <summary>
	/// Runs the same release-and-zero sequence as ClearBuffer, so calling both in turn deletes the
	/// block only once.
	/// </summary>
	internal static void ClearBufferAndReset(UInt64Vector* self)
	{
		if ((int*)(*(int**)((void**)self + 0 / sizeof(void*))) != null)
		{
			OrphanAll((_Container_base0*)self);
			delete(*(void**)((void**)self + 0 / sizeof(void*)));
		}
		*(int*)((void**)self + 0 / sizeof(void*)) = 0;
		*((int*)((void**)self + 0 / sizeof(void*)) + 1) = 0;
		*((int*)((void**)self + 0 / sizeof(void*)) + 2) = 0;
	}

	internal static void DoNothingBxc(UInt64VectorValue* self)
	{
	}

	internal static void DeallocateBlock(UInt64Allocator* self, ulong* _Ptr, uint count)
	{
		delete((void*)_Ptr);
	}

	internal static void ClearRange(UInt64Vector* self, ulong* _First, ulong* _Last)
	{
	}

	internal static void ReleaseRange(ulong* _First, ulong* _Last, UInt64Allocator* _Al)
	{
	}

	/// <summary>
	/// Returns a default-initialised tag; the two pointers only select this overload and are not
	/// read.
	/// </summary>
	internal static _Scalar_ptr_iterator_tag CreateScalarIteratorTag(ulong* first, ulong* last)
	{
		_Scalar_ptr_iterator_tag result = default(_Scalar_ptr_iterator_tag);
		return result;
	}

	internal static void ReleaseRangeWithTag(ulong* _First, ulong* _Last, UInt64Allocator* _Al, _Scalar_ptr_iterator_tag tag)
	{
	}

	internal static void InitStaticSlot04()
	{
		StaticSlot04 = StaticSlot04Source;
	}

	internal static void RegisterExitHandler04()
	{
		_atexit_m((delegate*<void>)(&DestroyStaticSlot04));
	}

	internal static void InitStaticSlot05()
	{
		StaticSlot05 = StaticSlot05Source;
	}

	internal static void RegisterExitHandler05()
	{
		_atexit_m((delegate*<void>)(&DestroyStaticSlot05));
	}

	internal static void InitStaticSlot06()
	{
		StaticSlot06 = StaticSlot06Source;
	}

	internal static void RegisterExitHandler06()
	{
		_atexit_m((delegate*<void>)(&DestroyStaticSlot06));
	}

	/// <summary>
	/// Reads the window handle stored at offset 572. With a zero handle the method returns 0 and
	/// does not call GetComboBoxWindowListIndex, so a caller sees the same 0 whenever the handle is
	/// unset.
	/// </summary>
	internal static uint GetComboBoxListIndex(GUIComboBoxClass* self)
	{
		uint windowHandle = (uint)(*(int*)((void**)self + 572 / sizeof(void*)));
		if (windowHandle != 0u)
		{
			return (uint)GetComboBoxWindowListIndex(windowHandle);
		}
		return 0u;
	}

	/// <summary>
	/// Returns the handle's first int reinterpreted as unsigned, so a stored -1 comes back as
	/// 4294967295.
	/// </summary>
	internal static uint ReadUnsignedValue(ListBoxHandle* self)
	{
		return (uint)(*(int*)((void**)self + 0 / sizeof(void*)));
	}

	internal static void InitStaticSlot07()
	{
		StaticSlot07 = StaticSlot07Source;
	}

	internal static void RegisterExitHandler07()
	{
		_atexit_m((delegate*<void>)(&DestroyStaticSlot07));
	}

	/// <summary>
	/// The base-type pointer lives at offset 4, the same link IsRttiDerivedFrom follows.
	/// </summary>
	internal static RunTimeTypeClass* GetRttiBaseType(RunTimeTypeClass* self)
	{
		return (RunTimeTypeClass*)(*(int*)((void**)self + 4 / sizeof(void*)));
	}

	/// <summary>
	/// Walks from self up the base-type chain, comparing each node's address with _rtti. A type
	/// matches itself, so IsRttiDerivedFrom(t, t) is true. Reaching a null base, or starting from a
	/// null self, gives false. Example: for the chain C → B → A with _rtti = A, the method returns
	/// true after two steps.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool IsRttiDerivedFrom(RunTimeTypeClass* self, RunTimeTypeClass* _rtti)
	{
		RunTimeTypeClass* current = self;
		if (current != null)
		{
			for (;;)
			{
				if (current == _rtti)
				{
					return true;
				}
				current = (RunTimeTypeClass*)(*(int*)((void**)current + 4 / sizeof(void*)));
				if (current == null)
				{
					break;
				}
			}
		}
		return false;
	}

	/// <summary>
	/// The key-frame time is the float at offset 8.
	/// </summary>
	internal static float GetKeyFrameTime(GUIKeyFrameClass* self)
	{
		return *(float*)((void**)self + 8 / sizeof(void*));
	}

	internal static void ResetKeyFrame(GUIKeyFrameClass* self)
	{
	}

	internal static void ValidateKeyFrame(GUIKeyFrameClass* self)
	{
	}

	/// <summary>
	/// Returns the address of the name table embedded at offset 328, not a pointer stored there, so
	/// writes through the result change the animation object itself.
	/// </summary>
	internal static NameTable_V2.NameTableRef* GetAnimationNameTable(GUIAnimationClass* self)
	{
		return (NameTable_V2.NameTableRef*)((void**)self + 328 / sizeof(void*));
	}

	/// <summary>
	/// Returns the address of the RGBA block at offset 4, while the channel getters below read its
	/// floats directly: red at 4, green at 8 and blue at 12.
	/// </summary>
	internal static RGBAClass* GetColorRgba(GUIColorValue* self)
	{
		return (RGBAClass*)((void**)self + 4 / sizeof(void*));
	}

	internal static float GetColorRed(GUIColorValue* self)
	{
		return *(float*)((void**)self + 4 / sizeof(void*));
	}

	internal static float GetColorGreen(GUIColorValue* self)
	{
		return *(float*)((void**)self + 8 / sizeof(void*));
	}

	internal static float GetColorBlue(GUIColorValue* self)
	{
		return *(float*)((void**)self + 12 / sizeof(void*));
	}

	/// <summary>
	/// Returns the address of the texture data embedded at offset 4; SetTextureData and
	/// ReleaseTextureData act on the same field.
	/// </summary>
	internal static GUITextureDataClass* GetTextureData(GUITextureValue* self)
	{
		return (GUITextureDataClass*)((void**)self + 4 / sizeof(void*));
	}

	/// <summary>
	/// The assignment goes through AssignReference rather than a raw memory copy, so whatever
	/// reference handling that call applies to the old and new data takes effect.
	/// </summary>
	internal static void SetTextureData(GUITextureValue* self, GUITextureDataClass* value)
	{
		AssignReference((GUITextureDataClass*)((void**)self + 4 / sizeof(void*)), value);
	}

	/// <summary>
	/// The integer value is the int at offset 4, the same slot SetIntegerValue below writes.
	/// </summary>
	internal static int GetIntegerValue(GUIIntegerValue* self)
	{
		return *(int*)((void**)self + 4 / sizeof(void*));
	}

	internal static void SetIntegerValue(GUIIntegerValue* self, int value)
	{
		*(int*)((void**)self + 4 / sizeof(void*)) = value;
	}

	/// <summary>
	/// GetFloatValue and ReadFloatValue both read the float at offset 4, the slot SetFloatValue
	/// writes.
	/// </summary>
	internal static float GetFloatValue(GUIFloatValue* self)
	{
		return *(float*)((void**)self + 4 / sizeof(void*));
	}

	internal static void SetFloatValue(GUIFloatValue* self, float value)
	{
		*(float*)((void**)self + 4 / sizeof(void*)) = value;
	}

	internal static float ReadFloatValue(GUIFloatValue* self)
	{
		return *(float*)((void**)self + 4 / sizeof(void*));
	}

	/// <summary>
	/// Allocates 36 bytes and copy-constructs self into them. The constructed flag stays false only
	/// if CopyConstructFloatKeyFrame throws, and in that case the finally block deletes the raw
	/// allocation before the exception propagates. A null allocation yields null without
	/// constructing anything.
	/// </summary>
	internal static GUIFloatKeyFrameClass* CloneFloatKeyFrame(GUIFloatKeyFrameClass* self)
	{
		GUIFloatKeyFrameClass* allocated = (GUIFloatKeyFrameClass*)@new(36u);
		bool constructed = false;
		GUIFloatKeyFrameClass* result;
		try
		{
			if (allocated != null)
			{
				result = CopyConstructFloatKeyFrame(allocated, self);
				constructed = true;
			}
			else
			{
				result = null;
				constructed = true;
			}
		}
		finally
		{
			if (!constructed)
			{
				delete(allocated);
			}
		}
		return result;
	}

	/// <summary>
	/// Copies the float at offset 16 into offset 32 before returning the value object at offset 28.
	/// A GUIFloatValue keeps its float 4 bytes in, and 28 + 4 = 32 is exactly the slot just
	/// written, so GetFloatValue on the result sees the offset-16 value.
	/// </summary>
	internal static GUIFloatValue* GetFloatKeyFrameValue(GUIFloatKeyFrameClass* self)
	{
		float value = *(float*)((void**)self + 16 / sizeof(void*));
		*(float*)((void**)self + 32 / sizeof(void*)) = value;
		return (GUIFloatValue*)((void**)self + 28 / sizeof(void*));
	}

	/// <summary>
	/// Float key frames accept every interpolation type.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool IsFloatInterpolationSupported(GUIFloatKeyFrameClass* self, GUIKeyFrameClass.InterpolationType interpolation)
	{
		return true;
	}

	/// <summary>
	/// The interpolation type is stored as an int at offset 12, and GetFloatInterpolation reads it
	/// back unchanged.
	/// </summary>
	internal static void SetFloatInterpolation(GUIFloatKeyFrameClass* self, GUIKeyFrameClass.InterpolationType interpolation)
	{
		*(int*)((void**)self + 12 / sizeof(void*)) = (int)interpolation;
	}

	internal static GUIKeyFrameClass.InterpolationType GetFloatInterpolation(GUIFloatKeyFrameClass* self)
	{
		return (GUIKeyFrameClass.InterpolationType)(*(int*)((void**)self + 12 / sizeof(void*)));
	}

	/// <summary>
	/// Uses the same allocate, copy-construct and delete-on-throw sequence as CloneFloatKeyFrame,
	/// with a 72-byte block.
	/// </summary>
	internal static GUIColorKeyFrameClass* CloneColorKeyFrame(GUIColorKeyFrameClass* self)
	{
		GUIColorKeyFrameClass* allocated = (GUIColorKeyFrameClass*)@new(72u);
		bool constructed = false;
		GUIColorKeyFrameClass* result;
		try
		{
			if (allocated != null)
			{
				result = CopyConstructColorKeyFrame(allocated, self);
				constructed = true;
			}
			else
			{
				result = null;
				constructed = true;
			}
		}
		finally
		{
			if (!constructed)
			{
				delete(allocated);
			}
		}
		return result;
	}

	/// <summary>
	/// Colour key frames accept every interpolation type and store it at offset 12, the same way
	/// float key frames do.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool IsColorInterpolationSupported(GUIColorKeyFrameClass* self, GUIKeyFrameClass.InterpolationType interpolation)
	{
		return true;
	}

	internal static void SetColorInterpolation(GUIColorKeyFrameClass* self, GUIKeyFrameClass.InterpolationType interpolation)
	{
		*(int*)((void**)self + 12 / sizeof(void*)) = (int)interpolation;
	}

	internal static GUIKeyFrameClass.InterpolationType GetColorInterpolation(GUIColorKeyFrameClass* self)
	{
		return (GUIKeyFrameClass.InterpolationType)(*(int*)((void**)self + 12 / sizeof(void*)));
	}

	/// <summary>
	/// Resets the RGBA block embedded at offset 4 through ResetRgba.
	/// </summary>
	internal static void ResetColorValue(GUIColorValue* self)
	{
		ResetRgba((RGBAClass*)((void**)self + 4 / sizeof(void*)));
	}

	/// <summary>
	/// Uses the same clone sequence as CloneFloatKeyFrame, with a 60-byte block.
	/// </summary>
	internal static GUITextureKeyFrameClass* CloneTextureKeyFrame(GUITextureKeyFrameClass* self)
	{
		GUITextureKeyFrameClass* allocated = (GUITextureKeyFrameClass*)@new(60u);
		bool constructed = false;
		GUITextureKeyFrameClass* result;
		try
		{
			if (allocated != null)
			{
				result = CopyConstructTextureKeyFrame(allocated, self);
				constructed = true;
			}
			else
			{
				result = null;
				constructed = true;
			}
		}
		finally
		{
			if (!constructed)
			{
				delete(allocated);
			}
		}
		return result;
	}

	/// <summary>
	/// The texture value object sits at offset 12 of the key frame.
	/// </summary>
	internal static GUITextureValue* GetTextureKeyFrameValue(GUITextureKeyFrameClass* self)
	{
		return (GUITextureValue*)((void**)self + 12 / sizeof(void*));
	}

	internal static void BlendTextureKeyFrames(GUITextureKeyFrameClass* self, GUIKeyFrameClass* from, GUIKeyFrameClass* to)
	{
	}

	/// <summary>
	/// Texture key frames accept only ABRUPT; any other type returns false.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool IsTextureInterpolationStep(GUITextureKeyFrameClass* self, GUIKeyFrameClass.InterpolationType interpolation)
	{
		return interpolation == GUIKeyFrameClass.InterpolationType.ABRUPT;
	}

	/// <summary>
	/// This setter stores nothing and the getter below always reports ABRUPT, which matches the
	/// only type IsTextureInterpolationStep accepts.
	/// </summary>
	internal static void SetTextureInterpolation(GUITextureKeyFrameClass* self, GUIKeyFrameClass.InterpolationType interpolation)
	{
	}

	internal static GUIKeyFrameClass.InterpolationType GetTextureInterpolation(GUITextureKeyFrameClass* self)
	{
		return GUIKeyFrameClass.InterpolationType.ABRUPT;
	}

	/// <summary>
	/// Hands the texture data embedded at offset 4 to ReleaseTextureReference.
	/// </summary>
	internal static void ReleaseTextureData(GUITextureValue* self)
	{
		ReleaseTextureReference((GUITextureDataClass*)((void**)self + 4 / sizeof(void*)));
	}

	/// <summary>
	/// Both integer accessors return the value object at offset 12. The generic form returns that
	/// same address whatever next and time are, so no blending happens here.
	/// </summary>
	internal static GUIIntegerValue* GetIntegerKeyFrameValue(GUIIntegerKeyFrameClass* self)
	{
		return (GUIIntegerValue*)((void**)self + 12 / sizeof(void*));
	}

	internal static GUIGenericValue* GetIntegerKeyFrameGeneric(GUIIntegerKeyFrameClass* self, GUIKeyFrameClass* next, float time)
	{
		return (GUIGenericValue*)((void**)self + 12 / sizeof(void*));
	}

	internal static void BlendIntegerKeyFrames(GUIIntegerKeyFrameClass* self, GUIKeyFrameClass* from, GUIKeyFrameClass* to)
	{
	}

	/// <summary>
	/// Integer key frames accept only ABRUPT. As with texture frames, the setter stores nothing and
	/// the getter always returns ABRUPT.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool IsIntegerInterpolationStep(GUIIntegerKeyFrameClass* self, GUIKeyFrameClass.InterpolationType interpolation)
	{
		return interpolation == GUIKeyFrameClass.InterpolationType.ABRUPT;
	}

	internal static void SetIntegerInterpolation(GUIIntegerKeyFrameClass* self, GUIKeyFrameClass.InterpolationType interpolation)
	{
	}

	internal static GUIKeyFrameClass.InterpolationType GetIntegerInterpolation(GUIIntegerKeyFrameClass* self)
	{
		return GUIKeyFrameClass.InterpolationType.ABRUPT;
	}

	/// <summary>
	/// Key-frame vectors hold 4-byte references, so the count is (end − begin) / 4; a 12-byte span
	/// gives 3.
	/// </summary>
	internal static uint CountVectorElements4(KeyFrameVector* self)
	{
		return (uint)((*((int*)((void**)self + 0 / sizeof(void*)) + 1) - (long)(*(int*)((void**)self + 0 / sizeof(void*)))) / 4L);
	}

	/// <summary>
	/// The vector is empty exactly when begin equals end, which includes the all-zero state left
	/// after clearing.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool IsVectorEmpty(KeyFrameVector* self)
	{
		return (*(int*)((void**)self + 0 / sizeof(void*)) == *((int*)((void**)self + 0 / sizeof(void*)) + 1)) ? true : false;
	}

	/// <summary>
	/// Returns begin + _Pos × 4 without checking _Pos against the count.
	/// </summary>
	internal static KeyFrameRef* GetVectorElementAt4(KeyFrameVector* self, uint _Pos)
	{
		return (KeyFrameRef*)((int)(_Pos * 4u) + *(int*)((void**)self + 0 / sizeof(void*)));
	}

	internal static uint ReadAsyCount(AnimationHandle* self)
	{
		return (uint)(*(int*)((void**)self + 0 / sizeof(void*)));
	}

	/// <summary>
	/// ReadKeyFrame and ReadKeyFrameAt both return the key-frame pointer stored as the reference's
	/// first int.
	/// </summary>
	internal static GUIKeyFrameClass* ReadKeyFrame(KeyFrameRef* self)
	{
		return (GUIKeyFrameClass*)(*(int*)((void**)self + 0 / sizeof(void*)));
	}

	internal static GUIKeyFrameClass* ReadKeyFrameAt(KeyFrameRef* self)
	{
		return (GUIKeyFrameClass*)(*(int*)((void**)self + 0 / sizeof(void*)));
	}

	/// <summary>
	/// The right-hand text is located through the small-buffer layout: length at offset 16 and
	/// capacity at 20. When capacity is 16 or more the characters live on the heap behind the
	/// pointer at offset 0; otherwise they are inline in the buffer itself. The left side is passed
	/// whole to CompareStrings with position 0 and its own length, and equality means a result of
	/// 0, so a difference in either length or content gives false.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool AreStringsEqual(FixedStringBuffer* _Left, FixedStringBuffer* _Right)
	{
		uint rightLength = (uint)(*(int*)((void**)_Right + 16 / sizeof(void*)));
		sbyte* rightText = (16u <= (uint)(*(int*)((void**)_Right + 20 / sizeof(void*)))) ? (sbyte*)(*(int*)((void**)_Right + 0 / sizeof(void*))) : (sbyte*)_Right;
		return CompareStrings(_Left, 0u, (uint)(*(int*)((void**)_Left + 16 / sizeof(void*))), rightText, rightLength) == 0;
	}

	/// <summary>
	/// XORs the key's bits with a fixed constant. Because XOR is reversible, distinct keys never
	/// share a hash and equal keys always get the same one.
	/// </summary>
	internal static uint HashUInt(uint* _Keyval)
	{
		return (uint)(*(int*)_Keyval ^ -559038737);
	}

	internal static void InitStaticSlot08()
	{
		StaticSlot08 = StaticSlot08Source;
	}

	internal static void RegisterExitHandler08()
	{
		_atexit_m((delegate*<void>)(&DestroyStaticSlot08));
	}

	internal static void InitStaticSlot09()
	{
		StaticSlot09 = StaticSlot09Source;
	}

	internal static void RegisterExitHandler09()
	{
		_atexit_m((delegate*<void>)(&DestroyStaticSlot09));
	}

	/// <summary>
	/// The case type is stored as an int at offset 704, and GetEditBoxCaseType reads it back.
	/// </summary>
	internal static void SetEditBoxCaseType(GUIEditBoxClass* self, GUIEditBoxClass.CaseType caseType)
	{
		*(int*)((void**)self + 704 / sizeof(void*)) = (int)caseType;
	}

	internal static GUIEditBoxClass.CaseType GetEditBoxCaseType(GUIEditBoxClass* self)
	{
		return (GUIEditBoxClass.CaseType)(*(int*)((void**)self + 704 / sizeof(void*)));
	}

	/// <summary>
	/// Forwards to TryConvertEnumToName with the case type widened to uint, so the success flag and
	/// the result string come straight from that call.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool TryConvertCaseTypeToName(EnumConverterClass* self, FixedStringBuffer* enum_name, GUIEditBoxClass.CaseType enum_value, FixedStringBuffer* result)
	{
		return TryConvertEnumToName(self, enum_name, (uint)enum_value, result);
	}

	internal static void InitStaticSlot10()
	{
		StaticSlot10 = StaticSlot10Source;
	}

	internal static void RegisterExitHandler10()
	{
		_atexit_m((delegate*<void>)(&DestroyStaticSlot10));
	}

	internal static void InitStaticSlot11()
	{
		StaticSlot11 = StaticSlot11Source;
	}

	internal static void RegisterExitHandler11()
	{
		_atexit_m((delegate*<void>)(&DestroyStaticSlot11));
	}

	internal static void InitStaticSlot12()
	{
		StaticSlot12 = StaticSlot12Source;
	}

	internal static void RegisterExitHandler12()
	{
		_atexit_m((delegate*<void>)(&DestroyStaticSlot12));
	}

	internal static void InitStaticSlot13()
	{
		StaticSlot13 = StaticSlot13Source;
	}

	internal static void RegisterExitHandler13()
	{
		_atexit_m((delegate*<void>)(&DestroyStaticSlot13));
	}

	internal static void InitStaticSlot14()
	{
		StaticSlot14 = StaticSlot14Source;
	}

	internal static void RegisterExitHandler14()
	{
		_atexit_m((delegate*<void>)(&DestroyStaticSlot14));
	}

	internal static void InitStaticSlot15()
	{
		StaticSlot15 = StaticSlot15Source;
	}

	internal static void RegisterExitHandler15()
	{
		_atexit_m((delegate*<void>)(&DestroyStaticSlot15));
	}

	/// <summary>
	/// Returns the handle's first int reinterpreted as unsigned.
	/// </summary>
	internal static uint ReadUnsignedBdo(FrameHandle* self)
	{
		return (uint)(*(int*)((void**)self + 0 / sizeof(void*)));
	}

	internal static void InitStaticSlot16()
	{
		StaticSlot16 = StaticSlot16Source;
	}

	internal static void RegisterExitHandler16()
	{
		_atexit_m((delegate*<void>)(&DestroyStaticSlot16));
	}

	internal static void InitStaticSlot17()
	{
		StaticSlot17 = StaticSlot17Source;
	}

	internal static void RegisterExitHandler17()
	{
		_atexit_m((delegate*<void>)(&DestroyStaticSlot17));
	}

	internal static void InitStaticSlot18()
	{
		StaticSlot18 = StaticSlot18Source;
	}

	internal static void RegisterExitHandler18()
	{
		_atexit_m((delegate*<void>)(&DestroyStaticSlot18));
	}

	internal static void InitStaticSlot19()
	{
		StaticSlot19 = StaticSlot19Source;
	}

	internal static void RegisterExitHandler19()
	{
		_atexit_m((delegate*<void>)(&DestroyStaticSlot19));
	}

	internal static void InitStaticSlot20()
	{
		StaticSlot20 = StaticSlot20Source;
	}

	internal static void RegisterExitHandler20()
	{
		_atexit_m((delegate*<void>)(&DestroyStaticSlot20));
	}

	internal static void InitStaticSlot21()
	{
		StaticSlot21 = StaticSlot21Source;
	}

	internal static void RegisterExitHandler21()
	{
		_atexit_m((delegate*<void>)(&DestroyStaticSlot21));
	}

	/// <summary>
	/// Subtracts in double both ways and requires each difference to be at most diff, which amounts
	/// to |v1 − v2| ≤ diff. With v1 = 1.0, v2 = 1.05 and diff = 0.1 both checks pass; with diff =
	/// 0.01 the second check fails. A negative diff or a NaN input makes a check fail and gives
	/// false.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool AreFloatsApproximatelyEqual(float v1, float v2, float diff)
	{
		return ((double)v1 - (double)v2 <= diff && (double)v2 - (double)v1 <= diff) ? true : false;
	}

	/// <summary>
	/// Each vertex owns an 8-byte pair of texture coordinates starting at offset 84, so vertex_id 2
	/// writes u at 100 and v at 104.
	/// </summary>
	internal static void SetQuadVertexTexCoord(GUIQuadRenderableBase* self, PrimitiveVertexIDType vertex_id, Vector2* texture_coordinates)
	{
		*(float*)((void**)self + ((int)vertex_id * 8 + 84) / sizeof(void*)) = *(float*)texture_coordinates;
		*((float*)((void**)self + ((int)vertex_id * 8 + 84) / sizeof(void*)) + 1) = *((float*)texture_coordinates + 1);
	}

	/// <summary>
	/// Writes into the same per-vertex slot layout, but inside the object whose address is stored
	/// at offset 488 rather than in self.
	/// </summary>
	internal static void SetTexturedQuadTexCoord(GUITexturedQuadClass* self, PrimitiveVertexIDType vertex_id, Vector2* texture_coordinates)
	{
		Vector2* coordinates = (Vector2*)((int)vertex_id * 8 + 84 + *(int*)((void**)self + 488 / sizeof(void*)));
		*(float*)((void**)coordinates + 0 / sizeof(void*)) = *(float*)texture_coordinates;
		*((float*)((void**)coordinates + 0 / sizeof(void*)) + 1) = *((float*)texture_coordinates + 1);
	}

	/// <summary>
	/// Passes the address stored at offset 488, the same inner object the coordinate setter writes
	/// to, on to TileQuadTexture along with both flags.
	/// </summary>
	internal static void TileTexturedQuad(GUITexturedQuadClass* self, [MarshalAs(UnmanagedType.U1)] bool tile_x, [MarshalAs(UnmanagedType.U1)] bool tile_y)
	{
		TileQuadTexture(*(int*)((void**)self + 488 / sizeof(void*)), tile_x, tile_y);
	}

	internal static void InitStaticSlot22()
	{
		StaticSlot22 = StaticSlot22Source;
	}

	internal static void RegisterExitHandler22()
	{
		_atexit_m((delegate*<void>)(&DestroyStaticSlot22));
	}

	/// <summary>
	/// The engine interface pointer is read from offset 2232.
	/// </summary>
	internal static GUIEngineInterfaceClass* GetEngineInterface(GUIManagerClass* self)
	{
		return (GUIEngineInterfaceClass*)(*(int*)((void**)self + 2232 / sizeof(void*)));
	}

	/// <summary>
	/// Clearing is handed entirely to TidyHashTable, with the same object viewed as a hash table.
	/// </summary>
	internal static void ClearNodeContainer(NativeHashMap* self)
	{
		TidyHashTable((NativeHashTable*)self);
	}

	/// <summary>
	/// Stores the map's head node pointer from offset 4, the field GetNodeHead reads, into result
	/// and returns result.
	/// </summary>
	internal static NativeMapIterator* CopyIteratorTarget(NativeMap* self, NativeMapIterator* result)
	{
		*(int*)((void**)result + 0 / sizeof(void*)) = *(int*)((void**)self + 4 / sizeof(void*));
		return result;
	}

	/// <summary>
	/// Zeroes begin, end and capacity-end without freeing anything, so this must only run on
	/// storage that does not yet hold a block.
	/// </summary>
	internal static ComponentPointerVector* InitEmptyVector(ComponentPointerVector* self)
	{
		*(int*)((void**)self + 0 / sizeof(void*)) = 0;
		*((int*)((void**)self + 0 / sizeof(void*)) + 1) = 0;
		*((int*)((void**)self + 0 / sizeof(void*)) + 2) = 0;
		return self;
	}

	/// <summary>
	/// Runs the same release-and-zero sequence as ClearBuffer on a vector of component pointers;
	/// ClearVectorStorageB below repeats it.
	/// </summary>
	internal static void ReleaseVectorStorage(ComponentPointerVector* self)
	{
		if ((GUIGenericComponentClass**)(*(int*)((void**)self + 0 / sizeof(void*))) != null)
		{
			OrphanAll((_Container_base0*)self);
			delete(*(void**)((void**)self + 0 / sizeof(void*)));
		}
		*(int*)((void**)self + 0 / sizeof(void*)) = 0;
		*((int*)((void**)self + 0 / sizeof(void*)) + 1) = 0;
		*((int*)((void**)self + 0 / sizeof(void*)) + 2) = 0;
	}

	/// <summary>
	/// The begin and end iterators copy the begin and end ints, so stepping from the first to the
	/// second visits GetVectorSize elements.
	/// </summary>
	internal static ComponentVectorIterator* GetVectorBeginIterator(ComponentPointerVector* self, ComponentVectorIterator* result)
	{
		*(int*)((void**)result + 0 / sizeof(void*)) = *(int*)((void**)self + 0 / sizeof(void*));
		return result;
	}

	internal static ComponentVectorIterator* GetVectorEndIterator(ComponentPointerVector* self, ComponentVectorIterator* result)
	{
		*(int*)((void**)result + 0 / sizeof(void*)) = *((int*)((void**)self + 0 / sizeof(void*)) + 1);
		return result;
	}

	/// <summary>
	/// The size is (end − begin) / 4 because elements are 4-byte pointers; GetVectorCapacity uses
	/// capacity-end in place of end.
	/// </summary>
	internal static uint GetVectorSize(ComponentPointerVector* self)
	{
		return (uint)((*((int*)((void**)self + 0 / sizeof(void*)) + 1) - (long)(*(int*)((void**)self + 0 / sizeof(void*)))) / 4L);
	}

	/// <summary>
	/// Returns begin + _Pos × 4 with no bounds check.
	/// </summary>
	internal static GUIGenericComponentClass** GetVectorElementPointer(ComponentPointerVector* self, uint _Pos)
	{
		return (GUIGenericComponentClass**)(_Pos * 4u + (long)(*(int*)((void**)self + 0 / sizeof(void*))));
	}

	internal static GUIEngineInterfaceClass* ReadAttValue(EngineInterfaceRef* self)
	{
		return (GUIEngineInterfaceClass*)(*(int*)((void**)self + 0 / sizeof(void*)));
	}

	/// <summary>
	/// Node values start 12 bytes into a tree node, the same offset GetNodeValueField uses.
	/// </summary>
	internal static NativeMapValue* GetNodeValuePointer(NativeMapIterator* self)
	{
		return (NativeMapValue*)(*(int*)((void**)self + 0 / sizeof(void*)) + 12);
	}

	/// <summary>
	/// Moves to the next node through AdvanceTreeIterator and returns self so the step can be
	/// chained.
	/// </summary>
	internal static NativeMapIterator* AdvanceIteratorNode(NativeMapIterator* self)
	{
		AdvanceTreeIterator((NativeMapIteratorBase*)self);
		return self;
	}

	/// <summary>
	/// Two iterators differ exactly when their stored node pointers differ.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool IsIteratorNotEqual(NativeMapConstIterator* self, NativeMapConstIterator* _Right)
	{
		return (*(int*)((void**)self + 0 / sizeof(void*)) == *(int*)((void**)_Right + 0 / sizeof(void*))) ? false : true;
	}

	internal static GUIGenericComponentClass** DerefIterator(ComponentVectorIterator* self)
	{
		return (GUIGenericComponentClass**)(*(int*)((void**)self + 0 / sizeof(void*)));
	}

	/// <summary>
	/// Steps forward by one 4-byte element; stepping past end is not checked.
	/// </summary>
	internal static ComponentVectorIterator* IncrementIterator(ComponentVectorIterator* self)
	{
		*(int*)((void**)self + 0 / sizeof(void*)) = *(int*)((void**)self + 0 / sizeof(void*)) + 4;
		return self;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool IsIteratorNotEqualB(ComponentVectorConstIterator* self, ComponentVectorConstIterator* _Right)
	{
		return (*(int*)((void**)self + 0 / sizeof(void*)) == *(int*)((void**)_Right + 0 / sizeof(void*))) ? false : true;
	}

	internal static NativeHashCompare* ReturnSelfAux(NativeHashCompare* self)
	{
		return self;
	}

	internal static NativeOrderingK* ReturnSelfDee(NativeOrderingK* self)
	{
		return self;
	}

	/// <summary>
	/// The assignment copies nothing from other and simply returns self.
	/// </summary>
	[SpecialName]
	internal static NativeOrderingK* AssignAllocator(NativeOrderingK* self, NativeOrderingK* other)
	{
		return self;
	}

	/// <summary>
	/// Returns the head pointer stored at offset 4, typed as a node pointer.
	/// </summary>
	internal static NativeMapTree._Node** GetNodeHead(NativeMap* self)
	{
		return (NativeMapTree._Node**)(*(int*)((void**)self + 4 / sizeof(void*)));
	}

	internal static void ClearVectorStorageB(ComponentPointerVector* self)
	{
		if ((GUIGenericComponentClass**)(*(int*)((void**)self + 0 / sizeof(void*))) != null)
		{
			OrphanAll((_Container_base0*)self);
			delete(*(void**)((void**)self + 0 / sizeof(void*)));
		}
		*(int*)((void**)self + 0 / sizeof(void*)) = 0;
		*((int*)((void**)self + 0 / sizeof(void*)) + 1) = 0;
		*((int*)((void**)self + 0 / sizeof(void*)) + 2) = 0;
	}

	/// <summary>
	/// Puts the value into the all-zero empty state: begin, end and capacity-end all 0.
	/// </summary>
	internal static NativeVectorValue* InitEmptyDei(NativeVectorValue* self, NativeOrderingK* _Al)
	{
		*(int*)((void**)self + 0 / sizeof(void*)) = 0;
		*((int*)((void**)self + 0 / sizeof(void*)) + 1) = 0;
		*((int*)((void**)self + 0 / sizeof(void*)) + 2) = 0;
		return self;
	}

	internal static void DestroyDei(NativeVectorValue* self)
	{
	}

	/// <summary>
	/// Copies the list head pointer at offset 4 of the hash table into result.
	/// </summary>
	internal static NativeListIterator* CopyBucketHead(NativeHashTable* self, NativeListIterator* result)
	{
		*(int*)((void**)result + 0 / sizeof(void*)) = *(int*)((void**)self + 4 / sizeof(void*));
		return result;
	}

	internal static NativeOrderingL* ReturnSelfDej(NativeOrderingL* self)
	{
		return self;
	}

	/// <summary>
	/// Runs the same release-and-zero sequence for the bucket vector; ClearDeoStorageB below
	/// repeats it.
	/// </summary>
	internal static void ClearDeoStorage(NativeBucketVector* self)
	{
		if ((GUIEngineInterfaceClass**)(*(int*)((void**)self + 0 / sizeof(void*))) != null)
		{
			OrphanAll((_Container_base0*)self);
			delete(*(void**)((void**)self + 0 / sizeof(void*)));
		}
		*(int*)((void**)self + 0 / sizeof(void*)) = 0;
		*((int*)((void**)self + 0 / sizeof(void*)) + 1) = 0;
		*((int*)((void**)self + 0 / sizeof(void*)) + 2) = 0;
	}

	/// <summary>
	/// Stores _Pnode itself as the iterator's position. InitEdFromNode, InitDexFromNode and
	/// InitDdbFromNode follow the same pattern.
	/// </summary>
	internal static NativeMapIterator* InitIteratorFromNode(NativeMapIterator* self, NativeMapTree._Node* _Pnode, NativeMapContainer* _Plist)
	{
		*(int*)((void**)self + 0 / sizeof(void*)) = *(int*)((void**)&_Pnode + 0 / sizeof(void*));
		return self;
	}

	internal static NativeMapValue* GetNodeValueAddress(NativeMapIterator* self)
	{
		return (NativeMapValue*)(*(int*)((void**)self + 0 / sizeof(void*)) + 12);
	}

	internal static NativeMapConstIterator* AdvanceConstIterator(NativeMapConstIterator* self)
	{
		AdvanceTreeIterator((NativeMapIteratorBase*)self);
		return self;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool IsIteratorEqual(NativeMapConstIterator* self, NativeMapConstIterator* _Right)
	{
		return (*(int*)((void**)self + 0 / sizeof(void*)) != *(int*)((void**)_Right + 0 / sizeof(void*))) ? false : true;
	}

	/// <summary>
	/// Stores the element address as a 32-bit int position.
	/// </summary>
	internal static ComponentVectorIterator* InitIteratorFromPointer(ComponentVectorIterator* self, GUIGenericComponentClass** _Parg, _Container_base0* _Pvector)
	{
		*(int*)((void**)self + 0 / sizeof(void*)) = (int)_Parg;
		return self;
	}

	internal static GUIGenericComponentClass** DerefPointerIterator(ComponentVectorConstIterator* self)
	{
		return (GUIGenericComponentClass**)(*(int*)((void**)self + 0 / sizeof(void*)));
	}

	internal static ComponentVectorConstIterator* AdvancePointerIterator(ComponentVectorConstIterator* self)
	{
		*(int*)((void**)self + 0 / sizeof(void*)) = *(int*)((void**)self + 0 / sizeof(void*)) + 4;
		return self;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool IsPointerIteratorEqual(ComponentVectorConstIterator* self, ComponentVectorConstIterator* _Right)
	{
		return (*(int*)((void**)self + 0 / sizeof(void*)) == *(int*)((void**)_Right + 0 / sizeof(void*))) ? true : false;
	}

	/// <summary>
	/// Bucket list node values begin 8 bytes into a node, matching GetDezNodeValue.
	/// </summary>
	internal static NativeListValue* GetBucketNodePointer(NativeListIterator* self)
	{
		return (NativeListValue*)(*(int*)((void**)self + 0 / sizeof(void*)) + 8);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool IsBucketIteratorEqual(NativeListConstIterator* self, NativeListConstIterator* _Right)
	{
		return (*(int*)((void**)self + 0 / sizeof(void*)) == *(int*)((void**)_Right + 0 / sizeof(void*))) ? true : false;
	}

	/// <summary>
	/// Packs the int key and the animation pointer into the pair's two 4-byte slots.
	/// </summary>
	internal static NativeMapPair* InitPairFromValues(NativeMapPair* self, int* _Val1, GUIAnimationClass** _Val2)
	{
		*(int*)((void**)self + 0 / sizeof(void*)) = *_Val1;
		*((int*)((void**)self + 0 / sizeof(void*)) + 1) = *(int*)_Val2;
		return self;
	}

	/// <summary>
	/// Plain signed int comparison, so -1 orders before 0.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool IsKeyLess(NativeHashCompare* self, int* _Keyval1, int* _Keyval2)
	{
		return (*_Keyval1 < (int)(*_Keyval2)) ? true : false;
	}

	internal static void DeallocatePointerBlock(NativeOrderingK* self, GUIGenericComponentClass** _Ptr, uint count)
	{
		delete((void*)_Ptr);
	}

	internal static NativeMapTree._Node** CastNodeToPointer(NativeMapTree._Node* _Pnode)
	{
		return (NativeMapTree._Node**)_Pnode;
	}

	/// <summary>
	/// Capacity counts 4-byte slots from begin to capacity-end; a 40-byte span gives 10.
	/// </summary>
	internal static uint GetVectorCapacity(ComponentPointerVector* self)
	{
		return (uint)((*((int*)((void**)self + 0 / sizeof(void*)) + 2) - (long)(*(int*)((void**)self + 0 / sizeof(void*)))) / 4L);
	}

	/// <summary>
	/// Returns a fixed element cap, the same bound CalculateGrowthCapacity checks against.
	/// </summary>
	internal static uint GetMaxVectorSize(ComponentPointerVector* self)
	{
		return 1073741823u;
	}

	internal static void ReserveEmptyRange(ComponentPointerVector* self, GUIGenericComponentClass** _First, GUIGenericComponentClass** _Last)
	{
	}

	/// <summary>
	/// Grows by half the current capacity, so 10 becomes 10 + 5 = 15, and a request for 20 raises
	/// the result to 20. If adding the half would pass the fixed cap, grown is set to 0 and the
	/// requested count is returned as is: for a capacity of 1,000,000,000 the half of 500,000,000
	/// does not fit, so the result is _Count. A zero capacity grows to 0 and so also yields _Count.
	/// </summary>
	internal static uint CalculateGrowthCapacity(ComponentPointerVector* self, uint _Count)
	{
		uint capacity = (uint)((*((int*)((void**)self + 0 / sizeof(void*)) + 2) - (long)(*(int*)((void**)self + 0 / sizeof(void*)))) / 4L);
		uint half = capacity >> 1;
		uint grown = (1073741823 - half >= capacity) ? (half + capacity) : 0u;
		uint result = grown;
		if (grown < _Count)
		{
			result = _Count;
		}
		return result;
	}

	/// <summary>
	/// Copies the holder's stored node pointer into result.
	/// </summary>
	internal static NativeListIterator* CopyDenToBucket(NativeListNodeHolder* self, NativeListIterator* result)
	{
		*(int*)((void**)result + 0 / sizeof(void*)) = *(int*)((void**)self + 0 / sizeof(void*));
		return result;
	}

	/// <summary>
	/// Deletes the block whose pointer is the first field, without resetting that field afterwards.
	/// </summary>
	internal static void DeleteDetBuffer(NativeList* self)
	{
		delete(*(void**)((void**)self + 0 / sizeof(void*)));
	}

	/// <summary>
	/// Zeroes begin, end and capacity-end of the bucket vector without freeing anything.
	/// </summary>
	internal static NativeBucketVector* InitEmptyDeo(NativeBucketVector* self, NativeOrderingM* _Al)
	{
		*(int*)((void**)self + 0 / sizeof(void*)) = 0;
		*((int*)((void**)self + 0 / sizeof(void*)) + 1) = 0;
		*((int*)((void**)self + 0 / sizeof(void*)) + 2) = 0;
		return self;
	}

	internal static void ClearDeoStorageB(NativeBucketVector* self)
	{
		if ((GUIEngineInterfaceClass**)(*(int*)((void**)self + 0 / sizeof(void*))) != null)
		{
			OrphanAll((_Container_base0*)self);
			delete(*(void**)((void**)self + 0 / sizeof(void*)));
		}
		*(int*)((void**)self + 0 / sizeof(void*)) = 0;
		*((int*)((void**)self + 0 / sizeof(void*)) + 1) = 0;
		*((int*)((void**)self + 0 / sizeof(void*)) + 2) = 0;
	}

	internal unsafe static void DoNothingDew(NativeBucketVectorValue* self)
	{
	}

	internal static NativeMapConstIterator* InitEdFromNode(NativeMapConstIterator* self, NativeMapTree._Node* _Pnode, NativeMapContainer* _Plist)
	{
		*(int*)((void**)self + 0 / sizeof(void*)) = *(int*)((void**)&_Pnode + 0 / sizeof(void*));
		return self;
	}

	internal static NativeMapValue* GetEdValueAddress(NativeMapConstIterator* self)
	{
		return (NativeMapValue*)(*(int*)((void**)self + 0 / sizeof(void*)) + 12);
	}

	/// <summary>
	/// Moves _Off elements of 4 bytes each: _Off 3 adds 12, and a negative _Off moves back.
	/// </summary>
	internal static ComponentVectorIterator* AdvanceIteratorByOffset(ComponentVectorIterator* self, int _Off)
	{
		*(int*)((void**)self + 0 / sizeof(void*)) = *(int*)((void**)self + 0 / sizeof(void*)) + (_Off << 2);
		return self;
	}

	internal static ComponentVectorConstIterator* InitDczFromPointer(ComponentVectorConstIterator* self, GUIGenericComponentClass** _Parg, _Container_base0* _Pvector)
	{
		*(int*)((void**)self + 0 / sizeof(void*)) = (int)_Parg;
		return self;
	}

	internal static void DoNothingDczAssign(ComponentVectorConstIterator* self, ComponentVectorConstIterator* other)
	{
	}

	internal static NativeListValue* GetDdcNodePointer(NativeListConstIterator* self)
	{
		return (NativeListValue*)(*(int*)((void**)self + 0 / sizeof(void*)) + 8);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool IsDdcIteratorNotEqual(NativeListConstIterator* self, NativeListConstIterator* _Right)
	{
		return (*(int*)((void**)self + 0 / sizeof(void*)) != *(int*)((void**)_Right + 0 / sizeof(void*))) ? true : false;
	}

	internal static NativeKeyValuePair* InitDeyPairFromValues(NativeKeyValuePair* self, int* _Val1, GUIAnimationClass** _Val2)
	{
		*(int*)((void**)self + 0 / sizeof(void*)) = *_Val1;
		*((int*)((void**)self + 0 / sizeof(void*)) + 1) = *(int*)_Val2;
		return self;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool IsAwyKeyLess(NativeKeyLess* self, int* _Left, int* _Right)
	{
		return (*_Left < (int)(*_Right)) ? true : false;
	}

	/// <summary>
	/// Requests _Count pointer slots from AllocatePointerArray with a null hint.
	/// </summary>
	internal static GUIGenericComponentClass** AllocatePointerBlock(NativeOrderingK* self, uint _Count)
	{
		return AllocatePointerArray(_Count, null);
	}

	internal static uint GetDeeMaxSize(NativeOrderingK* self)
	{
		return 1073741823u;
	}

	/// <summary>
	/// Returns the address of the byte at offset 21 of the node, so callers can read or write the
	/// flag in place.
	/// </summary>
	internal static sbyte* GetNodeColorFlag(NativeMapTree._Node* _Pnode)
	{
		return (sbyte*)((byte*)_Pnode + 21);
	}

	/// <summary>
	/// The left child link is at offset 4 and the right child at 8; CastNodeToPointer gives the
	/// link at offset 0.
	/// </summary>
	internal static NativeMapTree._Node** GetNodeLeftChild(NativeMapTree._Node* _Pnode)
	{
		return (NativeMapTree._Node**)((void**)_Pnode + 4 / sizeof(void*));
	}

	internal static NativeMapTree._Node** GetNodeRightChild(NativeMapTree._Node* _Pnode)
	{
		return (NativeMapTree._Node**)((void**)_Pnode + 8 / sizeof(void*));
	}

	internal static NativeMapValue* GetNodeValueField(NativeMapTree._Node* _Pnode)
	{
		return (NativeMapValue*)((void**)_Pnode + 12 / sizeof(void*));
	}

	/// <summary>
	/// The bucket array pointer is at offset 16 and each bucket spans 8 bytes, with the head at +0
	/// and the tail at +4. For bucket 3 on an array at 0x2000, the head is at 0x2018 and the tail
	/// at 0x201C.
	/// </summary>
	internal static NativeListIterator* GetBucketHeadAddress(NativeHashTable* self, uint _Bucket)
	{
		return (NativeListIterator*)(_Bucket * 8 + (long)(*(int*)((void**)self + 16 / sizeof(void*))));
	}

	internal static NativeListIterator* GetBucketTailAddress(NativeHashTable* self, uint _Bucket)
	{
		return (NativeListIterator*)(_Bucket * 8 + (long)(*(int*)((void**)self + 16 / sizeof(void*))) + 4);
	}

	[SpecialName]
	internal static NativeOrderingL* AssignDej(NativeOrderingL* self, NativeOrderingL* other)
	{
		return self;
	}

	internal static NativeListValue* GetDezNodeValue(NativeListStorage._Node* _Pnode)
	{
		return (NativeListValue*)((void**)_Pnode + 8 / sizeof(void*));
	}

	internal static void DeallocateDezNode(NativeListNodeAllocator* self, NativeListStorage._Node* _Ptr, uint count)
	{
		delete((void*)_Ptr);
	}

	/// <summary>
	/// Forwards all three arguments to FillBucketVector.
	/// </summary>
	internal static void FillDeoRange(NativeBucketVector* self, uint _Count, NativeListIterator* _Val)
	{
		FillBucketVector(self, _Count, _Val);
	}

	internal static void DoNothingDeoRange(NativeBucketVector* self, NativeListIterator* _First, NativeListIterator* _Last)
	{
	}

	internal static NativeBucketVectorValue* InitEmptyDew(NativeBucketVectorValue* self, NativeOrderingM* _Al)
	{
		*(int*)((void**)self + 0 / sizeof(void*)) = 0;
		*((int*)((void**)self + 0 / sizeof(void*)) + 1) = 0;
		*((int*)((void**)self + 0 / sizeof(void*)) + 2) = 0;
		return self;
	}

	[SpecialName]
	internal static NativeOrderingM* AssignDeu(NativeOrderingM* self, NativeOrderingM* other)
	{
		return self;
	}

	internal static void DeallocateDdbBlock(NativeOrderingM* self, NativeListIterator* _Ptr, uint count)
	{
		delete((void*)_Ptr);
	}

	internal static NativeMapIteratorBase* InitDexFromNode(NativeMapIteratorBase* self, NativeMapTree._Node* _Pnode, NativeMapContainer* _Plist)
	{
		*(int*)((void**)self + 0 / sizeof(void*)) = *(int*)((void**)&_Pnode + 0 / sizeof(void*));
		return self;
	}

	/// <summary>
	/// Moves _Off 4-byte elements, the same arithmetic as AdvanceIteratorByOffset.
	/// </summary>
	internal static ComponentVectorConstIterator* AdvanceDczByOffset(ComponentVectorConstIterator* self, int _Off)
	{
		*(int*)((void**)self + 0 / sizeof(void*)) = *(int*)((void**)self + 0 / sizeof(void*)) + (_Off << 2);
		return self;
	}

	internal static NativeListIterator* InitDdbFromNode(NativeListIterator* self, NativeListStorage._Node* _Pnode, NativeList* _Plist)
	{
		*(int*)((void**)self + 0 / sizeof(void*)) = *(int*)((void**)&_Pnode + 0 / sizeof(void*));
		return self;
	}

	internal static NativeListStorage._Node** CastDezNodeToPointer(NativeListStorage._Node* _Pnode)
	{
		return (NativeListStorage._Node**)_Pnode;
	}

	internal static NativeListStorage._Node** GetDezNodeLeftChild(NativeListStorage._Node* _Pnode)
	{
		return (NativeListStorage._Node**)((void**)_Pnode + 4 / sizeof(void*));
	}

	internal unsafe static NativeListStorage* ReturnSelfDez(NativeListStorage* self, NativeOrderingL* _Al)
	{
		return self;
	}

	/// <summary>
	/// Requests _Count list nodes from AllocateListNodeArray with a null hint.
	/// </summary>
	internal static NativeListStorage._Node* AllocateDezNodes(NativeListNodeAllocator* self, uint _Count)
	{
		return AllocateListNodeArray(_Count, null);
	}

	/// <summary>
	/// Returns begin + _Pos × 4 within the bucket vector, with no check against its size.
	/// </summary>
	internal static NativeListIterator* GetDeoElementAt(NativeBucketVector* self, uint _Pos)
	{
		return (NativeListIterator*)(_Pos * 4u + (long)(*(int*)((void**)self + 0 / sizeof(void*))));
	}
}
