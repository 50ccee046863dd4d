/*
 * Gathers the static state and the native entry points that the rest of the partial class uses:
 * Win32 kernel calls, C runtime routines and the PriroNor library, plus helpers whose native
 * bodies are not given here. The managed methods at the end are thin wrappers over those imports.
 * They copy chars or bytes with memmove, copy and destroy exception-pointer objects, copy a locale
 * or channel value field by field, guard critical sections and bump interlocked counters. Only the
 * critical-section pair carries a call order: bgv must come before bgw on the same thread. None of
 * these wrappers keep state of their own, and none read the static fields declared above them.
 */
using System;
internal partial class Module1
{
	/// <summary>
	/// FixedAddressValueType pins this static, and every static marked the same way below, at one
	/// address for the life of the app domain, so native code can keep a raw pointer to it.
	/// </summary>
	[System.Runtime.CompilerServices.FixedAddressValueType]
	internal static int bdy;
	[System.Runtime.CompilerServices.FixedAddressValueType]
	internal static f.Progress.State beb;
	[System.Runtime.CompilerServices.FixedAddressValueType]
	internal static bool bed;
	[System.Runtime.CompilerServices.FixedAddressValueType]
	internal static f.Progress.State beg;
	[System.Runtime.CompilerServices.FixedAddressValueType]
	internal static int bei;
	[System.Runtime.CompilerServices.FixedAddressValueType]
	internal static f.Progress.State bel;
	[System.Runtime.CompilerServices.FixedAddressValueType]
	internal static f.Progress.State beo;
	[System.Runtime.CompilerServices.FixedAddressValueType]
	internal static uint __exit_list_size_app_domain;
	/// <summary>
	/// Typed as a pointer to parameterless unmanaged function pointers (delegate*&lt;void&gt;*), so
	/// it addresses an array of callable entries, not a single one; its neighbour below has the
	/// same type.
	/// </summary>
	[System.Runtime.CompilerServices.FixedAddressValueType]
	internal unsafe static delegate*<void>* __onexitbegin_app_domain;
	[System.Runtime.CompilerServices.FixedAddressValueType]
	internal unsafe static delegate*<void>* __onexitend_app_domain;
	/// <summary>
	/// Untyped raw pointer; nothing in this class gives it a pointee type, so any code that reads
	/// it must know the layout itself.
	/// </summary>
	[System.Runtime.CompilerServices.FixedAddressValueType]
	internal unsafe static void* bfi;
	[System.Runtime.CompilerServices.FixedAddressValueType]
	internal static int bfj;
	/// <summary>
	/// Win32 DecodePointer reverses EncodePointer; a value that was not produced by EncodePointer
	/// in this process does not decode to a usable address.
	/// </summary>
	[System.Runtime.InteropServices.DllImport("KERNEL32.dll", EntryPoint = "DecodePointer")]
	[System.Security.SecurityCritical]
	[System.Runtime.ConstrainedExecution.ReliabilityContract(System.Runtime.ConstrainedExecution.Consistency.WillNotCorruptState, System.Runtime.ConstrainedExecution.Cer.Success)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public unsafe static extern void* DecodePointer(void* Ptr);
	/// <summary>
	/// C runtime entry that returns the encoded form of a null pointer, so an encoded slot can be
	/// compared against it instead of against plain null.
	/// </summary>
	[System.Runtime.InteropServices.DllImport("MSVCR100.dll", EntryPoint = "_encoded_null", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	[System.Runtime.ConstrainedExecution.ReliabilityContract(System.Runtime.ConstrainedExecution.Consistency.WillNotCorruptState, System.Runtime.ConstrainedExecution.Cer.Success)]
	[System.Security.SecurityCritical]
	public unsafe static extern void* _encoded_null();
	/// <summary>
	/// The ReliabilityContract declares that the call will not corrupt state and will succeed,
	/// which lets it run inside constrained execution regions.
	/// </summary>
	[System.Runtime.InteropServices.DllImport("KERNEL32.dll", EntryPoint = "EncodePointer")]
	[System.Security.SecurityCritical]
	[System.Runtime.ConstrainedExecution.ReliabilityContract(System.Runtime.ConstrainedExecution.Consistency.WillNotCorruptState, System.Runtime.ConstrainedExecution.Cer.Success)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public unsafe static extern void* EncodePointer(void* Ptr);
	/// <summary>
	/// ThisCall passes the first pointer argument as the C++ `this` object, so p0 must point at a
	/// live instance of the named native type.
	/// </summary>
	[System.Runtime.InteropServices.DllImport("PriroNor", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.ThisCall)]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void cuy(std._Container_base0* p0);
	[System.Runtime.InteropServices.DllImport("PriroNor", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.ThisCall)]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void cuz(std.locale.facet* p0);
	/// <summary>
	/// Externs that carry MethodImpl Unmanaged with PreserveSig and no DllImport have no library
	/// name; their native bodies are bound through the module, and the signature is passed through
	/// without HRESULT translation.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern float cva(float p0);
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void Prefetch_Temporal(void* p0);
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void* @new(uint p0);
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal unsafe static extern RoadHookPoint* cvb(RoadHookPoint* p0);
	/// <summary>
	/// SetLastError makes the marshaller save the thread's Win32 error code after the call, so it
	/// can be read later with Marshal.GetLastWin32Error; the same holds for every import below that
	/// sets it.
	/// </summary>
	[System.Runtime.InteropServices.DllImport("MSVCR100.dll", EntryPoint = "__CxxQueryExceptionSize", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern int __CxxQueryExceptionSize();
	[System.Runtime.InteropServices.DllImport("MSVCR100.dll", EntryPoint = "__CxxDetectRethrow", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal unsafe static extern int __CxxDetectRethrow(void* p0);
	/// <summary>
	/// Overloaded on argument type: a call with four int literals such as cvc(p, 255, 0, 0, 255)
	/// binds here, while cvc(p, 1f, 0f, 0f, 1f) binds to the float form on the next declaration.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal unsafe static extern RGBAClass* cvc(RGBAClass* p0, int p1, int p2, int p3, int p4);
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal unsafe static extern RGBAClass* cvc(RGBAClass* p0, float p1, float p2, float p3, float p4);
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void cvd(RGBAClass* p0);
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void* _PG_malloc(uint p0);
	/// <summary>
	/// StdCall here, unlike the Cdecl runtime imports around it; p1 describes the thrown object's
	/// type to the runtime's exception dispatch.
	/// </summary>
	[System.Runtime.InteropServices.DllImport("MSVCR100.dll", EntryPoint = "_CxxThrowException", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void _CxxThrowException(void* p0, _s__ThrowInfo* p1);
	/// <summary>
	/// Returns the quotient and the remainder of p0 / p1 together, as a _ldiv_t struct passed by
	/// value.
	/// </summary>
	[System.Runtime.InteropServices.DllImport("MSVCR100.dll", EntryPoint = "ldiv", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern _ldiv_t ldiv(int p0, int p1);
	/// <summary>
	/// MarshalAs U1 sends p5 as a single byte, 0 or 1, rather than the four-byte BOOL that bool
	/// would otherwise marshal as.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void Assert_Handler(void* p0, void* p1, uint p2, long p3, sbyte* p4, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool p5);
	/// <summary>
	/// Blocks until the calling thread owns the section; it pairs with LeaveCriticalSection, and a
	/// thread that already owns the section may enter it again as long as every entry is matched by
	/// a leave.
	/// </summary>
	[System.Runtime.InteropServices.DllImport("KERNEL32.dll", EntryPoint = "EnterCriticalSection", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void EnterCriticalSection(_RTL_CRITICAL_SECTION* p0);
	[System.Runtime.InteropServices.DllImport("MSVCR100.dll", EntryPoint = "__CxxUnregisterExceptionObject", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void __CxxUnregisterExceptionObject(void* p0, int p1);
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void delete(void* p0);
	/// <summary>
	/// Filter entry used during exception dispatch; its int result tells the runtime whether the
	/// handler at hand should take the exception.
	/// </summary>
	[System.Runtime.InteropServices.DllImport("MSVCR100.dll", EntryPoint = "__CxxExceptionFilter", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal unsafe static extern int __CxxExceptionFilter(void* p0, void* p1, int p2, void* p3);
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void cve(void* p0);
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal unsafe static extern RoadControlPoint* cvf(RoadControlPoint* p0);
	[System.Runtime.InteropServices.DllImport("KERNEL32.dll", EntryPoint = "LeaveCriticalSection", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void LeaveCriticalSection(_RTL_CRITICAL_SECTION* p0);
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void cvg(NameTable_V2.NameTableManager* p0, NameTable_V2.NameTableManager.NameTableEntry* p1);
	/// <summary>
	/// Rounds half up through Floor(x + 0.5): 2.5 gives 3, -2.5 gives Floor(-2.0) = -2, and -2.6
	/// gives Floor(-2.1) = -3. Ties therefore always move toward positive infinity, never away from
	/// zero.
	/// </summary>
	internal static int Round_To_Nearest_Int(float p0) => (int)Math.Floor(p0 + 0.5f);
	/// <summary>
	/// When p1 is true the path comes back whole; otherwise only the text after the last '/' or '\'
	/// is kept, so "dir\sub/file.txt" gives "file.txt". A path with no separator has LastIndexOfAny
	/// = -1, so the substring starts at 0 and the whole string is returned. A null p0 is returned
	/// as-is when p1 is true and throws when p1 is false.
	/// </summary>
	internal static string crt(string p0, bool p1) => p1 ? p0 : p0.Substring(p0.LastIndexOfAny(new[] { '/', '\\' }) + 1);
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal unsafe static extern PGTimeType* cvh(PGTimeType* p0, ulong p1);
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void _PG_free(void* p0);
	/// <summary>
	/// Cdecl means the caller pops the arguments, which differs from the ThisCall imports of the
	/// same library around it.
	/// </summary>
	[System.Runtime.InteropServices.DllImport("PriroNor", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void cvi(void* p0);
	[System.Runtime.InteropServices.DllImport("PriroNor", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.ThisCall)]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void cvj(tbb.@internal.concurrent_queue_iterator_base_v3* p0, tbb.@internal.concurrent_queue_iterator_base_v3* p1);
	[System.Runtime.InteropServices.DllImport("PriroNor", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.ThisCall)]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void cvk(tbb.captured_exception* p0);
	[System.Runtime.InteropServices.DllImport("PriroNor", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.ThisCall)]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void cvl(tbb.captured_exception* p0, sbyte* p1, sbyte* p2);
	[System.Runtime.InteropServices.DllImport("PriroNor", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void __ExceptionPtrDestroy(void* p0);
	/// <summary>
	/// Returns the handle of the process's default heap; HeapAlloc, HeapReAlloc and HeapFree take
	/// this handle as their first argument.
	/// </summary>
	[System.Runtime.InteropServices.DllImport("KERNEL32.dll", EntryPoint = "GetProcessHeap", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void* GetProcessHeap();
	[System.Runtime.InteropServices.DllImport("MSVCR100.dll", EntryPoint = "__CxxRegisterExceptionObject", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal unsafe static extern int __CxxRegisterExceptionObject(void* p0, void* p1);
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal unsafe static extern RoadPreset.RoadData* bml(RoadPreset.RoadData* p0);
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal unsafe static extern RoadPreset.IntersectionData* bmm(RoadPreset.IntersectionData* p0);
	/// <summary>
	/// Returns nonzero on success; on failure it returns zero, and the saved last-error code
	/// explains why.
	/// </summary>
	[System.Runtime.InteropServices.DllImport("KERNEL32.dll", EntryPoint = "HeapFree", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal unsafe static extern int HeapFree(void* p0, uint p1, void* p2);
	/// <summary>
	/// Atomically decrements the int at p0 and returns the new value, so a caller that sees 0 knows
	/// its decrement was the last one.
	/// </summary>
	[System.Runtime.InteropServices.DllImport("KERNEL32.dll", EntryPoint = "InterlockedDecrement", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal unsafe static extern int InterlockedDecrement(int* p0);
	[System.Runtime.InteropServices.DllImport("KERNEL32.dll", EntryPoint = "InterlockedIncrement", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal unsafe static extern int InterlockedIncrement(int* p0);
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void cvm(MultiLinkedListMember* p0);
	/// <summary>
	/// Arguments are heap handle, flags, byte count; the call returns null on failure unless the
	/// flags ask for an exception instead.
	/// </summary>
	[System.Runtime.InteropServices.DllImport("KERNEL32.dll", EntryPoint = "HeapAlloc", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void* HeapAlloc(void* p0, uint p1, uint p2);
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void* cvn(uint p0);
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void cvo(PG.LoggerClass.LogContextStruct* p0);
	/// <summary>
	/// The byte count is in bytes and overlapping ranges are allowed, which is why the char and
	/// sbyte copy helpers below route through this function.
	/// </summary>
	[System.Runtime.InteropServices.DllImport("MSVCR100.dll", EntryPoint = "memmove", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void* memmove(void* p0, void* p1, uint p2);
	[System.Runtime.InteropServices.DllImport("PriroNor", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void __ExceptionPtrCopy(void* p0, void* p1);
	[System.Runtime.InteropServices.DllImport("PriroNor", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void cvp(sbyte* p0);
	[System.Runtime.InteropServices.DllImport("PriroNor", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void cvq(sbyte* p0);
	/// <summary>
	/// Two overloads: one copies from another exception object and one builds from an sbyte**
	/// argument; both return the object p0 points to.
	/// </summary>
	[System.Runtime.InteropServices.DllImport("PriroNor", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.ThisCall)]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal unsafe static extern std.exception* cvr(std.exception* p0, std.exception* p1);
	[System.Runtime.InteropServices.DllImport("PriroNor", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.ThisCall)]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal unsafe static extern std.exception* cvr(std.exception* p0, sbyte** p1);
	[System.Runtime.InteropServices.DllImport("PriroNor", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.ThisCall)]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void cvs(std.exception* p0);
	/// <summary>
	/// May move the block, so pointers to the old block must be replaced by the returned one; null
	/// means the old block is still valid.
	/// </summary>
	[System.Runtime.InteropServices.DllImport("KERNEL32.dll", EntryPoint = "HeapReAlloc", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void* HeapReAlloc(void* p0, uint p1, void* p2, uint p3);
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void cvt(void* p0, void* p1, uint p2);
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal unsafe static extern GenericMultiLinkedList* cvu(GenericMultiLinkedList* p0, ThreadBehaviorType p1);
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void cvv(GenericMultiLinkedList* p0);
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal unsafe static extern MultiLinkedListMember* cvw(GenericMultiLinkedList* p0, void** p1);
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void cvx(alRoad* p0);
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal unsafe static extern alRoad* cvy(alRoad* p0, alRoad* p1);
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void* _getFiberPtrId();
	/// <summary>
	/// Reports the given runtime error code and ends the process; callers should not expect control
	/// to come back.
	/// </summary>
	[System.Runtime.InteropServices.DllImport("MSVCR100.dll", EntryPoint = "_amsg_exit", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern void _amsg_exit(int p0);
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern void __security_init_cookie();
	/// <summary>
	/// Suspends the calling thread for p0 milliseconds; 0 gives up the rest of the time slice.
	/// </summary>
	[System.Runtime.InteropServices.DllImport("KERNEL32.dll", EntryPoint = "Sleep", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern void Sleep(uint p0);
	/// <summary>
	/// Runs the C runtime's exit-time cleanup without terminating the process.
	/// </summary>
	[System.Runtime.InteropServices.DllImport("MSVCR100.dll", EntryPoint = "_cexit", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern void _cexit();
	[System.Runtime.InteropServices.DllImport("MSVCR100.dll", EntryPoint = "__FrameUnwindFilter", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal unsafe static extern int __FrameUnwindFilter(_EXCEPTION_POINTERS* p0);
	[System.Runtime.InteropServices.DllImport("PriroNor", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern void terminate();
	/// <summary>
	/// Hands the exception-pointer object to __ExceptionPtrDestroy; after this call the object must
	/// not be used again.
	/// </summary>
	internal unsafe static void bfv(std._Exception_ptr* exceptionPtr)
	{
		__ExceptionPtrDestroy((void*)exceptionPtr);
	}
	/// <summary>
	/// Copies _Rhs into target through __ExceptionPtrCopy and returns target, so assignments can be
	/// chained.
	/// </summary>
	[System.Runtime.CompilerServices.SpecialName]
	internal unsafe static std._Exception_ptr* bfw(std._Exception_ptr* target, std._Exception_ptr* _Rhs)
	{
		__ExceptionPtrCopy((void*)target, (void*)_Rhs);
		return target;
	}
	/// <summary>
	/// Allocates nothing: returns _Where unchanged and ignores the size, so the caller supplies and
	/// owns the storage.
	/// </summary>
	internal unsafe static void* @new(uint __unnamed000, void* _Where)
	{
		return _Where;
	}
	internal unsafe static void delete(void* pointer, void* place)
	{
	}
	/// <summary>
	/// _N counts 2-byte chars, so it is shifted left by 1 to get bytes: 5 chars become 10 bytes.
	/// Counts of 0x80000000 or more overflow the uint shift.
	/// </summary>
	internal unsafe static char* wmemmove(char* _S1, char* _S2, uint _N)
	{
		return ((char*)(memmove((void*)(_S1), (void*)(_S2), (_N << 1))));
	}
	/// <summary>
	/// Same conversion as wmemmove: _Count chars become _Count &lt;&lt; 1 bytes, and memmove keeps
	/// overlapping ranges correct.
	/// </summary>
	internal unsafe static char* bfy(char* _First1, char* _First2, uint _Count)
	{
		return ((char*)(memmove((void*)(_First1), (void*)(_First2), (_Count << 1))));
	}
	/// <summary>
	/// Copies exactly one 16-bit unit from _Right to _Left through ushort pointers.
	/// </summary>
	internal unsafe static void bfz(char* _Left, char* _Right)
	{
		*(ushort*)_Left = *(ushort*)_Right;
	}
	/// <summary>
	/// Byte-sized units, so _Count goes to memmove with no scaling.
	/// </summary>
	internal unsafe static sbyte* bgb(sbyte* _First1, sbyte* _First2, uint _Count)
	{
		return (sbyte*)memmove((void*)_First1, (void*)_First2, _Count);
	}
	/// <summary>
	/// Copies a single byte.
	/// </summary>
	internal unsafe static void bgc(sbyte* _Left, sbyte* _Right)
	{
		*_Left = *_Right;
	}
	/// <summary>
	/// Math.Abs on the float overload; the cast to float leaves the value unchanged.
	/// </summary>
	internal static float fabsf(float _X)
	{
		return (float)Math.Abs(_X);
	}
	/// <summary>
	/// The float is widened to double for Math.Sqrt and narrowed back; a negative input yields NaN.
	/// </summary>
	internal static float sqrtf(float _X)
	{
		return (float)Math.Sqrt(_X);
	}
	/// <summary>
	/// Same result as fabsf, under the name abs.
	/// </summary>
	internal static float abs(float _X)
	{
		return (float)Math.Abs(_X);
	}
	/// <summary>
	/// Takes the iterator and the container but touches neither.
	/// </summary>
	internal unsafe static void bgd(std._Iterator_base0* iterator, void* container)
	{
	}
	/// <summary>
	/// Empty body; the iterator is left untouched.
	/// </summary>
	internal unsafe static void bgg(std._Iterator_base12* iterator)
	{
	}
	/// <summary>
	/// Copies the first 4 bytes of the parent container into the first 4 bytes of the iterator.
	/// </summary>
	internal unsafe static void bgh(std._Iterator_base12* iterator, std._Container_base12* _Parent)
	{
		// A null parent leaves the iterator exactly as it was.
		if (_Parent != null)
		{
			*(int*)iterator = *(int*)_Parent;
		}
	}
	/// <summary>
	/// Returns target without reading source, so no field of source reaches target.
	/// </summary>
	[System.Runtime.CompilerServices.SpecialName]
	internal unsafe static std.fq* bgi(std.fq* target, std.fq* source)
	{
		return target;
	}
	/// <summary>
	/// Passes the error to cvs through a std.exception pointer; a pointer cast does not adjust the
	/// address, so the std.exception part must sit at the start of the object.
	/// </summary>
	internal unsafe static void bgk(std.runtime_error* error)
	{
		cvs((std.exception*)error);
	}
	/// <summary>
	/// Copies the 4-byte value at the start of _Right into target, then passes that same value to
	/// cuz as a facet pointer, and returns target for chaining.
	/// </summary>
	[System.Runtime.CompilerServices.SpecialName]
	internal unsafe static std.locale* bgm(std.locale* target, std.locale* _Right)
	{
		// The value is read before target is written, so calling this with target equal to _Right
		// still passes the right facet to cuz.
		int facet = *(int*)_Right;
		*(int*)target = facet;
		// Runs only after target already holds the facet value, and the argument is that value
		// itself, not the address of target.
		cuz((std.locale.facet*)(facet));
		return target;
	}
	/// <summary>
	/// Same pattern as bgk: the cast relies on the std.exception part starting at the object's
	/// address.
	/// </summary>
	internal unsafe static void bgo(std.system_error* error)
	{
		cvs((std.exception*)error);
	}
	/// <summary>
	/// Same routing through cvs as bgk and bgo.
	/// </summary>
	internal unsafe static void bgq(std.ios_base.failure* failure)
	{
		cvs((std.exception*)failure);
	}
	/// <summary>
	/// Copies the int at byte offset 0 and the int at byte offset 8; bytes 4 to 7 of target are
	/// left as they were. Returns target.
	/// </summary>
	[System.Runtime.CompilerServices.SpecialName]
	internal unsafe static PGPlatform.MSIPCChannelType* bgt(PGPlatform.MSIPCChannelType* target, PGPlatform.MSIPCChannelType* other)
	{
		*(int*)target = *(int*)other;
		*(int*)((byte*)target + 8) = *(int*)((byte*)other + 8);
		return target;
	}
	/// <summary>
	/// Same two-field copy as bgt (offsets 0 and 8 only), and also returns target.
	/// </summary>
	internal unsafe static PGPlatform.MSIPCChannelType* bgu(PGPlatform.MSIPCChannelType* target, PGPlatform.MSIPCChannelType* other)
	{
		*(int*)target = *(int*)other;
		*(int*)((byte*)target + 8) = *(int*)((byte*)other + 8);
		return target;
	}
	/// <summary>
	/// Enters the critical section; each call must be matched by bgw on the same thread, or other
	/// threads stay blocked.
	/// </summary>
	internal unsafe static void bgv(_RTL_CRITICAL_SECTION* cs)
	{
		EnterCriticalSection((_RTL_CRITICAL_SECTION*)(cs));
	}
	/// <summary>
	/// Leaves the section that the calling thread entered with bgv.
	/// </summary>
	internal unsafe static void bgw(_RTL_CRITICAL_SECTION* cs)
	{
		LeaveCriticalSection((_RTL_CRITICAL_SECTION*)(cs));
	}
	/// <summary>
	/// Atomic increment that returns the new value: a counter at 1 comes back as 2.
	/// </summary>
	internal unsafe static int bgx(int* val)
	{
		return InterlockedIncrement((int*)(val));
	}
	/// <summary>
	/// Atomic decrement that returns the new value; a result of 0 means this call took the counter
	/// from 1 to 0.
	/// </summary>
	internal unsafe static int bgy(int* val)
	{
		return InterlockedDecrement((int*)(val));
	}
}
