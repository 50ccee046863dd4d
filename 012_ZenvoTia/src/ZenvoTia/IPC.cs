/*
 * Wraps native channel calls for managed code. The static methods copy names to unmanaged ANSI
 * strings or pin arrays, then pass the channel wrapper's native pointer to Module1 functions and
 * free the temporary memory afterwards. IPCChannelTypeClass either allocates and owns a 12-byte
 * channel record or wraps a borrowed pointer; disposing an owned record closes its stored handle
 * and deletes it. IPCChannelHeaderDataTypeClass only ever holds a borrowed pointer.
 */
using System;
using System.Runtime.InteropServices;

namespace ZenvoTia
{
    public class IPC
    {
        [return: MarshalAs(UnmanagedType.U1)]
        public static unsafe bool OpenChannel(String name, IPCChannelTypeClass channel, UInt32 initial_size)
        {
            bool result;
            // StringToHGlobalAnsi copies the name to unmanaged memory as a null-terminated ANSI
            // string; it is freed right after the call, so the pointer is valid only during
            // Module1.okl.
            IntPtr ansiName = Marshal.StringToHGlobalAnsi(name);
            result = Module1.okl((sbyte*)ansiName.ToPointer(), channel.Get_Native_Ptr(), initial_size);
            Marshal.FreeHGlobal(ansiName);
            return result;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public static unsafe bool CloseChannel(IPCChannelTypeClass channel)
        {
            // Only the native call is made; the wrapper is not disposed and its record stays
            // allocated.
            return Module1.oki(channel.Get_Native_Ptr());
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public static unsafe bool CloneChannel(String new_name, IPCChannelTypeClass old_channel, IPCChannelTypeClass new_channel)
        {
            bool result;
            IntPtr ansiName = Marshal.StringToHGlobalAnsi(new_name);
            // The new name is marshaled as in OpenChannel, and both wrappers' native pointers are
            // passed together.
            result = Module1.okk((sbyte*)ansiName.ToPointer(), old_channel.Get_Native_Ptr(), new_channel.Get_Native_Ptr());
            Marshal.FreeHGlobal(ansiName);
            return result;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public static unsafe bool IsChannelOpen(IPCChannelTypeClass channel)
        {
            // A null pointer, as after disposing an owned channel or a failed allocation, reports
            // closed without calling native code.
            if (null != channel.Get_Native_Ptr())
            {
                return Module1.okg(channel.Get_Native_Ptr());
            }
            return false;
        }

        public static unsafe UInt32 GetUnreadChannelBytes(IPCChannelTypeClass channel, UInt32 wait)
        {
            return Module1.okm(channel.Get_Native_Ptr(), wait);
        }

        public static unsafe UInt32 WriteChannel(IPCChannelTypeClass channel, System.Array data, UInt32 wait)
        {
            // Size is unmanaged element size times total element count, e.g. an int[10] gives 4*10
            // = 40 bytes; Marshal.SizeOf counts a bool as 4 bytes.
            UInt32 byteCount = (UInt32)(Marshal.SizeOf(data.GetType().GetElementType()) * data.Length);
            // Pinning stops the garbage collector moving the array while native code uses its
            // address; Alloc throws for arrays of non-blittable elements.
            GCHandle pinned = GCHandle.Alloc(data, GCHandleType.Pinned);
            IntPtr buffer = pinned.AddrOfPinnedObject();
            UInt32 written = Module1.okh(channel.Get_Native_Ptr(), buffer.ToPointer(), byteCount, wait);
            pinned.Free();
            return written;
        }

        public static unsafe UInt32 ReadChannel(IPCChannelTypeClass channel, System.Array data, UInt32 wait)
        {
            // Uses the same size rule as WriteChannel, so the whole array is offered as the
            // receive buffer.
            UInt32 byteCount = (UInt32)(Marshal.SizeOf(data.GetType().GetElementType()) * data.Length);
            GCHandle pinned = GCHandle.Alloc(data, GCHandleType.Pinned);
            IntPtr buffer = pinned.AddrOfPinnedObject();
            UInt32 read = Module1.okj(channel.Get_Native_Ptr(), buffer.ToPointer(), byteCount, wait);
            pinned.Free();
            return read;
        }


        /// <summary>
        /// Holds a header pointer without owning it: only the constructor sets allocated, to false,
        /// so none of the release paths delete the pointer.
        /// </summary>
        public class IPCChannelHeaderDataTypeClass: IDisposable
        {
            private unsafe PGPlatform.MSIPCChannelHeaderDataType *NativePtr;
            private bool allocated;

            public unsafe IPCChannelHeaderDataTypeClass(PGPlatform.MSIPCChannelHeaderDataType *native)
            {
                NativePtr = native;
                allocated = false;
            }

            private unsafe void DestroyNative()
            {
                if (true == allocated)
                {
                    Module1.delete(NativePtr);
                    NativePtr = (PGPlatform.MSIPCChannelHeaderDataType*)0;
                }
            }

            private unsafe void FinalizeNative()
            {
                if (true == allocated)
                {
                    Module1.delete(NativePtr);
                    NativePtr = (PGPlatform.MSIPCChannelHeaderDataType*)0;
                }
            }


            public unsafe PGPlatform.MSIPCChannelHeaderDataType* Get_Native_Ptr()
            {
                return NativePtr;
            }

            [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
            protected virtual unsafe void Dispose([MarshalAs(UnmanagedType.U1)] Boolean disposing)
            {
                if (true == disposing)
                {
                    if (true == allocated)
                    {
                        Module1.delete(NativePtr);
                        NativePtr = (PGPlatform.MSIPCChannelHeaderDataType*)0;
                    }
                }
                else
                {
                    FinalizeNative();
                }
            }

            public void Dispose()
            {
                Dispose(true);
                GC.SuppressFinalize(this);
            }

        }

        /// <summary>
        /// Owns its native record only when built by the parameterless constructor; the pointer
        /// constructor borrows one.
        /// </summary>
        public class IPCChannelTypeClass: IDisposable
        {
            private unsafe PGPlatform.MSIPCChannelType *NativePtr;
            private bool allocated;

            /// <summary>
            /// A borrowed pointer leaves allocated false, so disposal neither closes its handle nor
            /// deletes it.
            /// </summary>
            public unsafe IPCChannelTypeClass(PGPlatform.MSIPCChannelType *native)
            {
                NativePtr = native;
                allocated = false;
            }

            public unsafe IPCChannelTypeClass()
            {
                // Allocates 12 bytes used as three ints; the second holds a handle with -1 meaning
                // none, and the first and third start at zero.
                PGPlatform.MSIPCChannelType *native = (PGPlatform.MSIPCChannelType*)Module1.@new(12u);
                // If allocation returns null the fields are skipped, NativePtr stays null and
                // IsOpen reports false.
                if (null != native)
                {
                    *(int*)native = 0;
                    *((int*)native + 1) = -1;
                    *((int*)native + 2) = 0;
                }
                NativePtr = native;
                // Marks ownership so FinalizeNative closes the handle and deletes the record.
                allocated = true;
            }

            private void DestroyNative()
            {
                FinalizeNative();
            }

            private unsafe void FinalizeNative()
            {
                if (true == allocated)
                {
                    PGPlatform.MSIPCChannelType *t_this = NativePtr;
                    if (null != t_this)
                    {
                        // Reads the handle slot unsigned, so the sentinel -1 compares as
                        // 0xffffffff.
                        UInt32 h = unchecked((UInt32)(*((int*)t_this + 1)));
                        if ((System.UInt32)0xffffffff != h)
                        {
                            // Only a stored handle is closed; -1 means none was set.
                            Module1.CloseHandle(h);
                        }
                        *((int*)t_this + 1) = -1;
                        Module1.delete(t_this);
                    }
                    // Clearing the pointer makes a second Dispose a no-op, since the null check
                    // then skips all release work, and makes IsOpen report false.
                    NativePtr = (PGPlatform.MSIPCChannelType*)0;
                }
            }

            public unsafe Boolean IsOpen
            {
                [return: MarshalAs(UnmanagedType.U1)]
                get
                {
                    Boolean isOpen;
                    PGPlatform.MSIPCChannelType *t_this = NativePtr;
                    if (null != t_this)
                    {
                        // Queries the same Module1.okg call that IsChannelOpen uses.
                        isOpen = Module1.okg(t_this);
                    }
                    else
                    {
                        isOpen = false;
                    }
                    Boolean t_tmp = isOpen;
                    return t_tmp;
                }
            }

            public unsafe PGPlatform.MSIPCChannelType* Get_Native_Ptr()
            {
                return NativePtr;
            }

            [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
            protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] Boolean disposing)
            {
                // Both branches call FinalizeNative, so explicit disposal and finalization release
                // the record the same way.
                if (true == disposing)
                {
                    FinalizeNative();
                }
                else
                {
                    FinalizeNative();
                }
            }

            public void Dispose()
            {
                Dispose(true);
                GC.SuppressFinalize(this);
            }

        }
    }
}
