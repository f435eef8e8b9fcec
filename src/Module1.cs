/*
 * Connects managed proxy objects to a native host library by declaring cdecl entry points into
 * HostNative and pointer-encoding imports from KERNEL32. Around them sit raw-pointer helpers, most
 * of which read or write the first 8 bytes of a native object as a pointer, handle or value.
 * Marshal and Convert functions turn proxies into native pointers and native values back into
 * proxies. Storage helpers choose plain new or a large-block path by byte count, and the matching
 * frees are handed the same byte count. Module load raises loadCount, while OnDomainUnload and
 * ReleaseLanguageSupport lower it and call ShutdownRuntime when it reaches zero. Exit-list setup
 * allocates only after EnsureLockObject reports a depth-counted lock object.
 */
using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Runtime.ConstrainedExecution;
using System.Runtime.InteropServices;
using System.Security;
using System.Threading;

internal partial class Module1
{
    /// <summary>
    /// The first OnDomainUnload call that gets past the exitCallbackCount check sets this to 1
    /// through Interlocked.Exchange. Later unload events therefore skip the exit work until
    /// ResetUnloadInProgress writes 0 back. FixedAddressValueType keeps each of these statics at
    /// one address, so native code can hold pointers to them.
    /// </summary>
    [System.Runtime.CompilerServices.FixedAddressValueType]
    internal static int unloadInProgress;

    /// <summary>
    /// ResetLoadProgress returns this to its default value.
    /// </summary>
    [System.Runtime.CompilerServices.FixedAddressValueType]
    internal static CrtImplementationDetails.Progress loadProgress;

    /// <summary>
    /// ResetUnloadProgress returns this to its default value.
    /// </summary>
    [System.Runtime.CompilerServices.FixedAddressValueType]
    internal static CrtImplementationDetails.Progress unloadProgress;

    /// <summary>
    /// OnDomainUnload does nothing while this count is zero. ResetExitCallbackCount sets it back to
    /// zero.
    /// </summary>
    [System.Runtime.CompilerServices.FixedAddressValueType]
    internal static int exitCallbackCount;

    /// <summary>
    /// ResetDomainExitPending clears this flag.
    /// </summary>
    [System.Runtime.CompilerServices.FixedAddressValueType]
    internal static bool domainExitPending;

    /// <summary>
    /// ResetInitProgress returns this to its default value.
    /// </summary>
    [System.Runtime.CompilerServices.FixedAddressValueType]
    internal static CrtImplementationDetails.Progress initProgress;

    /// <summary>
    /// ResetFinalProgress returns this to its default value.
    /// </summary>
    [System.Runtime.CompilerServices.FixedAddressValueType]
    internal static CrtImplementationDetails.Progress finalProgress;

    /// <summary>
    /// End of the app-domain exit list. _initatexit_app_domain sets it equal to the begin pointer,
    /// and equal begin and end pointers mean the list holds no entries yet.
    /// </summary>
    [System.Runtime.CompilerServices.FixedAddressValueType]
    internal static unsafe delegate*<void>* __onexitend_app_domain;

    /// <summary>
    /// Raw GCHandle value that GetManagedHandleValue turns back into a handle. Null means no handle
    /// is stored, and SetManagedHandleValue clears it before calling StoreLockObject.
    /// </summary>
    [System.Runtime.CompilerServices.FixedAddressValueType]
    internal static unsafe void* managedHandle;

    /// <summary>
    /// Nesting count for the lock object. EnterLockDepth raises it, and ExitLockDepth lowers it and
    /// calls FreeLockObject when it reaches zero, so enters and exits must stay paired.
    /// </summary>
    [System.Runtime.CompilerServices.FixedAddressValueType]
    internal static int lockDepth;

    /// <summary>
    /// Slot capacity of the app-domain exit list. Its 32 slots of 8-byte pointers exactly fill the
    /// 256 bytes that _initatexit_app_domain allocates.
    /// </summary>
    [System.Runtime.CompilerServices.FixedAddressValueType]
    internal static ulong __exit_list_size_app_domain;

    /// <summary>
    /// Start of the app-domain exit list, stored as EncodePointer returned it. It has to go through
    /// DecodePointer before anything reads through it.
    /// </summary>
    [System.Runtime.CompilerServices.FixedAddressValueType]
    internal static unsafe delegate*<void>* __onexitbegin_app_domain;

