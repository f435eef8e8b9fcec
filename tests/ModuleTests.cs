/*
 * Tests the module's process-wide lifecycle state in Module1: the load count and startup flags,
 * the exit-callback lists run at domain unload, the lock object and its depth, and GC-handle
 * boxes. Tests that unload the module or break its load put the state back, with Reload or by
 * resetting flags in finally blocks, so later tests find the module loaded as before. Exit entries
 * report their order through the shared Ran list.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Threading;
using APIUnmanagedBoxes;
using Xunit;

/// <summary>
/// The module's load and unload, its lock, and its GC-handle boxes.
/// </summary>
public unsafe class ModuleTests
{
    /// <summary>
    /// Records the order in which exit entries ran. First adds 1, Middle adds 0 and Last adds 2, so
    /// the ends of the list show the overall order.
    /// </summary>
    private static readonly List<int> Ran = new List<int>();

    private static void First() => Ran.Add(1);

    private static void Middle() => Ran.Add(0);

    private static void Last() => Ran.Add(2);

    /// <summary>
    /// Registered as an exit entry so that running the exit list throws.
    /// </summary>
    private static void Failing() => throw new InvalidOperationException("exit entry failed");

    /// <summary>
    /// Loads the module again after a test has unloaded it.
    /// </summary>
    private static void Reload()
    {
        // Both flags are cleared before LoadModule so that it starts from the unloaded state that
        // a test leaves behind.
        Module1.defaultDomainStarted = false;
        Module1.managedStartupComplete = false;
        Module1.LoadModule();
    }

    private static object Target(UnmanagedBoxHandle* box)
    {
        // A box's first word is a GCHandle stored as an IntPtr, and its target is the boxed
        // object.
        return GCHandle.FromIntPtr((IntPtr)(*(long*)box)).Target;
    }

    [Fact]
    public void LoadingTheLibraryRanTheModulesInitialisation()
    {
        // At least 1, because tests that reload the module raise the count again.
        Assert.True(Module1.loadCount >= 1);
        Assert.True(Module1.IsStartupComplete());
        Assert.Equal(__scrt_native_startup_state.initialized, Module1.__scrt_current_native_startup_state);
        Assert.Equal(CrtImplementationDetails.Progress.Finished, Module1.loadProgress);
        Assert.Equal(1, Module1.exitCallbackCount);
        Assert.True(Module1.__onexitbegin_m != null && Module1.__onexitbegin_app_domain != null);
        Assert.True(Module1.HasLockObject());
        // fixed is needed because nilStringData is a static field. Its first word points at the
        // string manager.
        fixed (ATL.CNilStringData* nil = &Module1.nilStringData)
        {
            Assert.True(*(long*)nil == (long)Module1.GetStringManager());
        }
    }

    [Fact]
    public void AFailingLoadStepIsReportedWithItsStagesMessage()
    {
        int loads = Module1.loadCount;
        // Clearing the flags and marking native startup as initializing makes LoadCppModule run as
        // if for the first time.
        Module1.defaultDomainStarted = Module1.managedStartupComplete = Module1.nativeStartupComplete = false;
        Module1.__scrt_current_native_startup_state = __scrt_native_startup_state.initializing;
        CrtImplementationDetails.LanguageSupport* support = stackalloc CrtImplementationDetails.LanguageSupport[1];
        Module1.CreateLanguageSupportHandle(support);
        try
        {
            CrtImplementationDetails.ModuleLoadException thrown = Assert.Throws<CrtImplementationDetails.ModuleLoadException>(() => Module1.LoadCppModule(support));
            // The load fails at the default-appdomain stage. That stage's message is used, and the
            // inner exception gives the cause.
            Assert.Equal("The C++ module failed to load while attempting to initialize the default appdomain.\n", thrown.Message);
            Assert.IsType<CrtImplementationDetails.OpenMPWithMultipleAppdomainsException>(thrown.InnerException);
            // A failed load leaves loadCount where it was.
            Assert.Equal(loads, Module1.loadCount);
        }
        finally
        {
            Module1.FreeLanguageSupportHandle(support);
            Module1.__scrt_current_native_startup_state = __scrt_native_startup_state.initialized;
            Module1.defaultDomainStarted = Module1.managedStartupComplete = Module1.nativeStartupComplete = true;
            // The failed load ran and freed the app domain's exit list.
            Module1._initatexit_app_domain();
        }
    }

    [Fact]
    public void AFailureWhileReleasingAFailedLoadIsNestedWithTheFirst()
    {
        // _atexit_m returns 0 on success. Failing now sits in the managed exit list that the
        // release will run.
        Assert.Equal(0, Module1._atexit_m(&Failing));
        // A count of 1 makes the release unload the module and run its exit list.
        Module1.loadCount = 1;
        CrtImplementationDetails.LanguageSupport* support = stackalloc CrtImplementationDetails.LanguageSupport[1];
        Module1.CreateLanguageSupportHandle(support);
        InvalidOperationException first = new InvalidOperationException("load step failed");
        try
        {
            CrtImplementationDetails.ModuleLoadExceptionHandlerException thrown =
                Assert.Throws<CrtImplementationDetails.ModuleLoadExceptionHandlerException>(() => Module1.ReleaseLanguageSupport(support, first));
            Assert.Equal(CrtImplementationDetails.ModuleLoadException.Nested, thrown.Message);
            Assert.Same(first, thrown.InnerException);
            Assert.Equal("exit entry failed", thrown.NestedException.Message);
        }
        finally
        {
            Module1.FreeLanguageSupportHandle(support);
            // The release unloaded the module, so it is loaded again for the remaining tests.
            Reload();
        }
    }

    [Fact]
    public void UnloadRunsTheExitListsNewestFirstOnceAndShutsDownAtZero()
    {
        Ran.Clear();
        // Entries in the order registered: First, then 32 Middle, then Last, 34 in all.
        Assert.Equal(0, Module1._atexit_m(&First));
        for (int i = 0; i < 32; i++)
        {
            Assert.Equal(0, Module1._atexit_m(&Middle));
        }

        Assert.Equal(0, Module1._atexit_m(&Last));
        Module1.loadCount = 1;
        // With no exit callback counted, this unload leaves loadCount at 1.
        Module1.exitCallbackCount = 0;
        Module1.OnDomainUnload(null, EventArgs.Empty);
        Assert.Equal(1, Module1.loadCount);
        Module1.exitCallbackCount = 1;
        try
        {
            Module1.OnDomainUnload(null, EventArgs.Empty);
            // A second unload after the count has reached zero runs nothing more. That is why
            // exactly 34 entries are recorded.
            Module1.OnDomainUnload(null, EventArgs.Empty);
            Assert.Equal(34, Ran.Count);
            // Last ran first and First ran last, so the exit list runs newest first.
            Assert.Equal(2, Ran[0]);
            Assert.Equal(1, Ran[33]);
            Assert.Equal(0, Module1.loadCount);
            Assert.False(Module1.IsStartupComplete() || Module1.managedStartupComplete || Module1.ownsNativeRuntime || Module1.nativeStartupComplete);
            Assert.Equal(__scrt_native_startup_state.uninitialized, Module1.__scrt_current_native_startup_state);
            // Both lists gave back the lock depth they took, so the lock object is gone.
            Assert.False(Module1.TryEnterMonitor());
            fixed (ATL.CNilStringData* nil = &Module1.nilStringData)
            {
                // Unloading also clears the nil string data's link to the string manager.
                Assert.Equal(0, *(long*)nil);
            }
        }
        finally
        {
            Reload();
        }
    }

    [Fact]
    public void TheUninitializerRunsItsHandlersNewestFirst()
    {
        // The constructor is not public. The true argument lets Activator call it anyway.
        CrtImplementationDetails.ModuleUninitializer uninitializer = (CrtImplementationDetails.ModuleUninitializer)Activator.CreateInstance(typeof(CrtImplementationDetails.ModuleUninitializer), true);
        List<int> order = new List<int>();
        uninitializer.AddHandler((source, arguments) => order.Add(1));
        uninitializer.AddHandler((source, arguments) => order.Add(2));
        // SingletonDomainUnload is private, so it is called through reflection with the arguments
        // of an unload event.
        typeof(CrtImplementationDetails.ModuleUninitializer).GetMethod("SingletonDomainUnload", BindingFlags.NonPublic | BindingFlags.Instance)
            .Invoke(uninitializer, new object[] { null, EventArgs.Empty });
        Assert.Equal(new[] { 2, 1 }, order);
    }

    [Fact]
    public void TheLockNestsAndTheMonitorFollowsIt()
    {
        // The starting depth is recorded because the module may already hold some depth.
        int depth = Module1.lockDepth;
        object lockObject = Module1.GetLockObject();
        // Each EnsureLockObject call adds one to lockDepth and keeps the same object.
        Assert.True(Module1.EnsureLockObject());
        Assert.True(Module1.EnsureLockObject());
        Assert.Equal(depth + 2, Module1.lockDepth);
        Assert.Same(lockObject, Module1.GetLockObject());
        // TryEnterMonitor enters the monitor of the object that GetLockObject returns.
        Assert.True(Module1.TryEnterMonitor());
        Assert.True(Monitor.IsEntered(lockObject));
        Assert.True(Module1.TryExitMonitor());
        Assert.False(Monitor.IsEntered(lockObject));
        Module1.ReleaseLockDepth();
        Module1.ReleaseLockDepth();
        // Returning to the starting depth keeps the lock object in place.
        Assert.Equal(depth, Module1.lockDepth);
        Assert.Same(lockObject, Module1.GetLockObject());
    }

    [Fact]
    public void BoxesEachHoldTheirOwnHandle()
    {
        UnmanagedBoxHandle source, copy, target;
        Module1.ConstructBoxHandle(&source, typeof(string));
        // The copy takes a new handle to the same target, so its handle value differs from the
        // source's.
        Module1.CopyBoxHandle(&copy, &source);
        Assert.NotEqual(*(long*)&source, *(long*)&copy);
        Assert.Same(typeof(string), Target(&copy));

        Module1.ConstructUnmanagedBox((UnmanagedBoxData*)&target, typeof(int));
        long targetHandle = *(long*)&target;
        // A null destination is accepted.
        UnmanagedBoxHandle.Assign(null, &source);
        // Assign keeps the target's own handle value and points that handle at the source's
        // object.
        UnmanagedBoxHandle.Assign(&target, &source);
        Assert.Equal(targetHandle, *(long*)&target);
        Assert.Same(typeof(string), Target(&target));

        // Release zeroes the box and leaves other boxes with the same target untouched.
        UnmanagedBoxHandle.Release(&copy);
        Assert.Equal(0, *(long*)&copy);
        Assert.Same(typeof(string), Target(&source));
        UnmanagedBoxHandle.Release(&source);
        UnmanagedBoxHandle.Release(&target);
    }
}
