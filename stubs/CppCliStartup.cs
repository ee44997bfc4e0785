// Stand-in for the C++/CLI runtime support (msvcm90.dll and the managed start-up code that the C++
// compiler links into a mixed-mode module): the module's start-up state, its per-process and
// per-app-domain exit tables, the lock handle, the unload registration and the load exceptions,
// with the module initializer that runs Initialize as a C++/CLI module constructor does. This
// build has no native DllMain and no native initializers.

namespace System.Runtime.CompilerServices
{
    // net48 does not declare it; the compiler needs only its name, and Mono runs the initializer.
    [AttributeUsage(AttributeTargets.Method, Inherited = false)]
    internal sealed class ModuleInitializerAttribute : Attribute
    {
    }
}

internal unsafe struct gcroot
{
    public void* handle;
}

internal enum __enative_startup_state
{
    __uninitialized,
    __initializing,
    __initialized
}

namespace CrtImplementationDetails
{
    internal static class Progress
    {
        internal enum State
        {
            NotStarted,
            Started,
            Completed
        }
    }

    internal struct LanguageSupport
    {
        public gcroot errorMessage;
    }

    internal class ThisModule
    {
    }
}

internal partial class Module1
{
    // uint.MaxValue: no native DllMain runs here, so no reason is recorded.
    internal static uint __native_dllmain_reason = uint.MaxValue;

    internal static uint __native_vcclrit_reason = uint.MaxValue;

    internal static __enative_startup_state __native_startup_state;

    internal static bool perProcessInitialized;

    internal static bool nativeInitialized;

    // The C runtime is never started here in this build, so this stays false.
    internal static bool runtimeStartedHere;

    // The number of app domains in which the module is initialized.
    internal static int appDomainCount;

    // Start and end of the encoded per-process exit table, and its number of slots.
    internal static unsafe void* __onexitbegin_m;

    internal static unsafe void* __onexitend_m;

    internal static uint __exit_list_size;

    [System.Runtime.CompilerServices.ModuleInitializer]
    internal static unsafe void ModuleConstructor()
    {
        CrtImplementationDetails.LanguageSupport languageSupport;
        LanguageSupportCreate(&languageSupport);
        try
        {
            Initialize(&languageSupport);
        }
        finally
        {
            LanguageSupportDestroy(&languageSupport);
        }
    }

    public static partial void RegisterModuleUninitializer(System.EventHandler p0)
    {
        System.AppDomain.CurrentDomain.DomainUnload += p0;
        System.AppDomain.CurrentDomain.ProcessExit += p0;
    }

    public static partial void ThrowModuleLoadException(string p0, System.Exception p1)
    {
        throw new System.Exception(p0, p1);
    }

    public static partial void ThrowNestedModuleLoadException(System.Exception p0, System.Exception p1)
    {
        var inner = new[] { p0, p1 };
        throw new System.AggregateException("The C++ module failed to load, and undoing its start-up failed too.", System.Array.FindAll(inner, e => e != null));
    }

    // The module has per-process start-up: its exit table and the RawDllMain attach.
    internal static bool NeedsPerProcessInitialization() => true;

    // No native initializers in this build.
    internal static bool NeedsNativeInitialization() => false;

    internal static void InitializePerProcess()
    {
        if (NeedsPerProcessInitialization() && !perProcessInitialized)
        {
            perProcessState = CrtImplementationDetails.Progress.State.Started;
            _initatexit_m();
            RawDllMainAttach();
            perProcessState = CrtImplementationDetails.Progress.State.Completed;
            perProcessInitialized = true;
        }
    }

    internal static unsafe void InitializeStages(CrtImplementationDetails.LanguageSupport* self)
    {
        isDefaultDomain = System.AppDomain.CurrentDomain.IsDefaultAppDomain();
        vtablesState = CrtImplementationDetails.Progress.State.Completed;
        if (IsInitializationPending())
        {
            InitializeDefaultDomain(self);
        }

        nativeState = CrtImplementationDetails.Progress.State.Completed;
        perAppDomainState = CrtImplementationDetails.Progress.State.Started;
        _initatexit_app_domain();
        perAppDomainState = CrtImplementationDetails.Progress.State.Completed;
        initialized = 1;
        RegisterUnloadEvents(self);
    }

    /// <summary>
    /// Appends fn, encoded, to the per-process exit table, doubling the table when it is full.
    /// Returns 0, or -1 when the table was never set up.
    /// </summary>
    internal static unsafe int _atexit_m(delegate*<void> fn)
    {
        if (__onexitbegin_m == null)
        {
            return -1;
        }

        EnterLock();
        try
        {
            var begin = (void**)_decode_pointer(__onexitbegin_m);
            var end = (void**)_decode_pointer(__onexitend_m);
            if (end - begin == __exit_list_size)
            {
                begin = (void**)System.Runtime.InteropServices.Marshal.ReAllocHGlobal((System.IntPtr)begin, (System.IntPtr)(2 * __exit_list_size * sizeof(void*))).ToPointer();
                end = begin + __exit_list_size;
                __exit_list_size *= 2;
                __onexitbegin_m = _encode_pointer(begin);
            }

            *end = _encode_pointer(fn);
            __onexitend_m = _encode_pointer(end + 1);
        }
        finally
        {
            ExitLock();
        }

        return 0;
    }

    internal static unsafe void _exit_callback()
    {
        RunExitTable(ref __onexitbegin_m, ref __onexitend_m, ref __exit_list_size);
    }

    internal static unsafe void _app_exit_callback()
    {
        RunExitTable(ref __onexitbegin_app_domain, ref __onexitend_app_domain, ref __exit_list_size_app_domain);
    }

    // Calls an exit table's functions newest first, frees it, clears it and drops the lock count
    // its set-up took.
    private static unsafe void RunExitTable(ref void* encodedBegin, ref void* encodedEnd, ref uint slots)
    {
        if (encodedBegin == null)
        {
            return;
        }

        var begin = (void**)_decode_pointer(encodedBegin);
        var end = (void**)_decode_pointer(encodedEnd);
        while (end > begin)
        {
            end--;
            ((delegate*<void>)_decode_pointer(*end))();
        }

        System.Runtime.InteropServices.Marshal.FreeHGlobal((System.IntPtr)begin);
        encodedBegin = null;
        encodedEnd = null;
        slots = 0u;
        ReleaseLock();
    }

    internal static unsafe void TearDownProcess()
    {
        DefaultDomainExitCallback(null);
    }

    internal static unsafe void SetLockObject(object o)
    {
        lockHandle = System.Runtime.InteropServices.GCHandle.ToIntPtr(System.Runtime.InteropServices.GCHandle.Alloc(o)).ToPointer();
    }

    internal static object GetLockObject()
    {
        var handle = GetLockHandle();
        return handle == null ? null : ((System.Runtime.InteropServices.GCHandle)handle).Target;
    }

    internal static unsafe void DestroyLock()
    {
        var handle = GetLockHandle();
        if (handle != null)
        {
            ((System.Runtime.InteropServices.GCHandle)handle).Free();
        }

        lockHandle = null;
    }
}
