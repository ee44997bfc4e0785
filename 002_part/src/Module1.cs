internal partial class Module1
{
    /// <summary>
    /// DomainUnload swaps this to 1 with Interlocked.Exchange, so its unload work runs only for the
    /// call that still finds 0. ResetUninitialized puts it back to 0, which lets that work run once
    /// more.
    /// </summary>
    [System.Runtime.CompilerServices.FixedAddressValueType]
    internal static int uninitialized;

    /// <summary>
    /// Progress marker for the per-app-domain stage. ResetPerAppDomainState returns it to
    /// NotStarted, and the other Progress.State fields below have matching Reset methods.
    /// </summary>
    [System.Runtime.CompilerServices.FixedAddressValueType]
    internal static CrtImplementationDetails.Progress.State perAppDomainState;

    [System.Runtime.CompilerServices.FixedAddressValueType]
    internal static bool isDefaultDomain;

    [System.Runtime.CompilerServices.FixedAddressValueType]
    internal static CrtImplementationDetails.Progress.State nativeState;

    /// <summary>
    /// DomainUnload does nothing while this is 0. ResetInitialized sets it back to 0.
    /// </summary>
    [System.Runtime.CompilerServices.FixedAddressValueType]
    internal static int initialized;

    [System.Runtime.CompilerServices.FixedAddressValueType]
    internal static CrtImplementationDetails.Progress.State vtablesState;

    [System.Runtime.CompilerServices.FixedAddressValueType]
    internal static CrtImplementationDetails.Progress.State perProcessState;

    /// <summary>
    /// Capacity of the app-domain exit table, counted in pointer slots. _initatexit_app_domain sets
    /// it to 32 together with the two pointers below.
    /// </summary>
    [System.Runtime.CompilerServices.FixedAddressValueType]
    internal static uint __exit_list_size_app_domain;

    /// <summary>
    /// Holds the start of the app-domain exit table in the form _encode_pointer returns. It must go
    /// through _decode_pointer before it can be used as an address.
    /// </summary>
    [System.Runtime.CompilerServices.FixedAddressValueType]
    internal static unsafe void* __onexitbegin_app_domain;

    /// <summary>
    /// Encoded end of the used part of the app-domain exit table. It equals the begin pointer while
    /// the table is empty.
    /// </summary>
    [System.Runtime.CompilerServices.FixedAddressValueType]
    internal static unsafe void* __onexitend_app_domain;

    /// <summary>
    /// Raw IntPtr of the GCHandle for the lock object. Null means there is no handle, and
    /// GetLockHandle then returns null.
    /// </summary>
    [System.Runtime.CompilerServices.FixedAddressValueType]
    internal static unsafe void* lockHandle;

    /// <summary>
    /// Counts the outstanding lock references. InitializeLock adds one per call, and ReleaseLock
    /// destroys the lock when the count comes back to 0.
    /// </summary>
    [System.Runtime.CompilerServices.FixedAddressValueType]
    internal static int lockCount;

    /// <summary>
    /// PostDllMainCreate calls this with reason 1 and PostDllMainDestroy with reason 0, both with a
    /// null third argument.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity()]
    public static unsafe partial int InternalDllMain(
        HINSTANCE__* p0,
        uint p1,
        void* p2
    );

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity()]
    public static partial int AfxIsModuleDll();

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity()]
    public static unsafe partial HINSTANCE__* AfxGetInstanceHandleHelper();

    /// <summary>
    /// PostRawDllMainCreate and RawDllMainAttach call this with reason 1, and RawDllMainDetach with
    /// reason 0, each with a null instance.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity()]
    public static unsafe partial int RawDllMain(
        HINSTANCE__* p0,
        uint p1,
        void* p2
    );

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity()]
    public static extern unsafe void* _getFiberPtrId();

    [System.Runtime.InteropServices.DllImport(@"msvcrt.dll", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity()]
    public static extern void _amsg_exit(
        int p0
    );

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity()]
    public static extern void __security_init_cookie();

    [System.Runtime.InteropServices.DllImport(@"kernel32.dll", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity()]
    public static extern void Sleep(
        uint p0
    );

    /// <summary>
    /// Initialize uses this to report a failed load with the stage text from errorMessage. The
    /// exception argument is null when the throw was not a System.Exception.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity()]
    public static partial void ThrowModuleLoadException(
        string p0,
        System.Exception p1
    );

    [System.Runtime.InteropServices.DllImport(@"msvcm90.dll", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity()]
    public static extern void ThrowModuleLoadException(
        string p0
    );

    [System.Runtime.InteropServices.DllImport(@"msvcm90.dll", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity()]
    public static extern void NativeStartupHelper();

    /// <summary>
    /// Cleanup calls this when its own teardown fails. It passes the exception that started the
    /// failed load first and the teardown failure second.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity()]
    public static partial void ThrowNestedModuleLoadException(
        System.Exception p0,
        System.Exception p1
    );

    /// <summary>
    /// RegisterUnloadEvents passes DomainUnload here.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity()]
    public static partial void RegisterModuleUninitializer(
        System.EventHandler p0
    );

    [System.Runtime.InteropServices.DllImport(@"msvcrt.dll", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity()]
    public static extern void _cexit();

    [System.Runtime.InteropServices.DllImport(@"msvcrt.dll", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity()]
    public static extern void terminate();

    [System.Runtime.InteropServices.DllImport(@"msvcp90.dll", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.ThisCall)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity()]
    public static extern unsafe void StdStringDestroy(
        std.basic_string* p0
    );

    [System.Runtime.InteropServices.DllImport(@"msvcp90.dll", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.ThisCall)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity()]
    public static extern unsafe sbyte* StdStringGetText(
        std.basic_string* p0
    );

    [System.Runtime.InteropServices.DllImport(@"msvcrt.dll", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity()]
    public static extern unsafe void* @new(
        uint p0
    );

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity()]
    public static unsafe partial void delete(
        void* p0
    );

    [System.Runtime.InteropServices.DllImport(@"msvcrt.dll", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity()]
    public static extern unsafe void DeleteArray(
        void* p0
    );

    /// <summary>
    /// Paired with _decode_pointer. The exit-table begin and end pointers are stored only in
    /// encoded form.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity()]
    public static unsafe partial void* _encode_pointer(
        void* p0
    );

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity()]
    public static unsafe partial void* _decode_pointer(
        void* p0
    );

    [System.Runtime.InteropServices.DllImport(@"msvcrt.dll", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity()]
    public static extern unsafe void* _encoded_null();

    [System.Runtime.InteropServices.DllImport(@"msvcrt.dll", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity()]
    public static extern unsafe int __FrameUnwindFilter(
        _EXCEPTION_POINTERS* p0
    );

    [System.Runtime.InteropServices.DllImport(@"mfc90u.dll", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.ThisCall)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity()]
    public static extern unsafe ATL.CStringT* StringCreate(
        ATL.CStringT* p0
    );

    [System.Runtime.InteropServices.DllImport(@"mfc90u.dll", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.ThisCall)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity()]
    public static extern unsafe void StringDestroy(
        ATL.CStringT* p0
    );

    /// <summary>
    /// ThrowHResult sends every HRESULT other than -2147024882 here.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity()]
    public static partial void AfxThrowOleException(
        int p0
    );

    /// <summary>
    /// ThrowHResult calls this for -2147024882, the code the buffer allocation helpers raise when
    /// an allocation returns null.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity()]
    public static partial void AfxThrowMemoryException();

    [System.Runtime.InteropServices.DllImport(@"mfc90u.dll", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.ThisCall)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity()]
    public static extern unsafe ATL.CStringT* StringCreateFrom(
        ATL.CStringT* p0,
        char* p1
    );

    [System.Runtime.InteropServices.DllImport(@"mfc90u.dll", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.ThisCall)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity()]
    public static extern unsafe ATL.CStringT* StringCreateFrom(
        ATL.CStringT* p0,
        sbyte* p1
    );

    [System.Runtime.InteropServices.DllImport(@"msvcp90.dll", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.ThisCall)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity()]
    public static extern unsafe uint StdStringLength(
        std.basic_string* p0
    );

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity()]
    public static unsafe partial int StringCompare(
        ATL.CStringT* p0,
        char* p1
    );

    /// <summary>
    /// Zero-filled allocation of p0 elements of p1 bytes each. AllocateWideBuffer passes 2 as the
    /// element size and AllocateAnsiBuffer passes 1.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity()]
    public static unsafe partial void* calloc(
        uint p0,
        uint p1
    );

    /// <summary>
    /// Resizes a heap block to p0 elements of p1 bytes. On a null result the allocation helpers
    /// throw before they overwrite the caller's pointer, so the old block is still reachable for
    /// the matching Free call.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity()]
    public static unsafe partial void* _recalloc(
        void* p0,
        uint p1,
        uint p2
    );

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity()]
    public static unsafe partial void free(
        void* p0
    );

    /// <summary>
    /// CopyPath calls this with a fixed destination size of 260.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity()]
    public static unsafe partial int strcpy_s(
        sbyte* p0,
        uint p1,
        sbyte* p2
    );

    /// <summary>
    /// Called with a null output buffer and size 0, this returns the byte count needed.
    /// WideToAnsiConvert uses that count to resize after an insufficient-buffer failure.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity()]
    public static unsafe partial int WideCharToMultiByte(
        uint p0,
        uint p1,
        char* p2,
        int p3,
        sbyte* p4,
        int p5,
        sbyte* p6,
        int* p7
    );

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity()]
    public static unsafe partial int lstrlenW(
        char* p0
    );

    /// <summary>
    /// Read straight after a failed conversion call, so that no other call can replace the thread's
    /// error code in between.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity()]
    public static partial uint GetLastError();

    /// <summary>
    /// Returns the length without the terminator. The conversion code adds 1 so that the terminator
    /// is converted too.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity()]
    public static unsafe partial int lstrlenA(
        sbyte* p0
    );

    [System.Runtime.InteropServices.DllImport(@"msvcrt.dll", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity()]
    public static extern double exp(
        double p0
    );

    [System.Runtime.InteropServices.DllImport(@"msvcp90.dll", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.ThisCall)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity()]
    public static extern unsafe std.basic_string* StdStringCreate(
        std.basic_string* p0,
        sbyte* p1
    );

    [System.Runtime.InteropServices.DllImport(@"mfc90u.dll", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.ThisCall)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity()]
    public static extern unsafe ATL.CStringT* StringAssign(
        ATL.CStringT* p0,
        ATL.CStringT* p1
    );

    [System.Runtime.InteropServices.DllImport(@"mfc90u.dll", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.ThisCall)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity()]
    public static extern unsafe void RecordsetGetFieldValue(
        CRecordset* p0,
        char* p1,
        CDBVariant* p2,
        short p3
    );

    [System.Runtime.InteropServices.DllImport(@"mfc90u.dll", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.ThisCall)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity()]
    public static extern unsafe void VariantDestroy(
        CDBVariant* p0
    );

    [System.Runtime.InteropServices.DllImport(@"mfc90u.dll", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.ThisCall)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity()]
    public static extern unsafe CDBVariant* VariantCreate(
        CDBVariant* p0
    );

    [System.Runtime.InteropServices.DllImport(@"mfc90u.dll", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.ThisCall)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity()]
    public static extern unsafe int RecordsetOpen(
        CRecordset* p0,
        uint p1,
        char* p2,
        uint p3
    );

    [System.Runtime.InteropServices.DllImport(@"mfc90u.dll", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.ThisCall)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity()]
    public static extern unsafe void RecordsetRelease(
        CRecordset* p0
    );

    [System.Runtime.InteropServices.DllImport(@"mfc90u.dll", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.ThisCall)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity()]
    public static extern unsafe CRecordset* RecordsetCreate(
        CRecordset* p0,
        CDatabase* p1
    );

    [System.Runtime.InteropServices.DllImport(@"mfc90u.dll", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.ThisCall)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity()]
    public static extern unsafe int DatabaseOpen(
        CDatabase* p0,
        char* p1,
        int p2,
        int p3,
        char* p4,
        int p5
    );

    [System.Runtime.InteropServices.DllImport(@"mfc90u.dll", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.ThisCall)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity()]
    public static extern unsafe void DatabaseRelease(
        CDatabase* p0
    );

    [System.Runtime.InteropServices.DllImport(@"mfc90u.dll", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.ThisCall)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity()]
    public static extern unsafe CDatabase* DatabaseCreate(
        CDatabase* p0
    );

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity()]
    public static extern unsafe int SQLConfigDataSourceW(
        HWND__* p0,
        ushort p1,
        char* p2,
        char* p3
    );

    [System.Runtime.InteropServices.DllImport(@"msvcrt.dll", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity()]
    public static extern unsafe uint strlen(
        sbyte* p0
    );

    [System.Runtime.InteropServices.DllImport(@"kernel32.dll", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity()]
    public static extern unsafe uint GetCurrentDirectoryA(
        uint p0,
        sbyte* p1
    );

    [System.Runtime.InteropServices.DllImport(@"mfc90u.dll", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.ThisCall)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity()]
    public static extern unsafe ATL.CStringT* StringCreate(
        ATL.CStringT* p0,
        ATL.CStringT* p1
    );

    [System.Runtime.InteropServices.DllImport(@"mfc90u.dll", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.ThisCall)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity()]
    public static extern unsafe void ExceptionDelete(
        CException* p0
    );

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity()]
    public static unsafe partial int MessageBoxW(
        HWND__* p0,
        char* p1,
        char* p2,
        uint p3
    );

    [System.Runtime.InteropServices.DllImport(@"msvcrt.dll", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity()]
    public static extern unsafe uint wcstombs(
        sbyte* p0,
        char* p1,
        uint p2
    );

    [System.Runtime.InteropServices.DllImport(@"mfc90u.dll", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.ThisCall)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity()]
    public static extern unsafe ATL.CStringT* StringCreate(
        ATL.CStringT* p0,
        char* p1
    );

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity()]
    public static unsafe partial long _time64(
        long* p0
    );

    [System.Runtime.InteropServices.DllImport(@"mfc90u.dll", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.ThisCall)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity()]
    public static extern unsafe ulong FileSeek(
        CFile* p0,
        long p1,
        uint p2
    );

    [System.Runtime.InteropServices.DllImport(@"msvcrt.dll", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity()]
    public static extern unsafe void* memcpy(
        void* p0,
        void* p1,
        uint p2
    );

    [System.Runtime.InteropServices.DllImport(@"mfc90u.dll", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.ThisCall)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity()]
    public static extern unsafe void FileWrite(
        CFile* p0,
        void* p1,
        uint p2
    );

    [System.Runtime.InteropServices.DllImport(@"oleaut32.dll", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity()]
    public static extern unsafe int SystemTimeToVariantTime(
        _SYSTEMTIME* p0,
        double* p1
    );

    [System.Runtime.InteropServices.DllImport(@"msvcrt.dll", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity()]
    public static extern unsafe void* memset(
        void* p0,
        int p1,
        uint p2
    );

    [System.Runtime.InteropServices.DllImport(@"mfc90u.dll", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.ThisCall)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity()]
    public static extern unsafe CException* ExceptionCreate(
        CException* p0
    );

    [System.Runtime.InteropServices.DllImport(@"mfc90u.dll", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.ThisCall)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity()]
    public static extern unsafe CRuntimeClass* FileExceptionGetRuntimeClass(
        CFileException* p0
    );

    [System.Runtime.InteropServices.DllImport(@"mfc90u.dll", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.ThisCall)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity()]
    public static extern unsafe int FileExceptionGetErrorMessage(
        CFileException* p0,
        char* p1,
        uint p2,
        uint* p3
    );

    [System.Runtime.InteropServices.DllImport(@"mfc90u.dll", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.ThisCall)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity()]
    public static extern unsafe int ExceptionReportError(
        CException* p0,
        uint p1,
        uint p2
    );

    [System.Runtime.InteropServices.DllImport(@"mfc90u.dll", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.ThisCall)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity()]
    public static extern unsafe int ExceptionGetErrorMessage(
        CException* p0,
        char* p1,
        uint p2,
        uint* p3
    );

    [System.Runtime.InteropServices.DllImport(@"mfc90u.dll", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.ThisCall)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity()]
    public static extern unsafe void FileClose(
        CFile* p0
    );

    [System.Runtime.InteropServices.DllImport(@"mfc90u.dll", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.ThisCall)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity()]
    public static extern unsafe uint FileRead(
        CFile* p0,
        void* p1,
        uint p2
    );

    [System.Runtime.InteropServices.DllImport(@"mfc90u.dll", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.ThisCall)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity()]
    public static extern unsafe ulong FileGetLength(
        CFile* p0
    );

    [System.Runtime.InteropServices.DllImport(@"mfc90u.dll", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.ThisCall)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity()]
    public static extern unsafe int FileOpen(
        CFile* p0,
        char* p1,
        uint p2,
        CFileException* p3
    );

    [System.Runtime.InteropServices.DllImport(@"mfc90u.dll", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.ThisCall)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity()]
    public static extern unsafe int TextGetLength(
        ATL.CSimpleStringT* p0
    );

    [System.Runtime.InteropServices.DllImport(@"mfc90u.dll", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.ThisCall)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity()]
    public static extern unsafe ATL.CStringT* StringAssign(
        ATL.CStringT* p0,
        char* p1
    );

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity()]
    public static partial double log(
        double p0
    );

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity()]
    public static unsafe partial int VariantTimeToSystemTime(
        double p0,
        _SYSTEMTIME* p1
    );

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity()]
    public static partial double fabs(
        double p0
    );

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity()]
    public static partial double sqrt(
        double p0
    );

    [System.Runtime.InteropServices.DllImport(@"mfc90u.dll", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.ThisCall)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity()]
    public static extern unsafe char* TextGetBuffer(
        ATL.CSimpleStringT* p0
    );

    [System.Runtime.InteropServices.DllImport(@"mfc90u.dll", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity()]
    public static extern unsafe int AfxMessageBox(
        char* p0,
        uint p1,
        uint p2
    );

    /// <summary>
    /// Called with a null output buffer and size 0, this returns the wide-character count needed.
    /// AnsiToWideConvert uses that count for its retry.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity()]
    public static unsafe partial int MultiByteToWideChar(
        uint p0,
        uint p1,
        sbyte* p2,
        int p3,
        char* p4,
        int p5
    );

    [System.Runtime.InteropServices.DllImport(@"mfc90u.dll", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.ThisCall)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity()]
    public static extern unsafe ATL.CStringT* StringAssign(
        ATL.CStringT* p0,
        sbyte* p1
    );

    [System.Runtime.InteropServices.DllImport(@"mfc90u.dll", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.ThisCall)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity()]
    public static extern unsafe ATL.CSimpleStringT* TextCreate(
        ATL.CSimpleStringT* p0,
        ATL.IAtlStringMgr* p1
    );

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity()]
    public static unsafe partial ATL.IAtlStringMgr* AfxGetStringManager();

    [System.Runtime.InteropServices.DllImport(@"mfc90u.dll", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.ThisCall)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity()]
    public static extern unsafe void TextDestroy(
        ATL.CSimpleStringT* p0
    );

    [System.Runtime.InteropServices.DllImport(@"msvcrt.dll", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity()]
    public static extern unsafe void __CxxUnregisterExceptionObject(
        void* p0,
        int p1
    );

    [System.Runtime.InteropServices.DllImport(@"msvcrt.dll", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity()]
    public static extern int __CxxQueryExceptionSize();

    [System.Runtime.InteropServices.DllImport(@"msvcrt.dll", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity()]
    public static extern unsafe int __CxxDetectRethrow(
        void* p0
    );

    [System.Runtime.InteropServices.DllImport(@"msvcrt.dll", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity()]
    public static extern unsafe int __CxxRegisterExceptionObject(
        void* p0,
        void* p1
    );

    [System.Runtime.InteropServices.DllImport(@"msvcrt.dll", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity()]
    public static extern unsafe int __CxxExceptionFilter(
        void* p0,
        void* p1,
        int p2,
        void* p3
    );

    [System.Runtime.InteropServices.DllImport(@"msvcrt.dll", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity()]
    public static extern unsafe void* AllocateArray(
        uint p0
    );

    [System.Runtime.InteropServices.DllImport(@"msvcrt.dll", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity()]
    public static extern unsafe int _localtime64_s(
        tm* p0,
        long* p1
    );

    [System.Runtime.InteropServices.DllImport(@"msvcrt.dll", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity()]
    public static extern unsafe long _mktime64(
        tm* p0
    );

    [System.Runtime.InteropServices.DllImport(@"kernel32.dll", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity()]
    public static extern unsafe HINSTANCE__* GetModuleHandleW(
        char* p0
    );

    [System.Runtime.InteropServices.DllImport(@"kernel32.dll", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity()]
    public static extern unsafe char* GetCommandLineW();

    [System.Runtime.InteropServices.DllImport(@"mfc90u.dll", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity()]
    public static extern unsafe int AfxWinInit(
        HINSTANCE__* p0,
        HINSTANCE__* p1,
        char* p2,
        int p3
    );

    [System.Runtime.InteropServices.DllImport(@"mfc90u.dll", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.ThisCall)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity()]
    public static extern unsafe void FileRelease(
        CFile* p0
    );

    [System.Runtime.InteropServices.DllImport(@"mfc90u.dll", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.ThisCall)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity()]
    public static extern unsafe CFile* FileCreate(
        CFile* p0
    );

    [System.Runtime.InteropServices.DllImport(@"mfc90u.dll", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.ThisCall)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity()]
    public static extern unsafe void AppRelease(
        CWinApp* p0
    );

    [System.Runtime.InteropServices.DllImport(@"mfc90u.dll", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.ThisCall)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity()]
    public static extern unsafe CWinApp* AppCreate(
        CWinApp* p0,
        char* p1
    );

    /// <summary>
    /// GetFileStatus forwards here after reinterpreting its stat pointer as this layout.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity()]
    public static unsafe partial int _stat64i32(
        sbyte* p0,
        _stat64i32* p1
    );

    /// <summary>
    /// Stores in self whether the module is a DLL and its instance handle. It runs InternalDllMain
    /// with reason 1 only when isModuleDll is nonzero. PostDllMainDestroy reads both fields back,
    /// so it must later be called on the same struct.
    /// </summary>
    internal static unsafe PostDllMain* PostDllMainCreate(PostDllMain* self)
    {
        self->isModuleDll = AfxIsModuleDll();
        var instance = AfxGetInstanceHandleHelper();
        self->instance = instance;
        if (0 != self->isModuleDll)
        {
            InternalDllMain(instance, 1u, null);
        }

        return self;
    }

    /// <summary>
    /// Mirrors PostDllMainCreate. It sends reason 0 with the instance stored at creation, and does
    /// nothing when isModuleDll was 0.
    /// </summary>
    internal static unsafe void PostDllMainDestroy(PostDllMain* self)
    {
        if (0 != self->isModuleDll)
        {
            InternalDllMain(self->instance, 0u, null);
        }
    }

    /// <summary>
    /// Sends reason 1 to RawDllMain with a null instance and returns self without writing to it.
    /// </summary>
    internal static unsafe PostRawDllMain* PostRawDllMainCreate(PostRawDllMain* self)
    {
        RawDllMain(null, 1u, null);
        return self;
    }

    /// <summary>
    /// Sends reason 1, then registers RawDllMainDetach through _atexit_m, so the matching reason 0
    /// call comes when the at-exit list runs.
    /// </summary>
    internal static unsafe void RawDllMainAttach()
    {
        RawDllMain(null, 1u, null);
        _atexit_m((delegate*<void>)&RawDllMainDetach);
    }

    internal static unsafe void RawDllMainDetach()
    {
        RawDllMain(null, 0u, null);
    }

    /// <summary>
    /// Returns false only when __native_dllmain_reason is 1 or 0, the values PostDllMainCreate and
    /// PostDllMainDestroy pass, and __native_vcclrit_reason still holds uint.MaxValue. For example,
    /// reason 1 with a vcclrit reason of MaxValue gives false. An unset dllmain reason of MaxValue
    /// returns true at once.
    /// </summary>
    internal static bool CheckDllMainReason()
    {
        if (__native_dllmain_reason == uint.MaxValue)
        {
            return true;
        }

        if (__native_vcclrit_reason != uint.MaxValue)
        {
            return true;
        }

        return __native_dllmain_reason != 1u && __native_dllmain_reason != 0u;
    }

    /// <summary>
    /// Returns 0 on every call and does not read cookie.
    /// </summary>
    internal static unsafe int KeepAliveCallback(void* cookie)
    {
        System.GC.KeepAlive(int.MaxValue);
        return 0;
    }

    /// <summary>
    /// True when per-process work is needed and perProcessInitialized is still false. It is also
    /// true when native work is needed, nativeInitialized is false and native startup is still
    /// __uninitialized. DefaultDomainExitCallback clears those flags and that state, so afterwards
    /// this reports pending again.
    /// </summary>
    internal static bool IsInitializationPending()
    {
        return (NeedsPerProcessInitialization() && !perProcessInitialized)
            || (NeedsNativeInitialization() && !nativeInitialized && __native_startup_state == __enative_startup_state.__uninitialized);
    }

    /// <summary>
    /// The Reset methods put each field back to its starting value. After ResetInitialized,
    /// DomainUnload does nothing until initialized is set nonzero again.
    /// </summary>
    internal static void ResetInitialized()
    {
        initialized = 0;
    }

    internal static void ResetUninitialized()
    {
        uninitialized = 0;
    }

    internal static void ResetIsDefaultDomain()
    {
        isDefaultDomain = false;
    }

    internal static void ResetVtablesState()
    {
        vtablesState = CrtImplementationDetails.Progress.State.NotStarted;
    }

    internal static void ResetNativeState()
    {
        nativeState = CrtImplementationDetails.Progress.State.NotStarted;
    }

    internal static void ResetPerProcessState()
    {
        perProcessState = CrtImplementationDetails.Progress.State.NotStarted;
    }

    internal static void ResetPerAppDomainState()
    {
        perAppDomainState = CrtImplementationDetails.Progress.State.NotStarted;
    }

    /// <summary>
    /// Stores this stage's text in errorMessage before calling InitializePerProcess, so if that
    /// call throws, Initialize reports this text.
    /// </summary>
    internal static unsafe void InitializeDefaultDomain(CrtImplementationDetails.LanguageSupport* self)
    {
        HandleSetText(&self->errorMessage, "The C++ module failed to load while attempting to initialize the default appdomain.\n");
        InitializePerProcess();
    }

    /// <summary>
    /// Sets the stage text first, then registers DomainUnload to run when the domain unloads. A
    /// failure in the registration is therefore reported with this text.
    /// </summary>
    internal static unsafe void RegisterUnloadEvents(CrtImplementationDetails.LanguageSupport* self)
    {
        HandleSetText(&self->errorMessage, "The C++ module failed to load during registration for the unload events.\n");
        RegisterModuleUninitializer(DomainUnload);
    }

    internal static void InvokeAppExitCallback()
    {
        _app_exit_callback();
    }

    /// <summary>
    /// Runs the exit callbacks, then resets the startup flags so that native startup can run again.
    /// _cexit runs only when runtimeStartedHere shows the CRT was started here.
    /// </summary>
    internal static unsafe int DefaultDomainExitCallback(void* cookie)
    {
        _exit_callback();
        perProcessInitialized = false;
        if (runtimeStartedHere)
        {
            _cexit();
            // Putting the state back to __uninitialized lets IsInitializationPending treat native
            // startup as not yet begun. It also lets a later startup start the runtime here again.
            __native_startup_state = __enative_startup_state.__uninitialized;
            runtimeStartedHere = false;
        }

        nativeInitialized = false;
        return 0;
    }

    [System.Runtime.ConstrainedExecution.ReliabilityContract(System.Runtime.ConstrainedExecution.Consistency.WillNotCorruptState, System.Runtime.ConstrainedExecution.Cer.Success)]
    [System.Runtime.ConstrainedExecution.PrePrepareMethod]
    internal static void DomainUnload(object source, System.EventArgs arguments)
    {
        if (0 != initialized && 0 == System.Threading.Interlocked.Exchange(ref uninitialized, 1))
        {
            // Only the last domain to leave, when appDomainCount reaches 0, runs the process-wide
            // teardown in TearDownProcess.
            var lastDomain = 0 == System.Threading.Interlocked.Decrement(ref appDomainCount);
            _app_exit_callback();
            if (lastDomain)
            {
                TearDownProcess();
            }
        }
    }

    [System.Runtime.ConstrainedExecution.ReliabilityContract(System.Runtime.ConstrainedExecution.Consistency.WillNotCorruptState, System.Runtime.ConstrainedExecution.Cer.Success)]
    internal static unsafe void Cleanup(CrtImplementationDetails.LanguageSupport* self, System.Exception innerException)
    {
        try
        {
            var lastDomain = 0 == System.Threading.Interlocked.Decrement(ref appDomainCount);
            InvokeAppExitCallback();
            if (lastDomain)
            {
                TearDownProcess();
            }
        }
        catch (System.Exception ex)
        {
            ThrowNestedModuleLoadException(innerException, ex);
        }
        catch
        {
            ThrowNestedModuleLoadException(innerException, null);
        }
    }

    /// <summary>
    /// Counts this domain in appDomainCount before running the rest of the startup. A failure undoes
    /// the count through Cleanup and then reports the stage text stored in errorMessage.
    /// </summary>
    [System.Runtime.ConstrainedExecution.ReliabilityContract(System.Runtime.ConstrainedExecution.Consistency.WillNotCorruptState, System.Runtime.ConstrainedExecution.Cer.Success)]
    internal static unsafe void Initialize(CrtImplementationDetails.LanguageSupport* self)
    {
        var incremented = false;
        // PrepareConstrainedRegions readies the following try blocks as constrained regions, so
        // their catch and finally code is prepared before it is needed.
        System.Runtime.CompilerServices.RuntimeHelpers.PrepareConstrainedRegions();
        try
        {
            HandleSetText(&self->errorMessage, "The C++ module failed to load.\n");
            System.Runtime.CompilerServices.RuntimeHelpers.PrepareConstrainedRegions();
            // The increment sits in a finally after an empty try because a thread abort does not
            // interrupt a finally block. The count and the incremented flag are therefore set
            // together or not at all.
            try
            {
            }
            finally
            {
                System.Threading.Interlocked.Increment(ref appDomainCount);
                incremented = true;
            }

            // Stage methods such as InitializeDefaultDomain and RegisterUnloadEvents overwrite
            // errorMessage before they act, so a failure reports the text of the last stage that
            // began.
            InitializeStages(self);
        }
        catch (System.Exception ex)
        {
            // Cleanup runs only when the count was taken. A failure before the increment therefore
            // does not lower a count that this call never raised.
            if (incremented)
            {
                Cleanup(self, ex);
            }

            // Reads errorMessage as the exception text, so that handle must still be live here.
            // LanguageSupportDestroy must not have run yet.
            ThrowModuleLoadException(HandleGetText(&self->errorMessage), ex);
        }
        catch
        {
            if (incremented)
            {
                Cleanup(self, null);
            }

            ThrowModuleLoadException(HandleGetText(&self->errorMessage), null);
        }
    }

    /// <summary>
    /// Allocates the GCHandle behind errorMessage. Initialize and the stage methods write to it, so
    /// this must run before them and LanguageSupportDestroy after them.
    /// </summary>
    internal static unsafe CrtImplementationDetails.LanguageSupport* LanguageSupportCreate(CrtImplementationDetails.LanguageSupport* self)
    {
        HandleCreate(&self->errorMessage);
        return self;
    }

    internal static unsafe void LanguageSupportDestroy(CrtImplementationDetails.LanguageSupport* self)
    {
        HandleDestroy(&self->errorMessage);
    }

    /// <summary>
    /// Allocates a strong GCHandle with no target and keeps its IntPtr as a raw pointer. The
    /// managed object set later stays alive even though self lives in unmanaged memory.
    /// </summary>
    internal static unsafe gcroot* HandleCreate(gcroot* self)
    {
        var handlePointer = (System.IntPtr)System.Runtime.InteropServices.GCHandle.Alloc(null);
        self->handle = (void*)handlePointer;
        return self;
    }

    /// <summary>
    /// Frees the handle and nulls the field. A later HandleSetText or HandleGetText on the same
    /// gcroot would use a freed handle, so this must be the last call.
    /// </summary>
    internal static unsafe void HandleDestroy(gcroot* self)
    {
        var handlePointer = (System.IntPtr)self->handle;
        var handle = (System.Runtime.InteropServices.GCHandle)handlePointer;
        handle.Free();
        self->handle = null;
    }

    /// <summary>
    /// Replaces the target of the existing handle, so each new message allocates no new handle.
    /// </summary>
    internal static unsafe gcroot* HandleSetText(gcroot* self, string t)
    {
        var handlePointer = (System.IntPtr)self->handle;
        var handle = (System.Runtime.InteropServices.GCHandle)handlePointer;
        handle.Target = t;
        return self;
    }

    /// <summary>
    /// The cast throws InvalidCastException if the target is not a string. A null target yields
    /// null.
    /// </summary>
    internal static unsafe string HandleGetText(gcroot* self)
    {
        var handlePointer = (System.IntPtr)self->handle;
        var handle = (System.Runtime.InteropServices.GCHandle)handlePointer;
        return (string)handle.Target;
    }

    /// <summary>
    /// Turns the stored IntPtr back into a GCHandle and boxes it as ValueType, so that null can
    /// stand for no handle.
    /// </summary>
    internal static unsafe System.ValueType GetLockHandle()
    {
        if (null != lockHandle)
        {
            var handlePointer = (System.IntPtr)lockHandle;
            return (System.ValueType)System.Runtime.InteropServices.GCHandle.FromIntPtr(handlePointer);
        }

        return null;
    }

    internal static bool IsLockInitialized()
    {
        return null != GetLockObject();
    }

    /// <summary>
    /// Creates a new object only when no lock object exists. The count restarts at 0 in that case
    /// and is then raised, so the first call leaves lockCount at 1 and each later call adds one.
    /// lockHandle is cleared before SetLockObject stores the new object.
    /// </summary>
    internal static unsafe void InitializeLock()
    {
        if (!IsLockInitialized())
        {
            var lockObject = new object();
            lockHandle = null;
            SetLockObject(lockObject);
            lockCount = 0;
        }

        lockCount++;
    }

    /// <summary>
    /// Enters the monitor only when the lock object exists, and returns whether it did. Call
    /// ExitLock only after a true result, because Monitor.Exit on a monitor the thread does not own
    /// throws SynchronizationLockException.
    /// </summary>
    internal static bool EnterLock()
    {
        var result = false;
        if (IsLockInitialized())
        {
            System.Threading.Monitor.Enter(GetLockObject());
            result = true;
        }

        return result;
    }

    internal static bool ExitLock()
    {
        var result = false;
        if (IsLockInitialized())
        {
            System.Threading.Monitor.Exit(GetLockObject());
            result = true;
        }

        return result;
    }

    /// <summary>
    /// Adds one lock reference through InitializeLock and reports whether a lock object now exists.
    /// Each such call needs a matching ReleaseLock.
    /// </summary>
    internal static bool EnsureLock()
    {
        InitializeLock();
        return IsLockInitialized();
    }

    /// <summary>
    /// When the last reference is released, the lock is torn down by DestroyLock.
    /// </summary>
    internal static void ReleaseLock()
    {
        // Example: two EnsureLock calls raise lockCount to 2. The first ReleaseLock leaves 1 and
        // the lock stays; the second reaches 0, and DestroyLock runs.
        lockCount--;
        if (lockCount == 0)
        {
            DestroyLock();
        }
    }

    /// <summary>
    /// Sets up the encoded at-exit table with 32 pointer slots. The begin and end pointers start out
    /// equal because the list is empty.
    /// </summary>
    internal static unsafe int _initatexit_m()
    {
        var result = 0;
        if (EnsureLock())
        {
            // The block holds 32 pointers, so its byte size depends on the platform: 256 bytes
            // with 8-byte pointers and 128 with 4-byte pointers.
            var memory = System.Runtime.InteropServices.Marshal.AllocHGlobal(32 * sizeof(void*));
            // Only the encoded form is kept. Code that walks the list must call _decode_pointer to
            // get back the address AllocHGlobal returned.
            __onexitbegin_m = _encode_pointer(memory.ToPointer());
            __onexitend_m = __onexitbegin_m;
            __exit_list_size = 32u;
            // Stays 0 without allocating anything when EnsureLock fails.
            result = 1;
        }

        return result;
    }

    /// <summary>
    /// Builds the same 32-slot encoded table as _initatexit_m, but in the app-domain fields. It
    /// returns 1 whether or not EnsureLock succeeded; when it fails, the fields keep their earlier
    /// values.
    /// </summary>
    internal static unsafe int _initatexit_app_domain()
    {
        if (EnsureLock())
        {
            var memory = System.Runtime.InteropServices.Marshal.AllocHGlobal(32 * sizeof(void*));
            __onexitbegin_app_domain = _encode_pointer(memory.ToPointer());
            __onexitend_app_domain = __onexitbegin_app_domain;
            __exit_list_size_app_domain = 32u;
        }

        return 1;
    }

    internal static System.ModuleHandle GetThisModuleHandle()
    {
        // Uses the module that defines ThisModule, so tokens resolved through this handle refer to
        // this module's metadata.
        return typeof(CrtImplementationDetails.ThisModule).Module.ModuleHandle;
    }

    /// <summary>
    /// Treats the bits of methodToken as a metadata method token and resolves it in this module. It
    /// returns the runtime's native entry point for that method as a callable pointer.
    /// </summary>
    internal static unsafe delegate*<void*> ResolveFunctionPointer(delegate*<void*> methodToken)
    {
        var moduleHandle = GetThisModuleHandle();
        // The int cast keeps only the low 32 bits of the pointer value, which must hold the token.
        var runtimeMethodHandle = moduleHandle.ResolveMethodHandle((int)methodToken);
        var functionPointer = runtimeMethodHandle.GetFunctionPointer();
        return (delegate*<void*>)functionPointer.ToPointer();
    }

    /// <summary>
    /// Both branches call Afx throw helpers. Callers such as AllocateWideBuffer rely on those
    /// helpers not returning, because their argument checks would otherwise fall through to a
    /// dereference.
    /// </summary>
    internal static void ThrowHResult(int hr)
    {
        if (hr == -2147024882)
        {
            AfxThrowMemoryException();
        }
        else
        {
            AfxThrowOleException(hr);
        }
    }

    internal static int _AfxInitManaged()
    {
        int result = 0;
        return result;
    }

    internal static unsafe int GetFileStatus(sbyte* _Filename, stat* _Stat)
    {
        // The return value of _stat64i32 is passed through unchanged. The caller's buffer must
        // have the _stat64i32 layout.
        return _stat64i32(_Filename, (_stat64i32*)_Stat);
    }

    internal static unsafe int GetParamCount(CRecordset* recordset)
    {
        return recordset->m_nParams;
    }

    internal static float fnMyWin32Function(float fWhat, float fSrc)
    {
        // The product is computed in double and narrowed once. For example, fWhat 2 and fSrc 3
        // give 2 * 3 + 10 = 16.
        return (float)((double)fWhat * (double)fSrc + 10.0);
    }

    internal static unsafe void TT1(float* arr, int len)
    {
        // Fills arr[0] through arr[len - 1] with i + 0.5, so len 3 gives 0.5, 1.5 and 2.5. A len
        // of 0 or less writes nothing.
        int i = 0;
        while (i < len)
        {
            arr[i] = (float)(double)i + 0.5f;
            i++;
        }
    }

    internal static unsafe void xbar_avg(float* arr, int cnt, float* b_pr_op, float* b_pr_hi, float* b_pr_lo, float* b_pr_cl)
    {
        // Each slot gets the mean of that bar's high, low and close; 110, 90 and 100 give 100.
        // Every input array must hold at least cnt values.
        int i = 0;
        while (i < cnt)
        {
            arr[i] = (float)(((double)b_pr_hi[i] + (double)b_pr_lo[i] + b_pr_cl[i]) / 3.0);
            i++;
        }
    }

    internal static unsafe void wt_avg(int no_days, float* arr, int inp, int cnt, float* b_pr, float VS)
    {
        // Builds a linearly weighted average over no_days bars. The newest bar weighs no_days and
        // the oldest weighs 1, and the total is divided by weightSum. The result for the window
        // ending at bar i - 1 goes to arr[i - 1], so the first no_days - 1 slots stay 0.
        int weightSum = 0;
        int i;
        for (i = 0; i < cnt; i++)
        {
            arr[i] = 0.0f;
        }

        // When no_days is equal to or above cnt, the output stays all zero.
        if (no_days >= cnt)
        {
            return;
        }

        // weightSum comes to no_days * (no_days + 1) / 2, for example 6 when no_days is 3.
        for (i = no_days; i > 0; i--)
        {
            weightSum += i;
        }

        // Trace with no_days 3 and b_pr 1, 2, 3, 4 (cnt 4): i = 3 gives (3*3 + 2*2 + 1*1) / 6 ≈
        // 2.333 in arr[2], and i = 4 gives (4*3 + 3*2 + 2*1) / 6 ≈ 3.333 in arr[3]. The loop runs
        // up to i == cnt so the last bar is included.
        for (i = no_days; i <= cnt; i++)
        {
            var sum = 0.0f;
            var weight = no_days;
            for (var j = i - 1; j >= i - no_days; j--)
            {
                sum = (float)((double)sum + (double)b_pr[j] * (double)(float)weight);
                weight--;
            }

            arr[i - 1] = (float)((double)sum / (double)(float)weightSum);
        }

        // VS shifts the whole line by a percentage: VS 5 multiplies each slot by 1.05 and VS -2 by
        // 0.98. Slots that are still 0 stay 0.
        if (VS != 0.0)
        {
            for (i = 0; i < cnt; i++)
            {
                arr[i] = (float)((double)arr[i] * (100.0 + VS) / 100.0);
            }
        }
    }

    internal static unsafe void simavg(int no_days, float* arr, int inp, int cnt, float* b_pr, float VS)
    {
        // Builds a simple moving average from a running sum, so each bar costs one add and one
        // subtract. With no_days equal to cnt it still fills the last slot; only no_days above cnt
        // leaves the output all zero.
        var i = 0;
        while (i < cnt)
        {
            arr[i] = 0.0f;
            i++;
        }

        if (no_days > cnt)
        {
            return;
        }

        var sum = 0.0f;
        // Primes the sum with the first no_days values. That sum gives the first average, at
        // arr[no_days - 1].
        for (i = 0; i < no_days; i++)
        {
            sum = (float)((double)sum + (double)b_pr[i]);
        }

        for (i = no_days - 1; i < cnt; i++)
        {
            // From the second window on, the bar leaving the window is subtracted and the new bar
            // added. With no_days 3 and b_pr 1, 2, 3, 4, sum 6 gives arr[2] = 2, then 6 - 1 + 4 =
            // 9 gives arr[3] = 3. The sum is rounded to float at each step.
            var value = (i >= no_days) ? ((float)((double)sum - (double)b_pr[i - no_days] + (double)b_pr[i])) : sum;
            sum = value;
            value = (float)((double)value / (double)(float)no_days);
            arr[i] = value;
        }

        if (VS != 0.0)
        {
            for (i = 0; i < cnt; i++)
            {
                arr[i] = (float)((double)arr[i] * (100.0 + VS) / 100.0);
            }
        }
    }

    internal static unsafe void exp_avgan(int inp_pr, float* inp_arr, float* out_arr, int no_days, uint uMaxD, float* b_pr)
    {
        // Builds an exponential average with alpha = 2 / (no_days + 1). A non-negative inp_pr
        // reads b_pr from bar 0. A negative inp_pr reads inp_arr, starting at its first nonzero
        // entry, so leading zero slots like those simavg and wt_avg leave are skipped.
        var i = 0u;
        var previous = 0.0f;
        while (i < uMaxD)
        {
            out_arr[i] = 0.0f;
            i++;
        }

        i = 0u;
        if (inp_pr < 0)
        {
            while (i < uMaxD && inp_arr[i] == 0.0)
            {
                i++;
            }
        }

        // When every scanned input is zero, or uMaxD is 0, all output slots stay 0.
        if (i == uMaxD)
        {
            return;
        }

        // The seed is the first input value itself. With inp_pr non-negative, i is still 0 here,
        // so the seed is b_pr[0].
        out_arr[i] = ((inp_pr >= 0) ? (*b_pr) : inp_arr[i]);
        previous = out_arr[i];
        for (i++; i < uMaxD; i++)
        {
            var current = ((inp_pr >= 0) ? b_pr[i] : inp_arr[i]);
            // Trace with no_days 3, so alpha 0.5: previous 10 and current 14 give (14 - 10) * 2 /
            // 4 + 10 = 12.
            out_arr[i] = (float)((((double)current - (double)previous) * 2.0 / (float)(no_days + 1)) + (double)previous);
            previous = out_arr[i];
        }
    }

    /// <summary>
    /// Exponential average of b_pr seeded with b_pr[0], with alpha = 2 / (no_days + 1). Unlike
    /// simavg, every slot from 0 on is filled. The series must be longer than no_days, or the
    /// output stays all zero.
    /// </summary>
    internal static unsafe void expo_avg(int no_days, float* arr, int inp, int cnt, float* b_pr, float VS)
    {
        var i = 0;
        for (i = 0; i < cnt; i++)
        {
            arr[i] = 0.0f;
        }

        if (no_days >= cnt)
        {
            return;
        }

        i = 0;
        arr[i] = *b_pr;
        var previous = arr[i];
        for (i++; i < cnt; i++)
        {
            var current = b_pr[i];
            // Trace with no_days 4, so alpha 0.4: previous 10 and current 15 give (15 - 10) * 2 /
            // 5 + 10 = 12. A next bar of 12 then gives 12 again.
            arr[i] = (float)(((double)(current - previous) * 2.0 / (float)(no_days + 1)) + (double)previous);
            previous = arr[i];
        }

        // The percentage shift is applied after the whole average is built, so it does not feed
        // back into later bars.
        if (VS != 0.0)
        {
            for (i = 0; i < cnt; i++)
            {
                arr[i] = (float)((double)arr[i] * (100.0 + VS) / 100.0);
            }
        }
    }

    internal static unsafe void expo_avg_double(int no_days, float* arr, int inp, int cnt, double* b_pr, float VS)
    {
        // Works like expo_avg but reads a double series. Each input is narrowed to float before
        // the difference, so the output matches expo_avg run on the same values rounded to float.
        var i = 0;
        for (i = 0; i < cnt; i++)
        {
            arr[i] = 0.0f;
        }

        if (no_days >= cnt)
        {
            return;
        }

        i = 0;
        arr[i] = (float)(*b_pr);
        var previous = arr[i];
        for (i++; i < cnt; i++)
        {
            var current = (float)b_pr[i];
            arr[i] = (float)(((double)(current - previous) * 2.0 / (float)(no_days + 1)) + (double)previous);
            previous = arr[i];
        }

        if (VS != 0.0)
        {
            for (i = 0; i < cnt; i++)
            {
                arr[i] = (float)((double)arr[i] * (100.0 + VS) / 100.0);
            }
        }
    }

    internal static unsafe float std_deviation2(int n_days, int n_element, float* b_pr)
    {
        // Computes the sample standard deviation, dividing by n_days - 1, of b_pr[n_element -
        // n_days] through b_pr[n_element - 1]. n_element must be at least n_days so the window
        // does not begin before b_pr.
        var i = n_element - n_days;
        var sumOfSquares = 0.0f;
        var deviation = 0.0f;
        var mean = 0.0f;
        while (i < n_element)
        {
            mean = (float)((double)mean + (double)b_pr[i]);
            i++;
        }

        // With n_days 0 the summing loop ran zero times, and 0 is returned before any division.
        if (n_days == 0)
        {
            return 0.0f;
        }

        // Trace with values 2, 4, 6: the mean is 4 and the squared deviations are 4 + 0 + 4 = 8.
        // Then 8 / 2 = 4, and the square root gives 2.
        mean = (float)((double)mean / (double)(float)n_days);
        i = n_element - n_days;
        while (i < n_element)
        {
            deviation = (float)((double)b_pr[i] - (double)mean);
            deviation = (float)((double)deviation * (double)deviation);
            sumOfSquares = (float)((double)sumOfSquares + (double)deviation);
            i++;
        }

        return sqrt((float)((double)sumOfSquares / (double)(float)(n_days - 1)));
    }

    internal static unsafe void pivotmod(int cnt, float* arr, float* arr1, float* arr2, float* arr3, float* arr4, float* hi, float* lo, float* cl, float* op)
    {
        // Like pivot, but the base value weights the high twice when the close is above the open,
        // and the low twice otherwise, with a divisor of 4. The four derived lines use the same
        // formulas as pivot.
        int i = 0;
        while (i < cnt)
        {
            // A close equal to the open takes the low-weighted branch.
            if ((double)cl[i] > (double)op[i])
            {
                arr[i] = (float)((double)(hi[i] * 2.0 + lo[i] + cl[i]) / 4.0);
            }
            else
            {
                arr[i] = (float)((double)(hi[i] + lo[i] * 2.0 + cl[i]) / 4.0);
            }

            // Trace with high 110, low 90, close 100 and open 95: the close is above the open, so
            // arr = (220 + 90 + 100) / 4 = 102.5. Then arr1 = 115, arr2 = 122.5, arr3 = 95 and
            // arr4 = 82.5.
            arr1[i] = (float)((double)arr[i] * 2.0 - (double)lo[i]);
            arr2[i] = (float)((double)arr[i] + (double)hi[i] - (double)lo[i]);
            arr3[i] = (float)((double)arr[i] * 2.0 - (double)hi[i]);
            arr4[i] = (float)((double)arr[i] - (double)hi[i] + (double)lo[i]);
            i++;
        }
    }

    internal static unsafe void pivot(int cnt, float* arr, float* arr1, float* arr2, float* arr3, float* arr4, float* hi, float* lo, float* cl, int no_days)
    {
        // For each bar, arr is the mean of high, low and close. Then arr1 = 2*arr - low, arr2 =
        // arr + (high - low), arr3 = 2*arr - high and arr4 = arr - (high - low). Example: high
        // 110, low 90, close 100 give 100, 110, 120, 90 and 80.
        int i = 0;
        while (i < cnt)
        {
            arr[i] = (float)(((double)hi[i] + (double)lo[i] + cl[i]) / 3.0);
            arr1[i] = (float)((double)arr[i] * 2.0 - (double)lo[i]);
            arr2[i] = (float)((double)arr[i] + (double)hi[i] - (double)lo[i]);
            arr3[i] = (float)((double)arr[i] * 2.0 - (double)hi[i]);
            arr4[i] = (float)((double)arr[i] - (double)hi[i] + (double)lo[i]);
            i++;
        }
    }

    internal static unsafe void b_band_stddev(float std_dev, int cnt, float* arr, float* inp_arr, int nodays, float* b_pr, float* arr2)
    {
        // Writes an upper line to arr and a lower line to arr2, std_dev deviations around inp_arr.
        // A middle of 100, deviation 2 and std_dev 2 give 104 and 96. Slots before nodays are not
        // written and keep what they held.
        for (var i = nodays; i < cnt; i++)
        {
            // Passing i + 1 as n_element takes the deviation of the nodays bars ending at bar i, the
            // same window as the middle line.
            var deviation = std_deviation2(nodays, i + 1, b_pr);
            arr[i] = (float)((double)inp_arr[i] + (double)deviation * (double)std_dev);
            arr2[i] = (float)((double)inp_arr[i] - (double)deviation * (double)std_dev);
        }
    }

    internal static unsafe void envelop(float percnt, int cnt, float* arr, float* inp_arr, int nodays)
    {
        // Shifts inp_arr by percnt percent from bar nodays on, so 200 with percnt -3 gives 194.
        // Slots before nodays keep their prior contents.
        for (var i = nodays; i < cnt; i++)
        {
            var offset = (float)((double)inp_arr[i] * (double)percnt / 100.0);
            arr[i] = (float)((double)inp_arr[i] + (double)offset);
        }
    }

    internal static int AddTime(int currTime, int noofSecs)
    {
        // Adds a number of seconds to a time packed as HHMMSS. Any result at or beyond hour 24 is
        // clamped to 235959.
        int newSecond;
        int second;
        var addSeconds = 0;
        var addMinutes = 0;
        var addHours = 0;
        if (noofSecs >= 60)
        {
            // Splits noofSecs into hours, minutes and seconds; 3725 becomes 1 hour, 2 minutes and
            // 5 seconds.
            addMinutes = noofSecs / 60;
            addSeconds = noofSecs - addMinutes * 60;
            if (addMinutes >= 60)
            {
                addHours = addMinutes / 60;
                addMinutes -= addHours * 60;
            }
        }
        else
        {
            addSeconds = noofSecs;
        }

        // Unpacks currTime: 93045 gives hour 9, minute 930 - 900 = 30 and second 93045 - 90000 -
        // 3000 = 45.
        var hour = currTime / 10000;
        second = currTime / 100;
        var minute = second - hour * 100;
        second = currTime - hour * 10000 - minute * 100;
        hour += addHours;
        minute += addMinutes;
        // For a valid HHMMSS currTime, each part is below 60 before the add, so a single
        // subtraction of 60 is enough for the carry.
        if (minute >= 60)
        {
            hour++;
            minute -= 60;
        }

        newSecond = second + addSeconds;
        // A seconds carry adds one minute. When that minute reaches 60 it also adds one hour and
        // resets the minute to 0.
        if (newSecond >= 60)
        {
            minute++;
            if (minute == 60)
            {
                hour++;
                minute = 0;
            }

            newSecond -= 60;
        }

        // Trace: 93045 plus 3725 seconds gives hour 10, minute 32 and second 50, returned as
        // 103250.
        if (hour < 24)
        {
            return hour * 10000 + minute * 100 + newSecond;
        }

        // Trace: 235930 plus 45 seconds carries second 75 into minute 60 and then hour 24, so this
        // clamp is returned instead of a time past midnight.
        return 235959;
    }

    internal static int compare_double(double f1, double f2)
    {
        // Returns 1 when the two values differ by less than 1e-8 and 0 otherwise, so 1 means equal
        // rather than an ordering. For example, 1.0 and 1.000000005 give 1.
        var epsilon = 1E-08;
        if (f1 - epsilon < f2 && f1 + epsilon > f2)
        {
            return 1;
        }

        return 0;
    }

    internal static unsafe int check_1_2_3(float* arCoreOpen, float* arCoreHigh, float* arCoreLow, float* arCoreClose, int nCount, int nLastNoDays, int* d1, int* d2, int* d3, int* d4)
    {
        // Scans the last nLastNoDays bars for four alternating swing points. Positive states
        // follow a local low (1), a local high (2), a local low (3) and a final local high (4);
        // negative states mirror this starting from a local high. d1 to d4 get each point's bar
        // index and move while that extreme keeps extending.
        var state = 0;
        var highMark = 0.0f;
        var lowMark = 0.0f;
        var lowAtHigh = 0.0f;
        var highAtLow = 0.0f;
        // At least two bars must come before the window, so the first bar checked always has a
        // left neighbour for the i - 1 tests.
        if (nLastNoDays + 2 > nCount)
        {
            return state;
        }

        int i;
        for (i = nCount - nLastNoDays; i < nCount; i++)
        {
            // The last bar has no right neighbour, so the scan stops one bar short and returns the
            // state reached. Any d value not reached keeps what the caller passed in.
            if (i + 1 >= nCount)
            {
                return state;
            }

            if (state == 0)
            {
                // A local low is a low below the lows on both sides, and it is tested before the
                // local high. A bar that is both therefore starts the positive sequence. The bar's
                // high is kept as highAtLow for the next test.
                if ((double)arCoreLow[i + 1] > (double)arCoreLow[i] && (double)arCoreLow[i - 1] > (double)arCoreLow[i])
                {
                    state = 1;
                    lowMark = arCoreLow[i];
                    highAtLow = arCoreHigh[i];
                    *d1 = i;
                }
                else if ((double)arCoreHigh[i] > (double)arCoreHigh[i + 1] && (double)arCoreHigh[i] > (double)arCoreHigh[i - 1])
                {
                    state = -1;
                    highMark = arCoreHigh[i];
                    lowAtHigh = arCoreLow[i];
                    *d1 = i;
                }

                continue;
            }

            if (state == 1)
            {
                // A lower low before any qualifying high moves point 1 instead of advancing.
                // highAtLow keeps the value from the bar where point 1 was first found.
                if ((double)arCoreLow[i] < (double)lowMark)
                {
                    *d1 = i;
                    lowMark = arCoreLow[i];
                    continue;
                }

                // Advances only on a local high that is above highAtLow.
                if ((double)arCoreHigh[i] > (double)arCoreHigh[i + 1] && (double)arCoreHigh[i] > (double)arCoreHigh[i - 1] && (double)arCoreHigh[i] > (double)highAtLow)
                {
                    state = 2;
                    highMark = arCoreHigh[i];
                    lowAtHigh = arCoreLow[i];
                    *d2 = i;
                }

                continue;
            }

            if (state == 2)
            {
                if ((double)arCoreHigh[i] > (double)highMark)
                {
                    *d2 = i;
                    highMark = arCoreHigh[i];
                    continue;
                }

                // Advances to point 3 on a local low below lowAtHigh. lowAtHigh was recorded when
                // point 2 was first found and is not updated when point 2 moves.
                if ((double)arCoreLow[i + 1] > (double)arCoreLow[i] && (double)arCoreLow[i - 1] > (double)arCoreLow[i] && (double)lowAtHigh > (double)arCoreLow[i])
                {
                    state = 3;
                    *d3 = i;
                    lowMark = arCoreLow[i];
                    highAtLow = arCoreHigh[i];
                }

                continue;
            }

            if (state == 3)
            {
                if ((double)arCoreLow[i] < (double)lowMark)
                {
                    *d3 = i;
                    lowMark = arCoreLow[i];
                    continue;
                }

                // Completion: a local high above the high recorded at point 3 stores d4 and
                // returns 4 at once.
                if ((double)arCoreHigh[i] > (double)arCoreHigh[i + 1] && (double)arCoreHigh[i] > (double)arCoreHigh[i - 1] && (double)arCoreHigh[i] > (double)highAtLow)
                {
                    *d4 = i;
                    return 4;
                }
            }

            // The negative branch mirrors the positive one with highs and lows swapped, and ends
            // by returning -4.
            if (state == -1)
            {
                if ((double)arCoreHigh[i] > (double)highMark)
                {
                    *d1 = i;
                    highMark = arCoreHigh[i];
                    continue;
                }

                if ((double)arCoreLow[i + 1] > (double)arCoreLow[i] && (double)arCoreLow[i - 1] > (double)arCoreLow[i] && (double)lowAtHigh > (double)arCoreLow[i])
                {
                    state = -2;
                    lowMark = arCoreLow[i];
                    highAtLow = arCoreHigh[i];
                    *d2 = i;
                }

                continue;
            }

            if (state == -2)
            {
                if ((double)arCoreLow[i] < (double)lowMark)
                {
                    *d2 = i;
                    lowMark = arCoreLow[i];
                    continue;
                }

                if ((double)arCoreHigh[i] > (double)arCoreHigh[i + 1] && (double)arCoreHigh[i] > (double)arCoreHigh[i - 1] && (double)arCoreHigh[i] > (double)highAtLow)
                {
                    *d3 = i;
                    state = -3;
                    highMark = arCoreHigh[i];
                    lowAtHigh = arCoreLow[i];
                }

                continue;
            }

            if (state == -3)
            {
                if ((double)arCoreHigh[i] > (double)highMark)
                {
                    *d3 = i;
                    highMark = arCoreHigh[i];
                    continue;
                }

                if ((double)arCoreLow[i + 1] > (double)arCoreLow[i] && (double)arCoreLow[i - 1] > (double)arCoreLow[i] && (double)lowAtHigh > (double)arCoreLow[i])
                {
                    *d4 = i;
                    return -4;
                }
            }
        }

        // Returns how far the sequence got: 0 when no first point was found, otherwise a value
        // from -3 to 3.
        return state;
    }

    internal static unsafe bool StringEquals(ATL.CStringT* str1, char* psz2)
    {
        // True only when StringCompare reports 0.
        return 0 == StringCompare(str1, psz2);
    }

    internal static unsafe ATL.CA2WEX* AnsiToWideCreate(ATL.CA2WEX* self, sbyte* psz)
    {
        // m_psz points either into the inline buffer 4 bytes into this object or to a heap block.
        // Destroy frees only the heap case.
        self->m_psz = (char*)((nint)self + 4);
        // m_psz must point at the inline buffer before conversion, because the allocation helpers
        // choose between inline and heap by comparing against that address.
        AnsiToWideConvert(self, psz, GetConversionCodePage());
        return self;
    }

    internal static unsafe void AnsiToWideDestroy(ATL.CA2WEX* self)
    {
        // Frees m_psz only when a conversion moved it to the heap. 128 is the inline capacity in
        // characters, the same figure the allocation helpers are given.
        FreeWideBuffer(self->m_psz, (char*)((nint)self + 4), 128);
    }

    internal static unsafe char* AnsiToWideGet(ATL.CA2WEX* self)
    {
        return self->m_psz;
    }

    internal static unsafe ATL.CW2AEX* WideToAnsiCreate(ATL.CW2AEX* self, char* psz)
    {
        // Uses the same layout as AnsiToWideCreate: m_psz starts at the inline buffer four bytes
        // into the object, which here holds 128 bytes.
        self->m_psz = (sbyte*)((nint)self + 4);
        WideToAnsiConvert(self, psz, GetConversionCodePage());
        return self;
    }

    internal static unsafe void WideToAnsiDestroy(ATL.CW2AEX* self)
    {
        FreeAnsiBuffer(self->m_psz, (sbyte*)((nint)self + 4), 128);
    }

    internal static unsafe sbyte* WideToAnsiGet(ATL.CW2AEX* self)
    {
        return self->m_psz;
    }

    internal static unsafe void AnsiToWideConvert(ATL.CA2WEX* self, sbyte* psz, uint nCodePage)
    {
        // A null psz leaves m_psz null. AnsiToWideDestroy then passes that null to free, since it
        // differs from the inline address.
        if (psz == null)
        {
            self->m_psz = null;
            return;
        }

        // The count includes the terminator so the result is terminated too. "abc" gives 4 and
        // fits the 128-character inline buffer, while a 200-byte string needs 201 and moves to the
        // heap.
        var sourceLength = lstrlenA(psz) + 1;
        var bufferLength = sourceLength;
        AllocateWideBuffer(&self->m_psz, bufferLength, (char*)((nint)self + 4), 128);
        var failed = 0 == MultiByteToWideChar(nCodePage, 0u, psz, sourceLength, self->m_psz, bufferLength);
        // On an insufficient-buffer error, the code queries the size needed with a null output
        // buffer, resizes to it and tries once more. Any other failure, or a second failure, goes
        // to ThrowLastError.
        if (failed && GetLastError() == ErrorInsufficientBuffer)
        {
            bufferLength = MultiByteToWideChar(nCodePage, 0u, psz, sourceLength, null, 0);
            AllocateWideBuffer(&self->m_psz, bufferLength, (char*)((nint)self + 4), 128);
            failed = 0 == MultiByteToWideChar(nCodePage, 0u, psz, sourceLength, self->m_psz, bufferLength);
        }

        if (failed)
        {
            ThrowLastError();
        }
    }

    internal static unsafe void WideToAnsiConvert(ATL.CW2AEX* self, char* psz, uint nConvertCodePage)
    {
        if (psz == null)
        {
            self->m_psz = null;
            return;
        }

        var sourceLength = lstrlenW(psz) + 1;
        // Four bytes are reserved per wide character to leave room for multibyte output. So 31
        // characters plus the terminator need exactly 128 and stay inline, while 32 characters
        // need 132 and go to the heap even when they are plain ASCII.
        var bufferLength = sourceLength * 4;
        AllocateAnsiBuffer(&self->m_psz, bufferLength, (sbyte*)((nint)self + 4), 128);
        var failed = 0 == WideCharToMultiByte(nConvertCodePage, 0u, psz, sourceLength, self->m_psz, bufferLength, null, null);
        if (failed && GetLastError() == ErrorInsufficientBuffer)
        {
            bufferLength = WideCharToMultiByte(nConvertCodePage, 0u, psz, sourceLength, null, 0, null, null);
            AllocateAnsiBuffer(&self->m_psz, bufferLength, (sbyte*)((nint)self + 4), 128);
            failed = 0 == WideCharToMultiByte(nConvertCodePage, 0u, psz, sourceLength, self->m_psz, bufferLength, null, null);
        }

        if (failed)
        {
            ThrowLastError();
        }
    }

    internal static unsafe int CopyPath(PathBuffer* _Dest, sbyte* _Source)
    {
        // The destination is treated as 260 bytes, so PathBuffer must be at least that large. The
        // strcpy_s result, 0 on success, is returned unchanged.
        return strcpy_s((sbyte*)_Dest, 260u, _Source);
    }

    internal static unsafe void FreeWideBuffer(char* pBuff, char* pszFixedBuffer, int nFixedBufferLength)
    {
        // Frees pBuff only when it is not the inline buffer, which lives inside the converter
        // object and was never allocated on the heap.
        if (pBuff != pszFixedBuffer)
        {
            free(pBuff);
        }
    }

    internal static unsafe void FreeAnsiBuffer(sbyte* pBuff, sbyte* pszFixedBuffer, int nFixedBufferLength)
    {
        if (pBuff != pszFixedBuffer)
        {
            free(pBuff);
        }
    }

    internal static unsafe void AllocateWideBuffer(char** ppBuff, int nLength, char* pszFixedBuffer, int nFixedBufferLength)
    {
        // Points *ppBuff at a buffer of at least nLength wide characters. From the heap, it
        // resizes with _recalloc while the length exceeds the inline size, otherwise frees and
        // goes back inline. From the inline buffer, it uses calloc when the length is too big,
        // otherwise stays inline; a length equal to the inline size stays inline.
        if (ppBuff == null)
        {
            // These argument checks guard the code below only because ThrowHResult does not
            // return.
            ThrowHResult(-2147024809);
        }

        if (nLength < 0)
        {
            ThrowHResult(-2147024809);
        }

        if (pszFixedBuffer == null)
        {
            ThrowHResult(-2147024809);
        }

        if (*ppBuff != pszFixedBuffer)
        {
            if (nLength > nFixedBufferLength)
            {
                // _recalloc keeps the old block when it fails. The throw comes before *ppBuff is
                // overwritten, so FreeWideBuffer can still free that block later.
                var buffer = (char*)_recalloc(*ppBuff, (uint)nLength, 2u);
                if (buffer == null)
                {
                    ThrowHResult(-2147024882);
                }

                *ppBuff = buffer;
            }
            else
            {
                free(*ppBuff);
                *ppBuff = pszFixedBuffer;
            }
        }
        else if (nLength > nFixedBufferLength)
        {
            *ppBuff = (char*)calloc((uint)nLength, 2u);
        }
        else
        {
            *ppBuff = pszFixedBuffer;
        }

        // Catches a null returned by calloc on the path from inline to heap.
        if (*ppBuff == null)
        {
            ThrowHResult(-2147024882);
        }
    }

    internal static unsafe void AllocateAnsiBuffer(sbyte** ppBuff, int nLength, sbyte* pszFixedBuffer, int nFixedBufferLength)
    {
        // Follows the same decision tree as AllocateWideBuffer with one-byte elements, so nLength
        // and nFixedBufferLength count bytes.
        if (ppBuff == null)
        {
            ThrowHResult(-2147024809);
        }

        if (nLength < 0)
        {
            ThrowHResult(-2147024809);
        }

        if (pszFixedBuffer == null)
        {
            ThrowHResult(-2147024809);
        }

        if (*ppBuff != pszFixedBuffer)
        {
            if (nLength > nFixedBufferLength)
            {
                var buffer = (sbyte*)_recalloc(*ppBuff, (uint)nLength, 1u);
                if (buffer == null)
                {
                    ThrowHResult(-2147024882);
                }

                *ppBuff = buffer;
            }
            else
            {
                free(*ppBuff);
                *ppBuff = pszFixedBuffer;
            }
        }
        else if (nLength > nFixedBufferLength)
        {
            *ppBuff = (sbyte*)calloc((uint)nLength, 1u);
        }
        else
        {
            *ppBuff = pszFixedBuffer;
        }

        if (*ppBuff == null)
        {
            ThrowHResult(-2147024882);
        }
    }

    internal static int HRESULT_FROM_WIN32(uint x)
    {
        // Keeps the low 16 bits of a positive Win32 code and sets 458752, which is 7 shifted left
        // by 16, plus the top bit. Example: 5 gives 5 | 458752 | 2147483648 = 2147942405, which
        // reads as -2147024891 as an int. Zero and values whose top bit is already set pass
        // through unchanged.
        var result = (int)x;
        if ((int)x > 0)
        {
            result = (int)((x & 0xFFFFu) | 458752u | 2147483648u);
        }

        return result;
    }

    internal static void ThrowLastError()
    {
        // GetLastError is read first, so nothing between the failing call and this point may
        // change the thread's last error.
        var error = GetLastError();
        ThrowHResult(HRESULT_FROM_WIN32(error));
    }

    internal static unsafe long TimeSpanGetDays(ATL.CTimeSpan* self)
    {
        // Gives whole days by integer division by 86400 seconds, truncating toward zero: 172799
        // gives 1 and -1 gives 0.
        return self->m_timeSpan / 86400;
    }

    internal static unsafe ATL.CTimeSpan* TimeSpanCreate(ATL.CTimeSpan* self, long time)
    {
        self->m_timeSpan = time;
        return self;
    }

    internal static unsafe ATL.CTimeSpan* TimeSpanCreate(ATL.CTimeSpan* self)
    {
        self->m_timeSpan = 0L;
        return self;
    }

    internal static double PowerInt(double _X, int _Y)
    {
        // Multiplies in _X for each set bit of the exponent while squaring _X, then takes the
        // reciprocal for a negative exponent. For 3^5 (bits 101): product 3, _X becomes 9 then 81,
        // product 243. 2^-3 gives 1/8 and an exponent of 0 gives 1. For int.MinValue, -_Y wraps to
        // itself, but the uint cast still gives the right magnitude of 2147483648.
        var exponent = (uint)((_Y < 0) ? (-_Y) : _Y);
        var product = 1.0;
        while (true)
        {
            if ((exponent & 1) != 0)
            {
                product *= _X;
            }

            exponent >>= 1;
            // Breaking here skips a final squaring that no remaining bit would use.
            if (exponent == 0)
            {
                break;
            }

            _X *= _X;
        }

        var result = (_Y < 0) ? (1.0 / product) : product;
        return result;
    }

    internal static double pow(double _X, int _Y)
    {
        return PowerInt(_X, _Y);
    }

    internal static double abs(double _X)
    {
        return fabs(_X);
    }

    internal static unsafe int MessageBox(HWND__* hWnd, char* lpText, char* lpCaption, uint uType)
    {
        return MessageBoxW(hWnd, lpText, lpCaption, uType);
    }

    internal static unsafe ATL.COleDateTime* DateTimeCreate(ATL.COleDateTime* self, int nYear, int nMonth, int nDay, int nHour, int nMin, int nSec)
    {
        // The return value of DateTimeSetDateTime is discarded here, and self is returned either
        // way.
        DateTimeSetDateTime(self, nYear, nMonth, nDay, nHour, nMin, nSec);
        return self;
    }

    internal static unsafe double DateTimeGetValue(ATL.COleDateTime* self)
    {
        return self->m_dt;
    }

    internal static unsafe ATL.COleDateTime* DateTimeNow(ATL.COleDateTime* self)
    {
        // Takes the current time from _time64 with a null argument, so only the return value
        // carries the time.
        DateTimeFromTime64(self, _time64(null));
        return self;
    }

    internal static unsafe int DateTimeFromSystemTime(ATL.COleDateTime* self, _SYSTEMTIME* systimeSrc)
    {
        // Writes straight into m_dt and returns the conversion result. m_status is not changed
        // here.
        return AtlConvertSystemTimeToVariantTime(systimeSrc, &self->m_dt);
    }

    internal static unsafe int DateTimeSetDate(ATL.COleDateTime* self, int nYear, int nMonth, int nDay)
    {
        // Sets the date with the time at 0:00:00.
        return DateTimeSetDateTime(self, nYear, nMonth, nDay, 0, 0, 0);
    }

    internal static unsafe void ObjectDestroy(CObject* self)
    {
    }

    internal static unsafe void ExceptionDestroy(CException* self)
    {
        // Only chains to the base ObjectDestroy, whose body is empty.
        ObjectDestroy(&self->baseObject);
    }

    internal static unsafe void OperatorDelete(void* p)
    {
        delete(p);
    }

    internal static unsafe void ObjectSerialize(CObject* self, CArchive* ar)
    {
    }

    internal static unsafe void ObjectAssertValid(CObject* self)
    {
    }

    internal static unsafe void ObjectDump(CObject* self, CDumpContext* dc)
    {
    }

    internal static unsafe ATL.COleDateTime* DateTimeCreate(ATL.COleDateTime* self, double dtSrc)
    {
        // Any double is accepted and marked valid, with no range check.
        self->m_dt = dtSrc;
        self->m_status = ATL.COleDateTime.DateTimeStatus.valid;
        return self;
    }

    internal static float logf(float _X)
    {
        // The double cast selects the double overload of log. Without it, log(float) and logf
        // would keep calling each other.
        return (float)log((double)_X);
    }

    internal static float log(float _X)
    {
        return logf(_X);
    }

    internal static unsafe ATL.COleDateTime.DateTimeStatus DateTimeGetStatus(ATL.COleDateTime* self)
    {
        return self->m_status;
    }

    internal static unsafe bool DateTimeGetAsSystemTime(ATL.COleDateTime* self, _SYSTEMTIME* sysTime)
    {
        // Short-circuits: an invalid status returns false without calling VariantTimeToSystemTime,
        // and sysTime is left as it was.
        return DateTimeGetStatus(self) == ATL.COleDateTime.DateTimeStatus.valid && 0 != VariantTimeToSystemTime(self->m_dt, sysTime);
    }

    internal static unsafe ATL.COleDateTime* DateTimeAssign(ATL.COleDateTime* self, double dtSrc)
    {
        // Has the same effect as DateTimeCreate(self, dtSrc), including resetting the status to
        // valid.
        self->m_dt = dtSrc;
        self->m_status = ATL.COleDateTime.DateTimeStatus.valid;
        return self;
    }

    internal static float abs(float _X)
    {
        return fabsf(_X);
    }

    internal static unsafe ATL.COleDateTime* DateTimeCreate(ATL.COleDateTime* self)
    {
        self->m_dt = 0.0;
        self->m_status = ATL.COleDateTime.DateTimeStatus.valid;
        return self;
    }

    internal static float fabsf(float _X)
    {
        // The double cast selects the double fabs. Without it, fabs(float) and fabsf would keep
        // calling each other.
        return (float)fabs((double)_X);
    }

    internal static float fabs(float _X)
    {
        return fabsf(_X);
    }

    internal static float sqrtf(float _X)
    {
        // The double cast selects the double sqrt, which keeps sqrt(float) and sqrtf from calling
        // each other.
        return (float)sqrt((double)_X);
    }

    internal static float sqrt(float _X)
    {
        return sqrtf(_X);
    }

    internal static uint GetConversionCodePage()
    {
        // Returns the constant code page 3 that both conversion wrappers pass on.
        var result = 3u;
        return result;
    }

    internal static unsafe ATL.IAtlStringMgr* GetStringManager()
    {
        var result = AfxGetStringManager();
        return result;
    }

    internal static unsafe ATL.CTime* TimeCreate(ATL.CTime* self, long time)
    {
        self->m_time = time;
        return self;
    }

    internal static unsafe long TimeGetValue(ATL.CTime* self)
    {
        return self->m_time;
    }
}
