/*
 * Wraps a 16-byte native vector of four floats, with x, y and z in the first three. The properties
 * read and write the block directly. Blocks from the two allocating constructors are owned and are
 * freed by Dispose or the finalizer. A block passed to the pointer constructor is borrowed and is
 * not freed here.
 */
using System;
using System.ComponentModel;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace ZenvoTia.Math
{
	public unsafe class Vector3Class : IDisposable
	{
		public Vector3Class(float x, float y, float z)
		{
			// The fourth float is set to 0 so that all 16 bytes hold defined values.
			Vector3SIMD* ptr = (Vector3SIMD*)Module1.@new(16U);
			if (ptr != null)
			{
				*(float*)ptr = x;
				*(float*)((IntPtr)ptr + 4) = y;
				*(float*)((IntPtr)ptr + 8) = z;
				*(float*)((IntPtr)ptr + 12) = 0f;
				this.NativeVector = ptr;
			}
			else
			{
				this.NativeVector = (Vector3SIMD*)null;
			}
			this.allocated = true;
		}

		/// <summary>
		/// This constructor sets allocated to false, so neither Dispose nor the finalizer frees the
		/// pointer. The caller must keep the block alive while this object is used.
		/// </summary>
		public Vector3Class(Vector3SIMD* native)
		{
			this.NativeVector = native;
			this.allocated = false;
		}

		public Vector3Class()
		{
			Vector3SIMD* ptr = (Vector3SIMD*)Module1.@new(16U);
			if (ptr != null)
			{
				*(float*)ptr = 0f;
				*(float*)((IntPtr)ptr + 4) = 0f;
				*(float*)((IntPtr)ptr + 8) = 0f;
				this.NativeVector = ptr;
			}
			else
			{
				this.NativeVector = (Vector3SIMD*)null;
			}
			this.allocated = true;
		}

		private void ReleaseNative()
		{
			if (this.allocated)
			{
				Module1.delete((void*)this.NativeVector);
				this.NativeVector = (Vector3SIMD*)null;
			}
		}

		public Vector3SIMD* Get_Native_Ptr()
		{
			return this.NativeVector;
		}

		[Description("X component")]
		public float X
		{
			get
			{
				return *(float*)this.NativeVector;
			}
			set
			{
				*(float*)this.NativeVector = value;
			}
		}

		[Description("Y component")]
		public float Y
		{
			get
			{
				return *(float*)((IntPtr)this.NativeVector + 4);
			}
			set
			{
				*(float*)((IntPtr)this.NativeVector + 4) = value;
			}
		}

		[Description("Z component")]
		public float Z
		{
			get
			{
				return *(float*)((IntPtr)this.NativeVector + 8);
			}
			set
			{
				*(float*)((IntPtr)this.NativeVector + 8) = value;
			}
		}

		[Description("Length of the vector")]
		[ReadOnly(true)]
		public float Length
		{
			get
			{
				// The length is computed natively from the block on every read, so it reflects any
				// later change to X, Y or Z.
				return Module1.Vector3Length(this.NativeVector);
			}
		}

		[HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				if (this.allocated)
				{
					Module1.delete((void*)this.NativeVector);
					this.NativeVector = (Vector3SIMD*)null;
				}
			}
			else
			{
				this.ReleaseNative();
			}
		}

		~Vector3Class()
		{
			this.Dispose(false);
		}

		public void Dispose()
		{
			// Calling SuppressFinalize after the block is freed stops the finalizer from running
			// ReleaseNative on this object later.
			this.Dispose(true);
			GC.SuppressFinalize(this);
		}

		private bool allocated;

		private Vector3SIMD* NativeVector;
	}
}
