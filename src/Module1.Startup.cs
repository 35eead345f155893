// The module's start and unload, as the C++/CLI runtime runs a mixed-mode module: the members that
// the start-up code in Module1.cs calls.
internal partial class Module1 {
    internal enum __enative_startup_state {
        __uninitialized,
        __initializing,
        __initialized
    }

    [System.Runtime.CompilerServices.FixedAddressValueType]
    internal static __enative_startup_state __native_startup_state;
    /// <summary>
    /// uint.MaxValue: no DllMain call is in progress, as IsSafeForManagedCode reads them.
    /// </summary>
    [System.Runtime.CompilerServices.FixedAddressValueType]
    internal static uint __native_dllmain_reason = uint.MaxValue;
    [System.Runtime.CompilerServices.FixedAddressValueType]
    internal static uint __native_vcclrit_reason = uint.MaxValue;
    /// <summary>
    /// Counts the loads: LanguageSupportInitialize raises it, Cleanup and DomainUnload give it back.
    /// </summary>
    [System.Runtime.CompilerServices.FixedAddressValueType]
    internal static int loadCount;
    /// <summary>
    /// Per-process initialization is done.
    /// </summary>
    [System.Runtime.CompilerServices.FixedAddressValueType]
    internal static bool perProcessInitialized;
    /// <summary>
    /// Native initialization is done.
    /// </summary>
    [System.Runtime.CompilerServices.FixedAddressValueType]
    internal static bool nativeInitialized;
    /// <summary>
    /// This module's start did the native initialization, so UninitializeDefaultDomain owes _cexit.
    /// </summary>
    [System.Runtime.CompilerServices.FixedAddressValueType]
    internal static bool nativeInitializedFromStart;
    /// <summary>
    /// Start and end of the module's exit list, and its size in entries, as _initatexit_m sets them.
    /// </summary>
    [System.Runtime.CompilerServices.FixedAddressValueType]
    internal static unsafe void* __onexitbegin_m;
    [System.Runtime.CompilerServices.FixedAddressValueType]
    internal static unsafe void* __onexitend_m;
    [System.Runtime.CompilerServices.FixedAddressValueType]
    internal static uint __exit_list_size_m;

    /// <summary>
    /// The module's start: the per-domain fields' initializers, then the load, whose message handle
    /// lives only as long as the load.
    /// </summary>
    static unsafe Module1() {
        ResetInitialized();
        ResetUninitialized();
        ResetIsDefaultDomain();
        ResetPerProcessState();
        ResetNativeState();
        ResetPerAppDomainState();
        ResetVtablesState();
        CrtImplementationDetails.LanguageSupport languageSupport;
        CreateLanguageSupport(&languageSupport);
        try {
            LanguageSupportInitialize(&languageSupport);
        } finally {
            DestroyLanguageSupport(&languageSupport);
        }
    }

    /// <summary>
    /// The initialization that LanguageSupportInitialize runs. Each step first stores its message,
    /// so that a failure names its step.
    /// </summary>
    internal static unsafe void RunLoadSteps(CrtImplementationDetails.LanguageSupport* a) {
        SetHandleTarget(((StringHandle*)a), "The C++ module failed to load during vtable initialization." + "\n");
        isDefaultDomain = System.AppDomain.CurrentDomain.IsDefaultAppDomain();
        // The module has no vtable fix-ups to run.
        vtablesState = CrtImplementationDetails.Progress.State.Started;
        vtablesState = CrtImplementationDetails.Progress.State.Finished;
        if (NeedsInitialization())
        {
            InitializeDefaultAppDomain(a);
        }
        SetHandleTarget(((StringHandle*)a), "The C++ module failed to load during native initialization." + "\n");
        if (!IsSafeForManagedCode())
        {
            ThrowModuleLoadException(GetHandleTarget(((StringHandle*)a)));
        }
        nativeInitialized = true;
        if (__native_startup_state == __enative_startup_state.__uninitialized)
        {
            nativeState = CrtImplementationDetails.Progress.State.Started;
            __native_startup_state = __enative_startup_state.__initializing;
            __native_startup_state = __enative_startup_state.__initialized;
            nativeInitializedFromStart = true;
            nativeState = CrtImplementationDetails.Progress.State.Finished;
        }
        SetHandleTarget(((StringHandle*)a), "The C++ module failed to load during process initialization." + "\n");
        if (!perProcessInitialized)
        {
            perProcessState = CrtImplementationDetails.Progress.State.Started;
            _initatexit_m();
            perProcessState = CrtImplementationDetails.Progress.State.Finished;
            perProcessInitialized = true;
        }
        SetHandleTarget(((StringHandle*)a), "The C++ module failed to load during appdomain initialization." + "\n");
        perAppDomainState = CrtImplementationDetails.Progress.State.Started;
        _initatexit_app_domain();
        // The per-appdomain initializer is called as the runtime calls initializers: by its
        // metadata token, resolved in this module.
        System.Int32 token = typeof(Module1).GetMethod("RegisterExitCallback", System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.NonPublic).MetadataToken;
        ((delegate*<void>)ResolveFunctionPointer((delegate*<void*>)token))();
        perAppDomainState = CrtImplementationDetails.Progress.State.Finished;
        initialized = 1;
        InitializeUninitializer(a);
    }

