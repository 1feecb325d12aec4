/*
 * Checks the module's load and unload cycle. Module1.Main loads and sets a group of flags and
 * states, OnAppDomainUnload and _app_exit_callback tear them down, and _atexit_m_appdomain queues
 * callbacks for teardown. All tests share Module1's static fields and the static Calls list, and
 * Start swaps Console.Out, so the assembly turns off parallel test runs. Each test clears or
 * restores what it changes.
 */
using System;
using System.Collections.Generic;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public unsafe class ModuleLoadTests
{
	/// <summary>
	/// Records the order in which the callbacks run; tests clear it after Main so only their own
	/// callbacks count.
	/// </summary>
	private static readonly List<int> Calls = new List<int>();

	private static void First() => Calls.Add(1);

	private static void Second() => Calls.Add(2);

	private static void Third() => Calls.Add(3);

	[Fact]
	public void StartLoadsTheModuleAndExitUnloadsIt()
	{
		Assert.Equal(2, Module1.Main(new string[0]));
		Assert.Equal(1, Module1.cs);
		Assert.True(Module1.cr && Module1.cv && Module1.cp && Module1.SetupComplete);
		Assert.Equal(Module1.__enative_startup_state.__initialized, Module1.__native_startup_state);
		Assert.Equal(d.Progress.State.Completed, Module1.RegistrationProgress);

		// A single unload event must reverse every value that Main set.
		Module1.OnAppDomainUnload(null, EventArgs.Empty);

		Assert.Equal(0, Module1.cs);
		Assert.False(Module1.cr || Module1.cv || Module1.cp || Module1.SetupComplete);
		Assert.Equal(Module1.__enative_startup_state.__uninitialized, Module1.__native_startup_state);
		Assert.Equal(d.Progress.State.Uninitialized, Module1.RegistrationProgress);
		Assert.Equal(d.Progress.State.Completed, Module1.CleanupProgress);
		Assert.False(Module1.nf());
	}

	[Fact]
	public void FailedLoadStepSurfacesItsTextWithTheCauseAndLeavesTheCount()
	{
		int before = Module1.cs;
		// Forcing the startup state to initializing makes Main fail. The finally block puts it
		// back to uninitialized so later tests can load again.
		Module1.__native_startup_state = Module1.__enative_startup_state.__initializing;
		try
		{
			var error = Assert.Throws<d.ModuleLoadException>(() => Module1.Main(new[] { "resolution" }));
			Assert.Equal("The C++ module failed to load while attempting to initialize the default appdomain.\n", error.Message);
			Assert.IsType<InvalidOperationException>(error.InnerException);
			Assert.Equal(before, Module1.cs);
			Assert.Equal(0, Module1.ExitEventsArmed);
		}
		finally
		{
			Module1.__native_startup_state = Module1.__enative_startup_state.__uninitialized;
		}
	}

	[Fact]
	public void UnloadHandlerWorksOnceHoweverOftenRaised()
	{
		Module1.Main(new string[0]);
		Calls.Clear();
		Assert.Equal(0, Module1._atexit_m_appdomain(&First));

		Module1.OnAppDomainUnload(null, EventArgs.Empty);
		// The second event must find the work already done: First runs once and the count stays at
		// 0.
		Module1.OnAppDomainUnload(null, EventArgs.Empty);

		Assert.Equal(new[] { 1 }, Calls);
		Assert.Equal(0, Module1.cs);
	}

	[Fact]
	public void DomainExitListRunsOnceLastRegisteredFirst()
	{
		Module1.Main(new string[0]);
		Calls.Clear();
		Module1._atexit_m_appdomain(&First);
		Module1._atexit_m_appdomain(&Second);
		Module1._atexit_m_appdomain(&Third);

		// Callbacks run in reverse order of registration, and a second call runs none of them
		// again. After that, registering returns -1.
		Module1._app_exit_callback();
		Module1._app_exit_callback();

		// The list that load registered ends the native side last of all, after the three.
		Assert.Equal(new[] { 3, 2, 1 }, Calls);
		Assert.False(Module1.cr);
		Assert.Equal(-1, Module1._atexit_m_appdomain(&First));
		Module1.OnAppDomainUnload(null, EventArgs.Empty);
		Assert.Equal(0, Module1.cs);
	}

	[Theory]
	[InlineData(uint.MaxValue, uint.MaxValue, true)]
	[InlineData(1u, 0u, true)]
	[InlineData(0u, uint.MaxValue, false)]
	[InlineData(1u, uint.MaxValue, false)]
	[InlineData(2u, uint.MaxValue, true)]
	public void NativeShutdownPendingFollowsTheReasonSlots(uint dllmainReason, uint vcclritReason, bool pending)
	{
		// The slots are saved and restored in finally so other tests see their old values. With
		// the second slot at uint.MaxValue, only first-slot values 0 and 1 give false, and a
		// second slot of 0 gives true.
		uint savedDllmain = Module1.__native_dllmain_reason, savedVcclrit = Module1.__native_vcclrit_reason;
		Module1.__native_dllmain_reason = dllmainReason;
		Module1.__native_vcclrit_reason = vcclritReason;
		try
		{
			Assert.Equal(pending, Module1.IsNativeShutdownPending());
		}
		finally
		{
			Module1.__native_dllmain_reason = savedDllmain;
			Module1.__native_vcclrit_reason = savedVcclrit;
		}
	}

	[Theory]
	[InlineData(false, true, 2, true)]
	[InlineData(true, false, 0, true)]
	[InlineData(true, false, 2, false)]
	[InlineData(true, true, 0, false)]
	public void ExitHandlersFollowTheProcessState(bool cp, bool cr, int state, bool run)
	{
		Module1.cp = cp;
		Module1.cr = cr;
		Module1.__native_startup_state = (Module1.__enative_startup_state)state;
		try
		{
			// cr alone with state 2 and cp alone with state 0 run the handlers; cp alone with
			// state 2, or both set with state 0, do not.
			Assert.Equal(run, Module1.ShouldRunExitHandlers());
		}
		finally
		{
			Module1.cp = false;
			Module1.cr = false;
			Module1.__native_startup_state = Module1.__enative_startup_state.__uninitialized;
		}
	}
}
