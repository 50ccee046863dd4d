/*
 * Low-level pointer helpers: byte and UTF-16 copies through memmove, resets of string buffers,
 * reference handling for locale and name-table handles, critical-section wrappers, and arithmetic
 * on float vectors and a 3x4 matrix. Most helpers cast their struct pointer to an int or float
 * array and read or write fixed offsets, so callers must pass storage of the expected size and
 * layout. The vector and matrix operations widen each float to double, combine in double and round
 * back to float once per component. Methods that take a result pointer write into it and return
 * it; methods that return self return the target, so calls can chain.
 */
using System;
using System.Runtime.InteropServices;

internal partial class Module1
{
	internal static unsafe void DestroyExceptionPtr(Standard._Exception_ptr* self)
	{
		__ExceptionPtrDestroy((void*)self);
	}

	/// <summary>
	/// Delegates the copy to __ExceptionPtrCopy and returns self so assignments can chain.
	/// </summary>
	internal static unsafe Standard._Exception_ptr* AssignExceptionPtr(Standard._Exception_ptr* self, Standard._Exception_ptr* _Rhs)
	{
		__ExceptionPtrCopy((void*)self, (void*)_Rhs);
		return self;
	}

	/// <summary>
	/// Returns the caller-supplied storage as is; no memory is obtained and size is not checked, so
	/// _Where must already be large enough.
	/// </summary>
	internal static unsafe void* PlacementNew(uint size, void* _Where)
	{
		return _Where;
	}

	internal static unsafe void delete(void* pointer, void* place = null)
	{
	}

	/// <summary>
	/// _N counts UTF-16 units, so it is doubled into a byte count for memmove: 5 characters move 10
	/// bytes. Because memmove is used, the source and destination ranges may overlap.
	/// </summary>
	internal static unsafe char* wmemmove(char* _S1, char* _S2, uint _N)
	{
		return (char*)memmove((void*)_S1, (void*)_S2, _N * 2u);
	}

	/// <summary>
	/// Same conversion as wmemmove: _Count characters become _Count * 2 bytes, and the destination
	/// pointer is returned.
	/// </summary>
	internal static unsafe char* CopyWideChars(char* _First1, char* _First2, uint _Count)
	{
		return (char*)memmove((void*)_First1, (void*)_First2, _Count * 2u);
	}

	internal static unsafe void CopyWideChar(char* _Left, char* _Right)
	{
		*(ushort*)_Left = *(ushort*)_Right;
	}

	/// <summary>
	/// Counts the bytes before the first zero byte. The leading test handles an empty string, which
	/// returns 0 without stepping. For "ab" followed by a zero byte, the loop stops at offset 2 and
	/// returns 2.
	/// </summary>
	internal static unsafe uint StringLength(sbyte* _First)
	{
		byte* ptr = (byte*)_First;
		if (*_First != 0)
		{
			do
			{
				ptr++;
			}
			while (*ptr != 0);
		}
		// The pointer difference is the length in bytes; the terminator is not counted.
		return (uint)(ptr - (byte*)_First);
	}

	internal static unsafe sbyte* CopyBytes(sbyte* _First1, sbyte* _First2, uint _Count)
	{
		return (sbyte*)memmove((void*)_First1, (void*)_First2, _Count);
	}

	internal static unsafe void CopyByte(sbyte* _Left, sbyte* _Right)
	{
		*_Left = *_Right;
	}

	/// <summary>
	/// Math.Floor rounds toward negative infinity, so -1.5 gives -2 and 1.5 gives 1.
	/// </summary>
	internal static float floorf(float _X)
	{
		return (float)Math.Floor((double)_X);
	}

	/// <summary>
	/// Widens to double for Math.Sqrt and rounds back to float; a negative argument gives NaN.
	/// </summary>
	internal static float sqrtf(float _X)
	{
		return (float)Math.Sqrt((double)_X);
	}

	internal static unsafe void ConstructIteratorBase(Standard._Iterator_base0* self, void* container)
	{
	}

	internal static unsafe void ClearIteratorBase(Standard._Iterator_base12* self)
	{
	}

	/// <summary>
	/// A null parent leaves self unchanged; otherwise the parent's first int is copied into self's
	/// first int.
	/// </summary>
	internal static unsafe void CopyIteratorFromParent(Standard._Iterator_base12* self, Standard._Container_base12* _Parent)
	{
		if (_Parent != null)
		{
			*(int*)self = *(int*)_Parent;
		}
	}

	internal static unsafe Standard.Handle* AssignHandle(Standard.Handle* self, Standard.Handle* other)
	{
		return self;
	}

	/// <summary>
	/// Forwards to DestroyException through a pointer cast, so the exception part must sit at the
	/// start of runtime_error; the two destroy helpers below rely on the same layout.
	/// </summary>
	internal static unsafe void DestroyRuntimeError(Standard.runtime_error* self)
	{
		Module1.DestroyException((Standard.exception*)self);
	}

