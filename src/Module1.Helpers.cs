using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Threading;
using Autodesk.Revit.Proxy.DB;

/// <summary>
/// Module1's start and exit, its lock, the boxes, native storage and strings, the conversions behind
/// marshaling, and the discarded-objects hospice.
/// </summary>
internal partial class Module1
{
    /// <summary>
    /// Bytes of a map node: three links, color and nil flags, then the key and its value.
    /// </summary>
    private const uint TreeNodeSize = 48;

    /// <summary>
    /// Set once the default app-domain startup has run; cleared when the runtime is shut down.
    /// </summary>
    [FixedAddressValueType]
    internal static bool defaultDomainStarted;

    /// <summary>
    /// Set once the managed per-process startup (the module's exit list and initialisers) has run.
    /// </summary>
    [FixedAddressValueType]
    internal static bool managedStartupComplete;

    /// <summary>
    /// How many loads of the module are live.
    /// </summary>
    [FixedAddressValueType]
    internal static int loadCount;

    /// <summary>
    /// Set when this module started the native runtime, so it must also tear it down.
    /// </summary>
    [FixedAddressValueType]
    internal static bool ownsNativeRuntime;

    /// <summary>
    /// Set once the native startup has run.
    /// </summary>
    [FixedAddressValueType]
    internal static bool nativeStartupComplete;

    /// <summary>
    /// The module's exit list, as __onexitbegin_app_domain, __onexitend_app_domain and
    /// __exit_list_size_app_domain are the app domain's: encoded begin and end, and capacity.
    /// </summary>
    [FixedAddressValueType]
    internal static unsafe delegate*<void>* __onexitbegin_m;

    [FixedAddressValueType]
    internal static unsafe delegate*<void>* __onexitend_m;

    [FixedAddressValueType]
    internal static ulong __exit_list_size_m;

    /// <summary>
    /// The reason of the native DllMain call in progress; none is in progress at first.
    /// </summary>
    [FixedAddressValueType]
    internal static uint __scrt_native_dllmain_reason = uint.MaxValue;

    [FixedAddressValueType]
    internal static __scrt_native_startup_state __scrt_current_native_startup_state;

    /// <summary>
    /// The nil string data that the string-manager initialiser fills.
    /// </summary>
    [FixedAddressValueType]
    internal static ATL.CNilStringData nilStringData;

    /// <summary>
    /// As a C++ module's loader does when its assembly loads: creates the LanguageSupport handle,
    /// runs LoadCppModule and frees the handle.
    /// </summary>
    [ModuleInitializer]
    internal static unsafe void LoadModule()
    {
        CrtImplementationDetails.LanguageSupport languageSupport;
        CreateLanguageSupportHandle(&languageSupport);
        try
        {
            LoadCppModule(&languageSupport);
        }
        finally
        {
            FreeLanguageSupportHandle(&languageSupport);
        }
    }

    /// <summary>
    /// The module's initialisation. The fields start from their initial values; then each stage
    /// records its failure message before it runs, so a throw reports the stage it came from.
    /// </summary>
    internal static unsafe void InitializeModule(CrtImplementationDetails.LanguageSupport* h)
    {
        ResetExitCallbackCount();
        ResetUnloadInProgress();
        ResetDomainExitPending();
        ResetInitProgress();
        ResetLoadProgress();
        ResetFinalProgress();
        ResetUnloadProgress();
        FailLoadDefaultAppDomain(h);
        SetLoadFailureMessage((auj*)h, "The C++ module failed to load during appdomain initialization.\n");
        loadProgress = CrtImplementationDetails.Progress.Started;
        _initatexit_app_domain();
        exitCallbackCount = 1;
        loadProgress = CrtImplementationDetails.Progress.Finished;
        RegisterUnloadEvents(h);
    }

