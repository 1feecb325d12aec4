using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Threading;

/// <summary>
/// The module's load and unload state: the members that Module1.cs reads and calls and that the
/// runtime's startup code would otherwise supply.
/// </summary>
internal partial class Module1
{
	internal enum __enative_startup_state
	{
		__uninitialized,
		__initializing,
		__initialized
	}

	/// <summary>How many loads of the module are live; the one that takes it to zero tears down.</summary>
	internal static int cs;

	/// <summary>The process-wide part (its exit list) is set up.</summary>
	internal static bool cp;

	/// <summary>The native side is started.</summary>
	internal static bool cr;

	/// <summary>This module started the native side itself, so it also ends it with _cexit.</summary>
	internal static bool cv;

	/// <summary>The process-wide exit list: begin, end and capacity.</summary>
	internal unsafe static void* de;

	internal unsafe static void* dd;

	internal static uint db;

	/// <summary>No DllMain ran in this process, so both reason slots hold the no-reason value.</summary>
	internal static uint __native_dllmain_reason = uint.MaxValue;

	internal static uint __native_vcclrit_reason = uint.MaxValue;

	internal static __enative_startup_state __native_startup_state;

	/// <summary>The module has a process-wide part: its exit list.</summary>
	internal static bool lz()
	{
		return true;
	}

	/// <summary>The module has a native side: the libraries it calls.</summary>
	internal static bool ma()
	{
		return true;
	}

	/// <summary>
	/// The load steps, in order. Each helper stores its own failure text before it acts, so a
	/// step that throws surfaces with that text.
	/// </summary>
	internal unsafe static void RunLoadSteps(d.LanguageSupport* languageSupport)
	{
		ResetCleanupProgress();
		InitProgress = d.Progress.State.Started;
		ReportAppDomainInitFailure(languageSupport);
		InitProgress = d.Progress.State.Completed;
		AppDomainProgress = d.Progress.State.Started;
		_initatexit_app_domain();
		RegisterExitCallback();
		AppDomainProgress = d.Progress.State.Completed;
		RegistrationProgress = d.Progress.State.Started;
		ReportUnloadRegistrationFailure(languageSupport);
		RegistrationProgress = d.Progress.State.Completed;
		SetupComplete = true;
		ExitEventsArmed = 1;
	}

	/// <summary>
	/// Sets up the default domain: starts the native side once per process, then the process-wide
	/// exit list. A native start that another caller has begun and not finished is a conflict.
	/// </summary>
	internal static void InitializeDefaultAppDomain()
	{
		if (ma() && !cr)
		{
			if (__native_startup_state == __enative_startup_state.__initializing)
			{
				throw new InvalidOperationException("The native side is already being started.");
			}
			if (__native_startup_state == __enative_startup_state.__uninitialized)
			{
				// The stand-in native libraries have no initializers of their own to run in between.
				__native_startup_state = __enative_startup_state.__initializing;
				__native_startup_state = __enative_startup_state.__initialized;
				cv = true;
			}
			cr = true;
		}
		if (lz() && !cp)
		{
			_initatexit_m();
			cp = true;
		}
	}

	/// <summary>The domain's exit: ends the native side that load started.</summary>
	internal unsafe static void nh()
	{
		OnNativeExit(null);
	}

	/// <summary>Undoes what load set up: the progress states, the flags and the exit table.</summary>
	internal unsafe static void mt()
	{
		CleanupProgress = d.Progress.State.Started;
		if (ExitTableHandle() is GCHandle handle)
		{
			handle.Free();
			fixed (AtexitTable* table = &AtexitTableHandle)
			{
				*(int*)table = 0;
			}
		}
		ResetInitProgress();
		ResetAppDomainProgress();
		ResetRegistrationProgress();
		ClearSetupComplete();
		ClearExitEventsArmed();
		ClearExitFlag();
		CleanupProgress = d.Progress.State.Completed;
	}