	/// <summary>
	/// Copies the int handle at offset 0 and adds a reference for it through AddLocaleFacetRef, so
	/// the new holder carries its own count on that value.
	/// </summary>
	internal static unsafe Standard.locale* AssignLocale(Standard.locale* self, Standard.locale* _Right)
	{
		int num = *(int*)_Right;
		*(int*)self = num;
		Module1.AddLocaleFacetRef(num);
		return self;
	}

	internal static unsafe void DestroySystemError(Standard.system_error* self)
	{
		Module1.DestroyException((Standard.exception*)self);
	}

	internal static unsafe void DestroyIosFailure(Standard.ios_base.failure* self)
	{
		Module1.DestroyException((Standard.exception*)self);
	}

	/// <summary>
	/// Copies only the ints at byte offsets 0 and 8; bytes 4 to 7 of self keep their value.
	/// CopyChannelType does exactly the same.
	/// </summary>
	internal static unsafe PGPlatform.MSIPCChannelType* AssignChannelType(PGPlatform.MSIPCChannelType* self, PGPlatform.MSIPCChannelType* other)
	{
		*(int*)self = *(int*)other;
		*(int*)((byte*)self + 8) = *(int*)((byte*)other + 8);
		return self;
	}

	internal static unsafe PGPlatform.MSIPCChannelType* CopyChannelType(PGPlatform.MSIPCChannelType* self, PGPlatform.MSIPCChannelType* other)
	{
		*(int*)self = *(int*)other;
		*(int*)((byte*)self + 8) = *(int*)((byte*)other + 8);
		return self;
	}

	/// <summary>
	/// Each call must be paired with UnlockCriticalSection on the same cs from the same thread.
	/// </summary>
	internal static unsafe void LockCriticalSection(_RTL_CRITICAL_SECTION* cs)
	{
		Module1.EnterCriticalSection(cs);
	}

	internal static unsafe void UnlockCriticalSection(_RTL_CRITICAL_SECTION* cs)
	{
		Module1.LeaveCriticalSection(cs);
	}

	/// <summary>
	/// Returns the counter value after the atomic increment; DecrementCounter likewise returns the
	/// value after decrementing.
	/// </summary>
	internal static unsafe int IncrementCounter(int* val)
	{
		return Module1.InterlockedIncrement(val);
	}

	internal static unsafe int DecrementCounter(int* val)
	{
		return Module1.InterlockedDecrement(val);
	}

	internal static unsafe PGPlatform.eastl_allocator* AssignAllocator(PGPlatform.eastl_allocator* self, PGPlatform.eastl_allocator* x)
	{
		return self;
	}

	internal static float SqrtSingle(float val)
	{
		return (float)Math.Sqrt((double)val);
	}

	internal static float SqrtSingleForwarded(float val)
	{
		return (float)Math.Sqrt((double)val);
	}

	internal static float FloorSingle(float val)
	{
		return (float)Math.Floor((double)val);
	}

	/// <summary>
	/// Copies two ints at offsets 0 and 4, treating a Vector2i as eight bytes.
	/// </summary>
	internal static unsafe Vector2i* AssignVector2Int(Vector2i* self, Vector2i* that)
	{
		*(int*)self = *(int*)that;
		*(int*)((byte*)self + 4) = *(int*)((byte*)that + 4);
		return self;
	}

	internal static unsafe void CopyVector2Int(Vector2i* self, Vector2i* that)
	{
		*(int*)self = *(int*)that;
		*(int*)((byte*)self + 4) = *(int*)((byte*)that + 4);
	}

	/// <summary>
	/// Zeroes both floats, unlike DefaultVector3 and DefaultVector4, which leave their storage as
	/// it was.
	/// </summary>
	internal static unsafe Vector2* DefaultVector2(Vector2* self)
	{
		float* v = (float*)self;
		v[0] = 0f;
		v[1] = 0f;
		return self;
	}

	internal static unsafe Vector2* SetVector2(Vector2* self, float x, float y)
	{
		float* v = (float*)self;
		v[0] = x;
		v[1] = y;
		return self;
	}

	internal static unsafe Vector2* AssignVector2(Vector2* self, Vector2* that)
	{
		float* v = (float*)self;
		float* t = (float*)that;
		v[0] = t[0];
		v[1] = t[1];
		return self;
	}

	internal static unsafe Vector2* CopyVector2(Vector2* self, Vector2* that)
	{
		float* v = (float*)self;
		float* t = (float*)that;
		v[0] = t[0];
		v[1] = t[1];
		return self;
	}

	internal static unsafe Vector3* DefaultVector3(Vector3* self)
	{
		return self;
	}

