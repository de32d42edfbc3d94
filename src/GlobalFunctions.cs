internal partial class GlobalFunctions
{
    /// <summary>
    /// The static value-type fields below carry FixedAddressValueTypeAttribute, so each keeps one
    /// address for its lifetime. The exit list fields are also passed by ref. This one,
    /// uninitialized, stays 0 until DomainUnload swaps in 1 with Interlocked.Exchange, which lets
    /// only the first unload of a loaded module run its teardown. ResetUninitialized puts it back
    /// to 0.
    /// </summary>
    [System.Runtime.CompilerServices.FixedAddressValueTypeAttribute]
    internal static int uninitialized;

    /// <summary>
    /// Progress of the process exit list stage in RunLoadStages. It is set to Started before the
    /// list is checked or made and to Finished after, so a value left at Started shows that this
    /// stage threw. ResetProcessExitListProgress returns it to NotStarted.
    /// </summary>
    [System.Runtime.CompilerServices.FixedAddressValueTypeAttribute]
    internal static CrtImplementationDetails.Progress processExitListProgress;

    /// <summary>
    /// Progress of the unload-event registration stage, set to Started and Finished around
    /// RegisterUnloadEvents in the same way as the other stage fields.
    /// </summary>
    [System.Runtime.CompilerServices.FixedAddressValueTypeAttribute]
    internal static CrtImplementationDetails.Progress unloadEventsProgress;

    /// <summary>
    /// Set to 1 as the last step of RunLoadStages. DomainUnload does nothing while it is 0, so a
    /// load that threw part-way is undone by Cleanup from Initialize instead. ResetInitialized
    /// clears it.
    /// </summary>
    [System.Runtime.CompilerServices.FixedAddressValueTypeAttribute]
    internal static int initialized;

    /// <summary>
    /// Whether the current appdomain is the default one, as IsDefaultAppDomain reports at the start
    /// of RunLoadStages. The default-domain stage runs only when this is true.
    /// </summary>
    [System.Runtime.CompilerServices.FixedAddressValueTypeAttribute]
    internal static System.Boolean defaultDomainFlag;

    /// <summary>
    /// Progress of the default-domain stage. It reaches Finished even when the stage is skipped,
    /// either because the domain is not the default one or because NeedsInitialization is false.
    /// </summary>
    [System.Runtime.CompilerServices.FixedAddressValueTypeAttribute]
    internal static CrtImplementationDetails.Progress defaultDomainProgress;

    /// <summary>
    /// Progress of the appdomain exit list stage, which RunLoadStages runs on every load.
    /// </summary>
    [System.Runtime.CompilerServices.FixedAddressValueTypeAttribute]
    internal static CrtImplementationDetails.Progress appDomainExitListProgress;

    // Mono cannot compile code that touches a pointer-to-function-pointer type, so the encoded
    // list pointers are kept as void*.
    [System.Runtime.CompilerServices.FixedAddressValueTypeAttribute]
    internal static unsafe void* __onexitend_app_domain;

    /// <summary>
    /// The GCHandle of the lock object, kept as its IntPtr value in a raw pointer. Default (null)
    /// means no lock exists. AllocateLockHandle sets it; FreeLockHandle and SetLockObject clear it.
    /// </summary>
    [System.Runtime.CompilerServices.FixedAddressValueTypeAttribute]
    internal static unsafe void* lockHandle;

    /// <summary>
    /// Number of holders of the lock object. AddLockReference restarts it at 0 when it creates a
    /// new lock, then adds 1. RemoveLockReference frees the lock when it drops to 0. Each exit list
    /// holds one reference from its _initatexit call until RunExitList.
    /// </summary>
    [System.Runtime.CompilerServices.FixedAddressValueTypeAttribute]
    internal static System.Int32 lockReferenceCount = 0;

    /// <summary>
    /// Room of the appdomain exit list in entries. _initatexit_app_domain sets 32 for its 256-byte
    /// block of 8-byte entries, and RunExitList resets it to 0.
    /// </summary>
    [System.Runtime.CompilerServices.FixedAddressValueTypeAttribute]
    internal static System.UInt64 __exit_list_size_app_domain;

    /// <summary>
    /// Encoded start of the appdomain exit list. Null means no list exists or it has already run,
    /// which is the test RunExitList makes before touching it.
    /// </summary>
    [System.Runtime.CompilerServices.FixedAddressValueTypeAttribute]
    internal static unsafe void* __onexitbegin_app_domain;

    // How many appdomains hold the module. The last one to let go tears down the default domain.
    [System.Runtime.CompilerServices.FixedAddressValueTypeAttribute]
    internal static System.Int32 moduleReferenceCount;

    /// <summary>
    /// Set by StartDefaultDomain once per-process start-up has run, and cleared by
    /// UninitializeDefaultDomain. NeedsInitialization reads it, so a second load in the same
    /// process skips that work.
    /// </summary>
    [System.Runtime.CompilerServices.FixedAddressValueTypeAttribute]
    internal static System.Boolean processStartupDone;

    /// <summary>
    /// Set together with ownsNativeStartup when StartDefaultDomain moves the native start-up state
    /// from uninitialized to initialized. UninitializeDefaultDomain clears it whether or not this
    /// module owned that state.
    /// </summary>
    [System.Runtime.CompilerServices.FixedAddressValueTypeAttribute]
    internal static System.Boolean nativeStartupDone;

    // The native start-up ran from this module's own start, so the module also runs the native
    // teardown.
    [System.Runtime.CompilerServices.FixedAddressValueTypeAttribute]
    internal static System.Boolean ownsNativeStartup;

    // The module keeps native state (its exit lists, native memory), so it has native start-up
    // work to run.
    [System.Runtime.CompilerServices.FixedAddressValueTypeAttribute]
    internal static System.Boolean keepsNativeState = true;

    /// <summary>
    /// Shared native start-up state. StartDefaultDomain acts only while it is uninitialized, and
    /// then sets it to initialized. UninitializeDefaultDomain puts it back only when
    /// ownsNativeStartup is set.
    /// </summary>
    [System.Runtime.CompilerServices.FixedAddressValueTypeAttribute]
    internal static __scrt_native_startup_state __scrt_current_native_startup_state;

    // No native DLL entry point runs here, so the reason is the one that means none was given.
    [System.Runtime.CompilerServices.FixedAddressValueTypeAttribute]
    internal static System.UInt32 __scrt_native_dllmain_reason = System.UInt32.MaxValue;

    // The process exit list: its begin and end, both kept encoded as the domain's are, and its room
    // in entries.
    [System.Runtime.CompilerServices.FixedAddressValueTypeAttribute]
    internal static unsafe void* __onexitbegin_m;

    /// <summary>
    /// Encoded end of the process exit list, one past the last entry. It equals __onexitbegin_m
    /// while the list is empty.
    /// </summary>
    [System.Runtime.CompilerServices.FixedAddressValueTypeAttribute]
    internal static unsafe void* __onexitend_m;

    /// <summary>
    /// Room of the process exit list in entries: 32 after _initatexit_m, 0 after RunExitList.
    /// </summary>
    [System.Runtime.CompilerServices.FixedAddressValueTypeAttribute]
    internal static System.UInt64 __exit_list_size_m;

    /// <summary>
    /// RunExitList decodes the list pointers that _initatexit_m and _initatexit_app_domain stored
    /// with EncodePointer, and hands the decoded start to FreeHGlobal. For that to work, this pair
    /// must undo each other exactly for the same pointer.
    /// </summary>
    [System.Security.SuppressUnmanagedCodeSecurityAttribute]
    [System.Runtime.ConstrainedExecution.ReliabilityContractAttribute(System.Runtime.ConstrainedExecution.Consistency.WillNotCorruptState, System.Runtime.ConstrainedExecution.Cer.Success)]
    [System.Security.SecurityCriticalAttribute]
    public static unsafe partial void* DecodePointer(void* _Ptr);

    /// <summary>
    /// Encodes each list start before it goes into the static fields. When a list is made, begin
    /// and end are stored as the same encoded value.
    /// </summary>
    [System.Runtime.ConstrainedExecution.ReliabilityContractAttribute(System.Runtime.ConstrainedExecution.Consistency.WillNotCorruptState, System.Runtime.ConstrainedExecution.Cer.Success)]
    [System.Security.SuppressUnmanagedCodeSecurityAttribute]
    [System.Security.SecurityCriticalAttribute]
    public static unsafe partial void* EncodePointer(void* _Ptr);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurityAttribute]
    internal static extern unsafe std.@y* ConstructStringFromInt(std.@y* self, System.Int32 value);

    /// <summary>
    /// Each ReleaseReference overload further down casts its argument to std._Ref_count_base* and
    /// passes it here.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurityAttribute]
    internal static unsafe partial void ReleaseRefCount(std.@_Ref_count_base* self);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurityAttribute]
    internal static extern unsafe WStr* ConstructWStr(WStr* self, System.UInt32 value);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurityAttribute]
    internal static extern unsafe void DestroyNativeViperPort(ProceduralContent.@ViperPort* self);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurityAttribute]
    internal static extern unsafe void DestroyPortVector(std.@ag* self);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurityAttribute]
    internal static extern unsafe void PushBackPort(std.@ag* self, Viper3dsMaxBridge.@ViperPortWrapper* value);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurityAttribute]
    internal static extern unsafe std.@ag* ConstructPortVector(std.@ag* self);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurityAttribute]
    internal static extern unsafe ViperGraphObjectModelWrapper.@GraphObjectModelWrapper* GetGraphModelWrapper(std.@ab* self);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurityAttribute]
    internal static extern unsafe void DestroyGraphModelPointer(std.@ab* self);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurityAttribute]
    internal static extern unsafe void DestroyOperatorVector(std.@z* self);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurityAttribute]
    internal static extern unsafe void PushBackOperator(std.@z* self, std.@aa* value);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurityAttribute]
    internal static extern unsafe Viper3dsMaxBridge.@ViperOperatorWrapper* GetOperatorWrapper(std.@aa* self);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurityAttribute]
    internal static extern unsafe void DestroyOperatorPointer(std.@aa* self);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurityAttribute]
    internal static extern unsafe System.Int32 CompareStrings(std.@y* self, std.@y* other);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurityAttribute]
    internal static extern unsafe char* GetStringData(std.@y* self);

    /// <summary>
    /// DeleteString calls this before it optionally frees the 32 bytes at self.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurityAttribute]
    internal static unsafe partial void DestroyString(std.@y* self);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurityAttribute]
    internal static extern unsafe std.@y* ConstructString(std.@y* self, std.@y* other);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurityAttribute]
    internal static unsafe partial std.@y* ConstructString(std.@y* self, char* text);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurityAttribute]
    internal static extern unsafe std.@y* ConstructString(std.@y* self);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurityAttribute]
    internal static extern unsafe void DestroyEntry(std.@x* self);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurityAttribute]
    internal static extern unsafe std.@x* CopyEntry(std.@x* self, std.@x* other);

    /// <summary>
    /// The DestroyStringValue overloads forward here: ai and ak reach this overload, while ah, aj
    /// and al reach the next one.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurityAttribute]
    internal static unsafe partial void DestroyStringBuffer(std.@ak._Bxty* self);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurityAttribute]
    internal static unsafe partial void DestroyStringBuffer(std.@al._Bxty* self);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurityAttribute]
    internal static extern unsafe std.@aa* ConstructOperatorPointer(std.@aa* self, Viper3dsMaxBridge.@ViperOperatorWrapper* value);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurityAttribute]
    internal static extern unsafe void InitializeOperatorVector(std.@z* self, Viper3dsMaxBridge.f.@__l2.@v value);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurityAttribute]
    internal static extern unsafe std.@ab* ConstructGraphModelPointer(std.@ab* self, ViperGraphObjectModelWrapper.@GraphObjectModelWrapper* value);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurityAttribute]
    internal static extern unsafe std.@y* ConcatStrings(std.@y* self, std.@y* left, char* right);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurityAttribute]
    internal static extern unsafe std.@y* ConcatStrings(std.@y* self, std.@y* left, std.@y* right);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurityAttribute]
    internal static extern unsafe void* Allocate(System.UInt64 size);

    /// <summary>
    /// DestroyWStr and GetWStrData are bound by entry point name in the native library given in the
    /// attribute, with the Cdecl convention. SetLastError = true makes the runtime keep the
    /// thread's last error after each call, where Marshal.GetLastWin32Error can read it.
    /// </summary>
    [System.Runtime.InteropServices.DllImportAttribute("core.dll", EntryPoint = "DestroyWStr", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurityAttribute]
    internal static extern unsafe void DestroyWStr(WStr* self);

    [System.Runtime.InteropServices.DllImportAttribute("core.dll", EntryPoint = "GetWStrData", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurityAttribute]
    internal static extern unsafe char* GetWStrData(WStr* self);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurityAttribute]
    internal static extern unsafe PCGuid* ConstructGuid(PCGuid* self, _GUID* value);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurityAttribute]
    internal static extern unsafe PCGuid* ConstructGuid(PCGuid* self, PCGuid* value);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurityAttribute]
    internal static unsafe partial void @delete(void* memory, System.UInt64 size);

    /// <summary>
    /// CopyMessagesToErrorLog passes the destination size in characters, including the terminating
    /// NUL, not in bytes.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurityAttribute]
    internal static unsafe partial System.Int32 wcscpy_s(char* destination, System.UInt64 size, char* source);

    /// <summary>
    /// Takes a size in bytes. ConstructPortWrapper checks its result for null.
    /// CopyMessagesToErrorLog asks for two bytes per character.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurityAttribute]
    internal static unsafe partial void* @new(System.UInt64 size);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurityAttribute]
    internal static extern unsafe ProceduralContent.@GraphParser* ConstructGraphParser(ProceduralContent.@GraphParser* self);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurityAttribute]
    internal static extern unsafe void DestroyGraphParser(ProceduralContent.@GraphParser* self);

    /// <summary>
    /// The result is marshalled as a single byte, so any nonzero byte reads as true.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    [System.Security.SuppressUnmanagedCodeSecurityAttribute]
    internal static extern unsafe System.Boolean ParseGraph(ProceduralContent.@GraphParser* self, std.@y* path, ProceduralContent.@GraphInfo* info);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurityAttribute]
    internal static extern unsafe void Deallocate(void* memory, System.UInt64 size);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurityAttribute]
    internal static extern unsafe void Deallocate(void* memory);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurityAttribute]
    internal static extern unsafe void DestroyStringVector(std.@af* self);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurityAttribute]
    internal static extern unsafe void PushBackString(std.@af* self, std.@y* value);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurityAttribute]
    internal static extern unsafe void DestroyNodeVector(std.@br* self);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurityAttribute]
    internal static extern unsafe void PushBackNode(std.@br* self, std.@bq* value);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurityAttribute]
    internal static extern unsafe ViperGraphObjectModelWrapper.@NodeWrapper* GetNodeWrapper(std.@bq* self);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurityAttribute]
    internal static unsafe partial void DestroyNodePointer(std.@bq* self);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurityAttribute]
    internal static extern unsafe std.@bq* ConstructNodePointer(std.@bq* self, void* value);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurityAttribute]
    internal static extern unsafe ViperGraphObjectModelWrapper.@SlotWrapper* GetSlotWrapper(std.@bp* self);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurityAttribute]
    internal static extern unsafe void DestroySlotPointer(std.@bp* self);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurityAttribute]
    internal static extern unsafe void DestroyConnectionVector(std.@bn* self);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurityAttribute]
    internal static extern unsafe void PushBackConnection(std.@bn* self, std.@bo* value);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurityAttribute]
    internal static extern unsafe ViperGraphObjectModelWrapper.@ConnectionWrapper* GetConnectionWrapper(std.@bo* self);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurityAttribute]
    internal static unsafe partial void DestroyConnectionPointer(std.@bo* self);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurityAttribute]
    internal static extern unsafe ViperGraphObjectModelWrapper.@SocketWrapper* GetSocketWrapper(std.@bm* self);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurityAttribute]
    internal static extern unsafe void DestroySocketPointer(std.@bm* self);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurityAttribute]
    internal static extern unsafe std.@y* AssignString(std.@y* self, std.@y* other);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurityAttribute]
    internal static extern unsafe std.@bm* ConstructSocketPointer(std.@bm* self, ViperGraphObjectModelWrapper.@SocketWrapper* value);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurityAttribute]
    internal static unsafe partial std.@bo* ConstructConnectionPointer(std.@bo* self, ViperGraphObjectModelWrapper.@ConnectionWrapper* value);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurityAttribute]
    internal static extern unsafe std.@bp* ConstructSlotPointer(std.@bp* self, ViperGraphObjectModelWrapper.@SlotWrapper* value);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurityAttribute]
    internal static unsafe partial std.@bq* ConstructNodePointer(std.@bq* self, ViperGraphObjectModelWrapper.@NodeWrapper* value);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurityAttribute]
    internal static extern unsafe void @delete(void* memory);

    [System.Runtime.InteropServices.DllImportAttribute("VCRUNTIME140.dll", EntryPoint = "__std_exception_copy", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurityAttribute]
    internal static extern unsafe void __std_exception_copy(__std_exception_data* source, __std_exception_data* destination);

    [System.Runtime.InteropServices.DllImportAttribute("VCRUNTIME140.dll", EntryPoint = "__std_exception_destroy", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurityAttribute]
    internal static extern unsafe void __std_exception_destroy(__std_exception_data* data);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurityAttribute]
    internal static extern unsafe void* _getFiberPtrId();

    /// <summary>
    /// UninitializeDefaultDomain calls this only when ownsNativeStartup is set, that is, when
    /// StartDefaultDomain started the native state from this module.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurityAttribute]
    internal static partial void _cexit();

    /// <summary>
    /// The Windows Sleep function, which suspends the calling thread for the given number of
    /// milliseconds.
    /// </summary>
    [System.Runtime.InteropServices.DllImportAttribute("KERNEL32.dll", EntryPoint = "Sleep", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurityAttribute]
    internal extern static void Sleep(System.UInt32 milliseconds);

    /// <summary>
    /// The C runtime abort function, which ends the process abnormally and does not return.
    /// </summary>
    [System.Runtime.InteropServices.DllImportAttribute("api-ms-win-crt-runtime-l1-1-0.dll", EntryPoint = "abort", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurityAttribute]
    internal extern static void abort();

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurityAttribute]
    internal extern static void __security_init_cookie();

    [System.Runtime.InteropServices.DllImportAttribute("VCRUNTIME140.dll", EntryPoint = "__FrameUnwindFilter", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurityAttribute]
    internal static extern unsafe System.Int32 __FrameUnwindFilter(_EXCEPTION_POINTERS* exceptionPointers);

    /// <summary>
    /// The C++ runtime terminate function, which calls the current terminate handler; by default
    /// that handler aborts the process.
    /// </summary>
    [System.Runtime.InteropServices.DllImportAttribute("api-ms-win-crt-runtime-l1-1-0.dll", EntryPoint = "terminate", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurityAttribute]
    internal extern static void terminate();

    /// <summary>
    /// Runs the full tool and package evaluation and hands its collected messages to the caller as
    /// a new native string through errorLog.
    /// </summary>
    internal static unsafe void EvaluateAllToolsAndPackages(char** errorLog)
    {
        System.Text.StringBuilder stringBuilder;
        stringBuilder = null;
        stringBuilder = (System.Text.StringBuilder)(new System.Text.StringBuilder());
        // The builder goes in by ref, so the callee may replace it; whichever builder it leaves in
        // the local is the one copied. If nothing is appended, the caller still receives a valid
        // empty string consisting of a single NUL.
        Viper3dsMaxBridge.Wrapper.EvaluateAllToolsAndPackages(ref stringBuilder);
        // CopyMessagesToErrorLog receives the collected text together with the caller's errorLog
        // out-pointer.
        CopyMessagesToErrorLog(stringBuilder, errorLog);
    }

    /// <summary>
    /// Reloads the operators and returns their messages through errorLog. The builder is passed by
    /// value here, so only what ReloadOperatorsWithMessages appends to this instance comes back.
    /// </summary>
    internal static unsafe void ReloadOperators(char** errorLog)
    {
        // ReloadOperatorsWithMessages fills this builder with messages. CopyMessagesToErrorLog then
        // passes them out through errorLog.
        System.Text.StringBuilder stringBuilder = (System.Text.StringBuilder)(new System.Text.StringBuilder());
        Viper3dsMaxBridge.Main.ReloadOperatorsWithMessages((System.Text.StringBuilder)stringBuilder);
        CopyMessagesToErrorLog(stringBuilder, errorLog);
    }

    /// <summary>
    /// *errorLog is overwritten with the new copy, so any string it pointed to before must already
    /// have been freed by the caller.
    /// </summary>
    internal static unsafe void CopyMessagesToErrorLog(System.Text.StringBuilder messages, char** errorLog)
    {
        System.String text;
        System.UInt64 size;
        char* copy;
        // The text is copied into native memory that outlives this call, NUL included. The caller
        // frees it with @delete.
        text = messages.ToString();
        // Example: for the text "ok", size is 3 characters and @new is asked for 6 bytes. wcscpy_s
        // then copies the two characters and the NUL into them.
        size = (System.UInt64)text.Length + 1;
        copy = (char*)(@new(size * 2));
        // fixed pins the string, so its characters stay at one address while wcscpy_s reads them.
        fixed (char* source = text)
        {
            wcscpy_s(copy, size, source);
        }
        *errorLog = copy;
    }

    internal static unsafe void* AllocateHandleCell()
    {
        void* wrapperPrivate;
        // Every wrapper's private block is the port wrapper's: an 8-byte cell holding a GCHandle
        // with no target yet, or null when @new gives none. ConstructPortWrapper makes it.
        ConstructPortWrapper((Viper3dsMaxBridge.@ViperPortWrapper*)(&wrapperPrivate));
        // The local served as the 8-byte wrapper that ConstructPortWrapper filled, so it now holds
        // the cell address. The caller takes over ownership of that address.
        return wrapperPrivate;
    }

    internal static unsafe Viper3dsMaxBridge.@ViperPortWrapper* ConstructPortWrapper(Viper3dsMaxBridge.@ViperPortWrapper* self)
    {
        Viper3dsMaxBridge.@ViperPortWrapper.@ViperPortWrapperPrivate* wrapperPrivate;
        Viper3dsMaxBridge.@ViperPortWrapper.@ViperPortWrapperPrivate* memory;
        memory = (Viper3dsMaxBridge.@ViperPortWrapper.@ViperPortWrapperPrivate*)(@new(8));
        System.Boolean normalOperation;
        // normalOperation becomes true only after the handle is stored. If GCHandle.Alloc throws,
        // the finally frees the block so it is not lost, and self is left unwritten because the
        // exception leaves the method.
        normalOperation = false;
        try
        {
            if ((memory != null))
            {
                // Alloc(null) makes a normal handle with no target yet. Its IntPtr value goes into
                // the block's first 8 bytes.
                System.IntPtr handle = (System.IntPtr)System.Runtime.InteropServices.GCHandle.Alloc(null);
                *((System.Int64*)memory) = (System.Int64)handle;
                wrapperPrivate = memory;
            }
            else
            {
                wrapperPrivate = null;
            }
            normalOperation = true;
        }
        finally
        {
            if (!normalOperation)
                @delete(memory, 8);
        }
        *((System.Int64*)self) = (System.Int64)wrapperPrivate;
        return self;
    }

    internal static unsafe void DestroyPortWrapper(Viper3dsMaxBridge.@ViperPortWrapper* self)
    {
        Viper3dsMaxBridge.@ViperPortWrapper.@ViperPortWrapperPrivate* wrapperPrivate;
        wrapperPrivate = (Viper3dsMaxBridge.@ViperPortWrapper.@ViperPortWrapperPrivate*)(*((System.Int64*)(self)));
        if ((wrapperPrivate != null))
        {
            FreeViperPort((ad*)wrapperPrivate);
            @delete(wrapperPrivate, 8);
        }
        *((System.Int64*)self) = (System.Int64)(default(System.UInt64));
    }

    /// <summary>
    /// Move construction: self takes other's cell and other is set to 0. Exactly one wrapper then
    /// owns the cell, and destroying other afterwards frees nothing.
    /// </summary>
    internal static unsafe Viper3dsMaxBridge.@ViperPortWrapper* ConstructPortWrapper(Viper3dsMaxBridge.@ViperPortWrapper* self, Viper3dsMaxBridge.@ViperPortWrapper* other)
    {
        *((System.Int64*)(self)) = *((System.Int64*)(other));
        *((System.Int64*)(other)) = (System.Int64)(default(System.UInt64));
        return self;
    }

    /// <summary>
    /// Move assignment. The self == other check stops the wrapper from freeing its own cell and
    /// then copying the freed address back into itself. Otherwise the old cell's handle and block
    /// are freed first, then ownership moves as in the move constructor.
    /// </summary>
    internal static unsafe Viper3dsMaxBridge.@ViperPortWrapper* MoveAssignPortWrapper(Viper3dsMaxBridge.@ViperPortWrapper* self, Viper3dsMaxBridge.@ViperPortWrapper* other)
    {
        if ((self == other))
            return self;
        Viper3dsMaxBridge.@ViperPortWrapper.@ViperPortWrapperPrivate* wrapperPrivate;
        wrapperPrivate = (Viper3dsMaxBridge.@ViperPortWrapper.@ViperPortWrapperPrivate*)(*((System.Int64*)(self)));
        if ((wrapperPrivate != null))
        {
            FreeViperPort((ad*)wrapperPrivate);
            @delete(wrapperPrivate, 8);
        }
        *((System.Int64*)(self)) = *((System.Int64*)(other));
        *((System.Int64*)(other)) = (System.Int64)(default(System.UInt64));
        return self;
    }

    /// <summary>
    /// Returns the attached port's Index as UInt32. It returns 0 when the wrapper has no cell or
    /// the handle has no target, and a port whose Index is 0 also gives 0.
    /// </summary>
    internal static unsafe System.UInt32 GetPortIndex(Viper3dsMaxBridge.@ViperPortWrapper* self)
    {
        System.UInt64 wrapperPrivate;
        wrapperPrivate = (System.UInt64)(*((System.Int64*)(self)));
        // The && stops ToViperPort from running on a null cell. The second test covers a cell
        // whose handle was made but never given a port.
        if ((wrapperPrivate != default(System.UInt64)) && ((object)ToViperPort((ad*)wrapperPrivate) != null))
        {
            return (System.UInt32)(GetViperPort((ad*)(*((System.Int64*)(self)))).@Index);
        }
        return 0;
    }

    /// <summary>
    /// Each Get, To, Set and Free accessor in this class reads the first 8 bytes at self as the
    /// IntPtr value of a GCHandle. This one returns the handle's Target cast to ViperOp. That is
    /// null when no target is set, and the cast throws InvalidCastException if the target is of
    /// another type.
    /// </summary>
    [System.Security.SecuritySafeCriticalAttribute]
    internal static unsafe ViperEngine.@ViperOp GetViperOp(ac* self)
    {
        nint pointer;
        System.Runtime.InteropServices.GCHandle handle;
        ViperEngine.@ViperOp viperOp;
        pointer = new System.IntPtr(*((System.Int64*)(self)));
        handle = (System.Runtime.InteropServices.GCHandle)(pointer);
        viperOp = (ViperEngine.@ViperOp)(handle.Target);
        return viperOp;
    }

    /// <summary>
    /// Reads the handle in the same way as GetViperOp and gives the same result.
    /// </summary>
    [System.Security.SecuritySafeCriticalAttribute]
    internal static unsafe ViperEngine.@ViperOp ToViperOp(ac* self)
    {
        nint pointer;
        System.Runtime.InteropServices.GCHandle handle;
        ViperEngine.@ViperOp viperOp;
        pointer = new System.IntPtr(*((System.Int64*)(self)));
        handle = (System.Runtime.InteropServices.GCHandle)(pointer);
        viperOp = (ViperEngine.@ViperOp)(handle.Target);
        return viperOp;
    }

    /// <summary>
    /// Changes the target of the existing handle. The cell keeps the same handle value, so anything
    /// else holding the cell sees the new op.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Security.SecurityCriticalAttribute]
    internal static unsafe ac* SetViperOp(ac* self, ViperEngine.@ViperOp t)
    {
        nint pointer;
        System.Runtime.InteropServices.GCHandle handle;
        pointer = new System.IntPtr(*((System.Int64*)(self)));
        handle = (System.Runtime.InteropServices.GCHandle)(pointer);
        handle.Target = t;
        return self;
    }

    /// <summary>
    /// Frees the GCHandle, which makes the op it held collectable, and zeroes the cell.
    /// DestroyOperatorWrapper calls it before freeing the block that holds the cell.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Security.SecurityCriticalAttribute]
    internal static unsafe void FreeViperOp(ac* self)
    {
        nint pointer;
        System.Runtime.InteropServices.GCHandle handle;
        pointer = new System.IntPtr(*((System.Int64*)(self)));
        handle = (System.Runtime.InteropServices.GCHandle)(pointer);
        handle.Free();
        *((System.Int64*)self) = (System.Int64)(default(System.UInt64));
    }

    /// <summary>
    /// The port counterpart of GetViperOp: it returns the target cast to ViperPort, or null when
    /// none is set. GetPortIndex uses it only after checking the target through ToViperPort.
    /// </summary>
    [System.Security.SecuritySafeCriticalAttribute]
    internal static unsafe ViperEngine.@ViperPort GetViperPort(ad* self)
    {
        nint pointer;
        System.Runtime.InteropServices.GCHandle handle;
        ViperEngine.@ViperPort viperPort;
        pointer = new System.IntPtr(*((System.Int64*)(self)));
        handle = (System.Runtime.InteropServices.GCHandle)(pointer);
        viperPort = (ViperEngine.@ViperPort)(handle.Target);
        return viperPort;
    }

    /// <summary>
    /// Performs the same read as GetViperPort; GetPortIndex uses this one for its null test.
    /// </summary>
    [System.Security.SecuritySafeCriticalAttribute]
    internal static unsafe ViperEngine.@ViperPort ToViperPort(ad* self)
    {
        nint pointer;
        System.Runtime.InteropServices.GCHandle handle;
        ViperEngine.@ViperPort viperPort;
        pointer = new System.IntPtr(*((System.Int64*)(self)));
        handle = (System.Runtime.InteropServices.GCHandle)(pointer);
        viperPort = (ViperEngine.@ViperPort)(handle.Target);
        return viperPort;
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Security.SecurityCriticalAttribute]
    internal static unsafe ad* SetViperPort(ad* self, ViperEngine.@ViperPort t)
    {
        nint pointer;
        System.Runtime.InteropServices.GCHandle handle;
        pointer = new System.IntPtr(*((System.Int64*)(self)));
        handle = (System.Runtime.InteropServices.GCHandle)(pointer);
        // This attaches the port to the handle that ConstructPortWrapper made, so the handle value
        // stored in the cell stays the same.
        handle.Target = t;
        return self;
    }

    /// <summary>
    /// Frees the port's handle and zeroes the cell. DestroyPortWrapper and MoveAssignPortWrapper
    /// call it before deleting the block.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Security.SecurityCriticalAttribute]
    internal static unsafe void FreeViperPort(ad* self)
    {
        nint pointer;
        System.Runtime.InteropServices.GCHandle handle;
        pointer = new System.IntPtr(*((System.Int64*)(self)));
        handle = (System.Runtime.InteropServices.GCHandle)(pointer);
        handle.Free();
        *((System.Int64*)self) = (System.Int64)(default(System.UInt64));
    }

    /// <summary>
    /// Each DestroyStringValue overload reinterprets self as a buffer type and forwards it. ah, aj
    /// and al go to the al overload of DestroyStringBuffer, and ai and ak go to the ak overload.
    /// </summary>
    internal static unsafe void DestroyStringValue(std.@ah* self)
    {
        DestroyStringBuffer((std.@al._Bxty*)(self));
    }

    internal static unsafe void DestroyStringValue(std.@ai* self)
    {
        DestroyStringBuffer((std.@ak._Bxty*)(self));
    }

    internal static unsafe void DestroyStringValue(std.@aj* self)
    {
        DestroyStringBuffer((std.@al._Bxty*)(self));
    }

    internal static unsafe void DestroyStringValue(std.@ak* self)
    {
        DestroyStringBuffer((std.@ak._Bxty*)(self));
    }

    internal static unsafe void DestroyStringValue(std.@al* self)
    {
        DestroyStringBuffer((std.@al._Bxty*)(self));
    }

    /// <summary>
    /// Reads the model held by the cell's handle, or null when none is set. The graph model wrapper
    /// getters read through it, so they need a wrapper whose cell is not null.
    /// </summary>
    [System.Security.SecuritySafeCriticalAttribute]
    internal static unsafe ViperEngine.Serialization.@GraphObjectModel GetGraphObjectModel(am* self)
    {
        nint pointer;
        System.Runtime.InteropServices.GCHandle handle;
        ViperEngine.Serialization.@GraphObjectModel graphObjectModel;
        pointer = new System.IntPtr(*((System.Int64*)(self)));
        handle = (System.Runtime.InteropServices.GCHandle)(pointer);
        graphObjectModel = (ViperEngine.Serialization.@GraphObjectModel)(handle.Target);
        return graphObjectModel;
    }

    /// <summary>
    /// Frees the model's handle and zeroes the cell. ReleaseGraphObjectModel calls it only after
    /// the model has been reset to null.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Security.SecurityCriticalAttribute]
    internal static unsafe void FreeGraphObjectModel(am* self)
    {
        nint pointer;
        System.Runtime.InteropServices.GCHandle handle;
        pointer = new System.IntPtr(*((System.Int64*)(self)));
        handle = (System.Runtime.InteropServices.GCHandle)(pointer);
        handle.Free();
        *((System.Int64*)self) = (System.Int64)(default(System.UInt64));
    }

    /// <summary>
    /// Replaces the model held by the cell. Passing the object already held does nothing, which
    /// keeps that model from being disposed while it is still in use. Otherwise the current model,
    /// if there is one and it is IDisposable, is disposed before the new one is set. Example:
    /// holding A and passing B disposes A and leaves B; passing null disposes A and leaves no
    /// target.
    /// </summary>
    internal static unsafe void ResetGraphObjectModel(msclr.@ae* self, ViperEngine.Serialization.@GraphObjectModel _new_ptr)
    {
        if ((object)GetGraphObjectModel((am*)(self)) != (object)_new_ptr)
        {
            System.Boolean hasCurrent = (object)GetGraphObjectModel((am*)(self)) != null;
            if (hasCurrent)
            {
                System.IDisposable disposable = ((object)GetGraphObjectModel((am*)(self))) as System.IDisposable;
                if (disposable != null)
                    disposable.Dispose();
            }
            SetGraphObjectModel((am*)(self), _new_ptr);
        }
    }

    internal static unsafe void ReleaseGraphObjectModel(msclr.@ae* self)
    {
        // Resetting to null disposes the model when it is IDisposable. Only then is the handle
        // freed.
        ResetGraphObjectModel(self, null);
        FreeGraphObjectModel((am*)(self));
    }

    /// <summary>
    /// Sets the handle's target to t without disposing the old target; ResetGraphObjectModel does
    /// that part first.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Security.SecurityCriticalAttribute]
    internal static unsafe am* SetGraphObjectModel(am* self, ViperEngine.Serialization.@GraphObjectModel t)
    {
        nint pointer;
        System.Runtime.InteropServices.GCHandle handle;
        pointer = new System.IntPtr(*((System.Int64*)(self)));
        handle = (System.Runtime.InteropServices.GCHandle)(pointer);
        handle.Target = t;
        return self;
    }

    internal static unsafe Viper3dsMaxBridge.@ViperOperatorWrapper* ConstructOperatorWrapper(Viper3dsMaxBridge.@ViperOperatorWrapper* self)
    {
        // The wrapper's first 8 bytes point to its private cell, as for a port. SetViperOp attaches
        // the op to the cell's handle later.
        *((System.Int64*)(self)) = (System.Int64)(AllocateHandleCell());
        return self;
    }

    /// <summary>
    /// Releases what the operator wrapper owns and sets its first 8 bytes to 0, so a repeated call
    /// finds null.
    /// </summary>
    internal static unsafe void DestroyOperatorWrapper(Viper3dsMaxBridge.@ViperOperatorWrapper* self)
    {
        ac* wrapperPrivate;
        // As in DestroyPortWrapper, the handle is freed before the block that holds it.
        wrapperPrivate = (ac*)(*((System.Int64*)(self)));
        if ((wrapperPrivate != null))
        {
            FreeViperOp(wrapperPrivate);
            @delete(wrapperPrivate, 8);
        }
        *((System.Int64*)self) = (System.Int64)(default(System.UInt64));
    }

    internal static unsafe void* DeleteOperatorWrapper(Viper3dsMaxBridge.@ViperOperatorWrapper* self, System.UInt32 flags)
    {
        // DestroyOperatorWrapper tears down the wrapper's contents. Bit 0 of flags decides whether the
        // 56 bytes of the wrapper itself are also freed.
        DestroyOperatorWrapper(self);
        if ((flags & 1) != 0)
            @delete(self, 56);
        return self;
    }

    /// <summary>
    /// The ReleaseReference overloads differ only in their pointer type. Each passes the same
    /// address on to ReleaseRefCount as std._Ref_count_base*.
    /// </summary>
    internal static unsafe void ReleaseReference(std.@aq* self)
    {
        ReleaseRefCount((std.@_Ref_count_base*)(self));
    }

    internal static unsafe void ReleaseReference(std.@ap* self)
    {
        ReleaseRefCount((std.@_Ref_count_base*)(self));
    }

    /// <summary>
    /// Port counterpart of DeleteOperatorWrapper. The contents are always destroyed, and the 8
    /// bytes of the wrapper itself are freed only when bit 0 of flags is set. For flags 1 both
    /// happen; for 0 only the first. The same address is returned either way.
    /// </summary>
    internal static unsafe void* DeletePortWrapper(Viper3dsMaxBridge.@ViperPortWrapper* self, System.UInt32 flags)
    {
        DestroyPortWrapper(self);
        if ((flags & 1) != 0)
            @delete(self, 8);
        return self;
    }

    /// <summary>
    /// Returns null, holding nothing, when the cell cannot be made. Otherwise the new cell's handle
    /// targets model. On a fresh cell, ResetGraphObjectModel finds no current model, so nothing is
    /// disposed.
    /// </summary>
    internal static unsafe ViperGraphObjectModelWrapper.@GraphObjectModelWrapperPrivate* ConstructGraphObjectModelWrapperPrivate(ViperEngine.Serialization.@GraphObjectModel model)
    {
        ViperGraphObjectModelWrapper.@GraphObjectModelWrapperPrivate* wrapperPrivate;
        // The model goes into the handle of a new private block, which ConstructGraphObjectModelWrapper
        // then takes.
        wrapperPrivate = (ViperGraphObjectModelWrapper.@GraphObjectModelWrapperPrivate*)(AllocateHandleCell());
        if ((wrapperPrivate != null))
            ResetGraphObjectModel((msclr.@ae*)(wrapperPrivate), model);
        return wrapperPrivate;
    }

    /// <summary>
    /// Builds a node wrapper around node. When the cell cannot be made, the wrapper holds null and
    /// DestroyNodeWrapper skips it.
    /// </summary>
    internal static unsafe ViperGraphObjectModelWrapper.@NodeWrapper* ConstructNodeWrapper(ViperGraphObjectModelWrapper.@NodeWrapper* self, ViperEngine.Serialization.@Node node)
    {
        msclr.@bs* wrapperPrivate;
        // Each graph wrapper is 8 bytes that point to a private block whose handle holds the engine
        // object.
        wrapperPrivate = (msclr.@bs*)(AllocateHandleCell());
        // On a new cell the current target is null, so ResetNode disposes nothing and only sets
        // node.
        if ((wrapperPrivate != null))
            ResetNode(wrapperPrivate, node);
        *((System.Int64*)(self)) = (System.Int64)wrapperPrivate;
        return self;
    }

    /// <summary>
    /// Same pattern for a slot: the cell holds the slot through its handle, and the wrapper holds
    /// the cell or null.
    /// </summary>
    internal static unsafe ViperGraphObjectModelWrapper.@SlotWrapper* ConstructSlotWrapper(ViperGraphObjectModelWrapper.@SlotWrapper* self, ViperEngine.Serialization.@Slot slot)
    {
        msclr.@bu* wrapperPrivate;
        wrapperPrivate = (msclr.@bu*)(AllocateHandleCell());
        if ((wrapperPrivate != null))
            ResetSlot(wrapperPrivate, slot);
        *((System.Int64*)(self)) = (System.Int64)wrapperPrivate;
        return self;
    }

    /// <summary>
    /// Same pattern for a socket. SetIsFunctionOutput later reads the socket back through this
    /// cell.
    /// </summary>
    internal static unsafe ViperGraphObjectModelWrapper.@SocketWrapper* ConstructSocketWrapper(ViperGraphObjectModelWrapper.@SocketWrapper* self, ViperEngine.Serialization.@Socket socket)
    {
        msclr.@bt* wrapperPrivate;
        wrapperPrivate = (msclr.@bt*)(AllocateHandleCell());
        if ((wrapperPrivate != null))
            ResetSocket(wrapperPrivate, socket);
        *((System.Int64*)(self)) = (System.Int64)wrapperPrivate;
        return self;
    }

    /// <summary>
    /// Same pattern for a connection: the cell holds the connection, and the wrapper holds the cell
    /// or null.
    /// </summary>
    internal static unsafe ViperGraphObjectModelWrapper.@ConnectionWrapper* ConstructConnectionWrapper(ViperGraphObjectModelWrapper.@ConnectionWrapper* self, ViperEngine.Serialization.@Connection connection)
    {
        msclr.@bv* wrapperPrivate;
        wrapperPrivate = (msclr.@bv*)(AllocateHandleCell());
        if ((wrapperPrivate != null))
            ResetConnection(wrapperPrivate, connection);
        *((System.Int64*)(self)) = (System.Int64)wrapperPrivate;
        return self;
    }

    /// <summary>
    /// Frees the connection wrapper's handle and cell when it has one. A wrapper holding null is
    /// left as it is.
    /// </summary>
    internal static unsafe void DestroyConnectionWrapper(ViperGraphObjectModelWrapper.@ConnectionWrapper* self)
    {
        ViperGraphObjectModelWrapper.@ConnectionWrapperPrivate* wrapperPrivate;
        wrapperPrivate = (ViperGraphObjectModelWrapper.@ConnectionWrapperPrivate*)(*((System.Int64*)(self)));
        if ((wrapperPrivate != null))
        {
            // ReleaseConnection lets go of what the private cell holds before the 8-byte block is
            // freed.
            ReleaseConnection((msclr.@bv*)(wrapperPrivate));
            @delete(wrapperPrivate, 8);
        }
    }

    /// <summary>
    /// Same teardown for a socket wrapper; a null cell is skipped.
    /// </summary>
    internal static unsafe void DestroySocketWrapper(ViperGraphObjectModelWrapper.@SocketWrapper* self)
    {
        ViperGraphObjectModelWrapper.@SocketWrapperPrivate* wrapperPrivate;
        wrapperPrivate = (ViperGraphObjectModelWrapper.@SocketWrapperPrivate*)(*((System.Int64*)(self)));
        if ((wrapperPrivate != null))
        {
            // ReleaseSocket lets go of the held socket before the 8-byte block is freed.
            ReleaseSocket((msclr.@bt*)(wrapperPrivate));
            @delete(wrapperPrivate, 8);
        }
    }

    /// <summary>
    /// Sets IsFunctionOutput on the socket that the wrapper's cell holds. The wrapper must hold a
    /// cell with a socket set. The bool arrives as one byte, and any nonzero value means true.
    /// </summary>
    internal static unsafe void SetIsFunctionOutput(ViperGraphObjectModelWrapper.@SocketWrapper* self, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] System.Boolean isFuncOutput)
    {
        GetSocket((bx*)(*((System.Int64*)(self)))).@IsFunctionOutput = isFuncOutput;
    }

    /// <summary>
    /// Same teardown for a slot wrapper; a null cell is skipped.
    /// </summary>
    internal static unsafe void DestroySlotWrapper(ViperGraphObjectModelWrapper.@SlotWrapper* self)
    {
        ViperGraphObjectModelWrapper.@SlotWrapperPrivate* wrapperPrivate;
        wrapperPrivate = (ViperGraphObjectModelWrapper.@SlotWrapperPrivate*)(*((System.Int64*)(self)));
        if ((wrapperPrivate != null))
        {
            // ReleaseSlot runs on the private cell before the 8-byte block is freed.
            ReleaseSlot((msclr.@bu*)(wrapperPrivate));
            @delete(wrapperPrivate, 8);
        }
    }

    /// <summary>
    /// The slot getters read the slot through the wrapper's cell and pass on its answer. This one
    /// narrows the node id to Int32.
    /// </summary>
    internal static unsafe System.Int32 GetSlotNodeId(ViperGraphObjectModelWrapper.@SlotWrapper* self)
    {
        return (System.Int32)(GetSlot((bz*)(*((System.Int64*)(self)))).@GetNodeId());
    }

    /// <summary>
    /// Returns the slot index, narrowed to Int32, read through the same cell.
    /// </summary>
    internal static unsafe System.Int32 GetSlotIndex(ViperGraphObjectModelWrapper.@SlotWrapper* self)
    {
        return (System.Int32)(GetSlot((bz*)(*((System.Int64*)(self)))).@GetSlotIndex());
    }

    /// <summary>
    /// Passes on the slot's HasInputSocket result, marshalled back to native code as one byte.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe System.Boolean SlotHasInputSocket(ViperGraphObjectModelWrapper.@SlotWrapper* self)
    {
        return (System.Boolean)(GetSlot((bz*)(*((System.Int64*)(self)))).@HasInputSocket());
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe System.Boolean SlotHasOutputSocket(ViperGraphObjectModelWrapper.@SlotWrapper* self)
    {
        return (System.Boolean)(GetSlot((bz*)(*((System.Int64*)(self)))).@HasOutputSocket());
    }

    /// <summary>
    /// Same teardown for a node wrapper; a null cell is skipped.
    /// </summary>
    internal static unsafe void DestroyNodeWrapper(ViperGraphObjectModelWrapper.@NodeWrapper* self)
    {
        ViperGraphObjectModelWrapper.@NodeWrapperPrivate* wrapperPrivate;
        wrapperPrivate = (ViperGraphObjectModelWrapper.@NodeWrapperPrivate*)(*((System.Int64*)(self)));
        if ((wrapperPrivate != null))
        {
            // ReleaseNode lets go of the node before its 8-byte private block is freed.
            ReleaseNode((msclr.@bs*)(wrapperPrivate));
            @delete(wrapperPrivate, 8);
        }
    }

    /// <summary>
    /// The id is widened to Int64 here and narrowed back to Int32 by GetNodeId, so an id set
    /// through this wrapper reads back unchanged.
    /// </summary>
    internal static unsafe void SetNodeId(ViperGraphObjectModelWrapper.@NodeWrapper* self, System.Int32 id)
    {
        GetNode((bw*)(*((System.Int64*)(self)))).@SetNodeId((System.Int64)id);
    }

    internal static unsafe System.Int32 GetNodeId(ViperGraphObjectModelWrapper.@NodeWrapper* self)
    {
        return (System.Int32)(GetNode((bw*)(*((System.Int64*)(self)))).@GetNodeId());
    }

    /// <summary>
    /// Returns the node's slot count as it is, read through the wrapper's cell.
    /// </summary>
    internal static unsafe System.Int32 GetSlotCount(ViperGraphObjectModelWrapper.@NodeWrapper* self)
    {
        return GetNode((bw*)(*((System.Int64*)(self)))).@GetSlotCount();
    }

    /// <summary>
    /// Each Set method from here to SetIsInputNode reads the node through the cell and passes the
    /// value on unchanged. Their boolean arguments arrive as one byte each.
    /// </summary>
    internal static unsafe void SetXPos(ViperGraphObjectModelWrapper.@NodeWrapper* self, System.Double xPos)
    {
        GetNode((bw*)(*((System.Int64*)(self)))).@SetXPos(xPos);
    }

    internal static unsafe void SetYPos(ViperGraphObjectModelWrapper.@NodeWrapper* self, System.Double yPos)
    {
        GetNode((bw*)(*((System.Int64*)(self)))).@SetYPos(yPos);
    }

    internal static unsafe void SetWidth(ViperGraphObjectModelWrapper.@NodeWrapper* self, System.Double w)
    {
        GetNode((bw*)(*((System.Int64*)(self)))).@SetWidth(w);
    }

    internal static unsafe void SetIsClosed(ViperGraphObjectModelWrapper.@NodeWrapper* self, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] System.Boolean isClosed)
    {
        GetNode((bw*)(*((System.Int64*)(self)))).@SetIsClosed(isClosed);
    }

    internal static unsafe void SetIsCompound(ViperGraphObjectModelWrapper.@NodeWrapper* self, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] System.Boolean isCompound)
    {
        GetNode((bw*)(*((System.Int64*)(self)))).@SetIsCompound(isCompound);
    }

    internal static unsafe void SetIsConstantNode(ViperGraphObjectModelWrapper.@NodeWrapper* self, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] System.Boolean isConstantNode)
    {
        GetNode((bw*)(*((System.Int64*)(self)))).@SetIsConstantNode(isConstantNode);
    }

    internal static unsafe void SetIsOutputNode(ViperGraphObjectModelWrapper.@NodeWrapper* self, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] System.Boolean isOutputNode)
    {
        GetNode((bw*)(*((System.Int64*)(self)))).@SetIsOutputNode(isOutputNode);
    }

    internal static unsafe void SetIsInputNode(ViperGraphObjectModelWrapper.@NodeWrapper* self, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] System.Boolean isInputNode)
    {
        GetNode((bw*)(*((System.Int64*)(self)))).@SetIsInputNode(isInputNode);
    }

    /// <summary>
    /// Takes over p without copying it. The wrapper now owns the cell that
    /// ConstructGraphObjectModelWrapperPrivate made, and DestroyGraphObjectModelWrapper frees it.
    /// </summary>
    internal static unsafe ViperGraphObjectModelWrapper.@GraphObjectModelWrapper* ConstructGraphObjectModelWrapper(ViperGraphObjectModelWrapper.@GraphObjectModelWrapper* self, ViperGraphObjectModelWrapper.@GraphObjectModelWrapperPrivate* p)
    {
        *((System.Int64*)(self)) = (System.Int64)p;
        return self;
    }

    internal static unsafe void DestroyGraphObjectModelWrapper(ViperGraphObjectModelWrapper.@GraphObjectModelWrapper* self)
    {
        ViperGraphObjectModelWrapper.@GraphObjectModelWrapperPrivate* wrapperPrivate;
        wrapperPrivate = (ViperGraphObjectModelWrapper.@GraphObjectModelWrapperPrivate*)(*((System.Int64*)(self)));
        if ((wrapperPrivate != null))
        {
            // ReleaseGraphObjectModel lets go of the model held by the private block before the
            // 8-byte block is deleted.
            ReleaseGraphObjectModel((msclr.@ae*)(wrapperPrivate));
            @delete(wrapperPrivate, 8);
        }
    }

    /// <summary>
    /// Returns the wrapper's cell address without handing over ownership; the wrapper still frees
    /// the cell when destroyed.
    /// </summary>
    internal static unsafe ViperGraphObjectModelWrapper.@GraphObjectModelWrapperPrivate* GetPrivate(ViperGraphObjectModelWrapper.@GraphObjectModelWrapper* self)
    {
        return (ViperGraphObjectModelWrapper.@GraphObjectModelWrapperPrivate*)(*((System.Int64*)(self)));
    }

    /// <summary>
    /// This getter and the two setters after it go through the cell's handle. They therefore need a
    /// wrapper built with a non-null cell and a model set.
    /// </summary>
    internal static unsafe System.Int32 GetErrorCount(ViperGraphObjectModelWrapper.@GraphObjectModelWrapper* self)
    {
        return GetGraphObjectModel((am*)(*((System.Int64*)(self)))).@GetErrorCount();
    }

    internal static unsafe void SetIsSimulationGraph(ViperGraphObjectModelWrapper.@GraphObjectModelWrapper* self, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] System.Boolean isSimulation)
    {
        GetGraphObjectModel((am*)(*((System.Int64*)(self)))).@SetIsSimulationGraph(isSimulation);
    }

    internal static unsafe void SetGraphEditorButtonUi(ViperGraphObjectModelWrapper.@GraphObjectModelWrapper* self, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] System.Boolean enableButton)
    {
        GetGraphObjectModel((am*)(*((System.Int64*)(self)))).@SetGraphEditorButtonUi(enableButton);
    }

    /// <summary>
    /// Node accessor on the same cell layout. It returns the handle's target cast to Node, or null
    /// when none is set.
    /// </summary>
    [System.Security.SecuritySafeCriticalAttribute]
    internal static unsafe ViperEngine.Serialization.@Node GetNode(bw* self)
    {
        nint pointer;
        System.Runtime.InteropServices.GCHandle handle;
        ViperEngine.Serialization.@Node node;
        pointer = new System.IntPtr(*((System.Int64*)(self)));
        handle = (System.Runtime.InteropServices.GCHandle)(pointer);
        node = (ViperEngine.Serialization.@Node)(handle.Target);
        return node;
    }

    /// <summary>
    /// Frees the node's handle and zeroes the cell. ReleaseNode calls it after ResetNode has
    /// disposed the node.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Security.SecurityCriticalAttribute]
    internal static unsafe void FreeNode(bw* self)
    {
        nint pointer;
        System.Runtime.InteropServices.GCHandle handle;
        pointer = new System.IntPtr(*((System.Int64*)(self)));
        handle = (System.Runtime.InteropServices.GCHandle)(pointer);
        handle.Free();
        *((System.Int64*)self) = (System.Int64)(default(System.UInt64));
    }

    /// <summary>
    /// Socket accessor: returns the handle's target cast to Socket, or null when none is set.
    /// </summary>
    [System.Security.SecuritySafeCriticalAttribute]
    internal static unsafe ViperEngine.Serialization.@Socket GetSocket(bx* self)
    {
        nint pointer;
        System.Runtime.InteropServices.GCHandle handle;
        ViperEngine.Serialization.@Socket socket;
        pointer = new System.IntPtr(*((System.Int64*)(self)));
        handle = (System.Runtime.InteropServices.GCHandle)(pointer);
        socket = (ViperEngine.Serialization.@Socket)(handle.Target);
        return socket;
    }

    /// <summary>
    /// Frees the socket's handle and zeroes the cell; ReleaseSocket calls it after ResetSocket.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Security.SecurityCriticalAttribute]
    internal static unsafe void FreeSocket(bx* self)
    {
        nint pointer;
        System.Runtime.InteropServices.GCHandle handle;
        pointer = new System.IntPtr(*((System.Int64*)(self)));
        handle = (System.Runtime.InteropServices.GCHandle)(pointer);
        handle.Free();
        *((System.Int64*)self) = (System.Int64)(default(System.UInt64));
    }

    /// <summary>
    /// Slot accessor: returns the handle's target cast to Slot, or null when none is set.
    /// </summary>
    [System.Security.SecuritySafeCriticalAttribute]
    internal static unsafe ViperEngine.Serialization.@Slot GetSlot(bz* self)
    {
        nint pointer;
        System.Runtime.InteropServices.GCHandle handle;
        ViperEngine.Serialization.@Slot slot;
        pointer = new System.IntPtr(*((System.Int64*)(self)));
        handle = (System.Runtime.InteropServices.GCHandle)(pointer);
        slot = (ViperEngine.Serialization.@Slot)(handle.Target);
        return slot;
    }

    /// <summary>
    /// Frees the slot's handle and zeroes the cell; ReleaseSlot calls it after ResetSlot.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Security.SecurityCriticalAttribute]
    internal static unsafe void FreeSlot(bz* self)
    {
        nint pointer;
        System.Runtime.InteropServices.GCHandle handle;
        pointer = new System.IntPtr(*((System.Int64*)(self)));
        handle = (System.Runtime.InteropServices.GCHandle)(pointer);
        handle.Free();
        *((System.Int64*)self) = (System.Int64)(default(System.UInt64));
    }

    /// <summary>
    /// Connection accessor: returns the handle's target cast to Connection, or null when none is
    /// set.
    /// </summary>
    [System.Security.SecuritySafeCriticalAttribute]
    internal static unsafe ViperEngine.Serialization.@Connection GetConnection(ca* self)
    {
        nint pointer;
        System.Runtime.InteropServices.GCHandle handle;
        ViperEngine.Serialization.@Connection connection;
        pointer = new System.IntPtr(*((System.Int64*)(self)));
        handle = (System.Runtime.InteropServices.GCHandle)(pointer);
        connection = (ViperEngine.Serialization.@Connection)(handle.Target);
        return connection;
    }

    /// <summary>
    /// Frees the connection's handle and zeroes the cell; ReleaseConnection calls it after
    /// ResetConnection.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Security.SecurityCriticalAttribute]
    internal static unsafe void FreeConnection(ca* self)
    {
        nint pointer;
        System.Runtime.InteropServices.GCHandle handle;
        pointer = new System.IntPtr(*((System.Int64*)(self)));
        handle = (System.Runtime.InteropServices.GCHandle)(pointer);
        handle.Free();
        *((System.Int64*)self) = (System.Int64)(default(System.UInt64));
    }

    /// <summary>
    /// Same replace rule as ResetGraphObjectModel, applied to a node. Passing the same object
    /// changes nothing; otherwise the old node is disposed if it is IDisposable, then the new one
    /// is set.
    /// </summary>
    internal static unsafe void ResetNode(msclr.@bs* self, ViperEngine.Serialization.@Node _new_ptr)
    {
        if ((object)GetNode((bw*)(self)) != (object)_new_ptr)
        {
            System.Boolean hasCurrent = (object)GetNode((bw*)(self)) != null;
            if (hasCurrent)
            {
                System.IDisposable disposable = ((object)GetNode((bw*)(self))) as System.IDisposable;
                if (disposable != null)
                    disposable.Dispose();
            }
            SetNode((bw*)(self), _new_ptr);
        }
    }

    /// <summary>
    /// Same replace rule for a socket: no change for the same object, otherwise dispose the old one
    /// when possible, then set.
    /// </summary>
    internal static unsafe void ResetSocket(msclr.@bt* self, ViperEngine.Serialization.@Socket _new_ptr)
    {
        if ((object)GetSocket((bx*)(self)) != (object)_new_ptr)
        {
            System.Boolean hasCurrent = (object)GetSocket((bx*)(self)) != null;
            if (hasCurrent)
            {
                System.IDisposable disposable = ((object)GetSocket((bx*)(self))) as System.IDisposable;
                if (disposable != null)
                    disposable.Dispose();
            }
            SetSocket((bx*)(self), _new_ptr);
        }
    }

    /// <summary>
    /// Same replace rule for a slot.
    /// </summary>
    internal static unsafe void ResetSlot(msclr.@bu* self, ViperEngine.Serialization.@Slot _new_ptr)
    {
        if ((object)GetSlot((bz*)(self)) != (object)_new_ptr)
        {
            System.Boolean hasCurrent = (object)GetSlot((bz*)(self)) != null;
            if (hasCurrent)
            {
                System.IDisposable disposable = ((object)GetSlot((bz*)(self))) as System.IDisposable;
                if (disposable != null)
                    disposable.Dispose();
            }
            SetSlot((bz*)(self), _new_ptr);
        }
    }

    /// <summary>
    /// Same replace rule for a connection.
    /// </summary>
    internal static unsafe void ResetConnection(msclr.@bv* self, ViperEngine.Serialization.@Connection _new_ptr)
    {
        if ((object)GetConnection((ca*)(self)) != (object)_new_ptr)
        {
            System.Boolean hasCurrent = (object)GetConnection((ca*)(self)) != null;
            if (hasCurrent)
            {
                System.IDisposable disposable = ((object)GetConnection((ca*)(self))) as System.IDisposable;
                if (disposable != null)
                    disposable.Dispose();
            }
            SetConnection((ca*)(self), _new_ptr);
        }
    }

    internal static unsafe void ReleaseNode(msclr.@bs* self)
    {
        // Each owned object is let go as ReleaseGraphObjectModel does for the model: reset to null,
        // then the handle freed.
        ResetNode(self, null);
        FreeNode((bw*)(self));
    }

    internal static unsafe void ReleaseSocket(msclr.@bt* self)
    {
        ResetSocket(self, null);
        FreeSocket((bx*)(self));
    }

    internal static unsafe void ReleaseSlot(msclr.@bu* self)
    {
        ResetSlot(self, null);
        FreeSlot((bz*)(self));
    }

    internal static unsafe void ReleaseConnection(msclr.@bv* self)
    {
        ResetConnection(self, null);
        FreeConnection((ca*)(self));
    }

    /// <summary>
    /// Changes the handle's target without disposing the old one. ResetNode handles disposal before
    /// calling it.
    /// </summary>
    [System.Security.SecurityCriticalAttribute]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    internal static unsafe bw* SetNode(bw* self, ViperEngine.Serialization.@Node t)
    {
        nint pointer;
        System.Runtime.InteropServices.GCHandle handle;
        pointer = new System.IntPtr(*((System.Int64*)(self)));
        handle = (System.Runtime.InteropServices.GCHandle)(pointer);
        handle.Target = t;
        return self;
    }

    /// <summary>
    /// Socket counterpart of SetNode: only the target changes, and the handle value in the cell
    /// stays the same.
    /// </summary>
    [System.Security.SecurityCriticalAttribute]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    internal static unsafe bx* SetSocket(bx* self, ViperEngine.Serialization.@Socket t)
    {
        nint pointer;
        System.Runtime.InteropServices.GCHandle handle;
        pointer = new System.IntPtr(*((System.Int64*)(self)));
        handle = (System.Runtime.InteropServices.GCHandle)(pointer);
        handle.Target = t;
        return self;
    }

    /// <summary>
    /// Slot counterpart of SetNode.
    /// </summary>
    [System.Security.SecurityCriticalAttribute]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    internal static unsafe bz* SetSlot(bz* self, ViperEngine.Serialization.@Slot t)
    {
        nint pointer;
        System.Runtime.InteropServices.GCHandle handle;
        pointer = new System.IntPtr(*((System.Int64*)(self)));
        handle = (System.Runtime.InteropServices.GCHandle)(pointer);
        handle.Target = t;
        return self;
    }

    /// <summary>
    /// Connection counterpart of SetNode.
    /// </summary>
    [System.Security.SecurityCriticalAttribute]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    internal static unsafe ca* SetConnection(ca* self, ViperEngine.Serialization.@Connection t)
    {
        nint pointer;
        System.Runtime.InteropServices.GCHandle handle;
        pointer = new System.IntPtr(*((System.Int64*)(self)));
        handle = (System.Runtime.InteropServices.GCHandle)(pointer);
        handle.Target = t;
        return self;
    }

    internal static unsafe void ReleaseReference(std.@ce* self)
    {
        ReleaseRefCount((std.@_Ref_count_base*)(self));
    }

    internal static unsafe void ReleaseReference(std.@cd* self)
    {
        ReleaseRefCount((std.@_Ref_count_base*)(self));
    }

    internal static unsafe void ReleaseReference(std.@cc* self)
    {
        ReleaseRefCount((std.@_Ref_count_base*)(self));
    }

    internal static unsafe void ReleaseReference(std.@cb* self)
    {
        ReleaseRefCount((std.@_Ref_count_base*)(self));
    }

    /// <summary>
    /// Destroys the string's contents, then frees the 32 bytes at self only when bit 0 of flags is
    /// set. self is returned either way.
    /// </summary>
    internal static unsafe void* DeleteString(std.@y* self, System.UInt32 flags)
    {
        DestroyString(self);
        if ((flags & 1) != 0)
            @delete(self, 32);
        return self;
    }

    /// <summary>
    /// Same flag rule for a node pointer, freeing 16 bytes when bit 0 is set.
    /// </summary>
    internal static unsafe void* DeleteNodePointer(std.@bq* self, System.UInt32 flags)
    {
        DestroyNodePointer(self);
        if ((flags & 1) != 0)
            @delete(self, 16);
        return self;
    }

    /// <summary>
    /// Same flag rule for a connection pointer, freeing 16 bytes when bit 0 is set.
    /// </summary>
    internal static unsafe void* DeleteConnectionPointer(std.@bo* self, System.UInt32 flags)
    {
        DestroyConnectionPointer(self);
        if ((flags & 1) != 0)
            @delete(self, 16);
        return self;
    }

    /// <summary>
    /// Cleanup throws this when undoing a failed load fails as well. The exception carries both the
    /// load failure and the failure during cleanup.
    /// </summary>
    internal static void ThrowNestedModuleLoadException(System.Exception innerException, System.Exception nestedException)
    {
        throw new CrtImplementationDetails.ModuleLoadExceptionHandlerException("A nested exception occurred after the primary exception that caused the C++ module to fail to load.\n", innerException, nestedException);
    }

    internal static void ThrowModuleLoadException(System.String errorMessage)
    {
        throw new CrtImplementationDetails.ModuleLoadException(errorMessage);
    }

    /// <summary>
    /// Initialize throws this with the message of the stage that failed and the exception that
    /// stopped it.
    /// </summary>
    internal static void ThrowModuleLoadException(System.String errorMessage, System.Exception innerException)
    {
        throw new CrtImplementationDetails.ModuleLoadException(errorMessage, innerException);
    }

    /// <summary>
    /// Adds the handler to ModuleUninitializer; RegisterUnloadEvents passes DomainUnload here.
    /// </summary>
    internal static void RegisterModuleUninitializer(System.EventHandler handler)
    {
        CrtImplementationDetails.ModuleUninitializer._ModuleUninitializer.AddHandler(handler);
    }

    /// <summary>
    /// Returns true when __scrt_native_dllmain_reason is above 1. Its start value, UInt32.MaxValue,
    /// gives true; only 0 and 1 give false.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static System.Boolean __scrt_is_safe_for_managed_code()
    {
        System.Int32 result;
        if ((@__scrt_native_dllmain_reason > 1u))
        {
            result = 1;
        }
        else
        {
            result = 0;
        }
        return result != 0;
    }

    /// <summary>
    /// Returns 0 whatever cookie holds. Its only other work is the GC.KeepAlive call on a boxed
    /// constant.
    /// </summary>
    [System.Security.SecuritySafeCriticalAttribute]
    internal static unsafe System.Int32 NoOpCallback(void* cookie)
    {
        System.GC.KeepAlive(2147483647);
        return 0;
    }

    /// <summary>
    /// Trace: on a first load keepsNativeState is true and both done flags are false, so it returns
    /// true. After StartDefaultDomain sets both flags it returns false, until
    /// UninitializeDefaultDomain clears them again.
    /// </summary>
    [System.Security.SecuritySafeCriticalAttribute]
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static System.Boolean NeedsInitialization()
    {
        System.Int32 result;
        // Initialization is needed in either of two cases. The first is when HasPerProcessStartup
        // holds and processStartupDone is not yet set. The second is when HasNativeStartup holds,
        // nativeStartupDone is not yet set, and native startup is still uninitialized.
        if ((HasPerProcessStartup() && !processStartupDone) || (HasNativeStartup() && !nativeStartupDone && (__scrt_current_native_startup_state == __scrt_native_startup_state.uninitialized)))
        {
            result = 1;
        }
        else
        {
            result = 0;
        }
        return result != 0;
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static System.Boolean HasPerProcessStartup()
    {
        // Per-process start-up work is there in a module that keeps native state.
        return keepsNativeState;
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static System.Boolean HasNativeStartup()
    {
        // So is native start-up work: the native state has to be set up before managed code uses
        // it.
        return keepsNativeState;
    }

    /// <summary>
    /// Reports keepsNativeState, as the two start-up checks above do.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static System.Boolean HasNativeState()
    {
        return keepsNativeState;
    }

    /// <summary>
    /// Clearing initialized makes DomainUnload skip teardown until RunLoadStages sets it again.
    /// </summary>
    internal static void ResetInitialized()
    {
        initialized = (System.Int32)(0);
    }

    /// <summary>
    /// Clearing uninitialized lets the Interlocked.Exchange in DomainUnload succeed once more.
    /// </summary>
    internal static void ResetUninitialized()
    {
        uninitialized = (System.Int32)(0);
    }

    /// <summary>
    /// Sets the flag back to false; RunLoadStages sets it again from IsDefaultAppDomain.
    /// </summary>
    internal static void ResetDefaultDomainFlag()
    {
        defaultDomainFlag = (System.Boolean)(default(System.Boolean));
    }

    /// <summary>
    /// The progress Reset methods put each stage back to NotStarted, its state before RunLoadStages
    /// first runs it.
    /// </summary>
    internal static void ResetDefaultDomainProgress()
    {
        defaultDomainProgress = CrtImplementationDetails.Progress.NotStarted;
    }

    internal static void ResetProcessExitListProgress()
    {
        processExitListProgress = CrtImplementationDetails.Progress.NotStarted;
    }

    internal static void ResetAppDomainExitListProgress()
    {
        appDomainExitListProgress = CrtImplementationDetails.Progress.NotStarted;
    }

    internal static void ResetUnloadEventsProgress()
    {
        unloadEventsProgress = CrtImplementationDetails.Progress.NotStarted;
    }

    /// <summary>
    /// Runs the default-domain stage of RunLoadStages. It is called only in the default appdomain
    /// and only when NeedsInitialization is true.
    /// </summary>
    [System.Security.SecuritySafeCriticalAttribute]
    internal static unsafe void InitializeDefaultDomain(CrtImplementationDetails.LanguageSupport* self)
    {
        // The message is set before the work, so a throw from StartDefaultDomain is reported with
        // this stage's text.
        SetMessage((ci*)(self), "The C++ module failed to load while attempting to initialize the default appdomain.\n");
        StartDefaultDomain();
    }

    [System.Security.SecurityCriticalAttribute]
    internal static void StartDefaultDomain()
    {
        // The per-process part is marked done. The native part runs here only while no one else
        // has started it, and ownsNativeStartup records that this module did, so that it also tears
        // it down.
        if (HasPerProcessStartup())
            processStartupDone = true;
        if (HasNativeStartup() && (__scrt_current_native_startup_state == __scrt_native_startup_state.uninitialized))
        {
            nativeStartupDone = true;
            ownsNativeStartup = true;
            __scrt_current_native_startup_state = __scrt_native_startup_state.initialized;
        }
    }

    /// <summary>
    /// Initialize calls this after the module reference is counted. Any throw here returns to
    /// Initialize, which calls Cleanup and rethrows it as a module load exception.
    /// </summary>
    [System.Security.SecurityCriticalAttribute]
    internal static unsafe void RunLoadStages(CrtImplementationDetails.LanguageSupport* self)
    {
        // The stages run in order, each setting its message before its work, so that a failure
        // names the stage. The progress fields show how far each stage got.
        defaultDomainFlag = System.AppDomain.CurrentDomain.IsDefaultAppDomain();
        defaultDomainProgress = CrtImplementationDetails.Progress.Started;
        // The && short-circuits, so NeedsInitialization is not consulted outside the default
        // appdomain.
        if (defaultDomainFlag && NeedsInitialization())
            InitializeDefaultDomain(self);
        defaultDomainProgress = CrtImplementationDetails.Progress.Finished;
        // The process exit list is made once per process; a later load keeps the one there is.
        SetMessage((ci*)(self), "The C++ module failed to load while attempting to initialize the process exit list.\n");
        processExitListProgress = CrtImplementationDetails.Progress.Started;
        if ((__onexitbegin_m == null))
            _initatexit_m();
        processExitListProgress = CrtImplementationDetails.Progress.Finished;
        SetMessage((ci*)(self), "The C++ module failed to load while attempting to initialize the appdomain exit list.\n");
        appDomainExitListProgress = CrtImplementationDetails.Progress.Started;
        // This list is made on every load. Each call to _initatexit_app_domain takes a lock
        // reference and allocates a new 256-byte block.
        _initatexit_app_domain();
        appDomainExitListProgress = CrtImplementationDetails.Progress.Finished;
        // RegisterUnloadEvents sets its own failure message, so no SetMessage comes before this
        // stage here.
        unloadEventsProgress = CrtImplementationDetails.Progress.Started;
        RegisterUnloadEvents(self);
        unloadEventsProgress = CrtImplementationDetails.Progress.Finished;
        // DomainUnload tears down only a module that finished loading.
        initialized = 1;
    }

    /// <summary>
    /// Sets the stage's failure message, then adds DomainUnload as one of the module
    /// uninitializer's handlers.
    /// </summary>
    [System.Security.SecurityCriticalAttribute]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    internal static unsafe void RegisterUnloadEvents(CrtImplementationDetails.LanguageSupport* self)
    {
        SetMessage((ci*)(self), "The C++ module failed to load during registration for the unload events.\n");
        RegisterModuleUninitializer(new System.EventHandler(DomainUnload));
    }

    /// <summary>
    /// Runs the appdomain exit list. DomainUnload and Cleanup both call it before they decide on
    /// the process-wide teardown.
    /// </summary>
    [System.Security.SecurityCriticalAttribute]
    internal static void RunAppExitCallback()
    {
        _app_exit_callback();
    }

    [System.Security.SecurityCriticalAttribute]
    internal static unsafe void TearDownDefaultDomain()
    {
        // The last appdomain has let go of the module, so the process-wide part is torn down.
        UninitializeDefaultDomain(null);
    }

    /// <summary>
    /// Runs and frees the appdomain exit list through RunExitList.
    /// </summary>
    [System.Security.SecurityCriticalAttribute]
    internal static unsafe void _app_exit_callback()
    {
        RunExitList(ref __onexitbegin_app_domain, ref __onexitend_app_domain, ref __exit_list_size_app_domain);
    }

    /// <summary>
    /// Runs and frees the process exit list; UninitializeDefaultDomain calls it first.
    /// </summary>
    [System.Security.SecurityCriticalAttribute]
    internal static unsafe void _exit_callback()
    {
        RunExitList(ref __onexitbegin_m, ref __onexitend_m, ref __exit_list_size_m);
    }

    /// <summary>
    /// Runs the callbacks stored between the decoded begin and end, frees the block, and leaves the
    /// three fields describing no list. Example: a fresh list from _initatexit has end equal to
    /// begin, so the loop calls nothing, FreeHGlobal releases its 256 bytes, and size goes from 32
    /// to 0.
    /// </summary>
    [System.Security.SecurityCriticalAttribute]
    internal static unsafe void RunExitList(ref void* encodedBegin, ref void* encodedEnd, ref System.UInt64 size)
    {
        void** begin;
        void** end;
        // A list that was never made, or that has run already, has nothing to run or free.
        if ((encodedBegin == null))
            return;
        begin = (void**)(DecodePointer(encodedBegin));
        end = (void**)(DecodePointer(encodedEnd));
        // The callbacks run from the last registered to the first, each stored encoded.
        while ((end > begin))
        {
            // end points one past the last entry, so it is moved back before each read, and the
            // loop stops when it reaches begin.
            end = end - 1;
            ((delegate*<void>)(DecodePointer(*end)))();
        }
        // The decoded begin is the address AllocHGlobal returned, so that address goes back to
        // FreeHGlobal.
        System.Runtime.InteropServices.Marshal.FreeHGlobal(new System.IntPtr(begin));
        encodedBegin = null;
        encodedEnd = null;
        size = 0;
        // The list held the lock reference that its _initatexit took.
        ReleaseLockReference();
    }

    /// <summary>
    /// Process-wide teardown. The process exit list runs first. Then processStartupDone is cleared,
    /// so a later load in the default appdomain runs per-process start-up again. cookie is not
    /// read, and 0 is returned.
    /// </summary>
    [System.Security.SecurityCriticalAttribute]
    internal static unsafe System.Int32 UninitializeDefaultDomain(void* cookie)
    {
        _exit_callback();
        processStartupDone = false;
        // Native CRT teardown runs only when ownsNativeStartup was set. It also resets the native
        // startup state to uninitialized, so a later load starts from scratch.
        if (ownsNativeStartup)
        {
            _cexit();
            __scrt_current_native_startup_state = __scrt_native_startup_state.uninitialized;
            ownsNativeStartup = false;
        }
        // nativeStartupDone is cleared whether or not this module owned the native state, so
        // NeedsInitialization sees the native part as not done again.
        nativeStartupDone = false;
        return 0;
    }

    /// <summary>
    /// Unload handler added by RegisterUnloadEvents. It does nothing unless RunLoadStages reached
    /// its end. The Exchange lets only the first call in that state through, so a repeated unload
    /// event cannot release the module reference twice.
    /// </summary>
    [System.Runtime.ConstrainedExecution.PrePrepareMethodAttribute()]
    [System.Runtime.ConstrainedExecution.ReliabilityContractAttribute(System.Runtime.ConstrainedExecution.Consistency.WillNotCorruptState, System.Runtime.ConstrainedExecution.Cer.Success)]
    [System.Security.SecurityCriticalAttribute]
    internal static void DomainUnload(System.Object sender, System.EventArgs e)
    {
        if (((initialized != 0) && (System.Threading.Interlocked.Exchange(ref uninitialized, 1) == 0)))
        {
            // The decrement happens before the exit callback runs, but its result is only acted on
            // afterwards. The last reference, where the counter reaches zero, triggers
            // TearDownDefaultDomain only once the callbacks are done.
            System.Boolean lastReference = System.Threading.Interlocked.Decrement(ref moduleReferenceCount) == 0;
            RunAppExitCallback();
            if (lastReference)
            {
                TearDownDefaultDomain();
            }
        }
    }

    /// <summary>
    /// Undoes the module reference that Initialize added when loading fails. It does the same
    /// decrement, exit callback and last-reference teardown as DomainUnload, but without that
    /// method's guard. Any exception from this work is rethrown as a nested module load exception
    /// carrying innerException, so in that case Initialize never reaches its own
    /// ThrowModuleLoadException.
    /// </summary>
    [System.Runtime.ConstrainedExecution.ReliabilityContractAttribute(System.Runtime.ConstrainedExecution.Consistency.WillNotCorruptState, System.Runtime.ConstrainedExecution.Cer.Success)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Security.SecurityCriticalAttribute]
    internal static unsafe void Cleanup(CrtImplementationDetails.LanguageSupport* self, System.Exception innerException)
    {
        try
        {
            System.Boolean lastReference = System.Threading.Interlocked.Decrement(ref moduleReferenceCount) == 0;
            RunAppExitCallback();
            if (lastReference)
            {
                TearDownDefaultDomain();
            }
        }
        catch (System.Exception ex)
        {
            ThrowNestedModuleLoadException(innerException, ex);
        }
        catch
        {
            // A throw that is not an Exception has no object to pass, so null goes in as the
            // nested exception.
            ThrowNestedModuleLoadException(innerException, null);
        }
    }

    /// <summary>
    /// Static constructor. The LanguageSupport value lives on the stack for the whole start-up; its
    /// message cell is allocated before Initialize and freed after it.
    /// </summary>
    [System.Security.SecuritySafeCriticalAttribute]
    static unsafe GlobalFunctions()
    {
        // The module starts before any of its functions runs, as the module's constructor did.
        CrtImplementationDetails.LanguageSupport languageSupport = default(CrtImplementationDetails.LanguageSupport);
        ConstructLanguageSupport(&languageSupport);
        Initialize(&languageSupport);
        DestroyLanguageSupport(&languageSupport);
    }

    /// <summary>
    /// Gives LanguageSupport its message cell: the first 8 bytes of self receive a new GCHandle
    /// with no target.
    /// </summary>
    [System.Security.SecurityCriticalAttribute]
    internal static unsafe CrtImplementationDetails.LanguageSupport* ConstructLanguageSupport(CrtImplementationDetails.LanguageSupport* self)
    {
        AllocateMessage((ci*)(self));
        return self;
    }

    /// <summary>
    /// Frees the message handle and zeroes the cell once Initialize is done with it.
    /// </summary>
    [System.Security.SecurityCriticalAttribute]
    internal static unsafe void DestroyLanguageSupport(CrtImplementationDetails.LanguageSupport* self)
    {
        FreeMessage((ci*)(self));
    }

    /// <summary>
    /// Counts one module reference and runs the load stages. On failure it undoes the reference
    /// with Cleanup, but only when it was counted. It then throws a ModuleLoadException whose text
    /// is the message the last stage set. For example, a throw from _initatexit_m yields the
    /// process exit list message.
    /// </summary>
    [System.Runtime.ConstrainedExecution.ReliabilityContractAttribute(System.Runtime.ConstrainedExecution.Consistency.WillNotCorruptState, System.Runtime.ConstrainedExecution.Cer.Success)]
    [System.Security.SecurityCriticalAttribute]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    internal static unsafe void Initialize(CrtImplementationDetails.LanguageSupport* self)
    {
        System.Boolean referenceAdded;
        referenceAdded = false;
        // PrepareConstrainedRegions marks the try that follows as a constrained execution region.
        System.Runtime.CompilerServices.RuntimeHelpers.PrepareConstrainedRegions();
        try
        {
            SetMessage((ci*)(self), "The C++ module failed to load.\n");
            // The empty try puts the increment and the referenceAdded flag in a finally, which a
            // thread abort does not interrupt. The count and the flag therefore stay in step.
            System.Runtime.CompilerServices.RuntimeHelpers.PrepareConstrainedRegions();
            try
            {
            }
            finally
            {
                // The reference is counted before RunLoadStages runs. This means a failure inside
                // RunLoadStages can be undone by Cleanup.
                System.Threading.Interlocked.Increment(ref moduleReferenceCount);
                referenceAdded = true;
            }
            RunLoadStages(self);
        }
        catch (System.Exception ex)
        {
            if (referenceAdded)
                Cleanup(self, ex);
            ThrowModuleLoadException(GetMessage((ci*)(self)), ex);
        }
        catch
        {
            if (referenceAdded)
                Cleanup(self, null);
            ThrowModuleLoadException(GetMessage((ci*)(self)), null);
        }
    }

    /// <summary>
    /// Reads the message cell's handle target as a string; it is null until SetMessage runs.
    /// </summary>
    [System.Security.SecuritySafeCriticalAttribute]
    internal static unsafe System.String GetMessage(ci* self)
    {
        nint pointer;
        System.Runtime.InteropServices.GCHandle handle;
        System.String message;
        pointer = new System.IntPtr(*((System.Int64*)(self)));
        handle = (System.Runtime.InteropServices.GCHandle)(pointer);
        message = (System.String)(handle.Target);
        return message;
    }

    /// <summary>
    /// Replaces the handle's target. Each load stage calls it so that the text in place at the time
    /// of a throw names that stage.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Security.SecurityCriticalAttribute]
    internal static unsafe ci* SetMessage(ci* self, System.String t)
    {
        nint pointer;
        System.Runtime.InteropServices.GCHandle handle;
        pointer = new System.IntPtr(*((System.Int64*)(self)));
        handle = (System.Runtime.InteropServices.GCHandle)(pointer);
        handle.Target = t;
        return self;
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Security.SecurityCriticalAttribute]
    internal static unsafe void FreeMessage(ci* self)
    {
        nint pointer;
        System.Runtime.InteropServices.GCHandle handle;
        pointer = new System.IntPtr(*((System.Int64*)(self)));
        handle = (System.Runtime.InteropServices.GCHandle)(pointer);
        handle.Free();
        *((System.Int64*)self) = (System.Int64)(default(System.UInt64));
    }

    /// <summary>
    /// Allocates a GCHandle with no target and stores its value in the first 8 bytes of self.
    /// FreeMessage must run later to free it.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Security.SecuritySafeCriticalAttribute]
    internal static unsafe ci* AllocateMessage(ci* self)
    {
        System.IntPtr handle;
        handle = (System.IntPtr)System.Runtime.InteropServices.GCHandle.Alloc(null);
        *((System.Int64*)self) = (System.Int64)handle;
        return self;
    }

    /// <summary>
    /// Callers reach this only when no live lock handle is stored. AddLockReference creates a lock
    /// only when IsLockCreated is false, and SetLockObject clears the field just before calling it.
    /// </summary>
    [System.Security.SecurityCriticalAttribute]
    internal static unsafe void AllocateLockHandle(System.Object value)
    {
        // The lock object is kept alive by a GCHandle, whose value lockHandle holds.
        lockHandle = System.Runtime.InteropServices.GCHandle.ToIntPtr(System.Runtime.InteropServices.GCHandle.Alloc(value)).ToPointer();
    }

    /// <summary>
    /// Returns null when no handle is stored; otherwise returns the object the handle keeps alive.
    /// </summary>
    [System.Security.SecurityCriticalAttribute]
    internal static System.Object GetLockObject()
    {
        System.ValueType handle;
        handle = GetLockHandle();
        if ((handle == null))
            return null;
        return ((System.Runtime.InteropServices.GCHandle)(handle)).Target;
    }

    [System.Security.SecurityCriticalAttribute]
    internal static unsafe void FreeLockHandle()
    {
        System.ValueType handle;
        // The handle is freed and lockHandle cleared, so IsLockCreated sees no lock afterwards.
        handle = GetLockHandle();
        if ((handle != null))
        {
            ((System.Runtime.InteropServices.GCHandle)(handle)).Free();
            lockHandle = default(void*);
        }
    }

    /// <summary>
    /// Returns the stored handle boxed as a ValueType, or null when lockHandle is default. This
    /// lets callers test for a missing lock with a null check.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Security.SecurityCriticalAttribute]
    internal static unsafe System.ValueType GetLockHandle()
    {
        System.IntPtr pointer;
        if ((lockHandle != default(void*)))
        {
            pointer = new System.IntPtr((void*)(lockHandle));
            return (System.ValueType)(System.Runtime.InteropServices.GCHandle.FromIntPtr(pointer));
        }
        return null;
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Security.SecurityCriticalAttribute]
    internal static unsafe void SetLockObject(System.Object value)
    {
        // The stored handle is cleared before AllocateLockHandle receives the new object, so
        // GetLockHandle returns null in between.
        lockHandle = default(void*);
        AllocateLockHandle(value);
    }

    /// <summary>
    /// True exactly when a lock handle is stored and its target is not null.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Security.SecurityCriticalAttribute]
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static System.Boolean IsLockCreated()
    {
        System.Int32 result;
        if ((GetLockObject() == null))
        {
            result = 0;
        }
        else
        {
            result = 1;
        }
        return result != 0;
    }

    /// <summary>
    /// On the first reference, when no lock exists, a new object is made and the count restarts at
    /// 0, so the increment leaves it at 1. Later calls only add 1: once both exit lists are made,
    /// the count is 2.
    /// </summary>
    [System.Security.SecurityCriticalAttribute]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    internal static void AddLockReference()
    {
        if ((!((System.Boolean)(IsLockCreated()))))
        {
            SetLockObject(new System.Object());
            lockReferenceCount = (System.Int32)(0);
        }
        lockReferenceCount = lockReferenceCount + 1;
    }

    [System.Security.SecurityCriticalAttribute]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    internal static void RemoveLockReference()
    {
        // When the count reaches 0, FreeLockHandle is called. Each RemoveLockReference must be paired
        // with an earlier AddLockReference, or the count goes negative and FreeLockHandle never runs.
        lockReferenceCount = lockReferenceCount + -1;
        if ((lockReferenceCount == 0))
        {
            FreeLockHandle();
        }
    }

    /// <summary>
    /// Enters the monitor of the lock object. Monitor.Enter throws ArgumentNullException when no
    /// lock exists, which TryEnterLock avoids by checking first.
    /// </summary>
    [System.Security.SecurityCriticalAttribute]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    internal static void EnterLock()
    {
        System.Threading.Monitor.Enter(GetLockObject());
    }

    /// <summary>
    /// Exits the monitor. The calling thread must hold it, or Monitor.Exit throws
    /// SynchronizationLockException.
    /// </summary>
    [System.Security.SecurityCriticalAttribute]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    internal static void ExitLock()
    {
        System.Threading.Monitor.Exit(GetLockObject());
    }

    /// <summary>
    /// Enters the lock only when it exists, and reports whether it did.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Security.SecurityCriticalAttribute]
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static System.Boolean TryEnterLock()
    {
        System.Boolean entered;
        entered = false;
        if ((System.Boolean)(IsLockCreated()))
        {
            EnterLock();
            entered = true;
        }
        return (System.Boolean)(entered);
    }

    /// <summary>
    /// Exits the lock only when it exists, and reports whether it did.
    /// </summary>
    [System.Security.SecurityCriticalAttribute]
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    internal static System.Boolean TryExitLock()
    {
        System.Boolean exited;
        exited = false;
        if ((System.Boolean)(IsLockCreated()))
        {
            ExitLock();
            exited = true;
        }
        return (System.Boolean)(exited);
    }

    /// <summary>
    /// Adds a reference and reports whether a lock exists afterwards. AddLockReference creates a
    /// lock when none exists, so the result is true whenever this method returns.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Security.SecurityCriticalAttribute]
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static System.Boolean AcquireLockReference()
    {
        AddLockReference();
        return (System.Boolean)(IsLockCreated());
    }

    /// <summary>
    /// Drops one reference; the lock is freed when the count reaches 0.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Security.SecurityCriticalAttribute]
    internal static void ReleaseLockReference()
    {
        RemoveLockReference();
    }

    /// <summary>
    /// Makes the process exit list. RunLoadStages calls it only while __onexitbegin_m is null, and
    /// RunExitList later frees the list and drops the reference taken here.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Security.SecurityCriticalAttribute]
    internal static unsafe System.Int32 _initatexit_m()
    {
        System.Boolean expected;
        System.Int32 result;
        expected = true;
        result = (System.Int32)(0);
        // The exit list is only allocated if the lock reference was obtained. If not, the method
        // returns 0 and leaves __onexitbegin_m, __onexitend_m and __exit_list_size_m untouched.
        if ((AcquireLockReference() == expected))
        {
            System.IntPtr memory;
            // 256 bytes hold 32 entries of 8 bytes each, which is the room recorded below.
            memory = System.Runtime.InteropServices.Marshal.AllocHGlobal(256);
            __onexitbegin_m = EncodePointer(memory.ToPointer());
            // An empty list has end equal to begin, both holding the same encoded value.
            __onexitend_m = __onexitbegin_m;
            __exit_list_size_m = 32;
            result = (System.Int32)(1);
        }
        return (System.Int32)(result);
    }

    /// <summary>
    /// Makes the appdomain exit list the same way, with a 256-byte block and room for 32 entries.
    /// _app_exit_callback later runs and frees it.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Security.SecurityCriticalAttribute]
    internal static unsafe System.Int32 _initatexit_app_domain()
    {
        System.Boolean expected;
        expected = true;
        if ((AcquireLockReference() == expected))
        {
            System.IntPtr memory;
            memory = System.Runtime.InteropServices.Marshal.AllocHGlobal(256);
            __onexitbegin_app_domain = EncodePointer(memory.ToPointer());
            __onexitend_app_domain = __onexitbegin_app_domain;
            __exit_list_size_app_domain = 32;
        }
        return 1;
    }

    /// <summary>
    /// Returns the handle of the module that defines ThisModule; ResolveFunctionPointer resolves
    /// its tokens there.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    internal static System.ModuleHandle GetThisModuleHandle()
    {
        return typeof(CrtImplementationDetails.ThisModule).@Module.@ModuleHandle;
    }

    /// <summary>
    /// Treats the low 32 bits of methodToken as a method metadata token, which must belong to this
    /// module. It resolves the token to a method handle and returns that method's native entry
    /// point as a function pointer.
    /// </summary>
    [System.Security.SecurityCriticalAttribute]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    internal static unsafe delegate*<void*> ResolveFunctionPointer(delegate*<void*> methodToken)
    {
        System.IntPtr functionPointer;
        System.RuntimeMethodHandle runtimeMethodHandle;
        System.ModuleHandle moduleHandle;
        moduleHandle = (System.ModuleHandle)(GetThisModuleHandle());
        runtimeMethodHandle = moduleHandle.@ResolveMethodHandle((System.Int32)(nint)methodToken);
        functionPointer = runtimeMethodHandle.@GetFunctionPointer();
        return (delegate*<void*>)(functionPointer.ToPointer());
    }
}
