/// <summary>
/// Tests the module's start-up and tear-down state, held in GlobalFunctions statics: the two exit
/// lists, the module and lock reference counts, the progress flags and method-token resolution. The
/// tests expect the module to be initialized already when they start. Callbacks are added to the
/// domain exit list by hand and then run by DomainUnload. The unload test tears the module down, so
/// it ends by running Initialize again. Each test puts back what it changes, such as lock
/// references and the progress value, so the others find the module as they expect.
/// </summary>
public unsafe class ModuleTests
{
    /// <summary>
    /// Callbacks append their numbers here in the order they run; it is static because a managed
    /// function pointer can only target a static method.
    /// </summary>
    private static System.Collections.Generic.List<System.Int32> ran = new System.Collections.Generic.List<System.Int32>();

    private static void FirstCallback()
    {
        ran.Add(1);
    }

    private static void SecondCallback()
    {
        ran.Add(2);
    }

    // Appends to the domain's exit list as a registration would: entries and ends kept encoded.
    private static void AddDomainExitCallback(delegate*<void> callback)
    {
        // The stored end is encoded, so it is decoded before writing; the new entry goes at the
        // current end and the encoded end then moves one slot on.
        void** end = (void**)GlobalFunctions.DecodePointer(GlobalFunctions.__onexitend_app_domain);
        *end = GlobalFunctions.EncodePointer((void*)callback);
        GlobalFunctions.__onexitend_app_domain = GlobalFunctions.EncodePointer(end + 1);
    }

    [Xunit.Fact]
    public void StartLoadsTheModuleWithBothExitLists()
    {
        Xunit.Assert.Equal(1, GlobalFunctions.initialized);
        Xunit.Assert.Equal(CrtImplementationDetails.Progress.Finished, GlobalFunctions.unloadEventsProgress);
        Xunit.Assert.True(GlobalFunctions.__onexitbegin_m != null);
        Xunit.Assert.True(GlobalFunctions.__onexitbegin_app_domain != null);
        // Both lists start with room for 32 entries.
        Xunit.Assert.Equal(32UL, GlobalFunctions.__exit_list_size_m);
        Xunit.Assert.Equal(32UL, GlobalFunctions.__exit_list_size_app_domain);
        Xunit.Assert.False(GlobalFunctions.NeedsInitialization());
    }

    [Xunit.Fact]
    public void UnloadRunsTheExitListsOnceAndTheLastReferenceTearsDown()
    {
        ran.Clear();
        AddDomainExitCallback(&FirstCallback);
        AddDomainExitCallback(&SecondCallback);
        GlobalFunctions.DomainUnload(null, System.EventArgs.Empty);
        // Exit callbacks run last-registered first: SecondCallback was added after FirstCallback,
        // so the list reads 2 then 1.
        Xunit.Assert.Equal(new[] { 2, 1 }, ran);
        // A second unload runs no callback again, so the count stays at 2.
        GlobalFunctions.DomainUnload(null, System.EventArgs.Empty);
        Xunit.Assert.Equal(2, ran.Count);
        // The last domain gone, UninitializeDefaultDomain ran: the process list is gone too and
        // the module needs its start-up again.
        Xunit.Assert.Equal(0, GlobalFunctions.moduleReferenceCount);
        Xunit.Assert.True(GlobalFunctions.__onexitbegin_m == null);
        Xunit.Assert.True(GlobalFunctions.__onexitbegin_app_domain == null);
        Xunit.Assert.True(GlobalFunctions.NeedsInitialization());

        // Loading again, as a new domain would, brings the module back for the other tests.
        GlobalFunctions.ResetUninitialized();
        CrtImplementationDetails.LanguageSupport languageSupport;
        // The LanguageSupport lives on the stack, is passed to Initialize, and is destroyed
        // straight after the call.
        GlobalFunctions.ConstructLanguageSupport(&languageSupport);
        GlobalFunctions.Initialize(&languageSupport);
        GlobalFunctions.DestroyLanguageSupport(&languageSupport);
        Xunit.Assert.Equal(1, GlobalFunctions.moduleReferenceCount);
        Xunit.Assert.True(GlobalFunctions.__onexitbegin_m != null);
        Xunit.Assert.False(GlobalFunctions.NeedsInitialization());
    }

    [Xunit.Fact]
    public void LockReferencesAreCountedAndTheLastReleaseDestroysTheLock()
    {
        // held is however many lock references already exist, so the counts below hold whatever
        // other code has taken.
        System.Int32 held = GlobalFunctions.lockReferenceCount;
        Xunit.Assert.True(GlobalFunctions.AcquireLockReference());
        Xunit.Assert.Equal(held + 1, GlobalFunctions.lockReferenceCount);
        Xunit.Assert.True(GlobalFunctions.TryEnterLock());
        Xunit.Assert.True(System.Threading.Monitor.IsEntered(GlobalFunctions.GetLockObject()));
        Xunit.Assert.True(GlobalFunctions.TryExitLock());
        // index runs from 0 to held, releasing held + 1 references: the one taken above and every
        // earlier one. For held = 2 that is 3 releases, the count reaches zero and the lock is
        // destroyed.
        for (System.Int32 index = 0; index <= held; index++)
            GlobalFunctions.ReleaseLockReference();
        Xunit.Assert.False(GlobalFunctions.IsLockCreated());
        Xunit.Assert.False(GlobalFunctions.TryEnterLock());
        Xunit.Assert.False(GlobalFunctions.TryExitLock());
        // Re-acquires the earlier references so the count ends at held again for later tests.
        for (System.Int32 index = 0; index < held; index++)
            GlobalFunctions.AcquireLockReference();
        Xunit.Assert.Equal(held, GlobalFunctions.lockReferenceCount);
    }

    [Xunit.Fact]
    public void AMethodTokenResolvesToAPointerThatCallsTheMethod()
    {
        // The method's metadata token is passed where a pointer is expected;
        // ResolveFunctionPointer turns it into a callable pointer to that method.
        System.Int32 token = typeof(GlobalFunctions).GetMethod("ResetDefaultDomainProgress", System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.NonPublic).MetadataToken;
        delegate*<void> method = (delegate*<void>)GlobalFunctions.ResolveFunctionPointer((delegate*<void*>)(nint)token);
        method();
        Xunit.Assert.Equal(CrtImplementationDetails.Progress.NotStarted, GlobalFunctions.defaultDomainProgress);
        // Puts the progress back to Finished so later tests find it where start-up left it.
        GlobalFunctions.defaultDomainProgress = CrtImplementationDetails.Progress.Finished;
    }
}