	internal static unsafe Vector3* AssignVector3(Vector3* self, Vector3* that)
	{
		float* v = (float*)self;
		float* t = (float*)that;
		v[0] = t[0];
		v[1] = t[1];
		v[2] = t[2];
		return self;
	}

	internal static unsafe Vector3* SetVector3(Vector3* self, float _x, float _y, float _z)
	{
		float* v = (float*)self;
		v[0] = _x;
		v[1] = _y;
		v[2] = _z;
		return self;
	}

	internal static unsafe Vector3* CopyVector3(Vector3* self, Vector3* that)
	{
		float* v = (float*)self;
		float* t = (float*)that;
		v[0] = t[0];
		v[1] = t[1];
		v[2] = t[2];
		return self;
	}

	internal static unsafe void AssignVector3Components(Vector3* self, float _x, float _y, float _z)
	{
		float* v = (float*)self;
		v[0] = _x;
		v[1] = _y;
		v[2] = _z;
	}

	internal static unsafe void ClearVector3(Vector3* self)
	{
		float* v = (float*)self;
		v[0] = 0f;
		v[1] = 0f;
		v[2] = 0f;
	}

	/// <summary>
	/// No range check is made: valid i is 0 to 2, and i counts floats, so i = 2 points 8 bytes past
	/// self.
	/// </summary>
	internal static unsafe float* GetVector3ComponentPtr(Vector3* self, int i)
	{
		return (float*)self + i;
	}

	/// <summary>
	/// Components are compared exactly, so a NaN in either vector makes them unequal, and 0 equals
	/// -0. The bool is marshalled as a single byte.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool VectorEquals3(Vector3* self, Vector3* rval)
	{
		float* v = (float*)self;
		float* r = (float*)rval;
		int num;
		if (v[0] == r[0] && v[1] == r[1] && v[2] == r[2])
		{
			num = 1;
		}
		else
		{
			num = 0;
		}
		return (byte)num != 0;
	}

	/// <summary>
	/// Same test as VectorEquals3 with the result inverted, so NaN components count as not equal.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool VectorNotEquals3(Vector3* self, Vector3* rval)
	{
		float* v = (float*)self;
		float* r = (float*)rval;
		int num;
		if (v[0] == r[0] && v[1] == r[1] && v[2] == r[2])
		{
			num = 1;
		}
		else
		{
			num = 0;
		}
		return (byte)num == 0;
	}

	/// <summary>
	/// Subtracts rval from self in place, then copies the new self into result, so both hold the
	/// difference afterwards. With self (5,5,5) and rval (1,2,3), both self and result become
	/// (4,3,2).
	/// </summary>
	internal static unsafe Vector3* SubtractVector3Into(Vector3* self, Vector3* result, Vector3* rval)
	{
		float* v = (float*)self;
		float* r = (float*)rval;
		float* o = (float*)result;
		v[0] = (float)((double)v[0] - (double)r[0]);
		v[1] = (float)((double)v[1] - (double)r[1]);
		float z = (float)((double)v[2] - (double)r[2]);
		v[2] = z;
		o[0] = v[0];
		o[1] = v[1];
		o[2] = z;
		return result;
	}

	/// <summary>
	/// Unlike SubtractVector3Into, self is left unchanged; only result receives rval + self.
	/// </summary>
	internal static unsafe Vector3* AddVector3Into(Vector3* self, Vector3* result, Vector3* rval)
	{
		float* v = (float*)self;
		float* r = (float*)rval;
		float* o = (float*)result;
		o[0] = (float)((double)r[0] + (double)v[0]);
		o[1] = (float)((double)r[1] + (double)v[1]);
		o[2] = (float)((double)r[2] + (double)v[2]);
		return result;
	}

	internal static unsafe Vector3* ScaleVector3Into(Vector3* self, Vector3* result, float scalar)
	{
		float* v = (float*)self;
		float* o = (float*)result;
		o[0] = (float)((double)v[0] * (double)scalar);
		o[1] = (float)((double)v[1] * (double)scalar);
		o[2] = (float)((double)v[2] * (double)scalar);
		return result;
	}

	/// <summary>
	/// Scales self in place and mirrors the scaled values into result. Self (1,2,3) with scalar 2
	/// leaves both self and result at (2,4,6).
	/// </summary>
	internal static unsafe Vector3* ScaleVector3InPlaceInto(Vector3* self, Vector3* result, float scalar)
	{
		float* v = (float*)self;
		float* o = (float*)result;
		float num = (float)((double)v[0] * (double)scalar);
		v[0] = num;
		float num2 = (float)((double)v[1] * (double)scalar);
		v[1] = num2;
		float num3 = (float)((double)scalar * (double)v[2]);
		v[2] = num3;
		o[0] = num;
		o[1] = num2;
		o[2] = num3;
		return result;
	}

