internal partial class Module1 {
    /// <summary>
    /// FixedAddressValueType keeps each static it marks at one address throughout its lifetime, so
    /// native code can hold a pointer to the field. vtablesState is one of four Progress.State
    /// markers here, and each has a Reset method that puts it back to NotStarted.
    /// </summary>
    [System.Runtime.CompilerServices.FixedAddressValueType]
    internal static CrtImplementationDetails.Progress.State vtablesState;
    /// <summary>
    /// Cleared to false by ResetIsDefaultDomain.
    /// </summary>
    [System.Runtime.CompilerServices.FixedAddressValueType]
    internal static bool isDefaultDomain;
    /// <summary>
    /// Put back to NotStarted by ResetNativeState.
    /// </summary>
    [System.Runtime.CompilerServices.FixedAddressValueType]
    internal static CrtImplementationDetails.Progress.State nativeState;
    /// <summary>
    /// An int flag tested first by DomainUnload. While it holds 0, that handler returns at once: it
    /// does not touch loadCount and runs no exit callback. ResetInitialized writes 0 back.
    /// </summary>
    [System.Runtime.CompilerServices.FixedAddressValueType]
    internal static int initialized;
    /// <summary>
    /// Put back to NotStarted by ResetPerProcessState.
    /// </summary>
    [System.Runtime.CompilerServices.FixedAddressValueType]
    internal static CrtImplementationDetails.Progress.State perProcessState;
    /// <summary>
    /// Put back to NotStarted by ResetPerAppDomainState.
    /// </summary>
    [System.Runtime.CompilerServices.FixedAddressValueType]
    internal static CrtImplementationDetails.Progress.State perAppDomainState;
    /// <summary>
    /// One-shot gate for DomainUnload. Interlocked.Exchange sets it to 1 and returns the old value,
    /// so of all the calls only the one that reads 0 runs teardown. ResetUninitialized writes 0 so
    /// the gate can open once more.
    /// </summary>
    [System.Runtime.CompilerServices.FixedAddressValueType]
    internal static int uninitialized;
    /// <summary>
    /// Capacity of the per-domain exit list, counted in entries. _initatexit_app_domain sets it to
    /// 32 when it allocates the 128-byte block.
    /// </summary>
    [System.Runtime.CompilerServices.FixedAddressValueType]
    internal static uint __exit_list_size_app_domain;
    /// <summary>
    /// An ObjectHandle as ToGCHandle reads it: the first four bytes hold a GCHandle value, and 0
    /// means no handle.
    /// </summary>
    [System.Runtime.CompilerServices.FixedAddressValueType]
    internal static CrtImplementationDetails.ObjectHandle rootHandle;
    /// <summary>
    /// Start of the per-domain exit list, a block from Marshal.AllocHGlobal. It is native memory,
    /// so the garbage collector neither moves nor frees it.
    /// </summary>
    [System.Runtime.CompilerServices.FixedAddressValueType]
    internal static unsafe void* __onexitbegin_app_domain;
    /// <summary>
    /// End pointer of that list. _initatexit_app_domain sets it equal to the begin pointer, the
    /// empty state.
    /// </summary>
    [System.Runtime.CompilerServices.FixedAddressValueType]
    internal static unsafe void* __onexitend_app_domain;

    /// <summary>
    /// MethodImplOptions.Unmanaged marks a method implemented in unmanaged code. With no DllImport
    /// it is not looked up in Module1Native, and PreserveSig returns the native pointer exactly as
    /// produced.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig), System.Security.SuppressUnmanagedCodeSecurity]
    public static extern unsafe void* _getFiberPtrId();

    /// <summary>
    /// Every DllImport here binds by entry name to Module1Native. SetLastError=true makes the
    /// marshaller save the thread's last error after the call for Marshal.GetLastWin32Error, and
    /// Cdecl has the caller remove the arguments from the stack.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("Module1Native", CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError=true), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged), System.Security.SuppressUnmanagedCodeSecurity]
    public static extern void _amsg_exit(int p0);

    /// <summary>
    /// Declared the same way as _getFiberPtrId, with a native body in this module; it takes and
    /// returns nothing.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig), System.Security.SuppressUnmanagedCodeSecurity]
    public static extern void __security_init_cookie();
    
    /// <summary>
    /// StdCall has the callee remove its arguments, unlike the Cdecl imports. A convention that
    /// differs from the native export leaves the stack unbalanced on return.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("Module1Native", CallingConvention=System.Runtime.InteropServices.CallingConvention.StdCall, SetLastError=true), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged), System.Security.SuppressUnmanagedCodeSecurity]
    public static extern void Sleep(uint p0);
    
    /// <summary>
    /// Never returns normally: it always throws ModuleLoadException with p0 as the message and p1
    /// as the inner exception. LanguageSupportInitialize passes the text read back from its handle,
    /// so the message is whichever one the last step stored.
    /// </summary>
    public static void ThrowModuleLoadException(string p0, System.Exception p1) {
        throw new CrtImplementationDetails.ModuleLoadException(p0, p1);
    }
    