    /// <summary>
    /// Reverses EncodePointer, so pointer values kept encoded in the exit-list statics can be used
    /// again.
    /// </summary>
    [DllImport("KERNEL32.dll", EntryPoint = "DecodePointer")]
    [SuppressUnmanagedCodeSecurity]
    [SecurityCritical]
    [ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
    public static extern unsafe void* DecodePointer(void* _Ptr);

    /// <summary>
    /// Encodes a pointer before _initatexit_m and _initatexit_app_domain store it in the exit-list
    /// begin statics.
    /// </summary>
    [DllImport("KERNEL32.dll", EntryPoint = "EncodePointer")]
    [SecurityCritical]
    [ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void* EncodePointer(void* _Ptr);

    /// <summary>
    /// The HostNative imports that follow all use the cdecl convention with SetLastError = true.
    /// The marshaller saves the thread's last error after each call, where
    /// Marshal.GetLastWin32Error can read it. Pointer arguments pass raw native addresses with no
    /// copying or conversion.
    /// </summary>
    [DllImport("HostNative", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe PartitionId* ComparePartitionIds(PartitionId* p0, PartitionId* p1);

    /// <summary>
    /// Both ResolveProxyLink overloads call this and cast its argument and its result to their own
    /// pointer types.
    /// </summary>
    [DllImport("HostNative", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe ReferenceableClass* GetLinkTarget(ProxyLink* p0);

    [DllImport("HostNative", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe ReferenceableClass* RetainReferenceable(ReferenceableClass* p0);

    [DllImport("HostNative", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe ProxyLink* ConstructProxyLink(ProxyLink* p0, ReferenceableClass* p1);

    [DllImport("HostNative", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void* __RTDynamicCast(void* p0, int p1, void* p2, void* p3, int p4);

    [DllImport("HostNative", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe FailureMessageKey* CopyFailureMessageKey(FailureMessageKey* p0, FailureMessageKey* p1);

    [DllImport("HostNative", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void DeleteSized(void* p0, ulong p1);

    [DllImport("HostNative", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void __std_exception_destroy(__std_exception_data* p0);

    [DllImport("HostNative", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void __std_exception_copy(__std_exception_data* p0, __std_exception_data* p1);

    [DllImport("HostNative", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void delete(void* p0, ulong p1);

    /// <summary>
    /// The ConstructAtlString overloads differ only in the pointer type of the object they build
    /// into. The char* variants also take a wide source string, and one variant takes a string
    /// manager instead.
    /// </summary>
    [DllImport("HostNative", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe ATL.up* ConstructAtlString(ATL.up* p0, char* p1);

    [DllImport("HostNative", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void DestroyAtlString(ATL.uq* p0);

    /// <summary>
    /// GetStringManager returns this result unchanged.
    /// </summary>
    [DllImport("HostNative", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe ATL.IAtlStringMgr* AfxGetStringManager();

    [DllImport("HostNative", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe ATL.uq* ConstructAtlString(ATL.uq* p0, ATL.IAtlStringMgr* p1);

    [DllImport("HostNative", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void delete(void* p0);

    [DllImport("HostNative", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void* @new(ulong p0);

    [DllImport("HostNative", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int CompareExchangeUInt32(uint* p0, uint p1, uint p2);

    [DllImport("HostNative", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe ATL.uv* ConstructAtlString(ATL.uv* p0, char* p1);

    [DllImport("HostNative", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe ATL.ux* ConstructAtlString(ATL.ux* p0, char* p1);

    [DllImport("HostNative", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe ATL.uz* ConstructAtlString(ATL.uz* p0, char* p1);

    [DllImport("HostNative", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe ATL.vb* ConstructAtlString(ATL.vb* p0, char* p1);

    [DllImport("HostNative", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe ATL.ve* ConstructAtlString(ATL.ve* p0, char* p1);

    [DllImport("HostNative", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe ATL.vg* ConstructAtlString(ATL.vg* p0, char* p1);

    [DllImport("HostNative", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe ATL.vi* ConstructAtlString(ATL.vi* p0, char* p1);

    [DllImport("HostNative", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe ATL.vk* ConstructAtlString(ATL.vk* p0, char* p1);

    [DllImport("HostNative", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe ATL.vm* ConstructAtlString(ATL.vm* p0, char* p1);

    [DllImport("HostNative", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe ATL.vo* ConstructAtlString(ATL.vo* p0, char* p1);

    [DllImport("HostNative", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe ATL.vq* ConstructAtlString(ATL.vq* p0, char* p1);

    [DllImport("HostNative", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe ATL.vs* ConstructAtlString(ATL.vs* p0, char* p1);

    [DllImport("HostNative", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe ATL.vu* ConstructAtlString(ATL.vu* p0, char* p1);

    [DllImport("HostNative", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe ATL.vw* ConstructAtlString(ATL.vw* p0, char* p1);

    [DllImport("HostNative", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe ATL.vy* ConstructAtlString(ATL.vy* p0, char* p1);

    [DllImport("HostNative", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe ATL.wa* ConstructAtlString(ATL.wa* p0, char* p1);

    [DllImport("HostNative", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe ATL.wc* ConstructAtlString(ATL.wc* p0, char* p1);

    [DllImport("HostNative", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe ATL.we* ConstructAtlString(ATL.we* p0, char* p1);

    [DllImport("HostNative", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe ATL.wg* ConstructAtlString(ATL.wg* p0, char* p1);

    [DllImport("HostNative", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe ATL.wi* ConstructAtlString(ATL.wi* p0, char* p1);

    [DllImport("HostNative", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe ATL.wk* ConstructAtlString(ATL.wk* p0, char* p1);

    [DllImport("HostNative", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe ATL.wm* ConstructAtlString(ATL.wm* p0, char* p1);

    [DllImport("HostNative", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe ATL.wo* ConstructAtlString(ATL.wo* p0, char* p1);

    /// <summary>
    /// InitCriticalSection treats a zero result from this call as failure and then reads
    /// GetLastError.
    /// </summary>
    [DllImport("HostNative", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int InitializeCriticalSectionEx(_RTL_CRITICAL_SECTION* p0, uint p1, uint p2);

    [DllImport("HostNative", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe ATL.CAtlComModule* ConstructAtlComModule(ATL.CAtlComModule* p0);

    [DllImport("HostNative", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void DestroyAtlComModule(ATL.CAtlComModule* p0);

    [DllImport("HostNative", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void TermAtlComModule(ATL.CAtlComModule* p0);

    [DllImport("HostNative", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe _Cvtvec* GetLocaleCvtvec(std._Locinfo* p0, _Cvtvec* p1);

    [DllImport("HostNative", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe ushort* GetLocaleDays(std._Locinfo* p0);

    [DllImport("HostNative", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe ushort* GetLocaleMonths(std._Locinfo* p0);

    [DllImport("HostNative", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe ApplicationException* CopyApplicationException(ApplicationException* p0, ApplicationException* p1);

    [DllImport("HostNative", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int CompareExchangeUInt64(ulong* p0, ulong p1, ulong p2);

    [DllImport("HostNative", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int AtomicUpdateUInt64(ulong* p0, ulong p1, ulong p2);

    [DllImport("HostNative", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int CompareExchangeInt32(int* p0, int p1, int p2);

    [DllImport("HostNative", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int AtomicUpdateUInt32(uint* p0, uint p1, uint p2);

    /// <summary>
    /// The stop_token Assign overload calls this to add 1 to the shared state's first field
    /// whenever it copies a non-null state pointer.
    /// </summary>
    [DllImport("HostNative", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe uint AtomicFetchAdd(std.aem* p0, uint p1, std.memory_order p2);

    [DllImport("HostNative", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe ATL.up* ConstructAtlString(ATL.up* p0);

    [DllImport("HostNative", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void* GetProcessHeap();

    /// <summary>
    /// TermCriticalSection calls this and reports 0 whatever happens.
    /// </summary>
    [DllImport("HostNative", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void DeleteCriticalSection(_RTL_CRITICAL_SECTION* p0);

    [DllImport("HostNative", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void FreeMemory(void* p0);

    [DllImport("HostNative", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int UnregisterClassW(char* p0, HINSTANCE__* p1);

    [DllImport("HostNative", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void _CxxThrowException(void* p0, _s__ThrowInfo* p1);

    [DllImport("HostNative", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int HeapDestroy(void* p0);

    [DllImport("HostNative", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void* HeapAlloc(void* p0, uint p1, ulong p2);

    /// <summary>
    /// ThrowIfFailed calls this for one specific HRESULT value.
    /// </summary>
    [DllImport("HostNative", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void AfxThrowMemoryException();

    [DllImport("HostNative", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void* HeapReAlloc(void* p0, uint p1, void* p2, ulong p3);

    /// <summary>
    /// CopyBStr uses this byte length, not a character count, so the copy it makes has the same
    /// size in bytes as the source.
    /// </summary>
    [DllImport("HostNative", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe uint SysStringByteLen(char* p0);

    /// <summary>
    /// ThrowIfFailed passes every HRESULT it receives to this call.
    /// </summary>
    [DllImport("HostNative", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void AfxThrowOleException(int p0);

    [DllImport("HostNative", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe char* SysAllocStringByteLen(sbyte* p0, uint p1);

    [DllImport("HostNative", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void ReleaseBStr(char* p0);

    [DllImport("HostNative", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern uint GetLastError();

    [DllImport("HostNative", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void DestroyApplicationException(ApplicationException* p0);

    [DllImport("HostNative", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void __ExceptionPtrDestroy(void* p0);

    /// <summary>
    /// CopyVariantTo returns this call's result unchanged.
    /// </summary>
    [DllImport("HostNative", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int VariantCopy(tagVARIANT* p0, tagVARIANT* p1);

    [DllImport("HostNative", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe ulong HeapSize(void* p0, uint p1, void* p2);

    [DllImport("HostNative", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void ReleaseNarrowString(sbyte* p0);

    [DllImport("HostNative", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void ReportNativeError();

    [DllImport("HostNative", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void __ExceptionPtrCopy(void* p0, void* p1);

    [DllImport("HostNative", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void _invoke_watson(char* p0, char* p1, char* p2, uint p3, ulong p4);

    [DllImport("HostNative", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe AString* ConstructAString(AString* p0, AString* p1);

    [DllImport("HostNative", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe AString* ConstructAString(AString* p0, std.ch p1);

    [DllImport("HostNative", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void DestroyAString(AString* p0);

    [DllImport("HostNative", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int HeapFree(void* p0, uint p1, void* p2);

    [DllImport("HostNative", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void* calloc(ulong p0, ulong p1);

    [DllImport("HostNative", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void DestroyForgeTypeId(ForgeTypeId* p0);

    /// <summary>
    /// ParamFormatting objects from the pool are given back through this single-argument PoolFree
    /// in ResetOwned and in both ParamFormatting deleting destructors.
    /// </summary>
    [DllImport("HostNative", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void PoolFree(void* p0);

    [DllImport("HostNative", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void* PoolAlloc(ulong p0, void* p1);

    [DllImport("HostNative", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void PoolFree(void* p0, void* p1);

    [DllImport("HostNative", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe double GetOptionsRotation(TextNoteOptions* p0);

    [DllImport("HostNative", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void SetOptionsRotation(TextNoteOptions* p0, double p1);

    [DllImport("HostNative", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe HorizontalTextAlignment.Enum GetOptionsHorizontalAlignment(TextNoteOptions* p0);

    [DllImport("HostNative", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe VerticalTextAlignment.Enum GetOptionsVerticalAlignment(TextNoteOptions* p0);

    /// <summary>
    /// U1 marshals the bool as a single byte. MarshalBoolToManaged likewise reads one byte and
    /// treats any nonzero value as true.
    /// </summary>
    [DllImport("HostNative", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern unsafe bool GetOptionsKeepReadable(TextNoteOptions* p0);

    [DllImport("HostNative", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void SetOptionsKeepReadable(TextNoteOptions* p0, [MarshalAs(UnmanagedType.U1)] bool p1);

    [DllImport("HostNative", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe DiscardedObjectsHospice* GetDiscardedObjectsHospice(RevitApplication* p0);

    [DllImport("HostNative", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void* AllocateTreeNode(TreeNodeAllocator* p0, uint p1, ulong p2);

    [DllImport("HostNative", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe ulong GetTreeNodeSize(TreeNodeAllocator* p0, ulong p1);

    [DllImport("HostNative", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void FreeTreeNode(TreeNodeAllocator* p0, void* p1);

    [DllImport("HostNative", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe ParamFormatting* CopyParamFormatting(ParamFormatting* p0, ParamFormatting* p1);

    [DllImport("HostNative", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern unsafe bool TestNativeBuffer(sbyte* p0);

    /// <summary>
    /// The BeginChecked overloads pass a container's first word through this call to get the
    /// address their iterator starts at. Begin copies that first word directly instead.
    /// </summary>
    [DllImport("HostNative", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void* ResolveNativeBuffer(sbyte* p0);

    [DllImport("HostNative", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void DestroyParamFormatting(ParamFormatting* p0);

    [DllImport("HostNative", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void DestroyFormattedText(FormattedText* p0);

    [DllImport("HostNative", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void* GetHospiceLock(DiscardedObjectsHospice* p0);

    [DllImport("HostNative", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe sbyte* GetRuntimeClassName(ARuntimeClass* p0);

    [DllImport("HostNative", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe ARuntimeClass* GetRuntimeClass1();

    [DllImport("HostNative", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe ARuntimeClass* GetBaseRuntimeClass(ARuntimeClass* p0);

    [DllImport("HostNative", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe ARuntimeClass* GetObjectRuntimeClass(AObject* p0);

    [DllImport("HostNative", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void* GetNativeModuleState();

    [DllImport("HostNative", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe ARuntimeClass* GetRuntimeClass2();

    [DllImport("HostNative", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void SetTextNoteFormattedText(TextNote* p0, FormattedText* p1);

    [DllImport("HostNative", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe asj* GetTextNoteFormattedText(TextNote* p0, asj* p1);

    [DllImport("HostNative", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void RemoveTextNoteLeaders(TextNote* p0);

    [DllImport("HostNative", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe Leader* AddTextNoteLeader(TextNote* p0, TextNoteLeaderTypes.Enum p1);

    [DllImport("HostNative", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe asm* GetTextNoteLeaders(TextNote* p0, asm* p1);

    /// <summary>
    /// The four CreateTextNote overloads vary in two ways: whether they take a double after the
    /// position, and whether the last argument is a TextNoteOptions pointer or an ElementId.
    /// </summary>
    [DllImport("HostNative", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe TextNote* CreateTextNote(ADocument* p0, ElementId p1, XYZUtils.XYZ* p2, double p3, AString* p4, TextNoteOptions* p5);

    [DllImport("HostNative", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe TextNote* CreateTextNote(ADocument* p0, ElementId p1, XYZUtils.XYZ* p2, double p3, AString* p4, ElementId p5);

    [DllImport("HostNative", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe TextNote* CreateTextNote(ADocument* p0, ElementId p1, XYZUtils.XYZ* p2, AString* p3, TextNoteOptions* p4);

    [DllImport("HostNative", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe TextNote* CreateTextNote(ADocument* p0, ElementId p1, XYZUtils.XYZ* p2, AString* p3, ElementId p4);

    [DllImport("HostNative", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void SetLeftAttachment(TextNote* p0, LeaderAtachement.Enum p1);

    [DllImport("HostNative", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe LeaderAtachement.Enum GetLeftAttachment(TextNote* p0);

    [DllImport("HostNative", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void SetRightAttachment(TextNote* p0, LeaderAtachement.Enum p1);

    [DllImport("HostNative", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe LeaderAtachement.Enum GetRightAttachment(TextNote* p0);

    [DllImport("HostNative", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int GetLeaderCount(TextNote* p0);

    [DllImport("HostNative", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void SetOptionsVerticalAlignment(TextNoteOptions* p0, VerticalTextAlignment.Enum p1);

    [DllImport("HostNative", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void SetOptionsHorizontalAlignment(TextNoteOptions* p0, HorizontalTextAlignment.Enum p1);

    [DllImport("HostNative", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void SetOptionsTypeId(TextNoteOptions* p0, ElementId p1);

    [DllImport("HostNative", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe ElementId* GetOptionsTypeId(TextNoteOptions* p0, ElementId* p1);

    [DllImport("HostNative", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe TextNoteOptions* ConstructTextNoteOptions(TextNoteOptions* p0, ElementId p1);

    [DllImport("HostNative", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe TextNoteOptions* ConstructTextNoteOptions(TextNoteOptions* p0);

    [DllImport("HostNative", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern bool IsApplicationAvailable();

    [DllImport("HostNative", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe RevitApplication* GetRevitApplication();

    [DllImport("HostNative", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void LeaveCriticalSection(_RTL_CRITICAL_SECTION* p0);

    /// <summary>
    /// ConstructCriticalBlock calls this after storing the section pointer, and
    /// DestroyCriticalBlock leaves the same section, so the two must be paired.
    /// </summary>
    [DllImport("HostNative", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void EnterCriticalSection(_RTL_CRITICAL_SECTION* p0);

    [DllImport("HostNative", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe ARuntimeClass* GetRuntimeClass3();

    [DllImport("HostNative", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe ARuntimeClass* GetRuntimeClass4();

    /// <summary>
    /// The bool argument is marshalled as a single byte (U1).
    /// </summary>
    [DllImport("HostNative", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe LayoutRecord* GetTextElementLayout(TextElement* p0, LayoutRecord* p1, [MarshalAs(UnmanagedType.U1)] bool p2);

    /// <summary>
    /// The width limits come in two overload pairs. One pair takes document access plus an
    /// ElementId pointer, the other takes a TextElement.
    /// </summary>
    [DllImport("HostNative", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe double GetMinimumAllowedWidth(ControlledConstDocAccess* p0, ElementId* p1);

    [DllImport("HostNative", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe double GetMaximumAllowedWidth(ControlledConstDocAccess* p0, ElementId* p1);

    [DllImport("HostNative", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe double GetMinimumAllowedWidth(TextElement* p0);

    [DllImport("HostNative", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe double GetMaximumAllowedWidth(TextElement* p0);

    [DllImport("HostNative", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern unsafe bool GetKeepRotatedTextReadable(TextElement* p0);

    [DllImport("HostNative", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void SetKeepRotatedTextReadable(TextElement* p0, [MarshalAs(UnmanagedType.U1)] bool p1);

    [DllImport("HostNative", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern unsafe bool HasTextElementFlag(TextElement* p0);

    [DllImport("HostNative", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void SetTextElementVerticalAlignment(TextElement* p0, VerticalTextAlignment.Enum p1);

    [DllImport("HostNative", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe VerticalTextAlignment.Enum GetTextElementVerticalAlignment(TextElement* p0);

    [DllImport("HostNative", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void SetTextElementHorizontalAlignment(TextElement* p0, HorizontalTextAlignment.Enum p1);

    [DllImport("HostNative", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe HorizontalTextAlignment.Enum GetTextElementHorizontalAlignment(TextElement* p0);

    [DllImport("HostNative", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void SetTextElementText(TextElement* p0, AString* p1);

    [DllImport("HostNative", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe AString* GetTextElementText(TextElement* p0, AString* p1);

    [DllImport("HostNative", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void SetTextElementCoord(TextElement* p0, XYZUtils.XYZ* p1);

    [DllImport("HostNative", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe XYZUtils.XYZ* GetTextElementCoord(TextElement* p0, XYZUtils.XYZ* p1);

    [DllImport("HostNative", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void SetTextElementWidth(TextElement* p0, double p1);

    [DllImport("HostNative", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe double GetTextElementWidth(TextElement* p0);

    [DllImport("HostNative", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe double GetTextElementHeight(TextElement* p0);

    [DllImport("HostNative", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe XYZUtils.XYZ* GetTextElementBaseDirection(TextElement* p0, XYZUtils.XYZ* p1);

    [DllImport("HostNative", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe XYZUtils.XYZ* GetTextElementUpDirection(TextElement* p0, XYZUtils.XYZ* p1);

    [DllImport("HostNative", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe AString* AssignAString(AString* p0, AString* p1);

    [DllImport("HostNative", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe ARuntimeClass* GetRuntimeClass5();

    [DllImport("HostNative", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern unsafe bool IsValidLabelFormatting(ADocument* p0, SessionRecord* p1);

    [DllImport("HostNative", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void SetLabelFormatting(TagNote* p0, SessionRecord* p1);

    [DllImport("HostNative", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe oa* GetLabelParameterIds(TagNote* p0, oa* p1);

    [DllImport("HostNative", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern unsafe bool IsLabelCreationAllowed(ADocument* p0);

    [DllImport("HostNative", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe TagNote* CreateAnnotationLabel(ADocument* p0, ElementId p1, XYZUtils.XYZ* p2, SessionRecord* p3, ElementId p4);

    [DllImport("HostNative", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe asg* GetLabelFormatting(TagNote* p0, asg* p1);

    [DllImport("HostNative", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void SetLabelFlag(TagNote* p0, [MarshalAs(UnmanagedType.U1)] bool p1);

    [DllImport("HostNative", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void __CxxUnregisterExceptionObject(void* p0, int p1);

    [DllImport("HostNative", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern int __CxxQueryExceptionSize();

    [DllImport("HostNative", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int __CxxDetectRethrow(void* p0);

    [DllImport("HostNative", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int __CxxRegisterExceptionObject(void* p0, void* p1);

    [DllImport("HostNative", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int __CxxExceptionFilter(void* p0, void* p1, int p2, void* p3);

    [DllImport("HostNative", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern unsafe bool GetLabelFlag(TagNote* p0);

    /// <summary>
    /// This overload builds an ElementId from a 64-bit value. The overload without a value builds a
    /// default one.
    /// </summary>
    [DllImport("HostNative", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe ElementId* ConstructElementId(ElementId* p0, long p1);

    [DllImport("HostNative", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe InternalAPIMapsInitializer* ConstructMapsInitializer(InternalAPIMapsInitializer* p0, APIUnmanagedBoxes.UnmanagedBoxHandle* p1, ARuntimeClass* p2);

    [DllImport("HostNative", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe ARuntimeClass* GetRuntimeClass6();

    [DllImport("HostNative", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe InternalAPIMapsInitializer* ConstructMapsInitializer(InternalAPIMapsInitializer* p0, ARuntimeClass* p1, void* p2);

    /// <summary>
    /// The marshal helpers wrap this pointer in new string(char*), which copies characters up to
    /// the first zero char. The native buffer must therefore be zero-terminated.
    /// </summary>
    [DllImport("HostNative", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe char* GetAStringChars(AString* p0);

    [DllImport("HostNative", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int* _errno();

    [DllImport("HostNative", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void _invalid_parameter_noinfo();

    [DllImport("HostNative", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe ForgeTypeId* CopyForgeTypeId(ForgeTypeId* p0, ForgeTypeId* p1);

    /// <summary>
    /// CopyPointers (4-argument form) and CopyParamFormattings copy through this call, which
    /// accepts overlapping source and destination ranges.
    /// </summary>
    [DllImport("HostNative", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void* memmove(void* p0, void* p1, ulong p2);

    [DllImport("HostNative", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe AString* ConstructAString(AString* p0, sbyte* p1);

    /// <summary>
    /// Allocate, AllocateObjects and the crs.atl deallocators use FreeAligned and AllocAligned as a
    /// pair, so aligned blocks must never reach delete or FreeStorage.
    /// </summary>
    [DllImport("HostNative", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void FreeAligned(void* p0);

    [DllImport("HostNative", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void* AllocAligned(ulong p0, ulong p1);

    [DllImport("HostNative", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe ElementId* ConstructElementId(ElementId* p0);

    [DllImport("HostNative", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe AString* MoveAString(AString* p0, AString* p1);

    [DllImport("HostNative", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe AString* ConstructAString(AString* p0);

    [DllImport("HostNative", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int __FrameUnwindFilter(_EXCEPTION_POINTERS* p0);

    [DllImport("HostNative", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void* _getFiberPtrId();

    /// <summary>
    /// RunExitCallback calls this only when ownsNativeRuntime is set.
    /// </summary>
    [DllImport("HostNative", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void _cexit();

    [DllImport("HostNative", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void Sleep(uint p0);

    [DllImport("HostNative", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void abort();

    [DllImport("HostNative", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void __security_init_cookie();

    [DllImport("HostNative", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void _Init_thread_wait_v2();

    [DllImport("HostNative", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void _Init_thread_notify();

    [DllImport("HostNative", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void _Init_thread_unlock();

    [DllImport("HostNative", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void _Init_thread_lock();

    /// <summary>
    /// Writes type into the first 32-bit field and returns the same pointer so calls can be
    /// chained.
    /// </summary>
    internal static unsafe EoaType* SetEoaType(EoaType* h, int type)
    {
        *(int*)h = type;
        return h;
    }

    /// <summary>
    /// Casts the argument to ProxyLink*, asks GetLinkTarget for the target, and casts the result to
    /// the return type. No reference counting happens here.
    /// </summary>
    internal static unsafe he* ResolveProxyLink(er* h)
    {
        return (he*)GetLinkTarget((ProxyLink*)h);
    }

    /// <summary>
    /// Same steps as the other ResolveProxyLink overload, with its own argument and return types.
    /// </summary>
    internal static unsafe hg* ResolveProxyLink(eq* h)
    {
        return (hg*)GetLinkTarget((ProxyLink*)h);
    }

    /// <summary>
    /// Placement delete for this tag type has nothing to release, because the matching placement
    /// new allocates nothing.
    /// </summary>
    internal static unsafe void delete(void* A_0, void* A_1, q.__clr_placement_new_t A_2)
    {
    }

    /// <summary>
    /// Placement new ignores the size and returns _Where unchanged. The caller owns the storage and
    /// must free it by whatever means obtained it.
    /// </summary>
    internal static unsafe void* @new(ulong __unnamed000, void* _Where, q.__clr_placement_new_t __unnamed002)
    {
        return _Where;
    }

    /// <summary>
    /// Placement delete for this tag type does nothing, like the other tagged overloads.
    /// </summary>
    internal static unsafe void delete(void* A_0, void* A_1, c.__clr_placement_new_t A_2)
    {
    }

    /// <summary>
    /// Returns _Where unchanged. The size argument is not consulted.
    /// </summary>
    internal static unsafe void* @new(ulong __unnamed000, void* _Where, c.__clr_placement_new_t __unnamed002)
    {
        return _Where;
    }

    /// <summary>
    /// The first 64-bit word is zeroed before FillAtlString fills the string, so it always starts from an
    /// empty object rather than from stale memory.
    /// </summary>
    internal static unsafe AString* ConstructAString(AString* h, string pString)
    {
        *(long*)h = 0L;
        // FillAtlString receives the AString storage viewed as ATL.up and writes the managed
        // string's contents into it.
        FillAtlString((ATL.up*)h, pString);
        // The same pointer is returned so the result can be used in place.
        return h;
    }

    /// <summary>
    /// Passes AfxGetStringManager's result through unchanged.
    /// </summary>
    internal static unsafe ATL.IAtlStringMgr* GetStringManager()
    {
        return AfxGetStringManager();
    }

    internal static unsafe void FreeBuffer(void* p)
    {
        delete(p);
    }

    internal static unsafe void* AllocBuffer(ulong nSize)
    {
        return @new(nSize);
    }

    /// <summary>
    /// Two-argument placement new: returns _Where and reserves nothing.
    /// </summary>
    internal static unsafe void* @new(ulong _Size, void* _Where)
    {
        return _Where;
    }

    /// <summary>
    /// Returns _Where unchanged, as the other placement overloads do.
    /// </summary>
    internal static unsafe void* @new(ulong __unnamed000, void* _Where, m.__clr_placement_new_t __unnamed002)
    {
        return _Where;
    }

    /// <summary>
    /// Values that are positive as a signed int keep their low 16 bits, which are combined with 7
    /// &lt;&lt; 16 and the sign bit. For example, 5 gives 0x80070005, which is -2147024891 as an
    /// int. Zero and values with the top bit already set come back unchanged, so a code that is
    /// already in HRESULT form passes straight through.
    /// </summary>
    internal static int HRESULT_FROM_WIN32(uint x)
    {
        return (int)(((int)x > 0 ? (x & 65535) | (7 << 16) | 2147483648u : x));
    }

    /// <summary>
    /// Only -2147024882 is routed to AfxThrowMemoryException first. For every hr, that value
    /// included, AfxThrowOleException(hr) is called if control reaches it.
    /// </summary>
    internal static void ThrowIfFailed(int hr)
    {
        if (hr == -2147024882) { AfxThrowMemoryException(); }
        AfxThrowOleException(hr);
    }

    /// <summary>
    /// Returns the constant false regardless of state.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IsNotSupported()
    {
        return false;
    }

    /// <summary>
    /// Releases nothing and has no effect on the critical section.
    /// </summary>
    internal static unsafe void ReleaseCriticalSection(ATL.CComCriticalSection* h)
    {
    }

    /// <summary>
    /// Returns 0 on success. On failure the thread's last error goes through HRESULT_FROM_WIN32, so
    /// error 5, for instance, comes back as -2147024891.
    /// </summary>
    internal static unsafe int InitCriticalSection(ATL.CComCriticalSection* h)
    {
        uint hr;
        int result;
        result = 0;
        // Both flag arguments are passed as zero.
        if (InitializeCriticalSectionEx((_RTL_CRITICAL_SECTION*)h, 0u, 0u) == 0)
        {
            hr = GetLastError();
            result = HRESULT_FROM_WIN32(hr);
        }

        return result;
    }

    /// <summary>
    /// Always reports 0, since no result from DeleteCriticalSection is checked.
    /// </summary>
    internal static unsafe int TermCriticalSection(ATL.CComCriticalSection* h)
    {
        DeleteCriticalSection((_RTL_CRITICAL_SECTION*)h);
        return 0;
    }

    /// <summary>
    /// A zero first word yields null without allocating. Otherwise the string is copied by byte
    /// length, so a string containing zero chars is copied whole. The new BSTR belongs to the
    /// caller, and ReleaseBStr is the matching import.
    /// </summary>
    internal static unsafe char* CopyBStr(ATL.CComBSTR* h)
    {
        char* result;
        if (*(long*)h == 0)
        {
            return null;
        }

        uint byteLen = SysStringByteLen((char*)*(long*)h);
        result = SysAllocStringByteLen((sbyte*)*(long*)h, byteLen);
        return result;
    }

    /// <summary>
    /// Tests only whether the pointer is zero, so an allocated string of length zero does not count
    /// as empty.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsEmptyBStr(ATL.CComBSTR* h)
    {
        return *(long*)h == 0;
    }

    /// <summary>
    /// Treats the CComVariant as a tagVARIANT in place, with no conversion, and copies pSrc into
    /// it.
    /// </summary>
    internal static unsafe int CopyVariantTo(ATL.CComVariant* h, tagVARIANT* pSrc)
    {
        return VariantCopy((tagVARIANT*)h, pSrc);
    }

    /// <summary>
    /// Writes the manager pointer into the first word of the nil-string data, replacing whatever
    /// was there.
    /// </summary>
    internal static unsafe void SetNilStringManager(ATL.CNilStringData* h, ATL.IAtlStringMgr* pMgr)
    {
        *(long*)h = (long)pMgr;
    }

    /// <summary>
    /// Copies the single 64-bit span value and returns h so assignments can be chained.
    /// </summary>
    [SpecialName]
    internal static unsafe ATL.CFileTimeSpan* Assign(ATL.CFileTimeSpan* h, ATL.CFileTimeSpan* span)
    {
        *(long*)h = *(long*)span;
        return h;
    }

    /// <summary>
    /// Constant 0, with no initialisation work.
    /// </summary>
    internal static int _AfxInitManaged()
    {
        return 0;
    }

    /// <summary>
    /// This assignment copies nothing from dcSrc and leaves h as it was.
    /// </summary>
    [SpecialName]
    internal static unsafe CDumpContext* Assign(CDumpContext* h, CDumpContext* dcSrc)
    {
        return h;
    }

    /// <summary>
    /// Moves the handle value from h into n and zeroes h, so exactly one CHandle holds it
    /// afterwards. Whatever n held before is overwritten without any release.
    /// </summary>
    [SpecialName]
    internal static unsafe ATL.CHandle* Assign(ATL.CHandle* n, ATL.CHandle* h)
    {
        void* result = (void*)*(long*)h;
        *(long*)h = 0;
        *(long*)n = (long)result;
        return n;
    }

    /// <summary>
    /// Overwrites the stored handle directly. A previous value is not released first.
    /// </summary>
    internal static unsafe void AttachHandle(ATL.CHandle* n, void* h)
    {
        *(long*)n = (long)h;
    }

    /// <summary>
    /// Returns the stored handle and zeroes the field, so ownership passes to the caller.
    /// </summary>
    internal static unsafe void* DetachHandle(ATL.CHandle* h)
    {
        void* m_h = (void*)*(long*)h;
        *(long*)h = 0;
        return m_h;
    }

    /// <summary>
    /// Returns h unchanged, without doing any setup.
    /// </summary>
    internal static unsafe ATL.CAtlReleaseManagedClassFactories* ConstructReleaseManagedClassFactories(ATL.CAtlReleaseManagedClassFactories* h)
    {
        return h;
    }

    /// <summary>
    /// Registers DetachStringManager with the module's _atexit_m list, so it runs when that list is
    /// processed.
    /// </summary>
    internal static unsafe void RegisterAtExit()
    {
        _atexit_m(&DetachStringManager);
    }

    /// <summary>
    /// A plain pointer cast: the manager object is used as its interface at the same address.
    /// </summary>
    internal static unsafe ATL.IAtlStringMgr* GetStringManagerInterface(ATL.CAtlStringMgr* h)
    {
        return (ATL.IAtlStringMgr*)h;
    }

    /// <summary>
    /// Building the static initializer attaches the string manager as a side effect of
    /// construction.
    /// </summary>
    internal static unsafe ATL.ATLImplementationDetails.CAtlStringMgrStaticInitializer* ConstructStringMgrInitializer(ATL.ATLImplementationDetails.CAtlStringMgrStaticInitializer* h)
    {
        AttachStringManager();
        return h;
    }

    /// <summary>
    /// Returns the initializer's own address.
    /// </summary>
    internal static unsafe void* GetInitializerAddress(ATL.ATLImplementationDetails.CAtlStringMgrStaticInitializer* h)
    {
        return h;
    }

    /// <summary>
    /// Attaches the string manager directly, without building an initializer object.
    /// </summary>
    internal static unsafe void InitializeStringManager()
    {
        AttachStringManager();
    }

    /// <summary>
    /// Hands the exception_ptr's storage to __ExceptionPtrDestroy in place.
    /// </summary>
    internal static unsafe void DestroyExceptionPtr(std.exception_ptr* h)
    {
        __ExceptionPtrDestroy(h);
    }

    /// <summary>
    /// This assignment copies nothing and returns h.
    /// </summary>
    [SpecialName]
    internal static unsafe std.ExceptionPtrRef* Assign(std.ExceptionPtrRef* h, std.ExceptionPtrRef* A_0)
    {
        return h;
    }

    internal static unsafe void* AllocateBytes(ulong _Bytes)
    {
        return @new(_Bytes);
    }

    /// <summary>
    /// The three InitContainerBase overloads have empty bodies and leave the object untouched.
    /// </summary>
    internal static unsafe void InitContainerBase(std._Container_base0* h)
    {
    }

    internal static unsafe void InitContainerBase(std._Container_base0* h, std._Container_base0* A_0)
    {
    }

    internal static unsafe void InitContainerBase(std._Container_base0* h, std._Fake_allocator* A_0)
    {
    }

    /// <summary>
    /// Copies only the first 64-bit word from _Right into h.
    /// </summary>
    internal static unsafe std._Iterator_base12* CopyIteratorBase(std._Iterator_base12* h, std._Iterator_base12* _Right)
    {
        *(long*)h = *(long*)_Right;
        return h;
    }

    /// <summary>
    /// Returns h without touching the allocator or the container.
    /// </summary>
    internal static unsafe std._Fake_proxy_ptr_impl* ConstructFakeProxy(std._Fake_proxy_ptr_impl* h, std._Fake_allocator* A_0, std._Container_base0* A_1)
    {
        return h;
    }

    internal static unsafe void DestroyFakeProxy(std._Fake_proxy_ptr_impl* h)
    {
    }

    /// <summary>
    /// No check is made: every order value is accepted.
    /// </summary>
    internal static void _Check_memory_order(uint _Order)
    {
    }

    /// <summary>
    /// Copies the stop-state pointer, then raises the shared state's first field by 1 through
    /// AtomicFetchAdd. A null state is copied without any count change. Whatever h held before is
    /// overwritten without a matching decrement.
    /// </summary>
    [SpecialName]
    internal static unsafe std.stop_token* Assign(std.stop_token* h, std.stop_token* _Other)
    {
        std._Stop_state* p = (std._Stop_state*)*(long*)_Other;
        *(long*)h = (nint)p;
        if (p != null)
        {
            AtomicFetchAdd((std.aem*)p, 1u, default(std.memory_order));
        }

        return h;
    }

    /// <summary>
    /// Returns the pointer to the larger value, and _Left on a tie. For 5 and 5 the result is
    /// _Left; for 3 and 7 it is _Right.
    /// </summary>
    internal static unsafe ulong* MaxOf(ulong* _Left, ulong* _Right)
    {
        if (*_Left >= *_Right)
        {
            return _Left;
        }

        {
            return _Right;
        }
    }

    /// <summary>
    /// The copy constructor zeroes the count instead of copying A_0's value, so a new copy starts
    /// with a count of 0.
    /// </summary>
    [SpecialName]
    internal static unsafe ReferenceCount* ConstructReferenceCount(ReferenceCount* h, ReferenceCount* A_0)
    {
        *(int*)h = 0;
        return h;
    }

    /// <summary>
    /// Like the other copy constructors here, it ignores the source and starts the count at 0.
    /// </summary>
    [SpecialName]
    internal static unsafe PrivateReferenceCount* ConstructReferenceCount(PrivateReferenceCount* h, PrivateReferenceCount* A_0)
    {
        *(int*)h = 0;
        return h;
    }

    /// <summary>
    /// Default construction of a count: it starts at 0.
    /// </summary>
    internal static unsafe ReferenceCount* ConstructReferenceCount(ReferenceCount* h)
    {
        *(int*)h = 0;
        return h;
    }

    /// <summary>
    /// The thread-safe variant is also zeroed rather than copied from A_0.
    /// </summary>
    [SpecialName]
    internal static unsafe ThreadSafeReferenceCount* ConstructReferenceCount(ThreadSafeReferenceCount* h, ThreadSafeReferenceCount* A_0)
    {
        *(int*)h = 0;
        return h;
    }

    /// <summary>
    /// Clears the first word of the holder and returns it for chaining.
    /// </summary>
    internal static unsafe ReferenceableClass.ProxyHolder* ClearProxyHolder(ReferenceableClass.ProxyHolder* h)
    {
        *(long*)h = 0;
        return h;
    }

    /// <summary>
    /// Stores ptr in the proxy's first word. The ck tag only picks this overload.
    /// </summary>
    internal static unsafe void SetProxyTarget(ProxyObject* h, ck __unnamed000, ReferenceableClass* ptr)
    {
        *(long*)h = (nint)ptr;
    }

    /// <summary>
    /// Has nothing to tear down.
    /// </summary>
    internal static unsafe void DestroyFieldLocation(FieldLocation* h)
    {
    }

    /// <summary>
    /// Constant true: every location counts as primary.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsFieldLocationPrimary(FieldLocation* h)
    {
        return true;
    }

    /// <summary>
    /// Constant false: no location counts as secondary.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsFieldLocationSecondary(FieldLocation* h)
    {
        return false;
    }

    /// <summary>
    /// Each GetErrorCode overload returns a fixed Err member for its exception type. Each
    /// DestroyException overload tears the object down as an ApplicationException, so all of these
    /// types rely on sharing that layout at the same address.
    /// </summary>
    internal static unsafe Err GetErrorCode(RevitServerNativeException* h)
    {
        return Err.eph;
    }

    internal static unsafe void DestroyException(RevitServerNativeException* h)
    {
        DestroyApplicationException((ApplicationException*)h);
    }

    internal static unsafe Err GetErrorCode(RevitServerCommunicationNativeException* h)
    {
        return Err.enj;
    }

    internal static unsafe void DestroyException(RevitServerCommunicationNativeException* h)
    {
        DestroyApplicationException((ApplicationException*)h);
    }

    internal static unsafe void DestroyException(RevitServerInternalNativeException* h)
    {
        DestroyApplicationException((ApplicationException*)h);
    }

    internal static unsafe Err GetErrorCode(RevitServerLowDiskSpaceNativeException* h)
    {
        return Err.ekf;
    }

    internal static unsafe void DestroyException(RevitServerLowDiskSpaceNativeException* h)
    {
        DestroyApplicationException((ApplicationException*)h);
    }

    internal static unsafe Err GetErrorCode(RevitServerUnauthorizedNativeException* h)
    {
        return Err.ejo;
    }

    internal static unsafe void DestroyException(RevitServerUnauthorizedNativeException* h)
    {
        DestroyApplicationException((ApplicationException*)h);
    }

    internal static unsafe Err GetErrorCode(RevitServerUnauthenticatedUserNativeException* h)
    {
        return Err.ejp;
    }

    internal static unsafe void DestroyException(RevitServerUnauthenticatedUserNativeException* h)
    {
        DestroyApplicationException((ApplicationException*)h);
    }

    internal static unsafe Err GetErrorCode(RevitServerCollaborationNotAvailableNativeException* h)
    {
        return Err.ekh;
    }

    internal static unsafe void DestroyException(RevitServerCollaborationNotAvailableNativeException* h)
    {
        DestroyApplicationException((ApplicationException*)h);
    }

    /// <summary>
    /// Returns Err.ekg, the same code as the CentralModelAlreadyExistsException overload.
    /// </summary>
    internal static unsafe Err GetErrorCode(RevitServerModelAlreadyExistsNativeException* h)
    {
        return Err.ekg;
    }

    internal static unsafe void DestroyException(RevitServerModelAlreadyExistsNativeException* h)
    {
        DestroyApplicationException((ApplicationException*)h);
    }

    internal static unsafe Err GetErrorCode(RevitServerModelNameBreaksConventionNativeException* h)
    {
        return Err.elc;
    }

    internal static unsafe void DestroyException(RevitServerModelNameBreaksConventionNativeException* h)
    {
        DestroyApplicationException((ApplicationException*)h);
    }

    /// <summary>
    /// Err.eph is shared with the ServerModelCorruptedException overload and with the first server
    /// exception overload.
    /// </summary>
    internal static unsafe Err GetErrorCode(CentralModelException* h)
    {
        return Err.eph;
    }

    internal static unsafe void DestroyException(CentralModelException* h)
    {
        DestroyApplicationException((ApplicationException*)h);
    }

    internal static unsafe Err GetErrorCode(ServerModelCorruptedException* h)
    {
        return Err.eph;
    }

    internal static unsafe void DestroyException(ServerModelCorruptedException* h)
    {
        DestroyApplicationException((ApplicationException*)h);
    }

    /// <summary>
    /// Returns the fixed code Err.ego.
    /// </summary>
    internal static unsafe Err GetErrorCode(CentralFileCommunicationException* h)
    {
        return Err.ego;
    }

    internal static unsafe void DestroyException(CentralFileCommunicationException* h)
    {
        DestroyApplicationException((ApplicationException*)h);
    }

    internal static unsafe Err GetErrorCode(CentralModelAccessDeniedException* h)
    {
        return Err.elh;
    }

    internal static unsafe void DestroyException(CentralModelAccessDeniedException* h)
    {
        DestroyApplicationException((ApplicationException*)h);
    }

    internal static unsafe Err GetErrorCode(CentralModelContentionException* h)
    {
        return Err.eli;
    }

    internal static unsafe void DestroyException(CentralModelIncompatibleRollbackException* h)
    {
        DestroyApplicationException((ApplicationException*)h);
    }

    internal static unsafe void DestroyException(CentralModelIncompatibleException* h)
    {
        DestroyApplicationException((ApplicationException*)h);
    }

    internal static unsafe void DestroyException(CentralModelIncompatibleRelinquishException* h)
    {
        DestroyApplicationException((ApplicationException*)h);
    }

    internal static unsafe void DestroyException(CentralModelVersionArchivedException* h)
    {
        DestroyApplicationException((ApplicationException*)h);
    }

    internal static unsafe void DestroyException(CentralModelVersionArchivedOnCheckoutElementsException* h)
    {
        DestroyApplicationException((ApplicationException*)h);
    }

    internal static unsafe void DestroyException(CentralModelVersionArchivedOnCheckoutWorksetsException* h)
    {
        DestroyApplicationException((ApplicationException*)h);
    }

    internal static unsafe Err GetErrorCode(CheckoutElementsRequestTooLargeException* h)
    {
        return Err.eln;
    }

    internal static unsafe void DestroyException(CheckoutElementsRequestTooLargeException* h)
    {
        DestroyApplicationException((ApplicationException*)h);
    }

    internal static unsafe void DestroyException(CentralModelIncompatibleSTCWithoutSaveException* h)
    {
        DestroyApplicationException((ApplicationException*)h);
    }

    internal static unsafe Err GetErrorCode(CentralModelIncompatibleOverwrittenException* h)
    {
        return Err.ekj;
    }

    internal static unsafe void DestroyException(CentralModelIncompatibleOverwrittenException* h)
    {
        DestroyApplicationException((ApplicationException*)h);
    }

    internal static unsafe void DestroyException(CentralModelIncompatibleMergeException* h)
    {
        DestroyApplicationException((ApplicationException*)h);
    }

    internal static unsafe Err GetErrorCode(CentralModelIsOldVersionException* h)
    {
        return Err.ekk;
    }

    internal static unsafe void DestroyException(CentralModelIsOldVersionException* h)
    {
        DestroyApplicationException((ApplicationException*)h);
    }

    internal static unsafe Err GetErrorCode(CentralModelMissingException* h)
    {
        return Err.ekd;
    }

    internal static unsafe void DestroyException(CentralModelMissingException* h)
    {
        DestroyApplicationException((ApplicationException*)h);
    }

    internal static unsafe void DestroyException(OutdatedDirectlyOpenedCentralException* h)
    {
        DestroyApplicationException((ApplicationException*)h);
    }

    internal static unsafe Err GetErrorCode(CentralModelHasNewVersionException* h)
    {
        return Err.ekc;
    }

    internal static unsafe void DestroyException(CentralModelHasNewVersionException* h)
    {
        DestroyApplicationException((ApplicationException*)h);
    }

    /// <summary>
    /// Returns Err.ekg, the same code as the server model-already-exists overload.
    /// </summary>
    internal static unsafe Err GetErrorCode(CentralModelAlreadyExistsException* h)
    {
        return Err.ekg;
    }

    internal static unsafe void DestroyException(CentralModelAlreadyExistsException* h)
    {
        DestroyApplicationException((ApplicationException*)h);
    }

    /// <summary>
    /// This assignment copies nothing and returns h.
    /// </summary>
    [SpecialName]
    internal static unsafe abd* Assign(abd* h, abd* A_0)
    {
        return h;
    }

    /// <summary>
    /// Rounds n up to the next multiple of nAlign, which must be a power of two for the mask to
    /// work. For example, (13 + 7) &amp; ~7 = 16, and 16 stays 16. The sum is computed as unsigned,
    /// so a large n can wrap around.
    /// </summary>
    internal static int AlignUp(int n, uint nAlign)
    {
        return (int)(((uint)n + nAlign - 1) & ~(nAlign - 1));
    }

    /// <summary>
    /// Moves ownership: the pointer goes into h and _Right is zeroed, so only h will free it.
    /// </summary>
    internal static unsafe std.acg* MoveUniquePtr(std.acg* h, std.aaw* _Right)
    {
        *(long*)h = *(long*)_Right;
        *(long*)_Right = 0;
        return h;
    }

    /// <summary>
    /// A_0 is ignored and the new pointer starts empty.
    /// </summary>
    internal static unsafe std.aaw* ConstructUniquePtr(std.aaw* h, void* A_0)
    {
        *(long*)h = 0;
        return h;
    }

    /// <summary>
    /// Clearing the object is the whole of its teardown.
    /// </summary>
    internal static unsafe void DestroyAtlAci(ATL.aci* h)
    {
        ClearAtlAci(h);
    }

    /// <summary>
    /// Fixed alignment of 16 bytes.
    /// </summary>
    internal static unsafe ulong GetAlignment(abc* h)
    {
        return 16uL;
    }

    /// <summary>
    /// Fixed element size of 8 bytes.
    /// </summary>
    internal static unsafe ulong GetElementSize(abc* h)
    {
        return 8uL;
    }

    /// <summary>
    /// True when the pointer is non-zero.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsUniquePtrSet(std.acg* h)
    {
        int result;
        result = (*(long*)h == 0 ? 0 : 1);
        return (byte)result != 0;
    }

    /// <summary>
    /// Reads the owned pointer without giving up ownership.
    /// </summary>
    internal static unsafe OnDetachedField.OnDetachedFieldConcept* GetUniquePtr(std.acg* h)
    {
        return (OnDetachedField.OnDetachedFieldConcept*)*(long*)h;
    }

    /// <summary>
    /// The four DestroyStdObject overloads have empty bodies and release nothing.
    /// </summary>
    internal static unsafe void DestroyStdObject(std.sr* h)
    {
    }

    internal static unsafe void DestroyStdObject(std.qf* h)
    {
    }

    internal static unsafe void DestroyStdObject(std.sm* h)
    {
    }

    internal static unsafe void DestroyStdObject(std.sg* h)
    {
    }

    /// <summary>
    /// Returns the pointer to the smaller value, and _Left on a tie. For 9 and 4 the result is
    /// _Right.
    /// </summary>
    internal static unsafe ulong* MinOf(ulong* _Left, ulong* _Right)
    {
        if (*_Right >= *_Left)
        {
            return _Left;
        }

        {
            return _Right;
        }
    }

    /// <summary>
    /// Forward overloads return their argument unchanged and exist only for overload matching.
    /// </summary>
    internal static unsafe std.ahd* Forward(std.ahd* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Stores the pointer held at n in the pair's first word.
    /// </summary>
    internal static unsafe std.ahe* ConstructCompressedPair(std.ahe* h, std._One_then_variadic_args_t __unnamed000,
        std.ahd* _Val1, OnDetachedField.OnDetachedFieldConcept** n)
    {
        *(long*)h = *(long*)n;
        return h;
    }

    /// <summary>
    /// Starts the pair with a zero first word.
    /// </summary>
    internal static unsafe std.ahf* ConstructCompressedPair(std.ahf* h, std._Zero_then_variadic_args_t __unnamed000)
    {
        *(long*)h = 0;
        return h;
    }

    internal static unsafe sbyte* Forward(sbyte* _Ptr)
    {
        return _Ptr;
    }

    /// <summary>
    /// Reinterprets the same address as an int pointer.
    /// </summary>
    internal static unsafe int* AsIntPointer(std.ahq* _Source)
    {
        return (int*)_Source;
    }

    internal static unsafe std.sq* Forward(std.sq* _Arg)
    {
        return _Arg;
    }

    internal static unsafe std.sf* Forward(std.sf* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// GetFirst overloads return the same address, because the first member sits at offset 0.
    /// </summary>
    internal static unsafe std.ahc* GetFirst(std.ahe* h)
    {
        return (std.ahc*)h;
    }

    internal static unsafe std.ahd* GetFirst(std.ahf* h)
    {
        return (std.ahd*)h;
    }

    /// <summary>
    /// Returns the owned pointer and zeroes the holder. From then on the caller must free the
    /// object.
    /// </summary>
    internal static unsafe OnDetachedField.OnDetachedFieldConcept* ReleaseUniquePtr(std.aaw* h)
    {
        void* result = (void*)*(long*)h;
        *(long*)h = 0;
        return (OnDetachedField.OnDetachedFieldConcept*)result;
    }

    internal static unsafe std.ahd* GetFirst(std.aaw* h)
    {
        return (std.ahd*)h;
    }

    /// <summary>
    /// The DestroyStringBuffer overloads have empty bodies.
    /// </summary>
    internal static unsafe void DestroyStringBuffer(std.qf._Bxty* h)
    {
    }

    internal static unsafe void DestroyStringBuffer(std.sg._Bxty* h)
    {
    }

    /// <summary>
    /// Copying this allocator copies nothing and returns h.
    /// </summary>
    internal static unsafe std.sf* CopyAllocator(std.sf* h, std.sf* _Al)
    {
        return h;
    }

    /// <summary>
    /// GetAllocator overloads return the container's own address as the allocator, since the
    /// allocator sits at offset 0.
    /// </summary>
    internal static unsafe std.sq* GetAllocator(std.qe* h)
    {
        return (std.sq*)h;
    }

    internal static unsafe std.sf* GetAllocator(std.cc* h)
    {
        return (std.sf*)h;
    }

    internal static unsafe std.sf* GetAllocatorConst(std.cc* h)
    {
        return (std.sf*)h;
    }

    /// <summary>
    /// Reports long.MaxValue as the size limit.
    /// </summary>
    internal static unsafe ulong MaxSize(std.cc* h)
    {
        return long.MaxValue;
    }

    /// <summary>
    /// These allocator assignments copy nothing and return h.
    /// </summary>
    [SpecialName]
    internal static unsafe std.sf* Assign(std.sf* h, std.sf* A_0)
    {
        return h;
    }

    [SpecialName]
    internal static unsafe std.ahi* Assign(std.ahi* h, std.ahi* A_0)
    {
        return h;
    }

    [SpecialName]
    internal static unsafe std.ahk* Assign(std.ahk* h, std.ahk* A_0)
    {
        return h;
    }

    [SpecialName]
    internal static unsafe std.ahm* Assign(std.ahm* h, std.ahm* A_0)
    {
        return h;
    }

    [SpecialName]
    internal static unsafe std.sq* Assign(std.sq* h, std.sq* A_0)
    {
        return h;
    }

    /// <summary>
    /// Returns h without storing A_0.
    /// </summary>
    internal static unsafe std.ahc* ConstructCompressedPair(std.ahc* h, std.ahd* A_0)
    {
        return h;
    }

    /// <summary>
    /// Reserves one more byte than the capacity, for the terminator, and then restores the caller's
    /// capacity. A capacity of 15 allocates 16 bytes and leaves *_Capacity at 15.
    /// </summary>
    internal static unsafe sbyte* AllocateNarrowBuffer(std.sf* _Al, ulong* _Capacity)
    {
        *(long*)_Capacity += 1;
        void* result = AllocateStorage((ulong)*(long*)_Capacity);
        *(long*)_Capacity += -1;
        return (sbyte*)result;
    }


    /// <summary>
    /// Copies the 64-bit pointer value from h into _Obj.
    /// </summary>
    internal static unsafe void AssignPointer(sbyte** _Obj, sbyte** h)
    {
        *(long*)_Obj = *(long*)h;
    }

    internal static unsafe OnDetachedField.OnDetachedFieldConcept** Forward(OnDetachedField.OnDetachedFieldConcept** _Arg)
    {
        return _Arg;
    }

    internal static unsafe std.sq* Move(std.sq* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// The extra slot is for the terminator. Counts past the signed 64-bit maximum go to ThrowLengthError
    /// before the doubling, which would otherwise overflow. A capacity of 15 allocates 16 chars,
    /// that is 32 bytes.
    /// </summary>
    internal static unsafe char* AllocateWideBuffer(std.sq* _Al, ulong* _Capacity)
    {
        *(long*)_Capacity += 1;
        // The count read here already includes the terminator slot.
        ulong _Count = (ulong)*(long*)_Capacity;
        if (_Count > long.MaxValue)
        {
            ThrowLengthError();
        }

        void* result = AllocateStorage(_Count * 2);
        *(long*)_Capacity += -1;
        // *_Capacity is back at the caller's value at this point; only the allocation included the
        // extra slot.
        return (char*)result;
    }

    internal static unsafe void AssignPointer(char** _Obj, char** h)
    {
        *(long*)_Obj = *(long*)h;
    }

    internal static unsafe char* Forward(char* _Ptr)
    {
        return _Ptr;
    }

    internal static unsafe std.sf* Move(std.sf* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Stores the new pointer and returns the old one. The caller takes over the old pointer and
    /// must release it.
    /// </summary>
    internal static unsafe OnDetachedField.OnDetachedFieldConcept* Exchange(OnDetachedField.OnDetachedFieldConcept** _Val,
        void** _New_val)
    {
        OnDetachedField.OnDetachedFieldConcept* result = (OnDetachedField.OnDetachedFieldConcept*)*(long*)_Val;
        *(long*)_Val = *(long*)_New_val;
        return result;
    }

    /// <summary>
    /// Largest signed 64-bit difference.
    /// </summary>
    internal static long MaxDifference()
    {
        return long.MaxValue;
    }

    internal static unsafe std.qf* AddressOf(std.qf* _Val)
    {
        return _Val;
    }

    /// <summary>
    /// Copies the pointer value into _Obj with a plain 64-bit store.
    /// </summary>
    internal static unsafe void ConstructPointer(char** _Obj, char** h)
    {
        *(long*)_Obj = *(long*)h;
    }

    internal static unsafe std.sg* AddressOf(std.sg* _Val)
    {
        return _Val;
    }

    internal static unsafe void ConstructPointer(sbyte** _Obj, sbyte** h)
    {
        *(long*)_Obj = *(long*)h;
    }

    internal static unsafe std.sq* GetAllocator(std.sr* h)
    {
        return (std.sq*)h;
    }

    internal static unsafe void ConstructStringBuffer(std.qf._Bxty* h)
    {
    }

    internal static unsafe void ConstructStdObject(std.qf* h)
    {
    }

    internal static unsafe std.sq* CopyAllocator(std.sq* h, std.sq* _Al)
    {
        return h;
    }

    internal static unsafe std.sf* GetAllocator(std.sm* h)
    {
        return (std.sf*)h;
    }

    internal static unsafe std.sf* GetAllocatorConst(std.sm* h)
    {
        return (std.sf*)h;
    }

    internal static unsafe void ConstructStringBuffer(std.sg._Bxty* h)
    {
    }

    internal static unsafe void ConstructStdObject(std.sg* h)
    {
    }

    /// <summary>
    /// This allocator reports ulong.MaxValue as its limit, unlike the wide-char one, which reports
    /// long.MaxValue.
    /// </summary>
    internal static unsafe ulong MaxSize(std.sf* P_0)
    {
        return 18446744073709551615uL;
    }

    internal static unsafe std.sq* GetAllocatorConst(std.qe* h)
    {
        return (std.sq*)h;
    }

    internal static unsafe void SwapProxy(std.qe* h, std.qe* _Right)
    {
    }

    /// <summary>
    /// Reports one less than long.MaxValue.
    /// </summary>
    internal static unsafe ulong MaxSize(std.qe* h)
    {
        return 9223372036854775806uL;
    }

    /// <summary>
    /// Frees (capacity + 1) * 2 bytes, the same count AllocateWideBuffer requested. FreeStorage
    /// therefore picks the same path the allocation took: capacity 15 frees 32 bytes.
    /// </summary>
    internal static unsafe void DeallocateForCapacity(std.sq* _Al, char* _Old_ptr, ulong _Capacity)
    {
        FreeStorage(_Old_ptr, (_Capacity + 1) * 2);
    }

    internal static unsafe void SwapProxy(std.cc* h, std.cc* _Right)
    {
    }

    /// <summary>
    /// Frees capacity + 1 bytes, matching AllocateNarrowBuffer: capacity 15 frees 16 bytes.
    /// </summary>
    internal static unsafe void DeallocateForCapacity(std.sf* _Al, sbyte* _Old_ptr, ulong _Capacity)
    {
        FreeStorage(_Old_ptr, (_Capacity + 1) * 1);
    }

    /// <summary>
    /// Copies exactly one byte; the 0 / 1 offset is zero.
    /// </summary>
    internal static unsafe void AssignChar(sbyte* _Left, sbyte* _Right)
    {
        *(sbyte*)((nint)_Left + 0 / 1) = *(sbyte*)((nint)_Right + 0 / 1);
    }

    /// <summary>
    /// Copies one 16-bit char; the offset is zero.
    /// </summary>
    internal static unsafe void AssignChar(char* _Left, char* _Right)
    {
        *(short*)((nint)_Left + 0 / 2) = *(short*)((nint)_Right + 0 / 2);
    }

    internal static unsafe sbyte** Forward(sbyte** _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Narrow chars are one byte each, so the count is the byte count. A count of 0 yields null,
    /// because AllocateStorage returns null for zero bytes.
    /// </summary>
    internal static unsafe sbyte* AllocateForCount(std.sf* _Al, ulong* _Count)
    {
        return (sbyte*)AllocateStorage((ulong)*(long*)_Count);
    }

    internal static unsafe sbyte** AddressOf(sbyte** _Val)
    {
        return _Val;
    }

    internal static unsafe sbyte** Move(sbyte** _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Writes the pointer value at _Location and returns _Location.
    /// </summary>
    internal static unsafe sbyte** ConstructAt(sbyte** _Location, sbyte** h)
    {
        *(long*)_Location = *(long*)h;
        return _Location;
    }

    /// <summary>
    /// Counts above long.MaxValue go to ThrowLengthError before being doubled. A count of 10
    /// requests 20 bytes.
    /// </summary>
    internal static unsafe char* AllocateForCount(std.sq* _Al, ulong* _Count)
    {
        ulong _Num_wide_blocks = (ulong)*(long*)_Count;
        if (_Num_wide_blocks > long.MaxValue)
        {
            ThrowLengthError();
        }

        return (char*)AllocateStorage(_Num_wide_blocks * 2);
    }

    internal static unsafe char** AddressOf(char** _Val)
    {
        return _Val;
    }

    internal static unsafe char** Forward(char** _Arg)
    {
        return _Arg;
    }

    internal static unsafe char** ConstructAt(char** _Location, char** h)
    {
        *(long*)_Location = *(long*)h;
        return _Location;
    }

    internal static unsafe char** Move(char** _Arg)
    {
        return _Arg;
    }

    internal static unsafe char** PlaceAt(char** _Location, char** h)
    {
        *(long*)_Location = *(long*)h;
        return _Location;
    }

    internal static unsafe sbyte** PlaceAt(sbyte** _Location, sbyte** h)
    {
        *(long*)_Location = *(long*)h;
        return _Location;
    }

    /// <summary>
    /// DestroyPointer overloads have empty bodies, since a raw pointer needs no teardown.
    /// </summary>
    internal static unsafe void DestroyPointer(char** _Obj)
    {
    }

    internal static unsafe void DestroyPointer(sbyte** _Obj)
    {
    }

    internal static unsafe std.sq* GetAllocatorConst(std.sr* h)
    {
        return (std.sq*)h;
    }

    /// <summary>
    /// The wide-char allocator reports long.MaxValue.
    /// </summary>
    internal static unsafe ulong MaxSize(std.sq* A_0)
    {
        return long.MaxValue;
    }

    /// <summary>
    /// Copies a single byte.
    /// </summary>
    internal static unsafe void CopyChar(sbyte* _Left, sbyte* _Right)
    {
        *(sbyte*)((nint)_Left + 0 / 1) = *(sbyte*)((nint)_Right + 0 / 1);
    }

    internal static unsafe void CopyChar(char* _Left, char* _Right)
    {
        *(short*)((nint)_Left + 0 / 2) = *(short*)((nint)_Right + 0 / 2);
    }

    /// <summary>
    /// The byte count is the char count doubled, which must match the count used at allocation.
    /// Freeing 10 chars hands 20 bytes to FreeStorage.
    /// </summary>
    internal static unsafe void Deallocate(std.sq* h, char* _Ptr, ulong _Count)
    {
        FreeStorage(_Ptr, _Count * 2);
    }

    /// <summary>
    /// One byte per char, so the count passes through as the byte count.
    /// </summary>
    internal static unsafe void Deallocate(std.sf* h, sbyte* _Ptr, ulong _Count)
    {
        FreeStorage(_Ptr, _Count * 1);
    }

    /// <summary>
    /// A zero request returns null without allocating. Requests of 4096 bytes or more go to
    /// AllocateLargeStorage; smaller ones use plain new. The matching free must use the same path,
    /// which FreeStorage receives the byte size to choose.
    /// </summary>
    internal static unsafe void* AllocateStorage(ulong _Bytes)
    {
        if (_Bytes == 0)
        {
            return null;
        }

        // A request of exactly 4096 bytes already takes the large path, while 4095 goes to new.
        if (_Bytes >= 4096)
        {
            void* result = AllocateLargeStorage(_Bytes);
            return result;
        }

        {
            return @new(_Bytes);
        }
    }

    /// <summary>
    /// Same length check and doubling as AllocateForCount for wide chars. A count of 8 requests 16
    /// bytes.
    /// </summary>
    internal static unsafe char* AllocateChars(std.sq* h, ulong _Count)
    {
        if (_Count > long.MaxValue)
        {
            ThrowLengthError();
        }

        return (char*)AllocateStorage(_Count * 2);
    }

    /// <summary>
    /// No length check here; the count is used as the byte count.
    /// </summary>
    internal static unsafe sbyte* AllocateChars(std.sf* h, ulong _Count)
    {
        return (sbyte*)AllocateStorage(_Count);
    }


    /// <summary>
    /// Counts above the signed maximum go to ThrowLengthError before the doubling.
    /// </summary>
    internal static ulong GetWideByteCount(ulong _Count)
    {
        if (_Count > long.MaxValue)
        {
            ThrowLengthError();
        }

        // For example, 10 chars give 20 bytes.
        return _Count * 2;
    }

    /// <summary>
    /// One byte per narrow char, so the count is returned unchanged.
    /// </summary>
    internal static ulong GetNarrowByteCount(ulong _Count)
    {
        return _Count;
    }

    /// <summary>
    /// Wraps the native TagNote in an AnnotationLabelProxy. The owned flag passes through to the
    /// proxy unchanged.
    /// </summary>
    internal static unsafe object AnnotationLabelProxy_TagNote_Creator(TagNote* pNativeObj,
        [MarshalAs(UnmanagedType.U1)] bool owned)
    {
        return new Autodesk.Revit.Proxy.DB.AnnotationLabelProxy(pNativeObj, owned);
    }

    /// <summary>
    /// Frees the GCHandle held in the box and zeroes it.
    /// </summary>
    internal static unsafe void DestroyBoxHandle(APIUnmanagedBoxes.UnmanagedBoxHandle* h)
    {
        DestroyUnmanagedBox((UnmanagedBoxData*)h);
    }

    /// <summary>
    /// Gives h its own new handle to A_0's target, so either box can be freed without affecting the
    /// other.
    /// </summary>
    internal static unsafe APIUnmanagedBoxes.UnmanagedBoxHandle* CopyBoxHandle(APIUnmanagedBoxes.UnmanagedBoxHandle* h, APIUnmanagedBoxes.UnmanagedBoxHandle* A_0)
    {
        CopyUnmanagedBox((UnmanagedBoxData*)h, (UnmanagedBoxData*)A_0);
        return h;
    }

    /// <summary>
    /// A null proxy with a null convParam returns without writing *nativeObj. With option Null0 it
    /// writes a null pointer. Any other option throws ArgumentNullExceptionProxy, which carries
    /// location details, convParam.ArgName and convParam.ToString().
    /// </summary>
    internal static unsafe void ConvertDocumentToNative(Autodesk.Revit.Proxy.DB.DocumentProxy managedObj, ADocument** nativeObj,
        ManagedProxyToNativeParameter convParam)
    {
        if ((object)managedObj == null)
        {
            if ((object)convParam == null)
            {
                return;
            }

            // Null0 is the only option that accepts a null proxy.
            if (convParam.Option == ManagedProxyToNativeOption.Null0)
            {
                *(long*)nativeObj = 0;
            }
            else
            {
                string functionName = "APIADocumentProxyTypeConverter::ManagedToNative";
                throw new Autodesk.Revit.Proxy.Exceptions.ArgumentNullExceptionProxy(
                    new Autodesk.Revit.Proxy.Exceptions.FunctionIdProxy(
                        "F:\\Ship_4_0\\2027_px64\\Source\\Revit\\RevitDBAPI\\inc\\APIADocumentProxyTypeConverter.h",
                        79, functionName), convParam.ArgName, convParam.ToString());
            }
        }
        else
        {
            *nativeObj = managedObj.getNativeObjectAsADocument();
        }
    }

    /// <summary>
    /// Builds a new ElementIdProxy from the native ElementId value and replaces the caller's
    /// reference.
    /// </summary>
    internal static unsafe void ConvertElementIdToManaged(ElementId* nativeObj, ref Autodesk.Revit.Proxy.DB.ElementIdProxy managedObj)
    {
        managedObj = new Autodesk.Revit.Proxy.DB.ElementIdProxy(*nativeObj);
    }

    /// <summary>
    /// Follows the same null handling as ConvertDocumentToNative, but for parameter formatting
    /// proxies.
    /// </summary>
    internal static unsafe void ConvertParamFormattingToNative(Autodesk.Revit.Proxy.DB.AnnotationLabelParameterFormattingProxy managedObj,
        ParamFormatting** nativeObj, ManagedProxyToNativeParameter convParam)
    {
        if ((object)managedObj == null)
        {
            if ((object)convParam == null)
            {
                return;
            }

            if (convParam.Option == ManagedProxyToNativeOption.Null0)
            {
                *(long*)nativeObj = 0;
            }
            else
            {
                string functionName = "APIParamFormattingProxyTypeConverter::ManagedToNative";
                throw new Autodesk.Revit.Proxy.Exceptions.ArgumentNullExceptionProxy(
                    new Autodesk.Revit.Proxy.Exceptions.FunctionIdProxy(
                        "F:\\Ship_4_0\\2027_px64\\Source\\Essentials\\EssentialsDBAPI\\inc\\APIParamFormattingProxyTypeConverter.h",
                        82, functionName), convParam.ArgName, convParam.ToString());
            }
        }
        else
        {
            *nativeObj = managedObj.getNativeObjectAsParamFormatting();
        }
    }

    /// <summary>
    /// Starts the record with a zero first word.
    /// </summary>
    internal static unsafe SessionRecord* ConstructSessionRecord(SessionRecord* h)
    {
        *(long*)h = 0;
        return h;
    }

    /// <summary>
    /// Wraps TextElementAttributes in a TextElementTypeProxy and passes the owned flag through.
    /// </summary>
    internal static unsafe object TextElementTypeProxy_TextElementAttributes_Creator(
        TextElementAttributes* pNativeObj, [MarshalAs(UnmanagedType.U1)] bool owned)
    {
        return new Autodesk.Revit.Proxy.DB.TextElementTypeProxy(pNativeObj, owned);
    }

    /// <summary>
    /// Copies the native characters into a new managed string, so later changes to the AString do
    /// not affect it.
    /// </summary>
    internal static unsafe void ConvertAStringToManaged(AString* nativeObj, ref string managedObj)
    {
        managedObj = new string(GetAStringChars(nativeObj));
    }

    /// <summary>
    /// Follows the same null handling as ConvertDocumentToNative, producing controlled const
    /// document access.
    /// </summary>
    internal static unsafe void ConvertControlledDocToNative(Autodesk.Revit.Proxy.DB.DocumentProxy managedObj,
        ControlledConstDocAccess** nativeObj, ManagedProxyToNativeParameter convParam)
    {
        if ((object)managedObj == null)
        {
            if ((object)convParam == null)
            {
                return;
            }

            if (convParam.Option == ManagedProxyToNativeOption.Null0)
            {
                *(long*)nativeObj = 0;
            }
            else
            {
                string functionName = "APIControlledConstDocAccessProxyTypeConverter::ManagedToNative";
                throw new Autodesk.Revit.Proxy.Exceptions.ArgumentNullExceptionProxy(
                    new Autodesk.Revit.Proxy.Exceptions.FunctionIdProxy(
                        "F:\\Ship_4_0\\2027_px64\\Source\\Revit\\RevitDBAPI\\inc\\APIControlledConstDocAccessProxyTypeConverter.h",
                        39, functionName), convParam.ArgName, convParam.ToString());
            }
        }
        else
        {
            *nativeObj = managedObj.getNativeObjectAsControlledConstDocAccess();
        }
    }

    /// <summary>
    /// Wraps a TextElement in a proxy and passes the owned flag through.
    /// </summary>
    internal static unsafe object TextElementProxy_TextElement_Creator(TextElement* pNativeObj,
        [MarshalAs(UnmanagedType.U1)] bool owned)
    {
        return new Autodesk.Revit.Proxy.DB.TextElementProxy(pNativeObj, owned);
    }

    /// <summary>
    /// Wraps TextNoteAttributes in a TextNoteTypeProxy.
    /// </summary>
    internal static unsafe object TextNoteTypeProxy_TextNoteAttributes_Creator(TextNoteAttributes* pNativeObj,
        [MarshalAs(UnmanagedType.U1)] bool owned)
    {
        return new Autodesk.Revit.Proxy.DB.TextNoteTypeProxy(pNativeObj, owned);
    }

    /// <summary>
    /// Follows the same three null cases as ConvertDocumentToNative. The null test is written as
    /// managedObj == null, with no cast to object.
    /// </summary>
    internal static unsafe void ConvertTextNoteOptionsToNative(Autodesk.Revit.Proxy.DB.TextNoteOptionsProxy managedObj,
        TextNoteOptions** nativeObj, ManagedProxyToNativeParameter convParam)
    {
        if (managedObj == null)
        {
            if ((object)convParam == null)
            {
                return;
            }

            if (convParam.Option == ManagedProxyToNativeOption.Null0)
            {
                *(long*)nativeObj = 0;
            }
            else
            {
                string functionName = "APITextNoteOptionsProxyTypeConverter::ManagedToNative";
                throw new Autodesk.Revit.Proxy.Exceptions.ArgumentNullExceptionProxy(
                    new Autodesk.Revit.Proxy.Exceptions.FunctionIdProxy(
                        "F:\\Ship_4_0\\2027_px64\\Source\\Detail\\DetailDBAPI\\inc\\APITextNoteOptionsProxyTypeConverter.h",
                        82, functionName), convParam.ArgName, convParam.ToString());
            }
        }
        else
        {
            *nativeObj = managedObj.getNativeObjectAsTextNoteOptions();
        }
    }

    /// <summary>
    /// Follows the same null handling as ConvertDocumentToNative, for formatted text.
    /// </summary>
    internal static unsafe void ConvertFormattedTextToNative(Autodesk.Revit.Proxy.DB.FormattedTextProxy managedObj, FormattedText** nativeObj,
        ManagedProxyToNativeParameter convParam)
    {
        if ((object)managedObj == null)
        {
            if ((object)convParam == null)
            {
                return;
            }

            if (convParam.Option == ManagedProxyToNativeOption.Null0)
            {
                *(long*)nativeObj = 0;
            }
            else
            {
                string functionName = "APIFormattedTextProxyTypeConverter::ManagedToNative";
                throw new Autodesk.Revit.Proxy.Exceptions.ArgumentNullExceptionProxy(
                    new Autodesk.Revit.Proxy.Exceptions.FunctionIdProxy(
                        "F:\\Ship_4_0\\2027_px64\\Source\\Foundation\\TextEngineAPI\\inc\\APIFormattedTextProxyTypeConverter.h",
                        75, functionName), convParam.ArgName, convParam.ToString());
            }
        }
        else
        {
            *nativeObj = managedObj.getNativeObjectAsFormattedText();
        }
    }

    /// <summary>
    /// Stores the section pointer before entering it, so DestroyCriticalBlock later leaves exactly
    /// that section. Construction and destruction must pair up on the same block.
    /// </summary>
    internal static unsafe DiscardedObjectsHospice.CriticalBlock* ConstructCriticalBlock(DiscardedObjectsHospice.CriticalBlock* h,
        _RTL_CRITICAL_SECTION* cs)
    {
        *(long*)h = (long)cs;
        EnterCriticalSection(cs);
        return h;
    }

    /// <summary>
    /// Leaves the section stored by ConstructCriticalBlock.
    /// </summary>
    internal static unsafe void DestroyCriticalBlock(DiscardedObjectsHospice.CriticalBlock* h)
    {
        LeaveCriticalSection((_RTL_CRITICAL_SECTION*)*(long*)h);
    }

    /// <summary>
    /// Has an empty body.
    /// </summary>
    internal static unsafe void ReleaseUnused(void* A_0)
    {
    }

    /// <summary>
    /// Reads the wrapped 64-bit value.
    /// </summary>
    internal static unsafe long GetInt64Value(Int64Wrapper* h)
    {
        return *(long*)h;
    }

    /// <summary>
    /// Wraps a TextNote in a TextNoteProxy and passes the owned flag through.
    /// </summary>
    internal static unsafe object TextNoteProxy_TextNote_Creator(TextNote* pNativeObj,
        [MarshalAs(UnmanagedType.U1)] bool owned)
    {
        return new Autodesk.Revit.Proxy.DB.TextNoteProxy(pNativeObj, owned);
    }

    /// <summary>
    /// True when the holder's first word is zero. The second argument is not read.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsNull(asf* x, void* __unnamed001)
    {
        int result;
        result = (*(long*)x == 0 ? 1 : 0);
        return (byte)result != 0;
    }

    /// <summary>
    /// Reads one byte, and any nonzero byte counts as true, so 2 becomes true as well.
    /// </summary>
    internal static unsafe void MarshalBoolToManaged(bool* nativeObj, ref bool managedObj)
    {
        managedObj = *(byte*)nativeObj != 0;
    }

    /// <summary>
    /// Writes the managed bool into the native slot. convParam is not consulted.
    /// </summary>
    internal static unsafe void MarshalBoolToNative(ref bool managedObj, bool* nativeObj, ManagedProxyToNativeParameter convParam)
    {
        *nativeObj = managedObj;
    }

    /// <summary>
    /// Passes the holder and an _api_proxytype_tag_ownerarr tag local to
    /// ConvertLabelFormattingsToManaged.
    /// </summary>
    internal static unsafe void MarshalLabelFormattingsToManaged(asg* nativeObj,
        ref System.Collections.Generic.IList<Autodesk.Revit.Proxy.DB.AnnotationLabelParameterFormattingProxy>
            managedObj)
    {
        _api_proxytype_tag_ownerarr _Constant_2;
        ConvertLabelFormattingsToManaged(nativeObj, ref managedObj, _Constant_2);
    }

    /// <summary>
    /// The untagged Marshal overloads forward to the matching Convert function with the same
    /// arguments and add no checks.
    /// </summary>
    internal static unsafe void MarshalDocumentToNative(ref Autodesk.Revit.Proxy.DB.DocumentProxy managedObj, ADocument** nativeObj,
        ManagedProxyToNativeParameter convParam)
    {
        ConvertDocumentToNative(managedObj, nativeObj, convParam);
    }

    internal static unsafe void MarshalElementIdToNative(ref Autodesk.Revit.Proxy.DB.ElementIdProxy managedObj, ElementId* nativeObj,
        ManagedProxyToNativeParameter convParam)
    {
        ConvertElementIdToNative(managedObj, nativeObj, convParam);
    }

    internal static unsafe void MarshalXYZToNative(ref Autodesk.Revit.Proxy.DB.XYZProxy managedObj, XYZUtils.XYZ* nativeObj,
        ManagedProxyToNativeParameter convParam)
    {
        ConvertXYZToNative(managedObj, nativeObj, convParam);
    }

    /// <summary>
    /// Forwards to ConvertLabelFormattingsToNative together with an _api_proxytype_tag_arr tag
    /// local.
    /// </summary>
    internal static unsafe void MarshalLabelFormattingsToNative(
        ref System.Collections.Generic.IList<Autodesk.Revit.Proxy.DB.AnnotationLabelParameterFormattingProxy>
            managedObj, SessionRecord* nativeObj, ManagedProxyToNativeParameter convParam)
    {
        _api_proxytype_tag_arr _Constant_8;
        ConvertLabelFormattingsToNative(ref managedObj, nativeObj, convParam, _Constant_8);
    }

    internal static unsafe void MarshalAnnotationLabelToManaged(TagNote* nativeObj,
        ref Autodesk.Revit.Proxy.DB.AnnotationLabelProxy managedObj)
    {
        ConvertAnnotationLabelToManaged(nativeObj, ref managedObj);
    }

    /// <summary>
    /// Forwards to ConvertElementIdsToManaged together with an _api_proxytype_tag_arr tag local.
    /// </summary>
    internal static unsafe void MarshalElementIdsToManaged(oa* nativeObj,
        ref System.Collections.Generic.IList<Autodesk.Revit.Proxy.DB.ElementIdProxy> managedObj)
    {
        _api_proxytype_tag_arr _Constant_10;
        ConvertElementIdsToManaged(nativeObj, ref managedObj, _Constant_10);
    }

    /// <summary>
    /// Doubles are copied as is in both directions.
    /// </summary>
    internal static unsafe void MarshalDoubleToManaged(double* nativeObj, ref double managedObj)
    {
        managedObj = *nativeObj;
    }

    internal static unsafe void MarshalDoubleToNative(ref double managedObj, double* nativeObj, ManagedProxyToNativeParameter convParam)
    {
        *nativeObj = managedObj;
    }

    /// <summary>
    /// Copies native characters up to the first zero char into a new managed string.
    /// </summary>
    internal static unsafe void MarshalStringToManaged(AString* nativeObj, ref string managedObj)
    {
        managedObj = new string(GetAStringChars(nativeObj));
    }

    internal static unsafe void MarshalStringToNative(ref string managedObj, AString* nativeObj, ManagedProxyToNativeParameter convParam)
    {
        ConvertStringToNative(managedObj, nativeObj, convParam);
    }

    /// <summary>
    /// Enum values cross as raw ints, so the managed and native enums must keep the same numeric
    /// values.
    /// </summary>
    internal static unsafe void MarshalHorizontalAlignmentToManaged(HorizontalTextAlignment.Enum* nativeObj,
        ref Autodesk.Revit.Proxy.DB.HorizontalTextAlignmentProxy managedObj)
    {
        managedObj = (Autodesk.Revit.Proxy.DB.HorizontalTextAlignmentProxy)(*(int*)nativeObj);
    }

    internal static unsafe void MarshalHorizontalAlignmentToNative(ref Autodesk.Revit.Proxy.DB.HorizontalTextAlignmentProxy managedObj,
        HorizontalTextAlignment.Enum* nativeObj, ManagedProxyToNativeParameter convParam)
    {
        *(int*)nativeObj = (int)managedObj;
    }

    internal static unsafe void MarshalVerticalAlignmentToManaged(VerticalTextAlignment.Enum* nativeObj,
        ref Autodesk.Revit.Proxy.DB.VerticalTextAlignmentProxy managedObj)
    {
        managedObj = (Autodesk.Revit.Proxy.DB.VerticalTextAlignmentProxy)(*(int*)nativeObj);
    }

    internal static unsafe void MarshalVerticalAlignmentToNative(ref Autodesk.Revit.Proxy.DB.VerticalTextAlignmentProxy managedObj,
        VerticalTextAlignment.Enum* nativeObj, ManagedProxyToNativeParameter convParam)
    {
        *(int*)nativeObj = (int)managedObj;
    }

    internal static unsafe void MarshalControlledDocToNative(ref Autodesk.Revit.Proxy.DB.DocumentProxy managedObj,
        ControlledConstDocAccess** nativeObj, ManagedProxyToNativeParameter convParam)
    {
        ConvertControlledDocToNative(managedObj, nativeObj, convParam);
    }

    /// <summary>
    /// Forwards the layout to ConvertLayoutToManaged together with an _api_proxytype_tag_arr tag
    /// local.
    /// </summary>
    internal static unsafe void MarshalLayoutToManaged(LayoutRecord* nativeObj,
        ref System.Collections.Generic.IList<Autodesk.Revit.Proxy.DB.XYZProxy> managedObj)
    {
        _api_proxytype_tag_arr _Constant_20;
        ConvertLayoutToManaged(nativeObj, ref managedObj, _Constant_20);
    }

    /// <summary>
    /// Same zero test as the asf overload, applied to the formatted-text holder.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsNull(asj* x, void* __unnamed001)
    {
        int result;
        result = (*(long*)x == 0 ? 1 : 0);
        return (byte)result != 0;
    }

    internal static unsafe void MarshalElementIdToManaged(ElementId* nativeObj, ref Autodesk.Revit.Proxy.DB.ElementIdProxy managedObj)
    {
        managedObj = new Autodesk.Revit.Proxy.DB.ElementIdProxy(*nativeObj);
    }

    /// <summary>
    /// Copies the int as is.
    /// </summary>
    internal static unsafe void MarshalIntToManaged(int* nativeObj, ref int managedObj)
    {
        managedObj = *nativeObj;
    }

    /// <summary>
    /// Leader attachments cross as raw ints, like the other enum helpers.
    /// </summary>
    internal static unsafe void MarshalLeaderAttachmentToManaged(LeaderAtachement.Enum* nativeObj,
        ref Autodesk.Revit.Proxy.DB.LeaderAtachementProxy managedObj)
    {
        managedObj = (Autodesk.Revit.Proxy.DB.LeaderAtachementProxy)(*(int*)nativeObj);
    }

    internal static unsafe void MarshalLeaderAttachmentToNative(ref Autodesk.Revit.Proxy.DB.LeaderAtachementProxy managedObj,
        LeaderAtachement.Enum* nativeObj, ManagedProxyToNativeParameter convParam)
    {
        *(int*)nativeObj = (int)managedObj;
    }

    internal static unsafe void MarshalTextNoteToManaged(TextNote* nativeObj, ref Autodesk.Revit.Proxy.DB.TextNoteProxy managedObj)
    {
        ConvertTextNoteToManaged(nativeObj, ref managedObj);
    }

    internal static unsafe void MarshalTextNoteOptionsToNative(ref Autodesk.Revit.Proxy.DB.TextNoteOptionsProxy managedObj,
        TextNoteOptions** nativeObj, ManagedProxyToNativeParameter convParam)
    {
        ConvertTextNoteOptionsToNative(managedObj, nativeObj, convParam);
    }

    /// <summary>
    /// Forwards to ConvertLeadersToManaged together with an _api_proxytype_tag_arr tag local.
    /// </summary>
    internal static unsafe void MarshalLeadersToManaged(asm* nativeObj,
        ref System.Collections.Generic.IList<Autodesk.Revit.Proxy.DB.LeaderProxy> managedObj)
    {
        _api_proxytype_tag_arr _Constant_30;
        ConvertLeadersToManaged(nativeObj, ref managedObj, _Constant_30);
    }

    /// <summary>
    /// Leader types are written as raw ints; convParam is not read.
    /// </summary>
    internal static unsafe void MarshalLeaderTypeToNative(ref Autodesk.Revit.Proxy.DB.TextNoteLeaderTypesProxy managedObj,
        TextNoteLeaderTypes.Enum* nativeObj, ManagedProxyToNativeParameter convParam)
    {
        *(int*)nativeObj = (int)managedObj;
    }

    internal static unsafe void MarshalLeaderToManaged(Leader* nativeObj, ref Autodesk.Revit.Proxy.DB.LeaderProxy managedObj)
    {
        ConvertLeaderToManaged(nativeObj, ref managedObj);
    }

    /// <summary>
    /// An empty holder gives a null proxy without calling the converter.
    /// </summary>
    internal static unsafe void MarshalFormattedTextToManaged(asj* nativeObj, ref Autodesk.Revit.Proxy.DB.FormattedTextProxy managedObj)
    {
        if (*(long*)nativeObj == 0)
        {
            managedObj = null;
        }
        else
        {
            ConvertFormattedTextToManaged(nativeObj, ref managedObj);
        }
    }

    internal static unsafe void MarshalFormattedTextToNative(ref Autodesk.Revit.Proxy.DB.FormattedTextProxy managedObj,
        FormattedText** nativeObj, ManagedProxyToNativeParameter convParam)
    {
        ConvertFormattedTextToNative(managedObj, nativeObj, convParam);
    }

    /// <summary>
    /// Gives up ownership: returns the FormattedText and zeroes the holder, so a later ResetOwned
    /// frees nothing.
    /// </summary>
    internal static unsafe FormattedText* ReleaseOwned(asj* h)
    {
        void* result = (void*)*(long*)h;
        *(long*)h = 0;
        return (FormattedText*)result;
    }

    /// <summary>
    /// Reads the owned pointer; the holder keeps ownership.
    /// </summary>
    internal static unsafe FormattedText* GetOwned(asj* h)
    {
        return (FormattedText*)*(long*)h;
    }

    /// <summary>
    /// Destroys the FormattedText and deletes its 24 bytes, then zeroes the holder. On an empty
    /// holder it only writes the zero. Either way the holder stays usable.
    /// </summary>
    internal static unsafe void ResetOwned(asj* h)
    {
        FormattedText* _Ptr = (FormattedText*)*(long*)h;
        if (_Ptr != null)
        {
            DestroyFormattedText(_Ptr);
            delete(_Ptr, 24uL);
        }

        *(long*)h = 0;
    }

    /// <summary>
    /// Returns the ParamFormatting and zeroes the holder, handing ownership to the caller.
    /// </summary>
    internal static unsafe ParamFormatting* ReleaseOwned(asf* h)
    {
        void* result = (void*)*(long*)h;
        *(long*)h = 0;
        return (ParamFormatting*)result;
    }

    /// <summary>
    /// Destroys the ParamFormatting and returns it to the pool with PoolFree, then zeroes the
    /// holder. An empty holder is just zeroed.
    /// </summary>
    internal static unsafe void ResetOwned(asf* h)
    {
        ParamFormatting* _Ptr = (ParamFormatting*)*(long*)h;
        if (_Ptr != null)
        {
            DestroyParamFormatting(_Ptr);
            PoolFree(_Ptr);
        }

        *(long*)h = 0;
    }

    /// <summary>
    /// Frees the GCHandle in the first word and zeroes it, so the box holds no handle afterwards.
    /// </summary>
    [DebuggerStepThrough]
    [SecurityCritical]
    internal static unsafe void DestroyUnmanagedBox(UnmanagedBoxData* h)
    {
        IntPtr intPtr = new IntPtr(*(long*)h);
        GCHandle gCHandle = (GCHandle)intPtr;
        gCHandle.Free();
        *(long*)h = 0;
    }

    /// <summary>
    /// Allocates a new handle to r's target instead of copying r's handle value, so each box owns a
    /// separate handle. Whatever handle h held before is overwritten without being freed.
    /// </summary>
    [SpecialName]
    internal static unsafe UnmanagedBoxData* CopyUnmanagedBox(UnmanagedBoxData* h, UnmanagedBoxData* r)
    {
        IntPtr intPtr = new IntPtr(*(long*)r);
        IntPtr value;
        GCHandle gCHandle = (GCHandle)intPtr;
        value = (IntPtr)GCHandle.Alloc(gCHandle.Target);
        *(long*)h = (long)value.ToPointer();
        return h;
    }

    /// <summary>
    /// Pins nothing: GCHandle.Alloc makes a normal handle that keeps the Type reachable until the
    /// box is destroyed.
    /// </summary>
    internal static unsafe APIUnmanagedBoxes.UnmanagedBoxHandle* ConstructBoxHandle(APIUnmanagedBoxes.UnmanagedBoxHandle* h, Type pObject)
    {
        IntPtr value = (IntPtr)GCHandle.Alloc(pObject);
        *(long*)h = (long)value.ToPointer();
        return h;
    }

    /// <summary>
    /// Zeroes the first word before CopyValue, so CopyValue never sees stale contents.
    /// </summary>
    internal static unsafe ask* ConstructCopy(ask* h, ask* other)
    {
        *(long*)h = 0;
        CopyValue(h, other);
        return h;
    }

    /// <summary>
    /// Always runs the destructor. Bit 1 of P_1 then also deletes the 24-byte object. P_1 = 0 tears
    /// the object down but keeps its memory.
    /// </summary>
    internal static unsafe void* DeletingDestructor(FormattedText* h, uint P_1)
    {
        DestroyFormattedText(h);
        if ((P_1 & 0x1) != 0)
        {
            delete(h, 24uL);
        }

        return h;
    }

    /// <summary>
    /// Bit 1 of P_1 frees the memory and bit 4 picks how. P_1 = 1 returns it with PoolFree, P_1 = 5
    /// deletes 112 bytes, and P_1 = 0 only destroys.
    /// </summary>
    internal static unsafe void* DeletingDestructor(ParamFormatting* h, uint P_1)
    {
        DestroyParamFormatting(h);
        if ((P_1 & 1) != 0)
        {
            if ((P_1 & 4) == 0)
            {
                PoolFree(h);
            }
            else
            {
                delete(h, 112uL);
            }
        }

        return h;
    }

    /// <summary>
    /// The tagged overloads from here on behave like their untagged counterparts. The tag parameter
    /// only selects the overload.
    /// </summary>
    internal static unsafe void MarshalBoolToManaged(bool* nativeObj, ref bool managedObj, _api_proxytype_tag_implicit _Constant_3)
    {
        managedObj = *(byte*)nativeObj != 0;
    }

    internal static unsafe void MarshalBoolToNative(ref bool managedObj, bool* nativeObj, ManagedProxyToNativeParameter _Constant_4,
        _api_proxytype_tag_implicit _Constant_5)
    {
        *nativeObj = managedObj;
    }

    internal static unsafe void MarshalDocumentToNative(ref Autodesk.Revit.Proxy.DB.DocumentProxy managedObj, ADocument** nativeObj,
        ManagedProxyToNativeParameter convParam, _api_proxytype_tag_refclass _Constant_5)
    {
        ConvertDocumentToNative(managedObj, nativeObj, convParam);
    }

    /// <summary>
    /// This variant takes the proxy by value, not by ref, and forwards it unchanged.
    /// </summary>
    internal static unsafe void MarshalElementIdToNative(Autodesk.Revit.Proxy.DB.ElementIdProxy managedObj, ElementId* nativeObj,
        ManagedProxyToNativeParameter convParam, _api_proxytype_tag_elementid _Constant_5)
    {
        ConvertElementIdToNative(managedObj, nativeObj, convParam);
    }

    internal static unsafe void MarshalXYZToNative(Autodesk.Revit.Proxy.DB.XYZProxy managedObj, XYZUtils.XYZ* nativeObj,
        ManagedProxyToNativeParameter convParam, _api_proxytype_tag_xyz _Constant_5)
    {
        ConvertXYZToNative(managedObj, nativeObj, convParam);
    }

    internal static unsafe void MarshalAnnotationLabelToManaged(TagNote* nativeObj, ref Autodesk.Revit.Proxy.DB.AnnotationLabelProxy managedObj,
        _api_proxytype_tag_refclass _Constant_4)
    {
        ConvertAnnotationLabelToManaged(nativeObj, ref managedObj);
    }

    internal static unsafe void MarshalDoubleToManaged(double* nativeObj, ref double managedObj, _api_proxytype_tag_implicit _Constant_4)
    {
        managedObj = *nativeObj;
    }

    internal static unsafe void MarshalDoubleToNative(ref double managedObj, double* nativeObj, ManagedProxyToNativeParameter _Constant_5,
        _api_proxytype_tag_implicit _Constant_6)
    {
        *nativeObj = managedObj;
    }

    internal static unsafe void MarshalStringToManaged(AString* nativeObj, ref string managedObj, _api_proxytype_tag_astring _Constant_4)
    {
        managedObj = new string(GetAStringChars(nativeObj));
    }

    /// <summary>
    /// Takes the string by value and forwards it to ConvertStringToNative.
    /// </summary>
    internal static unsafe void MarshalStringToNative(string managedObj, AString* nativeObj,
        ManagedProxyToNativeParameter convParam, _api_proxytype_tag_astring _Constant_5)
    {
        ConvertStringToNative(managedObj, nativeObj, convParam);
    }

    internal static unsafe void MarshalHorizontalAlignmentToManaged(HorizontalTextAlignment.Enum* nativeObj,
        ref Autodesk.Revit.Proxy.DB.HorizontalTextAlignmentProxy managedObj,
        _api_proxytype_tag_enum _Constant_4)
    {
        managedObj = (Autodesk.Revit.Proxy.DB.HorizontalTextAlignmentProxy)(*(int*)nativeObj);
    }

    internal static unsafe void MarshalHorizontalAlignmentToNative(ref Autodesk.Revit.Proxy.DB.HorizontalTextAlignmentProxy managedObj,
        HorizontalTextAlignment.Enum* nativeObj, ManagedProxyToNativeParameter _Constant_5,
        _api_proxytype_tag_enum _Constant_6)
    {
        *(int*)nativeObj = (int)managedObj;
    }

    internal static unsafe void MarshalVerticalAlignmentToManaged(VerticalTextAlignment.Enum* nativeObj,
        ref Autodesk.Revit.Proxy.DB.VerticalTextAlignmentProxy managedObj,
        _api_proxytype_tag_enum _Constant_4)
    {
        managedObj = (Autodesk.Revit.Proxy.DB.VerticalTextAlignmentProxy)(*(int*)nativeObj);
    }

    internal static unsafe void MarshalVerticalAlignmentToNative(ref Autodesk.Revit.Proxy.DB.VerticalTextAlignmentProxy managedObj,
        VerticalTextAlignment.Enum* nativeObj, ManagedProxyToNativeParameter _Constant_5,
        _api_proxytype_tag_enum _Constant_6)
    {
        *(int*)nativeObj = (int)managedObj;
    }

    internal static unsafe void MarshalControlledDocToNative(ref Autodesk.Revit.Proxy.DB.DocumentProxy managedObj,
        ControlledConstDocAccess** nativeObj, ManagedProxyToNativeParameter convParam,
        _api_proxytype_tag_refclass _Constant_5)
    {
        ConvertControlledDocToNative(managedObj, nativeObj, convParam);
    }

    internal static unsafe void MarshalElementIdToManaged(ElementId* nativeObj, ref Autodesk.Revit.Proxy.DB.ElementIdProxy managedObj,
        _api_proxytype_tag_elementid _Constant_4)
    {
        managedObj = new Autodesk.Revit.Proxy.DB.ElementIdProxy(*nativeObj);
    }

    internal static unsafe void MarshalIntToManaged(int* nativeObj, ref int managedObj, _api_proxytype_tag_implicit _Constant_4)
    {
        managedObj = *nativeObj;
    }

    internal static unsafe void MarshalLeaderAttachmentToManaged(LeaderAtachement.Enum* nativeObj,
        ref Autodesk.Revit.Proxy.DB.LeaderAtachementProxy managedObj, _api_proxytype_tag_enum _Constant_4)
    {
        managedObj = (Autodesk.Revit.Proxy.DB.LeaderAtachementProxy)(*(int*)nativeObj);
    }

    internal static unsafe void MarshalLeaderAttachmentToNative(ref Autodesk.Revit.Proxy.DB.LeaderAtachementProxy managedObj,
        LeaderAtachement.Enum* nativeObj, ManagedProxyToNativeParameter _Constant_5,
        _api_proxytype_tag_enum _Constant_6)
    {
        *(int*)nativeObj = (int)managedObj;
    }

    internal static unsafe void MarshalTextNoteToManaged(TextNote* nativeObj, ref Autodesk.Revit.Proxy.DB.TextNoteProxy managedObj,
        _api_proxytype_tag_refclass _Constant_4)
    {
        ConvertTextNoteToManaged(nativeObj, ref managedObj);
    }

    internal static unsafe void MarshalTextNoteOptionsToNative(ref Autodesk.Revit.Proxy.DB.TextNoteOptionsProxy managedObj,
        TextNoteOptions** nativeObj, ManagedProxyToNativeParameter convParam, _api_proxytype_tag_refclass _Constant_5)
    {
        ConvertTextNoteOptionsToNative(managedObj, nativeObj, convParam);
    }

    internal static unsafe void MarshalLeaderTypeToNative(ref Autodesk.Revit.Proxy.DB.TextNoteLeaderTypesProxy managedObj,
        TextNoteLeaderTypes.Enum* nativeObj, ManagedProxyToNativeParameter _Constant_5,
        _api_proxytype_tag_enum _Constant_6)
    {
        *(int*)nativeObj = (int)managedObj;
    }

    internal static unsafe void MarshalLeaderToManaged(Leader* nativeObj, ref Autodesk.Revit.Proxy.DB.LeaderProxy managedObj,
        _api_proxytype_tag_refclass _Constant_4)
    {
        ConvertLeaderToManaged(nativeObj, ref managedObj);
    }

    /// <summary>
    /// An empty holder gives a null proxy; otherwise the converter reads the holder.
    /// </summary>
    internal static unsafe void MarshalFormattedTextToManaged(asj* nativeObj, ref Autodesk.Revit.Proxy.DB.FormattedTextProxy managedObj,
        _api_proxytype_tag_owner _Constant_4)
    {
        if (*(long*)nativeObj == 0)
        {
            managedObj = null;
        }
        else
        {
            ConvertFormattedTextToManaged(nativeObj, ref managedObj);
        }
    }

    internal static unsafe void MarshalFormattedTextToNative(ref Autodesk.Revit.Proxy.DB.FormattedTextProxy managedObj, FormattedText** nativeObj,
        ManagedProxyToNativeParameter convParam, _api_proxytype_tag_refclass _Constant_5)
    {
        ConvertFormattedTextToNative(managedObj, nativeObj, convParam);
    }

    /// <summary>
    /// Has an empty body.
    /// </summary>
    internal static unsafe void ReleaseUnused(ulong A_0, void* A_1)
    {
    }

    /// <summary>
    /// Reads the owned ParamFormatting; ownership stays with the holder.
    /// </summary>
    internal static unsafe ParamFormatting* GetOwned(asf* h)
    {
        return (ParamFormatting*)*(long*)h;
    }

    /// <summary>
    /// Keeps the Type reachable through a normal GCHandle stored in the first word.
    /// </summary>
    internal static unsafe UnmanagedBoxData* ConstructUnmanagedBox(UnmanagedBoxData* h, Type t)
    {
        IntPtr value = (IntPtr)GCHandle.Alloc(t);
        *(long*)h = (long)value.ToPointer();
        return h;
    }

    /// <summary>
    /// Moves count pointers of 8 bytes each, so 3 moves 24 bytes. The bool argument is not read.
    /// </summary>
    internal static unsafe void CopyPointers(void* toObj, void* fromObj, ulong count,
        [MarshalAs(UnmanagedType.U1)] bool _Constant_6)
    {
        memmove(toObj, fromObj, count * 8);
    }

    /// <summary>
    /// Frees any owned ParamFormatting through the pool and zeroes the holder. If bit 1 of P_1 is
    /// set, it also deletes the 8-byte holder itself.
    /// </summary>
    internal static unsafe void* DeletingDestructor(asf* h, uint P_1)
    {
        ParamFormatting* result = (ParamFormatting*)*(long*)h;
        if (result != null)
        {
            DestroyParamFormatting(result);
            PoolFree(result);
        }

        *(long*)h = 0;
        if ((P_1 & 0x1) != 0)
        {
            delete(h, 8uL);
        }

        return h;
    }

    /// <summary>
    /// An empty holder gives a null proxy without calling the converter.
    /// </summary>
    internal static unsafe void MarshalParamFormattingToManaged(asf* nativeObj,
        ref Autodesk.Revit.Proxy.DB.AnnotationLabelParameterFormattingProxy managedObj,
        _api_proxytype_tag_owner _Constant_4)
    {
        if (*(long*)nativeObj == 0)
        {
            managedObj = null;
        }
        else
        {
            ConvertParamFormattingToManaged(nativeObj, ref managedObj);
        }
    }

    /// <summary>
    /// Forwards to ConvertParamFormattingToNative with the same arguments.
    /// </summary>
    internal static unsafe void MarshalParamFormattingToNative(
        ref Autodesk.Revit.Proxy.DB.AnnotationLabelParameterFormattingProxy managedObj, ParamFormatting** nativeObj,
        ManagedProxyToNativeParameter convParam, _api_proxytype_tag_refclass _Constant_5)
    {
        ConvertParamFormattingToNative(managedObj, nativeObj, convParam);
    }

    internal static unsafe ParamFormatting* Forward(ParamFormatting* t)
    {
        return t;
    }

    /// <summary>
    /// Unlike the owner-tag overload, this one does no null check and passes the holder straight to
    /// ConvertFormattedTextToManaged.
    /// </summary>
    internal static unsafe void MarshalFormattedTextToManaged(asj* nativeObj, ref Autodesk.Revit.Proxy.DB.FormattedTextProxy managedObj,
        _api_proxytype_tag_refclass _Constant_4)
    {
        ConvertFormattedTextToManaged(nativeObj, ref managedObj);
    }

    /// <summary>
    /// Swaps the two stored pointer values through a temporary.
    /// </summary>
    internal static unsafe void Swap(double** _Left, double** _Right)
    {
        double* p = (double*)*(long*)_Left;
        *(long*)_Left = *(long*)_Right;
        *(long*)_Right = (long)p;
    }

    /// <summary>
    /// Reads the first stored data pointer.
    /// </summary>
    internal static unsafe std.atj* GetFirstPointer(crs.ati* h)
    {
        return (std.atj*)*(long*)h;
    }

    /// <summary>
    /// Iterators compare equal exactly when they hold the same address.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IteratorEquals(std70.atg* h, std70.atg* _Right)
    {
        int result;
        result = ((*(long*)h == *(long*)_Right) ? 1 : 0);
        return (byte)result != 0;
    }

    /// <summary>
    /// Steps over one 8-byte element.
    /// </summary>
    internal static unsafe std70.atg* Increment(std70.atg* h)
    {
        *(long*)h += 8;
        return h;
    }

    /// <summary>
    /// Returns the stored address typed as a Leader** element pointer.
    /// </summary>
    internal static unsafe Leader** Dereference(std70.atg* h)
    {
        return (Leader**)*(long*)h;
    }

    /// <summary>
    /// Goes through ResolveNativeBuffer, whereas Begin copies the first word directly, so the two
    /// can give different starting addresses.
    /// </summary>
    internal static unsafe std70.atg* BeginChecked(asm* h, std70.atg* n)
    {
        *(long*)n = (long)ResolveNativeBuffer((sbyte*)*(long*)h);
        return n;
    }

    /// <summary>
    /// Starts at the container's first word with no further lookup.
    /// </summary>
    internal static unsafe std70.atg* Begin(asm* h, std70.atg* n)
    {
        *(long*)n = *(long*)h;
        return n;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IteratorEquals(std70.atd* h, std70.atd* _Right)
    {
        int result;
        result = ((*(long*)h == *(long*)_Right) ? 1 : 0);
        return (byte)result != 0;
    }

    /// <summary>
    /// Steps over one 8-byte element.
    /// </summary>
    internal static unsafe std70.atd* Increment(std70.atd* h)
    {
        *(long*)h += 8;
        return h;
    }

    internal static unsafe asf* Dereference(std70.atd* h)
    {
        return (asf*)*(long*)h;
    }

    internal static unsafe std70.atd* BeginChecked(TokenRecord* h, std70.atd* n)
    {
        *(long*)n = (long)ResolveNativeBuffer((sbyte*)*(long*)h);
        return n;
    }

    internal static unsafe std70.atd* Begin(TokenRecord* h, std70.atd* n)
    {
        *(long*)n = *(long*)h;
        return n;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IteratorEquals(std70.ate* h, std70.ate* _Right)
    {
        int result;
        result = ((*(long*)h == *(long*)_Right) ? 1 : 0);
        return (byte)result != 0;
    }

    /// <summary>
    /// Steps over one 8-byte element.
    /// </summary>
    internal static unsafe std70.ate* Increment(std70.ate* h)
    {
        *(long*)h += 8;
        return h;
    }

    internal static unsafe ElementId* Dereference(std70.ate* h)
    {
        return (ElementId*)*(long*)h;
    }

    internal static unsafe std70.ate* BeginChecked(oa* h, std70.ate* n)
    {
        *(long*)n = (long)ResolveNativeBuffer((sbyte*)*(long*)h);
        return n;
    }

    internal static unsafe std70.ate* Begin(oa* h, std70.ate* n)
    {
        *(long*)n = *(long*)h;
        return n;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IteratorEquals(std70.atf* h, std70.atf* _Right)
    {
        int result;
        result = ((*(long*)h == *(long*)_Right) ? 1 : 0);
        return (byte)result != 0;
    }

    /// <summary>
    /// Steps 24 bytes per XYZ element, so the iterator reaches the third element after two steps:
    /// +48 bytes.
    /// </summary>
    internal static unsafe std70.atf* Increment(std70.atf* h)
    {
        *(long*)h += 24;
        return h;
    }

    internal static unsafe XYZUtils.XYZ* Dereference(std70.atf* h)
    {
        return (XYZUtils.XYZ*)*(long*)h;
    }

    /// <summary>
    /// Resolves the start through ResolveNativeBuffer, like the other BeginChecked overloads.
    /// </summary>
    internal static unsafe std70.atf* BeginChecked(LayoutRecord* h, std70.atf* n)
    {
        *(long*)n = (long)ResolveNativeBuffer((sbyte*)*(long*)h);
        return n;
    }

    internal static unsafe std70.atf* Begin(LayoutRecord* h, std70.atf* n)
    {
        *(long*)n = *(long*)h;
        return n;
    }

    internal static unsafe void MarshalParamFormattingToManaged(asf* nativeObj,
        ref Autodesk.Revit.Proxy.DB.AnnotationLabelParameterFormattingProxy managedObj,
        _api_proxytype_tag_refclass _Constant_4)
    {
        ConvertParamFormattingToManaged(nativeObj, ref managedObj);
    }

    /// <summary>
    /// Tears the element down in place; the allocator argument is not read.
    /// </summary>
    internal static unsafe void DestroyWithAllocator(crs.atl* _Al, std.atj* _Ptr)
    {
        DestroyInPlace(_Ptr);
    }

    internal static unsafe double** Forward(double** _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// The count is not read: FreeAligned takes only the pointer.
    /// </summary>
    internal static unsafe void Deallocate(crs.atl* _Al, std.atj* _Ptr, ulong _Count)
    {
        FreeAligned(_Ptr);
    }

    /// <summary>
    /// Passes _Count and an alignment of 16 to AllocAligned. Blocks from here must go back through
    /// Deallocate or DeallocateObjects.
    /// </summary>
    internal static unsafe std.atj* Allocate(crs.atl* _Al, ulong _Count)
    {
        return (std.atj*)AllocAligned(_Count, 16uL);
    }

    internal static unsafe crs.atl* GetAllocator(crs.ati* h)
    {
        return (crs.atl*)h;
    }

    internal static unsafe std.atj** GetDataPointer(crs.ati* h)
    {
        return (std.atj**)h;
    }

    /// <summary>
    /// True when the data pointer is non-zero.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool HasValue(crs.ati* h)
    {
        int result;
        result = ((*(long*)h == 0) ? 0 : 1);
        return (byte)result != 0;
    }

    /// <summary>
    /// ConstructIterator overloads store the element address as the iterator's single word.
    /// </summary>
    internal static unsafe std70.atg* ConstructIterator(std70.atg* h, Leader** _Ptr)
    {
        *(long*)h = (nint)_Ptr;
        return h;
    }

    internal static unsafe std70.atd* ConstructIterator(std70.atd* h, asf* _Ptr)
    {
        *(long*)h = (nint)_Ptr;
        return h;
    }

    /// <summary>
    /// Copies 112 bytes per item with memmove, so 3 items move 336 bytes. The bool argument is not
    /// read.
    /// </summary>
    internal static unsafe void CopyParamFormattings(void* toObj, void* fromObj, ulong count,
        [MarshalAs(UnmanagedType.U1)] bool _Constant_6)
    {
        memmove(toObj, fromObj, count * 112);
    }

    internal static unsafe std70.ate* ConstructIterator(std70.ate* h, ElementId* _Ptr)
    {
        *(long*)h = (nint)_Ptr;
        return h;
    }

    internal static unsafe std70.atf* ConstructIterator(std70.atf* h, XYZUtils.XYZ* _Ptr)
    {
        *(long*)h = (nint)_Ptr;
        return h;
    }

    /// <summary>
    /// Destroys in place; no memory is freed here.
    /// </summary>
    internal static unsafe void DestroyElement(crs.atl* h, std.atj* p)
    {
        DestroyInPlace(p);
    }

    internal static unsafe ARuntimeClass** Forward(ARuntimeClass** _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// The tuple holds only the address n, not the pointer it points to.
    /// </summary>
    internal static unsafe std.ats* ConstructTuple(std.ats* h, ARuntimeClass** n)
    {
        *(long*)h = (nint)n;
        return h;
    }

    internal static unsafe std.ExceptionPtrRef* ConstructExceptionPtrRef(std.ExceptionPtrRef* h)
    {
        return h;
    }

    /// <summary>
    /// The comparator sits at offset 0 of the tree, so its address is the tree's address.
    /// </summary>
    internal static unsafe std.atw* GetKeyCompare(std.atp* h)
    {
        return (std.atw*)h;
    }

    internal static unsafe atu* GetAllocator(std.atp* h)
    {
        return (atu*)h;
    }

    internal static unsafe std.atj** GetDataPointerConst(crs.ati* h)
    {
        return (std.atj**)h;
    }

    /// <summary>
    /// Frees through FreeAligned regardless of P_1.
    /// </summary>
    internal static unsafe void DeallocateObjects(crs.atl* h, void* p, ulong P_1)
    {
        FreeAligned(p);
    }

    /// <summary>
    /// Same aligned allocation as Allocate.
    /// </summary>
    internal static unsafe std.atj* AllocateObjects(crs.atl* h, ulong nObjects)
    {
        return (std.atj*)AllocAligned(nObjects, 16uL);
    }

    /// <summary>
    /// Reinterprets the same address.
    /// </summary>
    internal static unsafe ARuntimeClass** AsRuntimeClassPointer(std.atz* _Val)
    {
        return (ARuntimeClass**)_Val;
    }

    internal static unsafe std.ats* AssignTuple(std.ats* h, ARuntimeClass** _This_arg)
    {
        *(long*)h = (nint)_This_arg;
        return h;
    }

    internal static unsafe std.atz* Forward(std.atz* _Val)
    {
        return _Val;
    }

    internal static unsafe std.piecewise_construct_t* Forward(std.piecewise_construct_t* _Arg)
    {
        return _Arg;
    }

    internal static unsafe std.ats* Forward(std.ats* _Arg)
    {
        return _Arg;
    }

    internal static unsafe std.ExceptionPtrRef* Forward(std.ExceptionPtrRef* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Forwards every argument to ConstructNodeValue unchanged.
    /// </summary>
    internal static unsafe void ConstructNode(atu* _Al, std.atz* _Ptr, std.piecewise_construct_t* _Segment_tag, std.ats* _Val1_tuple,
        std.ExceptionPtrRef* _Val2_tuple)
    {
        ConstructNodeValue(_Al, _Ptr, _Segment_tag, _Val1_tuple, _Val2_tuple);
    }

    internal static unsafe void AssignPointer(std.atr** _Obj, std.atr** h)
    {
        *(long*)_Obj = *(long*)h;
    }

    internal static unsafe std.atr** Forward(std.atr** _Arg)
    {
        return _Arg;
    }

    internal static unsafe std.atr** Move(std.atr** _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Returns the old pointer after storing the new one. The caller becomes responsible for the
    /// old pointer.
    /// </summary>
    internal static unsafe std.atr* Exchange(std.atr** _Val, void** _New_val)
    {
        std.atr* result = (std.atr*)*(long*)_Val;
        *(long*)_Val = *(long*)_New_val;
        return result;
    }

    internal static unsafe void DestroyPointer(std.atr** _Obj)
    {
    }

    /// <summary>
    /// DestroyNode and DeallocateNode have empty bodies, so nodes are not released through them.
    /// </summary>
    internal static unsafe void DestroyNode(atu* _Al, std.atz* _Ptr)
    {
    }

    internal static unsafe std.atw* Forward(std.atw* _Val)
    {
        return _Val;
    }

    internal static unsafe atu* GetAllocator(std.aub* h)
    {
        return (atu*)h;
    }

    internal static unsafe std.atw* GetKeyCompareConst(std.atp* h)
    {
        return (std.atw*)h;
    }

    internal static unsafe std.auc* GetTreeValue(std.atp* h)
    {
        return (std.auc*)h;
    }

    /// <summary>
    /// Orders keys by their pointer value as unsigned numbers. A class at 0x1000 sorts before one
    /// at 0x2000, so the order follows addresses, not names.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool KeyLess(std.auc* h, ARuntimeClass** _Left, ARuntimeClass** _Right)
    {
        int result;
        result = ((*(ulong*)_Left < *(ulong*)_Right) ? 1 : 0);
        return (byte)result != 0;
    }

    /// <summary>
    /// Stores the argument's address; the tag only picks this overload.
    /// </summary>
    internal static unsafe std.ats* ConstructTuple(std.ats* h, std._Exact_args_t _Segment_tag, ARuntimeClass** _This_arg)
    {
        *(long*)h = (nint)_This_arg;
        return h;
    }

    internal static unsafe std.atr** AddressOf(std.atr** _Val)
    {
        return _Val;
    }

    internal static unsafe std.atr** Identity(std.atr** _Arg)
    {
        return _Arg;
    }

    internal static unsafe std.atr** ConstructAt(std.atr** _Location, std.atr** h)
    {
        *(long*)_Location = *(long*)h;
        return _Location;
    }

    internal static unsafe void DeallocateNode(atu* h, std.atz* _Ptr)
    {
    }

    internal static unsafe std.atw* Move(std.atw* _Val)
    {
        return _Val;
    }

    internal static unsafe std.auc* GetTreeValue(std.aud* h)
    {
        return (std.auc*)h;
    }

    /// <summary>
    /// Passes MaxNodeCount's result through unchanged.
    /// </summary>
    internal static unsafe uint GetMaxNodeCount(atu* _Al)
    {
        return MaxNodeCount(_Al);
    }

    internal static unsafe atu* GetAllocatorConst(std.atp* h)
    {
        return (atu*)h;
    }

    /// <summary>
    /// Stores the address of the argument in the tuple.
    /// </summary>
    internal static unsafe std.aue* ConstructTuple(std.aue* h, ARuntimeClass** _Arg)
    {
        *(long*)h = (nint)_Arg;
        return h;
    }

    internal static unsafe atu* GetAllocatorConst(std.aub* h)
    {
        return (atu*)h;
    }

    /// <summary>
    /// The head node comes from AllocateHeadNode and is stored in the first field.
    /// </summary>
    internal static unsafe void InitializeTreeHead(std.atp* h)
    {
        *(long*)h = (long)AllocateHeadNode((atu*)h);
    }

    /// <summary>
    /// Reads back the address stored by ConstructTuple or AssignTuple.
    /// </summary>
    internal static unsafe ARuntimeClass** GetTupleValue(std.ats* _Tuple)
    {
        return (ARuntimeClass**)*(long*)_Tuple;
    }

    internal static unsafe std.auc* Forward(std.auc* _Arg)
    {
        return _Arg;
    }

    internal static unsafe std._Zero_then_variadic_args_t* Forward(std._Zero_then_variadic_args_t* _Arg)
    {
        return _Arg;
    }

    internal static unsafe std.ats* Move(std.ats* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Same exchange as the void** overload, with a typed new value.
    /// </summary>
    internal static unsafe std.atr* Exchange(std.atr** _Val, std.atr** _New_val)
    {
        std.atr* result = (std.atr*)*(long*)_Val;
        *(long*)_Val = *(long*)_New_val;
        return result;
    }

    internal static unsafe void ConstructPointer(std.atr** _Obj, std.atr** h)
    {
        *(long*)_Obj = *(long*)h;
    }

    internal static unsafe atu* Forward(atu* h)
    {
        return h;
    }

    internal static unsafe std.atr** PlaceAt(std.atr** _Location, std.atr** h)
    {
        *(long*)_Location = *(long*)h;
        return _Location;
    }

    /// <summary>
    /// Returns uint.MaxValue.
    /// </summary>
    internal static uint MaxCount()
    {
        return 4294967295u;
    }

    internal static unsafe std.ExceptionPtrRef* ConstructExceptionPtrRef(std.ExceptionPtrRef* h, std._Exact_args_t _Tag)
    {
        return h;
    }

    /// <summary>
    /// Returns _Left on a tie, as the ulong MinOf does.
    /// </summary>
    internal static unsafe uint* MinOf(uint* _Left, uint* _Right)
    {
        if (*_Right >= *_Left)
        {
            return _Left;
        }

        {
            return _Right;
        }
    }

    internal static unsafe bool* Forward(bool* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Uses the copy size as the destination size as well, so 4 pointers give a 32-byte limit and a
    /// 32-byte copy.
    /// </summary>
    internal static unsafe void CopyPointers(void* toObj, void* fromObj, ulong count)
    {
        ulong _Size = count * 8;
        memmove_s(toObj, _Size, fromObj, _Size);
    }

    /// <summary>
    /// The ReleaseUnused variants have empty bodies.
    /// </summary>
    internal static unsafe void ReleaseUnusedNodes(ulong A_0, void* A_1)
    {
    }

    internal static unsafe void ReleaseUnusedBuffer(ulong A_0, void* A_1)
    {
    }

    /// <summary>
    /// Passes GetBaseRuntimeClass's result through unchanged.
    /// </summary>
    internal static unsafe ARuntimeClass* GetBaseClass(ARuntimeClass* pClass)
    {
        return GetBaseRuntimeClass(pClass);
    }

    internal static unsafe void ReleaseUnusedBlock(ulong A_0, void* A_1)
    {
    }

    internal static unsafe void delete(void* A_0, void* A_1, f.__clr_placement_new_t A_2)
    {
    }

    internal static unsafe void* @new(ulong __unnamed000, void* _Where, f.__clr_placement_new_t __unnamed002)
    {
        return _Where;
    }

    /// <summary>
    /// Wraps both the original failure and the one raised during cleanup, so neither is lost.
    /// </summary>
    internal static void ThrowNestedLoadException(System.Exception innerException, System.Exception nestedException)
    {
        throw new CrtImplementationDetails.ModuleLoadExceptionHandlerException(CrtImplementationDetails.ModuleLoadException.Nested, innerException, nestedException);
    }

    /// <summary>
    /// Throws a module load exception with only the message.
    /// </summary>
    internal static void ThrowLoadException(string errorMessage)
    {
        throw new CrtImplementationDetails.ModuleLoadException(errorMessage);
    }

    /// <summary>
    /// Keeps innerException as the cause of the load failure.
    /// </summary>
    internal static void ThrowLoadException(string errorMessage, System.Exception innerException)
    {
        throw new CrtImplementationDetails.ModuleLoadException(errorMessage, innerException);
    }

    /// <summary>
    /// Adds the handler to the module uninitializer's list.
    /// </summary>
    internal static void RegisterModuleUninitializer(System.EventHandler handler)
    {
        CrtImplementationDetails.ModuleUninitializer._ModuleUninitializer.AddHandler(handler);
    }

    /// <summary>
    /// Returns false while __scrt_native_dllmain_reason is 0 or 1, and true for any other value.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool __scrt_is_safe_for_managed_code()
    {
        uint _Reason = __scrt_native_dllmain_reason;
        switch (_Reason)
        {
        case 1:
            return false;
        case 0:
            return false;
        default:
            return true;
        }
    }

    [SecuritySafeCritical]
    internal static unsafe int KeepAliveCookie(void* cookie)
    {
        GC.KeepAlive(int.MaxValue);
        return 0;
    }

    /// <summary>
    /// True when managed startup is pending and managedStartupComplete is clear, or when native
    /// startup is pending, nativeStartupComplete is clear and the native startup state is still at
    /// its default.
    /// </summary>
    [SecuritySafeCritical]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool ShouldRunManagedExit()
    {
        int result;
        // When managed startup is pending and managedStartupComplete is false, the first test
        // already yields 1, and the native-side checks are not evaluated.
        result = ((!(IsManagedStartupPending() && !managedStartupComplete)) ? ((IsNativeStartupPending() && !nativeStartupComplete && __scrt_current_native_startup_state == default(__scrt_native_startup_state)) ? 1 : 0) : 1);
        return (byte)result != 0;
    }

    /// <summary>
    /// Reports defaultDomainStarted as it stands.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IsStartupComplete()
    {
        return defaultDomainStarted;
    }

    /// <summary>
    /// The Reset helpers each return one static to zero or to its default, with no locking.
    /// </summary>
    internal static void ResetExitCallbackCount()
    {
        exitCallbackCount = 0;
    }

    internal static void ResetUnloadInProgress()
    {
        unloadInProgress = 0;
    }

    internal static void ResetDomainExitPending()
    {
        domainExitPending = false;
    }

    internal static void ResetInitProgress()
    {
        initProgress = default(CrtImplementationDetails.Progress);
    }

    internal static void ResetLoadProgress()
    {
        loadProgress = default(CrtImplementationDetails.Progress);
    }

    internal static void ResetFinalProgress()
    {
        finalProgress = default(CrtImplementationDetails.Progress);
    }

    internal static void ResetUnloadProgress()
    {
        unloadProgress = default(CrtImplementationDetails.Progress);
    }

    /// <summary>
    /// Records the failure message first, so a throw from InitializeDefaultAppDomain reports this stage.
    /// </summary>
    [SecuritySafeCritical]
    internal static unsafe void FailLoadDefaultAppDomain(CrtImplementationDetails.LanguageSupport* h)
    {
        // The message is stored before initialisation starts.
        SetLoadFailureMessage((auj*)h, "The C++ module failed to load while attempting to initialize the default appdomain.\n");
        InitializeDefaultAppDomain();
    }

    /// <summary>
    /// Sets the failure message for this stage before registering OnDomainUnload, so a failure
    /// during registration reports it.
    /// </summary>
    [DebuggerStepThrough]
    [SecurityCritical]
    internal static unsafe void RegisterUnloadEvents(CrtImplementationDetails.LanguageSupport* h)
    {
        SetLoadFailureMessage((auj*)h, "The C++ module failed to load during registration for the unload events.\n");
        RegisterModuleUninitializer(OnDomainUnload);
    }

    /// <summary>
    /// Runs _app_exit_callback.
    /// </summary>
    [SecurityCritical]
    internal static void RunAppExitCallback()
    {
        _app_exit_callback();
    }

    /// <summary>
    /// Runs the exit callbacks, then clears managedStartupComplete; if ownsNativeRuntime is set, the
    /// C runtime is torn down and the native startup state reset; nativeStartupComplete is cleared
    /// last.
    /// </summary>
    [SecurityCritical]
    internal static unsafe int RunExitCallback(void* cookie)
    {
        _exit_callback();
        managedStartupComplete = false;
        if (ownsNativeRuntime)
        {
            _cexit();
            __scrt_current_native_startup_state = default(__scrt_native_startup_state);
            // Cleared so a later call skips _cexit.
            ownsNativeRuntime = false;
        }

        nativeStartupComplete = false;
        return 0;
    }

    /// <summary>
    /// Does nothing unless exitCallbackCount is nonzero and this caller is the one that switched
    /// unloadInProgress from 0 to 1. Repeated or concurrent unload events therefore run the exit
    /// work at most once.
    /// </summary>
    [PrePrepareMethod]
    [SecurityCritical]
    [ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
    internal static void OnDomainUnload(object A_0, EventArgs A_1)
    {
        if (exitCallbackCount != 0 && Interlocked.Exchange(ref unloadInProgress, 1) == 0)
        {
            // Decrements before the callback and keeps the result. For example, loadCount 1
            // becomes 0, so ShutdownRuntime runs after the exit callback.
            bool p = Interlocked.Decrement(ref loadCount) == 0;
            RunAppExitCallback();
            if (p)
            {
                ShutdownRuntime();
            }
        }
    }

    /// <summary>
    /// Gives back one load count, runs the app exit callback, and shuts down if the count reached
    /// zero. Any exception is combined with innerException.
    /// </summary>
    [SecurityCritical]
    [DebuggerStepThrough]
    [ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
    internal static unsafe void ReleaseLanguageSupport(CrtImplementationDetails.LanguageSupport* h, System.Exception innerException)
    {
        try
        {
            bool p = Interlocked.Decrement(ref loadCount) == 0;
            RunAppExitCallback();
            if (p)
            {
                ShutdownRuntime();
            }
        }
        catch (System.Exception nestedException)
        {
            // The nested exception reports both the load failure and the cleanup failure.
            ThrowNestedLoadException(innerException, nestedException);
        }
        catch
        {
            ThrowNestedLoadException(innerException, null);
        }
    }

    /// <summary>
    /// Allocates the handle that later holds the load-failure message. It must run before
    /// SetLoadFailureMessage or GetLoadFailureMessage use the handle.
    /// </summary>
    [SecurityCritical]
    internal static unsafe CrtImplementationDetails.LanguageSupport* CreateLanguageSupportHandle(CrtImplementationDetails.LanguageSupport* h)
    {
        AllocManagedHandle((auj*)h);
        return h;
    }

    /// <summary>
    /// Frees the message handle and zeroes it. After this the message functions must not be called
    /// on h.
    /// </summary>
    [SecurityCritical]
    internal static unsafe void FreeLanguageSupportHandle(CrtImplementationDetails.LanguageSupport* h)
    {
        FreeManagedHandle((auj*)h);
    }

    /// <summary>
    /// The increment sits in a finally block of a constrained region, so the count and loadCounted
    /// always agree, even if a thread abort arrives there. On failure the count is released only if
    /// it was taken, and the last stored message goes out with the load exception.
    /// </summary>
    [ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
    [DebuggerStepThrough]
    [SecurityCritical]
    internal static unsafe void LoadCppModule(CrtImplementationDetails.LanguageSupport* h)
    {
        bool loadCounted = false;
        RuntimeHelpers.PrepareConstrainedRegions();
        try
        {
            SetLoadFailureMessage((auj*)h, "The C++ module failed to load.\n");
            RuntimeHelpers.PrepareConstrainedRegions();
            try
            {
            }
            finally
            {
                Interlocked.Increment(ref loadCount);
                loadCounted = true;
            }

            // The count is already taken here, so an InitializeModule failure goes through
            // ReleaseLanguageSupport.
            InitializeModule(h);
        }
        catch (System.Exception innerException)
        {
            if (loadCounted)
            {
                ReleaseLanguageSupport(h, innerException);
            }

            // The message is whatever the last SetLoadFailureMessage stored before the failure.
            ThrowLoadException(GetLoadFailureMessage((auj*)h), innerException);
        }
        catch
        {
            if (loadCounted)
            {
                ReleaseLanguageSupport(h, null);
            }

            ThrowLoadException(GetLoadFailureMessage((auj*)h), null);
        }
    }

    /// <summary>
    /// Reads the string held by the handle in h's first word. The handle must have been allocated
    /// first.
    /// </summary>
    [SecuritySafeCritical]
    internal static unsafe string GetLoadFailureMessage(auj* h)
    {
        IntPtr intPtr = new IntPtr(*(long*)h);
        GCHandle gCHandle = (GCHandle)intPtr;
        return (string)gCHandle.Target;
    }

    /// <summary>
    /// Replaces the handle's target in place; no new handle is allocated.
    /// </summary>
    [SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe auj* SetLoadFailureMessage(auj* h, string t)
    {
        IntPtr intPtr = new IntPtr(*(long*)h);
        GCHandle gCHandle = (GCHandle)intPtr;
        gCHandle.Target = t;
        return h;
    }

    /// <summary>
    /// Frees the handle and zeroes the stored value.
    /// </summary>
    [SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe void FreeManagedHandle(auj* h)
    {
        IntPtr intPtr = new IntPtr(*(long*)h);
        GCHandle gCHandle = (GCHandle)intPtr;
        gCHandle.Free();
        *(long*)h = 0;
    }

    /// <summary>
    /// Allocates a handle with a null target and stores it in the first word. SetLoadFailureMessage
    /// fills in the target later.
    /// </summary>
    [DebuggerStepThrough]
    [SecuritySafeCritical]
    internal static unsafe auj* AllocManagedHandle(auj* h)
    {
        IntPtr value = (IntPtr)GCHandle.Alloc(null);
        *(long*)h = (long)value.ToPointer();
        return h;
    }

    /// <summary>
    /// Rebuilds a GCHandle from managedHandle and returns it boxed, or null when managedHandle is
    /// zero.
    /// </summary>
    [SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe ValueType GetManagedHandleValue()
    {
        if (managedHandle != null)
        {
            IntPtr value = new IntPtr(managedHandle);
            return (ValueType)GCHandle.FromIntPtr(value);
        }

        return null;
    }

    /// <summary>
    /// The stored pointer is cleared before StoreLockObject installs the new value.
    /// </summary>
    [SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe void SetManagedHandleValue(object value)
    {
        managedHandle = null;
        StoreLockObject(value);
    }

    /// <summary>
    /// True when GetLockObject returns a non-null object.
    /// </summary>
    [DebuggerStepThrough]
    [SecurityCritical]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool HasLockObject()
    {
        int result;
        result = ((GetLockObject() != null) ? 1 : 0);
        return (byte)result != 0;
    }

    /// <summary>
    /// Creates a lock object and resets the depth only when none exists, then counts this entry.
    /// The first call leaves depth at 1.
    /// </summary>
    [DebuggerStepThrough]
    [SecurityCritical]
    internal static void EnterLockDepth()
    {
        if (!HasLockObject())
        {
            SetManagedHandleValue(new object());
            lockDepth = 0;
        }

        // A nested call on an existing lock object raises the depth, for example from 1 to 2.
        lockDepth++;
    }

    /// <summary>
    /// When the count returns to zero the lock object is released by FreeLockObject, so each enter needs
    /// exactly one matching exit.
    /// </summary>
    [DebuggerStepThrough]
    [SecurityCritical]
    internal static void ExitLockDepth()
    {
        lockDepth--;
        if (lockDepth == 0)
        {
            FreeLockObject();
        }
    }

    /// <summary>
    /// Blocks until the monitor on the current lock object is held. A lock object must exist.
    /// </summary>
    [SecurityCritical]
    [DebuggerStepThrough]
    internal static void EnterMonitor()
    {
        Monitor.Enter(GetLockObject());
    }

    /// <summary>
    /// Exits the monitor on the current lock object, which the caller must hold.
    /// </summary>
    [SecurityCritical]
    [DebuggerStepThrough]
    internal static void ExitMonitor()
    {
        Monitor.Exit(GetLockObject());
    }

    /// <summary>
    /// Enters only when a lock object exists and reports whether it did, so the caller knows
    /// whether an exit is owed.
    /// </summary>
    [SecurityCritical]
    [DebuggerStepThrough]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool TryEnterMonitor()
    {
        bool p = false;
        if (HasLockObject())
        {
            EnterMonitor();
            p = true;
        }

        return p;
    }

    /// <summary>
    /// Exits only when a lock object exists and reports whether it did.
    /// </summary>
    [SecurityCritical]
    [DebuggerStepThrough]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool TryExitMonitor()
    {
        bool p = false;
        if (HasLockObject())
        {
            ExitMonitor();
            p = true;
        }

        return p;
    }

    /// <summary>
    /// Counts one entry and reports whether a lock object exists afterwards.
    /// </summary>
    [DebuggerStepThrough]
    [SecurityCritical]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool EnsureLockObject()
    {
        EnterLockDepth();
        return HasLockObject();
    }

    /// <summary>
    /// Releases one entry, which may free the lock object.
    /// </summary>
    [SecurityCritical]
    [DebuggerStepThrough]
    internal static void ReleaseLockDepth()
    {
        ExitLockDepth();
    }

    /// <summary>
    /// Allocates the exit list only when EnsureLockObject reports a lock object, and returns 1 only
    /// in that case.
    /// </summary>
    [SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe int _initatexit_m()
    {
        bool p = true;
        int n = 0;
        if (EnsureLockObject() == p)
        {
            // 256 bytes hold 32 pointers of 8 bytes, which matches the size set below.
            IntPtr intPtr = Marshal.AllocHGlobal(256);
            __onexitbegin_m = (delegate*<void>*)EncodePointer(intPtr.ToPointer());
            // Begin and end start out equal, so the list holds no entries.
            __onexitend_m = __onexitbegin_m;
            __exit_list_size_m = 32uL;
            n = 1;
        }

        return n;
    }

    /// <summary>
    /// Same allocation as _initatexit_m, for the app-domain list. This one returns 1 even when no
    /// list was allocated.
    /// </summary>
    [SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe int _initatexit_app_domain()
    {
        bool n = true;
        if (EnsureLockObject() == n)
        {
            IntPtr intPtr = Marshal.AllocHGlobal(256);
            __onexitbegin_app_domain = (delegate*<void>*)EncodePointer(intPtr.ToPointer());
            __onexitend_app_domain = __onexitbegin_app_domain;
            __exit_list_size_app_domain = 32uL;
        }

        return 1;
    }

    /// <summary>
    /// Module handle of the assembly that contains ThisModule.
    /// </summary>
    [DebuggerStepThrough]
    internal static ModuleHandle GetThisModuleHandle()
    {
        return typeof(CrtImplementationDetails.ThisModule).Module.ModuleHandle;
    }

    /// <summary>
    /// Treats the pointer value as a metadata token, resolves it to a method in this module, and
    /// returns that method's native function pointer.
    /// </summary>
    [DebuggerStepThrough]
    [SecurityCritical]
    internal unsafe static delegate * <void*>
        ResolveMethodPointer(delegate* <void*> methodToken)
    {
        System.IntPtr functionPointer;
        System.RuntimeMethodHandle tmp;
        System.ModuleHandle moduleHandle = GetThisModuleHandle();
        // The cast keeps only the low 32 bits, which must hold the whole token.
        tmp = moduleHandle.ResolveMethodHandle((int)(nint)methodToken);
        functionPointer = tmp.GetFunctionPointer();
        return (delegate* <void*>)functionPointer.ToPointer();
    }
}