	/// <summary>
	/// The squared sum is rounded to float before the square root, so very large components can
	/// overflow to infinity at that step.
	/// </summary>
	internal static unsafe float VectorLength3(Vector3* self)
	{
		float* v = (float*)self;
		double y = v[1];
		double x = v[0];
		double z = v[2];
		float num = (float)(x * x + y * y + z * z);
		return (float)Math.Sqrt((double)num);
	}

	/// <summary>
	/// Normalizes self in place and returns the length it had before. A zero-length vector is left
	/// as is and 0 is returned, which avoids dividing by zero. (3,0,4) returns 5 and becomes
	/// (0.6,0,0.8).
	/// </summary>
	internal static unsafe float NormalizeVector3(Vector3* self)
	{
		float* v = (float*)self;
		double y = v[1];
		double x = v[0];
		double z = v[2];
		float num = (float)(x * x + y * y + z * z);
		float length = (float)Math.Sqrt((double)num);
		if (length > 0f)
		{
			// A single reciprocal is taken and multiplied into each component, instead of dividing
			// three times.
			float num5 = (float)(1.0 / (double)length);
			v[0] = (float)((double)v[0] * (double)num5);
			v[1] = (float)((double)num5 * (double)v[1]);
			v[2] = (float)((double)v[2] * (double)num5);
		}
		return length;
	}

	/// <summary>
	/// The three products are summed in double and rounded to float once.
	/// </summary>
	internal static unsafe float DotVector3(Vector3* self, Vector3* other)
	{
		float* v = (float*)self;
		float* o = (float*)other;
		return (float)((double)v[1] * (double)o[1] + (double)v[0] * (double)o[0] + (double)v[2] * (double)o[2]);
	}

	/// <summary>
	/// Returns x²+y²+z² without the square root, which is enough when only comparing magnitudes.
	/// </summary>
	internal static unsafe float LengthSquaredVector3(Vector3* self)
	{
		float* v = (float*)self;
		double y = v[1];
		double x = v[0];
		double z = v[2];
		return (float)(x * x + y * y + z * z);
	}

	/// <summary>
	/// In-place form of ScaleVector3InPlaceInto, without a result pointer.
	/// </summary>
	internal static unsafe void ScaleVector3(Vector3* val, float scalar)
	{
		float* v = (float*)val;
		v[0] = (float)((double)v[0] * (double)scalar);
		v[1] = (float)((double)v[1] * (double)scalar);
		v[2] = (float)((double)scalar * (double)v[2]);
	}

	internal static unsafe void SubtractVector3(Vector3* self, Vector3* other)
	{
		float* v = (float*)self;
		float* o = (float*)other;
		v[0] = (float)((double)v[0] - (double)o[0]);
		v[1] = (float)((double)v[1] - (double)o[1]);
		v[2] = (float)((double)v[2] - (double)o[2]);
	}

	internal static unsafe void AddVector3(Vector3* self, Vector3* other)
	{
		float* v = (float*)self;
		float* o = (float*)other;
		v[0] = (float)((double)v[0] + (double)o[0]);
		v[1] = (float)((double)o[1] + (double)v[1]);
		v[2] = (float)((double)o[2] + (double)v[2]);
	}

	/// <summary>
	/// Copies CurrentValue into CommittedValue.
	/// </summary>
	internal static void CommitCurrentValue()
	{
		Module1.CommittedValue = Module1.CurrentValue;
	}

	/// <summary>
	/// The lock object itself is passed as a critical section, so its leading bytes must hold one.
	/// </summary>
	internal static unsafe void AcquireFastLock(FastThreadLockFlagClass* self, sbyte* location)
	{
		Module1.EnterCriticalSection((_RTL_CRITICAL_SECTION*)self);
	}

	internal static unsafe void ReleaseFastLock(FastThreadLockFlagClass* self)
	{
		Module1.LeaveCriticalSection((_RTL_CRITICAL_SECTION*)self);
	}

	/// <summary>
	/// Reads only the byte at offset 24; any nonzero value counts as held.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool IsFastLockHeld(FastThreadLockFlagClass* self)
	{
		return *((byte*)self + 24) != 0;
	}

	internal static unsafe void ResetSingletonManager(SingletonManager* self)
	{
	}

	/// <summary>
	/// Removes the entry from the shared manager only when the byte at offset 27 is zero; a nonzero
	/// byte leaves the entry registered.
	/// </summary>
	internal static unsafe void ReleaseNameTableSlot(NameTable_V2.NameTableManager.NameTableEntry* entry)
	{
		if (*((byte*)entry + 27) == 0)
		{
			Module1.RemoveNameTableEntry(Module1.NameTableManagerInstance, entry);
		}
	}

