/*
 * Declares, in one partial class, the app-domain static state and several hundred native entry
 * points that managed code calls to drive an unmanaged engine: memory and heaps, critical sections
 * and interlocked counters, pointer encoding, C++ exception plumbing, rendering, assets, chunked
 * files, the GUI component model, logging and IPC channels. There are two binding styles.
 * DllImport declarations look up an export by name in the ZenvoTia, KERNEL32 or MSVCR100 libraries
 * and state their calling convention. Extern methods marked MethodImplOptions.Unmanaged with
 * PreserveSig name no library and are implemented in unmanaged code. Native objects cross the
 * boundary as raw pointers, so the caller has to pair construction, destruction and freeing by
 * hand. Six members are managed forwarders to LowMemory or to other Module1 members, and every
 * static field is marked FixedAddressValueType so its address stays put for native code that holds
 * a pointer to it.
 */
using System.Runtime.CompilerServices;
using System.Runtime.ConstrainedExecution;
using System.Runtime.InteropServices;
using System.Security;

internal partial class Module1
{
	/// <summary>
	/// FixedAddressValueType keeps this static at one address for the field's whole lifetime, so
	/// unmanaged code that was handed its address can keep reading and writing it. C# still treats
	/// a static field as moveable, so taking &amp;ProcessStatusCode needs a fixed statement.
	/// </summary>
	[FixedAddressValueType]
	internal static int ProcessStatusCode;

	/// <summary>
	/// Like every field here it is static, so one value is shared by all callers in the app domain
	/// and no Module1 instance is needed to reach it.
	/// </summary>
	[FixedAddressValueType]
	internal static e.Progress.State PrimaryProgressState;

	/// <summary>
	/// A managed bool occupies one byte, so native code reading this field through a pointer must
	/// read a single byte, the same width the U1 marshalling gives the bool parameters below.
	/// </summary>
	[FixedAddressValueType]
	internal static bool IsStartupComplete;

	/// <summary>
	/// A separate static from the three other fields of the same type, so writing one leaves the
	/// others unchanged.
	/// </summary>
	[FixedAddressValueType]
	internal static e.Progress.State SecondaryProgressState;

	/// <summary>
	/// Concurrent updates can go through InterlockedIncrement or InterlockedDecrement below. Their
	/// int* parameter can be supplied by a fixed statement over this field.
	/// </summary>
	[FixedAddressValueType]
	internal static int RetryCount;

	[FixedAddressValueType]
	internal static e.Progress.State TertiaryProgressState;

	[FixedAddressValueType]
	internal static e.Progress.State QuaternaryProgressState;

	/// <summary>
	/// Unsigned, so it cannot go negative. As a static it starts at 0 until something assigns it,
	/// alongside the begin and end pointers that follow.
	/// </summary>
	[FixedAddressValueType]
	internal static uint __exit_list_size_app_domain;

	/// <summary>
	/// Points into an array of delegate*&lt;void&gt; entries, each a parameterless function pointer
	/// with no result. Subtracting it from __onexitend_app_domain counts elements, not bytes: on a
	/// 32-bit process the entries sit 4 bytes apart, so end minus begin grows by 1 per entry. If
	/// the pair is kept in EncodePointer form, it has to go through DecodePointer before any such
	/// arithmetic or call.
	/// </summary>
	[FixedAddressValueType]
	internal unsafe static delegate*<void>* __onexitbegin_app_domain;

	/// <summary>
	/// End marker for the same delegate*&lt;void&gt; array as __onexitbegin_app_domain. Both start
	/// out null, so an untouched pair gives end minus begin of 0 entries.
	/// </summary>
	[FixedAddressValueType]
	internal unsafe static delegate*<void>* __onexitend_app_domain;

	/// <summary>
	/// Untyped, so any read or write through it needs a cast to a concrete pointer type first,
	/// because C# cannot dereference void*.
	/// </summary>
	[FixedAddressValueType]
	internal unsafe static void* ThreadDataPointer;

	/// <summary>
	/// Signed, while TlsGetValue below takes a uint index, so passing this value there needs an
	/// explicit (uint) cast. A negative value wraps on that cast, for example -1 becomes
	/// 4294967295.
	/// </summary>
	[FixedAddressValueType]
	internal static int ThreadIndex;