    /// <summary>
    /// The default app-domain step, once per process: the native startup when it is pending (a
    /// startup already in progress elsewhere is refused), then the managed per-process startup:
    /// the module's exit list and its initialisers.
    /// </summary>
    internal static unsafe void InitializeDefaultAppDomain()
    {
        if (ShouldRunManagedExit())
        {
            initProgress = CrtImplementationDetails.Progress.Started;
            if (IsNativeStartupPending() && !nativeStartupComplete)
            {
                if (__scrt_current_native_startup_state == __scrt_native_startup_state.initializing)
                {
                    throw new CrtImplementationDetails.OpenMPWithMultipleAppdomainsException();
                }

                __scrt_current_native_startup_state = __scrt_native_startup_state.initializing;
                ownsNativeRuntime = true;
                __scrt_current_native_startup_state = __scrt_native_startup_state.initialized;
                nativeStartupComplete = true;
            }

            if (IsManagedStartupPending() && !managedStartupComplete)
            {
                _initatexit_m();
                InitializeStringManager();
                RegisterAtExit();
                managedStartupComplete = true;
            }

            KeepAliveCookie(null);
            defaultDomainStarted = true;
            initProgress = CrtImplementationDetails.Progress.Finished;
        }
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IsManagedStartupPending()
    {
        return !IsStartupComplete();
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IsNativeStartupPending()
    {
        return __scrt_current_native_startup_state != __scrt_native_startup_state.initialized;
    }

    /// <summary>
    /// Runs the module's exit list and tears the runtime down, when startup has completed.
    /// </summary>
    internal static unsafe void ShutdownRuntime()
    {
        finalProgress = CrtImplementationDetails.Progress.Started;
        if (IsStartupComplete())
        {
            RunExitCallback(null);
            defaultDomainStarted = false;
        }

        finalProgress = CrtImplementationDetails.Progress.Finished;
    }

    /// <summary>
    /// Appends func, encoded, to the module's exit list under the module's lock, doubling the list
    /// when it is full. Returns 0, or -1 when the list is not set up.
    /// </summary>
    internal static unsafe int _atexit_m(delegate*<void> func)
    {
        int result = -1;
        bool locked = TryEnterMonitor();
        try
        {
            if (__onexitbegin_m != null)
            {
                delegate*<void>* begin = (delegate*<void>*)DecodePointer(__onexitbegin_m);
                ulong count = (ulong)((delegate*<void>*)DecodePointer(__onexitend_m) - begin);
                if (count == __exit_list_size_m)
                {
                    __exit_list_size_m *= 2;
                    begin = (delegate*<void>*)Marshal.ReAllocHGlobal((IntPtr)begin, (IntPtr)(long)(__exit_list_size_m * 8)).ToPointer();
                    __onexitbegin_m = (delegate*<void>*)EncodePointer(begin);
                }

                begin[count] = (delegate*<void>)EncodePointer(func);
                __onexitend_m = (delegate*<void>*)EncodePointer(begin + count + 1);
                result = 0;
            }
        }
        finally
        {
            if (locked)
            {
                TryExitMonitor();
            }
        }

        return result;
    }

    /// <summary>
    /// Runs the app domain's exit list, newest first.
    /// </summary>
    internal static unsafe void _app_exit_callback()
    {
        unloadProgress = CrtImplementationDetails.Progress.Started;
        RunExitList(ref __onexitbegin_app_domain, ref __onexitend_app_domain, ref __exit_list_size_app_domain);
        unloadProgress = CrtImplementationDetails.Progress.Finished;
    }

    /// <summary>
    /// Runs the module's exit list, newest first.
    /// </summary>
    internal static unsafe void _exit_callback()
    {
        RunExitList(ref __onexitbegin_m, ref __onexitend_m, ref __exit_list_size_m);
    }

    /// <summary>
    /// Calls each entry from the newest to the oldest, then frees the list and gives back the
    /// lock depth that setting it up took. A list that is not set up is skipped.
    /// </summary>
    private static unsafe void RunExitList(ref delegate*<void>* encodedBegin, ref delegate*<void>* encodedEnd, ref ulong size)
    {
        if (encodedBegin == null)
        {
            return;
        }

        delegate*<void>* begin = (delegate*<void>*)DecodePointer(encodedBegin);
        delegate*<void>* end = (delegate*<void>*)DecodePointer(encodedEnd);
        try
        {
            while (end > begin)
            {
                end--;
                ((delegate*<void>)DecodePointer(*end))();
            }
        }
        finally
        {
            Marshal.FreeHGlobal((IntPtr)begin);
            encodedBegin = null;
            encodedEnd = null;
            size = 0;
            ReleaseLockDepth();
        }
    }

    /// <summary>
    /// Stores the lock object behind managedHandle.
    /// </summary>
    internal static unsafe void StoreLockObject(object value)
    {
        managedHandle = GCHandle.ToIntPtr(GCHandle.Alloc(value)).ToPointer();
    }

    /// <summary>
    /// The lock object, or null when there is none.
    /// </summary>
    internal static object GetLockObject()
    {
        ValueType handle = GetManagedHandleValue();
        return handle == null ? null : ((GCHandle)handle).Target;
    }

    /// <summary>
    /// Frees the lock object's handle.
    /// </summary>
    internal static unsafe void FreeLockObject()
    {
        GCHandle.FromIntPtr((IntPtr)managedHandle).Free();
        managedHandle = null;
    }

    /// <summary>
    /// Registered by RegisterAtExit: at exit, undoes what the string-manager initialiser did.
    /// </summary>
    internal static unsafe void DetachStringManager()
    {
        fixed (ATL.CNilStringData* data = &nilStringData)
        {
            SetNilStringManager(data, null);
        }
    }

    /// <summary>
    /// The string-manager initialiser: the nil string data gets the host's string manager.
    /// </summary>
    internal static unsafe void AttachStringManager()
    {
        fixed (ATL.CNilStringData* data = &nilStringData)
        {
            SetNilStringManager(data, GetStringManager());
        }
    }

    /// <summary>
    /// Fills the string with a copy of the managed string's characters.
    /// </summary>
    internal static unsafe void FillAtlString(ATL.up* h, string pString)
    {
        fixed (char* chars = pString)
        {
            ConstructAtlString(h, chars);
        }
    }

    internal static unsafe void ClearAtlAci(ATL.aci* h)
    {
        *(long*)h = 0;
    }

    /// <summary>
    /// Length error: the count is too large for an allocation.
    /// </summary>
    internal static void ThrowLengthError()
    {
        throw new OverflowException("The count is too large for an allocation.");
    }

    /// <summary>
    /// Allocates a block of 4096 bytes or more, aligned to 32 bytes: 39 extra bytes leave room for
    /// the alignment and, just before the returned address, the pointer that new returned.
    /// </summary>
    internal static unsafe void* AllocateLargeStorage(ulong _Bytes)
    {
        ulong blockSize = _Bytes + 39;
        if (blockSize <= _Bytes)
        {
            ThrowLengthError();
        }

        void* block = @new(blockSize);
        void* result = (void*)(((ulong)block + 39) & ~31uL);
        ((void**)result)[-1] = block;
        return result;
    }

    /// <summary>
    /// Frees what AllocateStorage gave for the same byte size: a block of 4096 bytes or more goes
    /// back through the pointer that AllocateLargeStorage stored before it.
    /// </summary>
    internal static unsafe void FreeStorage(void* _Ptr, ulong _Bytes)
    {
        if (_Bytes >= 4096)
        {
            _Ptr = ((void**)_Ptr)[-1];
            _Bytes += 39;
        }

        delete(_Ptr, _Bytes);
    }

    /// <summary>
    /// Copies count bytes when they fit in the destination's capacity and returns 0; otherwise
    /// copies nothing and returns ERANGE (34).
    /// </summary>
    internal static unsafe int memmove_s(void* _Dst, ulong _DstSize, void* _Src, ulong _Count)
    {
        if (_Count > _DstSize)
        {
            return 34;
        }

        memmove(_Dst, _Src, _Count);
        return 0;
    }

    /// <summary>
    /// The elements hold nothing to release, so destroying one does nothing.
    /// </summary>
    internal static unsafe void DestroyInPlace(std.atj* _Ptr)
    {
    }

    /// <summary>
    /// Constructs a map node's value: the key from the key tuple, then an empty exception-pointer
    /// reference after it.
    /// </summary>
    internal static unsafe void ConstructNodeValue(atu* _Al, std.atz* _Ptr, std.piecewise_construct_t* _Segment_tag, std.ats* _Val1_tuple,
        std.ExceptionPtrRef* _Val2_tuple)
    {
        *(ARuntimeClass**)_Ptr = *GetTupleValue(_Val1_tuple);
        ConstructExceptionPtrRef((std.ExceptionPtrRef*)((long*)_Ptr + 1));
    }

    /// <summary>
    /// Largest number of map nodes whose bytes a 32-bit count can hold.
    /// </summary>
    internal static unsafe uint MaxNodeCount(atu* _Al)
    {
        return MaxCount() / TreeNodeSize;
    }

    /// <summary>
    /// A map's head node: its three links point at itself, it is black and it is the nil node.
    /// </summary>
    internal static unsafe std.atr* AllocateHeadNode(atu* _Al)
    {
        void** head = (void**)@new(TreeNodeSize);
        head[0] = head;
        head[1] = head;
        head[2] = head;
        ((byte*)head)[24] = 1;
        ((byte*)head)[25] = 1;
        return (std.atr*)head;
    }

    internal static unsafe void CopyValue(ask* h, ask* other)
    {
        *(long*)h = *(long*)other;
    }

    /// <summary>
    /// The target box keeps its own handle and now refers to the source's target.
    /// </summary>
    internal static unsafe void AssignUnmanagedBox(UnmanagedBoxData* h, UnmanagedBoxData* r)
    {
        GCHandle target = GCHandle.FromIntPtr(new IntPtr(*(long*)h));
        target.Target = GCHandle.FromIntPtr(new IntPtr(*(long*)r)).Target;
    }

    /// <summary>
    /// The running application, or null when none runs.
    /// </summary>
    internal static unsafe RevitApplication* GetRunningApplication()
    {
        return IsApplicationAvailable() ? GetRevitApplication() : null;
    }

    /// <summary>
    /// Hands the object to the hospice under the hospice's lock: a node of two pointers, the
    /// hospice's previous list and the object, becomes the head of its list.
    /// </summary>
    internal static unsafe void AddToHospice(DiscardedObjectsHospice* hospice, void* nativeObject)
    {
        DiscardedObjectsHospice.CriticalBlock block;
        ConstructCriticalBlock(&block, (_RTL_CRITICAL_SECTION*)GetHospiceLock(hospice));
        try
        {
            void** node = (void**)@new(16);
            node[0] = *(void**)hospice;
            node[1] = nativeObject;
            *(void***)hospice = node;
        }
        finally
        {
            DestroyCriticalBlock(&block);
        }
    }

    /// <summary>
    /// Whether a finalizer may delete a native object right here: only where managed code may run.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool CanDeleteInFinalizer()
    {
        return __scrt_is_safe_for_managed_code();
    }

    /// <summary>
    /// Replaces the native string with a copy of the managed one.
    /// </summary>
    internal static unsafe void ConvertStringToNative(string managedObj, AString* nativeObj, ManagedProxyToNativeParameter convParam)
    {
        AString value;
        ConstructAString(&value, managedObj);
        AssignAString(nativeObj, &value);
        DestroyAString(&value);
    }

    internal static unsafe void ConvertElementIdToNative(ElementIdProxy managedObj, ElementId* nativeObj, ManagedProxyToNativeParameter convParam)
    {
        ConstructElementId(nativeObj, managedObj.Value);
    }

    internal static unsafe void ConvertXYZToNative(XYZProxy managedObj, XYZUtils.XYZ* nativeObj, ManagedProxyToNativeParameter convParam)
    {
        double* coordinates = (double*)nativeObj;
        coordinates[0] = managedObj.X;
        coordinates[1] = managedObj.Y;
        coordinates[2] = managedObj.Z;
    }

    /// <summary>
    /// Native elements belong to their document, so the proxies made here do not own them; a null
    /// native pointer gives a null proxy.
    /// </summary>
    internal static unsafe void ConvertAnnotationLabelToManaged(TagNote* nativeObj, ref AnnotationLabelProxy managedObj)
    {
        managedObj = nativeObj == null ? null : (AnnotationLabelProxy)AnnotationLabelProxy_TagNote_Creator(nativeObj, false);
    }

    internal static unsafe void ConvertTextNoteToManaged(TextNote* nativeObj, ref TextNoteProxy managedObj)
    {
        managedObj = nativeObj == null ? null : (TextNoteProxy)TextNoteProxy_TextNote_Creator(nativeObj, false);
    }

    internal static unsafe void ConvertLeaderToManaged(Leader* nativeObj, ref LeaderProxy managedObj)
    {
        managedObj = nativeObj == null ? null : new LeaderProxy(nativeObj);
    }

    /// <summary>
    /// The proxy takes over what the holder owned, and the holder is left empty.
    /// </summary>
    internal static unsafe void ConvertFormattedTextToManaged(asj* nativeObj, ref FormattedTextProxy managedObj)
    {
        managedObj = new FormattedTextProxy(ReleaseOwned(nativeObj), true);
    }

    internal static unsafe void ConvertParamFormattingToManaged(asf* nativeObj, ref AnnotationLabelParameterFormattingProxy managedObj)
    {
        managedObj = new AnnotationLabelParameterFormattingProxy(ReleaseOwned(nativeObj), true);
    }

    /// <summary>
    /// The end of a native array, in the resolved address space of its begin: the resolved begin
    /// plus the bytes between the stored first and last pointers.
    /// </summary>
    private static unsafe long ResolvedEnd(void* nativeArray, long resolvedBegin, long storedBegin)
    {
        return resolvedBegin + ((long*)nativeArray)[1] - storedBegin;
    }

    /// <summary>
    /// The proxies take over the formattings that the array's holders own.
    /// </summary>
    internal static unsafe void ConvertLabelFormattingsToManaged(asg* nativeObj, ref IList<AnnotationLabelParameterFormattingProxy> managedObj,
        _api_proxytype_tag_ownerarr _Constant_2)
    {
        std70.atd it, first, end;
        BeginChecked((TokenRecord*)nativeObj, &it);
        Begin((TokenRecord*)nativeObj, &first);
        ConstructIterator(&end, (asf*)ResolvedEnd(nativeObj, *(long*)&it, *(long*)&first));
        List<AnnotationLabelParameterFormattingProxy> list = new List<AnnotationLabelParameterFormattingProxy>();
        for (; !IteratorEquals(&it, &end); Increment(&it))
        {
            AnnotationLabelParameterFormattingProxy item = null;
            _api_proxytype_tag_owner owner;
            MarshalParamFormattingToManaged(Dereference(&it), ref item, owner);
            list.Add(item);
        }

        managedObj = list;
    }

    internal static unsafe void ConvertElementIdsToManaged(oa* nativeObj, ref IList<ElementIdProxy> managedObj, _api_proxytype_tag_arr _Constant_2)
    {
        std70.ate it, first, end;
        BeginChecked(nativeObj, &it);
        Begin(nativeObj, &first);
        ConstructIterator(&end, (ElementId*)ResolvedEnd(nativeObj, *(long*)&it, *(long*)&first));
        List<ElementIdProxy> list = new List<ElementIdProxy>();
        for (; !IteratorEquals(&it, &end); Increment(&it))
        {
            list.Add(new ElementIdProxy(*Dereference(&it)));
        }

        managedObj = list;
    }

    internal static unsafe void ConvertLayoutToManaged(LayoutRecord* nativeObj, ref IList<XYZProxy> managedObj, _api_proxytype_tag_arr _Constant_2)
    {
        std70.atf it, first, end;
        BeginChecked(nativeObj, &it);
        Begin(nativeObj, &first);
        ConstructIterator(&end, (XYZUtils.XYZ*)ResolvedEnd(nativeObj, *(long*)&it, *(long*)&first));
        List<XYZProxy> list = new List<XYZProxy>();
        for (; !IteratorEquals(&it, &end); Increment(&it))
        {
            double* point = (double*)Dereference(&it);
            list.Add(new XYZProxy(point[0], point[1], point[2]));
        }

        managedObj = list;
    }

    internal static unsafe void ConvertLeadersToManaged(asm* nativeObj, ref IList<LeaderProxy> managedObj, _api_proxytype_tag_arr _Constant_2)
    {
        std70.atg it, first, end;
        BeginChecked(nativeObj, &it);
        Begin(nativeObj, &first);
        ConstructIterator(&end, (Leader**)ResolvedEnd(nativeObj, *(long*)&it, *(long*)&first));
        List<LeaderProxy> list = new List<LeaderProxy>();
        for (; !IteratorEquals(&it, &end); Increment(&it))
        {
            LeaderProxy item = null;
            ConvertLeaderToManaged(*Dereference(&it), ref item);
            list.Add(item);
        }

        managedObj = list;
    }

    /// <summary>
    /// Fills the record with a copy of each formatting, 112 bytes apart, after the null rules of
    /// ConvertParamFormattingToNative; a null item that those rules let through leaves its slot zeroed.
    /// The record's first, last and end pointers are set to the new storage.
    /// </summary>
    internal static unsafe void ConvertLabelFormattingsToNative(ref IList<AnnotationLabelParameterFormattingProxy> managedObj, SessionRecord* nativeObj,
        ManagedProxyToNativeParameter convParam, _api_proxytype_tag_arr _Constant_8)
    {
        ulong count = (ulong)managedObj.Count;
        byte* first = (byte*)AllocateStorage(count * 112);
        for (int i = 0; i < managedObj.Count; i++)
        {
            ParamFormatting* source = null;
            ConvertParamFormattingToNative(managedObj[i], &source, convParam);
            if (source != null)
            {
                CopyParamFormatting((ParamFormatting*)(first + i * 112), source);
            }
            else
            {
                new Span<byte>(first + i * 112, 112).Clear();
            }
        }

        ((long*)nativeObj)[0] = (long)first;
        ((long*)nativeObj)[1] = (long)(first + count * 112);
        ((long*)nativeObj)[2] = (long)(first + count * 112);
    }
}