	/// <summary>
	/// The int at offset 20 decides where the text is stored. At 8 or more, the first int is a heap
	/// pointer and is passed to _PG_free. Below 8, the characters sit inside the object and nothing
	/// is freed. The reset then writes 7 at offset 20, length 0 at offset 16 and a zero first
	/// character, leaving an empty inline string.
	/// </summary>
	internal static unsafe void* ResetString8Buffer(Standard.BasicWideString* self, uint flags)
	{
		if (8u <= (uint)(*(int*)((byte*)self + 20)))
		{
			_PG_free(*(int*)self);
		}
		*(int*)((byte*)self + 20) = 7;
		*(int*)((byte*)self + 16) = 0;
		*(short*)self = 0;
		// Bit 0 of flags also passes self to delete; self is returned either way.
		if ((flags & 1U) != 0U)
		{
			Module1.delete((void*)self);
		}
		return (void*)self;
	}

	/// <summary>
	/// Byte-character counterpart of ResetString8Buffer: the threshold is 16, the reset value is
	/// 15, and a single zero byte ends the empty string.
	/// </summary>
	internal static unsafe void* ResetString16Buffer(Standard.BasicString* self, uint flags)
	{
		if (16u <= (uint)(*(int*)((byte*)self + 20)))
		{
			_PG_free(*(int*)self);
		}
		*(int*)((byte*)self + 20) = 15;
		*(int*)((byte*)self + 16) = 0;
		*(sbyte*)self = 0;
		if ((flags & 1U) != 0U)
		{
			Module1.delete((void*)self);
		}
		return (void*)self;
	}

	/// <summary>
	/// Zero is the empty handle that ReleaseNameTableHandle skips.
	/// </summary>
	internal static unsafe NameTable_V2.NameTableRef* ZeroNameTableHandle(NameTable_V2.NameTableRef* self)
	{
		*(int*)self = 0;
		return self;
	}

	/// <summary>
	/// The handle stores the entry address as an int. Zero means empty, and nothing is done.
	/// Otherwise the entry goes through the same offset-27 test as ReleaseNameTableSlot. The handle
	/// value itself is not cleared here.
	/// </summary>
	internal static unsafe void ReleaseNameTableHandle(NameTable_V2.NameTableRef* self)
	{
		uint num = (uint)(*(int*)self);
		if (num != 0U)
		{
			NameTable_V2.NameTableManager.NameTableEntry* ptr = (NameTable_V2.NameTableManager.NameTableEntry*)num;
			if (*((byte*)ptr + 27) == 0)
			{
				Module1.RemoveNameTableEntry(Module1.NameTableManagerInstance, ptr);
			}
		}
	}

	/// <summary>
	/// Hands ExitHandler2 to _atexit_m as an unmanaged function pointer so it runs at exit.
	/// </summary>
	internal static unsafe void RegisterExitHandler2()
	{
		Module1._atexit_m((delegate*<void>)(&Module1.ExitHandler2));
	}

	internal static unsafe alFlags* AssignAudioFlags(alFlags* self, alFlags* that)
	{
		*(int*)self = *(int*)that;
		return self;
	}

	/// <summary>
	/// Clears only x, y and z; the fourth float keeps whatever it held.
	/// </summary>
	internal static unsafe Vector3SIMD* ZeroVector3Simd(Vector3SIMD* self)
	{
		float* v = (float*)self;
		v[0] = 0f;
		v[1] = 0f;
		v[2] = 0f;
		return self;
	}

	/// <summary>
	/// The fourth float is forced to 0, so that slot has a defined value after construction.
	/// </summary>
	internal static unsafe Vector3SIMD* SetVector3SimdFromVector3(Vector3SIMD* self, Vector3* that)
	{
		float* v = (float*)self;
		float* t = (float*)that;
		v[0] = t[0];
		v[1] = t[1];
		v[2] = t[2];
		v[3] = 0f;
		return self;
	}

	internal static unsafe Vector3SIMD* SetVector3Simd(Vector3SIMD* self, float _x, float _y, float _z)
	{
		float* v = (float*)self;
		v[0] = _x;
		v[1] = _y;
		v[2] = _z;
		v[3] = 0f;
		return self;
	}

	/// <summary>
	/// Like ZeroVector3Simd, this writes only the first three floats; the tag only selects this
	/// overload.
	/// </summary>
	internal static unsafe Vector3SIMD* ZeroInitVector3Simd(Vector3SIMD* self, VectorZeroInitTag tag)
	{
		float* v = (float*)self;
		v[0] = 0f;
		v[1] = 0f;
		v[2] = 0f;
		return self;
	}

	internal static unsafe void SetVector3SimdComponents(Vector3SIMD* self, float _x, float _y, float _z)
	{
		float* v = (float*)self;
		v[0] = _x;
		v[1] = _y;
		v[2] = _z;
		v[3] = 0f;
	}

	/// <summary>
	/// Reinterprets the pointer without copying, because the first three floats of a Vector3SIMD
	/// line up with a Vector3. ViewAsVector3 does the same.
	/// </summary>
	internal static unsafe Vector3* AsVector3(Vector3SIMD* self)
	{
		return (Vector3*)self;
	}

