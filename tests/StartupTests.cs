/*
 * Exercises the module's per-domain start and shutdown by running code in fresh AppDomains and
 * reading its static state back. Code inside a domain reports through the domain's data slots. The
 * unload results come back through a Recorder proxy that lives in the calling domain, since the
 * domain and its data are gone after Unload. One test checks the full state after a normal start
 * and after unload. The other forces the native step to fail and checks the exception messages,
 * the restored load count and the lock.
 */
using Xunit;

/// <summary>
/// Runs alone: Mono's AppDomain.IsDefaultAppDomain, which each start calls, can fail while another
/// thread creates or unloads a domain.
/// </summary>
[CollectionDefinition("AppDomains", DisableParallelization = true)]
public class AppDomainsCollection { }

/// <summary>
/// The module is started in a fresh AppDomain, as the runtime loads it into each domain that
/// touches it; what happens there is read back through the domain's data.
/// </summary>
[Collection("AppDomains")]
public unsafe class StartupTests {
    /// <summary>
    /// Deriving from MarshalByRefObject makes the unloading domain call this instance in the test's
    /// domain rather than a copy.
    /// </summary>
    public class Recorder : System.MarshalByRefObject {
        public string Unloaded;
        public void Record(string states) { Unloaded = states; }
    }

    static System.AppDomain RunInNewDomain(System.CrossAppDomainDelegate body, Recorder recorder = null) {
        // The test assembly's folder is the base so the new domain can load this assembly and the
        // module beside it.
        var setup = new System.AppDomainSetup { ApplicationBase = System.IO.Path.GetDirectoryName(typeof(StartupTests).Assembly.Location) };
        System.AppDomain domain = System.AppDomain.CreateDomain("Module1 test " + System.Guid.NewGuid(), null, setup);
        // A null recorder is stored when none is passed; only StartAndWatchUnload reads it.
        domain.SetData("recorder", recorder);
        // The body runs inside the new domain, so the Module1 statics it reads are that domain's
        // copies.
        domain.DoCallBack(body);
        return domain;
    }

    /// <summary>
    /// Flattens the startup fields into one string so it crosses the domain boundary as plain data.
    /// exitEntries is the number of pointers between the begin and end of the domain's exit list.
    /// </summary>
    static string States() =>
        $"initialized={Module1.initialized} vtables={Module1.vtablesState} native={Module1.nativeState} perProcess={Module1.perProcessState} perAppDomain={Module1.perAppDomainState} " +
        $"loadCount={Module1.loadCount} perProcessInitialized={Module1.perProcessInitialized} nativeInitialized={Module1.nativeInitialized} nativeInitializedFromStart={Module1.nativeInitializedFromStart} startup={Module1.__native_startup_state} lock={Module1.ModuleLockExists()} " +
        $"exitEntries={((byte*)Module1.__onexitend_app_domain - (byte*)Module1.__onexitbegin_app_domain) / sizeof(void*)}";

    static void StartAndWatchUnload() {
        System.AppDomain.CurrentDomain.SetData("started", States());
        var recorder = (Recorder)System.AppDomain.CurrentDomain.GetData("recorder");
        // The expected unload string shows the module's cleanup has already run by the time this
        // handler reads the state.
        System.AppDomain.CurrentDomain.DomainUnload += (sender, arguments) => recorder.Record(States());
    }

    [Fact]
    public void StartFinishesEveryStepAndUnloadFreesTheLockAndUninitializes() {
        var recorder = new Recorder();
        System.AppDomain domain = RunInNewDomain(StartAndWatchUnload, recorder);
        // After a single start, every step reads Finished, the load count is 1, the lock exists
        // and one exit entry is registered.
        Assert.Equal("initialized=1 vtables=Finished native=Finished perProcess=Finished perAppDomain=Finished loadCount=1 perProcessInitialized=True nativeInitialized=True nativeInitializedFromStart=True startup=__initialized lock=True exitEntries=1", domain.GetData("started"));
        System.AppDomain.Unload(domain);
        // Unload drops the count to 0, removes the lock and the exit entry, and resets the startup
        // state, while the step states stay Finished.
        Assert.Equal("initialized=1 vtables=Finished native=Finished perProcess=Finished perAppDomain=Finished loadCount=0 perProcessInitialized=False nativeInitialized=False nativeInitializedFromStart=False startup=__uninitialized lock=False exitEntries=0", recorder.Unloaded);
    }

    static void ThrowingExitCallback() {
        throw new System.InvalidOperationException("exit callback failed");
    }

    /// <summary>
    /// Runs the load again with a DllMain call in progress, so that the native step fails.
    /// </summary>
    static void FailLoad(bool withThrowingExitCallback) {
        var domain = System.AppDomain.CurrentDomain;
        // Compared after the failed load to show the count was given back.
        int loads = Module1.loadCount;
        if (withThrowingExitCallback)
        {
            // A throwing exit callback makes the cleanup after the primary failure throw as well.
            Module1._atexit_m_appdomain(&ThrowingExitCallback);
        }
        Module1.__native_dllmain_reason = 1u;
        CrtImplementationDetails.LanguageSupport languageSupport;
        Module1.CreateLanguageSupport(&languageSupport);
        try {
            Module1.LanguageSupportInitialize(&languageSupport);
        } catch (CrtImplementationDetails.ModuleLoadException e) {
            domain.SetData("message", e.Message);
            // The null-conditional reads leave a slot null when there is no inner or nested
            // exception.
            domain.SetData("inner", e.InnerException?.Message);
            domain.SetData("nested", e.NestedException?.Message);
        } finally {
            Module1.DestroyLanguageSupport(&languageSupport);
            // Restored whether or not the load threw.
            Module1.__native_dllmain_reason = uint.MaxValue;
        }
        domain.SetData("loadsGivenBack", Module1.loadCount == loads);
        domain.SetData("lock", Module1.ModuleLockExists());
    }

    [Fact]
    public void FailedLoadGivesTheCountBackAndNamesItsStep() {
        System.AppDomain domain = RunInNewDomain(() => FailLoad(false));
        // Without a cleanup failure, the outer and inner messages are the same native-step
        // message.
        Assert.Equal("The C++ module failed to load during native initialization.\n", domain.GetData("message"));
        Assert.Equal("The C++ module failed to load during native initialization.\n", domain.GetData("inner"));
        Assert.Equal(true, domain.GetData("loadsGivenBack"));
        Assert.Equal(false, domain.GetData("lock"));
        System.AppDomain.Unload(domain);

        // A failure in the cleanup is reported with the primary one, and neither is lost.
        domain = RunInNewDomain(() => FailLoad(true));
        // The outer message reports the nested failure, the primary one is the inner exception,
        // and the callback's exception is the nested one.
        Assert.Equal("A nested exception occurred after the primary exception that caused the C++ module to fail to load.\n", domain.GetData("message"));
        Assert.Equal("The C++ module failed to load during native initialization.\n", domain.GetData("inner"));
        Assert.Equal("exit callback failed", domain.GetData("nested"));
        System.AppDomain.Unload(domain);
    }
}