	/// <summary>
	/// Binds to the KERNEL32 export named in EntryPoint. DecodePointer reverses an earlier
	/// EncodePointer from the same process and returns the original pointer; a value that was never
	/// encoded comes back as an unrelated pointer. The ReliabilityContract says the call succeeds
	/// and does not corrupt state, which lets it run inside constrained execution regions.
	/// </summary>
	[DllImport("KERNEL32.dll", EntryPoint = "DecodePointer")]
	[SecurityCritical]
	[ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void* DecodePointer(void* Ptr);

	/// <summary>
	/// Imported from the MSVCR100 C runtime with Cdecl, the convention of that runtime's C exports.
	/// It returns the encoded form of a null pointer, so an encoded slot that is logically empty is
	/// compared against this value rather than against plain null.
	/// </summary>
	[DllImport("MSVCR100.dll", EntryPoint = "_encoded_null", CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity]
	[ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
	[SecurityCritical]
	public unsafe static extern void* _encoded_null();

	/// <summary>
	/// Counterpart of DecodePointer: it mixes the pointer with a per-process secret, and
	/// DecodePointer(EncodePointer(p)) gives back p within the same process.
	/// SuppressUnmanagedCodeSecurity skips the runtime's unmanaged-code permission stack walk on
	/// each call, and SecurityCritical marks the member as security-critical code.
	/// </summary>
	[DllImport("KERNEL32.dll", EntryPoint = "EncodePointer")]
	[SecurityCritical]
	[ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void* EncodePointer(void* Ptr);

	/// <summary>
	/// ThisCall passes p0 as the C++ this pointer, so p0 must address a live std._Container_base0
	/// object. With no EntryPoint given, the runtime looks up an export named ContainerOrphanAll in
	/// the ZenvoTia library. SetLastError makes the runtime save the thread's last error right
	/// after the call, readable through Marshal.GetLastWin32Error.
	/// </summary>
	[DllImport("ZenvoTia", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void ContainerOrphanAll(std._Container_base0* p0);

	/// <summary>
	/// Also ThisCall, with p0 as the object. The void result means the caller learns of no failure
	/// from the call itself.
	/// </summary>
	[DllImport("ZenvoTia", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void FacetDestruct(std.locale.facet* p0);

	/// <summary>
	/// There is no DllImport here. MethodImplOptions.Unmanaged marks the body as unmanaged code,
	/// and PreserveSig keeps the float result exactly as declared, with no HRESULT translation into
	/// exceptions. Unlike the DllImport entries, no library name or calling convention is written
	/// on it.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern float FloatOperation(float p0);

	/// <summary>
	/// The void* parameter accepts any address. With no managed body, nothing on this side checks
	/// p0 before the native code receives it.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void Prefetch_Temporal(void* p0);

	/// <summary>
	/// Takes nothing and returns nothing, so it can report neither success nor failure to its
	/// caller directly.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void NativeInitialize();

	/// <summary>
	/// HWND__* is a pointer to an opaque window struct that the caller passes through untouched.
	/// PreserveSig returns the int result as is.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern int GetWindowValue(HWND__* p0);

	/// <summary>
	/// MarshalAs(UnmanagedType.U1) reads the result as one byte, with 0 as false and any other
	/// value as true, matching a one-byte C++ bool. The default four-byte BOOL marshalling would
	/// also read three bytes that the native side never set, so a false could come back as true.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[return: MarshalAs(UnmanagedType.U1)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern bool IsWindowReady(HWND__* p0);

	/// <summary>
	/// Same one-byte bool result as IsWindowReady. The attributes are listed in a different order,
	/// which has no effect.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static extern bool IsWindowActive(HWND__* p0);

	/// <summary>
	/// Takes only the window pointer and returns void, so the caller has no result to check.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void AttachWindow(HWND__* p0);

	internal unsafe static void* @new(uint p0) => LowMemory.Alloc(p0);

	/// <summary>
	/// Construct-style entry: the caller supplies the storage as p0 and gets a RoadHookPoint* back.
	/// The signature carries no size, so p0 must already point at room for one RoadHookPoint.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern RoadHookPoint* RoadHookPointConstruct(RoadHookPoint* p0);

	/// <summary>
	/// Cdecl means the caller removes the arguments after the call; with none here, the convention
	/// only has to match the export. DllImport keeps PreserveSig true by default, so the int
	/// arrives unchanged.
	/// </summary>
	[DllImport("ZenvoTia", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern int __CxxQueryExceptionSize();

	/// <summary>
	/// TIMER_COMMAND is an enum passed by value, so the native side receives its underlying
	/// integer. The float result comes back by value.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern float DXUtil_Timer(TIMER_COMMAND p0);

	/// <summary>
	/// Cdecl, with one untyped pointer in and an int out. SetLastError makes every call save the
	/// last-error value, whether or not anyone reads it.
	/// </summary>
	[DllImport("ZenvoTia", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern int __CxxDetectRethrow(void* p0);

	/// <summary>
	/// This is one of five RGBAConstruct overloads, and C# picks among them by argument types.
	/// RGBAConstruct(p, 255, 0, 0, 255) with int literals selects this int overload, because the
	/// identity match int to int beats the constant conversion to byte. Passing (byte)255 and so on
	/// selects the byte overload further down, and 1f literals select the float overload.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern RGBAClass* RGBAConstruct(RGBAClass* p0, int p1, int p2, int p3, int p4);

	/// <summary>
	/// Float overload, reached by arguments such as 1f or 0.5f. Plain int literals do not reach it,
	/// since int to float is a worse conversion than the int overload's identity match.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern RGBAClass* RGBAConstruct(RGBAClass* p0, float p1, float p2, float p3, float p4);

	/// <summary>
	/// Any pointer built by one of the RGBAConstruct overloads has this same RGBAClass* type and
	/// can be passed here.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void RGBADestruct(RGBAClass* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void* _PG_malloc(uint p0);

	/// <summary>
	/// Declared StdCall, unlike the neighbouring Cdecl exception helpers, so on x86 the callee pops
	/// its two arguments. A convention that did not match the export would leave the stack
	/// unbalanced after the call.
	/// </summary>
	[DllImport("ZenvoTia", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void _CxxThrowException(void* p0, _s__ThrowInfo* p1);

	/// <summary>
	/// Two ints go in and an _ldiv_t struct comes back by value over Cdecl. A struct returned this
	/// way needs the same field order and sizes on both sides, so _ldiv_t's layout must match the
	/// native one exactly.
	/// </summary>
	[DllImport("ZenvoTia", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern _ldiv_t ldiv(int p0, int p1);

	/// <summary>
	/// Builds into caller storage p0 and returns an alCamera*. CameraDestruct, CameraUpdate and
	/// CameraReset below all take that same pointer type.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern alCamera* CameraConstruct(alCamera* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void CameraDestruct(alCamera* p0);

	/// <summary>
	/// With no managed body, a null p0 goes straight to the native side, since nothing here tests
	/// it.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void CameraUpdate(alCamera* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void CameraReset(alCamera* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void AssetManagerDestruct(alAssetManager* p0);

	/// <summary>
	/// Six parameters: two untyped pointers, a uint, a long, an sbyte* text and a one-byte bool. C#
	/// long is 64 bits, so the native parameter in that position has to be 64 bits as well.
	/// Producing sbyte* from a C# string needs an explicit step, such as
	/// Marshal.StringToHGlobalAnsi or a fixed byte buffer.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void Assert_Handler(void* p0, void* p1, uint p2, long p3, sbyte* p4, [MarshalAs(UnmanagedType.U1)] bool p5);

	/// <summary>
	/// StdCall with SetLastError, where p0 points at an _RTL_CRITICAL_SECTION. Threads share the
	/// struct across calls, so it has to keep one address while in use; it belongs in unmanaged
	/// memory rather than in a movable managed object.
	/// </summary>
	[DllImport("ZenvoTia", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void EnterCriticalSection(_RTL_CRITICAL_SECTION* p0);

	/// <summary>
	/// Cdecl with a pointer and an int; the void result returns nothing to check.
	/// </summary>
	[DllImport("ZenvoTia", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void __CxxUnregisterExceptionObject(void* p0, int p1);

	internal unsafe static void delete(void* p0) => LowMemory.Free(p0);

	/// <summary>
	/// StdCall with a window pointer, a uint, another uint and an int, returning int. All three
	/// value parameters are 32 bits wide, so wider values cannot pass through this declaration.
	/// </summary>
	[DllImport("ZenvoTia", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern int SendMessageA(HWND__* p0, uint p1, uint p2, int p3);

	/// <summary>
	/// Cdecl lets the caller clean up all four arguments (three pointers and an int) after the
	/// call. The int result comes back unchanged.
	/// </summary>
	[DllImport("ZenvoTia", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern int __CxxExceptionFilter(void* p0, void* p1, int p2, void* p3);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void NativeFree(void* p0);

	/// <summary>
	/// Construct-style: the RoadControlPoint is built in place at caller storage p0, and the same
	/// pointer type is returned.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern RoadControlPoint* RoadControlPointConstruct(RoadControlPoint* p0);

	/// <summary>
	/// Pairs with EnterCriticalSection on the same _RTL_CRITICAL_SECTION*. Each Enter has to be
	/// matched by a Leave from the same thread, and wrapping the protected region in try/finally
	/// keeps that pairing when managed code throws.
	/// </summary>
	[DllImport("ZenvoTia", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void LeaveCriticalSection(_RTL_CRITICAL_SECTION* p0);

	/// <summary>
	/// The manager and the entry are separate arguments. The entry's nested type,
	/// NameTable_V2.NameTableManager.NameTableEntry, is exactly what NameTableLookup returns, so a
	/// looked-up entry can be passed here without a cast.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void NameTableRelease(NameTable_V2.NameTableManager* p0, NameTable_V2.NameTableManager.NameTableEntry* p1);

	/// <summary>
	/// Takes no arguments; the one-byte bool is the only signal back from the registration.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[return: MarshalAs(UnmanagedType.U1)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern bool Register_alGraphics_Enums();

	/// <summary>
	/// StdCall with SetLastError. A zero int result means failure, and the cause can then be read
	/// from Marshal.GetLastWin32Error because the runtime saved it. The uint is the spin count used
	/// before a waiting thread blocks.
	/// </summary>
	[DllImport("ZenvoTia", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern int InitializeCriticalSectionAndSpinCount(_RTL_CRITICAL_SECTION* p0, uint p1);

	/// <summary>
	/// The ulong carries the full 0 to 18446744073709551615 range, so the native parameter must be
	/// 64 bits wide to receive it intact.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern PGTimeType* TimeTypeConstruct(PGTimeType* p0, ulong p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void _PG_free(void* p0);

	/// <summary>
	/// Two Mat3DClass pointers and no result. Both have the same type, so the compiler cannot catch
	/// the arguments being swapped.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void MatrixCopy(Mat3DClass* p0, Mat3DClass* p1);

	/// <summary>
	/// The three axis rotations share one signature, a matrix pointer and one float. A call to the
	/// wrong axis compiles just the same.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void MatrixRotateX(Mat3DClass* p0, float p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void MatrixRotateY(Mat3DClass* p0, float p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void MatrixRotateZ(Mat3DClass* p0, float p1);

	/// <summary>
	/// Cdecl release taking a void*. It is the DllImport partner of AllocateMemory in name; both
	/// work with the same untyped pointer, so the compiler cannot tell a pointer from another
	/// allocator apart.
	/// </summary>
	[DllImport("ZenvoTia", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void FreeMemory(void* p0);

	/// <summary>
	/// ThisCall makes p0 the this object, which receives the assignment, and p1 the source. The @
	/// in tbb.@internal lets the C# keyword internal serve as a namespace name.
	/// </summary>
	[DllImport("ZenvoTia", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void QueueIteratorAssign(tbb.@internal.concurrent_queue_iterator_base_v3* p0, tbb.@internal.concurrent_queue_iterator_base_v3* p1);

	/// <summary>
	/// ThisCall with the captured_exception object as this, and nothing returned.
	/// </summary>
	[DllImport("ZenvoTia", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void CapturedExceptionDestruct(tbb.captured_exception* p0);

	/// <summary>
	/// ThisCall with the exception as this, followed by two sbyte* texts. Each text has to stay
	/// readable for the whole call.
	/// </summary>
	[DllImport("ZenvoTia", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void CapturedExceptionSet(tbb.captured_exception* p0, sbyte* p1, sbyte* p2);

	/// <summary>
	/// Cdecl with one untyped pointer and no result.
	/// </summary>
	[DllImport("ZenvoTia", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void __ExceptionPtrDestroy(void* p0);

	/// <summary>
	/// StdCall with no arguments, returning the heap handle as void*. HeapAlloc, HeapReAlloc and
	/// HeapFree all take such a handle as their first argument.
	/// </summary>
	[DllImport("ZenvoTia", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void* GetProcessHeap();

	/// <summary>
	/// Cdecl with two untyped pointers and an int result. The register and unregister declarations
	/// both use plain void*, so the compiler checks nothing about what is passed.
	/// </summary>
	[DllImport("ZenvoTia", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern int __CxxRegisterExceptionObject(void* p0, void* p1);

	/// <summary>
	/// Construct-style for the nested RoadPreset.RoadData type, built in caller storage.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern RoadPreset.RoadData* RoadDataConstruct(RoadPreset.RoadData* p0);

	/// <summary>
	/// Construct-style for RoadPreset.IntersectionData, a sibling nested type, built in caller
	/// storage.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern RoadPreset.IntersectionData* IntersectionDataConstruct(RoadPreset.IntersectionData* p0);

	/// <summary>
	/// The one-byte bool result is read as 0 for false and anything else for true.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[return: MarshalAs(UnmanagedType.U1)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern bool IsGraphicsInitialized();

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void SetGraphicsMode(int p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void BeginFrame();

	/// <summary>
	/// The alPostFxEnum goes as its underlying integer and the flag as a single byte.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void EnablePostFx(alPostFxEnum p0, [MarshalAs(UnmanagedType.U1)] bool p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[return: MarshalAs(UnmanagedType.U1)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern bool IsDeviceLost();

	/// <summary>
	/// A ulong holds bits up to 1UL &lt;&lt; 63, so a mask such as 1UL &lt;&lt; 40 reaches the
	/// native side intact, where a uint parameter could not hold it. The bool goes as one byte.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void SetRenderFlags(ulong p0, [MarshalAs(UnmanagedType.U1)] bool p1);

	/// <summary>
	/// AddRef, Release and Destruct all take the same alTexture*. None of them returns a count, so
	/// the caller cannot learn from these calls when the last reference is gone.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void TextureAddRef(alTexture* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void TextureRelease(alTexture* p0);

	/// <summary>
	/// Takes the texture pointer only and returns void.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void TextureDestruct(alTexture* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void SetFrameTime(float p0);

	/// <summary>
	/// StdCall with the heap handle, a uint flags value and the block. A zero int result signals
	/// failure, with the reason kept by SetLastError.
	/// </summary>
	[DllImport("ZenvoTia", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern int HeapFree(void* p0, uint p1, void* p2);

	/// <summary>
	/// StdCall on an int*, returning the value after the decrement. Starting from 1, a result of 0
	/// shows the caller removed the last count. A static int reached through a fixed statement
	/// supplies the pointer, and a managed int is 4-byte aligned.
	/// </summary>
	[DllImport("ZenvoTia", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern int InterlockedDecrement(int* p0);

	/// <summary>
	/// The float travels by value, and the scene and camera pointers go through unchecked on this
	/// side.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void RenderScene(float p0, alScene* p1, alCamera* p2);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void EndFrame();

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void PresentFrame();

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void UpdateTime(float p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void SetActiveCamera(alCamera* p0);

	/// <summary>
	/// Counterpart of InterlockedDecrement that returns the incremented value, so from 0 the first
	/// call returns 1.
	/// </summary>
	[DllImport("ZenvoTia", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern int InterlockedIncrement(int* p0);

	/// <summary>
	/// Arguments go in this order: window, two ints, two uints, a bool, a multisample enum, then
	/// another bool. Each bool goes as one byte through its own MarshalAs, and the bool result also
	/// comes back as one byte, so only 0 reads as false.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[return: MarshalAs(UnmanagedType.U1)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern bool InitializeGraphics(HWND__* p0, int p1, int p2, uint p3, uint p4, [MarshalAs(UnmanagedType.U1)] bool p5, alMultisampleType p6, [MarshalAs(UnmanagedType.U1)] bool p7);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void ListMemberDestruct(MultiLinkedListMember* p0);

	/// <summary>
	/// StdCall with the heap handle, uint flags and a uint byte count. Unless the flags ask for
	/// exceptions, failure comes back as a null pointer. The uint size limits one request to
	/// 4294967295 bytes.
	/// </summary>
	[DllImport("ZenvoTia", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void* HeapAlloc(void* p0, uint p1, uint p2);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void* AllocateMemory(uint p0);

	/// <summary>
	/// Takes the nested GALMEZA.LoggerClass.LogContextStruct type that LoggerGetContext returns.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void LogContextDestruct(GALMEZA.LoggerClass.LogContextStruct* p0);

	/// <summary>
	/// Cdecl with destination, source and a uint byte count, in C memmove order. Casting a negative
	/// int length to uint turns it into a huge count, for example -1 becomes 4294967295.
	/// </summary>
	[DllImport("ZenvoTia", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void* memmove(void* p0, void* p1, uint p2);

	/// <summary>
	/// Takes the text object, a LanguageType enum by value and an sbyte* text, and returns a
	/// one-byte bool, whose false is the only failure signal.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[return: MarshalAs(UnmanagedType.U1)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern bool GameTextLoad(GameTextClass* p0, LanguageType p1, sbyte* p2);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void GameTextDestruct(GameTextClass* p0);

	[DllImport("ZenvoTia", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void __ExceptionPtrCopy(void* p0, void* p1);

	/// <summary>
	/// Cdecl printer taking one sbyte*. A pointer carries no length, so the end of the text has to
	/// be marked in the bytes themselves, which in C is a trailing zero byte.
	/// </summary>
	[DllImport("ZenvoTia", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void NativeDebugPrint(sbyte* p0);

	/// <summary>
	/// Same shape as NativeDebugPrint, so the compiler cannot catch a message sent to the wrong
	/// printer.
	/// </summary>
	[DllImport("ZenvoTia", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void NativeErrorPrint(sbyte* p0);

	/// <summary>
	/// The two ExceptionConstruct overloads differ only in the second parameter: passing an
	/// std.exception* picks this one and an sbyte** picks the other. ThisCall puts the object being
	/// built, p0, in the this position.
	/// </summary>
	[DllImport("ZenvoTia", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern std.exception* ExceptionConstruct(std.exception* p0, std.exception* p1);

	/// <summary>
	/// sbyte** is a pointer to a text pointer, so the caller passes the address of a variable that
	/// holds the message pointer, not the message pointer itself.
	/// </summary>
	[DllImport("ZenvoTia", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern std.exception* ExceptionConstruct(std.exception* p0, sbyte** p1);

	/// <summary>
	/// ThisCall with the exception object as this; it applies to objects built by either
	/// ExceptionConstruct overload.
	/// </summary>
	[DllImport("ZenvoTia", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void ExceptionDestruct(std.exception* p0);

	/// <summary>
	/// StdCall with the heap, flags, the old block and a new uint size. On failure it returns null
	/// and the old block stays valid, so writing the result over the only copy of the old pointer
	/// would lose that block.
	/// </summary>
	[DllImport("ZenvoTia", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void* HeapReAlloc(void* p0, uint p1, void* p2, uint p3);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void ShutdownGraphics();

	/// <summary>
	/// Returns an alTexture* with no caller storage involved.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern alTexture* GetBackBufferTexture();

	/// <summary>
	/// Two pointers and a uint count, with nothing returned, unlike memmove, which hands back a
	/// pointer.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void CopyMemoryBlock(void* p0, void* p1, uint p2);

	/// <summary>
	/// The ThreadBehaviorType is fixed when the list is built and goes as its underlying integer.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern GenericMultiLinkedList* LinkedListConstruct(GenericMultiLinkedList* p0, ThreadBehaviorType p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void LinkedListDestruct(GenericMultiLinkedList* p0);

	/// <summary>
	/// void** is the address of a pointer variable, not the pointer itself. The
	/// MultiLinkedListMember* result is the type ListMemberDestruct takes.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern MultiLinkedListMember* LinkedListFind(GenericMultiLinkedList* p0, void** p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void RoadDestruct(alRoad* p0);

	/// <summary>
	/// Copy-construct shape: p0 is the storage being built and p1 the source. Both are alRoad*, so
	/// the compiler cannot flag swapped arguments.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern alRoad* RoadCopyConstruct(alRoad* p0, alRoad* p1);

	/// <summary>
	/// The native side receives the pointer itself, so the bytes must stay in place for the call.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void SetDataPath(sbyte* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern alDriverType GetDriverType();

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void ReleaseResources();

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void RestoreResources();

	/// <summary>
	/// Byte overload, reached only when all four components are typed as byte, such as (byte)255 or
	/// byte variables; each component then spans 0 to 255.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern RGBAClass* RGBAConstruct(RGBAClass* p0, byte p1, byte p2, byte p3, byte p4);

	/// <summary>
	/// No-argument overload that builds an RGBAClass from p0 alone.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern RGBAClass* RGBAConstruct(RGBAClass* p0);

	/// <summary>
	/// Ends a critical section set up by InitializeCriticalSectionAndSpinCount. No thread may still
	/// hold or wait on it when this runs.
	/// </summary>
	[DllImport("ZenvoTia", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void DeleteCriticalSection(_RTL_CRITICAL_SECTION* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void FontDestruct(GUIFontClass* p0);

	/// <summary>
	/// The extra bool goes to the native side as a single byte.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern alAssetManager* AssetManagerConstruct(alAssetManager* p0, [MarshalAs(UnmanagedType.U1)] bool p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void AssetManagerAddPath(alAssetManager* p0, sbyte* p1);

	/// <summary>
	/// Takes the manager and an sbyte* name; the result is a one-byte bool.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[return: MarshalAs(UnmanagedType.U1)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern bool AssetManagerFileExists(alAssetManager* p0, sbyte* p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern MegaFileManagerClass* MegaFileManagerConstruct(MegaFileManagerClass* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void MegaFileManagerDestruct(MegaFileManagerClass* p0);

	/// <summary>
	/// Initialization is a separate step from MegaFileManagerConstruct and returns its own bool, so
	/// a built manager can still report failure here, and the caller has to check this result.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[return: MarshalAs(UnmanagedType.U1)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern bool MegaFileManagerInitialize(MegaFileManagerClass* p0);

	/// <summary>
	/// MegaFileClass.MegaFileOpenType is a nested enum passed by value.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void MegaFileManagerSetOpenType(MegaFileManagerClass* p0, MegaFileClass.MegaFileOpenType p1);

	/// <summary>
	/// LuaDatabaseInitialize reports through a one-byte bool, while LuaDatabaseShutdown takes the
	/// same pointer and returns void.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[return: MarshalAs(UnmanagedType.U1)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern bool LuaDatabaseInitialize(LuaMemberFunctionDatabase* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void LuaDatabaseShutdown(LuaMemberFunctionDatabase* p0);

	/// <summary>
	/// Copy-construct shape with target p0 and source p1 of the same type.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern GUIHyperlinkClass* HyperlinkCopyConstruct(GUIHyperlinkClass* p0, GUIHyperlinkClass* p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void PGLib_One_Time_Init();

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void StringBufferDestruct(std.FixedStringBuffer* p0);

	/// <summary>
	/// Both buffers have the same type and the result is a one-byte bool.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[return: MarshalAs(UnmanagedType.U1)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern bool StringBufferEquals(std.FixedStringBuffer* p0, std.FixedStringBuffer* p1);

	/// <summary>
	/// Looks up by a name buffer and returns a GUIEffectClass*. CreateEffect further down has the
	/// same parameter and result types.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern GUIEffectClass* FindEffect(std.FixedStringBuffer* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void IntVectorDestruct(std.IntVector* p0);

	/// <summary>
	/// Register and Unregister take the same three arguments, so an unregister call can pass
	/// exactly the name buffer and void* that were registered. Each returns a one-byte bool.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[return: MarshalAs(UnmanagedType.U1)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern bool EffectControllerRegister(GUIEffectControllerClass* p0, std.FixedStringBuffer* p1, void* p2);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[return: MarshalAs(UnmanagedType.U1)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern bool EffectControllerUnregister(GUIEffectControllerClass* p0, std.FixedStringBuffer* p1, void* p2);

	/// <summary>
	/// StdCall with one void* argument. In COM that argument is reserved and passed as null, and
	/// the int result is an HRESULT in which negative values mean failure. CoUninitialize is
	/// declared further down.
	/// </summary>
	[DllImport("ZenvoTia", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern int CoInitialize(void* p0);

	/// <summary>
	/// The int count goes by value with the pool pointer; ThreadPoolShutdown takes the same pointer
	/// alone.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void ThreadPoolInitialize(ThreadPoolClass* p0, int p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void ThreadPoolShutdown(ThreadPoolClass* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void Init_Floating_Point_Mode();

	/// <summary>
	/// Takes a name buffer and a one-byte bool, and returns the nested NameTableEntry type that
	/// NameTableRelease later accepts.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern NameTable_V2.NameTableManager.NameTableEntry* NameTableLookup(std.FixedStringBuffer* p0, [MarshalAs(UnmanagedType.U1)] bool p1);

	/// <summary>
	/// EffectSetName takes an sbyte* text, and EffectGetName returns one.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void EffectSetName(GUIEffectClass* p0, sbyte* p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern sbyte* EffectGetName(GUIEffectClass* p0);

	/// <summary>
	/// The first EffectSetController overload takes the controller object itself.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void EffectSetController(GUIEffectClass* p0, GUIEffectControllerClass* p1);

	/// <summary>
	/// This EffectSetController overload takes the controller by sbyte* name instead of by
	/// GUIEffectControllerClass*. C# picks the overload from the pointer type passed.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void EffectSetController(GUIEffectClass* p0, sbyte* p1);

	/// <summary>
	/// EffectGetParameterType and EffectGetParameterName take an int index, and
	/// EffectGetParameterCount gives the int bound. A loop from 0 to count - 1 visits each
	/// parameter; for a count of 3 that is indexes 0, 1 and 2.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern int EffectGetParameterType(GUIEffectClass* p0, int p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern sbyte* EffectGetParameterName(GUIEffectClass* p0, int p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern int EffectGetParameterCount(GUIEffectClass* p0);

	/// <summary>
	/// Takes the effect and a name buffer, and returns a one-byte bool.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[return: MarshalAs(UnmanagedType.U1)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern bool EffectHasParameter(GUIEffectClass* p0, std.FixedStringBuffer* p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void SceneDestruct(GUISceneClass* p0);

	/// <summary>
	/// The only argument is a single-byte bool.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void SetGuiEditMode([MarshalAs(UnmanagedType.U1)] bool p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void EventDataDestruct(GUIEventDataClass* p0);

	/// <summary>
	/// LogInfo, LogWarning and LogError share one sbyte* signature, so the severity is chosen only
	/// by which method is called.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void LogInfo(sbyte* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void LogWarning(sbyte* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void LogError(sbyte* p0);

	/// <summary>
	/// The caller gives a FixedStringBuffer* as p1 and gets a FixedStringBuffer* back, the same
	/// type as the storage it passed in.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern std.FixedStringBuffer* ParticleSetGetName(GUIParticleSetDataClass* p0, std.FixedStringBuffer* p1);

	/// <summary>
	/// Takes the component and a name buffer, and returns nothing.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void ComponentSetName(GUIGenericComponentClass* p0, std.FixedStringBuffer* p1);

	/// <summary>
	/// Show, Hide, Enable and Disable take only the component. ComponentSetVisible further down
	/// takes an explicit bool, so visibility can come from a variable without branching.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void ComponentShow(GUIGenericComponentClass* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void ComponentHide(GUIGenericComponentClass* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void ComponentEnable(GUIGenericComponentClass* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void ComponentDisable(GUIGenericComponentClass* p0);

	/// <summary>
	/// ComponentSetBounds and ComponentGetBounds both take Rect*. Because ComponentGetBounds
	/// returns void, its answer can only arrive in the Rect the caller points p1 at.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void ComponentSetBounds(GUIGenericComponentClass* p0, Rect* p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void ComponentGetBounds(GUIGenericComponentClass* p0, Rect* p1);

	/// <summary>
	/// Takes only the component and returns void.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void ComponentUpdateLayout(GUIGenericComponentClass* p0);

	/// <summary>
	/// Takes three Rect* and returns one. RectIntersect further down has the same signature, so the
	/// compiler cannot catch one used in place of the other.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern Rect* RectUnion(Rect* p0, Rect* p1, Rect* p2);

	/// <summary>
	/// Three one-byte bools follow the name and are positional. A call such as (c, name, true,
	/// false, false) depends entirely on their order, which the compiler cannot check because all
	/// three are bool.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[return: MarshalAs(UnmanagedType.U1)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern bool ComponentPlayAnimation(GUIGenericComponentClass* p0, std.FixedStringBuffer* p1, [MarshalAs(UnmanagedType.U1)] bool p2, [MarshalAs(UnmanagedType.U1)] bool p3, [MarshalAs(UnmanagedType.U1)] bool p4);

	/// <summary>
	/// ScreenJustifyType and ScreenVerticalJustifyType are distinct nested enums, so passing one
	/// where the other is expected fails to compile without a cast.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void ComponentSetScreenJustify(GUIGenericComponentClass* p0, GUIGenericComponentClass.ScreenJustifyType p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void ComponentSetScreenVerticalJustify(GUIGenericComponentClass* p0, GUIGenericComponentClass.ScreenVerticalJustifyType p1);

	/// <summary>
	/// Setters for tooltip, event handler and script take a FixedStringBuffer*, while the matching
	/// getters return a bare sbyte* with no length.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void ComponentSetTooltip(GUIGenericComponentClass* p0, std.FixedStringBuffer* p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern sbyte* ComponentGetTooltip(GUIGenericComponentClass* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void ComponentSetEventHandler(GUIGenericComponentClass* p0, std.FixedStringBuffer* p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void ComponentSetScript(GUIGenericComponentClass* p0, std.FixedStringBuffer* p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern sbyte* ComponentGetEventHandler(GUIGenericComponentClass* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern sbyte* ComponentGetScript(GUIGenericComponentClass* p0);

	/// <summary>
	/// Takes only the component.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void ComponentBringToFront(GUIGenericComponentClass* p0);

	/// <summary>
	/// The visibility flag goes as a single byte.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void ComponentSetVisible(GUIGenericComponentClass* p0, [MarshalAs(UnmanagedType.U1)] bool p1);

	/// <summary>
	/// Takes an animation pointer and a GUIAnimationApplicationType by value, and returns a
	/// one-byte bool.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[return: MarshalAs(UnmanagedType.U1)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern bool ComponentApplyAnimation(GUIGenericComponentClass* p0, GUIAnimationClass* p1, GUIAnimationApplicationType p2);

	/// <summary>
	/// The float is the only value argument and passes by value.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void ManagerUpdate(GUIManagerClass* p0, float p1);

	/// <summary>
	/// Returns a float worked out from the manager and scene pointers; ManagerGetSceneAspect has
	/// the same shape.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern float ManagerGetSceneScale(GUIManagerClass* p0, GUISceneClass* p1);

	/// <summary>
	/// The std.IntVector* third argument is the storage the call works on. IntVectorDestruct takes
	/// the same type, and ManagerGetComponentStates has the identical signature.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void ManagerGetComponentTypes(GUIManagerClass* p0, GUIComponentType p1, std.IntVector* p2);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void ManagerRender(GUIManagerClass* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void ManagerClear(GUIManagerClass* p0);

	/// <summary>
	/// The one-byte bool result reads the manager without any other argument.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[return: MarshalAs(UnmanagedType.U1)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern bool ManagerIsDirty(GUIManagerClass* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void ManagerSetViewport(GUIManagerClass* p0, Rect* p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void ManagerReloadTextures(GUIManagerClass* p0);

	/// <summary>
	/// ManagerConstruct, ManagerInitialize, ManagerShutdown and ManagerDestruct all take the same
	/// GUIManagerClass*. Initialize and Shutdown return void, so neither reports failure to the
	/// caller.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern GUIManagerClass* ManagerConstruct(GUIManagerClass* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void ManagerDestruct(GUIManagerClass* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void ManagerInitialize(GUIManagerClass* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void ManagerShutdown(GUIManagerClass* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void ManagerGetComponentStates(GUIManagerClass* p0, GUIComponentType p1, std.IntVector* p2);

	/// <summary>
	/// StdCall with no arguments. Each successful CoInitialize on a thread is balanced by one
	/// CoUninitialize on that same thread.
	/// </summary>
	[DllImport("ZenvoTia", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void CoUninitialize();

	/// <summary>
	/// Caller storage p0 is a FixedStringBuffer and the source p1 a WideString. To_WideChar further
	/// down has the mirrored signature, with those two types swapped.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern std.FixedStringBuffer* To_MultiByte(std.FixedStringBuffer* p0, std.WideString* p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void GuiSystemInitialize();

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void GuiSystemShutdown();

	/// <summary>
	/// Takes only a name buffer.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void LoadGuiScene(std.FixedStringBuffer* p0);

	/// <summary>
	/// StdCall with a uint index, returning void*. A null result can mean either a stored null or
	/// an error; because SetLastError is on, Marshal.GetLastWin32Error tells the two apart.
	/// </summary>
	[DllImport("ZenvoTia", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void* TlsGetValue(uint p0);

	/// <summary>
	/// Returns an std.WideString*, the same type as the storage argument p1; the key comes in p2.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern std.WideString* GameTextGet(GameTextClass* p0, std.WideString* p1, std.FixedStringBuffer* p2);

	/// <summary>
	/// Takes a uint, so any 32-bit pattern works as a seed. A negative int seed needs a cast, for
	/// example unchecked((uint)-1) is 4294967295.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void SetRandomSeed(uint p0);

	/// <summary>
	/// The tick count is a uint, and C#'s default unchecked uint subtraction wraps, so later minus
	/// earlier still gives the right gap across one rollover. For example, 5 minus 4294967291
	/// yields 10.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern uint GetElapsedTicks();

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern GUIEffectClass* CreateEffect(std.FixedStringBuffer* p0);

	/// <summary>
	/// TextureDataConstruct builds in place. TextureDataSetName and TextureDataSetTexture then take
	/// the resulting pointer with a name buffer or an alTexture*.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern GUITextureDataClass* TextureDataConstruct(GUITextureDataClass* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void TextureDataSetName(GUITextureDataClass* p0, std.FixedStringBuffer* p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void TextureDataSetTexture(GUITextureDataClass* p0, alTexture* p1);

	/// <summary>
	/// Nine parameters: positions 3, 4, 6, 7 and 9 are one-byte bools, and 5 and 8 are ints. An int
	/// literal cannot bind to a bool, so true or false put in an int slot fails to compile, but two
	/// bools swapped with each other compile silently.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern alTexture* AssetManagerLoadTexture(alAssetManager* p0, sbyte* p1, [MarshalAs(UnmanagedType.U1)] bool p2, [MarshalAs(UnmanagedType.U1)] bool p3, int p4, [MarshalAs(UnmanagedType.U1)] bool p5, [MarshalAs(UnmanagedType.U1)] bool p6, int p7, [MarshalAs(UnmanagedType.U1)] bool p8);

	/// <summary>
	/// Takes the asset manager and one int level.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void AssetManagerSetQuality(alAssetManager* p0, int p1);

	/// <summary>
	/// Takes no arguments and gives a one-byte bool, like Register_alGraphics_Enums.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[return: MarshalAs(UnmanagedType.U1)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern bool Register_GUIv2_Enums();

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void RegisterGuiLuaFunctions();

	/// <summary>
	/// The uint* p3 is the only parameter that can carry a value back. The one-byte bool reports
	/// whether the string matched.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[return: MarshalAs(UnmanagedType.U1)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern bool EnumStringToValue(EnumConverterClass* p0, std.FixedStringBuffer* p1, std.FixedStringBuffer* p2, uint* p3);

	/// <summary>
	/// Mirror of EnumStringToValue: the uint goes in by value and a FixedStringBuffer* comes last.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[return: MarshalAs(UnmanagedType.U1)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern bool EnumValueToString(EnumConverterClass* p0, std.FixedStringBuffer* p1, uint p2, std.FixedStringBuffer* p3);

	/// <summary>
	/// EnumConverterConstruct and EnumConverterDestruct bracket the converter's lifetime in caller
	/// storage.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern EnumConverterClass* EnumConverterConstruct(EnumConverterClass* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void EnumConverterDestruct(EnumConverterClass* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void QuadCollectionDestruct(GUIQuadCollectionBase* p0);

	/// <summary>
	/// Copy-construct shape with target p0 and source p1 of the same base type.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern GUIQuadCollectionBase* QuadCollectionCopyConstruct(GUIQuadCollectionBase* p0, GUIQuadCollectionBase* p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void ProcessGuiMessages();

	/// <summary>
	/// Three pointers (one of them std.azq*) and a one-byte bool go in, and a one-byte bool comes
	/// out.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[return: MarshalAs(UnmanagedType.U1)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern bool ComponentHandleEvent(GUIGenericComponentClass* p0, std.azq* p1, GUIEventDataClass* p2, [MarshalAs(UnmanagedType.U1)] bool p3);

	/// <summary>
	/// GuiAllocate and GuiFree form another void* pair. Handing a GuiAllocate pointer to delete or
	/// _PG_free would reach a different release entry point, and no type check stops it.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void* GuiAllocate(uint p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void GuiFree(void* p0);

	/// <summary>
	/// The engine interface parameter is GUIEngineInterfaceClass*. The
	/// GUIAlamoEngineInterfaceClass* from EngineInterfaceConstruct is a different pointer type, so
	/// passing it here needs an explicit pointer cast.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void ManagerSetEngineInterface(GUIManagerClass* p0, GUIEngineInterfaceClass* p1, sbyte* p2);

	/// <summary>
	/// The load and unload calls for fonts, textures, animations and effects each take only the
	/// manager, so what they act on comes from the manager's own state rather than from arguments.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void ManagerLoadDefaults(GUIManagerClass* p0);

	/// <summary>
	/// Looks up by a name buffer and returns a GUITextureDataClass*.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern GUITextureDataClass* ManagerFindTexture(GUIManagerClass* p0, std.FixedStringBuffer* p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void ManagerLoadFonts(GUIManagerClass* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void ManagerLoadTextures(GUIManagerClass* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void ManagerLoadAnimations(GUIManagerClass* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void ManagerLoadEffects(GUIManagerClass* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void ManagerUnloadFonts(GUIManagerClass* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void ManagerUnloadTextures(GUIManagerClass* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void ManagerUnloadAnimations(GUIManagerClass* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void ManagerUnloadEffects(GUIManagerClass* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void ManagerClearSelection(GUIManagerClass* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void ManagerResetFocus(GUIManagerClass* p0);

	/// <summary>
	/// Input processing and event flushing take only the manager and return void.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void ManagerProcessInput(GUIManagerClass* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void ManagerFlushEvents(GUIManagerClass* p0);

	/// <summary>
	/// Builds in caller storage and returns the GUIAlamoEngineInterfaceClass* type.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern GUIAlamoEngineInterfaceClass* EngineInterfaceConstruct(GUIAlamoEngineInterfaceClass* p0);

	/// <summary>
	/// Takes only an sbyte* path and returns a one-byte bool.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[return: MarshalAs(UnmanagedType.U1)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern bool FileExists(sbyte* p0);

	/// <summary>
	/// Returns an std.WideString* without any caller-supplied storage, unlike GameTextGet and
	/// To_WideChar, which take the target as an argument.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern std.WideString* DisplayItemGetText(GUIDisplayItemClass* p0);

	/// <summary>
	/// sbyte* in and sbyte* out; the caller did not allocate the returned pointer through this
	/// call.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern sbyte* Strip_Path_And_Extension(sbyte* p0);

	/// <summary>
	/// Copy overload of RGBAConstruct. It is chosen when the second argument is an RGBAClass*
	/// instead of four numbers.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern RGBAClass* RGBAConstruct(RGBAClass* p0, RGBAClass* p1);

	/// <summary>
	/// The four tree option setters each take one single-byte bool.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void TreeSetShowLines(GUITreeClass* p0, [MarshalAs(UnmanagedType.U1)] bool p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void TreeSetShowRoot(GUITreeClass* p0, [MarshalAs(UnmanagedType.U1)] bool p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void TreeSetMultiSelect(GUITreeClass* p0, [MarshalAs(UnmanagedType.U1)] bool p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void TreeSetExpandAll(GUITreeClass* p0, [MarshalAs(UnmanagedType.U1)] bool p1);

	/// <summary>
	/// TreeGetRootLevel takes no index, while TreeGetLevel takes a uint.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern GUITreeClass.GUITreeLevelClass* TreeGetRootLevel(GUITreeClass* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void TreeSetIndent(GUITreeClass* p0, uint p1);

	/// <summary>
	/// TreeGetLevel takes a uint index and TreeGetLevelCount returns a uint, so a loop with i from
	/// 0u while i &lt; count covers each level. With a count of 0 the loop body never runs.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern GUITreeClass.GUITreeLevelClass* TreeGetLevel(GUITreeClass* p0, uint p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern uint TreeGetLevelCount(GUITreeClass* p0);

	/// <summary>
	/// Takes only the tree.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void TreeClear(GUITreeClass* p0);

	/// <summary>
	/// Takes an int index followed by two positional one-byte bools.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void ComboBoxSetSelection(GUIComboBoxClass* p0, int p1, [MarshalAs(UnmanagedType.U1)] bool p2, [MarshalAs(UnmanagedType.U1)] bool p3);

	/// <summary>
	/// ComboBoxSetJustify and ComboBoxGetJustify use GUIFontClass.JustifyType, the same enum as the
	/// text button, text block, edit box and list column justify calls.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void ComboBoxSetJustify(GUIComboBoxClass* p0, GUIFontClass.JustifyType p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern GUIFontClass.JustifyType ComboBoxGetJustify(GUIComboBoxClass* p0);

	/// <summary>
	/// A font, an std.WideString* and a bool go in, and a float comes back.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern float FontGetTextWidth(GUIFontClass* p0, std.WideString* p1, [MarshalAs(UnmanagedType.U1)] bool p2);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern int FontGetHeight(GUIFontClass* p0);

	/// <summary>
	/// Two buffers and two positional one-byte bools go in, and an int comes back.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern int String_Compare(std.FixedStringBuffer* p0, std.FixedStringBuffer* p1, [MarshalAs(UnmanagedType.U1)] bool p2, [MarshalAs(UnmanagedType.U1)] bool p3);

	/// <summary>
	/// SceneReferenceUpdate takes a float step, while SceneReferenceLoad and SceneReferenceUnload
	/// take only the reference.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void SceneReferenceUpdate(GUISceneReferenceClass* p0, float p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void SceneReferenceLoad(GUISceneReferenceClass* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void SceneReferenceUnload(GUISceneReferenceClass* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void TaskManagerFlush(ThreadWrapperTaskManager* p0);

	/// <summary>
	/// Width and height come back as int, not as a Vector2.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern int TextureDataGetWidth(GUITextureDataClass* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern int TextureDataGetHeight(GUITextureDataClass* p0);

	/// <summary>
	/// Takes a float by value and returns a one-byte bool.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[return: MarshalAs(UnmanagedType.U1)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern bool TextureDataUpdate(GUITextureDataClass* p0, float p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[return: MarshalAs(UnmanagedType.U1)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern bool TextureDataIsLoaded(GUITextureDataClass* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void TextureDataDestruct(GUITextureDataClass* p0);

	/// <summary>
	/// The movie name is a FixedStringBuffer*; MovieQuadPlay and MovieQuadStop take only the quad.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void MovieQuadSetMovie(GUIMovieQuadClass* p0, std.FixedStringBuffer* p1);

	/// <summary>
	/// alPrimRenderMode is shared with the textured quad and clock progress render-mode calls.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void MovieQuadSetRenderMode(GUIMovieQuadClass* p0, alPrimRenderMode p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern alPrimRenderMode MovieQuadGetRenderMode(GUIMovieQuadClass* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void MovieQuadPlay(GUIMovieQuadClass* p0);

	/// <summary>
	/// Takes and returns FixedStringBuffer*.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern std.FixedStringBuffer* Build_Uppercase_String(std.FixedStringBuffer* p0);

	/// <summary>
	/// Managed forwarder that passes the model, the name buffer and the bool unchanged to Set_Model
	/// and returns nothing.
	/// </summary>
	internal unsafe static void ModelSetModel(GUI3DModelClass* p0, std.FixedStringBuffer* p1, [MarshalAs(UnmanagedType.U1)] bool p2) => Set_Model(p0, p1, p2);

	/// <summary>
	/// Takes a name buffer and returns a one-byte bool.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[return: MarshalAs(UnmanagedType.U1)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern bool ModelPlayAnimation(GUI3DModelClass* p0, std.FixedStringBuffer* p1);

	/// <summary>
	/// Takes an sbyte*, an int and a second sbyte*, with a C# int being 32 bits.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void FormatString(sbyte* p0, int p1, sbyte* p2);

	/// <summary>
	/// TickerSetSpeed takes a float plus a one-byte bool, and TickerGetSpeed returns the float.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void TickerSetSpeed(GUITickerClass* p0, float p1, [MarshalAs(UnmanagedType.U1)] bool p2);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern float TickerGetSpeed(GUITickerClass* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void SliderBarSetVertical(GUISliderBarClass* p0, [MarshalAs(UnmanagedType.U1)] bool p1);

	/// <summary>
	/// The getter matches the setter's one-byte bool.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[return: MarshalAs(UnmanagedType.U1)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern bool SliderBarIsVertical(GUISliderBarClass* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern GUITextureDataClass* TexturedQuadGetTextureData(GUITexturedQuadClass* p0);

	/// <summary>
	/// Caller storage p1 comes back as the FixedStringBuffer* result.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern std.FixedStringBuffer* TexturedQuadGetTextureName(GUITexturedQuadClass* p0, std.FixedStringBuffer* p1);

	/// <summary>
	/// This setter returns a one-byte bool, unlike most setters here, which return void, so the
	/// caller can see the outcome.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[return: MarshalAs(UnmanagedType.U1)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern bool TexturedQuadSetTexture(GUITexturedQuadClass* p0, std.FixedStringBuffer* p1, [MarshalAs(UnmanagedType.U1)] bool p2);

	/// <summary>
	/// GUITextureDataClass.OrientationType is shared with the text block and frame orientation
	/// calls.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void TexturedQuadSetOrientation(GUITexturedQuadClass* p0, GUITextureDataClass.OrientationType p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void TexturedQuadSetRotation(GUITexturedQuadClass* p0, float p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void TexturedQuadSetRenderMode(GUITexturedQuadClass* p0, alPrimRenderMode p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern alPrimRenderMode TexturedQuadGetRenderMode(GUITexturedQuadClass* p0);

	/// <summary>
	/// Copy-construct into p0 from p1. RenderableWrapperDestruct takes the same pointer type.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern alRenderableThreadWrapper* RenderableWrapperCopyConstruct(alRenderableThreadWrapper* p0, alRenderableThreadWrapper* p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void RenderableWrapperDestruct(alRenderableThreadWrapper* p0);

	/// <summary>
	/// Spacing, scale and speed each pass as one float by value.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void CarouselSetSpacing(GUICarouselClass* p0, float p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void CarouselSetScale(GUICarouselClass* p0, float p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void CarouselSetSpeed(GUICarouselClass* p0, float p1);

	/// <summary>
	/// The colour setters take RGBAClass*, so the caller passes the address of an RGBAClass, for
	/// example one filled by an RGBAConstruct overload.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void CarouselSetNormalColor(GUICarouselClass* p0, RGBAClass* p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void CarouselSetSelectedColor(GUICarouselClass* p0, RGBAClass* p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void CarouselSetDisabledColor(GUICarouselClass* p0, RGBAClass* p1);

	/// <summary>
	/// Takes a uint, so a negative int must be cast and wraps, for example (uint)-1 is 4294967295.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void CarouselSetVisibleCount(GUICarouselClass* p0, uint p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void CarouselAddItem(GUICarouselClass* p0, std.FixedStringBuffer* p1);

	/// <summary>
	/// CarouselSetRange passes two ints by value. CarouselGetRange returns void and writes back
	/// through two int*, which a C# caller can take straight from locals as &amp;min and &amp;max,
	/// because locals are already fixed.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void CarouselSetRange(GUICarouselClass* p0, int p1, int p2);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void CarouselGetRange(GUICarouselClass* p0, int* p1, int* p2);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void CarouselSetWrap(GUICarouselClass* p0, [MarshalAs(UnmanagedType.U1)] bool p1);

	/// <summary>
	/// Caller storage p1 is returned as the FixedStringBuffer* result.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern std.FixedStringBuffer* CarouselGetSelectedItem(GUICarouselClass* p0, std.FixedStringBuffer* p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void CarouselRemoveItem(GUICarouselClass* p0, std.FixedStringBuffer* p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void CarouselClear(GUICarouselClass* p0);

	/// <summary>
	/// Takes a uint index, unlike the list box's int indexes.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void CarouselSetSelectedIndex(GUICarouselClass* p0, uint p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void CarouselRefresh(GUICarouselClass* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void CarouselSetVertical(GUICarouselClass* p0, [MarshalAs(UnmanagedType.U1)] bool p1);

	/// <summary>
	/// ClockProgressSetTexture takes a name buffer, while ClockProgressGetTexture returns the
	/// alTexture* itself.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void ClockProgressSetTexture(GUIClockProgressClass* p0, std.FixedStringBuffer* p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern alTexture* ClockProgressGetTexture(GUIClockProgressClass* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern alPrimRenderMode ClockProgressGetRenderMode(GUIClockProgressClass* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void ClockProgressSetRenderMode(GUIClockProgressClass* p0, alPrimRenderMode p1);

	/// <summary>
	/// The value passes as a float by value.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void ClockProgressSetValue(GUIClockProgressClass* p0, float p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void ClockProgressSetClockwise(GUIClockProgressClass* p0, [MarshalAs(UnmanagedType.U1)] bool p1);

	/// <summary>
	/// GUIIconButtonClass.QuadIDType is its own enum, separate from the text button, frame and
	/// progress bar QuadIDType enums. A value from one will not convert to another without a cast.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void IconButtonSetTexture(GUIIconButtonClass* p0, GUIIconButtonClass.QuadIDType p1, std.FixedStringBuffer* p2);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern alTexture* IconButtonGetTexture(GUIIconButtonClass* p0, GUIIconButtonClass.QuadIDType p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern GUITextureDataClass* IconButtonGetTextureData(GUIIconButtonClass* p0, GUIIconButtonClass.QuadIDType p1);

	/// <summary>
	/// Caller storage p1 comes back as the Vector2* result.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern Vector2* IconButtonGetIconSize(GUIIconButtonClass* p0, Vector2* p1);

	/// <summary>
	/// GroupIsExpanded returns a one-byte bool, and GroupToggle takes only the group.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[return: MarshalAs(UnmanagedType.U1)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern bool GroupIsExpanded(GUIGroupClass* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void GroupToggle(GUIGroupClass* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern std.FixedStringBuffer* LineGetTextureName(GUILineClass* p0, std.FixedStringBuffer* p1);

	/// <summary>
	/// Returns a one-byte bool and takes a trailing bool, in the same shape as
	/// TexturedQuadSetTexture.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[return: MarshalAs(UnmanagedType.U1)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern bool LineSetTexture(GUILineClass* p0, std.FixedStringBuffer* p1, [MarshalAs(UnmanagedType.U1)] bool p2);

	/// <summary>
	/// Width and texture scale each pass as one float.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void LineSetWidth(GUILineClass* p0, float p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void LineSetTextureScale(GUILineClass* p0, float p1);

	/// <summary>
	/// The start, end and offset setters take Vector2* rather than a Vector2 value, so the caller
	/// passes an address, such as &amp;v for a local v.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void LineSetStart(GUILineClass* p0, Vector2* p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void LineSetEnd(GUILineClass* p0, Vector2* p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void LineSetRotation(GUILineClass* p0, float p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void LineSetStartOffset(GUILineClass* p0, Vector2* p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void LineSetEndOffset(GUILineClass* p0, Vector2* p1);

	/// <summary>
	/// LineGetStart and LineGetEnd return a Vector2*, the same type as the caller storage p1.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern Vector2* LineGetStart(GUILineClass* p0, Vector2* p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern Vector2* LineGetEnd(GUILineClass* p0, Vector2* p1);

	/// <summary>
	/// The text and font setters each take a FixedStringBuffer*.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void TextButtonSetText(GUITextButtonClass* p0, std.FixedStringBuffer* p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void TextButtonSetFont(GUITextButtonClass* p0, std.FixedStringBuffer* p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void TextButtonSetJustify(GUITextButtonClass* p0, GUIFontClass.JustifyType p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern GUIFontClass.JustifyType TextButtonGetJustify(GUITextButtonClass* p0);

	/// <summary>
	/// Each text-button flag setter takes a one-byte bool, and its getter returns one.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void TextButtonSetAutoSize(GUITextButtonClass* p0, [MarshalAs(UnmanagedType.U1)] bool p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[return: MarshalAs(UnmanagedType.U1)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern bool TextButtonGetAutoSize(GUITextButtonClass* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void TextButtonSetWordWrap(GUITextButtonClass* p0, [MarshalAs(UnmanagedType.U1)] bool p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[return: MarshalAs(UnmanagedType.U1)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern bool TextButtonGetWordWrap(GUITextButtonClass* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void TextButtonSetShadow(GUITextButtonClass* p0, [MarshalAs(UnmanagedType.U1)] bool p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[return: MarshalAs(UnmanagedType.U1)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern bool TextButtonGetShadow(GUITextButtonClass* p0);

	/// <summary>
	/// Takes a GUITextButtonClass.QuadIDType by value and returns the texture data pointer.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern GUITextureDataClass* TextButtonGetTextureData(GUITextButtonClass* p0, GUITextButtonClass.QuadIDType p1);

	/// <summary>
	/// Takes GUIButtonBase*. A derived button pointer such as GUITextButtonClass* needs an explicit
	/// cast, because C# does not convert between unrelated pointer types.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void ButtonSetCheckState(GUIButtonBase* p0, ButtonCheckState p1, [MarshalAs(UnmanagedType.U1)] bool p2, [MarshalAs(UnmanagedType.U1)] bool p3);

	/// <summary>
	/// Takes the toggle flag as one byte.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void ButtonSetToggle(GUIButtonBase* p0, [MarshalAs(UnmanagedType.U1)] bool p1);

	/// <summary>
	/// TextBlockSetText takes a FixedStringBuffer and TextBlockSetWideText an std.WideString; both
	/// return a one-byte bool.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[return: MarshalAs(UnmanagedType.U1)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern bool TextBlockSetText(GUITextBlockClass* p0, std.FixedStringBuffer* p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[return: MarshalAs(UnmanagedType.U1)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern bool TextBlockSetWideText(GUITextBlockClass* p0, std.WideString* p1);

	/// <summary>
	/// TextBlockSetFont is overloaded by a name buffer or by a GUIFontClass* directly, and the
	/// pointer type passed selects the overload.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void TextBlockSetFont(GUITextBlockClass* p0, std.FixedStringBuffer* p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void TextBlockSetFont(GUITextBlockClass* p0, GUIFontClass* p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void TextBlockSetJustify(GUITextBlockClass* p0, GUIFontClass.JustifyType p1);

	/// <summary>
	/// Vertical justification uses GUIFontClass.VJustifyType, a separate enum from JustifyType, so
	/// the compiler rejects a horizontal value here without a cast.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void TextBlockSetVerticalJustify(GUITextBlockClass* p0, GUIFontClass.VJustifyType p1);

	/// <summary>
	/// Each of the text block's boolean options is a one-byte bool setter, and some have matching
	/// one-byte getters.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void TextBlockSetWordWrap(GUITextBlockClass* p0, [MarshalAs(UnmanagedType.U1)] bool p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void TextBlockSetAutoSize(GUITextBlockClass* p0, [MarshalAs(UnmanagedType.U1)] bool p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void TextBlockSetShadow(GUITextBlockClass* p0, [MarshalAs(UnmanagedType.U1)] bool p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[return: MarshalAs(UnmanagedType.U1)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern bool TextBlockGetShadow(GUITextBlockClass* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void TextBlockSetScrollable(GUITextBlockClass* p0, [MarshalAs(UnmanagedType.U1)] bool p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void TextBlockSetClip(GUITextBlockClass* p0, [MarshalAs(UnmanagedType.U1)] bool p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void TextBlockSetMultiline(GUITextBlockClass* p0, [MarshalAs(UnmanagedType.U1)] bool p1);

	/// <summary>
	/// Line spacing and scroll speed each pass as one float.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void TextBlockSetLineSpacing(GUITextBlockClass* p0, float p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void TextBlockSetScrollSpeed(GUITextBlockClass* p0, float p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void TextBlockSetOutline(GUITextBlockClass* p0, [MarshalAs(UnmanagedType.U1)] bool p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void TextBlockSetAutoScroll(GUITextBlockClass* p0, [MarshalAs(UnmanagedType.U1)] bool p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[return: MarshalAs(UnmanagedType.U1)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern bool TextBlockGetOutline(GUITextBlockClass* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[return: MarshalAs(UnmanagedType.U1)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern bool TextBlockGetAutoScroll(GUITextBlockClass* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void TextBlockSetFitToText(GUITextBlockClass* p0, [MarshalAs(UnmanagedType.U1)] bool p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void TextBlockSetEllipsis(GUITextBlockClass* p0, [MarshalAs(UnmanagedType.U1)] bool p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[return: MarshalAs(UnmanagedType.U1)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern bool TextBlockGetFitToText(GUITextBlockClass* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[return: MarshalAs(UnmanagedType.U1)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern bool TextBlockGetEllipsis(GUITextBlockClass* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void TextBlockSetOrientation(GUITextBlockClass* p0, GUITextureDataClass.OrientationType p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern GUITextureDataClass.OrientationType TextBlockGetOrientation(GUITextBlockClass* p0);

	/// <summary>
	/// Effect names are sbyte* texts both in and out.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void ParticleComponentSetEffect(GUIParticleComponentClass* p0, sbyte* p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern sbyte* ParticleComponentGetEffect(GUIParticleComponentClass* p0);

	/// <summary>
	/// GUIFrameClass.QuadIDType picks the quad for both FrameGetTexture and FrameGetTextureData.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern alTexture* FrameGetTexture(GUIFrameClass* p0, GUIFrameClass.QuadIDType p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern GUITextureDataClass* FrameGetTextureData(GUIFrameClass* p0, GUIFrameClass.QuadIDType p1);

	/// <summary>
	/// Caller storage p1 comes back as the Rect* result.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern Rect* FrameGetClientRect(GUIFrameClass* p0, Rect* p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void FrameSetOrientation(GUIFrameClass* p0, GUITextureDataClass.OrientationType p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern GUITextureDataClass.OrientationType FrameGetOrientation(GUIFrameClass* p0);

	/// <summary>
	/// Returns a one-byte bool with only the frame as input.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[return: MarshalAs(UnmanagedType.U1)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern bool FrameIsTiled(GUIFrameClass* p0);

	/// <summary>
	/// Takes an sbyte* name, unlike most GUI calls, which take a FixedStringBuffer*.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void FullscreenSceneLoad(GUIFullscreen3DSceneClass* p0, sbyte* p1);

	/// <summary>
	/// MenuAddItem and MenuRemoveItem both take a name buffer.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void MenuAddItem(GUIMenuClass* p0, std.FixedStringBuffer* p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void MenuRemoveItem(GUIMenuClass* p0, std.FixedStringBuffer* p1);

	/// <summary>
	/// Looks a component up by name buffer and returns a GUIGenericComponentClass*.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern GUIGenericComponentClass* SceneFindComponent(GUISceneClass* p0, std.FixedStringBuffer* p1);

	/// <summary>
	/// SceneAddComponent takes a name and a component and returns a bool. SceneRemoveComponent
	/// takes the name, while SceneDeleteComponent further down takes the component pointer instead.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[return: MarshalAs(UnmanagedType.U1)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern bool SceneAddComponent(GUISceneClass* p0, std.FixedStringBuffer* p1, GUIGenericComponentClass* p2);

	/// <summary>
	/// SceneSetModal takes a one-byte bool and SceneIsModal returns one.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void SceneSetModal(GUISceneClass* p0, [MarshalAs(UnmanagedType.U1)] bool p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[return: MarshalAs(UnmanagedType.U1)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern bool SceneIsModal(GUISceneClass* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[return: MarshalAs(UnmanagedType.U1)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern bool SceneRemoveComponent(GUISceneClass* p0, std.FixedStringBuffer* p1);

	/// <summary>
	/// Takes a Vector2* and a ulong, and returns a ulong of the same width that RemovePoint,
	/// SetPoint and GetPoint take as their index, so the returned value can go straight back
	/// without conversion.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern ulong BranchingLineAddPoint(GUIBranchingLineClass* p0, Vector2* p1, ulong p2);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void BranchingLineRemovePoint(GUIBranchingLineClass* p0, ulong p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void BranchingLineSetPoint(GUIBranchingLineClass* p0, ulong p1, Vector2* p2, [MarshalAs(UnmanagedType.U1)] bool p3);

	/// <summary>
	/// Caller storage p1 comes back as the result, with the ulong index last.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern Vector2* BranchingLineGetPoint(GUIBranchingLineClass* p0, Vector2* p1, ulong p2);

	/// <summary>
	/// Takes only the bar.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void ProgressBarReset(GUIProgressBarClass* p0);

	/// <summary>
	/// Fill, background and border colours each pass as RGBAClass*.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void ProgressBarSetFillColor(GUIProgressBarClass* p0, RGBAClass* p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void ProgressBarSetBackgroundColor(GUIProgressBarClass* p0, RGBAClass* p1);

	/// <summary>
	/// The segment count is a uint both ways.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern uint ProgressBarGetSegmentCount(GUIProgressBarClass* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void ProgressBarSetSegmentCount(GUIProgressBarClass* p0, uint p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern std.FixedStringBuffer* ProgressBarGetTextureName(GUIProgressBarClass* p0, std.FixedStringBuffer* p1);

	/// <summary>
	/// Texture name comes in as a buffer, and ProgressBarGetTextureName fills caller storage.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void ProgressBarSetTexture(GUIProgressBarClass* p0, std.FixedStringBuffer* p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void ProgressBarSetValue(GUIProgressBarClass* p0, float p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void ProgressBarSetBorderColor(GUIProgressBarClass* p0, RGBAClass* p1);

	/// <summary>
	/// Uses GUIProgressBarClass.QuadIDType, its own nested enum.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern GUITextureDataClass* ProgressBarGetTextureData(GUIProgressBarClass* p0, GUIProgressBarClass.QuadIDType p1);

	/// <summary>
	/// Vertical, reverse and segmented are one-byte bool flags.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void ProgressBarSetVertical(GUIProgressBarClass* p0, [MarshalAs(UnmanagedType.U1)] bool p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void ProgressBarSetReverse(GUIProgressBarClass* p0, [MarshalAs(UnmanagedType.U1)] bool p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void ProgressBarSetSegmented(GUIProgressBarClass* p0, [MarshalAs(UnmanagedType.U1)] bool p1);

	/// <summary>
	/// Takes an std.IntVector* rather than an array, so the values must already sit in such a
	/// vector.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void ProgressBarSetSegmentValues(GUIProgressBarClass* p0, std.IntVector* p1);

	/// <summary>
	/// Takes one float by value.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void AdvancedTickerSetSpeed(GUIAdvancedTickerClass* p0, float p1);

	/// <summary>
	/// Mirror of To_MultiByte: WideString storage p0 is built from the FixedStringBuffer p1.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern std.WideString* To_WideChar(std.WideString* p0, std.FixedStringBuffer* p1);

	/// <summary>
	/// Returns the ColumnClass* that ListBoxRemoveColumn, ListBoxMoveColumnLeft,
	/// ListBoxMoveColumnRight, ColumnSetWidth, ColumnSetJustify and ColumnAutoSize take.
	/// ListBoxSetColumnName addresses a column by int instead.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern GUIListBoxClass.ColumnClass* ListBoxAddColumn(GUIListBoxClass* p0, std.FixedStringBuffer* p1, GUIFontClass.JustifyType p2, [MarshalAs(UnmanagedType.U1)] bool p3);

	/// <summary>
	/// Looks a column up by name buffer and returns the same ColumnClass* type.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern GUIListBoxClass.ColumnClass* ListBoxFindColumn(GUIListBoxClass* p0, std.FixedStringBuffer* p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void ListBoxRemoveColumn(GUIListBoxClass* p0, GUIListBoxClass.ColumnClass* p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void ListBoxMoveColumnLeft(GUIListBoxClass* p0, GUIListBoxClass.ColumnClass* p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void ListBoxMoveColumnRight(GUIListBoxClass* p0, GUIListBoxClass.ColumnClass* p1);

	/// <summary>
	/// The column is an int position here, not a ColumnClass*.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void ListBoxSetColumnName(GUIListBoxClass* p0, int p1, std.FixedStringBuffer* p2);

	/// <summary>
	/// There are two ListBoxAddRow overloads. This native one takes a name buffer; the no-argument
	/// one further down forwards to Add_List_Row.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern GUIListBoxClass.RowClass* ListBoxAddRow(GUIListBoxClass* p0, std.FixedStringBuffer* p1);

	/// <summary>
	/// Managed overload of ListBoxGetRow that forwards both arguments to Find_List_Row. The int
	/// overload right after it is native, and C# picks between them by whether the second argument
	/// is a FixedStringBuffer* or an int.
	/// </summary>
	internal unsafe static GUIListBoxClass.RowClass* ListBoxGetRow(GUIListBoxClass* p0, std.FixedStringBuffer* p1) => Find_List_Row(p0, p1);

	/// <summary>
	/// Int-indexed overload; with ListBoxGetRowCount, a loop from 0 to count - 1 reaches each row.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern GUIListBoxClass.RowClass* ListBoxGetRow(GUIListBoxClass* p0, int p1);

	/// <summary>
	/// ListBoxRemoveRow names the row by buffer, while ListBoxDeleteRow takes the RowClass*
	/// pointer.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void ListBoxRemoveRow(GUIListBoxClass* p0, std.FixedStringBuffer* p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void ListBoxDeleteRow(GUIListBoxClass* p0, GUIListBoxClass.RowClass* p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void ListBoxSelectRow(GUIListBoxClass* p0, GUIListBoxClass.RowClass* p1);

	/// <summary>
	/// ListBoxGetRowCount returns an int, so a negative result passes through as is.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern int ListBoxGetRowCount(GUIListBoxClass* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern int ListBoxGetRowIndex(GUIListBoxClass* p0, int p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void ListBoxClear(GUIListBoxClass* p0);

	/// <summary>
	/// Header and row fonts each take a name buffer, and the row height is a float.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void ListBoxSetHeaderFont(GUIListBoxClass* p0, std.FixedStringBuffer* p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void ListBoxSetRowFont(GUIListBoxClass* p0, std.FixedStringBuffer* p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void ListBoxSetRowHeight(GUIListBoxClass* p0, float p1);

	/// <summary>
	/// The selected and top indexes are ints, and ListBoxSetTopIndex takes the same type back.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern int ListBoxGetSelectedIndex(GUIListBoxClass* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern int ListBoxGetTopIndex(GUIListBoxClass* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void ListBoxSetTopIndex(GUIListBoxClass* p0, int p1);

	/// <summary>
	/// Each list box option flag goes as a single byte.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void ListBoxSetShowHeader(GUIListBoxClass* p0, [MarshalAs(UnmanagedType.U1)] bool p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void ListBoxSetMultiSelect(GUIListBoxClass* p0, [MarshalAs(UnmanagedType.U1)] bool p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void ListBoxSetSortable(GUIListBoxClass* p0, [MarshalAs(UnmanagedType.U1)] bool p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void ListBoxSetShowGrid(GUIListBoxClass* p0, [MarshalAs(UnmanagedType.U1)] bool p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void ListBoxSetAutoScroll(GUIListBoxClass* p0, [MarshalAs(UnmanagedType.U1)] bool p1);

	/// <summary>
	/// Takes a name buffer rather than a ColumnClass*.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void ListBoxSortByColumn(GUIListBoxClass* p0, std.FixedStringBuffer* p1);

	/// <summary>
	/// Five RowSetItem overloads exist. Among the first four, the argument after the row is a
	/// NameTableRef* or a FixedStringBuffer*, and the fourth argument a FixedStringBuffer* or a
	/// WideString*, giving four combinations that return void. C# picks among them from the two
	/// pointer types passed.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void RowSetItem(GUIListBoxClass.RowClass* p0, NameTable_V2.NameTableRef* p1, GUIDisplayItemClass.DataFormatType p2, std.FixedStringBuffer* p3, RGBAClass* p4, [MarshalAs(UnmanagedType.U1)] bool p5);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void RowSetItem(GUIListBoxClass.RowClass* p0, std.FixedStringBuffer* p1, GUIDisplayItemClass.DataFormatType p2, std.FixedStringBuffer* p3, RGBAClass* p4, [MarshalAs(UnmanagedType.U1)] bool p5);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void RowSetItem(GUIListBoxClass.RowClass* p0, NameTable_V2.NameTableRef* p1, GUIDisplayItemClass.DataFormatType p2, std.WideString* p3, RGBAClass* p4, [MarshalAs(UnmanagedType.U1)] bool p5);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void RowSetItem(GUIListBoxClass.RowClass* p0, std.FixedStringBuffer* p1, GUIDisplayItemClass.DataFormatType p2, std.WideString* p3, RGBAClass* p4, [MarshalAs(UnmanagedType.U1)] bool p5);

	/// <summary>
	/// The fifth RowSetItem overload takes a GUIComponentType instead of a value and returns a
	/// GUIGenericComponentClass*.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern GUIGenericComponentClass* RowSetItem(GUIListBoxClass.RowClass* p0, std.FixedStringBuffer* p1, GUIComponentType p2);

	/// <summary>
	/// Managed forwarder to Find_Row_Item that returns its GUIDisplayItemClass* unchanged.
	/// </summary>
	internal unsafe static GUIDisplayItemClass* RowGetItem(GUIListBoxClass.RowClass* p0, std.FixedStringBuffer* p1) => Find_Row_Item(p0, p1);

	/// <summary>
	/// Takes a float width and a one-byte bool.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void ColumnSetWidth(GUIListBoxClass.ColumnClass* p0, float p1, [MarshalAs(UnmanagedType.U1)] bool p2);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void ColumnSetJustify(GUIListBoxClass.ColumnClass* p0, GUIFontClass.JustifyType p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void ColumnAutoSize(GUIListBoxClass.ColumnClass* p0);

	/// <summary>
	/// Returns a float from the manager and scene pointers, like ManagerGetSceneScale.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern float ManagerGetSceneAspect(GUIManagerClass* p0, GUISceneClass* p1);

	/// <summary>
	/// Caller storage SceneHandle* p1 comes back as the result, with the scene name and a uint
	/// last.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern SceneHandle* ManagerLoadScene(GUIManagerClass* p0, SceneHandle* p1, std.FixedStringBuffer* p2, uint p3);

	/// <summary>
	/// ManagerSaveScene takes the name then the scene, and ManagerSaveSceneAs further down takes
	/// the scene then the name. Their types differ, so writing either call in the other's order
	/// fails to compile.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[return: MarshalAs(UnmanagedType.U1)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern bool ManagerSaveScene(GUIManagerClass* p0, std.FixedStringBuffer* p1, GUISceneClass* p2);

	/// <summary>
	/// A GUIComponentType and an int go in, and a texture data pointer comes back.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern GUITextureDataClass* ManagerGetDefaultTexture(GUIManagerClass* p0, GUIComponentType p1, int p2);

	/// <summary>
	/// Colour and int options both take a uint, and float options a float. A colour literal such as
	/// 0xFF00FF00 is already a uint in C#, because it exceeds int's range.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void ManagerSetColorOption(GUIManagerClass* p0, std.FixedStringBuffer* p1, uint p2);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void ManagerSetIntOption(GUIManagerClass* p0, std.FixedStringBuffer* p1, uint p2);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void ManagerSetFloatOption(GUIManagerClass* p0, std.FixedStringBuffer* p1, float p2);

	/// <summary>
	/// EditBoxSetFont takes a name, while EditBoxGetFont returns the GUIFontClass* itself.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void EditBoxSetFont(GUIEditBoxClass* p0, std.FixedStringBuffer* p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern GUIFontClass* EditBoxGetFont(GUIEditBoxClass* p0);

	/// <summary>
	/// Password, read-only and numeric are one-byte bool flags.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void EditBoxSetPassword(GUIEditBoxClass* p0, [MarshalAs(UnmanagedType.U1)] bool p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void EditBoxSetReadOnly(GUIEditBoxClass* p0, [MarshalAs(UnmanagedType.U1)] bool p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void EditBoxSetJustify(GUIEditBoxClass* p0, GUIFontClass.JustifyType p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern GUIFontClass.JustifyType EditBoxGetJustify(GUIEditBoxClass* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void EditBoxSetNumeric(GUIEditBoxClass* p0, [MarshalAs(UnmanagedType.U1)] bool p1);

	/// <summary>
	/// GALMEZA.PGLogger.LogLevel is passed by value; the answer is a one-byte bool.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[return: MarshalAs(UnmanagedType.U1)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern bool LoggerIsLevelEnabled(GALMEZA.PGLogger* p0, GALMEZA.PGLogger.LogLevel p1);

	/// <summary>
	/// Takes the same LogLevel type as LoggerIsLevelEnabled, plus an std.fq* and a location
	/// pointer, and returns nothing.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void LoggerWrite(GALMEZA.PGLogger* p0, GALMEZA.PGLogger.LogLevel p1, std.fq* p2, GALMEZA.PGLogLocation* p3);

	/// <summary>
	/// LoggerConstruct builds in place, and LoggerGetContext returns the LogContextStruct* that
	/// LogContextDestruct accepts.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern GALMEZA.LoggerClass* LoggerConstruct(GALMEZA.LoggerClass* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern GALMEZA.LoggerClass.LogContextStruct* LoggerGetContext(GALMEZA.LoggerClass* p0);

	/// <summary>
	/// Takes only the tooltip.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void TooltipUpdate(GUITooltipClass* p0);

	/// <summary>
	/// The tooltip getters return typed pointers that the text block, frame, line and textured quad
	/// functions above accept directly.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern GUITextBlockClass* TooltipGetTextBlock(GUITooltipClass* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern GUIFrameClass* TooltipGetFrame(GUITooltipClass* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern GUILineClass* TooltipGetTopLine(GUITooltipClass* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern GUILineClass* TooltipGetBottomLine(GUITooltipClass* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern GUITexturedQuadClass* TooltipGetIcon(GUITooltipClass* p0);

	/// <summary>
	/// Delay, fade time, max width and padding each pass as one float, and the fade time and max
	/// width getters return float.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void TooltipSetDelay(GUITooltipClass* p0, float p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void TooltipSetFadeTime(GUITooltipClass* p0, float p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern float TooltipGetFadeTime(GUITooltipClass* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void TooltipSetMaxWidth(GUITooltipClass* p0, float p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern float TooltipGetMaxWidth(GUITooltipClass* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void TooltipSetPadding(GUITooltipClass* p0, float p1);

	/// <summary>
	/// Reverse shape of GameTextGet: a WideString* goes in and a FixedStringBuffer* comes out.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern std.FixedStringBuffer* GameTextFindKey(GameTextClass* p0, std.WideString* p1);

	/// <summary>
	/// Caller storage std.bxb* p1 comes back as the result.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern std.bxb* BranchingLineGetPoints(GUIBranchingLineClass* p0, std.bxb* p1);

	/// <summary>
	/// Takes a wide string and returns an int.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern int ComboBoxAddItem(GUIComboBoxClass* p0, std.WideString* p1);

	/// <summary>
	/// AnimationConstruct copies from another GUIAnimationClass* or builds from a name buffer, and
	/// the pointer type passed selects the overload.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern GUIAnimationClass* AnimationConstruct(GUIAnimationClass* p0, GUIAnimationClass* p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern GUIAnimationClass* AnimationConstruct(GUIAnimationClass* p0, std.FixedStringBuffer* p1);

	/// <summary>
	/// Takes a component and a float time.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void AnimationApply(GUIAnimationClass* p0, GUIGenericComponentClass* p1, float p2);

	/// <summary>
	/// AnimationSetDuration and AnimationReset both key on GUIAnimationApplicationType.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void AnimationSetDuration(GUIAnimationClass* p0, GUIAnimationApplicationType p1, float p2);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void AnimationReset(GUIAnimationClass* p0, GUIAnimationApplicationType p1);

	/// <summary>
	/// Same signature as RectUnion.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern Rect* RectIntersect(Rect* p0, Rect* p1, Rect* p2);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern GUIAnimationClass* ComponentFindAnimation(GUIGenericComponentClass* p0, std.FixedStringBuffer* p1);

	/// <summary>
	/// Start, time, progress and update each return a float.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern float ComponentStartAnimation(GUIGenericComponentClass* p0, std.FixedStringBuffer* p1, [MarshalAs(UnmanagedType.U1)] bool p2);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern float ComponentGetAnimationTime(GUIGenericComponentClass* p0, float p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern float ComponentGetAnimationProgress(GUIGenericComponentClass* p0, float p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern float ComponentUpdateAnimation(GUIGenericComponentClass* p0, float p1, GUIAnimationApplicationType p2);

	/// <summary>
	/// ComponentRemoveAnimation takes one animation pointer, while ComponentStopAnimations takes
	/// only the component.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void ComponentRemoveAnimation(GUIGenericComponentClass* p0, GUIAnimationClass* p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void ComponentStopAnimations(GUIGenericComponentClass* p0);

	/// <summary>
	/// The GUIComponentType value picks what ManagerCreateComponent returns as a
	/// GUIGenericComponentClass*.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern GUIGenericComponentClass* ManagerCreateComponent(GUIManagerClass* p0, GUIComponentType p1);

	/// <summary>
	/// Looks an animation up by name buffer on the manager.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern GUIAnimationClass* ManagerFindAnimation(GUIManagerClass* p0, std.FixedStringBuffer* p1);

	/// <summary>
	/// Takes a text buffer and a one-byte bool.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void EditBoxSetText(GUIEditBoxClass* p0, std.FixedStringBuffer* p1, [MarshalAs(UnmanagedType.U1)] bool p2);

	/// <summary>
	/// FontConstruct is overloaded as a copy from p1 or as a plain build into p0.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern GUIFontClass* FontConstruct(GUIFontClass* p0, GUIFontClass* p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern GUIFontClass* FontConstruct(GUIFontClass* p0);

	/// <summary>
	/// No-argument ListBoxAddRow that forwards to Add_List_Row and returns its RowClass* unchanged.
	/// </summary>
	internal unsafe static GUIListBoxClass.RowClass* ListBoxAddRow(GUIListBoxClass* p0) => Add_List_Row(p0);

	/// <summary>
	/// Takes an int index and a one-byte bool.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void ListBoxSetSelectedIndex(GUIListBoxClass* p0, int p1, [MarshalAs(UnmanagedType.U1)] bool p2);

	/// <summary>
	/// Scroll up and down take only the list box.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void ListBoxScrollUp(GUIListBoxClass* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void ListBoxScrollDown(GUIListBoxClass* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void MovieQuadStop(GUIMovieQuadClass* p0);

	/// <summary>
	/// Two positional one-byte bools whose order the compiler cannot check.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void QuadRenderableSetFlip(GUIQuadRenderableBase* p0, [MarshalAs(UnmanagedType.U1)] bool p1, [MarshalAs(UnmanagedType.U1)] bool p2);

	/// <summary>
	/// Takes the component pointer, unlike SceneRemoveComponent, which takes a name.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void SceneDeleteComponent(GUISceneClass* p0, GUIGenericComponentClass* p1);

	/// <summary>
	/// ManagerSaveSceneAs: the scene comes before the name, the reverse of ManagerSaveScene.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[return: MarshalAs(UnmanagedType.U1)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern bool ManagerSaveSceneAs(GUIManagerClass* p0, GUISceneClass* p1, std.FixedStringBuffer* p2);

	/// <summary>
	/// Takes a reader, a scene, user data and an int; the one-byte bool result is the whole
	/// outcome.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[return: MarshalAs(UnmanagedType.U1)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern bool LoadSceneFromChunks(ChunkFile.ChunkFileReaderClass* p0, alScene* p1, alUtils.alUserData* p2, int p3);

	/// <summary>
	/// FileConstruct builds from an sbyte* path. ChunkReaderConstruct and ChunkWriterConstruct then
	/// take the resulting FileClass*, so the file object has to exist before either.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern FileClass* FileConstruct(FileClass* p0, sbyte* p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void FileDestruct(FileClass* p0);

	/// <summary>
	/// Reader construction takes the FileClass*. ChunkReaderDestruct and FileDestruct each take
	/// their own pointer.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern ChunkFile.ChunkFileReaderClass* ChunkReaderConstruct(ChunkFile.ChunkFileReaderClass* p0, FileClass* p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void ChunkReaderDestruct(ChunkFile.ChunkFileReaderClass* p0);

	/// <summary>
	/// All arguments pass by value (an enum, two ints, two more enums and a one-byte bool), and
	/// nothing comes back.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void CreateAuxiliaryRenderTarget(alAuxiliaryRTEnum p0, int p1, int p2, alRenderTargetType p3, alMultisampleType p4, [MarshalAs(UnmanagedType.U1)] bool p5);

	/// <summary>
	/// Takes an alRenderTarget* among its by-value enums and ints.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void CreateAuxiliaryDepthBuffer(alAuxiliaryDepthBufferEnum p0, int p1, int p2, alDepthBufferType p3, alRenderTarget* p4, alMultisampleType p5);

	/// <summary>
	/// Takes one int.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void ReleaseAuxiliaryTarget(int p0);

	/// <summary>
	/// The camera controller calls all take the same alSimpleCameraController*.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern alSimpleCameraController* CameraControllerConstruct(alSimpleCameraController* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void CameraControllerDestruct(alSimpleCameraController* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void CameraControllerReset(alSimpleCameraController* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void CameraControllerBeginDrag(alSimpleCameraController* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void CameraControllerEndDrag(alSimpleCameraController* p0);

	/// <summary>
	/// Takes two floats, a one-byte bool and another float, and returns a one-byte bool.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[return: MarshalAs(UnmanagedType.U1)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern bool CameraControllerHandleMouse(alSimpleCameraController* p0, float p1, float p2, [MarshalAs(UnmanagedType.U1)] bool p3, float p4);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void CameraControllerSetOrbitMode(alSimpleCameraController* p0, [MarshalAs(UnmanagedType.U1)] bool p1);

	/// <summary>
	/// Takes the controller, an alCamera* and a float.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void CameraControllerUpdate(alSimpleCameraController* p0, alCamera* p1, float p2);

	/// <summary>
	/// Writes through a ChunkFileWriterClass*, which ChunkWriterConstruct builds from a FileClass*
	/// plus two uints and a bool.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[return: MarshalAs(UnmanagedType.U1)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern bool AssetManagerSaveModel(alAssetManager* p0, ChunkFile.ChunkFileWriterClass* p1, alHModel* p2);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern ChunkFile.ChunkFileWriterClass* ChunkWriterConstruct(ChunkFile.ChunkFileWriterClass* p0, FileClass* p1, uint p2, uint p3, [MarshalAs(UnmanagedType.U1)] bool p4);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void ChunkWriterDestruct(ChunkFile.ChunkFileWriterClass* p0);

	/// <summary>
	/// The open calls take an sbyte* and a uint, and the close calls take only the writer. Each
	/// returns a one-byte bool, so every step of a nested write can be checked.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[return: MarshalAs(UnmanagedType.U1)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern bool ChunkWriterOpenChunk(ChunkFile.ChunkFileWriterClass* p0, sbyte* p1, uint p2);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[return: MarshalAs(UnmanagedType.U1)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern bool ChunkWriterCloseChunk(ChunkFile.ChunkFileWriterClass* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[return: MarshalAs(UnmanagedType.U1)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern bool ChunkWriterOpenMicroChunk(ChunkFile.ChunkFileWriterClass* p0, sbyte* p1, uint p2);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[return: MarshalAs(UnmanagedType.U1)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern bool ChunkWriterCloseMicroChunk(ChunkFile.ChunkFileWriterClass* p0);

	/// <summary>
	/// Takes only the writer and returns a one-byte bool.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[return: MarshalAs(UnmanagedType.U1)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern bool ChunkWriterFlush(ChunkFile.ChunkFileWriterClass* p0);

	/// <summary>
	/// ChunkWriterWrite is overloaded by value type: RGBAClass*, sbyte* and float. A literal such
	/// as 1.5f picks the float overload. A double 1.5 has no implicit conversion to float, so it
	/// fails to compile rather than narrowing.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[return: MarshalAs(UnmanagedType.U1)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern bool ChunkWriterWrite(ChunkFile.ChunkFileWriterClass* p0, RGBAClass* p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[return: MarshalAs(UnmanagedType.U1)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern bool ChunkWriterWrite(ChunkFile.ChunkFileWriterClass* p0, sbyte* p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[return: MarshalAs(UnmanagedType.U1)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern bool ChunkWriterWrite(ChunkFile.ChunkFileWriterClass* p0, float p1);

	/// <summary>
	/// ModelFindBone returns an int index, the same type ModelGetBoneName takes, so a found index
	/// can go straight back.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern int ModelFindBone(alHModel* p0, sbyte* p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern sbyte* ModelGetBoneName(alHModel* p0, int p1);

	/// <summary>
	/// ModelGetBoneCount and ModelGetSubObjectCount return ints, and the sub-object accessors also
	/// take int indexes.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern int ModelGetBoneCount(alHModel* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern int ModelGetSubObjectCount(alHModel* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern alRenderable* ModelGetSubObject(alHModel* p0, int p1);

	/// <summary>
	/// ModelAttachSubObject returns void, while ModelDetachSubObject returns a one-byte bool.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void ModelAttachSubObject(alHModel* p0, alRenderable* p1, int p2, alHModel.SubObjectTransformModeEnum p3);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[return: MarshalAs(UnmanagedType.U1)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern bool ModelDetachSubObject(alHModel* p0, alRenderable* p1);

	/// <summary>
	/// Three positional one-byte bools follow the path. The result is an alRenderable*, the same
	/// type ModelGetSubObject returns.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern alRenderable* AssetManagerLoadModel(alAssetManager* p0, sbyte* p1, [MarshalAs(UnmanagedType.U1)] bool p2, [MarshalAs(UnmanagedType.U1)] bool p3, [MarshalAs(UnmanagedType.U1)] bool p4);

	/// <summary>
	/// Takes a path and one bool, and returns a one-byte bool.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[return: MarshalAs(UnmanagedType.U1)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern bool AssetManagerLoadAnimation(alAssetManager* p0, sbyte* p1, [MarshalAs(UnmanagedType.U1)] bool p2);

	/// <summary>
	/// The reader's open and close calls take only the reader and return a one-byte bool, unlike
	/// the writer's open calls, which take an sbyte* and a uint.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[return: MarshalAs(UnmanagedType.U1)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern bool ChunkReaderOpenChunk(ChunkFile.ChunkFileReaderClass* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[return: MarshalAs(UnmanagedType.U1)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern bool ChunkReaderCloseChunk(ChunkFile.ChunkFileReaderClass* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[return: MarshalAs(UnmanagedType.U1)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern bool ChunkReaderOpenMicroChunk(ChunkFile.ChunkFileReaderClass* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[return: MarshalAs(UnmanagedType.U1)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern bool ChunkReaderCloseMicroChunk(ChunkFile.ChunkFileReaderClass* p0);

	/// <summary>
	/// The ChunkReaderRead overloads mirror the writer's: RGBAClass*, FixedStringBuffer* and
	/// float*. The float overload takes a pointer, so a C# caller passes &amp;local.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[return: MarshalAs(UnmanagedType.U1)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern bool ChunkReaderRead(ChunkFile.ChunkFileReaderClass* p0, RGBAClass* p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[return: MarshalAs(UnmanagedType.U1)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern bool ChunkReaderRead(ChunkFile.ChunkFileReaderClass* p0, std.FixedStringBuffer* p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[return: MarshalAs(UnmanagedType.U1)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern bool ChunkReaderRead(ChunkFile.ChunkFileReaderClass* p0, float* p1);

	/// <summary>
	/// MeshSetSubMesh and MeshRemoveSubMesh take an int sub-mesh position.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void MeshSetSubMesh(alRenderableMesh* p0, int p1, alMesh* p2);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void MeshRemoveSubMesh(alRenderableMesh* p0, int p1);

	/// <summary>
	/// Takes a light context and an alDirectionalLight*.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void LightContextAddLight(alLightContext* p0, alDirectionalLight* p1);

	/// <summary>
	/// Builds an alSimpleScene in caller storage.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern alSimpleScene* SimpleSceneConstruct(alSimpleScene* p0);

	/// <summary>
	/// Takes an alScene* and returns an alTerrain*.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern alTerrain* SceneGetTerrain(alScene* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void SceneSetCamera(alScene* p0, alCamera* p1);

	/// <summary>
	/// The direction passes as Vector3*, so the caller gives an address.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern alDirectionalLight* DirectionalLightConstruct(alDirectionalLight* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void DirectionalLightSetDirection(alDirectionalLight* p0, Vector3* p1);

	/// <summary>
	/// Box3Class* p1 is caller storage; the call returns void.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void TerrainGetBounds(alTerrain* p0, Box3Class* p1);

	/// <summary>
	/// The three CompareAndSwapByte variants share one signature. The caller chooses among them by
	/// name alone, and because p1 and p2 are both sbyte, the compiler cannot catch them swapped.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern sbyte CompareAndSwapByte(void* p0, sbyte p1, sbyte p2);

	/// <summary>
	/// Takes one int and returns nothing; the two other SpinPause variants have the same shape.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void SpinPause(int p0);

	/// <summary>
	/// StdCall with no arguments and an int result. SetLastError still adds the last-error capture
	/// to each call.
	/// </summary>
	[DllImport("ZenvoTia", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern int SwitchToThread();

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern sbyte CompareAndSwapByteRelaxed(void* p0, sbyte p1, sbyte p2);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void SpinPauseRelaxed(int p0);

	/// <summary>
	/// CinematicShotConstruct builds in place, and CinematicShotSetFrame takes a uint frame.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern alCinematicShot* CinematicShotConstruct(alCinematicShot* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void CinematicShotSetFrame(alCinematicShot* p0, uint p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern sbyte CompareAndSwapByteOrdered(void* p0, sbyte p1, sbyte p2);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void SpinPauseOrdered(int p0);

	/// <summary>
	/// StdCall returning an int, nonzero on success. After a zero result, SetLastError keeps the
	/// reason available.
	/// </summary>
	[DllImport("ZenvoTia", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern int CloseHandle(void* p0);

	/// <summary>
	/// Takes only the channel and returns a one-byte bool.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[return: MarshalAs(UnmanagedType.U1)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern bool IpcChannelIsConnected(PGPlatform.MSIPCChannelType* p0);

	/// <summary>
	/// IpcChannelRead and IpcChannelWrite share (channel, buffer, uint, uint) and return a uint.
	/// The two uints are positional, so swapping them is not a compile error.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern uint IpcChannelRead(PGPlatform.MSIPCChannelType* p0, void* p1, uint p2, uint p3);

	/// <summary>
	/// Returns a one-byte bool for the close.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[return: MarshalAs(UnmanagedType.U1)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern bool IpcChannelClose(PGPlatform.MSIPCChannelType* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern uint IpcChannelWrite(PGPlatform.MSIPCChannelType* p0, void* p1, uint p2, uint p3);

	/// <summary>
	/// One sbyte* name and two separate channel pointers as caller storage. IpcChannelOpen takes a
	/// name, one channel and a uint.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[return: MarshalAs(UnmanagedType.U1)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern bool IpcChannelCreatePair(sbyte* p0, PGPlatform.MSIPCChannelType* p1, PGPlatform.MSIPCChannelType* p2);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[return: MarshalAs(UnmanagedType.U1)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern bool IpcChannelOpen(sbyte* p0, PGPlatform.MSIPCChannelType* p1, uint p2);

	/// <summary>
	/// Takes a uint and returns a uint.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern uint IpcChannelWait(PGPlatform.MSIPCChannelType* p0, uint p1);

	/// <summary>
	/// Takes no arguments and returns an untyped pointer.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void* _getFiberPtrId();

	/// <summary>
	/// Cdecl with one int and no result.
	/// </summary>
	[DllImport("ZenvoTia", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void _amsg_exit(int p0);

	/// <summary>
	/// Parameterless and void, so its effect is not reported to the caller.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void __security_init_cookie();

	/// <summary>
	/// StdCall with a uint duration, which accepts 0 through 4294967295 and no negative values.
	/// </summary>
	[DllImport("ZenvoTia", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void Sleep(uint p0);

	/// <summary>
	/// Cdecl, parameterless and void.
	/// </summary>
	[DllImport("ZenvoTia", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void _cexit();

	/// <summary>
	/// Takes _EXCEPTION_POINTERS* and returns an int.
	/// </summary>
	[DllImport("ZenvoTia", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern int __FrameUnwindFilter(_EXCEPTION_POINTERS* p0);

	/// <summary>
	/// Cdecl, parameterless and void, with SetLastError capture after the call.
	/// </summary>
	[DllImport("ZenvoTia", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void terminate();
}