	internal static unsafe Vector3* ViewAsVector3(Vector3SIMD* self)
	{
		return (Vector3*)self;
	}

	internal static unsafe Vector3* CopyVector3SimdToVector3(Vector3SIMD* self, Vector3* result)
	{
		float* v = (float*)self;
		float* o = (float*)result;
		o[0] = v[0];
		o[1] = v[1];
		o[2] = v[2];
		return result;
	}

	internal static unsafe Vector3SIMD* SubtractVector3Simd(Vector3SIMD* self, Vector3SIMD* result, Vector3SIMD* rval)
	{
		float* v = (float*)self;
		float* r = (float*)rval;
		float* o = (float*)result;
		o[0] = (float)((double)v[0] - (double)r[0]);
		o[1] = (float)((double)v[1] - (double)r[1]);
		o[2] = (float)((double)v[2] - (double)r[2]);
		return result;
	}

	internal static unsafe Vector3SIMD* ScaleVector3Simd(Vector3SIMD* self, Vector3SIMD* result, float scalar)
	{
		float* v = (float*)self;
		float* o = (float*)result;
		o[0] = (float)((double)v[0] * (double)scalar);
		o[1] = (float)((double)v[1] * (double)scalar);
		o[2] = (float)((double)v[2] * (double)scalar);
		return result;
	}

	/// <summary>
	/// Multiplies by one reciprocal, so scalar 4 scales each component by 0.25. A zero scalar makes
	/// the reciprocal infinite, so nonzero components become infinite and zero components become
	/// NaN.
	/// </summary>
	internal static unsafe Vector3SIMD* DivideVector3Simd(Vector3SIMD* self, Vector3SIMD* result, float scalar)
	{
		float* v = (float*)self;
		float* o = (float*)result;
		float num = (float)(1.0 / (double)scalar);
		o[0] = (float)((double)v[0] * (double)num);
		o[1] = (float)((double)v[1] * (double)num);
		o[2] = (float)((double)v[2] * (double)num);
		return result;
	}

	/// <summary>
	/// Copies three floats only, so the fourth float of self is left as it was;
	/// CopyVector3ToVector3Simd instead sets it to 0.
	/// </summary>
	internal static unsafe Vector3SIMD* AssignVector3Simd(Vector3SIMD* self, Vector3SIMD* that)
	{
		float* v = (float*)self;
		float* t = (float*)that;
		v[0] = t[0];
		v[1] = t[1];
		v[2] = t[2];
		return self;
	}

	internal static unsafe Vector3SIMD* CopyVector3Simd(Vector3SIMD* self, Vector3SIMD* that)
	{
		float* v = (float*)self;
		float* t = (float*)that;
		v[0] = t[0];
		v[1] = t[1];
		v[2] = t[2];
		return self;
	}

	/// <summary>
	/// The fourth float is not scaled, so whatever it holds is preserved.
	/// </summary>
	internal static unsafe void ScaleVector3SimdInPlace(Vector3SIMD* val, float scalar)
	{
		float* v = (float*)val;
		v[0] = (float)((double)v[0] * (double)scalar);
		v[1] = (float)((double)v[1] * (double)scalar);
		v[2] = (float)((double)scalar * (double)v[2]);
	}

	internal static unsafe void SubtractVector3SimdInPlace(Vector3SIMD* self, Vector3SIMD* other)
	{
		float* v = (float*)self;
		float* o = (float*)other;
		v[0] = (float)((double)v[0] - (double)o[0]);
		v[1] = (float)((double)v[1] - (double)o[1]);
		v[2] = (float)((double)v[2] - (double)o[2]);
	}

	/// <summary>
	/// Leaves the fourth float as it was.
	/// </summary>
	internal static unsafe void ZeroVector3SimdInPlace(Vector3SIMD* self)
	{
		float* v = (float*)self;
		v[0] = 0f;
		v[1] = 0f;
		v[2] = 0f;
	}

	/// <summary>
	/// Sets result's fourth float to 0, so a Vector3SIMD built this way has a defined last slot.
	/// </summary>
	internal static unsafe Vector3SIMD* CopyVector3ToVector3Simd(Vector3* self, Vector3SIMD* result)
	{
		float* v = (float*)self;
		float* o = (float*)result;
		o[0] = v[0];
		o[1] = v[1];
		o[2] = v[2];
		o[3] = 0f;
		return result;
	}

	internal static unsafe Vector3* AssignVector3FromSimd(Vector3* self, Vector3SIMD* that)
	{
		float* v = (float*)self;
		float* t = (float*)that;
		v[0] = t[0];
		v[1] = t[1];
		v[2] = t[2];
		return self;
	}

