/*
 * Low-level pointer helpers for native runtime structures. Some are thin wrappers around native
 * routines: exception-pointer copy and destroy, memmove, Win32 critical sections, interlocked
 * counters and SendMessageA. Others measure and compare C strings, or copy, set, combine and take
 * dot products of 2-, 3- and 4-component float and int vectors and 3x4 and 2x2 float matrices. The
 * vector and matrix routines treat each type as a packed array of float or int slots read by
 * index, so every caller must share that slot order. Setters and assignments that return a pointer
 * return the one they were given, so calls can be chained. Some arithmetic routines write to a
 * separate result and also overwrite their input, so it matters when the input is read again.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

partial class Module1
{
    /// <summary>
    /// Hands the exception pointer's storage to the native destroy routine as an untyped pointer.
    /// The object must not be used afterwards.
    /// </summary>
    internal static unsafe void DestroyExceptionPtr(std._Exception_ptr* self) {
        __ExceptionPtrDestroy((void*)self);
    }
    [SpecialName]
    internal static unsafe std._Exception_ptr* AssignExceptionPtr(std._Exception_ptr* self, std._Exception_ptr* _Rhs) {
        __ExceptionPtrCopy((void*)self, (void*)_Rhs);
        return self;
    }
    /// <summary>
    /// Placement form: it allocates nothing and returns _Where unchanged, ignoring size. The caller
    /// owns the memory and must construct the object in it.
    /// </summary>
    internal static unsafe void* PlacementNew(uint size, void* _Where) => _Where;
    /// <summary>
    /// Matching placement delete: it releases nothing, because placement new allocated nothing.
    /// </summary>
    internal static unsafe void delete(void* pointer, void* place) {
    }
    /// <summary>
    /// _N counts 16-bit chars, so _N &lt;&lt; 1 turns it into a byte count for memmove. For
    /// example, 5 chars become 10 bytes. memmove allows the source and destination to overlap. A
    /// count of 2^31 or more wraps when shifted.
    /// </summary>
    internal static unsafe char* wmemmove(char* _S1, char* _S2, uint _N) => (char*)memmove((void*)_S1, (void*)_S2, _N << 1);
    /// <summary>
    /// Counts chars up to, but not including, the first '\0'. The input must be null-terminated. An
    /// empty string gives 0.
    /// </summary>
    internal static unsafe uint WideStrLength(char* _First) {
        char* end = _First;
        while (*end != '\0') {
            end++;
        }
        // The pointer difference is in chars, not bytes, because both pointers are char*.
        return (uint)(end - _First);
    }
    /// <summary>
    /// Does the same as wmemmove: it converts the char count to bytes and tolerates overlap.
    /// </summary>
    internal static unsafe char* WideMemCopy(char* _First1, char* _First2, uint _Count) => (char*)memmove((void*)_First1, (void*)_First2, _Count << 1);
    /// <summary>
    /// Copies one char from _Right into _Left.
    /// </summary>
    internal static unsafe void WideCharAssign(char* _Left, char* _Right) {
        *_Left = *_Right;
    }
    /// <summary>
    /// Compares bytes as unsigned values and returns -1, 0 or 1 at the first position that differs.
    /// A count of 0 gives 0.
    /// </summary>
    internal static unsafe int CompareMemory(sbyte* _First1, sbyte* _First2, uint _Count) {
        // Casting to byte* makes 0x80 compare greater than 0x01. Read as sbyte, -128 would compare
        // less than 1.
        byte* left = (byte*)_First1;
        byte* right = (byte*)_First2;
        int result = 0;
        // Stops at the first difference, so bytes after it are never read. Equal buffers scan the
        // whole count and return 0.
        for (uint i = 0; i < _Count; i++) {
            if (left[i] < right[i]) {
                result = -1;
                break;
            }
            if (left[i] > right[i]) {
                result = 1;
                break;
            }
        }
        return result;
    }
    /// <summary>
    /// Counts bytes before the first zero byte. The string must be terminated, and an empty string
    /// gives 0.
    /// </summary>
    internal static unsafe uint StrLength(sbyte* _First) {
        sbyte* end = _First;
        while (*end != 0) {
            end++;
        }
        return (uint)(end - _First);
    }
    /// <summary>
    /// Byte count goes straight to memmove with no scaling, unlike the wide versions.
    /// </summary>
    internal static unsafe sbyte* MemCopy(sbyte* _First1, sbyte* _First2, uint _Count) => (sbyte*)memmove((void*)_First1, (void*)_First2, _Count);
    internal static unsafe void CharAssign(sbyte* _Left, sbyte* _Right) {
        *_Left = *_Right;
    }
    /// <summary>
    /// Computes in double and rounds once back to float. A negative input gives NaN.
    /// </summary>
    internal static float sqrtf(float _X) => (float)System.Math.Sqrt((double)_X);
    /// <summary>
    /// Empty: base iterators carry no container link here.
    /// </summary>
    internal static unsafe void InitIteratorBase(std._Iterator_base0* self, void* container) {
    }
    internal static unsafe void DestroyIteratorBase(std._Iterator_base12* self) {
    }
    /// <summary>
    /// Copies the first int of the parent container into the first int of the iterator. A null
    /// parent leaves the iterator untouched.
    /// </summary>
    internal static unsafe void AttachIteratorToContainer(std._Iterator_base12* self, std._Container_base12* _Parent) {
        if (_Parent != null) {
            *(int*)self = *(int*)_Parent;
        }
    }
    [SpecialName]
    internal static unsafe std.fp* AssignFilePos(std.fp* self, std.fp* other) => self;
    internal static unsafe void DestroyRuntimeError(std.runtime_error* self) {
        // The runtime_error is handed to nua as its exception base.
        nua((std.exception*)self);
    }
    [SpecialName]
    internal static unsafe std.locale* AssignLocale(std.locale* self, std.locale* _Right) {
        // Only the first int of the locale is copied. The same value is then passed to nsa after
        // self has been updated.
        int num = *(int*)_Right;
        *(int*)self = num;
        nsa(num);
        return self;
    }
    internal static unsafe void DestroySystemError(std.system_error* self) {
        // Handled the same way as DestroyRuntimeError, through the exception base.
        nua((std.exception*)self);
    }
    internal static unsafe void DestroyIosFailure(std.ios_base.failure* self) {
        // Handled the same way as DestroyRuntimeError, through the exception base.
        nua((std.exception*)self);
    }
    /// <summary>
    /// Forwards to SendMessageA unchanged and returns its result.
    /// </summary>
    internal static unsafe int SendMessage(HWND__* hWnd, uint Msg, uint wParam, int lParam) => SendMessageA(hWnd, Msg, wParam, lParam);
    [SpecialName]
    internal static unsafe PGPlatform.MSIPCChannelType* AssignChannelType(PGPlatform.MSIPCChannelType* self, PGPlatform.MSIPCChannelType* other) {
        // Delegates to CopyChannelType and returns self for chaining.
        CopyChannelType(self, other);
        return self;
    }
    /// <summary>
    /// Copies int slots 0 and 2 from other. Slot 1 of self keeps its old value.
    /// </summary>
    internal static unsafe PGPlatform.MSIPCChannelType* CopyChannelType(PGPlatform.MSIPCChannelType* self, PGPlatform.MSIPCChannelType* other) {
        ((int*)self)[0] = ((int*)other)[0];
        ((int*)self)[2] = ((int*)other)[2];
        return self;
    }
    /// <summary>
    /// Initializes the critical section with a spin count, so a contended enter spins before it
    /// blocks. It must run once before AcquireCriticalSection or ReleaseCriticalSection.
    /// </summary>
    internal static unsafe void InitCriticalSectionLock(_RTL_CRITICAL_SECTION* cs) {
        InitializeCriticalSectionAndSpinCount(cs, 4000u);
    }
    /// <summary>
    /// Blocks until this thread owns the section. The same thread may enter again, and each enter
    /// needs a matching release.
    /// </summary>
    internal static unsafe void AcquireCriticalSection(_RTL_CRITICAL_SECTION* cs) {
        EnterCriticalSection(cs);
    }
    internal static unsafe void ReleaseCriticalSection(_RTL_CRITICAL_SECTION* cs) {
        LeaveCriticalSection(cs);
    }
    /// <summary>
    /// Atomically adds 1 and returns the new value, so concurrent callers each see a distinct
    /// result.
    /// </summary>
    internal static unsafe int IncrementAtomic(int* val) => InterlockedIncrement(val);
    /// <summary>
    /// Atomically subtracts 1 and returns the new value. A return of 0 means this call took the
    /// count from 1 to 0.
    /// </summary>
    internal static unsafe int DecrementAtomic(int* val) => InterlockedDecrement(val);
    [SpecialName]
    internal static unsafe PGPlatform.eastl_allocator* AssignAllocator(PGPlatform.eastl_allocator* self, PGPlatform.eastl_allocator* other) => self;
    /// <summary>
    /// Constructs nothing and returns self.
    /// </summary>
    internal static unsafe PG.NoCopyNS.NoCopy* ConstructNoCopy(PG.NoCopyNS.NoCopy* self) => self;
    internal static unsafe void DestroyNoCopy(PG.NoCopyNS.NoCopy* self) {
    }

    /// <summary>
    /// Assigns evw to eou.
    /// </summary>
    internal static void ResetStaticState() => eou = evw;
    /// <summary>
    /// The lock object is read as a critical section starting at offset 0, and byte 24 is used as a
    /// flag. Init sets the flag to 1 and then initializes the section, so it must run before
    /// Acquire, Release or IsFastThreadLocked.
    /// </summary>
    internal static unsafe FastThreadLockFlagClass* InitFastThreadLock(FastThreadLockFlagClass* self) {
        *((byte*)self + 24) = 1;
        InitializeCriticalSectionAndSpinCount((_RTL_CRITICAL_SECTION*)self, 4000u);
        return self;
    }
    /// <summary>
    /// location is accepted but unused. Only the critical section is entered.
    /// </summary>
    internal static unsafe void AcquireFastThreadLock(FastThreadLockFlagClass* self, sbyte* location) {
        EnterCriticalSection((_RTL_CRITICAL_SECTION*)self);
    }
    /// <summary>
    /// Must be called by the thread that acquired the lock, once per acquire.
    /// </summary>
    internal static unsafe void ReleaseFastThreadLock(FastThreadLockFlagClass* self) {
        LeaveCriticalSection((_RTL_CRITICAL_SECTION*)self);
    }
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsFastThreadLocked(FastThreadLockFlagClass* self) => *((byte*)self + 24) != 0;

    /// <summary>
    /// Same computation as sqrtf: a double square root rounded to float.
    /// </summary>
    internal static float SqrtSingle(float val) => (float)System.Math.Sqrt((double)val);
    /// <summary>
    /// Returns whatever nsb returns for val.
    /// </summary>
    internal static float NormalizeFloat(float val) => nsb(val);

    [SpecialName]
    internal static unsafe Vector2i* AssignVector2i(Vector2i* self, Vector2i* that) {
        ((int*)self)[0] = ((int*)that)[0];
        ((int*)self)[1] = ((int*)that)[1];
        return self;
    }

    /// <summary>
    /// Same copy as AssignVector2i, without a return value.
    /// </summary>
    internal static unsafe void CopyVector2i(Vector2i* self, Vector2i* that) {
        ((int*)self)[0] = ((int*)that)[0];
        ((int*)self)[1] = ((int*)that)[1];
    }
    /// <summary>
    /// Writes 0 to both float slots and returns self.
    /// </summary>
    internal static unsafe Vector2* SetVector2Zero(Vector2* self) {
        ((float*)self)[0] = 0f;
        ((float*)self)[1] = 0f;
        return self;
    }
    /// <summary>
    /// Stores x in slot 0 and y in slot 1, then returns self.
    /// </summary>
    internal static unsafe Vector2* SetVector2(Vector2* self, float x, float y) {
        ((float*)self)[0] = x;
        ((float*)self)[1] = y;
        return self;
    }
    [SpecialName]
    internal static unsafe Vector2* AssignVector2(Vector2* self, Vector2* that) {
        ((float*)self)[0] = ((float*)that)[0];
        ((float*)self)[1] = ((float*)that)[1];
        return self;
    }
    /// <summary>
    /// Same copy as AssignVector2, with a different name.
    /// </summary>
    internal static unsafe Vector2* CopyVector2(Vector2* self, Vector2* that) {
        ((float*)self)[0] = ((float*)that)[0];
        ((float*)self)[1] = ((float*)that)[1];
        return self;
    }
    /// <summary>
    /// Writes nothing, so the three slots keep whatever was in memory.
    /// </summary>
    internal static unsafe Vector3* ConstructVector3(Vector3* self) => self;
    [SpecialName]
    internal static unsafe Vector3* AssignVector3(Vector3* self, Vector3* that) {
        ((float*)self)[0] = ((float*)that)[0];
        ((float*)self)[1] = ((float*)that)[1];
        ((float*)self)[2] = ((float*)that)[2];
        return self;
    }
    /// <summary>
    /// Stores the components in slot order 0, 1, 2 and returns self for chaining.
    /// </summary>
    internal static unsafe Vector3* SetVector3(Vector3* self, float _x, float _y, float _z) {
        ((float*)self)[0] = _x;
        ((float*)self)[1] = _y;
        ((float*)self)[2] = _z;
        return self;
    }
    /// <summary>
    /// Same three-slot copy as AssignVector3.
    /// </summary>
    internal static unsafe Vector3* CopyVector3(Vector3* self, Vector3* that) {
        ((float*)self)[0] = ((float*)that)[0];
        ((float*)self)[1] = ((float*)that)[1];
        ((float*)self)[2] = ((float*)that)[2];
        return self;
    }
    /// <summary>
    /// Same stores as SetVector3, without returning the pointer.
    /// </summary>
    internal static unsafe void SetVector3Values(Vector3* self, float _x, float _y, float _z) {
        ((float*)self)[0] = _x;
        ((float*)self)[1] = _y;
        ((float*)self)[2] = _z;
    }
    /// <summary>
    /// Writes 0 to all three float slots.
    /// </summary>
    internal static unsafe void SetVector3Zero(Vector3* self) {
        ((float*)self)[0] = 0f;
        ((float*)self)[1] = 0f;
        ((float*)self)[2] = 0f;
    }
    /// <summary>
    /// self is updated in place to self − rval, and that difference is then copied into result.
    /// Both self and result hold the difference afterwards. For example, self (5,5,5) and rval
    /// (1,2,3) leave (4,3,2) in both.
    /// </summary>
    internal static unsafe Vector3* SubtractVector3Into(Vector3* self, Vector3* result, Vector3* rval) {
        float* left = (float*)self;
        float* right = (float*)rval;
        float* output = (float*)result;
        left[0] = left[0] - right[0];
        left[1] = left[1] - right[1];
        left[2] = left[2] - right[2];
        // The copy reads the components already updated, so result matches self even if result is
        // self.
        output[0] = left[0];
        output[1] = left[1];
        output[2] = left[2];

        return result;
    }
    /// <summary>
    /// Scales self in place and copies the scaled values into result. Self (1,2,3) with scalar 2
    /// leaves (2,4,6) in both.
    /// </summary>
    internal static unsafe Vector3* ScaleVector3Into(Vector3* self, Vector3* result, float scalar) {
        float* values = (float*)self;
        float* output = (float*)result;
        values[0] = values[0] * scalar;
        values[1] = values[1] * scalar;
        values[2] = scalar * values[2];
        output[0] = values[0];
        output[1] = values[1];
        output[2] = values[2];

        return result;
    }
    /// <summary>
    /// Sums the products in double and rounds to float once. For (1,2,3)·(4,5,6) that gives 10 + 4
    /// + 18 = 32.
    /// </summary>
    internal static unsafe float DotVector3(Vector3* self, Vector3* other) {
        float* left = (float*)self;
        float* right = (float*)other;
        var result = (float)((double)left[1] * right[1] + (double)left[0] * right[0] + (double)left[2] * right[2]);
        return result;
    }
    /// <summary>
    /// Multiplies each of the three slots by scalar in place. Nothing is written to another vector.
    /// </summary>
    internal static unsafe void ScaleVector3(Vector3* val, float scalar) {
        ((float*)val)[0] *= scalar;
        ((float*)val)[1] *= scalar;
        ((float*)val)[2] = scalar * ((float*)val)[2];
    }
    /// <summary>
    /// Subtracts other from self slot by slot. If the two point to the same vector, every slot
    /// becomes 0.
    /// </summary>
    internal static unsafe void SubtractVector3(Vector3* self, Vector3* other) {
        ((float*)self)[0] -= ((float*)other)[0];
        ((float*)self)[1] -= ((float*)other)[1];
        ((float*)self)[2] -= ((float*)other)[2];
    }
    /// <summary>
    /// Clears slots 0 to 2. Slot 3 of the four-float SIMD layout keeps its old value.
    /// </summary>
    internal static unsafe Vector3SIMD* SetVector3SimdZero(Vector3SIMD* self) {
        ((float*)self)[0] = 0f;
        ((float*)self)[1] = 0f;
        ((float*)self)[2] = 0f;
        return self;
    }
    /// <summary>
    /// Copies x, y and z from a plain Vector3 and sets the fourth slot to 0.
    /// </summary>
    internal static unsafe Vector3SIMD* SetVector3SimdFromVector3(Vector3SIMD* self, Vector3* that) {
        ((float*)self)[0] = ((float*)that)[0];
        ((float*)self)[1] = ((float*)that)[1];
        ((float*)self)[2] = ((float*)that)[2];
        ((float*)self)[3] = 0f;
        return self;
    }
    /// <summary>
    /// Like SetVector3, but also clears the fourth slot.
    /// </summary>
    internal static unsafe Vector3SIMD* SetVector3Simd(Vector3SIMD* self, float _x, float _y, float _z) {
        ((float*)self)[0] = _x;
        ((float*)self)[1] = _y;
        ((float*)self)[2] = _z;
        ((float*)self)[3] = 0f;
        return self;
    }
    /// <summary>
    /// The tag only selects this overload and is never read. Slot 3 is not written.
    /// </summary>
    internal static unsafe Vector3SIMD* ZeroInitVector3Simd(Vector3SIMD* self, VectorZeroInitTag tag) {
        ((float*)self)[0] = 0f;
        ((float*)self)[1] = 0f;
        ((float*)self)[2] = 0f;
        return self;
    }
    /// <summary>
    /// Reinterprets the first three floats of the SIMD vector as a Vector3 without copying, so
    /// writes through the result change self.
    /// </summary>
    internal static unsafe Vector3* AsVector3(Vector3SIMD* self) => (Vector3*)self;
    /// <summary>
    /// Same reinterpretation as AsVector3: the result shares memory with self.
    /// </summary>
    internal static unsafe Vector3* AsVector3Alias(Vector3SIMD* self) => (Vector3*)self;
    /// <summary>
    /// Copies slots 0 to 2 into a separate Vector3 and returns result. Slot 3 is dropped.
    /// </summary>
    internal static unsafe Vector3* CopySimdToVector3(Vector3SIMD* self, Vector3* result) {
        ((float*)result)[0] = ((float*)self)[0];
        ((float*)result)[1] = ((float*)self)[1];
        ((float*)result)[2] = ((float*)self)[2];
        return result;
    }
    /// <summary>
    /// Writes self − rval into result without changing self, unlike SubtractVector3Into. Slot 3 of
    /// result is not written.
    /// </summary>
    internal static unsafe Vector3SIMD* SubtractVector3SimdInto(Vector3SIMD* self, Vector3SIMD* result, Vector3SIMD* rval) {
        ((float*)result)[0] = ((float*)self)[0] - ((float*)rval)[0];
        ((float*)result)[1] = ((float*)self)[1] - ((float*)rval)[1];
        ((float*)result)[2] = ((float*)self)[2] - ((float*)rval)[2];
        return result;
    }
    /// <summary>
    /// Writes self × scalar into result and leaves self unchanged. Self (1,2,3) with scalar 3 gives
    /// (3,6,9).
    /// </summary>
    internal static unsafe Vector3SIMD* MultiplyVector3SimdInto(Vector3SIMD* self, Vector3SIMD* result, float scalar) {
        ((float*)result)[0] = ((float*)self)[0] * scalar;
        ((float*)result)[1] = ((float*)self)[1] * scalar;
        ((float*)result)[2] = ((float*)self)[2] * scalar;
        return result;
    }
    /// <summary>
    /// Divides by multiplying with a reciprocal computed in double. With scalar 4 the reciprocal is
    /// 0.25, so (8,4,2) becomes (2,1,0.5).
    /// </summary>
    internal static unsafe Vector3SIMD* DivideVector3SimdInto(Vector3SIMD* self, Vector3SIMD* result, float scalar) {
        // A scalar of 0 gives an infinite reciprocal. Nonzero components then become ±infinity and
        // zero components become NaN.
        var inverse = (float)(1d / scalar);
        ((float*)result)[0] = ((float*)self)[0] * inverse;
        ((float*)result)[1] = ((float*)self)[1] * inverse;
        ((float*)result)[2] = ((float*)self)[2] * inverse;
        return result;
    }

    [SpecialName]
    internal static unsafe Vector3SIMD* AssignVector3Simd(Vector3SIMD* self, Vector3SIMD* that) {
        ((float*)self)[0] = ((float*)that)[0];
        ((float*)self)[1] = ((float*)that)[1];
        ((float*)self)[2] = ((float*)that)[2];
        return self;
    }
    /// <summary>
    /// Same three-slot copy as AssignVector3Simd.
    /// </summary>
    internal static unsafe Vector3SIMD* CopyVector3Simd(Vector3SIMD* self, Vector3SIMD* that) {
        ((float*)self)[0] = ((float*)that)[0];
        ((float*)self)[1] = ((float*)that)[1];
        ((float*)self)[2] = ((float*)that)[2];
        return self;
    }
    /// <summary>
    /// Multiplies slots 0 to 2 in place. Slot 3 is not scaled.
    /// </summary>
    internal static unsafe void ScaleVector3Simd(Vector3SIMD* val, float scalar) {
        ((float*)val)[0] *= scalar;
        ((float*)val)[1] *= scalar;
        ((float*)val)[2] = scalar * ((float*)val)[2];
    }
    /// <summary>
    /// Subtracts slots 0 to 2 in place and leaves slot 3 as it was.
    /// </summary>
    internal static unsafe void SubtractVector3Simd(Vector3SIMD* self, Vector3SIMD* other) {
        ((float*)self)[0] -= ((float*)other)[0];
        ((float*)self)[1] -= ((float*)other)[1];
        ((float*)self)[2] -= ((float*)other)[2];
    }
    /// <summary>
    /// Same as SetVector3SimdZero without the return value. Slot 3 is not cleared.
    /// </summary>
    internal static unsafe void ClearVector3Simd(Vector3SIMD* self) {
        ((float*)self)[0] = 0f;
        ((float*)self)[1] = 0f;
        ((float*)self)[2] = 0f;
    }
    /// <summary>
    /// Converts a plain Vector3 into result, setting slot 3 to 0 as SetVector3SimdFromVector3 does.
    /// </summary>
    internal static unsafe Vector3SIMD* CopyVector3ToSimd(Vector3* source, Vector3SIMD* result) {
        ((float*)result)[0] = ((float*)source)[0];
        ((float*)result)[1] = ((float*)source)[1];
        ((float*)result)[2] = ((float*)source)[2];
        ((float*)result)[3] = 0f;
        return result;
    }
    /// <summary>
    /// Writes nothing, so the four slots keep whatever was in memory.
    /// </summary>
    internal static unsafe Vector4Legacy* ConstructVector4Legacy(Vector4Legacy* self) => self;
    [SpecialName]
    internal static unsafe Vector4Legacy* AssignVector4Legacy(Vector4Legacy* self, Vector4Legacy* that) {
        ((float*)self)[0] = ((float*)that)[0];
        ((float*)self)[1] = ((float*)that)[1];
        ((float*)self)[2] = ((float*)that)[2];
        ((float*)self)[3] = ((float*)that)[3];
        return self;
    }
    /// <summary>
    /// Same four-slot copy as AssignVector4Legacy.
    /// </summary>
    internal static unsafe Vector4Legacy* CopyVector4Legacy(Vector4Legacy* self, Vector4Legacy* that) {
        ((float*)self)[0] = ((float*)that)[0];
        ((float*)self)[1] = ((float*)that)[1];
        ((float*)self)[2] = ((float*)that)[2];
        ((float*)self)[3] = ((float*)that)[3];
        return self;
    }
    /// <summary>
    /// Writes 0 to all four slots.
    /// </summary>
    internal static unsafe void ClearVector4Legacy(Vector4Legacy* self) {
        ((float*)self)[0] = 0f;
        ((float*)self)[1] = 0f;
        ((float*)self)[2] = 0f;
        ((float*)self)[3] = 0f;
    }
    /// <summary>
    /// Four-component dot product, summed in double and rounded once. (1,2,3,4)·(1,1,1,1) gives 10.
    /// </summary>
    internal static unsafe float DotVector4Legacy(Vector4Legacy* self, Vector4Legacy* other) {
        float* left = (float*)self;
        float* right = (float*)other;
        var result = (float)((double)left[1] * right[1] + (double)left[0] * right[0] + (double)left[2] * right[2] + (double)left[3] * right[3]);
        return result;
    }
    /// <summary>
    /// Componentwise product stored back into target. For example, (2,3,4,5) times (1,0,2,0.5)
    /// gives (2,0,8,2.5).
    /// </summary>
    internal static unsafe void MultiplyVector4LegacyInPlace(Vector4Legacy* target, Vector4Legacy* factor) {
        ((float*)target)[0] = ((float*)factor)[0] * ((float*)target)[0];
        ((float*)target)[1] = ((float*)factor)[1] * ((float*)target)[1];
        ((float*)target)[2] = ((float*)factor)[2] * ((float*)target)[2];
        ((float*)target)[3] = ((float*)factor)[3] * ((float*)target)[3];
    }
    /// <summary>
    /// Writes nothing, so the four slots keep whatever was in memory.
    /// </summary>
    internal static unsafe Vector4* ConstructVector4(Vector4* self) => self;
    /// <summary>
    /// Stores x, y, z and w in slots 0 to 3 and returns self.
    /// </summary>
    internal static unsafe Vector4* SetVector4(Vector4* self, float x, float y, float z, float w) {
        ((float*)self)[0] = x;
        ((float*)self)[1] = y;
        ((float*)self)[2] = z;
        ((float*)self)[3] = w;
        return self;
    }
    /// <summary>
    /// The tag only selects this overload and is never read. All four slots, including w, are set
    /// to 0.
    /// </summary>
    internal static unsafe Vector4* ZeroInitVector4(Vector4* self, VectorZeroInitTag tag) {
        ((float*)self)[0] = 0f;
        ((float*)self)[1] = 0f;
        ((float*)self)[2] = 0f;
        ((float*)self)[3] = 0f;
        return self;
    }
    /// <summary>
    /// Same stores as SetVector4, without returning the pointer.
    /// </summary>
    internal static unsafe void SetVector4Values(Vector4* self, float x, float y, float z, float w) {
        ((float*)self)[0] = x;
        ((float*)self)[1] = y;
        ((float*)self)[2] = z;
        ((float*)self)[3] = w;
    }
    /// <summary>
    /// Reinterprets the same memory as the legacy layout without copying, so both views see each
    /// other's writes.
    /// </summary>
    internal static unsafe Vector4Legacy* AsVector4Legacy(Vector4* self) => (Vector4Legacy*)self;
    /// <summary>
    /// Same reinterpretation as AsVector4Legacy.
    /// </summary>
    internal static unsafe Vector4Legacy* AsVector4LegacyAlias(Vector4* self) => (Vector4Legacy*)self;
    /// <summary>
    /// Returns the address of component i with no bounds check, so i must be 0 to 3 to stay inside
    /// the vector.
    /// </summary>
    internal static unsafe float* Vector4ComponentPtr(Vector4* self, int i) => (float*)self + i;
    /// <summary>
    /// Same address computation as Vector4ComponentPtr.
    /// </summary>
    internal static unsafe float* Vector4ComponentPtrAlias(Vector4* self, int i) => (float*)self + i;
    /// <summary>
    /// Each product has its operands in the opposite order to DotVector4Copy. Multiplication
    /// commutes, so the two return the same value.
    /// </summary>
    internal static unsafe float DotVector4(Vector4* self, Vector4* other) {
        float* left = (float*)self;
        float* right = (float*)other;
        var result = (float)((double)right[1] * left[1] + (double)right[0] * left[0] + (double)right[2] * left[2] + (double)right[3] * left[3]);
        return result;
    }
    [SpecialName]
    internal static unsafe Vector4* AssignVector4(Vector4* self, Vector4* that) {
        ((float*)self)[0] = ((float*)that)[0];
        ((float*)self)[1] = ((float*)that)[1];
        ((float*)self)[2] = ((float*)that)[2];
        ((float*)self)[3] = ((float*)that)[3];
        return self;
    }
    /// <summary>
    /// Same dot product as DotVector4, summed in double and rounded once.
    /// </summary>
    internal static unsafe float DotVector4Copy(Vector4* self, Vector4* other) {
        float* left = (float*)self;
        float* right = (float*)other;
        var result = (float)((double)left[1] * right[1] + (double)left[0] * right[0] + (double)left[2] * right[2] + (double)left[3] * right[3]);
        return result;
    }
    /// <summary>
    /// Componentwise product stored in target, as in the legacy version.
    /// </summary>
    internal static unsafe void MultiplyVector4InPlace(Vector4* target, Vector4* factor) {
        ((float*)target)[0] = ((float*)factor)[0] * ((float*)target)[0];
        ((float*)target)[1] = ((float*)factor)[1] * ((float*)target)[1];
        ((float*)target)[2] = ((float*)factor)[2] * ((float*)target)[2];
        ((float*)target)[3] = ((float*)factor)[3] * ((float*)target)[3];
    }
    /// <summary>
    /// Writes 0 to all four slots.
    /// </summary>
    internal static unsafe void ClearVector4(Vector4* self) {
        ((float*)self)[0] = 0f;
        ((float*)self)[1] = 0f;
        ((float*)self)[2] = 0f;
        ((float*)self)[3] = 0f;
    }
    [SpecialName]
    internal static unsafe Vector3i* AssignVector3i(Vector3i* self, Vector3i* that) {
        ((int*)self)[0] = ((int*)that)[0];
        ((int*)self)[1] = ((int*)that)[1];
        ((int*)self)[2] = ((int*)that)[2];
        return self;
    }
    /// <summary>
    /// Same copy as AssignVector3i, without a return value.
    /// </summary>
    internal static unsafe void CopyVector3i(Vector3i* self, Vector3i* that) {
        ((int*)self)[0] = ((int*)that)[0];
        ((int*)self)[1] = ((int*)that)[1];
        ((int*)self)[2] = ((int*)that)[2];
    }
    /// <summary>
    /// Writes nothing, so the four slots keep whatever was in memory.
    /// </summary>
    internal static unsafe Vector4i* ConstructVector4i(Vector4i* self) => self;
    [SpecialName]
    internal static unsafe Vector4i* AssignVector4i(Vector4i* self, Vector4i* that) {
        ((int*)self)[0] = ((int*)that)[0];
        ((int*)self)[1] = ((int*)that)[1];
        ((int*)self)[2] = ((int*)that)[2];
        ((int*)self)[3] = ((int*)that)[3];
        return self;
    }
    /// <summary>
    /// Same copy as AssignVector4i, without a return value.
    /// </summary>
    internal static unsafe void CopyVector4i(Vector4i* self, Vector4i* that) {
        ((int*)self)[0] = ((int*)that)[0];
        ((int*)self)[1] = ((int*)that)[1];
        ((int*)self)[2] = ((int*)that)[2];
        ((int*)self)[3] = ((int*)that)[3];
    }
    /// <summary>
    /// Same copy as CopyVector4i, but returns self.
    /// </summary>
    internal static unsafe Vector4i* CopyVector4iReturn(Vector4i* self, Vector4i* that) {
        ((int*)self)[0] = ((int*)that)[0];
        ((int*)self)[1] = ((int*)that)[1];
        ((int*)self)[2] = ((int*)that)[2];
        ((int*)self)[3] = ((int*)that)[3];
        return self;
    }
    /// <summary>
    /// Writes nothing, so all twelve slots keep whatever was in memory.
    /// </summary>
    internal static unsafe Mat3DClass* ConstructMat3D(Mat3DClass* self) => self;
    /// <summary>
    /// Reads x, y and z from the SIMD vector and forwards them to TransformMat3DByValues. Slot 3 is
    /// ignored.
    /// </summary>
    internal static unsafe void TransformMat3DByVector(Mat3DClass* self, Vector3SIMD* t) {
        float* values = (float*)t;
        TransformMat3DByValues(self, values[0], values[1], values[2]);
    }
    /// <summary>
    /// The matrix is read as three rows of four floats, with translation in the last column (slots
    /// 3, 7 and 11). Only those slots change.
    /// </summary>
    internal static unsafe void SetMat3DTranslationValues(Mat3DClass* self, float x, float y, float z) {
        float* m = (float*)self;
        m[3] = x;
        m[7] = y;
        m[11] = z;
    }
    /// <summary>
    /// Sets the 3x3 part to identity and the translation to zero. All twelve slots are written.
    /// </summary>
    internal static unsafe void SetMat3DIdentity(Mat3DClass* self) {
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
    /// Multiplies column j of the 3x3 part by the j-th factor. Translation slots 3, 7 and 11 are
    /// left alone, so the translation is not scaled.
    /// </summary>
    internal static unsafe void ScaleMat3D(Mat3DClass* self, float s1, float s2, float s3) {
        float* m = (float*)self;
        m[0] = m[0] * s1;
        m[1] = m[1] * s2;
        m[2] = m[2] * s3;
        m[4] = m[4] * s1;
        m[5] = m[5] * s2;
        m[6] = m[6] * s3;
        m[8] = m[8] * s1;
        m[9] = m[9] * s2;
        m[10] = m[10] * s3;
    }
    /// <summary>
    /// Adds the 3x3 part times (x,y,z) to the translation, which moves the origin in the matrix's
    /// own axes. For example, identity with translation (1,2,3) and input (4,5,6) gives translation
    /// (5,7,9).
    /// </summary>
    internal static unsafe void TransformMat3DByValues(Mat3DClass* self, float x, float y, float z) {
        float* m = (float*)self;
        // Each row is summed in double and rounded to float once before it is stored.
        m[3] = (float)((double)m[1] * y + (double)m[0] * x + (double)m[2] * z + m[3]);
        m[7] = (float)((double)m[5] * y + (double)m[4] * x + (double)m[6] * z + m[7]);
        m[11] = (float)((double)m[9] * y + (double)m[8] * x + (double)m[10] * z + m[11]);
    }
    /// <summary>
    /// Reads slots 3, 7 and 11 into x, y and z of set_trans. Its fourth slot is not written.
    /// </summary>
    internal static unsafe void GetMat3DTranslation(Mat3DClass* self, Vector3SIMD* set_trans) {
        float* m = (float*)self;
        ((float*)set_trans)[0] = m[3];
        ((float*)set_trans)[1] = m[7];
        ((float*)set_trans)[2] = m[11];
    }
    /// <summary>
    /// Writes x, y and z of trans into slots 3, 7 and 11. The 3x3 part is unchanged.
    /// </summary>
    internal static unsafe void SetMat3DTranslation(Mat3DClass* self, Vector3SIMD* trans) {
        float* m = (float*)self;
        m[3] = ((float*)trans)[0];
        m[7] = ((float*)trans)[1];
        m[11] = ((float*)trans)[2];
    }
    /// <summary>
    /// Uses the same four-float row stride as the 3x4 matrix. Only slots 0–2, 4–6 and 8–10 are
    /// zeroed, and slots 3, 7 and 11 are never touched.
    /// </summary>
    internal static unsafe Mat3Class* ConstructMat3(Mat3Class* self) {
        float* m = (float*)self;
        m[0] = 0f;
        m[1] = 0f;
        m[2] = 0f;
        m[4] = 0f;
        m[5] = 0f;
        m[6] = 0f;
        m[8] = 0f;
        m[9] = 0f;
        m[10] = 0f;
        return self;
    }
    [SpecialName]
    internal static unsafe Mat3Class* AssignMat3(Mat3Class* self, Mat3Class* that) {
        // Zeroes the nine used entries before copying the source into them, unless self and that
        // are the same matrix.
        if (self == that) return self;
        // The zeroed slots are exactly the ones CopyMat3 overwrites next.
        float* m = (float*)self;
        m[0] = 0f;
        m[1] = 0f;
        m[2] = 0f;
        m[4] = 0f;
        m[5] = 0f;
        m[6] = 0f;
        m[8] = 0f;
        m[9] = 0f;
        m[10] = 0f;
        CopyMat3(self, that);
        return self;
    }
    /// <summary>
    /// Copies without the aliasing check or the zeroing pass, then returns self.
    /// </summary>
    internal static unsafe Mat3Class* CopyMat3Return(Mat3Class* self, Mat3Class* that) {
        CopyMat3(self, that);
        return self;
    }
    /// <summary>
    /// Copies the nine used slots with stride four. Slots 3, 7 and 11 of self are left as they
    /// were.
    /// </summary>
    internal static unsafe void CopyMat3(Mat3Class* self, Mat3Class* that) {
        float* m = (float*)self;
        float* other = (float*)that;
        m[0] = other[0];
        m[1] = other[1];
        m[2] = other[2];
        m[4] = other[4];
        m[5] = other[5];
        m[6] = other[6];
        m[8] = other[8];
        m[9] = other[9];
        m[10] = other[10];
    }
    [SpecialName]
    internal static unsafe Mat2Class* AssignMat2(Mat2Class* self, Mat2Class* that) {
        // Zeroes all four entries first, unless self and that are the same matrix. The copy runs
        // only when self and that are different pointers.
        if (self == that) return self;
        // Mat2 is four packed floats with no skipped slots.
        float* m = (float*)self;
        float* other = (float*)that;
        m[0] = 0f;
        m[1] = 0f;
        m[2] = 0f;
        m[3] = 0f;
        if (self != that) {
            m[0] = other[0];
            m[1] = other[1];
            m[2] = other[2];
            m[3] = other[3];
        }
        return self;
    }
}
