/*
 * Wraps native IPC channel calls for managed callers. Names are copied into temporary unmanaged
 * ANSI buffers and arrays are pinned, so native code gets raw pointers that stay valid only for
 * the duration of the call. IPCChannelTypeClass holds the native channel pointer that every
 * wrapper passes on, and deletes the native struct only when it created that struct itself.
 */
using System;
using System.Runtime.InteropServices;

namespace ZenvoTia
{
	public class IPC
	{
		/// <summary>
		/// The ANSI copy of the name is freed as soon as the native call returns, so native code
		/// cannot keep using that pointer.
		/// </summary>
		unsafe static public bool OpenChannel(string name, IPCChannelTypeClass channel, uint initial_size)
		{
			bool retval=false;
			IntPtr mptr=Marshal.StringToHGlobalAnsi(name);
			retval=PGPlatform.IPC.Open_Channel((sbyte *)mptr.ToPointer(), channel.Get_Native_Ptr(), initial_size);
			Marshal.FreeHGlobal(mptr);
			return retval;
		}

		unsafe static public bool CloseChannel(IPCChannelTypeClass channel)
		{
			return PGPlatform.IPC.Close_Channel(channel.Get_Native_Ptr());
		}
		
		unsafe static public bool CloneChannel(string new_name, IPCChannelTypeClass old_channel, IPCChannelTypeClass new_channel)
		{
			bool retval=false;
			IntPtr mptr=Marshal.StringToHGlobalAnsi(new_name);
			retval=PGPlatform.IPC.Clone_Channel((sbyte *)mptr.ToPointer(), old_channel.Get_Native_Ptr(), new_channel.Get_Native_Ptr());
			Marshal.FreeHGlobal(mptr);
			return retval;
		}
			
		unsafe static public bool IsChannelOpen(IPCChannelTypeClass channel)
		{
			// A null native pointer counts as closed without calling into native code.
			if (channel.Get_Native_Ptr()!=null)
				return PGPlatform.IPC.Is_Channel_Open(channel.Get_Native_Ptr());
			return false;
		}

		unsafe static public uint GetUnreadChannelBytes(IPCChannelTypeClass channel, uint wait)
		{
			return PGPlatform.IPC.Get_Unread_Channel_Bytes(channel.Get_Native_Ptr(),wait);
		}

		unsafe static public uint WriteChannel(IPCChannelTypeClass channel, Array data, uint wait)
		{
			// The byte count is element size times length: an int[10] gives 4 * 10 = 40 bytes.
			uint size=(uint)(Marshal.SizeOf(data.GetType().GetElementType())*data.Length);
			IntPtr mptr;
			// Pinning stops the garbage collector from moving the array while native code works
			// through its raw address; the pin is released right after the call.
			GCHandle mhandle=GCHandle.Alloc(data, GCHandleType.Pinned);
			mptr=mhandle.AddrOfPinnedObject();

			uint retval=PGPlatform.IPC.Write_Channel(channel.Get_Native_Ptr(), mptr.ToPointer(), size, wait);
			mhandle.Free();

			return retval;
		}
		
		unsafe static public uint ReadChannel(IPCChannelTypeClass channel, Array data, uint wait)
		{
			// Same byte count and pinning as WriteChannel, but here native code fills the pinned
			// array.
			uint size=(uint)(Marshal.SizeOf(data.GetType().GetElementType())*data.Length);
			IntPtr mptr;
			GCHandle mhandle=GCHandle.Alloc(data, GCHandleType.Pinned);
			mptr=mhandle.AddrOfPinnedObject();

			uint retval=PGPlatform.IPC.Read_Channel(channel.Get_Native_Ptr(), mptr.ToPointer(), size, wait);
			mhandle.Free();

			return retval;
		}

		/*
		** Reference class for IPC channels
		*/
		public class IPCChannelTypeClass : IDisposable
		{
			private unsafe PGPlatform.MSIPCChannelType *NativePtr;
			/// <summary>
			/// True only when this object created the native struct and so must delete it.
			/// </summary>
			private Boolean allocated;

			/// <summary>
			/// Borrowed pointer: the caller keeps ownership, so Release never deletes it.
			/// </summary>
			unsafe public IPCChannelTypeClass(PGPlatform.MSIPCChannelType *native)
			{
				NativePtr=native;
				allocated=false;
			}		

			unsafe public IPCChannelTypeClass()
			{
				// The fields are set only when the native allocation returned a non-null pointer.
				PGPlatform.MSIPCChannelType *channel=PGPlatform.IPCChannelType.CtorNew();
				if (channel!=null)
				{
					channel->Size=0;
					channel->Event=uint.MaxValue;
					channel->Data=0;
				}
				NativePtr=channel;
				allocated=true;
			}
			
			/// <summary>
			/// Deletes an owned native struct if Dispose was never called.
			/// </summary>
			~IPCChannelTypeClass()
			{
				Release();
			}
			
			unsafe private void Release()
			{
				if (allocated)
				{
					// Clearing both fields makes any later Release a no-op, so the struct is
					// deleted at most once.
					PGPlatform.IPCChannelType.DtorDelete(NativePtr);
					NativePtr=null;
					allocated=false;
				}
			}


			unsafe public Boolean IsOpen 
			{
				get {return (bool) (NativePtr!=null && PGPlatform.IPC.Is_Channel_Open(NativePtr)); }
			}

			unsafe public PGPlatform.MSIPCChannelType* Get_Native_Ptr()
			{
				return NativePtr;
			}

			#region IDisposable Members

			protected virtual void Dispose(bool disposing)
			{
				Release();
			}
			      
			public void Dispose()
			{
				Dispose(true);
				// The native memory is already released, so the finalizer need not run.
				GC.SuppressFinalize(this);
			}

			#endregion
		}

		/*
		** Reference class for IPC channel headers
		*/
		public class IPCChannelHeaderDataTypeClass : IDisposable
		{
			unsafe private PGPlatform.MSIPCChannelHeaderDataType *NativePtr;
			private Boolean allocated;

			/// <summary>
			/// Wraps a caller-owned header pointer; allocated stays false, so Release leaves it
			/// alone.
			/// </summary>
			unsafe public IPCChannelHeaderDataTypeClass(PGPlatform.MSIPCChannelHeaderDataType *native)
			{
				NativePtr=native;
				allocated=false;
			}		
			
			unsafe private void Release()
			{
				if (allocated)
				{
					PGPlatform.MSIPCChannelHeaderDataType.MSIPCChannelHeaderDataTypeDtorDelete(NativePtr);
					NativePtr=null;
				}
			}

			unsafe public PGPlatform.MSIPCChannelHeaderDataType* Get_Native_Ptr()
			{
				return NativePtr;
			}

			#region IDisposable Members

			protected virtual void Dispose(bool disposing)
			{
				Release();
			}
      
			public void Dispose()
			{
				Dispose(true);
				GC.SuppressFinalize(this);
			}

			#endregion
		}


	}
}