    /// <summary>
    /// Same throw, with a null inner exception.
    /// </summary>
    public static void ThrowModuleLoadException(string p0) {
        throw new CrtImplementationDetails.ModuleLoadException(p0, null);
    }
    [System.Runtime.InteropServices.DllImport("Module1Native", CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError=true), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged), System.Security.SuppressUnmanagedCodeSecurity]
    public static extern void ModuleLoadHook();
    
    /// <summary>
    /// The primary exception p0 becomes the inner exception and the nested one p1 stays on the
    /// thrown exception, so neither is lost.
    /// </summary>
    public static void ThrowNestedModuleLoadException(System.Exception p0, System.Exception p1) {
        // Cleanup reaches this when its own teardown throws. p0 is the load failure Cleanup was
        // given, which may already be null, and p1 is null when the teardown threw something that
        // is not a System.Exception.
        throw new CrtImplementationDetails.ModuleLoadException("A nested exception occurred after the primary exception that caused the C++ module to fail to load." + "\n", p0, p1);
    }
    
    /// <summary>
    /// The same handler is attached to both DomainUnload and ProcessExit, so one domain can raise
    /// it twice. DomainUnload lets only the first call through by way of the uninitialized flag.
    /// Calling this method again attaches the delegate a second time to each event.
    /// </summary>
    public static void RegisterModuleUninitializer(System.EventHandler p0) {
        System.AppDomain.CurrentDomain.DomainUnload += p0;
        System.AppDomain.CurrentDomain.ProcessExit += p0;
    }
    
    /// <summary>
    /// Called only from UninitializeDefaultDomain, and only while nativeInitializedFromStart is
    /// true.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("Module1Native", CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError=true), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged), System.Security.SuppressUnmanagedCodeSecurity]
    public static extern void _cexit();
    
    [System.Runtime.InteropServices.DllImport("Module1Native", CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError=true), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged), System.Security.SuppressUnmanagedCodeSecurity]
    public static extern void terminate();

    /// <summary>
    /// The pointer argument is blittable, so it reaches native code as a raw address with no
    /// marshalling or copy.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("Module1Native", CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError=true), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged), System.Security.SuppressUnmanagedCodeSecurity]
    public static extern unsafe int __FrameUnwindFilter(_EXCEPTION_POINTERS* p0);
    
    /// <summary>
    /// ThisCall passes p0 as the native this pointer; here that is a count stored at the start of a
    /// shared block. The free methods call this with 0 after AtomicDeref has returned false, and
    /// they call qFree only when it returns true. MarshalAs U1 reads the result as a one-byte bool.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    [System.Runtime.InteropServices.DllImport("Module1Native", CallingConvention=System.Runtime.InteropServices.CallingConvention.ThisCall, SetLastError=true), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged), System.Security.SuppressUnmanagedCodeSecurity]
    public static extern unsafe bool AtomicEquals(QBasicAtomicInt* p0, int p1);
    
    /// <summary>
    /// The Append methods and the DetachPointerList overloads call this with 1 and detach when it
    /// returns true. A block is therefore written in place only when its count is exactly 1, and a
    /// block whose count reads 2 is detached before the write.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    [System.Runtime.InteropServices.DllImport("Module1Native", CallingConvention=System.Runtime.InteropServices.CallingConvention.ThisCall, SetLastError=true), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged), System.Security.SuppressUnmanagedCodeSecurity]
    public static extern unsafe bool AtomicNotEquals(QBasicAtomicInt* p0, int p1);
    
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    [System.Runtime.InteropServices.DllImport("Module1Native", CallingConvention=System.Runtime.InteropServices.CallingConvention.ThisCall, SetLastError=true), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged), System.Security.SuppressUnmanagedCodeSecurity]
    public static extern unsafe bool AtomicRef(QBasicAtomicInt* p0);
    
    /// <summary>
    /// Every release path in this class frees something only when this returns false. On true the
    /// block is left as it is.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    [System.Runtime.InteropServices.DllImport("Module1Native", CallingConvention=System.Runtime.InteropServices.CallingConvention.ThisCall, SetLastError=true), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged), System.Security.SuppressUnmanagedCodeSecurity]
    public static extern unsafe bool AtomicDeref(QBasicAtomicInt* p0);
    /// <summary>
    /// ThisCall copy construction into raw memory: p0 is the QString slot to build and p1 the
    /// source. DetachStringList, AssignException and both CreateXMapNode methods call it on slots
    /// that hold no string yet.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("Module1Native", CallingConvention=System.Runtime.InteropServices.CallingConvention.ThisCall, SetLastError=true), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged), System.Security.SuppressUnmanagedCodeSecurity]
    public static extern unsafe QString* ConstructString(QString* p0, QString* p1);
    
    [System.Runtime.InteropServices.DllImport("Module1Native", CallingConvention=System.Runtime.InteropServices.CallingConvention.ThisCall, SetLastError=true), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged), System.Security.SuppressUnmanagedCodeSecurity]
    public static extern unsafe QString* ConstructString(QString* p0);
    /// <summary>
    /// Destroys the QString at p0 in place but does not free the memory p0 points to. DeleteSymbol
    /// follows it with delete when bit 1 of its flag is set.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("Module1Native", CallingConvention=System.Runtime.InteropServices.CallingConvention.ThisCall, SetLastError=true), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged), System.Security.SuppressUnmanagedCodeSecurity]
    public static extern unsafe void DestroyString(QString* p0);
    
    /// <summary>
    /// RemoveRulePointer calls this again on every pass, because ListRemove shrinks the list inside
    /// that loop.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("Module1Native", CallingConvention=System.Runtime.InteropServices.CallingConvention.ThisCall, SetLastError=true), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged), System.Security.SuppressUnmanagedCodeSecurity]
    public static extern unsafe int ListSize(QListData* p0);
    
    /// <summary>
    /// Returns the address of slot p1, not its content. Callers read four bytes at that address as
    /// a pointer.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("Module1Native", CallingConvention=System.Runtime.InteropServices.CallingConvention.ThisCall, SetLastError=true), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged), System.Security.SuppressUnmanagedCodeSecurity]
    public static extern unsafe void** ListAt(QListData* p0, int p1);
    
    /// <summary>
    /// The Detach methods read ListBegin before ListDetach to get the old block's first slot as the
    /// copy source. They read it again afterwards to get the new block's first slot.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("Module1Native", CallingConvention=System.Runtime.InteropServices.CallingConvention.ThisCall, SetLastError=true), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged), System.Security.SuppressUnmanagedCodeSecurity]
    public static extern unsafe void** ListBegin(QListData* p0);
    
    /// <summary>
    /// ListEnd is one past the last slot, so a begin equal to the end means an empty list;
    /// DetachStringList skips its loop in that case.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("Module1Native", CallingConvention=System.Runtime.InteropServices.CallingConvention.ThisCall, SetLastError=true), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged), System.Security.SuppressUnmanagedCodeSecurity]
    public static extern unsafe void** ListEnd(QListData* p0);
    
    /// <summary>
    /// Callers pass 8, the same payload size they give MapNodeCreate. FreeStringMapData and
    /// FreeRuleMapData destroy the node payloads first; ReleaseMap has no payload to destroy and
    /// calls this straight away.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("Module1Native", CallingConvention=System.Runtime.InteropServices.CallingConvention.ThisCall, SetLastError=true), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged), System.Security.SuppressUnmanagedCodeSecurity]
    public static extern unsafe void MapContinueFreeData(QMapData* p0, int p1);
    
    /// <summary>
    /// Returns the new node. Every caller here asks for an 8-byte payload and finds it just before
    /// the node, at the node address minus 8.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("Module1Native", CallingConvention=System.Runtime.InteropServices.CallingConvention.ThisCall, SetLastError=true), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged), System.Security.SuppressUnmanagedCodeSecurity]
    public static extern unsafe QMapData.Node* MapNodeCreate(QMapData* p0, QMapData.Node** p1, int p2);
    
    [System.Runtime.InteropServices.DllImport("Module1Native", CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError=true), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged), System.Security.SuppressUnmanagedCodeSecurity]
    public static extern unsafe QMapData* MapCreateData();
    
    [System.Runtime.InteropServices.DllImport("Module1Native", CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError=true), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged), System.Security.SuppressUnmanagedCodeSecurity]
    public static extern unsafe void qt_assert_x(sbyte* p0, sbyte* p1, sbyte* p2, int p3);
    /// <summary>
    /// Gives the list in p0 a new block and returns the old one. Each caller then runs AtomicDeref
    /// on the old block and frees it on false.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("Module1Native", CallingConvention=System.Runtime.InteropServices.CallingConvention.ThisCall, SetLastError=true), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged), System.Security.SuppressUnmanagedCodeSecurity]
    public static extern unsafe QListData.Data* ListDetach(QListData* p0);
    
    /// <summary>
    /// Returns the address of the new last slot. The Append methods then write a four-byte pointer
    /// into it.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("Module1Native", CallingConvention=System.Runtime.InteropServices.CallingConvention.ThisCall, SetLastError=true), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged), System.Security.SuppressUnmanagedCodeSecurity]
    public static extern unsafe void** ListAppend(QListData* p0);
    [System.Runtime.InteropServices.DllImport("Module1Native", CallingConvention=System.Runtime.InteropServices.CallingConvention.ThisCall, SetLastError=true), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged), System.Security.SuppressUnmanagedCodeSecurity]
    public static extern unsafe QString* AssignString(QString* p0, QString* p1);

    [System.Runtime.InteropServices.DllImport("Module1Native", CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError=true), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged), System.Security.SuppressUnmanagedCodeSecurity]
    public static extern unsafe void FreeNative(void* p0);

    /// <summary>
    /// Native allocation of p0 bytes. The Append methods call it with 92, 12 and 32 and accept a
    /// null result: they store null in the list slot instead of throwing.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("Module1Native", CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError=true), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged), System.Security.SuppressUnmanagedCodeSecurity]
    public static extern unsafe void* @new(uint p0);
    [System.Runtime.InteropServices.DllImport("Module1Native", CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError=true), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged), System.Security.SuppressUnmanagedCodeSecurity]
    public static extern unsafe void delete(void* p0);
    
    /// <summary>
    /// The release methods use this to free whole list and vector data blocks. Single elements go
    /// through delete, DeleteAction or DeleteSymbol instead.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("Module1Native", CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError=true), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged), System.Security.SuppressUnmanagedCodeSecurity]
    public static extern unsafe void qFree(void* p0);
    [System.Runtime.InteropServices.DllImport("Module1Native", CallingConvention=System.Runtime.InteropServices.CallingConvention.ThisCall, SetLastError=true), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged), System.Security.SuppressUnmanagedCodeSecurity]
    public static extern unsafe QString* ConstructString(QString* p0, sbyte* p1);
    /// <summary>
    /// rand and srand come from Module1Native. srand fixes the seed, and the same seed yields the
    /// same rand sequence.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("Module1Native", CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError=true), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged), System.Security.SuppressUnmanagedCodeSecurity]
    public static extern int rand();
    
    /// <summary>
    /// QLatin1Char is passed by value; ConstructLatin1Char shows it is a single signed byte.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("Module1Native", CallingConvention=System.Runtime.InteropServices.CallingConvention.ThisCall, SetLastError=true), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged), System.Security.SuppressUnmanagedCodeSecurity]
    public static extern unsafe QChar* ConstructChar(QChar* p0, QLatin1Char p1);
    [System.Runtime.InteropServices.DllImport("Module1Native", CallingConvention=System.Runtime.InteropServices.CallingConvention.ThisCall, SetLastError=true), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged), System.Security.SuppressUnmanagedCodeSecurity]
    public static extern unsafe QString* StringArg(QString* p0, QString* p1, int p2, int p3, int p4, QChar* p5);
    
    /// <summary>
    /// Compares against a null-terminated byte string. This U1 return, like every bool result here,
    /// is read as a single byte.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    [System.Runtime.InteropServices.DllImport("Module1Native", CallingConvention=System.Runtime.InteropServices.CallingConvention.ThisCall, SetLastError=true), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged), System.Security.SuppressUnmanagedCodeSecurity]
    public static extern unsafe bool StringEquals(QString* p0, sbyte* p1);
    
    [System.Runtime.InteropServices.DllImport("Module1Native", CallingConvention=System.Runtime.InteropServices.CallingConvention.ThisCall, SetLastError=true), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged), System.Security.SuppressUnmanagedCodeSecurity]
    public static extern unsafe QColor* ConstructColor(QColor* p0, QString* p1);
    
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    [System.Runtime.InteropServices.DllImport("Module1Native", CallingConvention=System.Runtime.InteropServices.CallingConvention.ThisCall, SetLastError=true), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged), System.Security.SuppressUnmanagedCodeSecurity]
    public static extern unsafe bool ColorIsValid(QColor* p0);
    
    /// <summary>
    /// The native side writes its success flag into the bool that p1 points to. A C# bool is one
    /// byte, so a pointer to a local bool fits.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("Module1Native", CallingConvention=System.Runtime.InteropServices.CallingConvention.ThisCall, SetLastError=true), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged), System.Security.SuppressUnmanagedCodeSecurity]
    public static extern unsafe float StringToFloat(QString* p0, bool* p1);
    /// <summary>
    /// The Qt enums SplitBehavior and CaseSensitivity cross the boundary as their underlying int
    /// values.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("Module1Native", CallingConvention=System.Runtime.InteropServices.CallingConvention.ThisCall, SetLastError=true), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged), System.Security.SuppressUnmanagedCodeSecurity]
    public static extern unsafe QStringList* SplitString(QString* p0, QStringList* p1, QString* p2, QString.SplitBehavior p3, Qt.CaseSensitivity p4);
    [System.Runtime.InteropServices.DllImport("Module1Native", CallingConvention=System.Runtime.InteropServices.CallingConvention.ThisCall, SetLastError=true), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged), System.Security.SuppressUnmanagedCodeSecurity]
    public static extern unsafe QChar* ConstructChar(QChar* p0, sbyte p1);
    [System.Runtime.InteropServices.DllImport("Module1Native", CallingConvention=System.Runtime.InteropServices.CallingConvention.ThisCall, SetLastError=true), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged), System.Security.SuppressUnmanagedCodeSecurity]
    public static extern unsafe QString* RemoveFromString(QString* p0, QChar p1, Qt.CaseSensitivity p2);
    [System.Runtime.InteropServices.DllImport("Module1Native", CallingConvention=System.Runtime.InteropServices.CallingConvention.ThisCall, SetLastError=true), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged), System.Security.SuppressUnmanagedCodeSecurity]
    public static extern unsafe double StringToDouble(QString* p0, bool* p1);
    [System.Runtime.InteropServices.DllImport("Module1Native", CallingConvention=System.Runtime.InteropServices.CallingConvention.ThisCall, SetLastError=true), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged), System.Security.SuppressUnmanagedCodeSecurity]
    public static extern unsafe int ColorRed(QColor* p0);
    [System.Runtime.InteropServices.DllImport("Module1Native", CallingConvention=System.Runtime.InteropServices.CallingConvention.ThisCall, SetLastError=true), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged), System.Security.SuppressUnmanagedCodeSecurity]
    public static extern unsafe int ColorGreen(QColor* p0);
    [System.Runtime.InteropServices.DllImport("Module1Native", CallingConvention=System.Runtime.InteropServices.CallingConvention.ThisCall, SetLastError=true), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged), System.Security.SuppressUnmanagedCodeSecurity]
    public static extern unsafe int ColorBlue(QColor* p0);
    
    /// <summary>
    /// Sets the seed that later rand calls continue from; the same seed gives the same sequence.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("Module1Native", CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError=true), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged), System.Security.SuppressUnmanagedCodeSecurity]
    public static extern void srand(uint p0);
    [System.Runtime.InteropServices.DllImport("Module1Native", CallingConvention=System.Runtime.InteropServices.CallingConvention.ThisCall, SetLastError=true), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged), System.Security.SuppressUnmanagedCodeSecurity]
    public static extern unsafe QString* StringArg(QString* p0, QString* p1, QString* p2, int p3, QChar* p4);
    
    /// <summary>
    /// p1 receives the success flag, as for StringToFloat, and p2 is the number base.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("Module1Native", CallingConvention=System.Runtime.InteropServices.CallingConvention.ThisCall, SetLastError=true), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged), System.Security.SuppressUnmanagedCodeSecurity]
    public static extern unsafe int StringToInt(QString* p0, bool* p1, int p2);
    
    [System.Runtime.InteropServices.DllImport("Module1Native", CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError=true), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged), System.Security.SuppressUnmanagedCodeSecurity]
    public static extern unsafe void DestroyNativeObject(NativeObject* p0);
    
    /// <summary>
    /// StdCall, like Sleep. p0 is the thrown object and p1 the record that describes its type.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("Module1Native", CallingConvention=System.Runtime.InteropServices.CallingConvention.StdCall, SetLastError=true), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged), System.Security.SuppressUnmanagedCodeSecurity]
    public static extern unsafe void _CxxThrowException(void* p0, _s__ThrowInfo* p1);
    
    [System.Runtime.InteropServices.DllImport("Module1Native", CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError=true), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged), System.Security.SuppressUnmanagedCodeSecurity]
    public static extern int _purecall();
    
    [System.Runtime.InteropServices.DllImport("Module1Native", CallingConvention=System.Runtime.InteropServices.CallingConvention.ThisCall, SetLastError=true), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged), System.Security.SuppressUnmanagedCodeSecurity]
    public static extern unsafe QBasicAtomicInt* AtomicAssign(QBasicAtomicInt* p0, int p1);
    [System.Runtime.InteropServices.DllImport("Module1Native", CallingConvention=System.Runtime.InteropServices.CallingConvention.ThisCall, SetLastError=true), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged), System.Security.SuppressUnmanagedCodeSecurity]
    public static extern unsafe QString* AppendToString(QString* p0, QString* p1);
    
    /// <summary>
    /// qMalloc, qMemSet and qRealloc take byte counts as uint, 32 bits wide like every size passed
    /// in this class.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("Module1Native", CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError=true), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged), System.Security.SuppressUnmanagedCodeSecurity]
    public static extern unsafe void* qMalloc(uint p0);
    
    [System.Runtime.InteropServices.DllImport("Module1Native", CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError=true), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged), System.Security.SuppressUnmanagedCodeSecurity]
    public static extern unsafe void* qMemSet(void* p0, int p1, uint p2);
    
    [System.Runtime.InteropServices.DllImport("Module1Native", CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError=true), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged), System.Security.SuppressUnmanagedCodeSecurity]
    public static extern unsafe void* qRealloc(void* p0, uint p1);
    
    [System.Runtime.InteropServices.DllImport("Module1Native", CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError=true), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged), System.Security.SuppressUnmanagedCodeSecurity]
    public static extern unsafe QVectorData* AllocateVectorData(int p0, int p1, int p2, QVectorData* p3);
    
    /// <summary>
    /// The bool parameter is marshalled as one byte, matching the U1 bool returns elsewhere.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("Module1Native", CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError=true), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged), System.Security.SuppressUnmanagedCodeSecurity]
    public static extern int GrowVectorCapacity(int p0, int p1, int p2, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool p3);
    [System.Runtime.InteropServices.DllImport("Module1Native", CallingConvention=System.Runtime.InteropServices.CallingConvention.ThisCall, SetLastError=true), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged), System.Security.SuppressUnmanagedCodeSecurity]
    public static extern unsafe QString* StringTrimmed(QString* p0, QString* p1);
    
    /// <summary>
    /// Declared Cdecl rather than ThisCall, so the native entry takes no this pointer and p0 is an
    /// ordinary first argument. JoinStrings and StringListContains are declared the same way.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("Module1Native", CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError=true), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged), System.Security.SuppressUnmanagedCodeSecurity]
    public static extern unsafe QString* StringFromAscii(QString* p0, sbyte* p1, int p2);
    
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    [System.Runtime.InteropServices.DllImport("Module1Native", CallingConvention=System.Runtime.InteropServices.CallingConvention.ThisCall, SetLastError=true), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged), System.Security.SuppressUnmanagedCodeSecurity]
    public static extern unsafe bool StringNotEquals(QString* p0, QString* p1);
    
    [System.Runtime.InteropServices.DllImport("Module1Native", CallingConvention=System.Runtime.InteropServices.CallingConvention.ThisCall, SetLastError=true), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged), System.Security.SuppressUnmanagedCodeSecurity]
    public static extern unsafe QBool* StringContains(QString* p0, QBool* p1, QString* p2, Qt.CaseSensitivity p3);
    [System.Runtime.InteropServices.DllImport("Module1Native", CallingConvention=System.Runtime.InteropServices.CallingConvention.ThisCall, SetLastError=true), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged), System.Security.SuppressUnmanagedCodeSecurity]
    public static extern unsafe QString* ReplaceInString(QString* p0, QString* p1, QString* p2, Qt.CaseSensitivity p3);
    
    [System.Runtime.InteropServices.DllImport("Module1Native", CallingConvention=System.Runtime.InteropServices.CallingConvention.ThisCall, SetLastError=true), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged), System.Security.SuppressUnmanagedCodeSecurity]
    public static extern unsafe QString* RegExpCapture(QRegExp* p0, QString* p1, int p2);
    /// <summary>
    /// Searches from position p2 onward and returns where the match starts; in Qt's convention, -1
    /// means no match.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("Module1Native", CallingConvention=System.Runtime.InteropServices.CallingConvention.ThisCall, SetLastError=true), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged), System.Security.SuppressUnmanagedCodeSecurity]
    public static extern unsafe int RegExpIndexIn(QRegExp* p0, QString* p1, int p2, QRegExp.CaretMode p3);
    [System.Runtime.InteropServices.DllImport("Module1Native", CallingConvention=System.Runtime.InteropServices.CallingConvention.ThisCall, SetLastError=true), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged), System.Security.SuppressUnmanagedCodeSecurity]
    public static extern unsafe void DestroyRegExp(QRegExp* p0);
    [System.Runtime.InteropServices.DllImport("Module1Native", CallingConvention=System.Runtime.InteropServices.CallingConvention.ThisCall, SetLastError=true), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged), System.Security.SuppressUnmanagedCodeSecurity]
    public static extern unsafe QRegExp* ConstructRegExp(QRegExp* p0, QString* p1, Qt.CaseSensitivity p2, QRegExp.PatternSyntax p3);
    [System.Runtime.InteropServices.DllImport("Module1Native", CallingConvention=System.Runtime.InteropServices.CallingConvention.ThisCall, SetLastError=true), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged), System.Security.SuppressUnmanagedCodeSecurity]
    public static extern unsafe QStringList* SplitString(QString* p0, QStringList* p1, QRegExp* p2, QString.SplitBehavior p3);
    
    [System.Runtime.InteropServices.DllImport("Module1Native", CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError=true), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged), System.Security.SuppressUnmanagedCodeSecurity]
    public static extern unsafe QString* JoinStrings(QString* p0, QStringList* p1, QString* p2);
    
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    [System.Runtime.InteropServices.DllImport("Module1Native", CallingConvention=System.Runtime.InteropServices.CallingConvention.ThisCall, SetLastError=true), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged), System.Security.SuppressUnmanagedCodeSecurity]
    public static extern unsafe bool StringLessThan(QString* p0, QString* p1);
    
    [System.Runtime.InteropServices.DllImport("Module1Native", CallingConvention=System.Runtime.InteropServices.CallingConvention.ThisCall, SetLastError=true), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged), System.Security.SuppressUnmanagedCodeSecurity]
    public static extern unsafe QString* AssignString(QString* p0, sbyte* p1);
    
    /// <summary>
    /// Removes slot p1 and moves the later slots down by one. This is why RemoveRulePointer keeps
    /// its index after a removal.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("Module1Native", CallingConvention=System.Runtime.InteropServices.CallingConvention.ThisCall, SetLastError=true), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged), System.Security.SuppressUnmanagedCodeSecurity]
    public static extern unsafe void ListRemove(QListData* p0, int p1);
    
    /// <summary>
    /// Matches Qt's arg overload for doubles: p3 is the field width, p4 the format character, p5
    /// the precision and p6 the fill character.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("Module1Native", CallingConvention=System.Runtime.InteropServices.CallingConvention.ThisCall, SetLastError=true), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged), System.Security.SuppressUnmanagedCodeSecurity]
    public static extern unsafe QString* StringArg(QString* p0, QString* p1, double p2, int p3, sbyte p4, int p5, QChar* p6);
    
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    [System.Runtime.InteropServices.DllImport("Module1Native", CallingConvention=System.Runtime.InteropServices.CallingConvention.ThisCall, SetLastError=true), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged), System.Security.SuppressUnmanagedCodeSecurity]
    public static extern unsafe bool RegExpExactMatch(QRegExp* p0, QString* p1);
    
    /// <summary>
    /// TypeInfoEquals and TypeInfoNotEquals compare the type_info records that __RTtypeid returns.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    [System.Runtime.InteropServices.DllImport("Module1Native", CallingConvention=System.Runtime.InteropServices.CallingConvention.ThisCall, SetLastError=true), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged), System.Security.SuppressUnmanagedCodeSecurity]
    public static extern unsafe bool TypeInfoEquals(type_info* p0, type_info* p1);
    [System.Runtime.InteropServices.DllImport("Module1Native", CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError=true), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged), System.Security.SuppressUnmanagedCodeSecurity]
    public static extern unsafe void* __RTDynamicCast(void* p0, int p1, void* p2, void* p3, int p4);
    
    [System.Runtime.InteropServices.DllImport("Module1Native", CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError=true), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged), System.Security.SuppressUnmanagedCodeSecurity]
    public static extern unsafe void* __RTtypeid(void* p0);
    
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    [System.Runtime.InteropServices.DllImport("Module1Native", CallingConvention=System.Runtime.InteropServices.CallingConvention.ThisCall, SetLastError=true), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged), System.Security.SuppressUnmanagedCodeSecurity]
    public static extern unsafe bool TypeInfoNotEquals(type_info* p0, type_info* p1);
    
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    [System.Runtime.InteropServices.DllImport("Module1Native", CallingConvention=System.Runtime.InteropServices.CallingConvention.ThisCall, SetLastError=true), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged), System.Security.SuppressUnmanagedCodeSecurity]
    public static extern unsafe bool StringEquals(QString* p0, QString* p1);
    
    /// <summary>
    /// The four __Cxx imports take raw void pointers and int values. Nothing is marshalled, so the
    /// pointer width must match the native side.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("Module1Native", CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError=true), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged), System.Security.SuppressUnmanagedCodeSecurity]
    public static extern unsafe void __CxxUnregisterExceptionObject(void* p0, int p1);
    
    [System.Runtime.InteropServices.DllImport("Module1Native", CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError=true), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged), System.Security.SuppressUnmanagedCodeSecurity]
    public static extern int __CxxQueryExceptionSize();
    
    [System.Runtime.InteropServices.DllImport("Module1Native", CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError=true), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged), System.Security.SuppressUnmanagedCodeSecurity]
    public static extern unsafe int __CxxDetectRethrow(void* p0);
    
    [System.Runtime.InteropServices.DllImport("Module1Native", CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError=true), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged), System.Security.SuppressUnmanagedCodeSecurity]
    public static extern unsafe int __CxxRegisterExceptionObject(void* p0, void* p1);
    
    [System.Runtime.InteropServices.DllImport("Module1Native", CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError=true), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged), System.Security.SuppressUnmanagedCodeSecurity]
    public static extern unsafe int __CxxExceptionFilter(void* p0, void* p1, int p2, void* p3);
    
    [System.Runtime.InteropServices.DllImport("Module1Native", CallingConvention=System.Runtime.InteropServices.CallingConvention.ThisCall, SetLastError=true), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged), System.Security.SuppressUnmanagedCodeSecurity]
    public static extern unsafe ushort* CharUnicode(QChar* p0);
    [System.Runtime.InteropServices.DllImport("Module1Native", CallingConvention=System.Runtime.InteropServices.CallingConvention.ThisCall, SetLastError=true), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged), System.Security.SuppressUnmanagedCodeSecurity]
    public static extern unsafe QString* AppendToString(QString* p0, QChar p1);
    
    [System.Runtime.InteropServices.DllImport("Module1Native", CallingConvention=System.Runtime.InteropServices.CallingConvention.ThisCall, SetLastError=true), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged), System.Security.SuppressUnmanagedCodeSecurity]
    public static extern unsafe QString* RemoveFromString(QString* p0, QRegExp* p1);
    
    [System.Runtime.InteropServices.DllImport("Module1Native", CallingConvention=System.Runtime.InteropServices.CallingConvention.ThisCall, SetLastError=true), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged), System.Security.SuppressUnmanagedCodeSecurity]
    public static extern unsafe QString* AppendToString(QString* p0, sbyte* p1);
    
    [System.Runtime.InteropServices.DllImport("Module1Native", CallingConvention=System.Runtime.InteropServices.CallingConvention.ThisCall, SetLastError=true), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged), System.Security.SuppressUnmanagedCodeSecurity]
    public static extern unsafe QString* AppendToString(QString* p0, sbyte p1);
    
    [System.Runtime.InteropServices.DllImport("Module1Native", CallingConvention=System.Runtime.InteropServices.CallingConvention.ThisCall, SetLastError=true), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged), System.Security.SuppressUnmanagedCodeSecurity]
    public static extern unsafe int StringLength(QString* p0);
    
    [System.Runtime.InteropServices.DllImport("Module1Native", CallingConvention=System.Runtime.InteropServices.CallingConvention.ThisCall, SetLastError=true), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged), System.Security.SuppressUnmanagedCodeSecurity]
    public static extern unsafe QChar* StringAt(QString* p0, QChar* p1, int p2);
    
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    [System.Runtime.InteropServices.DllImport("Module1Native", CallingConvention=System.Runtime.InteropServices.CallingConvention.ThisCall, SetLastError=true), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged), System.Security.SuppressUnmanagedCodeSecurity]
    public static extern unsafe bool StringIsEmpty(QString* p0);
    
    [System.Runtime.InteropServices.DllImport("Module1Native", CallingConvention=System.Runtime.InteropServices.CallingConvention.ThisCall, SetLastError=true), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged), System.Security.SuppressUnmanagedCodeSecurity]
    public static extern unsafe QChar* CharRefValue(QCharRef* p0, QChar* p1);
    
    [System.Runtime.InteropServices.DllImport("Module1Native", CallingConvention=System.Runtime.InteropServices.CallingConvention.ThisCall, SetLastError=true), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged), System.Security.SuppressUnmanagedCodeSecurity]
    public static extern unsafe QCharRef* StringCharRef(QString* p0, QCharRef* p1, int p2);
    
    [System.Runtime.InteropServices.DllImport("Module1Native", CallingConvention=System.Runtime.InteropServices.CallingConvention.ThisCall, SetLastError=true), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged), System.Security.SuppressUnmanagedCodeSecurity]
    public static extern unsafe QBool* StringContains(QString* p0, QBool* p1, QChar p2, Qt.CaseSensitivity p3);
    
    [System.Runtime.InteropServices.DllImport("Module1Native", CallingConvention=System.Runtime.InteropServices.CallingConvention.ThisCall, SetLastError=true), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged), System.Security.SuppressUnmanagedCodeSecurity]
    public static extern unsafe int StringIndexOf(QString* p0, QString* p1, Qt.CaseSensitivity p2);
    
    [System.Runtime.InteropServices.DllImport("Module1Native", CallingConvention=System.Runtime.InteropServices.CallingConvention.ThisCall, SetLastError=true), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged), System.Security.SuppressUnmanagedCodeSecurity]
    public static extern unsafe QString* StringToLower(QString* p0, QString* p1);
    
    [System.Runtime.InteropServices.DllImport("Module1Native", CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError=true), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged), System.Security.SuppressUnmanagedCodeSecurity]
    public static extern unsafe QBool* StringListContains(QBool* p0, QStringList* p1, QString* p2, Qt.CaseSensitivity p3);
    [System.Runtime.InteropServices.DllImport("Module1Native", CallingConvention=System.Runtime.InteropServices.CallingConvention.ThisCall, SetLastError=true), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged), System.Security.SuppressUnmanagedCodeSecurity]
    public static extern unsafe QString* ConstructString(QString* p0, QChar p1);
    
    /// <summary>
    /// p5 points to a SectionFlags such as ConstructSectionFlags builds: a single int holding the
    /// flag bits.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("Module1Native", CallingConvention=System.Runtime.InteropServices.CallingConvention.ThisCall, SetLastError=true), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged), System.Security.SuppressUnmanagedCodeSecurity]
    public static extern unsafe QString* StringSection(QString* p0, QString* p1, QString* p2, int p3, int p4, SectionFlags* p5);
    [System.Runtime.InteropServices.DllImport("Module1Native", CallingConvention=System.Runtime.InteropServices.CallingConvention.ThisCall, SetLastError=true), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged), System.Security.SuppressUnmanagedCodeSecurity]
    public static extern unsafe int ColorHue(QColor* p0);
    [System.Runtime.InteropServices.DllImport("Module1Native", CallingConvention=System.Runtime.InteropServices.CallingConvention.ThisCall, SetLastError=true), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged), System.Security.SuppressUnmanagedCodeSecurity]
    public static extern unsafe int ColorSaturation(QColor* p0);
    [System.Runtime.InteropServices.DllImport("Module1Native", CallingConvention=System.Runtime.InteropServices.CallingConvention.ThisCall, SetLastError=true), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged), System.Security.SuppressUnmanagedCodeSecurity]
    public static extern unsafe int ColorValue(QColor* p0);
    [System.Runtime.InteropServices.DllImport("Module1Native", CallingConvention=System.Runtime.InteropServices.CallingConvention.ThisCall, SetLastError=true), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged), System.Security.SuppressUnmanagedCodeSecurity]
    public static extern unsafe int ColorAlpha(QColor* p0);
    [System.Runtime.InteropServices.DllImport("Module1Native", CallingConvention=System.Runtime.InteropServices.CallingConvention.ThisCall, SetLastError=true), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged), System.Security.SuppressUnmanagedCodeSecurity]
    public static extern unsafe QColor* ColorToHsv(QColor* p0, QColor* p1);
    
    /// <summary>
    /// StringUtf16 returns UTF-16 code units, and OutputDebugStringW takes a char*, which is also
    /// 16 bits wide in C#. A cast from ushort* is therefore enough to pass one to the other, with
    /// no conversion.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("Module1Native", CallingConvention=System.Runtime.InteropServices.CallingConvention.ThisCall, SetLastError=true), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged), System.Security.SuppressUnmanagedCodeSecurity]
    public static extern unsafe ushort* StringUtf16(QString* p0);
    
    [System.Runtime.InteropServices.DllImport("Module1Native", CallingConvention=System.Runtime.InteropServices.CallingConvention.StdCall, SetLastError=true), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged), System.Security.SuppressUnmanagedCodeSecurity]
    public static extern unsafe void OutputDebugStringW(char* p0);

    /// <summary>
    /// Returns false only when __native_dllmain_reason is 0 or 1 and __native_vcclrit_reason is
    /// uint.MaxValue. For example, dllmain 1 with vcclrit uint.MaxValue gives false. Dllmain
    /// uint.MaxValue gives true whatever vcclrit holds, and so does any vcclrit other than
    /// uint.MaxValue.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool IsSafeForManagedCode() {
        return __native_dllmain_reason == uint.MaxValue || __native_vcclrit_reason != uint.MaxValue || (__native_dllmain_reason != 1u && __native_dllmain_reason != 0u);
    }
    /// <summary>
    /// Ignores cookie and always returns 0. The int boxed for KeepAlive is a fresh object that
    /// nothing else references, so the call affects no other object's lifetime.
    /// </summary>
    internal static unsafe int DoNothing(void* cookie) {
        System.GC.KeepAlive(int.MaxValue);
        return 0;
    }

    /// <summary>
    /// For example, with both Has methods returning true, perProcessInitialized true and
    /// nativeInitialized false, the result is true while __native_startup_state is __uninitialized
    /// and false for any other startup state.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool NeedsInitialization() {
        // && binds tighter than ||, so the __native_startup_state test qualifies only the
        // HasNativeInitialization()/nativeInitialized pair and not the
        // HasPerProcessInitialization()/perProcessInitialized pair.
        return HasPerProcessInitialization() && !perProcessInitialized || HasNativeInitialization() && !nativeInitialized && __native_startup_state == __enative_startup_state.__uninitialized;
    }
    /// <summary>
    /// Each Reset method puts one flag or marker back to its start value: 0, false or NotStarted.
    /// ResetUninitialized re-arms the one-shot gate in DomainUnload. ResetInitialized makes
    /// DomainUnload do nothing until initialized is set again.
    /// </summary>
    internal static void ResetInitialized() {
        initialized = 0;
    }
    internal static void ResetUninitialized() {
        uninitialized = 0;
    }
    internal static void ResetIsDefaultDomain() {
        isDefaultDomain = false;
    }
    internal static void ResetPerProcessState() {
        perProcessState = CrtImplementationDetails.Progress.State.NotStarted;
    }
    internal static void ResetNativeState() {
        nativeState = CrtImplementationDetails.Progress.State.NotStarted;
    }
    internal static void ResetPerAppDomainState() {
        perAppDomainState = CrtImplementationDetails.Progress.State.NotStarted;
    }
    internal static void ResetVtablesState() {
        vtablesState = CrtImplementationDetails.Progress.State.NotStarted;
    }
    internal static unsafe void InitializeDefaultAppDomain(CrtImplementationDetails.LanguageSupport* a) {
        // The message is stored in the handle before the step it names. A failure inside
        // InitializeDefaultDomain() can then be reported with this text by any handler that reads
        // it back through GetHandleTarget.
        SetHandleTarget(((StringHandle*)a), "The C++ module failed to load while attempting to initialize the default appdomain." + "\n");
        InitializeDefaultDomain();
    }

    /// <summary>
    /// Same order as InitializeDefaultAppDomain: the failure text goes into the handle first. Then
    /// DomainUnload is subscribed to both unload events through RegisterModuleUninitializer.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    internal static unsafe void InitializeUninitializer(CrtImplementationDetails.LanguageSupport* a) {
        SetHandleTarget(((StringHandle*)a), "The C++ module failed to load during registration for the unload events." + "\n");
        RegisterModuleUninitializer(new System.EventHandler(DomainUnload));
    }
    /// <summary>
    /// Runs only the per-domain exit callbacks and leaves every flag and loadCount unchanged.
    /// Cleanup calls it before deciding whether to tear down the default domain.
    /// </summary>
    internal static void UninitializeAppDomain() {
        _app_exit_callback();
    }
    /// <summary>
    /// Always returns 0. The _cexit block clears nativeInitializedFromStart itself, so a second
    /// call skips native exit processing until nativeInitializedFromStart is set again.
    /// __native_startup_state goes back to __uninitialized at the same point.
    /// </summary>
    internal static unsafe int UninitializeDefaultDomain(void* cookie) {
        // _exit_callback runs while perProcessInitialized and nativeInitialized are still true, so
        // the flags are cleared only after the process-wide exit callbacks finish. If
        // _exit_callback throws, no flag is cleared.
        _exit_callback();
        perProcessInitialized = false;
        if (nativeInitializedFromStart)
        {
            // _cexit runs first. Only after it returns is the startup state reset, which lets
            // NeedsInitialization report native setup as pending again.
            _cexit();
            __native_startup_state = __enative_startup_state.__uninitialized;
            nativeInitializedFromStart = false;
        }
        nativeInitialized = false;
        return 0;
    }

    /// <summary>
    /// PrePrepareMethod and the ReliabilityContract ask the runtime to prepare this handler ahead
    /// of time for constrained execution. The handler runs from both events that
    /// RegisterModuleUninitializer subscribed it to.
    /// </summary>
    [System.Runtime.ConstrainedExecution.PrePrepareMethodAttribute()]
    [System.Runtime.ConstrainedExecution.ReliabilityContractAttribute(System.Runtime.ConstrainedExecution.Consistency.WillNotCorruptState, System.Runtime.ConstrainedExecution.Cer.Success)]
    internal static void DomainUnload(System.Object source, System.EventArgs arguments) {
        // There are two gates. Nothing happens while initialized is 0, and && short-circuits, so
        // such a call leaves uninitialized untouched. Otherwise Interlocked.Exchange returns the
        // old value while setting 1, so when DomainUnload and ProcessExit both fire, only the
        // first call sees 0.
        if (initialized != 0 && System.Threading.Interlocked.Exchange(ref uninitialized, 1) == 0)
        {
            // The count is decremented before the exit callbacks run. Only the caller whose
            // decrement reaches 0 goes on to UninitializeDefaultDomain().
            System.Boolean lastUser = System.Threading.Interlocked.Decrement(ref loadCount) == 0;
            // Per-domain exit callbacks run for every domain. With loadCount 2, the first unload
            // decrements to 1 and runs only these callbacks; the second decrements to 0 and also
            // runs UninitializeDefaultDomain.
            _app_exit_callback();
            if (lastUser)
            {
                UninitializeDefaultDomain();
            }
        }
    }

    /// <summary>
    /// Undoes a load that raised loadCount. When teardown succeeds it returns normally and the
    /// caller throws the load error. When teardown throws, this method throws a nested
    /// ModuleLoadException instead, so the caller's own throw never runs.
    /// </summary>
    [System.Runtime.ConstrainedExecution.ReliabilityContractAttribute(System.Runtime.ConstrainedExecution.Consistency.WillNotCorruptState, System.Runtime.ConstrainedExecution.Cer.Success)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    internal static unsafe void Cleanup(CrtImplementationDetails.LanguageSupport* a, System.Exception innerException) {
        try {
            // Same last-user rule as DomainUnload: UninitializeDefaultDomain() runs only when this
            // decrement reaches 0.
            System.Boolean lastUser = System.Threading.Interlocked.Decrement(ref loadCount) == 0;
            // Per-domain callbacks run before the default-domain teardown, the same order
            // DomainUnload uses.
            UninitializeAppDomain();
            if (lastUser)
            {
                UninitializeDefaultDomain();
            }
        } catch (System.Exception exception) {
            // The teardown failure does not replace the load failure: innerException stays the
            // primary error and the teardown exception is kept as the nested one.
            ThrowNestedModuleLoadException(innerException, exception);
        } catch {
            // A thrown object that is not a System.Exception lands here, so the nested slot is
            // null.
            ThrowNestedModuleLoadException(innerException, null);
        }
    }

    /// <summary>
    /// Module load entry. loadCount counts loads that got as far as the increment. Every failure
    /// path must give that count back exactly once.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.ConstrainedExecution.ReliabilityContractAttribute(System.Runtime.ConstrainedExecution.Consistency.WillNotCorruptState, System.Runtime.ConstrainedExecution.Cer.Success)]
    internal static unsafe void LanguageSupportInitialize(CrtImplementationDetails.LanguageSupport* a) {
        // Stays false if anything fails before the increment, which tells the catch blocks whether
        // there is a count to give back.
        System.Boolean countIncremented = false;
        // PrepareConstrainedRegions before a try prepares its catch and finally handlers in
        // advance. Out-of-memory during that preparation then cannot stop them from running.
        System.Runtime.CompilerServices.RuntimeHelpers.PrepareConstrainedRegions();
        try {
            // The generic text is stored first, so a failure that happens before any later step
            // stores its own text is reported with this one. Steps such as
            // InitializeDefaultAppDomain overwrite it with their own text before they run.
            SetHandleTarget(((StringHandle*)a), "The C++ module failed to load." + "\n");
            System.Runtime.CompilerServices.RuntimeHelpers.PrepareConstrainedRegions();
            // The increment and the flag sit in the finally block of an empty try, which a thread
            // abort cannot interrupt partway. countIncremented is therefore true exactly when
            // loadCount was raised.
            try {} finally {
                System.Threading.Interlocked.Increment(ref loadCount);
                countIncremented = true;
            }
            // Any exception leaving RunLoadSteps reaches the catch blocks below with
            // countIncremented true, so on that path the count is always given back.
            RunLoadSteps(a);
        } catch (System.Exception exception) {
            // Only roll back a count that was raised. Calling Cleanup without the increment would
            // leave loadCount one below its real value.
            if (countIncremented) {
                // If Cleanup throws its nested exception, the ThrowModuleLoadException call after
                // it never runs, and the nested exception is what leaves this method.
                Cleanup(a, exception);
            }
            // The message is read back from the handle at this point, so it is the last text
            // stored. A failure during InitializeUninitializer, for instance, reports the
            // unload-events text rather than the generic one.
            ThrowModuleLoadException(GetHandleTarget(((StringHandle*)a)), exception);
        } catch {
            // This catch takes thrown objects that are not a System.Exception. The count is given
            // back the same way, but there is no inner exception to pass on.
            if (countIncremented) {
                Cleanup(a, null);
            }
            ThrowModuleLoadException(GetHandleTarget(((StringHandle*)a)), null);
        }
    }
    /// <summary>
    /// LanguageSupport starts with the four-byte StringHandle slot. This must run before
    /// LanguageSupportInitialize, because every Set and Get call converts that slot to a live
    /// GCHandle.
    /// </summary>
    internal static unsafe CrtImplementationDetails.LanguageSupport* CreateLanguageSupport(CrtImplementationDetails.LanguageSupport* a) {
        AllocateHandle(((StringHandle*)a));
        return a;
    }
    /// <summary>
    /// Frees that handle and zeroes the slot. Any later Set, Get or Free on the same slot throws
    /// InvalidOperationException, because converting a zero IntPtr to a GCHandle is refused.
    /// </summary>
    internal static unsafe void DestroyLanguageSupport(CrtImplementationDetails.LanguageSupport* a) {
        FreeHandle(((StringHandle*)a));
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    internal static unsafe StringHandle* AllocateHandle(StringHandle* a) {
        System.IntPtr handle;
        // Allocates a normal handle with a null target, so GetHandleTarget returns null until
        // SetHandleTarget stores a string. IntPtr.ToInt32 throws OverflowException if the handle
        // value needs more than 32 bits.
        handle = (System.IntPtr)System.Runtime.InteropServices.GCHandle.Alloc(null);
        (*(((System.Int32*)(a)))) = handle.ToInt32();
        return a;
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    internal static unsafe void FreeHandle(StringHandle* a) {
        System.IntPtr pointer;
        System.Runtime.InteropServices.GCHandle handle;
        // The stored int is widened back to an IntPtr and converted into the GCHandle it came
        // from.
        pointer = new System.IntPtr((*(((System.Int32*)(a)))));
        handle = ((System.Runtime.InteropServices.GCHandle)(pointer));
        // Free releases the runtime's handle table entry. Because the slot is zeroed afterwards, a
        // repeated FreeHandle throws at the conversion instead of freeing a stale value.
        handle.Free();
        (*(((System.Int32*)(a)))) = 0;
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    internal static unsafe StringHandle* SetHandleTarget(StringHandle* a, System.String t) {
        System.IntPtr pointer;
        System.Runtime.InteropServices.GCHandle handle;
        pointer = new System.IntPtr((*(((System.Int32*)(a)))));
        handle = ((System.Runtime.InteropServices.GCHandle)(pointer));
        // GCHandle is a struct, but setting Target writes to the runtime's handle table entry, so
        // every later read of the same four-byte value sees the new string. Once replaced, the old
        // string can be collected.
        handle.Target = t;
        return a;
    }

    internal static unsafe System.String GetHandleTarget(StringHandle* a) {
        System.IntPtr pointer;
        System.Runtime.InteropServices.GCHandle handle;
        pointer = new System.IntPtr((*(((System.Int32*)(a)))));
        handle = ((System.Runtime.InteropServices.GCHandle)(pointer));
        // The cast gives null when no message has been stored yet. It would throw
        // InvalidCastException for a target that is not a string, but SetHandleTarget only ever
        // stores strings.
        return (System.String)handle.Target;
    }
    /// <summary>
    /// Registers FreeModuleLock in the per-domain exit list through _atexit_m_appdomain.
    /// </summary>
    internal static unsafe void RegisterExitCallback() {
        _atexit_m_appdomain(&FreeModuleLock);
    }

    /// <summary>
    /// Creates the module lock only when none exists, then reports whether one exists now. False
    /// means CreateModuleLock produced no lock; both _initatexit methods then leave their list
    /// fields untouched.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static System.Boolean EnsureModuleInitialized() {
        if (!ModuleLockExists())
        {
            CreateModuleLock();
        }
        return ModuleLockExists();
    }

    /// <summary>
    /// Returns 1 only when the module lock exists and the list was allocated; otherwise it returns
    /// 0 with the list pointers unchanged. Marshal.AllocHGlobal throws OutOfMemoryException rather
    /// than returning null, so a returned 1 always comes with a block.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    internal static unsafe System.Int32 _initatexit_m() {
        System.Int32 retval = 0;
        if (EnsureModuleInitialized())
        {
            System.IntPtr block;
            // 128 bytes hold 32 slots of four bytes, the capacity stored in __exit_list_size_m;
            // the two values must change together.
            block = System.Runtime.InteropServices.Marshal.AllocHGlobal(128);
            __onexitbegin_m = block.ToPointer();
            // Begin equal to end is the empty state.
            __onexitend_m = __onexitbegin_m;
            __exit_list_size_m = 32u;
            retval = 1;
        }
        return retval;
    }

    /// <summary>
    /// Unlike _initatexit_m, this returns 1 whether or not the lock exists. Without a lock, the
    /// per-domain list fields keep their previous values.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    internal static unsafe System.Int32 _initatexit_app_domain() {
        if (EnsureModuleInitialized())
        {
            System.IntPtr block;
            block = System.Runtime.InteropServices.Marshal.AllocHGlobal(128);
            __onexitbegin_app_domain = block.ToPointer();
            __onexitend_app_domain = __onexitbegin_app_domain;
            __exit_list_size_app_domain = 32u;
        }
        return 1;
    }

    /// <summary>
    /// Returns the GCHandle boxed as a ValueType, or null when the four bytes are 0, so callers
    /// must test for null before unboxing. The value is read as unsigned, so it widens without sign
    /// extension.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    internal static unsafe System.ValueType ToGCHandle(CrtImplementationDetails.ObjectHandle* a) {
        System.UInt32 value;
        value = ((System.UInt32)((*(((System.Int32*)(a))))));
        if (value != 0u)
        {
            System.IntPtr pointer;
            pointer = new System.IntPtr(value);
            return System.Runtime.InteropServices.GCHandle.FromIntPtr(pointer);
        }
        return null;
    }

    /// <summary>
    /// Tokens passed to ResolveFunctionPointer are resolved against the module that defines
    /// CrtImplementationDetails.ThisModule.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    internal static System.ModuleHandle CurrentModuleHandle() {
        return typeof(CrtImplementationDetails.ThisModule).Module.ModuleHandle;
    }

    /// <summary>
    /// methodToken is not an address. Its low 32 bits are a method metadata token, which is
    /// resolved against this module and turned into the method's native entry point.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    internal static unsafe delegate*<void*> ResolveFunctionPointer(delegate*<void*> methodToken) {
        System.IntPtr pointer;
        System.RuntimeMethodHandle method;
        System.ModuleHandle module;
        module = CurrentModuleHandle();
        // The cast keeps only 32 bits of the pointer value. ResolveMethodHandle throws if those
        // bits do not name a method in the module.
        method = module.ResolveMethodHandle((System.Int32)methodToken);
        pointer = method.GetFunctionPointer();
        return ((delegate*<void*>)pointer.ToPointer());
    }

    /// <summary>
    /// The body is empty, so the try/finally cleanups that call this two-argument form after a
    /// failed construction free nothing. The one-argument delete is the one that releases memory.
    /// </summary>
    internal static unsafe void delete(void* a, void* b) {}

    /// <summary>
    /// An Action starts with a loop-list pointer. A zero pointer is skipped, and the loops are
    /// freed only when AtomicDeref on the block returns false. The Action's own memory is not freed
    /// here; DeleteAction adds that under its flag.
    /// </summary>
    internal static unsafe void DestroyAction(StructureSynth.Model.Action* a) {
        System.UInt32 value;
        value = ((System.UInt32)((*(((System.Int32*)(a))))));
        if (value != 0u && !AtomicDeref((QBasicAtomicInt*)value))
        {
            FreeLoopListData(((LoopList*)a), (QListData.Data*)(*(((System.Int32*)(a)))));
        }
    }

    /// <summary>
    /// Copy-on-write detach for a string list. ListDetach gives a a fresh block, and each string is
    /// copy-constructed from an old slot into a new one. The old block is then released, and its
    /// strings are destroyed only if AtomicDeref returns false.
    /// </summary>
    internal static unsafe void DetachStringList(StringList* a) {
        // Read before ListDetach, while a still refers to the old block; this is the first copy
        // source.
        void** oldBegin = ListBegin(((QListData*)a));
        StringList.Node* source;
        void* current;
        StringList.Node* end;
        StringList.Node* next;
        QListData.Data* oldData;
        oldData = ListDetach(((QListData*)a));
        source = ((StringList.Node*)oldBegin);
        end = ((StringList.Node*)ListEnd(((QListData*)a)));
        next = ((StringList.Node*)ListBegin(((QListData*)a)));
        // Begin equal to end means there are no slots, and the copy loop is skipped.
        if (next != end)
        {
            do {
                current = next;
                // Slots are four bytes wide, matching the Int32 pointer reads used throughout this
                // class.
                next = ((StringList.Node*)(((byte*)next) + 4));
                QString* target = (QString*)current;
                bool done = false;
                try {
                    // continue inside a do-while jumps to the while test, so a null slot is
                    // skipped without ending the loop.
                    if (current == null)
                    {
                        done = true;
                        continue;
                    }
                    // Builds the new slot's string from the old slot's string; the source pointer
                    // advances only after a successful copy.
                    ConstructString(((QString*)current), ((QString*)source));
                    source = ((StringList.Node*)(((byte*)source) + 4));
                    done = true;
                } finally {
                    // If the copy throws, done stays false and the two-argument delete runs. That
                    // delete has an empty body, so nothing is freed and the exception goes on to
                    // the caller.
                    if (!done)
                    {
                        delete((void*)target, current);
                    }
                }
            } while (next != end);
        }
        // The old block is freed only when AtomicDeref returns false; otherwise the block and its
        // strings are left as they are.
        if (!AtomicDeref((QBasicAtomicInt*)oldData))
        {
            FreeStringListData(a, oldData);
        }
    }

    /// <summary>
    /// Releases a list of plain pointers. The block is freed when AtomicDeref returns false and the
    /// count then equals 0, but the slots are never visited, so nothing they point to is freed
    /// here. The bh and RuleList overloads have the same body.
    /// </summary>
    internal static unsafe void ReleasePointerList(bl* a) {
        QListData.Data* data;
        System.UInt32 value = ((System.UInt32)((*(((System.Int32*)(a))))));
        if (value != 0u && !AtomicDeref((QBasicAtomicInt*)value))
        {
            data = (QListData.Data*)(*(((System.Int32*)(a))));
            // The count is tested against 0 again after AtomicDeref has returned false, and qFree
            // runs only when that test passes.
            if (AtomicEquals(((QBasicAtomicInt*)data), 0))
            {
                qFree(data);
            }
        }
    }

    /// <summary>
    /// Frees the loops through FreeLoopListData only when the pointer is nonzero and AtomicDeref
    /// returns false. The memory at a itself is not freed.
    /// </summary>
    internal static unsafe void DestroyLoopList(LoopList* a) {
        System.UInt32 value;
        value = ((System.UInt32)((*(((System.Int32*)(a))))));
        if (value != 0u && !AtomicDeref((QBasicAtomicInt*)value))
        {
            FreeLoopListData(a, (QListData.Data*)(*(((System.Int32*)(a)))));
        }
    }

    /// <summary>
    /// Copy-on-write append. A shared block is detached first, then a slot is appended and a new
    /// 92-byte copy of t is stored in it. The list holds its own copy, and t stays with the caller.
    /// </summary>
    internal static unsafe void AppendRuleState(RuleStateList* a, StructureSynth.Model.RuleState* t) {
        if (AtomicNotEquals((QBasicAtomicInt*)(*(((System.Int32*)(a)))), 1))
        {
            DetachRuleStateList(a);
        }
        StructureSynth.Model.RuleState* copy;
        StructureSynth.Model.RuleState* stored;
        // The slot exists before the copy is built. If @new returns null the slot gets null, and
        // FreeRuleStateListData later skips null slots.
        RuleStateList.Node* node = ((RuleStateList.Node*)ListAppend(((QListData*)a)));
        // The 92 bytes must match the size of a RuleState: a four-byte field at offset 0, followed
        // by the State that ConstructState copies from offset 4.
        copy = ((StructureSynth.Model.RuleState*)@new(92u));
        bool done = false;
        try {
            if (copy != null)
            {
                (*(((System.Int32*)(copy)))) = (*(((System.Int32*)(t))));
                // The first four bytes are copied as a plain int. The State part from offset 4
                // goes through ConstructState rather than a byte copy.
                ConstructState(((StructureSynth.Model.State*)(((byte*)copy) + 4)), ((StructureSynth.Model.State*)(((byte*)t) + 4)));
                stored = copy;
            }
            else
            {
                stored = null;
            }
            done = true;
        } finally {
            // This is the single-argument delete, which does free memory. If ConstructState
            // throws, the 92-byte block is released and the exception reaches the caller.
            if (!done)
            {
                delete(copy);
            }
        }
        (*(((System.Int32*)(node)))) = (System.Int32)stored;
    }

    /// <summary>
    /// Destroys every string in the block, last slot first, then frees the block. The int at d+8 is
    /// the begin index, the int at d+12 the end index, and slots start at d+20, four bytes each.
    /// With begin 2 and end 5, current starts at d+40 and begin is d+28, so the slots at 36, 32 and
    /// 28 are destroyed. Equal indices destroy nothing.
    /// </summary>
    internal static unsafe void FreeStringListData(StringList* a, QListData.Data* d) {
        StringList.Node* current = (StringList.Node*)(((byte*)d) + (*(((System.Int32*)(((byte*)d) + 12)))) * 4 + 20);
        StringList.Node* begin = (StringList.Node*)(((byte*)d) + (*(((System.Int32*)(((byte*)d) + 8)))) * 4 + 20);
        if (begin != current)
        {
            do {
                // The pointer moves back before each destroy, because the end position is one past
                // the last slot.
                current = ((StringList.Node*)(((byte*)current) - 4));
                DestroyString(((QString*)current));
            } while (current != begin);
        }
        // The strings are destroyed whatever the count says, but the block itself goes to qFree
        // only when the count equals 0.
        if (AtomicEquals(((QBasicAtomicInt*)d), 0))
        {
            qFree(d);
        }
    }

    /// <summary>
    /// Same detach as DetachStringList, but the per-slot copy is done by CopyLoopNodes, from the
    /// old first slot into the new block's range. The old block is then released through
    /// FreeLoopListData.
    /// </summary>
    internal static unsafe void DetachLoopList(LoopList* a) {
        QListData.Data* oldData;
        LoopList.Node* oldBegin = ((LoopList.Node*)ListBegin(((QListData*)a)));
        oldData = ListDetach(((QListData*)a));
        CopyLoopNodes(a, ((LoopList.Node*)ListBegin(((QListData*)a))), ((LoopList.Node*)ListEnd(((QListData*)a))), oldBegin);
        if (!AtomicDeref((QBasicAtomicInt*)oldData))
        {
            FreeLoopListData(a, oldData);
        }
    }

    /// <summary>
    /// Same backward walk and index layout as FreeStringListData. Here the slots hold
    /// TransformationLoop pointers, and each is deleted directly, with no destroy call first,
    /// unlike FreeRuleStateListData.
    /// </summary>
    internal static unsafe void FreeLoopListData(LoopList* a, QListData.Data* d) {
        LoopList.Node* current = (LoopList.Node*)(((byte*)d) + (*(((System.Int32*)(((byte*)d) + 12)))) * 4 + 20);
        StructureSynth.Model.TransformationLoop* loop;
        LoopList.Node* begin = (LoopList.Node*)(((byte*)d) + (*(((System.Int32*)(((byte*)d) + 8)))) * 4 + 20);
        if (begin != current)
        {
            do {
                current = ((LoopList.Node*)(((byte*)current) - 4));
                // The slot holds the loop's address as four bytes; null slots are skipped.
                loop = ((StructureSynth.Model.TransformationLoop*)(*(((System.Int32*)(current)))));
                if (loop != null)
                {
                    delete(loop);
                }
            } while (current != begin);
        }
        if (AtomicEquals(((QBasicAtomicInt*)d), 0))
        {
            qFree(d);
        }
    }

    /// <summary>
    /// Same detach pattern, copying through CopyRuleStateNodes and releasing the old block through
    /// FreeRuleStateListData.
    /// </summary>
    internal static unsafe void DetachRuleStateList(RuleStateList* a) {
        QListData.Data* oldData;
        RuleStateList.Node* oldBegin = ((RuleStateList.Node*)ListBegin(((QListData*)a)));
        oldData = ListDetach(((QListData*)a));
        CopyRuleStateNodes(a, ((RuleStateList.Node*)ListBegin(((QListData*)a))), ((RuleStateList.Node*)ListEnd(((QListData*)a))), oldBegin);
        if (!AtomicDeref((QBasicAtomicInt*)oldData))
        {
            FreeRuleStateListData(a, oldData);
        }
    }

    /// <summary>
    /// Same backward walk as FreeStringListData, over RuleState pointers, with null slots skipped.
    /// After the walk, the block goes to qFree only if its count equals 0.
    /// </summary>
    internal static unsafe void FreeRuleStateListData(RuleStateList* a, QListData.Data* d) {
        RuleStateList.Node* current = (RuleStateList.Node*)(((byte*)d) + (*(((System.Int32*)(((byte*)d) + 12)))) * 4 + 20);
        StructureSynth.Model.RuleState* state;
        RuleStateList.Node* begin = (RuleStateList.Node*)(((byte*)d) + (*(((System.Int32*)(((byte*)d) + 8)))) * 4 + 20);
        if (begin != current)
        {
            do {
                current = ((RuleStateList.Node*)(((byte*)current) - 4));
                state = ((StructureSynth.Model.RuleState*)(*(((System.Int32*)(current)))));
                if (state != null)
                {
                    // DestroyRuleState(state) must run before delete. Swapping them would hand
                    // freed memory to DestroyRuleState.
                    DestroyRuleState(state);
                    delete(state);
                }
            } while (current != begin);
        }
        if (AtomicEquals(((QBasicAtomicInt*)d), 0))
        {
            qFree(d);
        }
    }

    /// <summary>
    /// Same release as the bl overload: only the block is freed, never what the slots point to.
    /// </summary>
    internal static unsafe void ReleasePointerList(bh* a) {
        QListData.Data* data;
        System.UInt32 value = ((System.UInt32)((*(((System.Int32*)(a))))));
        if (value != 0u && !AtomicDeref((QBasicAtomicInt*)value))
        {
            data = (QListData.Data*)(*(((System.Int32*)(a))));
            if (AtomicEquals(((QBasicAtomicInt*)data), 0))
            {
                qFree(data);
            }
        }
    }

    /// <summary>
    /// Detaches a pointer list only when its count is not 1. No per-slot copy follows ListDetach.
    /// The old block is freed only when AtomicDeref returns false and the count then equals 0.
    /// </summary>
    internal static unsafe void DetachPointerList(bh* a) {
        if (AtomicNotEquals((QBasicAtomicInt*)(*(((System.Int32*)(a)))), 1))
        {
            ListBegin(((QListData*)a));
            QListData.Data* oldData = ListDetach(((QListData*)a));
            ListEnd(((QListData*)a));
            ListBegin(((QListData*)a));
            // && short-circuits, so AtomicEquals runs only after AtomicDeref has returned false.
            if (!AtomicDeref((QBasicAtomicInt*)oldData) && AtomicEquals(((QBasicAtomicInt*)oldData), 0))
            {
                qFree(oldData);
            }
        }
    }

    /// <summary>
    /// Stores the byte as the whole QLatin1Char and returns a, so the call can be chained.
    /// </summary>
    internal static unsafe QLatin1Char* ConstructLatin1Char(QLatin1Char* a, System.SByte c) {
        (*(((System.SByte*)(a)))) = c;
        return a;
    }

    /// <summary>
    /// A QStringList is released through the StringList path: if the pointer is nonzero and
    /// AtomicDeref returns false, FreeStringListData destroys each string and frees the block.
    /// </summary>
    internal static unsafe void DestroyStringList(QStringList* a) {
        System.UInt32 value;
        value = ((System.UInt32)((*(((System.Int32*)(a))))));
        if (value != 0u && !AtomicDeref((QBasicAtomicInt*)value))
        {
            FreeStringListData(((StringList*)a), (QListData.Data*)(*(((System.Int32*)(a)))));
        }
    }

    /// <summary>
    /// Only the QString at offset 0 is destroyed; the memory at a is not freed. DestroySymbol,
    /// DestroyParser and DestroyParseError do the same for their own types.
    /// </summary>
    internal static unsafe void DestroyException(SyntopiaCore.Exceptions.Exception* a) {
        DestroyString(((QString*)a));
    }

    /// <summary>
    /// Copy-constructs the QString at offset 0 of b into the same offset of a and returns a. No
    /// other bytes are touched.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialNameAttribute()]
    internal static unsafe SyntopiaCore.Exceptions.Exception* AssignException(SyntopiaCore.Exceptions.Exception* a, SyntopiaCore.Exceptions.Exception* b) {
        ConstructString(((QString*)a), ((QString*)b));
        return a;
    }

    /// <summary>
    /// A Vector3 is three floats at offsets 0, 4 and 8, in x, y, z order. The other vector methods
    /// here use the same layout.
    /// </summary>
    internal static unsafe SyntopiaCore.Math.Vector3* ConstructVector3(SyntopiaCore.Math.Vector3* a, System.Single x, System.Single y, System.Single z) {
        (*(((System.Single*)(a)))) = x;
        (*(((System.Single*)(((byte*)a) + 4)))) = y;
        (*(((System.Single*)(((byte*)a) + 8)))) = z;
        return a;
    }

    /// <summary>
    /// Releases a RuleState list: if the pointer is nonzero and AtomicDeref returns false,
    /// FreeRuleStateListData destroys and deletes each RuleState.
    /// </summary>
    internal static unsafe void DestroyRuleStateList(RuleStateList* a) {
        System.UInt32 value;
        value = ((System.UInt32)((*(((System.Int32*)(a))))));
        if (value != 0u && !AtomicDeref((QBasicAtomicInt*)value))
        {
            FreeRuleStateListData(a, (QListData.Data*)(*(((System.Int32*)(a)))));
        }
    }

    /// <summary>
    /// This setter and GetMaxDepth share the int at offset 8 of a Rule, so a value written here is
    /// returned unchanged there.
    /// </summary>
    internal static unsafe void SetMaxDepth(StructureSynth.Model.Rule* a, System.Int32 maxDepth) {
        (*(((System.Int32*)(((byte*)a) + 8)))) = maxDepth;
    }

    internal static unsafe System.Int32 GetMaxDepth(StructureSynth.Model.Rule* a) {
        return (*(((System.Int32*)(((byte*)a) + 8))));
    }

    /// <summary>
    /// Same release rule, for an Action list; FreeActionListData then frees each Action.
    /// </summary>
    internal static unsafe void DestroyActionList(ActionList* a) {
        System.UInt32 value;
        value = ((System.UInt32)((*(((System.Int32*)(a))))));
        if (value != 0u && !AtomicDeref((QBasicAtomicInt*)value))
        {
            FreeActionListData(a, (QListData.Data*)(*(((System.Int32*)(a)))));
        }
    }

    /// <summary>
    /// Backward walk as in FreeStringListData. Each non-null Action goes to DeleteAction with flag
    /// 1, which releases its loops and frees the Action.
    /// </summary>
    internal static unsafe void FreeActionListData(ActionList* a, QListData.Data* d) {
        ActionList.Node* current = (ActionList.Node*)(((byte*)d) + (*(((System.Int32*)(((byte*)d) + 12)))) * 4 + 20);
        StructureSynth.Model.Action* action;
        ActionList.Node* begin = (ActionList.Node*)(((byte*)d) + (*(((System.Int32*)(((byte*)d) + 8)))) * 4 + 20);
        if (begin != current)
        {
            do {
                current = ((ActionList.Node*)(((byte*)current) - 4));
                action = ((StructureSynth.Model.Action*)(*(((System.Int32*)(current)))));
                if (action != null)
                {
                    // Flag 1 asks DeleteAction to free the Action's memory as well as its loop
                    // list.
                    DeleteAction(action, 1u);
                }
            } while (current != begin);
        }
        if (AtomicEquals(((QBasicAtomicInt*)d), 0))
        {
            qFree(d);
        }
    }

    /// <summary>
    /// Releases the loop list at offset 0 of an Action under the usual rule, then frees a itself
    /// only when bit 1 of b is set. With b = 1 the Action is freed; with b = 0 only its loops may
    /// be. The same pointer a is returned even when it was freed.
    /// </summary>
    internal static unsafe void* DeleteAction(StructureSynth.Model.Action* a, System.UInt32 b) {
        System.UInt32 value;
        value = ((System.UInt32)((*(((System.Int32*)(a))))));
        if (value != 0u && !AtomicDeref((QBasicAtomicInt*)value))
        {
            FreeLoopListData(((LoopList*)a), (QListData.Data*)(*(((System.Int32*)(a)))));
        }
        if ((b & 1u) != 0u)
        {
            delete(a);
        }
        return a;
    }

    /// <summary>
    /// A Symbol holds either an int at offset 16 or a double at offset 8, and the byte at offset 20
    /// chooses which. With that byte 1 and the int 7, the result is 7.0; with the byte 0, the
    /// double at offset 8 is returned as it is.
    /// </summary>
    internal static unsafe System.Double GetNumerical(StructureSynth.Parser.Symbol* a) {
        if ((*(((System.Byte*)(((byte*)a) + 20)))) != 0)
        {
            return (*(((System.Int32*)(((byte*)a) + 16))));
        }
        return (*(((System.Double*)(((byte*)a) + 8))));
    }

    internal static unsafe void DestroySymbol(StructureSynth.Parser.Symbol* a) {
        DestroyString(((QString*)a));
    }

    internal static unsafe void DestroyParser(StructureSynth.Parser.EisenParser* a) {
        DestroyString(((QString*)a));
    }

    /// <summary>
    /// Compares the int at offset 28 with st. On a match ReadNextSymbol(a) runs and true is
    /// returned. On a mismatch nothing else happens, so the caller can try another type.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe System.Boolean Accept(StructureSynth.Parser.EisenParser* a, StructureSynth.Parser.Symbol.SymbolType st) {
        if ((*(((System.Int32*)(((byte*)a) + 28)))) == (System.Int32)st)
        {
            ReadNextSymbol(a);
            return true;
        }
        return false;
    }

    internal static unsafe void DestroyParseError(StructureSynth.Parser.ParseError* a) {
        DestroyString(((QString*)a));
    }

    /// <summary>
    /// Uses 3.14159265 for pi, so 180 gives 3.14159265 and 90 gives 1.570796325. Results differ
    /// from Math.PI-based ones in the ninth decimal.
    /// </summary>
    internal static System.Double DegreesToRadians(System.Double degrees) {
        return (degrees * 3.14159265 / 180);
    }

    /// <summary>
    /// Forwards to ParseScript and returns its RuleSet pointer unchanged.
    /// </summary>
    internal static unsafe StructureSynth.Model.RuleSet* ParseRuleSet(StructureSynth.Parser.EisenParser* a) {
        return (ParseScript(a));
    }

    /// <summary>
    /// Vector data gets no per-element cleanup: when the pointer is nonzero and AtomicDeref returns
    /// false, the block goes straight to qFree. The dl, dm, dn, dp, dq, dr and es overloads have
    /// the same body.
    /// </summary>
    internal static unsafe void ReleaseVectorData(di* a) {
        System.UInt32 value;
        value = ((System.UInt32)((*(((System.Int32*)(a))))));
        if (value != 0u && !AtomicDeref((QBasicAtomicInt*)value))
        {
            qFree((void*)(*(((System.Int32*)(a)))));
        }
    }

    /// <summary>
    /// Same pattern as AppendRuleState, with a 12-byte Action copy passed to ConstructAction
    /// together with t.
    /// </summary>
    internal static unsafe void AppendAction(ActionList* a, StructureSynth.Model.Action* t) {
        if (AtomicNotEquals((QBasicAtomicInt*)(*(((System.Int32*)(a)))), 1))
        {
            DetachActionList(a);
        }
        StructureSynth.Model.Action* copy;
        StructureSynth.Model.Action* stored;
        ActionList.Node* node = ((ActionList.Node*)ListAppend(((QListData*)a)));
        copy = ((StructureSynth.Model.Action*)@new(12u));
        bool done = false;
        try {
            if (copy != null)
            {
                // The slot receives the pointer that ConstructAction returns, not copy itself;
                // AppendRuleState, by contrast, stores copy directly.
                stored = ConstructAction(copy, t);
            }
            else
            {
                stored = null;
            }
            done = true;
        } finally {
            if (!done)
            {
                delete(copy);
            }
        }
        (*(((System.Int32*)(node)))) = (System.Int32)stored;
    }

    /// <summary>
    /// Same detach pattern, copying through CopyActionNodes and releasing the old block through
    /// FreeActionListData.
    /// </summary>
    internal static unsafe void DetachActionList(ActionList* a) {
        QListData.Data* oldData;
        ActionList.Node* oldBegin = ((ActionList.Node*)ListBegin(((QListData*)a)));
        oldData = ListDetach(((QListData*)a));
        CopyActionNodes(a, ((ActionList.Node*)ListBegin(((QListData*)a))), ((ActionList.Node*)ListEnd(((QListData*)a))), oldBegin);
        if (!AtomicDeref((QBasicAtomicInt*)oldData))
        {
            FreeActionListData(a, oldData);
        }
    }

    /// <summary>
    /// The body is empty, as are those of RendererEnd through RendererCallCommand below. The call
    /// has no effect, and the Vector3 and Matrix4 arguments are copied by value and ignored.
    /// </summary>
    internal static unsafe void RendererBegin(StructureSynth.Model.Rendering.Renderer* a) {}

    internal static unsafe void RendererEnd(StructureSynth.Model.Rendering.Renderer* a) {}

    internal static unsafe void RendererSetColor(StructureSynth.Model.Rendering.Renderer* a, SyntopiaCore.Math.Vector3 b) {}

    internal static unsafe void RendererSetAlpha(StructureSynth.Model.Rendering.Renderer* a, System.Double b) {}

    internal static unsafe void RendererSetTransform(StructureSynth.Model.Rendering.Renderer* a, SyntopiaCore.Math.Matrix4 b) {}

    internal static unsafe void RendererSetBackgroundColor(StructureSynth.Model.Rendering.Renderer* a, SyntopiaCore.Math.Vector3 b) {}

    internal static unsafe void RendererCallCommand(StructureSynth.Model.Rendering.Renderer* a, QString* b, QString* c) {}

    /// <summary>
    /// Stores alpha as a double at offset 64; RendererSetAlpha, by contrast, has an empty body.
    /// </summary>
    internal static unsafe void ListRendererSetAlpha(StructureSynth.Model.Rendering.ListRenderer* a, System.Double alpha) {
        (*(((System.Double*)(((byte*)a) + 64)))) = alpha;
    }

    /// <summary>
    /// The body is empty; the position and class ID are ignored.
    /// </summary>
    internal static unsafe void ListRendererDrawDot(StructureSynth.Model.Rendering.ListRenderer* a, SyntopiaCore.Math.Vector3 pos, QString* classID) {}

    /// <summary>
    /// Releases the nine four-byte fields from offset 4 to offset 36, each on its own under the
    /// nonzero and AtomicDeref rule; offset 0 is left alone. A field whose AtomicDeref returns true
    /// keeps its block.
    /// </summary>
    internal static unsafe void DestroyListRendererMembers(StructureSynth.Model.Rendering.ListRenderer* a) {
        ReleaseVectorData(((dl*)(((byte*)a) + 4)));
        ReleaseVectorData(((dm*)(((byte*)a) + 8)));
        ReleaseVectorData(((dn*)(((byte*)a) + 12)));
        ReleaseVectorData(((dp*)(((byte*)a) + 16)));
        ReleaseVectorData(((dl*)(((byte*)a) + 20)));
        ReleaseVectorData(((dp*)(((byte*)a) + 24)));
        ReleaseVectorData(((dl*)(((byte*)a) + 28)));
        ReleaseVectorData(((dq*)(((byte*)a) + 32)));
        ReleaseVectorData(((dl*)(((byte*)a) + 36)));
    }

    /// <summary>
    /// ListRendererEnd, ListRendererSetBackgroundColor and ListRendererDrawGrid have empty bodies,
    /// and their arguments are ignored.
    /// </summary>
    internal static unsafe void ListRendererEnd(StructureSynth.Model.Rendering.ListRenderer* a) {}

    internal static unsafe void ListRendererSetBackgroundColor(StructureSynth.Model.Rendering.ListRenderer* a, SyntopiaCore.Math.Vector3 rgb) {}

    internal static unsafe void ListRendererDrawGrid(StructureSynth.Model.Rendering.ListRenderer* a, SyntopiaCore.Math.Vector3 startBase, SyntopiaCore.Math.Vector3 startDir1, SyntopiaCore.Math.Vector3 startDir2, SyntopiaCore.Math.Vector3 endBase, SyntopiaCore.Math.Vector3 endDir1, SyntopiaCore.Math.Vector3 endDir2, QString* classID) {}

    internal static unsafe void ReleaseVectorData(dl* a) {
        System.UInt32 value;
        value = ((System.UInt32)((*(((System.Int32*)(a))))));
        if (value != 0u && !AtomicDeref((QBasicAtomicInt*)value))
        {
            qFree((void*)(*(((System.Int32*)(a)))));
        }
    }

    internal static unsafe void ReleaseVectorData(dm* a) {
        System.UInt32 value;
        value = ((System.UInt32)((*(((System.Int32*)(a))))));
        if (value != 0u && !AtomicDeref((QBasicAtomicInt*)value))
        {
            qFree((void*)(*(((System.Int32*)(a)))));
        }
    }

    internal static unsafe void ReleaseVectorData(dn* a) {
        System.UInt32 value;
        value = ((System.UInt32)((*(((System.Int32*)(a))))));
        if (value != 0u && !AtomicDeref((QBasicAtomicInt*)value))
        {
            qFree((void*)(*(((System.Int32*)(a)))));
        }
    }

    internal static unsafe void ReleaseVectorData(dp* a) {
        System.UInt32 value;
        value = ((System.UInt32)((*(((System.Int32*)(a))))));
        if (value != 0u && !AtomicDeref((QBasicAtomicInt*)value))
        {
            qFree((void*)(*(((System.Int32*)(a)))));
        }
    }

    internal static unsafe void ReleaseVectorData(dq* a) {
        System.UInt32 value;
        value = ((System.UInt32)((*(((System.Int32*)(a))))));
        if (value != 0u && !AtomicDeref((QBasicAtomicInt*)value))
        {
            qFree((void*)(*(((System.Int32*)(a)))));
        }
    }

    internal static unsafe void ReleaseVectorData(dr* a) {
        System.UInt32 value;
        value = ((System.UInt32)((*(((System.Int32*)(a))))));
        if (value != 0u && !AtomicDeref((QBasicAtomicInt*)value))
        {
            qFree((void*)(*(((System.Int32*)(a)))));
        }
    }

    /// <summary>
    /// A map keeps its count 52 bytes into its data block rather than at offset 0 as lists do;
    /// hence AtomicDeref on value + 52.
    /// </summary>
    internal static unsafe void DestroyStringMap(StringMap* a) {
        System.UInt32 value;
        value = ((System.UInt32)((*(((System.Int32*)(a))))));
        if (value != 0u && !AtomicDeref((QBasicAtomicInt*)(value + 52u)))
        {
            FreeStringMapData(a, ((QMapData*)((*(((System.Int32*)(a)))))));
        }
    }

    /// <summary>
    /// Walks the map's forward chain from the header back to itself, destroying each node's key and
    /// value strings. It then hands the data to MapContinueFreeData with payload size 8.
    /// </summary>
    internal static unsafe void FreeStringMapData(StringMap* a, QMapData* d) {
        QMapData.Node* next;
        // The first forward pointer is at offset 4 of the header d. The chain is circular, and
        // reaching d again ends the walk, so an empty map destroys nothing.
        next = ((QMapData.Node*)(*(((System.Int32*)(((byte*)d) + 4)))));
        if ((void*)next != (void*)d)
        {
            do {
                QMapData.Node* current;
                current = next;
                // The next pointer is read before the current node's strings are destroyed.
                next = ((QMapData.Node*)(*(((System.Int32*)(((byte*)next) + 4)))));
                StringMap.Node* node;
                // The payload lies 8 bytes before each node: the key QString at minus 8 and the
                // value QString at minus 4.
                node = ((StringMap.Node*)(((byte*)current) - 8));
                DestroyString(((QString*)node));
                DestroyString(((QString*)(((byte*)node) + 4)));
            } while ((void*)next != (void*)d);
        }
        MapContinueFreeData(d, 8);
    }

    /// <summary>
    /// Creates a node with an 8-byte payload and copy-constructs key and value into it: the key at
    /// the node minus 8 and the value four bytes later. The update array is passed to MapNodeCreate
    /// as given.
    /// </summary>
    internal static unsafe QMapData.Node* CreateStringMapNode(StringMap* a, QMapData* d, QMapData.Node** update, QString* key, QString* value) {
        StringMap.Node* keySlot;
        QString* valueSlot;
        QMapData.Node* node = MapNodeCreate(d, update, 8);
        keySlot = ((StringMap.Node*)(((byte*)node) - 8));
        QString* keyString = (QString*)keySlot;
        bool keyDone = false;
        try {
            if (keySlot != null)
            {
                ConstructString(((QString*)keySlot), key);
            }
            keyDone = true;
        } finally {
            if (!keyDone)
            {
                // This two-argument delete has an empty body, so a failed key copy frees nothing;
                // the exception goes on and the value step never runs.
                delete((void*)keyString, (void*)keySlot);
            }
        }
        valueSlot = ((QString*)(((byte*)keySlot) + 4));
        bool valueDone = false;
        try {
            if (valueSlot != null)
            {
                ConstructString(valueSlot, value);
            }
            valueDone = true;
        } finally {
            if (!valueDone)
            {
                delete((void*)valueSlot, (void*)(((byte*)keySlot) + 4));
            }
        }
        return node;
    }

    /// <summary>
    /// Returns the renderer pointer stored as four bytes at offset 96 of a Builder, exactly as
    /// read.
    /// </summary>
    internal static unsafe StructureSynth.Model.Rendering.Renderer* GetRenderer(StructureSynth.Model.Builder* a) {
        return ((StructureSynth.Model.Rendering.Renderer*)(*(((System.Int32*)(((byte*)a) + 96)))));
    }

    /// <summary>
    /// Writes a minus rhs into b, the middle argument, and returns b. Each component is subtracted
    /// in double and narrowed to float: a (5, 2, 1) minus rhs (1, 1, 1) gives b (4, 1, 0).
    /// </summary>
    internal static unsafe SyntopiaCore.Math.Vector3* SubtractVectors(SyntopiaCore.Math.Vector3* a, SyntopiaCore.Math.Vector3* b, SyntopiaCore.Math.Vector3* rhs) {
        (*(((System.Single*)(b)))) = (System.Single)((System.Double)(*(((System.Single*)(a)))) - (System.Double)(*(((System.Single*)(rhs)))));
        (*(((System.Single*)(((byte*)b) + 4)))) = (System.Single)((System.Double)(*(((System.Single*)(((byte*)a) + 4)))) - (System.Double)(*(((System.Single*)(((byte*)rhs) + 4)))));
        (*(((System.Single*)(((byte*)b) + 8)))) = (System.Single)((System.Double)(*(((System.Single*)(((byte*)a) + 8)))) - (System.Double)(*(((System.Single*)(((byte*)rhs) + 8)))));
        return b;
    }

    /// <summary>
    /// Reads a as 16 floats and rhs as a point with w = 1: b[r] = m[r]*x + m[4+r]*y + m[8+r]*z +
    /// m[12+r] for rows 0 to 2. With an identity matrix whose m[12], m[13] and m[14] are 1, 2 and
    /// 3, and rhs (4, 5, 6), b is (5, 7, 9). b is zeroed first, so it must not be the same vector
    /// as rhs.
    /// </summary>
    internal static unsafe SyntopiaCore.Math.Vector3* TransformVector(SyntopiaCore.Math.Matrix4* a, SyntopiaCore.Math.Vector3* b, SyntopiaCore.Math.Vector3* rhs) {
        (*(((System.Single*)(b)))) = 0f;
        (*(((System.Single*)(((byte*)b) + 4)))) = 0f;
        (*(((System.Single*)(((byte*)b) + 8)))) = 0f;
        System.Int32 row = 0;
        SyntopiaCore.Math.Matrix4* column;
        System.Single factor, element, offset;
        SyntopiaCore.Math.Vector3* rhsZ;
        SyntopiaCore.Math.Vector3* rhsY = ((SyntopiaCore.Math.Vector3*)(((byte*)rhs) + 4));
        rhsZ = ((SyntopiaCore.Math.Vector3*)(((byte*)rhs) + 8));
        // column starts at float 8 and moves one float per row, so column minus 32 bytes, minus
        // 16, itself and plus 16 are floats r, 4+r, 8+r and 12+r.
        column = ((SyntopiaCore.Math.Matrix4*)(((byte*)a) + 32));
        do {
            element = (*(((System.Single*)(((byte*)column) - 32))));
            factor = (*(((System.Single*)(rhs))));
            (*(((System.Single*)(((byte*)b) + row * 4)))) = (System.Single)((System.Double)factor * (System.Double)element + (*(((System.Single*)(((byte*)b) + row * 4)))));
            element = (*(((System.Single*)(((byte*)column) - 16))));
            factor = (*(((System.Single*)(rhsY))));
            (*(((System.Single*)(((byte*)b) + row * 4)))) = (System.Single)((System.Double)factor * (System.Double)element + (*(((System.Single*)(((byte*)b) + row * 4)))));
            element = (*(((System.Single*)(column))));
            factor = (*(((System.Single*)(rhsZ))));
            (*(((System.Single*)(((byte*)b) + row * 4)))) = (System.Single)((System.Double)factor * (System.Double)element + (*(((System.Single*)(((byte*)b) + row * 4)))));
            offset = (*(((System.Single*)(((byte*)column) + 16))));
            (*(((System.Single*)(((byte*)b) + row * 4)))) = (System.Single)((System.Double)offset + (System.Double)(*(((System.Single*)(((byte*)b) + row * 4)))));
            row = row + 1;
            column = ((SyntopiaCore.Math.Matrix4*)(((byte*)column) + 4));
        } while (row < 3);
        return b;
    }

    /// <summary>
    /// The rule list lives at offset 12 of the AmbiguousRule. It is detached if shared, then r's
    /// pointer is appended without any copy of the rule.
    /// </summary>
    internal static unsafe void AppendRule(StructureSynth.Model.AmbiguousRule* a, StructureSynth.Model.CustomRule* r) {
        CustomRuleList* rules = ((CustomRuleList*)(((byte*)a) + 12));
        DetachPointerList(rules);
        (*(((System.Int32*)(ListAppend(((QListData*)rules)))))) = (System.Int32)r;
    }

    /// <summary>
    /// Same map release as DestroyStringMap, with the count at value + 52, but the data goes to
    /// FreeRuleMapData.
    /// </summary>
    internal static unsafe void DestroyRuleMap(RuleMap* a) {
        System.UInt32 value;
        value = ((System.UInt32)((*(((System.Int32*)(a))))));
        if (value != 0u && !AtomicDeref((QBasicAtomicInt*)(value + 52u)))
        {
            FreeRuleMapData(a, ((QMapData*)((*(((System.Int32*)(a)))))));
        }
    }

    internal static unsafe void ReleasePointerList(RuleList* a) {
        QListData.Data* data;
        System.UInt32 value = ((System.UInt32)((*(((System.Int32*)(a))))));
        if (value != 0u && !AtomicDeref((QBasicAtomicInt*)value))
        {
            data = (QListData.Data*)(*(((System.Int32*)(a))));
            if (AtomicEquals(((QBasicAtomicInt*)data), 0))
            {
                qFree(data);
            }
        }
    }

    /// <summary>
    /// Detaches if shared, then appends the Rule pointer read from t; the Rule itself is not
    /// copied.
    /// </summary>
    internal static unsafe void AppendRulePointer(RuleList* a, StructureSynth.Model.Rule** t) {
        DetachPointerList(a);
        StructureSynth.Model.Rule* rule = ((StructureSynth.Model.Rule*)(*(((System.Int32*)(t)))));
        (*(((System.Int32*)(ListAppend(((QListData*)a)))))) = (System.Int32)rule;
    }

    /// <summary>
    /// Removes every slot equal to the Rule pointer in t and returns how many were removed. With
    /// [r, x, r]: index 0 matches and is removed, giving [x, r]; x moves the index to 1; r matches
    /// and is removed, leaving [x]; 1 is not below the new size 1, so the result is 2. An empty
    /// list returns 0.
    /// </summary>
    internal static unsafe System.Int32 RemoveRulePointer(RuleList* a, StructureSynth.Model.Rule** t) {
        DetachPointerList(a);
        System.Int32 index;
        System.Int32 removed;
        StructureSynth.Model.Rule* rule = ((StructureSynth.Model.Rule*)(*(((System.Int32*)(t)))));
        removed = 0;
        index = 0;
        if (0 < ListSize(((QListData*)a)))
        {
            do {
                // Slots are compared by address only.
                if ((StructureSynth.Model.Rule*)(*(((System.Int32*)(ListAt(((QListData*)a), index))))) == rule)
                {
                    ListRemove(((QListData*)a), index);
                    removed = removed + 1;
                }
                else
                {
                    // The index advances only when nothing was removed, because ListRemove shifts
                    // the next slot into the current index.
                    index = index + 1;
                }
            } while (index < ListSize(((QListData*)a)));
        }
        return removed;
    }

    /// <summary>
    /// Same walk as FreeStringMapData, but only the key string is destroyed. The value slot holds a
    /// Rule pointer, and that Rule is not freed here.
    /// </summary>
    internal static unsafe void FreeRuleMapData(RuleMap* a, QMapData* d) {
        QMapData.Node* next;
        next = ((QMapData.Node*)(*(((System.Int32*)(((byte*)d) + 4)))));
        if ((void*)next != (void*)d)
        {
            do {
                QMapData.Node* current;
                current = next;
                next = ((QMapData.Node*)(*(((System.Int32*)(((byte*)next) + 4)))));
                DestroyString(((QString*)(((byte*)current) - 8)));
            } while ((void*)next != (void*)d);
        }
        MapContinueFreeData(d, 8);
    }

    /// <summary>
    /// Same body as the bh overload.
    /// </summary>
    internal static unsafe void DetachPointerList(RuleList* a) {
        if (AtomicNotEquals((QBasicAtomicInt*)(*(((System.Int32*)(a)))), 1))
        {
            ListBegin(((QListData*)a));
            QListData.Data* oldData = ListDetach(((QListData*)a));
            ListEnd(((QListData*)a));
            ListBegin(((QListData*)a));
            if (!AtomicDeref((QBasicAtomicInt*)oldData) && AtomicEquals(((QBasicAtomicInt*)oldData), 0))
            {
                qFree(oldData);
            }
        }
    }

    /// <summary>
    /// Same body again, for the CustomRuleList at offset 12 of an AmbiguousRule.
    /// </summary>
    internal static unsafe void DetachPointerList(CustomRuleList* a) {
        if (AtomicNotEquals((QBasicAtomicInt*)(*(((System.Int32*)(a)))), 1))
        {
            ListBegin(((QListData*)a));
            QListData.Data* oldData = ListDetach(((QListData*)a));
            ListEnd(((QListData*)a));
            ListBegin(((QListData*)a));
            if (!AtomicDeref((QBasicAtomicInt*)oldData) && AtomicEquals(((QBasicAtomicInt*)oldData), 0))
            {
                qFree(oldData);
            }
        }
    }

    /// <summary>
    /// The key is copied as in CreateStringMapNode. The value is a Rule pointer, copied as four
    /// bytes into the node minus 4.
    /// </summary>
    internal static unsafe QMapData.Node* CreateRuleMapNode(RuleMap* a, QMapData* d, QMapData.Node** update, QString* key, StructureSynth.Model.Rule** value) {
        RuleMap.Node* keySlot;
        StructureSynth.Model.Rule** valueSlot;
        QMapData.Node* node = MapNodeCreate(d, update, 8);
        keySlot = ((RuleMap.Node*)(((byte*)node) - 8));
        QString* keyString = (QString*)keySlot;
        bool keyDone = false;
        try {
            if (keySlot != null)
            {
                ConstructString(((QString*)keySlot), key);
            }
            keyDone = true;
        } finally {
            if (!keyDone)
            {
                delete((void*)keyString, (void*)keySlot);
            }
        }
        valueSlot = ((StructureSynth.Model.Rule**)(((byte*)keySlot) + 4));
        if (valueSlot != null)
        {
            (*(((System.Int32*)(valueSlot)))) = (*(((System.Int32*)(value))));
        }
        return node;
    }

    /// <summary>
    /// A map with no per-node cleanup: the count is at value + 52, and on release the data goes
    /// straight to MapContinueFreeData with payload size 8.
    /// </summary>
    internal static unsafe void ReleaseMap(DepthMap* a) {
        System.UInt32 value;
        value = ((System.UInt32)((*(((System.Int32*)(a))))));
        if (value != 0u && !AtomicDeref((QBasicAtomicInt*)(value + 52u)))
        {
            MapContinueFreeData((QMapData*)((*(((System.Int32*)(a))))), 8);
        }
    }

    /// <summary>
    /// A Tokenizer starts with a Symbol list, which is released through FreeSymbolListData under
    /// the usual nonzero and AtomicDeref rule. Nothing else in the Tokenizer is touched.
    /// </summary>
    internal static unsafe void DestroyTokenizer(StructureSynth.Parser.Tokenizer* a) {
        System.UInt32 value;
        value = ((System.UInt32)((*(((System.Int32*)(a))))));
        if (value != 0u && !AtomicDeref((QBasicAtomicInt*)value))
        {
            FreeSymbolListData(((SymbolList*)a), (QListData.Data*)(*(((System.Int32*)(a)))));
        }
    }

    /// <summary>
    /// Stores the single flag value as the int at offset 0 and returns a.
    /// </summary>
    internal static unsafe SectionFlags* ConstructSectionFlags(SectionFlags* a, QString.SectionFlag f) {
        (*(((System.Int32*)(a)))) = ((System.Int32)f);
        return a;
    }

    internal static unsafe void ReleaseVectorData(es* a) {
        System.UInt32 value;
        value = ((System.UInt32)((*(((System.Int32*)(a))))));
        if (value != 0u && !AtomicDeref((QBasicAtomicInt*)value))
        {
            qFree((void*)(*(((System.Int32*)(a)))));
        }
    }

    /// <summary>
    /// Same release rule, for a Symbol list.
    /// </summary>
    internal static unsafe void DestroySymbolList(SymbolList* a) {
        System.UInt32 value;
        value = ((System.UInt32)((*(((System.Int32*)(a))))));
        if (value != 0u && !AtomicDeref((QBasicAtomicInt*)value))
        {
            FreeSymbolListData(a, (QListData.Data*)(*(((System.Int32*)(a)))));
        }
    }

    /// <summary>
    /// Same pattern as AppendRuleState, with a 32-byte Symbol copy passed to ConstructSymbol
    /// together with t.
    /// </summary>
    internal static unsafe void AppendSymbol(SymbolList* a, StructureSynth.Parser.Symbol* t) {
        if (AtomicNotEquals((QBasicAtomicInt*)(*(((System.Int32*)(a)))), 1))
        {
            DetachSymbolList(a);
        }
        StructureSynth.Parser.Symbol* copy;
        StructureSynth.Parser.Symbol* stored;
        SymbolList.Node* node = ((SymbolList.Node*)ListAppend(((QListData*)a)));
        copy = ((StructureSynth.Parser.Symbol*)@new(32u));
        bool done = false;
        try {
            if (copy != null)
            {
                stored = ConstructSymbol(copy, t);
            }
            else
            {
                stored = null;
            }
            done = true;
        } finally {
            if (!done)
            {
                delete(copy);
            }
        }
        (*(((System.Int32*)(node)))) = (System.Int32)stored;
    }

    /// <summary>
    /// Same detach pattern, copying through CopySymbolNodes and releasing the old block through
    /// FreeSymbolListData.
    /// </summary>
    internal static unsafe void DetachSymbolList(SymbolList* a) {
        QListData.Data* oldData;
        SymbolList.Node* oldBegin = ((SymbolList.Node*)ListBegin(((QListData*)a)));
        oldData = ListDetach(((QListData*)a));
        CopySymbolNodes(a, ((SymbolList.Node*)ListBegin(((QListData*)a))), ((SymbolList.Node*)ListEnd(((QListData*)a))), oldBegin);
        if (!AtomicDeref((QBasicAtomicInt*)oldData))
        {
            FreeSymbolListData(a, oldData);
        }
    }

    /// <summary>
    /// Backward walk as in FreeStringListData. Each non-null Symbol goes to DeleteSymbol with flag
    /// 1, which destroys its string and frees it.
    /// </summary>
    internal static unsafe void FreeSymbolListData(SymbolList* a, QListData.Data* d) {
        SymbolList.Node* current = (SymbolList.Node*)(((byte*)d) + (*(((System.Int32*)(((byte*)d) + 12)))) * 4 + 20);
        StructureSynth.Parser.Symbol* symbol;
        SymbolList.Node* begin = (SymbolList.Node*)(((byte*)d) + (*(((System.Int32*)(((byte*)d) + 8)))) * 4 + 20);
        if (begin != current)
        {
            do {
                current = ((SymbolList.Node*)(((byte*)current) - 4));
                symbol = ((StructureSynth.Parser.Symbol*)(*(((System.Int32*)(current)))));
                if (symbol != null)
                {
                    DeleteSymbol(symbol, 1u);
                }
            } while (current != begin);
        }
        if (AtomicEquals(((QBasicAtomicInt*)d), 0))
        {
            qFree(d);
        }
    }

    /// <summary>
    /// Destroys the QString at offset 0, then frees a only when bit 1 of b is set. The same pointer
    /// is returned either way.
    /// </summary>
    internal static unsafe void* DeleteSymbol(StructureSynth.Parser.Symbol* a, System.UInt32 b) {
        DestroyString(((QString*)a));
        if ((b & 1u) != 0u)
        {
            delete(a);
        }
        return a;
    }

    /// <summary>
    /// ConstructTransformation(a) runs before the store, so the offset written afterwards keeps the
    /// given value whatever ConstructTransformation sets there. Offsets 48, 52 and 56, used by the
    /// X, Y and Z variants, are float indices 12, 13 and 14 from the start of a. The double is
    /// narrowed to float.
    /// </summary>
    internal static unsafe StructureSynth.Model.Transformation* CreateTranslateX(StructureSynth.Model.Transformation* a, System.Double offset) {
        ConstructTransformation(a);
        (*(((System.Single*)(((byte*)a) + 48)))) = ((System.Single)offset);
        return a;
    }

    internal static unsafe StructureSynth.Model.Transformation* CreateTranslateY(StructureSynth.Model.Transformation* a, System.Double offset) {
        ConstructTransformation(a);
        (*(((System.Single*)(((byte*)a) + 52)))) = ((System.Single)offset);
        return a;
    }

    internal static unsafe StructureSynth.Model.Transformation* CreateTranslateZ(StructureSynth.Model.Transformation* a, System.Double offset) {
        ConstructTransformation(a);
        (*(((System.Single*)(((byte*)a) + 56)))) = ((System.Single)offset);
        return a;
    }

    /// <summary>
    /// h, s, v and alpha go to offsets 64, 68, 72 and 76, float indices 16 to 19, just past the
    /// first 64 bytes. Alpha is written before s and v, which does not matter because the slots are
    /// distinct. ConstructTransformation runs first, so these values are the ones that remain.
    /// </summary>
    internal static unsafe StructureSynth.Model.Transformation* CreateHsv(StructureSynth.Model.Transformation* b, System.Single h, System.Single s, System.Single v, System.Single a) {
        ConstructTransformation(b);
        (*(((System.Single*)(((byte*)b) + 64)))) = h;
        (*(((System.Single*)(((byte*)b) + 76)))) = a;
        (*(((System.Single*)(((byte*)b) + 68)))) = s;
        (*(((System.Single*)(((byte*)b) + 72)))) = v;
        return b;
    }

    /// <summary>
    /// Computes b = a times rhs, with all three as 16 floats: b[i+4j] = the sum over k of
    /// a[i+4k]*rhs[k+4j]. With a holding 1 at index 12, rhs holding 2 at index 13, and both
    /// otherwise identity, b gets 1 at index 12 and 2 at index 13.
    /// </summary>
    internal static unsafe SyntopiaCore.Math.Matrix4* MultiplyMatrices(SyntopiaCore.Math.Matrix4* a, SyntopiaCore.Math.Matrix4* b, SyntopiaCore.Math.Matrix4* rhs) {
        SyntopiaCore.Math.Matrix4* target;
        System.Single left;
        System.Single right;
        SyntopiaCore.Math.Matrix4* rightColumn;
        SyntopiaCore.Math.Matrix4* leftEntry2;
        System.UInt32 index = 0u;
        do {
            (*(((System.Single*)(((byte*)b) + index * 4u)))) = 0f;
            index = index + 1u;
        } while (index < 16u);
        System.UInt32 inner;
        System.UInt32 outer;
        SyntopiaCore.Math.Matrix4* rowStart;
        SyntopiaCore.Math.Matrix4* leftEntry3;
        SyntopiaCore.Math.Matrix4* leftEntry1;
        SyntopiaCore.Math.Matrix4* leftEntry0;
        // rhsStart points two floats into rhs, so minus 8 bytes, minus 4, itself and plus 4 are
        // the four floats of one column. Each inner pass then moves 16 bytes, to the next column.
        SyntopiaCore.Math.Matrix4* rhsStart = ((SyntopiaCore.Math.Matrix4*)(((byte*)rhs) + 8));
        rowStart = b;
        leftEntry2 = ((SyntopiaCore.Math.Matrix4*)(((byte*)a) + 32));
        outer = 4u;
        do {
            leftEntry0 = ((SyntopiaCore.Math.Matrix4*)(((byte*)leftEntry2) - 32));
            leftEntry1 = ((SyntopiaCore.Math.Matrix4*)(((byte*)leftEntry2) - 16));
            leftEntry3 = ((SyntopiaCore.Math.Matrix4*)(((byte*)leftEntry2) + 16));
            target = rowStart;
            rightColumn = rhsStart;
            inner = 4u;
            // One pass adds the four products for b[i+4j], narrowing to float after each addition;
            // target steps 16 bytes per pass.
            do {
                left = (*(((System.Single*)(leftEntry0))));
                right = (*(((System.Single*)(((byte*)rightColumn) - 8))));
                (*(((System.Single*)(target)))) = (System.Single)((System.Double)left * (System.Double)right + (*(((System.Single*)(target)))));
                left = (*(((System.Single*)(leftEntry1))));
                right = (*(((System.Single*)(((byte*)rightColumn) - 4))));
                (*(((System.Single*)(target)))) = (System.Single)((System.Double)left * (System.Double)right + (*(((System.Single*)(target)))));
                left = (*(((System.Single*)(leftEntry2))));
                right = (*(((System.Single*)(rightColumn))));
                (*(((System.Single*)(target)))) = (System.Single)((System.Double)left * (System.Double)right + (*(((System.Single*)(target)))));
                left = (*(((System.Single*)(leftEntry3))));
                right = (*(((System.Single*)(((byte*)rightColumn) + 4))));
                (*(((System.Single*)(target)))) = (System.Single)((System.Double)left * (System.Double)right + (*(((System.Single*)(target)))));
                rightColumn = ((SyntopiaCore.Math.Matrix4*)(((byte*)rightColumn) + 16));
                target = ((SyntopiaCore.Math.Matrix4*)(((byte*)target) + 16));
                inner = inner - 1u;
            } while (inner > 0u);
            leftEntry2 = ((SyntopiaCore.Math.Matrix4*)(((byte*)leftEntry2) + 4));
            rowStart = ((SyntopiaCore.Math.Matrix4*)(((byte*)rowStart) + 4));
            outer = outer - 1u;
        } while (outer > 0u);
        return b;
    }

    /// <summary>
    /// Divides each component by the length and writes the result into b, leaving a unchanged. With
    /// a (3, 0, 4) the length is 5 and b is (0.6, 0, 0.8). A zero vector gives 0 divided by 0,
    /// which is NaN in every component.
    /// </summary>
    internal static unsafe SyntopiaCore.Math.Vector3* Normalized(SyntopiaCore.Math.Vector3* a, SyntopiaCore.Math.Vector3* b) {
        System.Single length;
        System.Double z;
        System.Double x;
        System.Double y = (*(((System.Single*)(((byte*)a) + 4))));
        x = (*(((System.Single*)(a))));
        z = (*(((System.Single*)(((byte*)a) + 8))));
        // The sum of squares is narrowed to float before the square root is taken, and the root is
        // narrowed again.
        length = ((System.Single)System.Math.Sqrt((System.Double)(System.Single)(x * x + y * y + z * z)));
        (*(((System.Single*)(b)))) = ((System.Single)((System.Double)(*(((System.Single*)(a)))) / (System.Double)length));
        (*(((System.Single*)(((byte*)b) + 4)))) = ((System.Single)((System.Double)(*(((System.Single*)(((byte*)a) + 4)))) / (System.Double)length));
        (*(((System.Single*)(((byte*)b) + 8)))) = ((System.Single)((System.Double)(*(((System.Single*)(((byte*)a) + 8)))) / (System.Double)length));
        return b;
    }

    /// <summary>
    /// Zeroes twelve floats: four Vector3 values at offsets 0, 12, 24 and 36, 48 bytes in all.
    /// </summary>
    internal static unsafe SyntopiaCore.Extras.VBox* ConstructBox(SyntopiaCore.Extras.VBox* a) {
        (*(((System.Single*)(a)))) = 0f;
        (*(((System.Single*)(((byte*)a) + 4)))) = 0f;
        (*(((System.Single*)(((byte*)a) + 8)))) = 0f;
        (*(((System.Single*)(((byte*)a) + 12)))) = 0f;
        (*(((System.Single*)(((byte*)a) + 12 + 4)))) = 0f;
        (*(((System.Single*)(((byte*)a) + 12 + 8)))) = 0f;
        (*(((System.Single*)(((byte*)a) + 24)))) = 0f;
        (*(((System.Single*)(((byte*)a) + 24 + 4)))) = 0f;
        (*(((System.Single*)(((byte*)a) + 24 + 8)))) = 0f;
        (*(((System.Single*)(((byte*)a) + 36)))) = 0f;
        (*(((System.Single*)(((byte*)a) + 36 + 4)))) = 0f;
        (*(((System.Single*)(((byte*)a) + 36 + 8)))) = 0f;
        return a;
    }

    /// <summary>
    /// Zeroes nine floats: three Vector3 values at offsets 0, 12 and 24, 36 bytes in all.
    /// </summary>
    internal static unsafe SyntopiaCore.Extras.VTriangle* ConstructTriangle(SyntopiaCore.Extras.VTriangle* a) {
        (*(((System.Single*)(a)))) = 0f;
        (*(((System.Single*)(((byte*)a) + 4)))) = 0f;
        (*(((System.Single*)(((byte*)a) + 8)))) = 0f;
        (*(((System.Single*)(((byte*)a) + 12)))) = 0f;
        (*(((System.Single*)(((byte*)a) + 12 + 4)))) = 0f;
        (*(((System.Single*)(((byte*)a) + 12 + 8)))) = 0f;
        (*(((System.Single*)(((byte*)a) + 24)))) = 0f;
        (*(((System.Single*)(((byte*)a) + 24 + 4)))) = 0f;
        (*(((System.Single*)(((byte*)a) + 24 + 8)))) = 0f;
        return a;
    }
}