	/// <summary>The exit table is there: its handle holds the lock that guards the exit lists.</summary>
	internal static bool nf()
	{
		return ExitTableHandle() != null;
	}

	/// <summary>The exit table's GC handle, or null when there is none.</summary>
	private unsafe static ValueType ExitTableHandle()
	{
		fixed (AtexitTable* table = &AtexitTableHandle)
		{
			return GetHandleValue(table);
		}
	}

	internal unsafe static void ne()
	{
		fixed (AtexitTable* table = &AtexitTableHandle)
		{
			*(int*)table = ((IntPtr)GCHandle.Alloc(new object())).ToInt32();
		}
	}

	/// <summary>Appends a function to the domain's exit list. It returns -1 when there is no list.</summary>
	internal unsafe static int _atexit_m_appdomain(delegate*<void> function)
	{
		if (!(ExitTableHandle() is GCHandle handle))
		{
			return -1;
		}
		lock (handle.Target)
		{
			if (__onexitbegin_app_domain == null)
			{
				return -1;
			}
			// The block is sized to the entries it holds, whatever the pointer size.
			long count = (void**)__onexitend_app_domain - (void**)__onexitbegin_app_domain;
			void** begin = (void**)Marshal.ReAllocHGlobal((IntPtr)__onexitbegin_app_domain, (IntPtr)((count + 1) * sizeof(void*)));
			begin[count] = function;
			__onexitbegin_app_domain = begin;
			__onexitend_app_domain = begin + count + 1;
		}
		return 0;
	}

	internal unsafe static void _app_exit_callback()
	{
		RunExitList(ref __onexitbegin_app_domain, ref __onexitend_app_domain);
	}

	internal unsafe static void _exit_callback()
	{
		RunExitList(ref de, ref dd);
	}

	/// <summary>Runs a list's functions once, last registered first, then frees the list.</summary>
	private unsafe static void RunExitList(ref void* begin, ref void* end)
	{
		void** first = (void**)begin;
		void** entry = (void**)end;
		begin = null;
		end = null;
		while (entry > first)
		{
			entry--;
			((delegate*<void>)*entry)();
		}
		if (first != null)
		{
			Marshal.FreeHGlobal((IntPtr)first);
		}
	}

	private unsafe static AFX_MSGMAP* mainDialogMap;

	private unsafe static AFX_MSGMAP* soundDialogMap;

	private unsafe static AFX_MSGMAP* filmDialogMap;

	private unsafe static AFX_MSGMAP* movieDialogMap;

	internal unsafe static AFX_MSGMAP* ra()
	{
		return mainDialogMap != null ? mainDialogMap : (mainDialogMap = NewDialogMessageMap());
	}

	internal unsafe static AFX_MSGMAP* sd()
	{
		return soundDialogMap != null ? soundDialogMap : (soundDialogMap = NewDialogMessageMap());
	}

	internal unsafe static AFX_MSGMAP* oc()
	{
		return filmDialogMap != null ? filmDialogMap : (filmDialogMap = NewDialogMessageMap());
	}

	internal unsafe static AFX_MSGMAP* pn()
	{
		return movieDialogMap != null ? movieDialogMap : (movieDialogMap = NewDialogMessageMap());
	}

	/// <summary>
	/// A message map: the getter of its base, the dialog's map, then its entries. None of the
	/// code's handlers shows its control id, so the entries hold only the closing one.
	/// </summary>
	private unsafe static AFX_MSGMAP* NewDialogMessageMap()
	{
		void** map = (void**)Marshal.AllocHGlobal(2 * sizeof(void*));
		map[0] = (delegate*<AFX_MSGMAP*>)&GetBaseDialogMessageMap;
		// The closing entry is all zeros: message, code, ids, signature and handler.
		int* entries = (int*)Marshal.AllocHGlobal(6 * sizeof(int));
		for (int i = 0; i < 6; i++)
		{
			entries[i] = 0;
		}
		map[1] = entries;
		return (AFX_MSGMAP*)map;
	}
}
