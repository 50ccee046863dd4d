/*
 * Provides construct, copy, assign, zero and arithmetic helpers for small fixed-layout value types
 * such as vectors, matrices, boxes and vertices, plus lifetime helpers for strings, name-table
 * references, memory blobs, locks and a few library wrappers. Every helper reads and writes fields
 * at fixed byte offsets through raw pointers, so it depends on each struct's memory layout and not
 * on field names. Constructors and plain Assign methods return the destination pointer they wrote,
 * so calls can be chained. A memory blob is three 32-bit addresses: start, capacity end and used
 * end; Construct, CopyTo, Resize and Free keep those three consistent with one another.
 */
using System;
using System.Runtime.InteropServices;

internal partial class Module1
	{
		/// <summary>
		/// Performs no writes at all and returns a as it was given.
		/// </summary>
		internal unsafe static PGPlatform.eastl_allocator* EastlAllocator_Construct(PGPlatform.eastl_allocator* a, PGPlatform.eastl_allocator* x)
		{
			return a;
		}

		/// <summary>
		/// Widens to double for Math.Sqrt and rounds the result back to float once; a negative
		/// input gives NaN, as Math.Sqrt does.
		/// </summary>
		internal unsafe static float Sqrt(float val)
		{
			return (float)Math.Sqrt((double)val);
		}

		/// <summary>
		/// Forwards the value unchanged to Module1.cva and returns whatever that produces.
		/// </summary>
		internal unsafe static float ComputeFloat(float val)
		{
			return Module1.cva(val);
		}

		/// <summary>
		/// Copies the two ints at offsets 0 and 4 from that into a; Vector2i_Set below writes the
		/// same fields but returns nothing.
		/// </summary>
		internal unsafe static Vector2i* Vector2i_Construct(Vector2i* a, Vector2i* that)
		{
			*(int*)a = *(int*)that;
			*(int*)((IntPtr)a + 4) = *(int*)((IntPtr)that + 4);
			return a;
		}

		internal unsafe static void Vector2i_Set(Vector2i* a, Vector2i* that)
		{
			*(int*)a = *(int*)that;
			*(int*)((IntPtr)a + 4) = *(int*)((IntPtr)that + 4);
		}

		/// <summary>
		/// Zeroes both components, unlike the Vector3 and Vector4 no-argument constructors, which
		/// leave memory untouched.
		/// </summary>
		internal unsafe static Vector2* Vector2_Construct(Vector2* a)
		{
			*(float*)a = 0f;
			*(float*)((IntPtr)a + 4) = 0f;
			return a;
		}

		internal unsafe static Vector2* Vector2_Construct(Vector2* a, float x, float y)
		{
			*(float*)a = x;
			*(float*)((IntPtr)a + 4) = y;
			return a;
		}

		internal unsafe static Vector2* Vector2_Construct(Vector2* a, Vector2* that)
		{
			*(float*)a = *(float*)that;
			*(float*)((IntPtr)a + 4) = *(float*)((IntPtr)that + 4);
			return a;
		}

		internal unsafe static Vector2* Vector2_Assign(Vector2* a, Vector2* that)
		{
			*(float*)a = *(float*)that;
			*(float*)((IntPtr)a + 4) = *(float*)((IntPtr)that + 4);
			return a;
		}

		/// <summary>
		/// Writes nothing, so the three components keep whatever bytes were already in a; callers
		/// needing zeros must use Vector3_Zero afterwards.
		/// </summary>
		internal unsafe static Vector3* Vector3_Construct(Vector3* a)
		{
			return a;
		}

		internal unsafe static Vector3* Vector3_Construct(Vector3* a, Vector3* that)
		{
			*(float*)a = *(float*)that;
			*(float*)((IntPtr)a + 4) = *(float*)((IntPtr)that + 4);
			*(float*)((IntPtr)a + 8) = *(float*)((IntPtr)that + 8);
			return a;
		}

		internal unsafe static Vector3* Vector3_Construct(Vector3* a, float _x, float _y, float _z)
		{
			*(float*)a = _x;
			*(float*)((IntPtr)a + 4) = _y;
			*(float*)((IntPtr)a + 8) = _z;
			return a;
		}

		internal unsafe static Vector3* Vector3_Assign(Vector3* a, Vector3* that)
		{
			*(float*)a = *(float*)that;
			*(float*)((IntPtr)a + 4) = *(float*)((IntPtr)that + 4);
			*(float*)((IntPtr)a + 8) = *(float*)((IntPtr)that + 8);
			return a;
		}

		internal unsafe static void Vector3_Set(Vector3* a, float _x, float _y, float _z)
		{
			*(float*)a = _x;
			*(float*)((IntPtr)a + 4) = _y;
			*(float*)((IntPtr)a + 8) = _z;
		}

		internal unsafe static void Vector3_Zero(Vector3* a)
		{
			*(float*)a = 0f;
			*(float*)((IntPtr)a + 4) = 0f;
			*(float*)((IntPtr)a + 8) = 0f;
		}

		/// <summary>
		/// Subtracts rval from a in place, then copies the updated a into b and returns b, so both
		/// a and b end up holding the difference; the middle argument is the output and rval is the
		/// operand. Each component is subtracted in double and rounded once to float.
		/// </summary>
		internal unsafe static Vector3* Vector3_SubtractAssign(Vector3* a, Vector3* b, Vector3* rval)
		{
			*(float*)a = (float)((double)(*(float*)a) - (double)(*(float*)rval));
			*(float*)((IntPtr)a + 4) = (float)((double)(*(float*)((IntPtr)a + 4)) - (double)(*(float*)((IntPtr)rval + 4)));
			float num = (float)((double)(*(float*)((IntPtr)a + 8)) - (double)(*(float*)((IntPtr)rval + 8)));
			*(float*)((IntPtr)a + 8) = num;
			*(float*)b = *(float*)a;
			*(float*)((IntPtr)b + 4) = *(float*)((IntPtr)a + 4);
			*(float*)((IntPtr)b + 8) = num;
			return b;
		}

		/// <summary>
		/// Scales a in place and mirrors the three new components into b, returning b. Example: a =
		/// (1, 2, 3) and scalar 2 leave both a and b holding (2, 4, 6).
		/// </summary>
		internal unsafe static Vector3* Vector3_MultiplyAssign(Vector3* a, Vector3* b, float scalar)
		{
			float num = (float)((double)(*(float*)a) * (double)scalar);
			*(float*)a = num;
			float num3 = (float)((double)(*(float*)((IntPtr)a + 4)) * (double)scalar);
			*(float*)((IntPtr)a + 4) = num3;
			float num5 = (float)((double)scalar * (double)(*(float*)((IntPtr)a + 8)));
			*(float*)((IntPtr)a + 8) = num5;
			*(float*)b = num;
			*(float*)((IntPtr)b + 4) = num3;
			*(float*)((IntPtr)b + 8) = num5;
			return b;
		}

		/// <summary>
		/// Sums the products in the order y, x, z, all in double, and rounds to float once at the
		/// end. Example: (1, 2, 3) and (4, 5, 6) give 10 + 4 + 18 = 32.
		/// </summary>
		internal unsafe static float Vector3_Dot(Vector3* a, Vector3* b)
		{
			float num = (float)((double)(*(float*)((IntPtr)a + 4)) * (double)(*(float*)((IntPtr)b + 4)) + (double)(*(float*)a) * (double)(*(float*)b) + (double)(*(float*)((IntPtr)a + 8)) * (double)(*(float*)((IntPtr)b + 8)));
			return num;
		}

		/// <summary>
		/// Changes val itself and returns nothing, in contrast to Vector3_MultiplyAssign, which
		/// also fills a separate output.
		/// </summary>
		internal unsafe static void Vector3_ScaleInPlace(Vector3* val, float scalar)
		{
			*(float*)val = (float)((double)(*(float*)val) * (double)scalar);
			*(float*)((IntPtr)val + 4) = (float)((double)(*(float*)((IntPtr)val + 4)) * (double)scalar);
			*(float*)((IntPtr)val + 8) = (float)((double)scalar * (double)(*(float*)((IntPtr)val + 8)));
		}

		/// <summary>
		/// Only a changes; b is read but never written.
		/// </summary>
		internal unsafe static void Vector3_SubtractInPlace(Vector3* a, Vector3* b)
		{
			*(float*)a = (float)((double)(*(float*)a) - (double)(*(float*)b));
			*(float*)((IntPtr)a + 4) = (float)((double)(*(float*)((IntPtr)a + 4)) - (double)(*(float*)((IntPtr)b + 4)));
			*(float*)((IntPtr)a + 8) = (float)((double)(*(float*)((IntPtr)a + 8)) - (double)(*(float*)((IntPtr)b + 8)));
		}

		/// <summary>
		/// Zeroes x, y and z but not the float at offset 12; the two constructors below that take
		/// components also set offset 12 to zero.
		/// </summary>
		internal unsafe static Vector3SIMD* Vector3SIMD_Construct(Vector3SIMD* a)
		{
			*(float*)a = 0f;
			*(float*)((IntPtr)a + 4) = 0f;
			*(float*)((IntPtr)a + 8) = 0f;
			return a;
		}

		/// <summary>
		/// Copies the three components and sets the fourth float at offset 12 to zero so the padded
		/// slot holds a known value.
		/// </summary>
		internal unsafe static Vector3SIMD* Vector3SIMD_Construct(Vector3SIMD* a, Vector3* that)
		{
			*(float*)a = *(float*)that;
			*(float*)((IntPtr)a + 4) = *(float*)((IntPtr)that + 4);
			*(float*)((IntPtr)a + 8) = *(float*)((IntPtr)that + 8);
			*(float*)((IntPtr)a + 12) = 0f;
			return a;
		}

		internal unsafe static Vector3SIMD* Vector3SIMD_Construct(Vector3SIMD* a, float _x, float _y, float _z)
		{
			*(float*)a = _x;
			*(float*)((IntPtr)a + 4) = _y;
			*(float*)((IntPtr)a + 8) = _z;
			*(float*)((IntPtr)a + 12) = 0f;
			return a;
		}

		/// <summary>
		/// Zeroes offsets 0, 4 and 8 only; the tag value b is not read and only selects this
		/// overload.
		/// </summary>
		internal unsafe static Vector3SIMD* Vector3SIMD_Construct(Vector3SIMD* a, VectorZeroInitTag b)
		{
			*(float*)a = 0f;
			*(float*)((IntPtr)a + 4) = 0f;
			*(float*)((IntPtr)a + 8) = 0f;
			return a;
		}

		/// <summary>
		/// Returns the same address reinterpreted, not a copy, so writes through the result change
		/// a directly; this works because x, y and z sit at the same offsets in both layouts.
		/// </summary>
		internal unsafe static Vector3* Vector3SIMD_AsVector3(Vector3SIMD* a)
		{
			return (Vector3*)a;
		}

		internal unsafe static Vector3* Vector3SIMD_AsConstVector3(Vector3SIMD* a)
		{
			return (Vector3*)a;
		}

		/// <summary>
		/// Copies into a separate Vector3 at b, leaving the fourth float behind, and returns b.
		/// </summary>
		internal unsafe static Vector3* Vector3SIMD_ToVector3(Vector3SIMD* a, Vector3* b)
		{
			*(float*)b = *(float*)a;
			*(float*)((IntPtr)b + 4) = *(float*)((IntPtr)a + 4);
			*(float*)((IntPtr)b + 8) = *(float*)((IntPtr)a + 8);
			return b;
		}

		/// <summary>
		/// Writes a minus rval into b and returns b; a and rval stay unchanged, and the float at
		/// offset 12 of b is not written.
		/// </summary>
		internal unsafe static Vector3SIMD* Vector3SIMD_Subtract(Vector3SIMD* a, Vector3SIMD* b, Vector3SIMD* rval)
		{
			*(float*)b = (float)((double)(*(float*)a) - (double)(*(float*)rval));
			*(float*)((IntPtr)b + 4) = (float)((double)(*(float*)((IntPtr)a + 4)) - (double)(*(float*)((IntPtr)rval + 4)));
			*(float*)((IntPtr)b + 8) = (float)((double)(*(float*)((IntPtr)a + 8)) - (double)(*(float*)((IntPtr)rval + 8)));
			return b;
		}

		/// <summary>
		/// Writes a times scalar into b and returns b; offset 12 of b is not touched.
		/// </summary>
		internal unsafe static Vector3SIMD* Vector3SIMD_Multiply(Vector3SIMD* a, Vector3SIMD* b, float scalar)
		{
			*(float*)b = (float)((double)(*(float*)a) * (double)scalar);
			*(float*)((IntPtr)b + 4) = (float)((double)(*(float*)((IntPtr)a + 4)) * (double)scalar);
			*(float*)((IntPtr)b + 8) = (float)((double)(*(float*)((IntPtr)a + 8)) * (double)scalar);
			return b;
		}

		/// <summary>
		/// Takes the reciprocal of scalar in double, rounds it to float, and multiplies each
		/// component by that rounded value rather than dividing three times. Example: (2, 4, 6)
		/// divided by 2 uses 0.5 and yields (1, 2, 3). A scalar of zero gives an infinite
		/// reciprocal, so nonzero components become infinite and zero components become NaN.
		/// </summary>
		internal unsafe static Vector3SIMD* Vector3SIMD_Divide(Vector3SIMD* a, Vector3SIMD* b, float scalar)
		{
			float num = (float)(1.0 / (double)scalar);
			*(float*)b = (float)((double)(*(float*)a) * (double)num);
			*(float*)((IntPtr)b + 4) = (float)((double)(*(float*)((IntPtr)a + 4)) * (double)num);
			*(float*)((IntPtr)b + 8) = (float)((double)(*(float*)((IntPtr)a + 8)) * (double)num);
			return b;
		}

		/// <summary>
		/// Unlike the Vector3 overload above, this copy constructor leaves the fourth float of a as
		/// it was.
		/// </summary>
		internal unsafe static Vector3SIMD* Vector3SIMD_Construct(Vector3SIMD* a, Vector3SIMD* that)
		{
			*(float*)a = *(float*)that;
			*(float*)((IntPtr)a + 4) = *(float*)((IntPtr)that + 4);
			*(float*)((IntPtr)a + 8) = *(float*)((IntPtr)that + 8);
			return a;
		}

		internal unsafe static Vector3SIMD* Vector3SIMD_Assign(Vector3SIMD* a, Vector3SIMD* that)
		{
			*(float*)a = *(float*)that;
			*(float*)((IntPtr)a + 4) = *(float*)((IntPtr)that + 4);
			*(float*)((IntPtr)a + 8) = *(float*)((IntPtr)that + 8);
			return a;
		}

		internal unsafe static void Vector3SIMD_ScaleInPlace(Vector3SIMD* val, float scalar)
		{
			*(float*)val = (float)((double)(*(float*)val) * (double)scalar);
			*(float*)((IntPtr)val + 4) = (float)((double)(*(float*)((IntPtr)val + 4)) * (double)scalar);
			*(float*)((IntPtr)val + 8) = (float)((double)scalar * (double)(*(float*)((IntPtr)val + 8)));
		}

		internal unsafe static void Vector3SIMD_SubtractInPlace(Vector3SIMD* a, Vector3SIMD* b)
		{
			*(float*)a = (float)((double)(*(float*)a) - (double)(*(float*)b));
			*(float*)((IntPtr)a + 4) = (float)((double)(*(float*)((IntPtr)a + 4)) - (double)(*(float*)((IntPtr)b + 4)));
			*(float*)((IntPtr)a + 8) = (float)((double)(*(float*)((IntPtr)a + 8)) - (double)(*(float*)((IntPtr)b + 8)));
		}

		internal unsafe static void Vector3SIMD_Zero(Vector3SIMD* a)
		{
			*(float*)a = 0f;
			*(float*)((IntPtr)a + 4) = 0f;
			*(float*)((IntPtr)a + 8) = 0f;
		}

		/// <summary>
		/// Copies three components from a Vector3 into b and sets b's fourth float to zero,
		/// returning b.
		/// </summary>
		internal unsafe static Vector3SIMD* Vector3_ToVector3SIMD(Vector3* a, Vector3SIMD* b)
		{
			*(float*)b = *(float*)a;
			*(float*)((IntPtr)b + 4) = *(float*)((IntPtr)a + 4);
			*(float*)((IntPtr)b + 8) = *(float*)((IntPtr)a + 8);
			*(float*)((IntPtr)b + 12) = 0f;
			return b;
		}

		/// <summary>
		/// Writes nothing; the four components keep their previous bytes.
		/// </summary>
		internal unsafe static Vector4Legacy* Vector4Legacy_Construct(Vector4Legacy* a)
		{
			return a;
		}

		internal unsafe static Vector4Legacy* Vector4Legacy_Construct(Vector4Legacy* a, Vector4Legacy* that)
		{
			*(float*)a = *(float*)that;
			*(float*)((IntPtr)a + 4) = *(float*)((IntPtr)that + 4);
			*(float*)((IntPtr)a + 8) = *(float*)((IntPtr)that + 8);
			*(float*)((IntPtr)a + 12) = *(float*)((IntPtr)that + 12);
			return a;
		}

		internal unsafe static Vector4Legacy* Vector4Legacy_Assign(Vector4Legacy* a, Vector4Legacy* that)
		{
			*(float*)a = *(float*)that;
			*(float*)((IntPtr)a + 4) = *(float*)((IntPtr)that + 4);
			*(float*)((IntPtr)a + 8) = *(float*)((IntPtr)that + 8);
			*(float*)((IntPtr)a + 12) = *(float*)((IntPtr)that + 12);
			return a;
		}

		internal unsafe static void Vector4Legacy_Zero(Vector4Legacy* a)
		{
			*(float*)a = 0f;
			*(float*)((IntPtr)a + 4) = 0f;
			*(float*)((IntPtr)a + 8) = 0f;
			*(float*)((IntPtr)a + 12) = 0f;
		}

		internal unsafe static Vector4* Vector4_Construct(Vector4* a)
		{
			return a;
		}

		internal unsafe static Vector4* Vector4_Construct(Vector4* a, float x, float y, float z, float w)
		{
			*(float*)a = x;
			*(float*)((IntPtr)a + 4) = y;
			*(float*)((IntPtr)a + 8) = z;
			*(float*)((IntPtr)a + 12) = w;
			return a;
		}

		/// <summary>
		/// Zeroes all four components; the tag argument only picks this overload and is not read.
		/// </summary>
		internal unsafe static Vector4* Vector4_Construct(Vector4* a, VectorZeroInitTag b)
		{
			*(float*)a = 0f;
			*(float*)((IntPtr)a + 4) = 0f;
			*(float*)((IntPtr)a + 8) = 0f;
			*(float*)((IntPtr)a + 12) = 0f;
			return a;
		}

		/// <summary>
		/// Reinterprets the same address as the legacy type with no copy; both types are read as
		/// four consecutive floats here.
		/// </summary>
		internal unsafe static Vector4Legacy* Vector4_AsVector4Legacy(Vector4* a)
		{
			return (Vector4Legacy*)a;
		}

		internal unsafe static Vector4* Vector4_Construct(Vector4* a, Vector4* that)
		{
			*(float*)a = *(float*)that;
			*(float*)((IntPtr)a + 4) = *(float*)((IntPtr)that + 4);
			*(float*)((IntPtr)a + 8) = *(float*)((IntPtr)that + 8);
			*(float*)((IntPtr)a + 12) = *(float*)((IntPtr)that + 12);
			return a;
		}

		internal unsafe static void Vector4_Zero(Vector4* a)
		{
			*(float*)a = 0f;
			*(float*)((IntPtr)a + 4) = 0f;
			*(float*)((IntPtr)a + 8) = 0f;
			*(float*)((IntPtr)a + 12) = 0f;
		}

		internal static void AssignStaticValue()
		{
			// Copies the static Module1.aye into the static Module1.are.
			Module1.are = Module1.aye;
		}

		/// <summary>
		/// Treats the start of the lock object as a Windows critical section and enters it; every
		/// call must be matched by FastThreadLock_Unlock on the same thread.
		/// </summary>
		internal unsafe static void FastThreadLock_Lock(FastThreadLockFlagClass* a, sbyte* location)
		{
			Module1.EnterCriticalSection((_RTL_CRITICAL_SECTION*)a);
		}

		internal unsafe static void FastThreadLock_Unlock(FastThreadLockFlagClass* a)
		{
			Module1.LeaveCriticalSection((_RTL_CRITICAL_SECTION*)a);
		}

		/// <summary>
		/// Reads a single byte at offset 24, outside the critical-section fields the lock and
		/// unlock calls use, and reports whether it is nonzero.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		internal unsafe static bool FastThreadLock_IsFlagSet(FastThreadLockFlagClass* a)
		{
			return *(byte*)((IntPtr)a + 24) != 0;
		}

		internal unsafe static void SingletonManager_Destruct(SingletonManager* a)
		{
		}

		/// <summary>
		/// Calls Module1.cvg with Module1.bfm and the entry only while the byte at offset 27 is
		/// zero; entries with that byte set are left alone.
		/// </summary>
		internal unsafe static void NameTableEntry_Release(NameTable_V2.NameTableManager.NameTableEntry* a)
		{
			if (*(byte*)((IntPtr)a + 27) == 0)
			{
				Module1.cvg(Module1.bfm, a);
			}
		}

		/// <summary>
		/// The bit-0 test of b decides whether the object's own memory is released after its
		/// contents are reset; with b = 0 only the buffer is released and the object stays usable
		/// as an empty string.
		/// </summary>
		internal unsafe static void* WideString_Destroy(std.gt* a, uint b)
		{
			// A capacity of 8 or more at offset 20 means the first field holds a separate buffer
			// address to free; after the reset the capacity reads 7, the length at offset 16 reads
			// 0, and a wide zero character sits at offset 0.
			if (8u <= (uint)(*(int*)((IntPtr)a + 20)))
			{
				Module1._PG_free(*(int*)a);
			}
			*(int*)((IntPtr)a + 20) = 7;
			*(int*)((IntPtr)a + 16) = 0;
			*(short*)a = 0;
			if ((b & 1u) != 0u)
			{
				Module1.delete((void*)a);
			}
			return (void*)a;
		}

		internal unsafe static void* String_Destroy(std.gs* a, uint b)
		{
			// Same pattern as WideString_Destroy but for single-byte characters: the threshold is
			// 16, the reset capacity is 15, and the terminator written at offset 0 is one byte.
			if (16u <= (uint)(*(int*)((IntPtr)a + 20)))
			{
				Module1._PG_free(*(int*)a);
			}
			*(int*)((IntPtr)a + 20) = 15;
			*(int*)((IntPtr)a + 16) = 0;
			*(sbyte*)a = 0;
			if ((b & 1u) != 0u)
			{
				Module1.delete((void*)a);
			}
			return (void*)a;
		}

		/// <summary>
		/// Sets the stored entry address to zero so that NameTableRef_Destruct skips the release
		/// for a reference that never got an entry.
		/// </summary>
		internal unsafe static NameTable_V2.NameTableRef* NameTableRef_Construct(NameTable_V2.NameTableRef* a)
		{
			*(int*)a = 0;
			return a;
		}

		/// <summary>
		/// A zero address means there is no entry, so nothing happens; otherwise the entry gets the
		/// same offset-27 check and Module1.cvg call as NameTableEntry_Release.
		/// </summary>
		internal unsafe static void NameTableRef_Destruct(NameTable_V2.NameTableRef* a)
		{
			uint num = *(uint*)a;
			if (num != 0u)
			{
				NameTable_V2.NameTableManager.NameTableEntry* ptr = (NameTable_V2.NameTableManager.NameTableEntry*)num;
				if (*(byte*)((IntPtr)ptr + 27) == 0)
				{
					Module1.cvg(Module1.bfm, ptr);
				}
			}
		}

		internal unsafe static void RegisterExitHandler()
		{
			// Hands the address of Module1.bjk to Module1._atexit_m.
			Module1._atexit_m(&Module1.bjk);
		}

		internal unsafe static alFlags* alFlags_Construct(alFlags* a, alFlags* that)
		{
			*(int*)a = *(int*)that;
			return a;
		}

		internal unsafe static Mat3DClass* Mat3D_Construct(Mat3DClass* a)
		{
			return a;
		}

		/// <summary>
		/// Copies two groups of three floats, at offsets 0 and 16, leaving the floats at 12 and 28
		/// in a unchanged; the one-argument overload below zeroes all eight.
		/// </summary>
		internal unsafe static Box3Class* Box3_Construct(Box3Class* a, Box3Class* b)
		{
			*(float*)a = *(float*)b;
			*(float*)((IntPtr)a + 4) = *(float*)((IntPtr)b + 4);
			*(float*)((IntPtr)a + 8) = *(float*)((IntPtr)b + 8);
			*(float*)((IntPtr)a + 16) = *(float*)((IntPtr)b + 16);
			*(float*)((IntPtr)a + 16 + 4) = *(float*)((IntPtr)b + 16 + 4);
			*(float*)((IntPtr)a + 16 + 8) = *(float*)((IntPtr)b + 16 + 8);
			return a;
		}

		internal unsafe static Box3Class* Box3_Construct(Box3Class* a)
		{
			*(float*)a = 0f;
			*(float*)((IntPtr)a + 4) = 0f;
			*(float*)((IntPtr)a + 8) = 0f;
			*(float*)((IntPtr)a + 12) = 0f;
			*(float*)((IntPtr)a + 16) = 0f;
			*(float*)((IntPtr)a + 16 + 4) = 0f;
			*(float*)((IntPtr)a + 16 + 8) = 0f;
			*(float*)((IntPtr)a + 16 + 12) = 0f;
			return a;
		}

		/// <summary>
		/// Reports empty when the link stored at offset 8 holds the address of the list's own field
		/// at offset 4, meaning the list points back to itself and holds no other node.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		internal unsafe static bool GenericMultiLinkedList_IsEmpty(GenericMultiLinkedList* a)
		{
			return (IntPtr)(*(int*)((IntPtr)a + 8)) == (IntPtr)a + 4;
		}

		/// <summary>
		/// Each iterator kind is copied as two ints, offsets 0 and 4; the four constructors below
		/// differ only in their pointer types.
		/// </summary>
		internal unsafe static GenericMultiLinkedListIterator* ListIterator_Construct(GenericMultiLinkedListIterator* a, GenericMultiLinkedListIterator* that)
		{
			*(int*)a = *(int*)that;
			*(int*)((IntPtr)a + 4) = *(int*)((IntPtr)that + 4);
			return a;
		}

		internal unsafe static GenericMultiLinkedListConstIterator* ListConstIterator_Construct(GenericMultiLinkedListConstIterator* a, GenericMultiLinkedListConstIterator* that)
		{
			*(int*)a = *(int*)that;
			*(int*)((IntPtr)a + 4) = *(int*)((IntPtr)that + 4);
			return a;
		}

		internal unsafe static GenericMultiLinkedListReverseIterator* ListReverseIterator_Construct(GenericMultiLinkedListReverseIterator* a, GenericMultiLinkedListReverseIterator* that)
		{
			*(int*)a = *(int*)that;
			*(int*)((IntPtr)a + 4) = *(int*)((IntPtr)that + 4);
			return a;
		}

		internal unsafe static GenericMultiLinkedListReverseConstIterator* ListReverseConstIterator_Construct(GenericMultiLinkedListReverseConstIterator* a, GenericMultiLinkedListReverseConstIterator* that)
		{
			*(int*)a = *(int*)that;
			*(int*)((IntPtr)a + 4) = *(int*)((IntPtr)that + 4);
			return a;
		}

		/// <summary>
		/// Always returns null, whatever the object holds.
		/// </summary>
		internal unsafe static sbyte* CullObject_GetText(CullObjectClass* a)
		{
			return null;
		}

		/// <summary>
		/// True exactly when the int at offset 4 is nonzero.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		internal unsafe static bool CullObject_IsSet(CullObjectClass* a)
		{
			int num;
			if (*(int*)((IntPtr)a + 4) == 0)
			{
				num = 0;
			}
			else
			{
				num = 1;
			}
			return num != 0;
		}

		/// <summary>
		/// Always returns false without reading the object.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		internal unsafe static bool CullObject_IsFlagged(CullObjectClass* a)
		{
			return false;
		}

		/// <summary>
		/// Writes nothing; the four ints keep their previous values.
		/// </summary>
		internal unsafe static Vector4i* Vector4i_Construct(Vector4i* a)
		{
			return a;
		}

		internal unsafe static Vector4i* Vector4i_Construct(Vector4i* a, Vector4i* that)
		{
			*(int*)a = *(int*)that;
			*(int*)((IntPtr)a + 4) = *(int*)((IntPtr)that + 4);
			*(int*)((IntPtr)a + 8) = *(int*)((IntPtr)that + 8);
			*(int*)((IntPtr)a + 12) = *(int*)((IntPtr)that + 12);
			return a;
		}

		internal unsafe static void Vector4i_Set(Vector4i* a, Vector4i* that)
		{
			*(int*)a = *(int*)that;
			*(int*)((IntPtr)a + 4) = *(int*)((IntPtr)that + 4);
			*(int*)((IntPtr)a + 8) = *(int*)((IntPtr)that + 8);
			*(int*)((IntPtr)a + 12) = *(int*)((IntPtr)that + 12);
		}

		internal unsafe static Vector4i* Vector4i_Assign(Vector4i* a, Vector4i* that)
		{
			*(int*)a = *(int*)that;
			*(int*)((IntPtr)a + 4) = *(int*)((IntPtr)that + 4);
			*(int*)((IntPtr)a + 8) = *(int*)((IntPtr)that + 8);
			*(int*)((IntPtr)a + 12) = *(int*)((IntPtr)that + 12);
			return a;
		}

		/// <summary>
		/// Copies the color as one 4-byte int.
		/// </summary>
		internal unsafe static alColor* alColor_Construct(alColor* a, alColor* that)
		{
			*(int*)a = *(int*)that;
			return a;
		}

		internal unsafe static Vector3i* Vector3i_Construct(Vector3i* a, Vector3i* that)
		{
			*(int*)a = *(int*)that;
			*(int*)((IntPtr)a + 4) = *(int*)((IntPtr)that + 4);
			*(int*)((IntPtr)a + 8) = *(int*)((IntPtr)that + 8);
			return a;
		}

		internal unsafe static void Vector3i_Set(Vector3i* a, Vector3i* that)
		{
			*(int*)a = *(int*)that;
			*(int*)((IntPtr)a + 4) = *(int*)((IntPtr)that + 4);
			*(int*)((IntPtr)a + 8) = *(int*)((IntPtr)that + 8);
		}

		/// <summary>
		/// Each row is three floats padded to 16 bytes, at offsets 0, 16 and 32; only the nine
		/// element slots are zeroed, and the padding floats at 12, 28 and 44 are left as they were.
		/// </summary>
		internal unsafe static Mat3Class* Mat3_Construct(Mat3Class* a)
		{
			*(float*)a = 0f;
			*(float*)((IntPtr)a + 4) = 0f;
			*(float*)((IntPtr)a + 8) = 0f;
			*(float*)((IntPtr)a + 16) = 0f;
			*(float*)((IntPtr)a + 20) = 0f;
			*(float*)((IntPtr)a + 24) = 0f;
			*(float*)((IntPtr)a + 32) = 0f;
			*(float*)((IntPtr)a + 36) = 0f;
			*(float*)((IntPtr)a + 40) = 0f;
			return a;
		}

		/// <summary>
		/// Zeroes the nine elements before copying. If a and that are the same matrix, the zeroing
		/// runs first, so the copy reads zeros and the result is all zeros.
		/// </summary>
		internal unsafe static Mat3Class* Mat3_Construct(Mat3Class* a, Mat3Class* that)
		{
			*(float*)a = 0f;
			*(float*)((IntPtr)a + 4) = 0f;
			*(float*)((IntPtr)a + 8) = 0f;
			*(float*)((IntPtr)a + 16) = 0f;
			*(float*)((IntPtr)a + 20) = 0f;
			*(float*)((IntPtr)a + 24) = 0f;
			*(float*)((IntPtr)a + 32) = 0f;
			*(float*)((IntPtr)a + 36) = 0f;
			*(float*)((IntPtr)a + 40) = 0f;
			Module1.Mat3_Set(a, that);
			return a;
		}

		/// <summary>
		/// Copies the nine elements through Mat3_Set and returns a, leaving the padding untouched.
		/// </summary>
		internal unsafe static Mat3Class* Mat3_Assign(Mat3Class* a, Mat3Class* that)
		{
			Module1.Mat3_Set(a, that);
			return a;
		}

		internal unsafe static void Mat3_Set(Mat3Class* a, Mat3Class* that)
		{
			*(float*)a = *(float*)that;
			*(float*)((IntPtr)a + 4) = *(float*)((IntPtr)that + 4);
			*(float*)((IntPtr)a + 8) = *(float*)((IntPtr)that + 8);
			*(float*)((IntPtr)a + 16) = *(float*)((IntPtr)that + 16);
			*(float*)((IntPtr)a + 16 + 4) = *(float*)((IntPtr)that + 16 + 4);
			*(float*)((IntPtr)a + 16 + 8) = *(float*)((IntPtr)that + 16 + 8);
			*(float*)((IntPtr)a + 32) = *(float*)((IntPtr)that + 32);
			*(float*)((IntPtr)a + 32 + 4) = *(float*)((IntPtr)that + 32 + 4);
			*(float*)((IntPtr)a + 32 + 8) = *(float*)((IntPtr)that + 32 + 8);
		}

		/// <summary>
		/// Zeroes all four floats, then copies from that only when the addresses differ;
		/// constructing a matrix from itself therefore leaves it all zeros. The second row, at
		/// offset 8, is handled through a Vector2 view of that address.
		/// </summary>
		internal unsafe static Mat2Class* Mat2_Construct(Mat2Class* a, Mat2Class* that)
		{
			*(float*)a = 0f;
			*(float*)((IntPtr)a + 4) = 0f;
			Mat2Class* ptr = (Mat2Class*)((IntPtr)a + 8);
			*(float*)ptr = 0f;
			*(float*)((IntPtr)a + 12) = 0f;
			Vector2* ptr2;
			if (a != that)
			{
				*(float*)a = *(float*)that;
				*(float*)((IntPtr)a + 4) = *(float*)((IntPtr)that + 4);
				ptr2 = (Vector2*)ptr;
				*(float*)ptr2 = *(float*)((IntPtr)that + 8);
				*(float*)((IntPtr)ptr2 + 4) = *(float*)((IntPtr)that + 8 + 4);
			}
			return a;
		}

		/// <summary>
		/// Copies four floats at offsets 0, 4, 8 and 12; the address check makes self-assignment a
		/// no-op that keeps the current values.
		/// </summary>
		internal unsafe static void Mat2_Set(Mat2Class* a, Mat2Class* that)
		{
			if (a != that)
			{
				*(float*)a = *(float*)that;
				*(float*)((IntPtr)a + 4) = *(float*)((IntPtr)that + 4);
				*(float*)((IntPtr)a + 8) = *(float*)((IntPtr)that + 8);
				*(float*)((IntPtr)a + 8 + 4) = *(float*)((IntPtr)that + 8 + 4);
			}
		}

		internal unsafe static FacingClass* Facing_Construct(FacingClass* a, FacingClass* b)
		{
			*(float*)a = *(float*)b;
			*(float*)((IntPtr)a + 4) = *(float*)((IntPtr)b + 4);
			*(float*)((IntPtr)a + 8) = *(float*)((IntPtr)b + 8);
			return a;
		}

		/// <summary>
		/// Copies four floats, read as two pairs at offsets 0 and 8.
		/// </summary>
		internal unsafe static HalfPlane2Class* HalfPlane2_Construct(HalfPlane2Class* a, HalfPlane2Class* rhs)
		{
			*(float*)a = *(float*)rhs;
			*(float*)((IntPtr)a + 4) = *(float*)((IntPtr)rhs + 4);
			*(float*)((IntPtr)a + 8) = *(float*)((IntPtr)rhs + 8);
			*(float*)((IntPtr)a + 8 + 4) = *(float*)((IntPtr)rhs + 8 + 4);
			return a;
		}

		internal unsafe static CircleClass* Circle_Construct(CircleClass* a, CircleClass* that)
		{
			*(float*)a = *(float*)that;
			*(float*)((IntPtr)a + 4) = *(float*)((IntPtr)that + 4);
			*(float*)((IntPtr)a + 8) = *(float*)((IntPtr)that + 8);
			return a;
		}

		/// <summary>
		/// Copies five floats followed by one int at offset 20, 24 bytes in all.
		/// </summary>
		internal unsafe static alPrimVertex* PrimVertex_Construct(alPrimVertex* a, alPrimVertex* b)
		{
			*(float*)a = *(float*)b;
			*(float*)((IntPtr)a + 4) = *(float*)((IntPtr)b + 4);
			*(float*)((IntPtr)a + 8) = *(float*)((IntPtr)b + 8);
			*(float*)((IntPtr)a + 12) = *(float*)((IntPtr)b + 12);
			*(float*)((IntPtr)a + 12 + 4) = *(float*)((IntPtr)b + 12 + 4);
			*(int*)((IntPtr)a + 20) = *(int*)((IntPtr)b + 20);
			return a;
		}

		/// <summary>
		/// Copies eight floats followed by one int at offset 32.
		/// </summary>
		internal unsafe static alLitVertex* LitVertex_Construct(alLitVertex* a, alLitVertex* b)
		{
			*(float*)a = *(float*)b;
			*(float*)((IntPtr)a + 4) = *(float*)((IntPtr)b + 4);
			*(float*)((IntPtr)a + 8) = *(float*)((IntPtr)b + 8);
			*(float*)((IntPtr)a + 12) = *(float*)((IntPtr)b + 12);
			*(float*)((IntPtr)a + 12 + 4) = *(float*)((IntPtr)b + 12 + 4);
			*(float*)((IntPtr)a + 12 + 8) = *(float*)((IntPtr)b + 12 + 8);
			*(float*)((IntPtr)a + 24) = *(float*)((IntPtr)b + 24);
			*(float*)((IntPtr)a + 24 + 4) = *(float*)((IntPtr)b + 24 + 4);
			*(int*)((IntPtr)a + 32) = *(int*)((IntPtr)b + 32);
			return a;
		}

		/// <summary>
		/// Copies fourteen floats in groups of three, three, two, three and three, followed by one
		/// int at offset 56.
		/// </summary>
		internal unsafe static alLitBumpVertex* LitBumpVertex_Construct(alLitBumpVertex* a, alLitBumpVertex* b)
		{
			*(float*)a = *(float*)b;
			*(float*)((IntPtr)a + 4) = *(float*)((IntPtr)b + 4);
			*(float*)((IntPtr)a + 8) = *(float*)((IntPtr)b + 8);
			*(float*)((IntPtr)a + 12) = *(float*)((IntPtr)b + 12);
			*(float*)((IntPtr)a + 12 + 4) = *(float*)((IntPtr)b + 12 + 4);
			*(float*)((IntPtr)a + 12 + 8) = *(float*)((IntPtr)b + 12 + 8);
			*(float*)((IntPtr)a + 24) = *(float*)((IntPtr)b + 24);
			*(float*)((IntPtr)a + 24 + 4) = *(float*)((IntPtr)b + 24 + 4);
			*(float*)((IntPtr)a + 32) = *(float*)((IntPtr)b + 32);
			*(float*)((IntPtr)a + 32 + 4) = *(float*)((IntPtr)b + 32 + 4);
			*(float*)((IntPtr)a + 32 + 8) = *(float*)((IntPtr)b + 32 + 8);
			*(float*)((IntPtr)a + 44) = *(float*)((IntPtr)b + 44);
			*(float*)((IntPtr)a + 44 + 4) = *(float*)((IntPtr)b + 44 + 4);
			*(float*)((IntPtr)a + 44 + 8) = *(float*)((IntPtr)b + 44 + 8);
			*(int*)((IntPtr)a + 56) = *(int*)((IntPtr)b + 56);
			return a;
		}

		/// <summary>
		/// The copy argument is the source and a is the destination. MemoryBlob_CopyTo takes them
		/// in the opposite order. a starts empty, so the copy allocates its own block.
		/// </summary>
		internal unsafe static alMemoryBlob* MemoryBlob_Construct(alMemoryBlob* a, alMemoryBlob* other)
		{
			*(int*)a = 0;
			*(int*)((IntPtr)a + 4) = 0;
			*(int*)((IntPtr)a + 8) = 0;
			// An empty source has size 0, which is not more than the zero capacity, so CopyTo
			// copies nothing and leaves a with all three addresses zero and no block allocated.
			Module1.MemoryBlob_CopyTo(other, a);
			return a;
		}

		/// <summary>
		/// Passes the start address to Module1.cve and zeroes all three addresses, so GetSize and
		/// GetCapacity both read 0 afterwards.
		/// </summary>
		internal unsafe static void MemoryBlob_Free(alMemoryBlob* a)
		{
			Module1.cve(*(int*)a);
			*(int*)a = 0;
			*(int*)((IntPtr)a + 4) = 0;
			*(int*)((IntPtr)a + 8) = 0;
		}

		/// <summary>
		/// The source's used byte count is compared with dest's full capacity, not with dest's
		/// current size; when it fits, the existing block is reused and only dest's used end moves.
		/// </summary>
		internal unsafe static void MemoryBlob_CopyTo(alMemoryBlob* a, alMemoryBlob* dest)
		{
			uint num = *(uint*)a;
			uint num2 = (uint)(*(int*)((IntPtr)a + 8) - (int)num);
			uint num3 = (uint)(*(int*)dest);
			if (num2 > (uint)(*(int*)((IntPtr)dest + 4) - (int)num3))
			{
				// In the growing branch dest is resized first so that the new block exists before
				// the copy. The capacity end is then set to start plus the copied size rather than
				// the rounded size, and the used end to the same address.
				Module1.MemoryBlob_Resize(dest, num2);
				Module1.cvt(*(int*)dest, *(int*)a, num2);
				num3 = (uint)(*(int*)dest);
				*(int*)((IntPtr)dest + 4) = (int)(num3 + num2);
				*(int*)((IntPtr)dest + 8) = (int)num3 - *(int*)a + *(int*)((IntPtr)a + 8);
			}
			else
			{
				Module1.cvt(num3, num, num2);
				*(int*)((IntPtr)dest + 8) = *(int*)dest + (int)num2;
			}
		}

		/// <summary>
		/// Used size is the used end at offset 8 minus the start at offset 0.
		/// </summary>
		internal unsafe static uint MemoryBlob_GetSize(alMemoryBlob* a)
		{
			return (uint)(*(int*)((IntPtr)a + 8) - (int)(*(uint*)a));
		}

		/// <summary>
		/// Capacity is the capacity end at offset 4 minus the start at offset 0.
		/// </summary>
		internal unsafe static uint MemoryBlob_GetCapacity(alMemoryBlob* a)
		{
			return (uint)(*(int*)((IntPtr)a + 4) - (int)(*(uint*)a));
		}

		internal unsafe static void MemoryBlob_Resize(alMemoryBlob* a, uint new_size)
		{
			// Rounds the request up to a multiple of 16 by adding 15 and clearing the low four
			// bits. Example: 20 becomes 32, 16 stays 16, and 0 stays 0. Requests above 4294967280
			// wrap past the top of the uint range and become small values.
			uint num = new_size + 15u & 4294967280u;
			// If the rounded size already equals the current capacity, nothing is reallocated and
			// the contents stay in place.
			if ((int)num != *(int*)((IntPtr)a + 4) - (int)(*(uint*)a))
			{
				if (num > 0u)
				{
					void* ptr = Module1.cvn(num);
					uint num2 = (uint)(*(int*)((IntPtr)a + 8) - (int)(*(uint*)a));
					// Shrinking below the used size keeps only the first num bytes, and the used
					// end is set equal to the new capacity end; otherwise all used bytes are kept
					// and the used end stays at the old size.
					if (num < num2)
					{
						Module1.cvt(ptr, (void*)(*(void**)a), num);
						Module1.cve(*(int*)a);
						*(int*)a = (int)ptr;
						*(int*)((IntPtr)a + 4) = (int)ptr + (int)num;
						*(int*)((IntPtr)a + 8) = (int)ptr + (int)num;
					}
					else
					{
						Module1.cvt(ptr, (void*)(*(void**)a), num2);
						Module1.cve(*(int*)a);
						*(int*)a = (int)ptr;
						*(int*)((IntPtr)a + 4) = (int)ptr + (int)num;
						*(int*)((IntPtr)a + 8) = (int)ptr + (int)num2;
					}
					return;
				}
				// A rounded size of zero releases the block and clears all three addresses,
				// leaving the same empty state as MemoryBlob_Free.
				Module1.cve(*(int*)a);
				*(int*)a = 0;
				*(int*)((IntPtr)a + 4) = 0;
				*(int*)((IntPtr)a + 8) = 0;
			}
		}

		internal unsafe static void CapturedException_Destruct(tbb.captured_exception* a)
		{
		}

		internal unsafe static void TbbException_Destruct(tbb.tbb_exception* a)
		{
			// Passes the object to Module1.cvs viewed as its std.exception base.
			Module1.cvs((std.exception*)a);
		}

		/// <summary>
		/// Zeroes the two fields at offsets 0 and 4 before Module1.cvj runs with a and the source
		/// i, so that call starts from a known empty state.
		/// </summary>
		internal unsafe static tbb.@internal.concurrent_queue_iterator_base_v3* ConcurrentQueueIteratorBase_Construct(tbb.@internal.concurrent_queue_iterator_base_v3* a, tbb.@internal.concurrent_queue_iterator_base_v3* i)
		{
			*(int*)a = 0;
			*(int*)((IntPtr)a + 4) = 0;
			Module1.cvj(a, i);
			return a;
		}
	}