	/// <summary>
	/// Leaves the storage untouched; the fields hold whatever was there until they are assigned.
	/// </summary>
	internal static unsafe Vector4Legacy* DefaultVector4Legacy(Vector4Legacy* self)
	{
		return self;
	}

	internal static unsafe Vector4Legacy* AssignVector4Legacy(Vector4Legacy* self, Vector4Legacy* that)
	{
		float* v = (float*)self;
		float* t = (float*)that;
		v[0] = t[0];
		v[1] = t[1];
		v[2] = t[2];
		v[3] = t[3];
		return self;
	}

	internal static unsafe Vector4Legacy* CopyVector4Legacy(Vector4Legacy* self, Vector4Legacy* that)
	{
		float* v = (float*)self;
		float* t = (float*)that;
		v[0] = t[0];
		v[1] = t[1];
		v[2] = t[2];
		v[3] = t[3];
		return self;
	}

	internal static unsafe void ZeroVector4Legacy(Vector4Legacy* self)
	{
		float* v = (float*)self;
		v[0] = 0f;
		v[1] = 0f;
		v[2] = 0f;
		v[3] = 0f;
	}

	/// <summary>
	/// Four products are summed in double and rounded once; DotVector4 and DotVector4Product
	/// compute the same value.
	/// </summary>
	internal static unsafe float DotVector4Legacy(Vector4Legacy* self, Vector4Legacy* other)
	{
		float* v = (float*)self;
		float* o = (float*)other;
		return (float)((double)v[1] * (double)o[1] + (double)v[0] * (double)o[0] + (double)v[2] * (double)o[2] + (double)v[3] * (double)o[3]);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool VectorEquals4Legacy(Vector4Legacy* self, Vector4Legacy* other)
	{
		float* v = (float*)self;
		float* o = (float*)other;
		int num;
		if (v[0] == o[0] && v[1] == o[1] && v[2] == o[2] && v[3] == o[3])
		{
			num = 1;
		}
		else
		{
			num = 0;
		}
		return (byte)num != 0;
	}

	internal static unsafe Vector4* DefaultVector4(Vector4* self)
	{
		return self;
	}

	internal static unsafe Vector4* SetVector4(Vector4* self, float x, float y, float z, float w)
	{
		float* v = (float*)self;
		v[0] = x;
		v[1] = y;
		v[2] = z;
		v[3] = w;
		return self;
	}

	internal static unsafe Vector4* ZeroInitVector4(Vector4* self, VectorZeroInitTag tag)
	{
		float* v = (float*)self;
		v[0] = 0f;
		v[1] = 0f;
		v[2] = 0f;
		v[3] = 0f;
		return self;
	}

	internal static unsafe void SetVector4Components(Vector4* self, float x, float y, float z, float w)
	{
		float* v = (float*)self;
		v[0] = x;
		v[1] = y;
		v[2] = z;
		v[3] = w;
	}

	internal static unsafe Vector4Legacy* AsVector4Legacy(Vector4* self)
	{
		return (Vector4Legacy*)self;
	}

	internal static unsafe Vector4Legacy* ViewAsVector4Legacy(Vector4* self)
	{
		return (Vector4Legacy*)self;
	}

	/// <summary>
	/// Reuses the Vector4Legacy comparison by reinterpreting both pointers, so both types must
	/// share the four-float layout. NaN components make the vectors unequal.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool VectorNotEquals4(Vector4* self, Vector4* rval)
	{
		return !Module1.VectorEquals4Legacy((Vector4Legacy*)self, (Vector4Legacy*)rval);
	}

	internal static unsafe float* GetVector4ComponentPtr(Vector4* self, int i)
	{
		return (float*)self + i;
	}

	/// <summary>
	/// No range check is made; valid i is 0 to 3.
	/// </summary>
	internal static unsafe float* IndexVector4(Vector4* self, int i)
	{
		return (float*)self + i;
	}

	internal static unsafe float DotVector4(Vector4* self, Vector4* other)
	{
		float* v = (float*)self;
		float* o = (float*)other;
		return (float)((double)o[1] * (double)v[1] + (double)o[0] * (double)v[0] + (double)o[2] * (double)v[2] + (double)o[3] * (double)v[3]);
	}

	internal static unsafe Vector4* AssignVector4(Vector4* self, Vector4* that)
	{
		float* v = (float*)self;
		float* t = (float*)that;
		v[0] = t[0];
		v[1] = t[1];
		v[2] = t[2];
		v[3] = t[3];
		return self;
	}

	internal static unsafe float DotVector4Product(Vector4* self, Vector4* other)
	{
		float* v = (float*)self;
		float* o = (float*)other;
		return (float)((double)v[1] * (double)o[1] + (double)v[0] * (double)o[0] + (double)v[2] * (double)o[2] + (double)v[3] * (double)o[3]);
	}

	internal static unsafe void ZeroVector4(Vector4* self)
	{
		float* v = (float*)self;
		v[0] = 0f;
		v[1] = 0f;
		v[2] = 0f;
		v[3] = 0f;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool EqualsVector4(Vector4* self, Vector4* rval)
	{
		return Module1.VectorEquals4Legacy((Vector4Legacy*)self, (Vector4Legacy*)rval);
	}

	internal static unsafe Mat3DClass* DefaultMatrix3D(Mat3DClass* self)
	{
		return self;
	}

	/// <summary>
	/// Writes a 3x4 row-major layout: rows start at floats 0, 4 and 8, the diagonal gets 1, and
	/// floats 3, 7 and 11 hold the translation, set to 0.
	/// </summary>
	internal static unsafe Mat3DClass* SetIdentityMatrix3D(Mat3DClass* self, [MarshalAs(UnmanagedType.U1)] bool identity)
	{
		float* m = (float*)self;
		m[0] = 1f;
		m[1] = 0f;
		m[2] = 0f;
		m[3] = 0f;
		m[4] = 0f;
		m[5] = 1f;
		m[6] = 0f;
		m[7] = 0f;
		m[8] = 0f;
		m[9] = 0f;
		m[10] = 1f;
		m[11] = 0f;
		return self;
	}

	/// <summary>
	/// Passes the first three floats of t; its fourth float is not read.
	/// </summary>
	internal static unsafe void TranslateMatrix3DBySimd(Mat3DClass* self, Vector3SIMD* t)
	{
		float* v = (float*)t;
		Module1.TranslateMatrix3D(self, v[0], v[1], v[2]);
	}

	internal static unsafe void ResetMatrix3DToIdentity(Mat3DClass* self)
	{
		float* m = (float*)self;
		m[0] = 1f;
		m[1] = 0f;
		m[2] = 0f;
		m[3] = 0f;
		m[4] = 0f;
		m[5] = 1f;
		m[6] = 0f;
		m[7] = 0f;
		m[8] = 0f;
		m[9] = 0f;
		m[10] = 1f;
		m[11] = 0f;
	}

	/// <summary>
	/// Moves the translation by (x,y,z) expressed in the matrix's own axes. Each row's first three
	/// floats are dotted with (x,y,z) and added to that row's fourth float. From identity, x = 2
	/// sets m[3] to 2. If the first row were (0,-1,0), then y = 3 would lower m[3] by 3.
	/// </summary>
	internal static unsafe void TranslateMatrix3D(Mat3DClass* self, float x, float y, float z)
	{
		float* m = (float*)self;
		m[3] = (float)((double)m[1] * (double)y + (double)m[0] * (double)x + (double)m[2] * (double)z + m[3]);
		m[7] = (float)((double)m[5] * (double)y + (double)m[4] * (double)x + (double)m[6] * (double)z + m[7]);
		m[11] = (float)((double)m[9] * (double)y + (double)m[8] * (double)x + (double)m[10] * (double)z + m[11]);
	}

	/// <summary>
	/// Reads the translation column, floats 3, 7 and 11, into a plain Vector3.
	/// </summary>
	internal static unsafe void GetMatrix3DTranslation(Mat3DClass* self, Vector3* set_trans)
	{
		float* m = (float*)self;
		float* o = (float*)set_trans;
		o[0] = m[3];
		o[1] = m[7];
		o[2] = m[11];
	}

	/// <summary>
	/// Overwrites the translation with the first three floats of trans, unlike TranslateMatrix3D,
	/// which adds a rotated offset.
	/// </summary>
	internal static unsafe void SetMatrix3DTranslation(Mat3DClass* self, Vector3SIMD* trans)
	{
		float* m = (float*)self;
		float* t = (float*)trans;
		m[3] = t[0];
		m[7] = t[1];
		m[11] = t[2];
	}

	/// <summary>
	/// The first 16 bytes of the box are viewed as a Vector3SIMD, without a copy.
	/// </summary>
	internal static unsafe Vector3SIMD* BoxAsVector3Simd(Box3Class* self)
	{
		return (Vector3SIMD*)self;
	}

	/// <summary>
	/// Copies floats 0 to 2 and 4 to 6 from rhs into self, leaving floats 3 and 7 untouched. It
	/// then copies the same six floats from self into result, so self and result both match rhs in
	/// those slots.
	/// </summary>
	internal static unsafe Box3Class* CopyBox3DInto(Box3Class* self, Box3Class* result, Box3Class* rhs)
	{
		float* v = (float*)self;
		float* r = (float*)rhs;
		float* o = (float*)result;
		v[0] = r[0];
		v[1] = r[1];
		v[2] = r[2];
		v[4] = r[4];
		v[5] = r[5];
		v[6] = r[6];
		o[0] = v[0];
		o[1] = v[1];
		o[2] = v[2];
		o[4] = v[4];
		o[5] = v[5];
		o[6] = v[6];
		return result;
	}
}
