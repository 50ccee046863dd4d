/*
 * Wraps a 48-byte native matrix stored as three rows of four floats. The block is either owned,
 * when made by the default constructor, or borrowed from a pointer the caller supplies.
 * Translation sits in the fourth float of each row and is read and written directly. Translate,
 * scale and rotate go through native calls that change the block in place. The allocated flag
 * decides whether Dispose or the finalizer frees the block, so a borrowed matrix is not deleted
 * here.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using ZenvoTia.Math;

namespace ZenvoTia.Math
{
	public class Matrix3DClass : IDisposable
	{
		/// <summary>
		/// This constructor sets allocated to false, so the caller must keep the block alive while
		/// this object uses it and must free it afterwards.
		/// </summary>
		public unsafe Matrix3DClass(Mat3DClass* native)
		{
			this.NativeMatrix = native;
			this.allocated = false;
		}

		public unsafe Matrix3DClass()
		{
			// The constructor writes no values into the block. Call Set_Identity to get a defined
			// matrix.
			Mat3DClass* ptr = (Mat3DClass*)Module1.@new(48U);
			if (ptr != null)
			{
				this.NativeMatrix = ptr;
			}
			else
			{
				this.NativeMatrix = (Mat3DClass*)null;
			}
			this.allocated = true;
		}

		private unsafe void ReleaseNative()
		{
			if (this.allocated)
			{
				Module1.delete((void*)this.NativeMatrix);
				this.NativeMatrix = (Mat3DClass*)null;
			}
		}

		public unsafe void Set_Translation(float x, float y, float z)
		{
			// The element at row r, column c sits at r*16 + c*4. So x goes to 0*16+12 = 12, y to
			// 16+12 = 28 and z to 32+12 = 44.
			Mat3DClass* ptr = this.NativeMatrix;
			*(float*)((IntPtr)ptr + 12) = x;
			*(float*)((IntPtr)ptr + 28) = y;
			*(float*)((IntPtr)ptr + 44) = z;
		}

		public unsafe void Translate(Vector3Class vec)
		{
			Vector3SIMD* ptr = vec.Get_Native_Ptr();
			Module1.TransformMat3DByValues(this.NativeMatrix, *(float*)ptr, *(float*)((IntPtr)ptr + 4), *(float*)((IntPtr)ptr + 8));
		}

		public unsafe void Translate(float x, float y, float z)
		{
			Module1.TransformMat3DByValues(this.NativeMatrix, x, y, z);
		}

		public unsafe void Get_Translation(ref Vector3Class vec)
		{
			Vector3SIMD* ptr = vec.Get_Native_Ptr();
			Mat3DClass* ptr2 = this.NativeMatrix;
			*(float*)ptr = *(float*)((IntPtr)ptr2 + 12);
			*(float*)((IntPtr)ptr + 4) = *(float*)((IntPtr)ptr2 + 28);
			*(float*)((IntPtr)ptr + 8) = *(float*)((IntPtr)ptr2 + 44);
		}

		public unsafe void Scale(float x, float y, float z)
		{
			Module1.ScaleMat3D(this.NativeMatrix, x, y, z);
		}

		public unsafe void Rotate_X(float angle)
		{
			Module1.RotateMat3DX(this.NativeMatrix, angle);
		}

		public unsafe void Rotate_Y(float angle)
		{
			Module1.RotateMat3DY(this.NativeMatrix, angle);
		}

		public unsafe void Rotate_Z(float angle)
		{
			Module1.RotateMat3DZ(this.NativeMatrix, angle);
		}

		public unsafe void Set_Identity()
		{
			// Ones go on the diagonal at offsets 0, 20 and 40, and the translation entries at 12,
			// 28 and 44 are cleared as well.
			Mat3DClass* ptr = this.NativeMatrix;
			*(float*)ptr = 1f;
			*(float*)((IntPtr)ptr + 4) = 0f;
			*(float*)((IntPtr)ptr + 8) = 0f;
			*(float*)((IntPtr)ptr + 12) = 0f;
			*(float*)((IntPtr)ptr + 16) = 0f;
			*(float*)((IntPtr)ptr + 16 + 4) = 1f;
			*(float*)((IntPtr)ptr + 16 + 8) = 0f;
			*(float*)((IntPtr)ptr + 16 + 12) = 0f;
			*(float*)((IntPtr)ptr + 32) = 0f;
			*(float*)((IntPtr)ptr + 32 + 4) = 0f;
			*(float*)((IntPtr)ptr + 32 + 8) = 1f;
			*(float*)((IntPtr)ptr + 32 + 12) = 0f;
		}

		public unsafe Mat3DClass* Get_Native_Ptr()
		{
			return this.NativeMatrix;
		}

		[HandleProcessCorruptedStateExceptions]
		protected virtual unsafe void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				if (this.allocated)
				{
					Module1.delete((void*)this.NativeMatrix);
					this.NativeMatrix = (Mat3DClass*)null;
				}
			}
			else
			{
				this.ReleaseNative();
			}
		}

		~Matrix3DClass()
		{
			this.Dispose(false);
		}

		public void Dispose()
		{
			this.Dispose(true);
			GC.SuppressFinalize(this);
		}

		private bool allocated;

		private unsafe Mat3DClass* NativeMatrix;
	}
}