    /// <summary>
    /// The module has per-process initialization: its exit list.
    /// </summary>
    internal static bool HasPerProcessInitialization() {
        return true;
    }

    /// <summary>
    /// The module has native initialization: its native start-up state.
    /// </summary>
    internal static bool HasNativeInitialization() {
        return true;
    }

    /// <summary>
    /// Runs in the default domain; this runtime gives the module the one domain, so DoNothing and
    /// UninitializeDefaultDomain are called there directly.
    /// </summary>
    internal static unsafe void InitializeDefaultDomain() {
        DoNothing(null);
    }

    internal static unsafe void UninitializeDefaultDomain() {
        if (perProcessInitialized || nativeInitialized)
        {
            UninitializeDefaultDomain(null);
        }
    }

    /// <summary>
    /// Whether the module's lock, rootHandle, exists.
    /// </summary>
    internal static unsafe bool ModuleLockExists() {
        fixed (CrtImplementationDetails.ObjectHandle* handle = &rootHandle)
        {
            return ToGCHandle(handle) != null;
        }
    }

    /// <summary>
    /// Creates the module's lock: a GCHandle to a new object, kept as AllocateHandle keeps one.
    /// </summary>
    internal static unsafe void CreateModuleLock() {
        System.IntPtr handle = (System.IntPtr)System.Runtime.InteropServices.GCHandle.Alloc(new System.Object());
        fixed (CrtImplementationDetails.ObjectHandle* slot = &rootHandle)
        {
            (*(((System.Int32*)(slot)))) = handle.ToInt32();
        }
    }

    /// <summary>
    /// Frees the module's lock and zeroes rootHandle: the exit callback that RegisterExitCallback
    /// registers.
    /// </summary>
    internal static unsafe void FreeModuleLock() {
        fixed (CrtImplementationDetails.ObjectHandle* slot = &rootHandle)
        {
            FreeHandle(((StringHandle*)slot));
        }
    }

    /// <summary>
    /// Appends f to the app-domain exit list under the module's lock. The block holds
    /// __exit_list_size_app_domain four-byte entries, as it was allocated; when the next entry
    /// would pass its end, it is first grown to twice that. Returns -1 when the list was never set
    /// up.
    /// </summary>
    internal static unsafe System.Int32 _atexit_m_appdomain(delegate*<void> f) {
        if (__onexitbegin_app_domain == null)
        {
            return -1;
        }
        System.Object moduleLock;
        fixed (CrtImplementationDetails.ObjectHandle* handle = &rootHandle)
        {
            moduleLock = ((System.Runtime.InteropServices.GCHandle)ToGCHandle(handle)).Target;
        }
        System.Threading.Monitor.Enter(moduleLock);
        try {
            System.Int64 bytes = 4L * __exit_list_size_app_domain;
            System.Int64 used = ((byte*)__onexitend_app_domain) - ((byte*)__onexitbegin_app_domain);
            if (used + sizeof(void*) > bytes)
            {
                System.IntPtr block = System.Runtime.InteropServices.Marshal.ReAllocHGlobal((System.IntPtr)__onexitbegin_app_domain, (System.IntPtr)(bytes * 2));
                __onexitbegin_app_domain = block.ToPointer();
                __onexitend_app_domain = ((byte*)__onexitbegin_app_domain) + used;
                __exit_list_size_app_domain = __exit_list_size_app_domain * 2u;
            }
            (*(((void**)(__onexitend_app_domain)))) = (void*)f;
            __onexitend_app_domain = ((byte*)__onexitend_app_domain) + sizeof(void*);
        } finally {
            System.Threading.Monitor.Exit(moduleLock);
        }
        return 0;
    }

    /// <summary>
    /// Runs the app-domain exit list from the last registered entry to the first, then frees it.
    /// </summary>
    internal static unsafe void _app_exit_callback() {
        void* begin = __onexitbegin_app_domain;
        void* end = __onexitend_app_domain;
        __onexitbegin_app_domain = null;
        __onexitend_app_domain = null;
        RunExitList(begin, end);
    }

    /// <summary>
    /// The same for the module's exit list.
    /// </summary>
    internal static unsafe void _exit_callback() {
        void* begin = __onexitbegin_m;
        void* end = __onexitend_m;
        __onexitbegin_m = null;
        __onexitend_m = null;
        RunExitList(begin, end);
    }

    /// <summary>
    /// The list is taken off its pointers before it runs, so that each entry runs at most once even
    /// when one of them throws.
    /// </summary>
    internal static unsafe void RunExitList(void* begin, void* end) {
        try {
            void** entry = (void**)end;
            while (entry > (void**)begin)
            {
                entry = entry - 1;
                ((delegate*<void>)(*entry))();
            }
        } finally {
            System.Runtime.InteropServices.Marshal.FreeHGlobal((System.IntPtr)begin);
        }
    }
}
