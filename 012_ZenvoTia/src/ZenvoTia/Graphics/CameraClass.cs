/*
 * Wraps a natively allocated camera block. The constructor allocates and constructs it, the
 * perspective and depth methods read or write fields at fixed byte offsets or call native setters,
 * and Dispose destructs and frees it. Every accessor dereferences NativePtr directly, so each call
 * needs a live instance that has not been disposed.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace ZenvoTia.Graphics
{
	public unsafe class CameraClass : IDisposable
	{
		public CameraClass()
		{
			// If ConstructCamera throws, constructed stays false and the finally block frees the
			// raw 928-byte allocation, so a failed construction does not leak it. A null
			// allocation leaves NativePtr null.
			alCamera* ptr = (alCamera*)Module1.@new(928U);
			bool constructed = false;
			alCamera* camera;
			try
			{
				if (ptr != null)
				{
					camera = Module1.ConstructCamera(ptr);
				}
				else
				{
					camera = (alCamera*)null;
				}
				constructed = true;
			}
			finally
			{
				if (!constructed)
				{
					Module1.delete((void*)ptr);
				}
			}
			this.NativePtr = camera;
		}

		private void ReleaseNative()
		{
			alCamera* ptr = this.NativePtr;
			if (ptr != null)
			{
				Module1.DestructCamera(ptr);
				Module1.delete((void*)ptr);
			}
			this.NativePtr = (alCamera*)null;
		}

		public unsafe void Set_Perspective(float fov, float aspect)
		{
			// The fields are written before the two refresh calls so that both refreshes see the
			// new fov and aspect. The int at offset 76 is cleared on every call.
			alCamera* ptr = this.NativePtr;
			*(int*)((IntPtr)ptr + 76) = 0;
			*(float*)((IntPtr)ptr + 80) = fov;
			*(float*)((IntPtr)ptr + 84) = aspect;
			Module1.RefreshCameraProjection(ptr);
			Module1.RefreshCameraState(ptr);
		}

		public unsafe void Get_Perspective(ref float fov, ref float aspect)
		{
			alCamera* ptr = this.NativePtr;
			fov = *(float*)((IntPtr)ptr + 80);
			aspect = *(float*)((IntPtr)ptr + 84);
		}

		public unsafe void Set_Depth_Range(float znear, float zfar)
		{
			Module1.SetCameraDepthRange(this.NativePtr, znear, zfar);
		}

		public unsafe void Get_Depth_Range(ref float znear, ref float zfar)
		{
			alCamera* ptr = this.NativePtr;
			znear = *(float*)((IntPtr)ptr + 48);
			zfar = *(float*)((IntPtr)ptr + 52);
		}

		public unsafe alCamera* Get_Native_Ptr()
		{
			return this.NativePtr;
		}

		[HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				alCamera* ptr = this.NativePtr;
				if (ptr != null)
				{
					Module1.DestructCamera(ptr);
					Module1.delete((void*)ptr);
				}
				this.NativePtr = (alCamera*)null;
			}
			else
			{
				this.ReleaseNative();
			}
		}

		public void Dispose()
		{
			this.Dispose(true);
			GC.SuppressFinalize(this);
		}

		protected alCamera* NativePtr;
	}
}
