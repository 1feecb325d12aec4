using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;
using System.Threading;

internal partial class Module1
{
	/// <summary>
	/// OnAppDomainUnload swaps this to 1 with Interlocked.Exchange and goes on only if the old
	/// value was 0, so exit work runs once even though the same handler is attached to both
	/// ProcessExit and DomainUnload; ClearExitFlag sets it back to 0. [FixedAddressValueType] keeps
	/// each static value field here at one address for the life of the domain.
	/// </summary>
	[FixedAddressValueType]
	internal static int ExitFlag;

	/// <summary>
	/// Returned to Uninitialized by ResetAppDomainProgress; the other d.Progress.State fields below
	/// follow the same pattern, each with its own Reset method.
	/// </summary>
	[FixedAddressValueType]
	internal static d.Progress.State AppDomainProgress;

	/// <summary>
	/// Set back to false by ClearSetupComplete.
	/// </summary>
	[FixedAddressValueType]
	internal static bool SetupComplete;

	[FixedAddressValueType]
	internal static d.Progress.State RegistrationProgress;

	/// <summary>
	/// Gate for OnAppDomainUnload: while this is 0 the handler returns at once without touching
	/// ExitFlag or cs, so an event raised before arming is skipped rather than using up the
	/// one-shot flag. ClearExitEventsArmed writes 0.
	/// </summary>
	[FixedAddressValueType]
	internal static int ExitEventsArmed;

	[FixedAddressValueType]
	internal static d.Progress.State InitProgress;

	[FixedAddressValueType]
	internal static d.Progress.State CleanupProgress;

	/// <summary>
	/// Capacity of the app-domain exit list in entries. _initatexit_app_domain sets it to 32 next
	/// to a 128-byte buffer, so each entry takes 4 bytes, one 32-bit function pointer.
	/// </summary>
	[FixedAddressValueType]
	internal static uint __exit_list_size_app_domain;

	/// <summary>
	/// GetHandleValue reads an AtexitTable's first four bytes as a GCHandle value, with 0 meaning
	/// there is no handle.
	/// </summary>
	[FixedAddressValueType]
	internal static AtexitTable AtexitTableHandle;

	/// <summary>
	/// Start of the app-domain exit list; _initatexit_app_domain points it at a block from
	/// Marshal.AllocHGlobal.
	/// </summary>
	[FixedAddressValueType]
	internal unsafe static void* __onexitbegin_app_domain;

	/// <summary>
	/// End marker of the same list. Begin and end start out equal, so the range between them is
	/// empty right after setup.
	/// </summary>
	[FixedAddressValueType]
	internal unsafe static void* __onexitend_app_domain;

	/// <summary>
	/// Declared with MethodImplOptions.Unmanaged and no DllImport, so its body is native code in
	/// this same image rather than a library export; PreserveSig keeps the raw uint return.
	/// </summary>
	[STAThread]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	public extern static uint _WinMainCRTStartup();

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	public unsafe extern static void* _getFiberPtrId();

	/// <summary>
	/// Every DllImport here sets SetLastError, so Marshal.GetLastWin32Error can read the callee's
	/// error code after a call. SuppressUnmanagedCodeSecurity skips the per-call stack walk for the
	/// unmanaged-code permission.
	/// </summary>
	[DllImport("msvcr71.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public extern static void _amsg_exit(int p0);

	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public extern static void __security_init_cookie();

	/// <summary>
	/// Takes milliseconds as a uint. StdCall matches the system exports, while the C runtime
	/// imports use Cdecl and the object-method imports use ThisCall.
	/// </summary>
	[DllImport("kernel32", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public extern static void Sleep(uint p0);

	/// <summary>
	/// Managed overload: builds a new d.ModuleLoadException from the message p0 and the exception
	/// p1 and throws it. LoadNativeModule calls it with the text read back from the GCHandle slot.
	/// </summary>
	[SuppressUnmanagedCodeSecurity]
	public static void ThrowModuleLoadException(string p0, global::System.Exception p1)
	{
		throw new d.ModuleLoadException(p0, p1);
	}

	/// <summary>
	/// Native overload with the same name that takes only a message; the argument count chooses
	/// between the two.
	/// </summary>
	[DllImport("MSVCR71.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public extern static void ThrowModuleLoadException(string p0);

	[DllImport("MSVCR71.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public extern static void ReportModuleLoadError();

	/// <summary>
	/// Used when undoing a failed load fails as well. p0 is the original load failure and p1 is the
	/// failure of the rollback; both go into the new exception with a fixed message.
	/// HandleUnloadFailure passes null for p1 when the rollback threw something that is not an
	/// Exception.
	/// </summary>
	[SuppressUnmanagedCodeSecurity]
	public static void ThrowNestedModuleLoadException(global::System.Exception p0, global::System.Exception p1)
	{
		throw new d.ModuleLoadException("The C++ module failed to load, and undoing the load failed too.\n", p0, p1);
	}

	/// <summary>
	/// Attaches p0 to both ProcessExit and DomainUnload, so one shutdown can raise the handler
	/// twice; OnAppDomainUnload guards against that with ExitFlag.
	/// </summary>
	[SuppressUnmanagedCodeSecurity]
	public static void RegisterModuleUninitializer(global::System.EventHandler p0)
	{
		AppDomain.CurrentDomain.ProcessExit += p0;
		AppDomain.CurrentDomain.DomainUnload += p0;
	}

	[DllImport("MSVCR71.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public extern static void _cexit();

	[DllImport("MSVCR71.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public extern static void terminate();

	[DllImport("MSVCR80.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public unsafe extern static int __FrameUnwindFilter(_EXCEPTION_POINTERS* p0);

	/// <summary>
	/// ThisCall imports pass p0 as the instance pointer, so each constructor-style import like this
	/// one receives the memory to initialise first and its other arguments after it.
	/// </summary>
	[DllImport("MSVCR71.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public unsafe extern static StringObject* ConstructString(StringObject* p0, sbyte* p1);

	[DllImport("MSVCR71.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe extern static void DestroyException(std.exception* p0);

	[DllImport("MSVCR71.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe extern static sbyte* GetExceptionMessage(std.exception* p0);

	[DllImport("MSVCR71.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe extern static std.exception* ConstructException(std.exception* p0, std.exception* p1);

	[DllImport("MSVCR71.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public unsafe extern static void DestroyStdString(std.ap* p0);

	[DllImport("MSVCR71.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public unsafe extern static sbyte* GetStdStringChars(std.ap* p0);

	[DllImport("MSVCR71.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe extern static std.ap* ConstructStdString(std.ap* p0, std.ap* p1);

	[DllImport("MSVCR71.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe extern static void delete(void* p0);

	[DllImport("MSVCR71.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public extern static double ceil(double p0);

	[DllImport("highgui110.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe extern static void cvThreshold(void* p0, void* p1, double p2, double p3, int p4);

	[DllImport("cv110.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe extern static void cvCvtColor(void* p0, void* p1, int p2);

	[DllImport("cv110.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public unsafe extern static CvSize cvGetSize(void* p0);

	/// <summary>
	/// Every dialog helper in this file goes through this import. p0 is a window handle read out of
	/// a control object, p1 the message number, p2 and p3 its two parameters, and the int result is
	/// the control's reply.
	/// </summary>
	[DllImport("user32", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe extern static int SendMessageA(HWND__* p0, uint p1, uint p2, int p3);

	/// <summary>
	/// Takes the address of the writer pointer, as cvReleaseImage does for images; OpenCV's release
	/// calls take a pointer to the pointer so they can null the caller's variable after freeing.
	/// </summary>
	[DllImport("highgui110.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe extern static void cvReleaseVideoWriter(CvVideoWriter** p0);

	[DllImport("highgui110.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe extern static int cvWriteFrame(CvVideoWriter* p0, _IplImage* p1);

	[DllImport("cv110.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public unsafe extern static void cvResize(void* p0, void* p1, int p2);

	[DllImport("cv110.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe extern static _IplImage* cvCreateImage(CvSize p0, int p1, int p2);

	[DllImport("cv110.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe extern static void cvReleaseImage(_IplImage** p0);

	/// <summary>
	/// p0 is a null-terminated ANSI path and p1 a load flag. The returned _IplImage is the
	/// structure whose fields resolution and meanValue read by byte offset.
	/// </summary>
	[DllImport("cv110.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe extern static _IplImage* cvLoadImage(sbyte* p0, int p1);

	[DllImport("MSVCR71.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe extern static int _findnext64i32(int p0, _finddata64i32_t* p1);

	[DllImport("MSVCR71.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe extern static void DeleteArray(void* p0);

	/// <summary>
	/// _findfirst64i32 returns a search handle that _findnext64i32 and _findclose take as their int
	/// argument; each call fills the _finddata64i32_t pointed to by its last argument.
	/// </summary>
	[DllImport("MSVCR71.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe extern static int _findfirst64i32(sbyte* p0, _finddata64i32_t* p1);

	[DllImport("MSVCR71.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe extern static sbyte* GetStringText(StringBuffer* p0);

	[DllImport("MSVCR71.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public unsafe extern static void SetWindowText(CWnd* p0, sbyte* p1);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("MSVCR71.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	public unsafe extern static void DestroyStringBuffer(StringBuffer* p0);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("MSVCR71.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	public unsafe extern static int EnableControl(CWnd* p0, int p1);

	[DllImport("MSVCR71.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public unsafe extern static int _chdir(sbyte* p0);

	/// <summary>
	/// Takes a size in bytes, not elements. Callers compute count * 4 for floats and pass
	/// uint.MaxValue when that product would not fit in 32 bits.
	/// </summary>
	[DllImport("MSVCR71.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public unsafe extern static void* NewArray(uint p0);

	/// <summary>
	/// As in OpenCV's C API, p0 is the output path, p1 the four-character codec code, p2 frames per
	/// second, p3 the frame size and p4 a colour flag. Frames are then added with cvWriteFrame and
	/// the writer is closed with cvReleaseVideoWriter.
	/// </summary>
	[DllImport("highgui110.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public unsafe extern static CvVideoWriter* cvCreateVideoWriter(sbyte* p0, int p1, double p2, CvSize p3, int p4);

	[DllImport("MSVCR71.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe extern static void DestroyString(StringObject* p0);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("MSVCR71.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	public unsafe extern static StringObject* ConstructString(StringObject* p0);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("MSVCR71.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	public unsafe extern static void DialogPreInitDialog(CDialog* p0);

	[SuppressUnmanagedCodeSecurity]
	[DllImport("MSVCR71.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public unsafe extern static void DialogOnCancel(CDialog* p0);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("MSVCR71.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe extern static void DialogOnOK(CDialog* p0);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("MSVCR71.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	public unsafe extern static void DialogOnSetFont(CDialog* p0, CFont* p1);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("MSVCR71.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe extern static int DialogOnInitDialog(CDialog* p0);

	[SuppressUnmanagedCodeSecurity]
	[DllImport("MSVCR71.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public unsafe extern static int DialogDoModal(CDialog* p0);

	/// <summary>
	/// The two DialogCreateIndirect overloads differ in whether the template arrives as a typed
	/// DLGTEMPLATE pointer plus an extra void* or as an untyped pointer.
	/// </summary>
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("MSVCR71.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	public unsafe extern static int DialogCreateIndirect(CDialog* p0, DLGTEMPLATE* p1, CWnd* p2, void* p3);

	[DllImport("MSVCR71.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public unsafe extern static int DialogCreateIndirect(CDialog* p0, void* p1, CWnd* p2);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("MSVCR71.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	public unsafe extern static int DialogCreate(CDialog* p0, sbyte* p1, CWnd* p2);

	[DllImport("MSVCR71.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public unsafe extern static _AFX_OCC_DIALOG_INFO* DialogGetOccDialogInfo(CDialog* p0);

	[DllImport("MSVCR71.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe extern static int DialogSetOccDialogInfo(CDialog* p0, _AFX_OCC_DIALOG_INFO* p1);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("MSVCR71.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	public unsafe extern static int WndCreateControlSite(CWnd* p0, COleControlContainer* p1, COleControlSite** p2, uint p3, _GUID* p4);

	[DllImport("MSVCR71.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public unsafe extern static int WndCreateControlContainer(CWnd* p0, COleControlContainer** p1);

	[DllImport("MSVCR71.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public unsafe extern static int WndIsFrameWnd(CWnd* p0);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("MSVCR71.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	public unsafe extern static int DialogCheckAutoCenter(CDialog* p0);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("MSVCR71.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	public unsafe extern static int WndOnChildNotify(CWnd* p0, uint p1, uint p2, int p3, int* p4);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("MSVCR71.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe extern static void WndPostNcDestroy(CWnd* p0);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("MSVCR71.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	public unsafe extern static int WndDefWindowProc(CWnd* p0, uint p1, uint p2, int p3);

	[SuppressUnmanagedCodeSecurity]
	[DllImport("MSVCR71.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public unsafe extern static int WndOnWndMsg(CWnd* p0, uint p1, uint p2, int p3, int* p4);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("MSVCR71.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe extern static int WndWindowProc(CWnd* p0, uint p1, uint p2, int p3);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("MSVCR71.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	public unsafe extern static int WndOnAmbientProperty(CWnd* p0, COleControlSite* p1, int p2, tagVARIANT* p3);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("MSVCR71.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe extern static int DialogPreTranslateMessage(CDialog* p0, tagMSG* p1);

	[DllImport("user32", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe extern static int EnableWindow(HWND__* p0, int p1);

	[SuppressUnmanagedCodeSecurity]
	[DllImport("MSVCR71.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public unsafe extern static int WndOnNotify(CWnd* p0, uint p1, int p2, int* p3);

	[SuppressUnmanagedCodeSecurity]
	[DllImport("MSVCR71.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public unsafe extern static int WndOnCommand(CWnd* p0, uint p1, int p2);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("MSVCR71.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	public unsafe extern static int WndOnReflectNotify(CWnd* p0, uint p1, int p2, int* p3);

	[DllImport("MSVCR71.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe extern static int WndCreateAccessibleProxy(CWnd* p0, IAccessibleProxy* p1);

	[DllImport("MSVCR71.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public unsafe extern static int WndPutAccName(CWnd* p0, tagVARIANT p1, char* p2);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("MSVCR71.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	public unsafe extern static int WndPutAccValue(CWnd* p0, tagVARIANT p1, char* p2);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("MSVCR71.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	public unsafe extern static int WndAccDoDefaultAction(CWnd* p0, tagVARIANT p1);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("MSVCR71.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe extern static int WndAccHitTest(CWnd* p0, int p1, int p2, tagVARIANT* p3);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("MSVCR71.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	public unsafe extern static int WndAccNavigate(CWnd* p0, int p1, tagVARIANT p2, tagVARIANT* p3);

	[DllImport("MSVCR71.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe extern static int WndAccLocation(CWnd* p0, int* p1, int* p2, int* p3, int* p4, tagVARIANT p5);

	[DllImport("MSVCR71.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public unsafe extern static int WndAccSelect(CWnd* p0, int p1, tagVARIANT p2);

	[SuppressUnmanagedCodeSecurity]
	[DllImport("MSVCR71.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public unsafe extern static int WndGetAccDefaultAction(CWnd* p0, tagVARIANT p1, char** p2);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("MSVCR71.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	public unsafe extern static int WndGetAccSelection(CWnd* p0, tagVARIANT* p1);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("MSVCR71.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe extern static int WndGetAccFocus(CWnd* p0, tagVARIANT* p1);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("MSVCR71.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe extern static int WndGetAccKeyboardShortcut(CWnd* p0, tagVARIANT p1, char** p2);

	[SuppressUnmanagedCodeSecurity]
	[DllImport("MSVCR71.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public unsafe extern static int WndGetAccHelpTopic(CWnd* p0, char** p1, tagVARIANT p2, int* p3);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("MSVCR71.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe extern static int WndGetAccHelp(CWnd* p0, tagVARIANT p1, char** p2);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("MSVCR71.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	public unsafe extern static int WndGetAccState(CWnd* p0, tagVARIANT p1, tagVARIANT* p2);

	[DllImport("MSVCR71.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public unsafe extern static int WndGetAccRole(CWnd* p0, tagVARIANT p1, tagVARIANT* p2);

	[DllImport("MSVCR71.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe extern static int WndGetAccDescription(CWnd* p0, tagVARIANT p1, char** p2);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("MSVCR71.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	public unsafe extern static int WndGetAccValue(CWnd* p0, tagVARIANT p1, char** p2);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("MSVCR71.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	public unsafe extern static int WndGetAccName(CWnd* p0, tagVARIANT p1, char** p2);

	[DllImport("MSVCR71.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public unsafe extern static int WndGetAccChild(CWnd* p0, tagVARIANT p1, IDispatch** p2);

	[DllImport("MSVCR71.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public unsafe extern static int WndGetAccChildCount(CWnd* p0, int* p1);

	[DllImport("MSVCR71.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public unsafe extern static int WndGetAccParent(CWnd* p0, IDispatch** p1);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("MSVCR71.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	public unsafe extern static int WndEnsureStdObj(CWnd* p0);

	[SuppressUnmanagedCodeSecurity]
	[DllImport("MSVCR71.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public unsafe extern static void WndSetFlag(CWnd* p0, int p1);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("MSVCR71.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	public unsafe extern static int WndContinueModal(CWnd* p0);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("MSVCR71.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	public unsafe extern static void WndWinHelp(CWnd* p0, uint p1, uint p2);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("MSVCR71.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	public unsafe extern static void WndHtmlHelp(CWnd* p0, uint p1, uint p2);

	[SuppressUnmanagedCodeSecurity]
	[DllImport("MSVCR71.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public unsafe extern static void WndWinHelpInternal(CWnd* p0, uint p1, uint p2);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("MSVCR71.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	public unsafe extern static CScrollBar* WndGetScrollBarCtrl(CWnd* p0, int p1);

	[DllImport("MSVCR71.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe extern static int WndOnToolHitTest(CWnd* p0, CPoint p1, tagTOOLINFOA* p2);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("MSVCR71.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe extern static void WndCalcWindowRect(CWnd* p0, tagRECT* p1, uint p2);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("MSVCR71.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	public unsafe extern static int WndPreCreateWindow(CWnd* p0, tagCREATESTRUCTA* p1);

	[DllImport("MSVCR71.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public unsafe extern static int WndDestroyWindow(CWnd* p0);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("MSVCR71.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	public unsafe extern static int WndCreateEx(CWnd* p0, uint p1, sbyte* p2, sbyte* p3, uint p4, int p5, int p6, int p7, int p8, HWND__* p9, HMENU__* p10, void* p11);

	[DllImport("MSVCR71.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe extern static int WndCreateEx(CWnd* p0, uint p1, sbyte* p2, sbyte* p3, uint p4, tagRECT* p5, CWnd* p6, uint p7, void* p8);

	[DllImport("MSVCR71.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe extern static int WndCreate(CWnd* p0, sbyte* p1, sbyte* p2, uint p3, tagRECT* p4, CWnd* p5, uint p6, CCreateContext* p7);

	[SuppressUnmanagedCodeSecurity]
	[DllImport("MSVCR71.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public unsafe extern static void WndPreSubclassWindow(CWnd* p0);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("MSVCR71.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	public unsafe extern static IConnectionPoint* CmdGetConnectionHook(CCmdTarget* p0, _GUID* p1);

	[DllImport("MSVCR71.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public unsafe extern static int CmdGetExtraConnectionPoints(CCmdTarget* p0, CPtrArray* p1);

	[DllImport("MSVCR71.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe extern static IUnknown* CmdGetInterfaceHook(CCmdTarget* p0, void* p1);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("MSVCR71.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	public unsafe extern static int CmdIsInvokeAllowed(CCmdTarget* p0);

	[SuppressUnmanagedCodeSecurity]
	[DllImport("MSVCR71.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public unsafe extern static AFX_EVENTSINKMAP* CmdGetEventSinkMap(CCmdTarget* p0);

	[DllImport("MSVCR71.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe extern static AFX_INTERFACEMAP* WndGetInterfaceMap(CWnd* p0);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("MSVCR71.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	public unsafe extern static AFX_CONNECTIONMAP* CmdGetConnectionMap(CCmdTarget* p0);

	[DllImport("MSVCR71.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public unsafe extern static AFX_DISPMAP* CmdGetDispatchMap(CCmdTarget* p0);

	[DllImport("MSVCR71.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe extern static AFX_OLECMDMAP* CmdGetCommandMap(CCmdTarget* p0);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("MSVCR71.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe extern static int CmdGetTypeLib(CCmdTarget* p0, uint p1, ITypeLib** p2);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("MSVCR71.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe extern static CTypeLibCache* CmdGetTypeLibCache(CCmdTarget* p0);

	[DllImport("MSVCR71.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public unsafe extern static uint CmdGetTypeInfoCount(CCmdTarget* p0);

	[DllImport("MSVCR71.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public unsafe extern static int CmdGetDispatchIID(CCmdTarget* p0, _GUID* p1);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("MSVCR71.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe extern static int CmdSetFlag(CCmdTarget* p0, int p1);

	[DllImport("MSVCR71.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public unsafe extern static void WndOnFinalRelease(CWnd* p0);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("MSVCR71.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe extern static int DialogOnCmdMsg(CDialog* p0, uint p1, int p2, void* p3, AFX_CMDHANDLERINFO* p4);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("MSVCR71.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe extern static void WndGetWindowText(CWnd* p0, StringObject* p1);

	/// <summary>
	/// StdCall with no instance argument. Unlike the ThisCall imports, it returns the base message
	/// map without needing an object.
	/// </summary>
	[SuppressUnmanagedCodeSecurity]
	[DllImport("MSVCR71.dll", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public unsafe extern static AFX_MSGMAP* GetBaseDialogMessageMap();

	[DllImport("MSVCR71.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe extern static void ConstructStringBuffer(StringBuffer* p0, sbyte* p1);

	/// <summary>
	/// StdCall with the exchange context first. p1 is a control's resource id and p2 the wrapper
	/// object bound to it; ExchangeMovieParameters and ExchangeSoundParameters call it once per
	/// control.
	/// </summary>
	[DllImport("MSVCR71.dll", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public unsafe extern static void DDX_Control(CDataExchange* p0, int p1, CWnd* p2);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("MSVCR71.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	public unsafe extern static void DestroyStatic(CStatic* p0);

	[DllImport("MSVCR71.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public unsafe extern static CWnd* ConstructWnd(CWnd* p0);

	[DllImport("MSVCR71.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public unsafe extern static void DestroyWnd(CWnd* p0);

	[DllImport("MSVCR71.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public unsafe extern static CRuntimeClass* StaticGetRuntimeClass(CStatic* p0);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("MSVCR71.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	public unsafe extern static int CmdOnCmdMsg(CCmdTarget* p0, uint p1, int p2, void* p3, AFX_CMDHANDLERINFO* p4);

	[DllImport("MSVCR71.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public unsafe extern static AFX_MSGMAP* WndGetMessageMap(CWnd* p0);

	[DllImport("MSVCR71.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public unsafe extern static int WndPreTranslateMessage(CWnd* p0, tagMSG* p1);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("MSVCR71.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	public unsafe extern static int StaticOnChildNotify(CStatic* p0, uint p1, uint p2, int p3, int* p4);

	[DllImport("MSVCR71.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public unsafe extern static int WndCheckAutoCenter(CWnd* p0);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("MSVCR71.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe extern static int WndSetOccDialogInfo(CWnd* p0, _AFX_OCC_DIALOG_INFO* p1);

	[DllImport("MSVCR71.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public unsafe extern static _AFX_OCC_DIALOG_INFO* WndGetOccDialogInfo(CWnd* p0);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("MSVCR71.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	public unsafe extern static int StaticCreate(CStatic* p0, sbyte* p1, uint p2, tagRECT* p3, CWnd* p4, uint p5);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("MSVCR71.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	public unsafe extern static void StaticDrawItem(CStatic* p0, tagDRAWITEMSTRUCT* p1);

	[DllImport("MSVCR71.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public unsafe extern static void DestroyEdit(CEdit* p0);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("MSVCR71.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	public unsafe extern static CRuntimeClass* EditGetRuntimeClass(CEdit* p0);

	[SuppressUnmanagedCodeSecurity]
	[DllImport("MSVCR71.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public unsafe extern static void DestroyButton(CButton* p0);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("MSVCR71.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe extern static CRuntimeClass* ButtonGetRuntimeClass(CButton* p0);

	[DllImport("MSVCR71.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe extern static int ButtonOnChildNotify(CButton* p0, uint p1, uint p2, int p3, int* p4);

	[DllImport("MSVCR71.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public unsafe extern static int ButtonCreate(CButton* p0, sbyte* p1, uint p2, tagRECT* p3, CWnd* p4, uint p5);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("MSVCR71.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	public unsafe extern static void ButtonDrawItem(CButton* p0, tagDRAWITEMSTRUCT* p1);

	[DllImport("MSVCR71.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe extern static void DestroyComboBox(CComboBox* p0);

	[DllImport("MSVCR71.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public unsafe extern static CRuntimeClass* ComboBoxGetRuntimeClass(CComboBox* p0);

	[DllImport("MSVCR71.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe extern static int ComboBoxOnChildNotify(CComboBox* p0, uint p1, uint p2, int p3, int* p4);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("MSVCR71.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	public unsafe extern static int ComboBoxCreate(CComboBox* p0, uint p1, tagRECT* p2, CWnd* p3, uint p4);

	[DllImport("MSVCR71.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public unsafe extern static void ComboBoxDrawItem(CComboBox* p0, tagDRAWITEMSTRUCT* p1);

	[DllImport("MSVCR71.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe extern static void ComboBoxMeasureItem(CComboBox* p0, tagMEASUREITEMSTRUCT* p1);

	[DllImport("MSVCR71.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public unsafe extern static int ComboBoxCompareItem(CComboBox* p0, tagCOMPAREITEMSTRUCT* p1);

	[DllImport("MSVCR71.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public unsafe extern static void ComboBoxDeleteItem(CComboBox* p0, tagDELETEITEMSTRUCT* p1);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("MSVCR71.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe extern static void DestroyDialog(CDialog* p0);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("MSVCR71.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	public unsafe extern static CDialog* ConstructDialog(CDialog* p0, uint p1, CWnd* p2);

	/// <summary>
	/// Parameterless StdCall import. GetProgressRuntimeClass, GetButtonRuntimeClass,
	/// GetDialogRuntimeClass and GetWaveRuntimeClass all forward to it, so all four return the same
	/// pointer.
	/// </summary>
	[DllImport("MSVCR71.dll", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public unsafe extern static CRuntimeClass* GetRuntimeClass();

	/// <summary>
	/// Allocates p0 bytes and pairs with delete; the @ prefix lets the C# keyword serve as the
	/// method name.
	/// </summary>
	[DllImport("MSVCR71.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe extern static void* @new(uint p0);

	[DllImport("user32", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public unsafe extern static int UpdateWindow(HWND__* p0);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("MSVCR71.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	public unsafe extern static int WndUpdateData(CWnd* p0, int p1);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("cv110.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe extern static _IplImage* cvCloneImage(_IplImage* p0);

	/// <summary>
	/// Copies p3 bytes into a destination of p1 bytes and, unlike memcpy, allows the ranges to
	/// overlap. CopyFloatRangeForward and CopyFloatRangeBackward pass the same byte count for both
	/// sizes.
	/// </summary>
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("MSVCR71.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	public unsafe extern static int memmove_s(void* p0, uint p1, void* p2, uint p3);

	[SuppressUnmanagedCodeSecurity]
	[DllImport("MSVCR71.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public unsafe extern static std.exception* ConstructException(std.exception* p0, sbyte** p1);

	[DllImport("MSVCR71.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public unsafe extern static std.ap* ConstructStdString(std.ap* p0, sbyte* p1);

	[DllImport("MSVCR71.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe extern static std.exception* ConstructException(std.exception* p0);

	/// <summary>
	/// p0 is the exception object and p1 the throw description the native runtime uses to match
	/// catch clauses.
	/// </summary>
	[DllImport("MSVCR71.dll", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe extern static void _CxxThrowException(void* p0, _s__ThrowInfo* p1);

	[DllImport("MSVCR71.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe extern static void __CxxUnregisterExceptionObject(void* p0, int p1);

	[DllImport("MSVCR71.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public extern static int __CxxQueryExceptionSize();

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("MSVCR71.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	public unsafe extern static int __CxxDetectRethrow(void* p0);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("MSVCR71.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe extern static int __CxxRegisterExceptionObject(void* p0, void* p1);

	[DllImport("MSVCR71.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public unsafe extern static int __CxxExceptionFilter(void* p0, void* p1, int p2, void* p3);

	/// <summary>
	/// Called by GetFloatVectorAt when the vector has no storage or the index is not below its
	/// size.
	/// </summary>
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("MSVCR71.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	public extern static void _invalid_parameter_noinfo();

	[DllImport("MSVCR71.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public extern static int _findclose(int p0);

	[DllImport("MSVCR71.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe extern static int AppInitApplication(CWinApp* p0);

	[DllImport("MSVCR71.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe extern static HINSTANCE__* AppLoadLanguageResources(CWinApp* p0);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("MSVCR71.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	public unsafe extern static void AppWinHelp(CWinApp* p0, uint p1, uint p2);

	[SuppressUnmanagedCodeSecurity]
	[DllImport("MSVCR71.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public unsafe extern static void AppHtmlHelp(CWinApp* p0, uint p1, uint p2);

	[SuppressUnmanagedCodeSecurity]
	[DllImport("MSVCR71.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public unsafe extern static void AppWinHelpInternal(CWinApp* p0, uint p1, uint p2);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("MSVCR71.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	public unsafe extern static int AppOnDdeCommand(CWinApp* p0, sbyte* p1);

	[DllImport("MSVCR71.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public unsafe extern static void AppDoWaitCursor(CWinApp* p0, int p1);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("MSVCR71.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe extern static int AppDoMessageBox(CWinApp* p0, sbyte* p1, uint p2, uint p3);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("MSVCR71.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe extern static int AppSaveAllModified(CWinApp* p0);

	[DllImport("MSVCR71.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public unsafe extern static int AppGetRestartFlags(CWinApp* p0);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("MSVCR71.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	public unsafe extern static void AppAddToRecentFileList(CWinApp* p0, sbyte* p1);

	[DllImport("MSVCR71.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe extern static CDocument* AppOpenDocumentFile(CWinApp* p0, sbyte* p1);

	[DllImport("MSVCR71.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public unsafe extern static int AppRun(CWinApp* p0);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("MSVCR71.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	public unsafe extern static int AppExitInstance(CWinApp* p0);

	[DllImport("MSVCR71.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public unsafe extern static void AppDelete(CWinApp* p0);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("MSVCR71.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	public unsafe extern static void ThreadDelete(CWinThread* p0);

	[DllImport("MSVCR71.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public unsafe extern static CWnd* ThreadGetMainWnd(CWinThread* p0);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("MSVCR71.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	public unsafe extern static int ThreadProcessMessageFilter(CWinThread* p0, int p1, tagMSG* p2);

	[SuppressUnmanagedCodeSecurity]
	[DllImport("MSVCR71.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public unsafe extern static int AppProcessWndProcException(CWinApp* p0, CException* p1, tagMSG* p2);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("MSVCR71.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	public unsafe extern static int AppRestartInstance(CWinApp* p0);

	[DllImport("MSVCR71.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe extern static int ThreadIsIdleMessage(CWinThread* p0, tagMSG* p1);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("MSVCR71.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe extern static int AppOnIdle(CWinApp* p0, int p1);

	[DllImport("MSVCR71.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public unsafe extern static int ThreadPumpMessage(CWinThread* p0);

	[DllImport("MSVCR71.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public unsafe extern static int ThreadPreTranslateMessage(CWinThread* p0, tagMSG* p1);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("MSVCR71.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	public unsafe extern static int AppInitInstance(CWinApp* p0);

	[DllImport("MSVCR71.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe extern static AFX_INTERFACEMAP* CmdGetInterfaceMap(CCmdTarget* p0);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("MSVCR71.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	public unsafe extern static void CmdOnFinalRelease(CCmdTarget* p0);

	[DllImport("MSVCR71.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe extern static CRuntimeClass* AppGetRuntimeClass(CWinApp* p0);

	[DllImport("MSVCR71.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public unsafe extern static void DestroyProgressCtrl(CProgressCtrl* p0);

	[DllImport("MSVCR71.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public unsafe extern static void AppSetRegistryKey(CWinApp* p0, sbyte* p1);

	[DllImport("MSVCR71.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe extern static void AfxEnableControlContainer(COccManager* p0);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("MSVCR71.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	public unsafe extern static int AppSupportsRestart(CWinApp* p0);

	[DllImport("MSVCR71.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe extern static void DestroyApp(CWinApp* p0);

	[DllImport("MSVCR71.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public unsafe extern static CWinApp* ConstructApp(CWinApp* p0, sbyte* p1);

	[DllImport("MSVCR71.dll", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe extern static AFX_MSGMAP* GetBaseAppMessageMap();

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("MSVCR71.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	public unsafe extern static void AppOnFileNew(CWinApp* p0);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("MSVCR71.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	public unsafe extern static int StringReplace(StringObject* p0, sbyte* p1, sbyte* p2);

	[DllImport("MSVCR71.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe extern static int StringFind(StringObject* p0, sbyte* p1, int p2);

	[DllImport("MSVCR71.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public unsafe extern static void ConcatenateStrings(StringBuffer* p0, sbyte* p1, int p2, sbyte* p3, int p4);

	[DllImport("MSVCR71.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe extern static StringObject* ConstructString(StringObject* p0, ATL.IAtlStringMgr* p1);

	[SuppressUnmanagedCodeSecurity]
	[DllImport("MSVCR71.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public unsafe extern static ATL.IAtlStringMgr* GetStringManager(StringObject* p0);

	[DllImport("MSVCR71.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public unsafe extern static CRuntimeClass* DialogGetRuntimeClass(CDialog* p0);

	[DllImport("MSVCR71.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public unsafe extern static int GetStringLength(sbyte* p0);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("MSVCR71.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	public unsafe extern static sbyte* GetStringBuffer(StringBuffer* p0);

	[DllImport("MSVCR71.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public unsafe extern static int GetStringBufferLength(StringBuffer* p0);

	[DllImport("MSVCR71.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe extern static int WndMessageBox(CWnd* p0, sbyte* p1, sbyte* p2, uint p3);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("MSVCR71.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	public unsafe extern static int atoi(sbyte* p0);

	[DllImport("MSVCR71.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public unsafe extern static void DialogOnClose(CDialog* p0);

	[DllImport("user32", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe extern static int DrawIcon(HDC__* p0, int p1, int p2, HICON__* p3);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("user32", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe extern static int GetClientRect(HWND__* p0, tagRECT* p1);

	[DllImport("user32", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public extern static int GetSystemMetrics(int p0);

	[DllImport("MSVCR71.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe extern static void DestroyPaintDC(CPaintDC* p0);

	[DllImport("MSVCR71.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe extern static CPaintDC* ConstructPaintDC(CPaintDC* p0, CWnd* p1);

	[DllImport("user32", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe extern static int IsIconic(HWND__* p0);

	[DllImport("MSVCR71.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public unsafe extern static StringObject* AssignString(StringObject* p0, sbyte* p1);

	[SuppressUnmanagedCodeSecurity]
	[DllImport("user32", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public unsafe extern static int PostMessageA(HWND__* p0, uint p1, uint p2, int p3);

	[DllImport("MSVCR71.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe extern static StringObject* FileDialogGetPathName(CFileDialog* p0, StringObject* p1);

	[DllImport("MSVCR71.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public unsafe extern static StringObject* FileDialogGetFileName(CFileDialog* p0, StringObject* p1);

	[SuppressUnmanagedCodeSecurity]
	[DllImport("MSVCR71.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public unsafe extern static int FileDialogDoModal(CFileDialog* p0);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("MSVCR71.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	public unsafe extern static void DestroyFileDialog(CFileDialog* p0);

	[DllImport("MSVCR71.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe extern static CFileDialog* ConstructFileDialog(CFileDialog* p0, int p1, sbyte* p2, sbyte* p3, uint p4, sbyte* p5, CWnd* p6, uint p7);

	[SuppressUnmanagedCodeSecurity]
	[DllImport("MSVCR71.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public unsafe extern static StringObject* AssignString(StringObject* p0, StringObject* p1);

	/// <summary>
	/// Writes the current directory into the p1-byte buffer p0 and returns that buffer, or null on
	/// failure; _chdir above changes the directory.
	/// </summary>
	[DllImport("MSVCR71.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public unsafe extern static sbyte* _getcwd(sbyte* p0, int p1);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("MSVCR71.dll", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
	public unsafe extern static AFX_MODULE_STATE* AfxGetModuleState();

	[DllImport("user32.dll", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public unsafe extern static HICON__* LoadIconA(HINSTANCE__* p0, sbyte* p1);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("MSVCR71.dll", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
	public unsafe extern static HINSTANCE__* AfxFindResourceHandle(sbyte* p0, sbyte* p1);

	[SuppressUnmanagedCodeSecurity]
	[DllImport("MSVCR71.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public unsafe extern static CRuntimeClass* ProgressGetRuntimeClass(CProgressCtrl* p0);

	[SuppressUnmanagedCodeSecurity]
	[DllImport("MSVCR71.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public unsafe extern static int ProgressCreate(CProgressCtrl* p0, uint p1, tagRECT* p2, CWnd* p3, uint p4);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("MSVCR71.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe extern static int ProgressCreateEx(CProgressCtrl* p0, uint p1, uint p2, tagRECT* p3, CWnd* p4, uint p5);

	[DllImport("winmm.dll", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public unsafe extern static uint mmioClose(HMMIO__* p0, uint p1);

	[DllImport("winmm.dll", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public unsafe extern static uint mmioAscend(HMMIO__* p0, _MMCKINFO* p1, uint p2);

	[DllImport("winmm.dll", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe extern static int mmioWrite(HMMIO__* p0, sbyte* p1, int p2);

	[DllImport("winmm.dll", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe extern static uint mmioCreateChunk(HMMIO__* p0, _MMCKINFO* p1, uint p2);

	/// <summary>
	/// Opens a file for multimedia I/O and returns the HMMIO handle that mmioCreateChunk,
	/// mmioWrite, mmioAscend and mmioClose take first; CloseWaveFile shows the closing order.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("winmm.dll", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe extern static HMMIO__* mmioOpenA(sbyte* p0, _MMIOINFO* p1, uint p2);

	/// <summary>
	/// Returns false only when __native_vcclrit_reason is uint.MaxValue and __native_dllmain_reason
	/// is 0 or 1; every other combination returns true. MarshalAs U1 makes the bool a one-byte
	/// value when it crosses to native code.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool IsNativeShutdownPending()
	{
		// A dllmain reason of uint.MaxValue returns true before the vcclrit reason is looked at.
		if (__native_dllmain_reason == uint.MaxValue)
		{
			return true;
		}
		// Any vcclrit reason other than uint.MaxValue also returns true, whatever the dllmain
		// reason holds.
		if (__native_vcclrit_reason != uint.MaxValue)
		{
			return true;
		}
		// Reached only when the vcclrit reason is uint.MaxValue. A dllmain reason of 1 returns
		// false here, while 2 or 3 returns true.
		return __native_dllmain_reason != 1u && __native_dllmain_reason != 0u;
	}

	/// <summary>
	/// Callback of the cookie shape that ignores cookie and always returns 0. GC.KeepAlive of a
	/// boxed int.MaxValue refers to a new object, so it has no effect on anything the caller owns.
	/// </summary>
	internal unsafe static int NoOpCallback(void* cookie)
	{
		GC.KeepAlive(int.MaxValue);
		return 0;
	}

	/// <summary>
	/// True in two cases: lz() holds while cp is false, or ma() holds while cr is false and
	/// __native_startup_state is __uninitialized. OnNativeExit clears cp and cr and may reset the
	/// startup state, which changes the answer on later calls.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool ShouldRunExitHandlers()
	{
		return (lz() && !cp) || (ma() && !cr && __native_startup_state == __enative_startup_state.__uninitialized);
	}

	/// <summary>
	/// Disarms OnAppDomainUnload: with this field at 0, a later ProcessExit or DomainUnload does
	/// nothing.
	/// </summary>
	internal static void ClearExitEventsArmed()
	{
		ExitEventsArmed = 0;
	}

	/// <summary>
	/// Lets OnAppDomainUnload's one-shot Exchange succeed again. It is a plain store, unlike the
	/// Interlocked write in the handler, and it matters only while ExitEventsArmed is nonzero.
	/// </summary>
	internal static void ClearExitFlag()
	{
		ExitFlag = 0;
	}

	internal static void ClearSetupComplete()
	{
		SetupComplete = false;
	}

	/// <summary>
	/// Each of the four Reset methods returns one Progress.State field to Uninitialized on its own;
	/// none resets the others or the exit flags.
	/// </summary>
	internal static void ResetInitProgress()
	{
		InitProgress = d.Progress.State.Uninitialized;
	}

	internal static void ResetRegistrationProgress()
	{
		RegistrationProgress = d.Progress.State.Uninitialized;
	}

	internal static void ResetCleanupProgress()
	{
		CleanupProgress = d.Progress.State.Uninitialized;
	}

	internal static void ResetAppDomainProgress()
	{
		AppDomainProgress = d.Progress.State.Uninitialized;
	}

	/// <summary>
	/// The failure text is set before InitializeDefaultAppDomain runs, so a load exception raised later
	/// can read it back with GetGcHandleTarget.
	/// </summary>
	internal unsafe static void ReportAppDomainInitFailure(d.LanguageSupport* languageSupport)
	{
		// languageSupport is read as a NativeHandleSlot whose first four bytes hold a GCHandle, so
		// AllocateNativeHandle must already have run on the same block, or the handle rebuilt here
		// is invalid.
		SetGcHandleTarget((NativeHandleSlot*)languageSupport, "The C++ module failed to load while attempting to initialize the default appdomain.\n");
		// If this succeeds, the stored text stays the app-domain message until another
		// SetGcHandleTarget replaces it.
		InitializeDefaultAppDomain();
	}

	/// <summary>
	/// Same pattern as ReportAppDomainInitFailure for the unload-event step: the specific text goes
	/// into the handle first, then OnAppDomainUnload is attached through
	/// RegisterModuleUninitializer.
	/// </summary>
	[DebuggerStepThrough]
	internal unsafe static void ReportUnloadRegistrationFailure(d.LanguageSupport* languageSupport)
	{
		SetGcHandleTarget((NativeHandleSlot*)languageSupport, "The C++ module failed to load during registration for the unload events.\n");
		// A new EventHandler wraps the static method and is added to both events, so
		// OnAppDomainUnload has to cope with being raised twice.
		RegisterModuleUninitializer(new EventHandler(OnAppDomainUnload));
	}

	/// <summary>
	/// Thin wrapper that HandleUnloadFailure calls instead of calling _app_exit_callback directly.
	/// </summary>
	internal static void RunAppExitCallback()
	{
		_app_exit_callback();
	}

	/// <summary>
	/// Native-exit callback. It runs _exit_callback and clears cp. Only if cv is set does it call
	/// _cexit, return the startup state to __uninitialized and clear cv. It then clears cr. cookie
	/// is ignored and 0 is always returned.
	/// </summary>
	internal unsafe static int OnNativeExit(void* cookie)
	{
		_exit_callback();
		cp = false;
		if (cv)
		{
			// _cexit runs before the state is reset, so code reached from _cexit still sees the
			// previous startup state.
			_cexit();
			__native_startup_state = __enative_startup_state.__uninitialized;
			cv = false;
		}
		// cr is cleared on both paths, so the cr test in ShouldRunExitHandlers passes on the next
		// call.
		cr = false;
		return 0;
	}

	/// <summary>
	/// Handler for ProcessExit and DomainUnload. PrePrepareMethod and the reliability contract mark
	/// it for ahead-of-time preparation, as a constrained execution region needs.
	/// </summary>
	[System.Runtime.ConstrainedExecution.PrePrepareMethod]
	[System.Runtime.ConstrainedExecution.ReliabilityContract(System.Runtime.ConstrainedExecution.Consistency.WillNotCorruptState, System.Runtime.ConstrainedExecution.Cer.Success)]
	internal static void OnAppDomainUnload(object source, EventArgs arguments)
	{
		// Both conditions must hold: the events are armed, and this call is the first to swap
		// ExitFlag from 0 to 1. A second event, such as DomainUnload after ProcessExit, sees 1 and
		// returns.
		if (ExitEventsArmed != 0 && Interlocked.Exchange(ref ExitFlag, 1) == 0)
		{
			// The zero test on cs is taken before _app_exit_callback runs. With cs at 1 on entry
			// it drops to 0, and mt runs after the callback; with 2 it drops to 1, and mt is not
			// called.
			bool flag = Interlocked.Decrement(ref cs) == 0;
			_app_exit_callback();
			if (flag)
			{
				mt();
			}
		}
	}

	/// <summary>
	/// Rollback for a load that already raised cs. It repeats OnAppDomainUnload's decrement, exit
	/// callback and conditional mt, but without the ExitEventsArmed or ExitFlag checks. If the
	/// rollback throws, the error is reported as a nested load failure that carries both
	/// innerException and the new exception.
	/// </summary>
	[DebuggerStepThrough]
	[System.Runtime.ConstrainedExecution.ReliabilityContract(System.Runtime.ConstrainedExecution.Consistency.WillNotCorruptState, System.Runtime.ConstrainedExecution.Cer.Success)]
	internal unsafe static void HandleUnloadFailure(d.LanguageSupport* languageSupport, Exception innerException)
	{
		try
		{
			bool flag = Interlocked.Decrement(ref cs) == 0;
			RunAppExitCallback();
			if (flag)
			{
				mt();
			}
		}
		catch (Exception nestedException)
		{
			ThrowNestedModuleLoadException(innerException, nestedException);
		}
		catch
		{
			// Throwables that are not Exception land here and are reported with a null second
			// exception.
			ThrowNestedModuleLoadException(innerException, null);
		}
	}

	/// <summary>
	/// Stores a generic failure text, raises cs and runs RunLoadSteps. On any failure it undoes the
	/// increment through HandleUnloadFailure if the increment happened, then throws a load
	/// exception whose message is read back from the GCHandle slot, so the text stored last wins.
	/// The slot must have been set up by AllocateNativeHandle first.
	/// </summary>
	[System.Runtime.ConstrainedExecution.ReliabilityContract(System.Runtime.ConstrainedExecution.Consistency.WillNotCorruptState, System.Runtime.ConstrainedExecution.Cer.Success)]
	[DebuggerStepThrough]
	internal unsafe static void LoadNativeModule(d.LanguageSupport* languageSupport)
	{
		// Records whether cs was raised, so a failure before the increment does not also decrement
		// it.
		bool incremented = false;
		RuntimeHelpers.PrepareConstrainedRegions();
		try
		{
			// The generic message is set first. If RunLoadSteps throws before setting anything more
			// specific, the load exception still carries text.
			SetGcHandleTarget((NativeHandleSlot*)languageSupport, "The C++ module failed to load.\n");
			// The empty try with the increment in its finally is the constrained-region idiom: a
			// thread abort cannot cut a finally block short, so cs and incremented always change
			// together.
			RuntimeHelpers.PrepareConstrainedRegions();
			try
			{
			}
			finally
			{
				Interlocked.Increment(ref cs);
				incremented = true;
			}
			// Runs outside the inner region; anything it throws reaches the catch blocks below
			// with incremented already true.
			RunLoadSteps(languageSupport);
		}
		catch (Exception exception)
		{
			if (incremented)
			{
				HandleUnloadFailure(languageSupport, exception);
			}
			// HandleUnloadFailure throws when the rollback fails, so this line runs only when the
			// undo succeeded or was not needed.
			ThrowModuleLoadException(GetGcHandleTarget((NativeHandleSlot*)languageSupport), exception);
		}
		catch
		{
			// Catches throwables that are not Exception; the same rollback runs with a null inner
			// exception.
			if (incremented)
			{
				HandleUnloadFailure(languageSupport, null);
			}
			ThrowModuleLoadException(GetGcHandleTarget((NativeHandleSlot*)languageSupport), null);
		}
	}

	/// <summary>
	/// Creates the GCHandle in the first four bytes of languageSupport and returns the same
	/// pointer, so it can be used inline. It must come before any SetGcHandleTarget or
	/// LoadNativeModule on this block and be balanced by FreeNativeHandle.
	/// </summary>
	internal unsafe static d.LanguageSupport* AllocateNativeHandle(d.LanguageSupport* languageSupport)
	{
		AllocGcHandle((NativeHandleSlot*)languageSupport);
		return languageSupport;
	}

	/// <summary>
	/// Releases the handle made by AllocateNativeHandle; afterwards the slot reads 0.
	/// </summary>
	internal unsafe static void FreeNativeHandle(d.LanguageSupport* languageSupport)
	{
		FreeGcHandle((NativeHandleSlot*)languageSupport);
	}

	/// <summary>
	/// GCHandle.Alloc(null) makes a normal handle with no target yet. Its IntPtr is stored as a
	/// 32-bit int in the slot's first four bytes, where FreeGcHandle, SetGcHandleTarget and
	/// GetGcHandleTarget read it back.
	/// </summary>
	[DebuggerStepThrough]
	internal unsafe static NativeHandleSlot* AllocGcHandle(NativeHandleSlot* slot)
	{
		IntPtr intPtr = (IntPtr)GCHandle.Alloc(null);
		*(int*)slot = intPtr.ToInt32();
		return slot;
	}

	[DebuggerStepThrough]
	internal unsafe static void FreeGcHandle(NativeHandleSlot* slot)
	{
		// Rebuilds the GCHandle from the stored int. The slot is zeroed right after Free, so it
		// holds no stale handle value.
		GCHandle handle = (GCHandle)new IntPtr(*(int*)slot);
		handle.Free();
		*(int*)slot = 0;
	}

	/// <summary>
	/// Replaces the target of the stored handle with t and returns the slot. Only the last string
	/// set is kept.
	/// </summary>
	[DebuggerStepThrough]
	internal unsafe static NativeHandleSlot* SetGcHandleTarget(NativeHandleSlot* slot, string t)
	{
		GCHandle handle = (GCHandle)new IntPtr(*(int*)slot);
		handle.Target = t;
		return slot;
	}

	/// <summary>
	/// Returns the stored target as a string; a handle whose target was never set yields null.
	/// </summary>
	internal unsafe static string GetGcHandleTarget(NativeHandleSlot* slot)
	{
		GCHandle handle = (GCHandle)new IntPtr(*(int*)slot);
		return (string)handle.Target;
	}

	internal unsafe static void RegisterExitCallback()
	{
		_atexit_m_appdomain(&nh);
	}

	/// <summary>
	/// Calls ne() only when nf() reports false, then asks nf() again, so the result reflects the
	/// state after ne(). False means ne() did not change what nf() reports.
	/// </summary>
	[DebuggerStepThrough]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool EnsureExitTable()
	{
		if (!nf())
		{
			ne();
		}
		return nf();
	}

	/// <summary>
	/// Returns 1 only when EnsureExitTable succeeds. In that case de and dd both point at a new
	/// 128-byte block and db is 32, which matches 32 four-byte entries. On failure nothing is
	/// allocated and 0 is returned.
	/// </summary>
	[DebuggerStepThrough]
	internal unsafe static int _initatexit_m()
	{
		int result = 0;
		if (EnsureExitTable())
		{
			IntPtr intPtr = Marshal.AllocHGlobal(128);
			de = (delegate*<void>*)intPtr.ToPointer();
			dd = de;
			db = 32u;
			result = 1;
		}
		return result;
	}

	/// <summary>
	/// Same setup for the app-domain list fields, but 1 is returned even when EnsureExitTable
	/// fails, and the list is then left untouched.
	/// </summary>
	[DebuggerStepThrough]
	internal unsafe static int _initatexit_app_domain()
	{
		if (EnsureExitTable())
		{
			IntPtr intPtr = Marshal.AllocHGlobal(128);
			__onexitbegin_app_domain = (delegate*<void>*)intPtr.ToPointer();
			__onexitend_app_domain = __onexitbegin_app_domain;
			__exit_list_size_app_domain = 32u;
		}
		return 1;
	}

	/// <summary>
	/// Reads the first four bytes of table as an unsigned handle value. 0 gives null; any other
	/// value is rebuilt with GCHandle.FromIntPtr and returned boxed as a ValueType.
	/// </summary>
	[DebuggerStepThrough]
	internal unsafe static ValueType GetHandleValue(AtexitTable* table)
	{
		uint value = (uint)(*(int*)table);
		if (value != 0)
		{
			IntPtr intPtr = new IntPtr(value);
			return GCHandle.FromIntPtr(intPtr);
		}
		return null;
	}

	/// <summary>
	/// The module that contains d.ThisModule; ResolveFunctionPointer resolves tokens against it.
	/// </summary>
	[DebuggerStepThrough]
	internal static ModuleHandle GetThisModuleHandle()
	{
		return typeof(d.ThisModule).Module.ModuleHandle;
	}

	/// <summary>
	/// Treats the numeric value of methodToken as a metadata method token, resolves it within this
	/// module and returns the native entry point the runtime reports for it. A token that names no
	/// method in this module makes ResolveMethodHandle throw.
	/// </summary>
	[DebuggerStepThrough]
	internal unsafe static delegate*<void*> ResolveFunctionPointer(delegate*<void*> methodToken)
	{
		ModuleHandle moduleHandle = GetThisModuleHandle();
		RuntimeMethodHandle methodHandle = moduleHandle.ResolveMethodHandle((int)(void*)methodToken);
		IntPtr functionPointer = methodHandle.GetFunctionPointer();
		return (delegate*<void*>)functionPointer.ToPointer();
	}

	/// <summary>
	/// Math.Abs has a float overload, so the cast back to float loses nothing; -2.5f gives 2.5f.
	/// </summary>
	internal static float fabs(float _X)
	{
		return (float)Math.Abs(_X);
	}

	/// <summary>
	/// Reads the window handle stored 32 bytes into the control object, sends it message 1029 with
	/// both parameters 0, and returns the control's reply unchanged.
	/// </summary>
	internal unsafe static int GetProgressPos(CProgressCtrl* progress)
	{
		return SendMessageA((HWND__*)(*(int*)((nint)progress + 32)), 1029u, 0u, 0);
	}

	/// <summary>
	/// Returns the shared GetRuntimeClass result, the same pointer as the other runtime-class
	/// helpers.
	/// </summary>
	internal unsafe static CRuntimeClass* GetProgressRuntimeClass()
	{
		return GetRuntimeClass();
	}

	/// <summary>
	/// The film pointer is not read; the result is whatever oc() returns.
	/// </summary>
	internal unsafe static AFX_MSGMAP* GetFilmMessageMap(FilmParameters* film)
	{
		return oc();
	}

	/// <summary>
	/// Asks the control whose handle sits at offset 492 for its state with message 240. A reply of
	/// 0 passes 0 to EnableControl for the four control objects at 796, 880, 964 and 1048; any
	/// other reply passes 1. The four objects lie 84 bytes apart.
	/// </summary>
	internal unsafe static void UpdateFilmOptionStates(FilmParameters* film)
	{
		if (SendMessageA((HWND__*)(*(int*)((nint)film + 492)), 240u, 0u, 0) == 0)
		{
			EnableControl((CWnd*)((nint)film + 796), 0);
			EnableControl((CWnd*)((nint)film + 880), 0);
			EnableControl((CWnd*)((nint)film + 964), 0);
			EnableControl((CWnd*)((nint)film + 1048), 0);
		}
		else
		{
			EnableControl((CWnd*)((nint)film + 796), 1);
			EnableControl((CWnd*)((nint)film + 880), 1);
			EnableControl((CWnd*)((nint)film + 964), 1);
			EnableControl((CWnd*)((nint)film + 1048), 1);
		}
	}

	/// <summary>
	/// Sends message 241 with 0 to the control at 576 and with 1 to the control at 660, then writes
	/// 1 to the byte at 1152. SelectFilmModeB does the mirror image and writes 0, so that byte
	/// shows which of the two ran last.
	/// </summary>
	internal unsafe static void SelectFilmModeA(FilmParameters* film)
	{
		SendMessageA((HWND__*)(*(int*)((nint)film + 576)), 241u, 0u, 0);
		SendMessageA((HWND__*)(*(int*)((nint)film + 660)), 241u, 1u, 0);
		*((sbyte*)((nint)film + 1152)) = 1;
	}

	internal unsafe static void SelectFilmModeB(FilmParameters* film)
	{
		SendMessageA((HWND__*)(*(int*)((nint)film + 660)), 241u, 0u, 0);
		SendMessageA((HWND__*)(*(int*)((nint)film + 576)), 241u, 1u, 0);
		*((sbyte*)((nint)film + 1152)) = 0;
	}

	/// <summary>
	/// Empty handler. EmptyFilmHandlerB, EmptyMovieHandler and the CObject hooks below are also
	/// no-ops.
	/// </summary>
	internal unsafe static void EmptyFilmHandlerA(FilmParameters* film)
	{
	}

	internal unsafe static void EmptyFilmHandlerB(FilmParameters* film)
	{
	}

	/// <summary>
	/// Narrows the template id to 16 bits and passes it where a name string is expected, the
	/// MAKEINTRESOURCE convention, so DialogCreate receives the id itself. An id of 65537 arrives
	/// as 1.
	/// </summary>
	internal unsafe static int DoModalWithTemplateId(CDialog* dialog, uint nIDTemplate, CWnd* pParentWnd)
	{
		return DialogCreate(dialog, (sbyte*)(ushort)nIDTemplate, pParentWnd);
	}

	/// <summary>
	/// Both EnableWindow helpers read the handle 32 bytes into the window object and pass 1 or 0 as
	/// the second argument; the returned value is discarded.
	/// </summary>
	internal unsafe static void EnableWindowTrue(CWnd* window)
	{
		EnableWindow((HWND__*)(*(int*)((nint)window + 32)), 1);
	}

	internal unsafe static void EnableWindowFalse(CWnd* window)
	{
		EnableWindow((HWND__*)(*(int*)((nint)window + 32)), 0);
	}

	internal unsafe static void DumpObject(CObject* target, CDumpContext* dc)
	{
	}

	internal unsafe static void AssertObjectValid(CObject* target)
	{
	}

	internal unsafe static void SerializeObject(CObject* target, CArchive* ar)
	{
	}

	/// <summary>
	/// Returns the control's reply to message 240, the message that UpdateFilmOptionStates and the
	/// dialog radio helpers compare with 0 and 1.
	/// </summary>
	internal unsafe static int GetCheckState(CButton* button)
	{
		return SendMessageA((HWND__*)(*(int*)((nint)button + 32)), 240u, 0u, 0);
	}

	internal unsafe static void ExchangeWndData(CWnd* window, CDataExchange* pDX)
	{
	}

	internal unsafe static void DeleteMemory(void* p)
	{
		delete(p);
	}

	/// <summary>
	/// Same shared GetRuntimeClass pointer as the progress, dialog and wave helpers.
	/// </summary>
	internal unsafe static CRuntimeClass* GetButtonRuntimeClass()
	{
		return GetRuntimeClass();
	}

	internal unsafe static CRuntimeClass* GetDialogRuntimeClass()
	{
		return GetRuntimeClass();
	}

	/// <summary>
	/// Binds the controls with ids 1008, 1007 and 1030 to the objects at offsets 116, 200 and 284,
	/// then pushes stored values into them. Each handle used is its object's offset plus 32, so the
	/// sends must follow the DDX_Control calls that bind those objects.
	/// </summary>
	internal unsafe static void ExchangeMovieParameters(MovieParameters* movie, CDataExchange* pDX)
	{
		DDX_Control(pDX, 1008, (CWnd*)((nint)movie + 116));
		DDX_Control(pDX, 1007, (CWnd*)((nint)movie + 200));
		DDX_Control(pDX, 1030, (CWnd*)((nint)movie + 284));
		// The int at 372 goes to the control bound at 200 and the int at 368 to the one at 116,
		// both with message 334; the int at 376 goes to the control at 284 with message 241.
		SendMessageA((HWND__*)(*(int*)((nint)movie + 232)), 334u, (uint)(*(int*)((nint)movie + 372)), 0);
		SendMessageA((HWND__*)(*(int*)((nint)movie + 148)), 334u, (uint)(*(int*)((nint)movie + 368)), 0);
		SendMessageA((HWND__*)(*(int*)((nint)movie + 316)), 241u, (uint)(*(int*)((nint)movie + 376)), 0);
	}

	/// <summary>
	/// The movie pointer is not read; the result comes from pn() alone.
	/// </summary>
	internal unsafe static AFX_MSGMAP* GetMovieMessageMap(MovieParameters* movie)
	{
		return pn();
	}

	internal unsafe static void EmptyMovieHandler(MovieParameters* movie)
	{
	}

	/// <summary>
	/// Scans value[start] to value[stop - 1] and returns the smallest entry that is also lower than
	/// the entry before it. The search starts from 255, so if no falling entry is below 255 the
	/// result stays 255. value[start - 1] is read, so start must be at least 1. Example: [0, -0.1,
	/// -0.3, -0.2] from 1 to 4 takes -0.1, then -0.3, and skips -0.2 because it is not below -0.3.
	/// </summary>
	internal unsafe static float minValue(float* value, int start, int stop)
	{
		float result = 255f;
		for (int i = start; i < stop; i++)
		{
			float current = value[i];
			if (current < value[i - 1] && current < result)
			{
				result = current;
			}
		}
		return result;
	}

	/// <summary>
	/// Mirror of minValue: returns the largest entry that rises above its predecessor. It starts
	/// from 0, so a range with no rising positive entry returns 0. Example: [1, 3, 2, 5] from 1 to
	/// 4 takes 3, skips 2 because it falls, then takes 5.
	/// </summary>
	internal unsafe static float maxValue(float* value, int start, int stop)
	{
		float result = 0f;
		for (int i = start; i < stop; i++)
		{
			float current = value[i];
			if (current > value[i - 1] && current > result)
			{
				result = current;
			}
		}
		return result;
	}

	/// <summary>
	/// Averages one byte channel of an image along rows or along columns. Bounds are 1-based and
	/// inclusive, k picks the channel with 1 meaning the first byte of a pixel, and the returned
	/// array is indexed by the zero-based column (up) or row (not up). The caller frees it with
	/// DeleteArray.
	/// </summary>
	internal unsafe static float* meanValue(_IplImage* reimg, int startW, int stopW, int startH, int stopH, int k, [MarshalAs(UnmanagedType.U1)] bool up)
	{
		float* result = null;
		// Image fields are read by byte offset: the data pointer at 68, the channel count at 8 and
		// the row stride in bytes at 72.
		byte* imageData = (byte*)(*(int*)((nint)reimg + 68));
		int channels = *(int*)((nint)reimg + 8);
		int widthStep = *(int*)((nint)reimg + 72);
		// With up, each column from startW to stopW gets its mean over rows startH to stopH;
		// otherwise each row gets its mean over columns startW to stopW.
		if (up)
		{
			uint count = (uint)(stopW - startW + 1);
			// One float per column in the range, given in bytes. A count above 1073741823 would
			// overflow count * 4, so uint.MaxValue is requested instead.
			result = (float*)NewArray(count <= 1073741823u ? count << 2 : uint.MaxValue);
			double rows = (float)(stopH - startH + 1);
			for (int column = startW - 1; column < stopW; column++)
			{
				for (int row = startH - 1; row < stopH; row++)
				{
					// The byte index is (k - 1) + channels * column + widthStep * row, so with 3
					// channels and k = 3, column 2 of row 0 reads byte 8.
					byte pixel = imageData[k + channels * column + widthStep * row - 1];
					// The first row of the range overwrites whatever the new array holds and later
					// rows add to it. Rows of 10, 20 and 30 give 10, then 30, then 60, which
					// divided by 3 yields 20.
					if (row == startH - 1)
					{
						result[column] = pixel;
					}
					if (row >= startH)
					{
						result[column] = (float)((double)pixel + result[column]);
					}
				}
				// Divides by the number of rows in the range, which is computed once before the
				// loops.
				result[column] = (float)(result[column] / rows);
			}
		}
		else
		{
			// Row-wise mirror: one float per row, the first column assigns, the rest add, and each
			// row is divided by the column count.
			uint count = (uint)(stopH - startH + 1);
			result = (float*)NewArray(count <= 1073741823u ? count << 2 : uint.MaxValue);
			double columns = (float)(stopW - startW + 1);
			for (int row = startH - 1; row < stopH; row++)
			{
				for (int column = startW - 1; column < stopW; column++)
				{
					byte pixel = imageData[k + channels * column + widthStep * row - 1];
					if (column == startW - 1)
					{
						result[row] = pixel;
					}
					if (column >= startW)
					{
						result[row] = (float)((double)pixel + result[row]);
					}
				}
				result[row] = (float)(result[row] / columns);
			}
		}
		return result;
	}

	/// <summary>
	/// Arithmetic mean of the first width entries, summed in float with each addition done in
	/// double. A width of 0 divides 0 by 0 and returns NaN. Example: [1, 2, 6] gives 9 / 3 = 3.
	/// </summary>
	internal unsafe static float mean(float* value, int width)
	{
		float sum = 0f;
		for (int i = 0; i < width; i++)
		{
			sum = (float)((double)value[i] + sum);
		}
		return (float)((double)sum / (double)(float)width);
	}

	/// <summary>
	/// Forward difference: entry i is signal[i + 1] - signal[i], so the result has lenght - 1
	/// entries, and the caller frees it with DeleteArray. Example: [1, 4, 2] gives [3, -2].
	/// </summary>
	internal unsafe static float* derivative(float* signal, int lenght)
	{
		uint count = (uint)(lenght - 1);
		float* result = (float*)NewArray(count <= 1073741823u ? count << 2 : uint.MaxValue);
		for (int i = 0; i < lenght - 1; i++)
		{
			result[i] = (float)((double)signal[i + 1] - signal[i]);
		}
		return result;
	}

	/// <summary>
	/// Full cross-correlation of two signals. The shorter one is zero-padded to the longer length
	/// L, B is laid into a buffer with L - 1 zeros on each side, and A is slid across it. The
	/// result holds 2L floats: slot 0 stores the lag count 2L - 1, slots 1 to 2L - 1 hold the sums,
	/// and slot L is the zero-shift term that pairs A[j] with B[j]. The caller frees it with
	/// DeleteArray.
	/// </summary>
	internal unsafe static float* xcorr(float* signalA, int sizA, float* signalB, int sizB)
	{
		float* paddedA = null;
		float* paddedB = null;
		int length = 0;
		// Only the padded copies are used below, so both input arrays stay unchanged.
		if (sizA != sizB)
		{
			// Here B is the shorter signal: its copy is filled with zeros from sizB up to sizA,
			// and A is copied as it is. The next branch handles the reverse case.
			if (sizA > sizB)
			{
				uint bytes = (uint)sizA <= 1073741823u ? (uint)(sizA << 2) : uint.MaxValue;
				paddedB = (float*)NewArray(bytes);
				paddedA = (float*)NewArray(bytes);
				for (int i = 0; i < sizB; i++)
				{
					paddedB[i] = signalB[i];
				}
				for (int i = sizB; i < sizA; i++)
				{
					paddedB[i] = 0f;
				}
				for (int i = 0; i < sizA; i++)
				{
					paddedA[i] = signalA[i];
				}
				length = sizA;
			}
			if (sizA < sizB)
			{
				uint bytes = (uint)sizB <= 1073741823u ? (uint)(sizB << 2) : uint.MaxValue;
				paddedA = (float*)NewArray(bytes);
				paddedB = (float*)NewArray(bytes);
				for (int i = 0; i < sizA; i++)
				{
					paddedA[i] = signalA[i];
				}
				for (int i = sizA; i < sizB; i++)
				{
					paddedA[i] = 0f;
				}
				for (int i = 0; i < sizB; i++)
				{
					paddedB[i] = signalB[i];
				}
				length = sizB;
			}
		}
		else
		{
			uint bytes = (uint)sizB <= 1073741823u ? (uint)(sizB << 2) : uint.MaxValue;
			paddedA = (float*)NewArray(bytes);
			paddedB = (float*)NewArray(bytes);
			for (int i = 0; i < sizA; i++)
			{
				paddedA[i] = signalA[i];
			}
			for (int i = 0; i < sizB; i++)
			{
				paddedB[i] = signalB[i];
			}
			length = sizB;
		}
		// Number of lags; with L = 2 there are 3, for shifts of -1, 0 and +1.
		int lagCount = length * 2 - 1;
		uint tripleLength = (uint)(length * 3);
		// The shifted buffer holds L - 1 leading zeros, the L samples of B and L - 1 trailing
		// zeros, 3L - 2 floats in all, so every lag reads inside it.
		uint shiftedCount = tripleLength - 2u;
		float* shifted = (float*)NewArray(shiftedCount <= 1073741823u ? shiftedCount << 2 : uint.MaxValue);
		for (int i = 0; i < length - 1; i++)
		{
			shifted[i] = 0f;
		}
		for (int i = length - 1; i < length * 2 - 1; i++)
		{
			shifted[i] = paddedB[i - length + 1];
		}
		for (int i = length * 2 - 1; i < (int)tripleLength - 2; i++)
		{
			shifted[i] = 0f;
		}
		uint resultCount = (uint)(lagCount + 1);
		float* result = (float*)NewArray(resultCount <= 1073741823u ? resultCount << 2 : uint.MaxValue);
		for (int i = 0; i < lagCount + 1; i++)
		{
			result[i] = 0f;
		}
		*result = lagCount;
		// Slot 0 now carries the lag count, which callers read back as the end of their search
		// range. Worked example: A = [1, 2] and B = [3, 4] give shifted [0, 3, 4, 0] and the
		// result [3, 6, 11, 4]; slot 2, the zero shift, is 1*3 + 2*4.
		for (int lag = 0; lag < lagCount; lag++)
		{
			for (int j = 0; j < length; j++)
			{
				// Slot lag + 1 accumulates A[j] * B[j + lag - (L - 1)], with B treated as 0
				// outside its range.
				result[lag + 1] = (float)((double)paddedA[j] * (double)shifted[lag + j] + result[lag + 1]);
			}
		}
		// Only the temporary buffers are freed here; the result array passes to the caller.
		DeleteArray(paddedA);
		DeleteArray(paddedB);
		DeleteArray(shifted);
		return result;
	}

	/// <summary>
	/// Estimates a pair of resolution values from an image and writes them into res: the first from
	/// the image width, the second from the distance between two falling edges in a row profile.
	/// filmType 1 or 2 uses one pair of divisors and any other value uses the other pair; longstrip
	/// narrows the edge bands and direction picks which side of the image is averaged. It always
	/// returns 0.
	/// </summary>
	internal unsafe static int resolution(_IplImage* reimg, int filmType, Resolution* res, [MarshalAs(UnmanagedType.U1)] bool longstrip, [MarshalAs(UnmanagedType.U1)] bool direction)
	{
		// Width at offset 40 and height at offset 44 of the image header.
		int width = *(int*)((nint)reimg + 40);
		int height = *(int*)((nint)reimg + 44);
		double margin = width * 0.35;
		// Rounds half away from zero, the idiom used throughout this file: 2.5 becomes 3 and -2.5
		// becomes -3. A width of 1000 gives a skip of 350.
		int skip = (int)(margin < 0.0 ? ceil(margin - 0.5) : Math.Floor(margin + 0.5));
		float* profile = null;
		// Both branches average channel 3 along each row, giving one value per row. True uses
		// columns skip to width and false uses columns 1 to width - skip, so about 35 percent of
		// the width is left out on one side.
		if (direction)
		{
			profile = meanValue(reimg, skip, width, 1, height, 3, up: false);
		}
		else
		{
			profile = meanValue(reimg, 1, width - skip, 1, height, 3, up: false);
		}
		// maxValue skips entry 0 and only counts rising entries, so entry 0 is compared separately
		// to get the peak used for normalising.
		float peak = Math.Max(*profile, maxValue(profile, 1, height));
		// Divides the first height - 1 entries by the peak, which puts the profile relative to its
		// largest value.
		for (int i = 0; i < height - 1; i++)
		{
			profile[i] = (float)(profile[i] / (double)peak);
		}
		// Gives height - 1 slope values. The profile is no longer needed once its differences are
		// taken.
		float* slope = derivative(profile, height);
		DeleteArray(profile);
		int horizontal;
		// Example: a width of 1000 with filmType 1 gives 1000 * 2.54 / 2.09 = 1215.
		if (filmType == 1 || filmType == 2)
		{
			horizontal = (int)(width * 2.54 / 2.09);
		}
		else
		{
			horizontal = (int)(width * 2.54 / 0.96);
		}
		// Snaps the value to one of 450, 900, 1800, 3600, 7200 or 14400, each threshold lying
		// halfway between neighbouring steps: 1215 is below 1350 and becomes 900, and anything
		// from 10800 up becomes 14400.
		if (horizontal < 675)
		{
			horizontal = 450;
		}
		else if (horizontal < 1350)
		{
			horizontal = 900;
		}
		else if (horizontal < 2700)
		{
			horizontal = 1800;
		}
		else if (horizontal < 5400)
		{
			horizontal = 3600;
		}
		else
		{
			horizontal = horizontal >= 10800 ? 14400 : 7200;
		}
		*(int*)((nint)res + 0) = horizontal;
		// Two edges are searched for in neighbouring bands of equal length: a fifth of the height
		// for long strips, otherwise half, and neither reaches past the end of slope.
		int stripLength = longstrip ? height / 5 : height / 2;
		// Each band is searched for its deepest falling slope; minValue returns 255 when a band
		// has no falling entry below 255.
		float firstEdge = minValue(slope, 1, stripLength - 1);
		int secondStop = Math.Min(stripLength * 2, height - 1);
		float secondEdge = minValue(slope, stripLength, secondStop);
		int firstIndex = 0;
		// Finds where each minimum occurred. The last matching index wins, and 0 remains when the
		// value is absent, for example when minValue returned 255.
		for (int i = 0; i < stripLength; i++)
		{
			if (slope[i] == firstEdge)
			{
				firstIndex = i;
			}
		}
		int secondIndex = 0;
		for (int i = stripLength; i < secondStop; i++)
		{
			if (slope[i] == secondEdge)
			{
				secondIndex = i;
			}
		}
		int vertical;
		// The index gap becomes the second value. Example: edges at 120 and 620 with filmType 1
		// give 500 * 2.54 / 1.919 = 661, which is below 675 and so becomes 450.
		if (filmType == 1 || filmType == 2)
		{
			vertical = (int)((secondIndex - firstIndex) * 2.54 / 1.919);
		}
		else
		{
			vertical = (int)((secondIndex - firstIndex) * 2.54 / 0.762);
		}
		// Same snapping table as for the horizontal value.
		if (vertical < 675)
		{
			vertical = 450;
		}
		else if (vertical < 1350)
		{
			vertical = 900;
		}
		else if (vertical < 2700)
		{
			vertical = 1800;
		}
		else if (vertical < 5400)
		{
			vertical = 3600;
		}
		else
		{
			vertical = vertical >= 10800 ? 14400 : 7200;
		}
		*(int*)((nint)res + 4) = vertical;
		DeleteArray(slope);
		return 0;
	}

	/// <summary>
	/// Reverses src in place through a temporary copy and returns src itself; a lenght of 0 or 1
	/// leaves it unchanged. Example: [1, 2, 3] becomes [3, 2, 1].
	/// </summary>
	internal unsafe static float* ReverseSignal(float* src, int lenght)
	{
		uint bytes = (uint)lenght <= 1073741823u ? (uint)(lenght << 2) : uint.MaxValue;
		float* reversed = (float*)NewArray(bytes);
		for (int i = 0; i < lenght; i++)
		{
			reversed[i] = src[lenght - 1 - i];
		}
		for (int i = 0; i < lenght; i++)
		{
			src[i] = reversed[i];
		}
		DeleteArray(reversed);
		return src;
	}

	/// <summary>
	/// Passes the window's handle, read 32 bytes in, to UpdateWindow; the result is ignored.
	/// </summary>
	internal unsafe static void RefreshWindow(CWnd* window)
	{
		UpdateWindow((HWND__*)(*(int*)((nint)window + 32)));
	}

	/// <summary>
	/// Turns the two resolution values in res into two integer sizes in filPar. Types 1, 2 and 3
	/// each have their own pair of scales. Any other filmType returns 1 at once without writing
	/// filPar, and the known types return 1 as well.
	/// </summary>
	internal unsafe static int filParametersT(int filmType, Resolution* res, Parameters* filPar)
	{
		double widthScale;
		double heightScale;
		switch (filmType)
		{
		case 1:
			widthScale = 0.24;
			heightScale = 1.919;
			break;
		case 2:
			widthScale = 0.254;
			heightScale = 1.919;
			break;
		case 3:
			widthScale = 0.24;
			heightScale = 0.762;
			break;
		default:
			return 1;
		}
		// Example: 1800 with type 1 gives 1800 * 0.24 / 2.54 = 170.08, stored as 170; a second
		// value of 900 gives 900 * 1.919 / 2.54 = 679.96, stored as 680.
		double stripWidth = *(int*)((nint)res + 0) * widthScale / 2.54;
		*(int*)((nint)filPar + 0) = (int)(stripWidth < 0.0 ? ceil(stripWidth - 0.5) : Math.Floor(stripWidth + 0.5));
		double stripHeight = *(int*)((nint)res + 4) * heightScale / 2.54;
		*(int*)((nint)filPar + 4) = (int)(stripHeight < 0.0 ? ceil(stripHeight - 0.5) : Math.Floor(stripHeight + 0.5));
		return 1;
	}

	/// <summary>
	/// Finds the sample offset at which the present signals line up with the previous ones. A
	/// coarse cross-correlation of the mean-removed image signals, with an overlap region blanked,
	/// gives a shift; a short window of the sound signals at that shift is then correlated again to
	/// refine it. The return is the coarse shift plus the fine correction, and all buffers are
	/// freed before returning.
	/// </summary>
	internal unsafe static int cuttingPoint(Signal_Values* signal, float* SoundPresent, float* SoundPrevious, float* ImagePresent, float* ImagePrevious, int filmType, int longstrip)
	{
		// The previous length is read at offset 28 of signal and the present length at 24.
		int previousLength = *(int*)((nint)signal + 28);
		int presentLength = *(int*)((nint)signal + 24);
		uint previousBytes = (uint)previousLength <= 1073741823u ? (uint)previousLength << 2 : uint.MaxValue;
		uint presentBytes = (uint)presentLength <= 1073741823u ? (uint)presentLength << 2 : uint.MaxValue;
		// Working copies, so mean removal and blanking never touch the caller's arrays.
		float* imagePrevious = (float*)NewArray(previousBytes);
		float* imagePresent = (float*)NewArray(presentBytes);
		float* soundPrevious = (float*)NewArray(previousBytes);
		float* soundPresent = (float*)NewArray(presentBytes);
		for (int i = 0; i < previousLength; i++)
		{
			imagePrevious[i] = ImagePrevious[i];
		}
		for (int i = 0; i < presentLength; i++)
		{
			imagePresent[i] = ImagePresent[i];
		}
		for (int i = 0; i < previousLength; i++)
		{
			soundPrevious[i] = SoundPrevious[i];
		}
		for (int i = 0; i < presentLength; i++)
		{
			soundPresent[i] = SoundPresent[i];
		}
		// Each copy is centred on zero so the correlation responds to shape, not level.
		float average = mean(imagePrevious, previousLength);
		for (int i = 0; i < previousLength; i++)
		{
			imagePrevious[i] = (float)(imagePrevious[i] - (double)average);
		}
		average = mean(imagePresent, presentLength);
		for (int i = 0; i < presentLength; i++)
		{
			imagePresent[i] = (float)(imagePresent[i] - (double)average);
		}
		average = mean(soundPrevious, previousLength);
		for (int i = 0; i < previousLength; i++)
		{
			soundPrevious[i] = (float)(soundPrevious[i] - (double)average);
		}
		average = mean(soundPresent, presentLength);
		for (int i = 0; i < presentLength; i++)
		{
			soundPresent[i] = (float)(soundPresent[i] - (double)average);
		}
		int cutLength = 0;
		// Blank length: 52 percent of the previous length for types 1 and 2 and for type 3 with
		// longstrip 0, 82 percent for type 3 with longstrip 1, and 0 for anything else. Example:
		// 1000 samples of type 1 give 520.
		if (filmType == 1 || filmType == 2 || (filmType == 3 && longstrip == 0))
		{
			double value = previousLength * 0.52;
			cutLength = (int)(value < 0.0 ? ceil(value - 0.5) : Math.Floor(value + 0.5));
		}
		else if (filmType == 3 && longstrip == 1)
		{
			double value = previousLength * 0.82;
			cutLength = (int)(value < 0.0 ? ceil(value - 0.5) : Math.Floor(value + 0.5));
		}
		// Equals L inside xcorr, because xcorr pads to the longer length.
		int longest = Math.Max(previousLength, presentLength);
		// Zeros the start of the previous image copy and the end of the present one.
		for (int i = 0; i < cutLength; i++)
		{
			imagePrevious[i] = 0f;
		}
		for (int i = presentLength - cutLength; i < presentLength; i++)
		{
			imagePresent[i] = 0f;
		}
		float* correlation = xcorr(imagePresent, presentLength, imagePrevious, previousLength);
		// Slot 0 of the xcorr result holds the lag count, 2L - 1.
		int correlationEnd = (int)*correlation;
		// The search begins cutLength slots past the zero-shift slot L; with 1000 and 1000 samples
		// of type 1 it starts at 1520 of 1999.
		int searchStart = previousLength + cutLength;
		float peak = maxValue(correlation, searchStart, correlationEnd);
		int peakIndex = 0;
		for (int i = searchStart; i < correlationEnd; i++)
		{
			if (correlation[i] == peak)
			{
				// The last index that equals the peak wins.
				peakIndex = i;
			}
		}
		// Slot L is zero shift, so peakIndex - L is the shift. A peak at 1600 gives 600, meaning
		// previous sample j + 600 matches present sample j.
		int offset = peakIndex - longest;
		DeleteArray(correlation);
		int windowLength = 0;
		// Fine window: 2.4 percent of the previous length, or 1.2 percent for type 3 with
		// longstrip 1; 1000 samples give 24.
		if (filmType == 1 || filmType == 2 || (filmType == 3 && longstrip == 0))
		{
			double value = previousLength * 0.024;
			windowLength = (int)(value < 0.0 ? ceil(value - 0.5) : Math.Floor(value + 0.5));
		}
		else if (filmType == 3 && longstrip == 1)
		{
			double value = previousLength * 0.012;
			windowLength = (int)(value < 0.0 ? ceil(value - 0.5) : Math.Floor(value + 0.5));
		}
		uint windowBytes = (uint)windowLength <= 1073741823u ? (uint)(windowLength << 2) : uint.MaxValue;
		float* previousWindow = (float*)NewArray(windowBytes);
		float* presentWindow = (float*)NewArray(windowBytes);
		// The previous window starts at offset so it sits on the coarse match, while the present
		// window starts at 0.
		for (int i = 0; i < windowLength; i++)
		{
			previousWindow[i] = soundPrevious[offset + i];
		}
		for (int i = 0; i < windowLength; i++)
		{
			presentWindow[i] = soundPresent[i];
		}
		average = mean(previousWindow, windowLength);
		for (int i = 0; i < windowLength; i++)
		{
			previousWindow[i] = (float)(previousWindow[i] - (double)average);
		}
		average = mean(presentWindow, windowLength);
		for (int i = 0; i < windowLength; i++)
		{
			presentWindow[i] = (float)(presentWindow[i] - (double)average);
		}
		// Correlating two windows of length W gives 2W - 1 lags, with zero shift at slot W.
		float* fineCorrelation = xcorr(presentWindow, windowLength, previousWindow, windowLength);
		peak = maxValue(fineCorrelation, 1, (int)*fineCorrelation);
		double fineCount = *fineCorrelation;
		// The scan covers every slot from 0 up, and the last slot equal to the peak wins.
		for (int i = 0; (float)i < fineCount; i++)
		{
			if (fineCorrelation[i] == peak)
			{
				peakIndex = i;
			}
		}
		DeleteArray(fineCorrelation);
		DeleteArray(imagePrevious);
		DeleteArray(imagePresent);
		DeleteArray(soundPrevious);
		DeleteArray(soundPresent);
		DeleteArray(presentWindow);
		DeleteArray(previousWindow);
		// Coarse shift plus fine correction: with offset 600, W = 24 and a fine peak at slot 27,
		// the result is 600 - 24 + 27 = 603.
		return offset - windowLength + peakIndex;
	}

	/// <summary>
	/// Sound-only variant of cuttingPoint: both the coarse and the fine correlation use the sound
	/// signals. Its blanking keeps only the last cutLength previous samples and blanks the last
	/// cutLength present samples, using 48 rather than 52 percent in the shorter cases, and the
	/// coarse peak search stops at the first match.
	/// </summary>
	internal unsafe static int cuttingPointSound(Signal_Values* signal, float* SoundPresent, float* SoundPrevious, int filmType, int longstrip)
	{
		// Present length at 24 and previous length at 28 of signal, as in cuttingPoint.
		int previousLength = *(int*)((nint)signal + 28);
		int presentLength = *(int*)((nint)signal + 24);
		uint previousBytes = (uint)previousLength <= 1073741823u ? (uint)previousLength << 2 : uint.MaxValue;
		uint presentBytes = (uint)presentLength <= 1073741823u ? (uint)presentLength << 2 : uint.MaxValue;
		float* soundPrevious = (float*)NewArray(previousBytes);
		float* soundPresent = (float*)NewArray(presentBytes);
		for (int i = 0; i < previousLength; i++)
		{
			soundPrevious[i] = SoundPrevious[i];
		}
		for (int i = 0; i < presentLength; i++)
		{
			soundPresent[i] = SoundPresent[i];
		}
		float average = mean(soundPrevious, previousLength);
		for (int i = 0; i < previousLength; i++)
		{
			soundPrevious[i] = (float)(soundPrevious[i] - (double)average);
		}
		average = mean(soundPresent, presentLength);
		for (int i = 0; i < presentLength; i++)
		{
			soundPresent[i] = (float)(soundPresent[i] - (double)average);
		}
		int cutLength = 0;
		if (filmType == 1 || filmType == 2 || (filmType == 3 && longstrip == 0))
		{
			double value = previousLength * 0.48;
			cutLength = (int)(value < 0.0 ? ceil(value - 0.5) : Math.Floor(value + 0.5));
		}
		else if (filmType == 3 && longstrip == 1)
		{
			double value = previousLength * 0.82;
			cutLength = (int)(value < 0.0 ? ceil(value - 0.5) : Math.Floor(value + 0.5));
		}
		int longest = Math.Max(previousLength, presentLength);
		// Zeros all but the final cutLength samples of the previous copy; 1000 samples of type 1
		// give cutLength 480 and keep indices 520 to 999.
		for (int i = 0; i < previousLength - cutLength; i++)
		{
			soundPrevious[i] = 0f;
		}
		for (int i = presentLength - cutLength; i < presentLength; i++)
		{
			soundPresent[i] = 0f;
		}
		float* correlation = xcorr(soundPresent, presentLength, soundPrevious, previousLength);
		int searchStart = previousLength + cutLength;
		float peak = maxValue(correlation, searchStart, (int)*correlation);
		double correlationCount = *correlation;
		int peakIndex = 0;
		// The first slot equal to the peak is taken and the loop stops.
		for (int i = searchStart; (float)i < correlationCount; i++)
		{
			if (correlation[i] == peak)
			{
				peakIndex = i;
				break;
			}
		}
		// As in cuttingPoint, slot L of the correlation is zero shift, so this difference is the
		// coarse shift in samples.
		int offset = peakIndex - longest;
		DeleteArray(correlation);
		int windowLength = 0;
		if (filmType == 1 || filmType == 2 || (filmType == 3 && longstrip == 0))
		{
			double value = previousLength * 0.024;
			windowLength = (int)(value < 0.0 ? ceil(value - 0.5) : Math.Floor(value + 0.5));
		}
		else if (filmType == 3 && longstrip == 1)
		{
			double value = previousLength * 0.012;
			windowLength = (int)(value < 0.0 ? ceil(value - 0.5) : Math.Floor(value + 0.5));
		}
		// The windows are sized at previousLength - offset and presentLength - offset floats, but
		// only their first windowLength entries are written and read.
		uint previousWindowCount = (uint)(previousLength - offset);
		float* previousWindow = (float*)NewArray(previousWindowCount <= 1073741823u ? previousWindowCount << 2 : uint.MaxValue);
		uint presentWindowCount = (uint)(presentLength - offset);
		float* presentWindow = (float*)NewArray(presentWindowCount <= 1073741823u ? presentWindowCount << 2 : uint.MaxValue);
		for (int i = 0; i < windowLength; i++)
		{
			previousWindow[i] = soundPrevious[offset + i];
		}
		for (int i = 0; i < windowLength; i++)
		{
			presentWindow[i] = soundPresent[i];
		}
		average = mean(previousWindow, windowLength);
		for (int i = 0; i < windowLength; i++)
		{
			previousWindow[i] = (float)(previousWindow[i] - (double)average);
		}
		average = mean(presentWindow, windowLength);
		for (int i = 0; i < windowLength; i++)
		{
			presentWindow[i] = (float)(presentWindow[i] - (double)average);
		}
		float* fineCorrelation = xcorr(presentWindow, windowLength, previousWindow, windowLength);
		peak = maxValue(fineCorrelation, 1, (int)*fineCorrelation);
		double fineCount = *fineCorrelation;
		// This fine scan starts at slot 1, past the lag count in slot 0, and the last match wins.
		for (int i = 1; (float)i < fineCount; i++)
		{
			if (fineCorrelation[i] == peak)
			{
				peakIndex = i;
			}
		}
		DeleteArray(fineCorrelation);
		DeleteArray(soundPrevious);
		DeleteArray(soundPresent);
		DeleteArray(previousWindow);
		DeleteArray(presentWindow);
		// Same combination as in cuttingPoint: coarse shift, minus the window length, plus the
		// fine peak slot.
		return offset - windowLength + peakIndex;
	}

	/// <summary>
	/// Treats the block as a vector of floats whose three pointer words sit at offsets 4, 8 and 12.
	/// Zeroing them gives an empty vector, for which GetFloatVectorSize reports 0.
	/// </summary>
	internal unsafe static FloatVector* InitFloatVector(FloatVector* vector)
	{
		*(int*)((nint)vector + 4) = 0;
		*(int*)((nint)vector + 8) = 0;
		*(int*)((nint)vector + 12) = 0;
		return vector;
	}

	/// <summary>
	/// Frees the storage at offset 4 with delete when it is present, then zeros all three words, so
	/// a second call on the same vector frees nothing more.
	/// </summary>
	internal unsafe static void ClearFloatVector(FloatVector* vector)
	{
		uint first = (uint)(*(int*)((nint)vector + 4));
		if (first != 0)
		{
			delete((void*)first);
		}
		*(int*)((nint)vector + 4) = 0;
		*(int*)((nint)vector + 8) = 0;
		*(int*)((nint)vector + 12) = 0;
	}

	internal unsafe static uint GetFloatVectorSize(FloatVector* vector)
	{
		uint first = (uint)(*(int*)((nint)vector + 4));
		// The size is the byte distance from the pointer at 4 to the pointer at 8, divided by 4;
		// pointers 12 bytes apart mean 3 floats.
		int size = ((first != 0) ? ((*(int*)((nint)vector + 8) - (int)first) >> 2) : 0);
		return (uint)size;
	}

	internal unsafe static float* GetFloatVectorAt(FloatVector* vector, uint _Pos)
	{
		uint first = (uint)(*(int*)((nint)vector + 4));
		// Reports through _invalid_parameter_noinfo when the vector has no storage or _Pos is not
		// below the size; the address first + _Pos * 4 is then computed in either case.
		if (first == 0 || _Pos >= (uint)((*(int*)((nint)vector + 8) - (int)first) >> 2))
		{
			_invalid_parameter_noinfo();
		}
		return (float*)((int)(_Pos * 4u) + *(int*)((nint)vector + 4));
	}

	/// <summary>
	/// Writes *_Val into _Count consecutive floats from _Ptr and returns the address just past the
	/// last one written. _Count 0 writes nothing and returns _Ptr; _Count 3 returns _Ptr plus 12
	/// bytes.
	/// </summary>
	internal unsafe static float* FillFloatVector(FloatVector* vector, float* _Ptr, uint _Count, float* _Val)
	{
		uint remaining = _Count;
		float* ptr = _Ptr;
		if (0 < _Count)
		{
			do
			{
				*ptr = *_Val;
				remaining--;
				ptr = (float*)((nint)ptr + 4);
			}
			while (remaining > 0);
		}
		return (float*)((int)(_Count * 4u) + (nint)_Ptr);
	}

	/// <summary>
	/// Only _Ptr is used: it is freed with delete, while block and _Count are ignored.
	/// </summary>
	internal unsafe static void FreeFloatBuffer(NativeBlock* block, float* _Ptr, uint _Count)
	{
		delete(_Ptr);
	}

	/// <summary>
	/// Moves the floats in [_First, _Last) to _Ptr with memmove_s, which copes with overlapping
	/// ranges, and returns the end of the written range; vector is not read. Example: 4 floats are
	/// 16 bytes, so the return is _Ptr plus 16.
	/// </summary>
	internal unsafe static float* CopyFloatRangeForward(FloatVector* vector, float* _First, float* _Last, float* _Ptr)
	{
		uint count = (uint)(int)(((nint)_Last - (nint)_First) >> 2);
		int byteCount = (int)count * 4;
		nint end = byteCount + (nint)_Ptr;
		if (count > 0)
		{
			memmove_s(_Ptr, (uint)byteCount, _First, (uint)byteCount);
		}
		return (float*)end;
	}

	/// <summary>
	/// Backward form: the copied range ends at _Dest, so it begins byteCount bytes earlier, and
	/// that start is returned. Four floats with _Dest at 100 start at 84.
	/// </summary>
	internal unsafe static float* CopyFloatRangeBackward(float* _First, float* _Last, float* _Dest)
	{
		int count = (int)(((nint)_Last - (nint)_First) >> 2);
		int byteCount = count * 4;
		float* start = (float*)((nint)_Dest - byteCount);
		if (count > 0)
		{
			memmove_s(start, (uint)byteCount, _First, (uint)byteCount);
		}
		return start;
	}

	/// <summary>
	/// The message string object sits 12 bytes into the error object, and its character pointer is
	/// what comes back.
	/// </summary>
	internal unsafe static sbyte* GetLogicErrorMessage(std.logic_error* error)
	{
		return GetStdStringChars((std.ap*)((nint)error + 12));
	}

	/// <summary>
	/// Runs the application base destructor on app and does no other cleanup.
	/// </summary>
	internal unsafe static void ExitPicture2SoundApp(CPicture2SoundMFCApp* app)
	{
		DestroyApp((CWinApp*)app);
	}

	/// <summary>
	/// The dialog pointer is not read; the result comes from ra() alone.
	/// </summary>
	internal unsafe static AFX_MSGMAP* GetMainDlgMessageMap(CPicture2SoundMFCDlg* dialog)
	{
		return ra();
	}

	/// <summary>
	/// Posts message 16 to the dialog's handle at offset 32. PostMessageA queues the message and
	/// returns without waiting for it to be handled.
	/// </summary>
	internal unsafe static void PostDlgUpdateMessage(CPicture2SoundMFCDlg* dialog)
	{
		PostMessageA((HWND__*)(*(int*)((nint)dialog + 32)), 16u, 0u, 0);
	}

	/// <summary>
	/// The icon handle is stored 116 bytes into the dialog object.
	/// </summary>
	internal unsafe static HICON__* GetDlgIconHandle(CPicture2SoundMFCDlg* dialog)
	{
		return (HICON__*)(*(int*)((nint)dialog + 116));
	}

	/// <summary>
	/// Calls WndUpdateData with 0 on the window object 288 bytes into the dialog, then queries the
	/// control whose handle is at 3036 twice. A reply of 1 sets the byte at 639 and a reply of 0
	/// sets the byte at 740. Neither byte is cleared here, so once set it stays set.
	/// </summary>
	internal unsafe static void UpdateDlgRadioStates(CPicture2SoundMFCDlg* dialog)
	{
		WndUpdateData((CWnd*)((nint)dialog + 288), 0);
		if (SendMessageA((HWND__*)(*(int*)((nint)dialog + 3036)), 240u, 0u, 0) == 1)
		{
			*((sbyte*)((nint)dialog + 639)) = 1;
		}
		if (SendMessageA((HWND__*)(*(int*)((nint)dialog + 3036)), 240u, 0u, 0) == 0)
		{
			*((sbyte*)((nint)dialog + 740)) = 1;
		}
	}

	/// <summary>
	/// Reads the state of the control at 3036. On 1 it sends message 241 with 0 to the control at
	/// 3120; on 0 it sends 241 with 1 to the control at 3036 itself. The second query runs after
	/// any change the first branch made.
	/// </summary>
	internal unsafe static void SyncDlgCheckedOne(CPicture2SoundMFCDlg* dialog)
	{
		if (SendMessageA((HWND__*)(*(int*)((nint)dialog + 3036)), 240u, 0u, 0) == 1)
		{
			SendMessageA((HWND__*)(*(int*)((nint)dialog + 3120)), 241u, 0u, 0);
		}
		if (SendMessageA((HWND__*)(*(int*)((nint)dialog + 3036)), 240u, 0u, 0) == 0)
		{
			SendMessageA((HWND__*)(*(int*)((nint)dialog + 3036)), 241u, 1u, 0);
		}
	}

	/// <summary>
	/// Mirror of SyncDlgCheckedOne with the controls at 3036 and 3120 swapped.
	/// </summary>
	internal unsafe static void SyncDlgCheckedTwo(CPicture2SoundMFCDlg* dialog)
	{
		if (SendMessageA((HWND__*)(*(int*)((nint)dialog + 3120)), 240u, 0u, 0) == 1)
		{
			SendMessageA((HWND__*)(*(int*)((nint)dialog + 3036)), 241u, 0u, 0);
		}
		if (SendMessageA((HWND__*)(*(int*)((nint)dialog + 3120)), 240u, 0u, 0) == 0)
		{
			SendMessageA((HWND__*)(*(int*)((nint)dialog + 3120)), 241u, 1u, 0);
		}
	}

	/// <summary>
	/// Closes a file opened through the mmio functions, whose handle is at offset 4. The chunk at
	/// 48 is ascended before the one at 28, because mmioAscend leaves one chunk per call and nested
	/// chunks are left innermost first. The handle is then closed and zeroed, so a second call
	/// finds null and does nothing; 0 is returned in every case.
	/// </summary>
	internal unsafe static int CloseWaveFile(Plik* file)
	{
		HMMIO__* handle = (HMMIO__*)(*(int*)((nint)file + 4));
		if (handle != null)
		{
			mmioAscend(handle, (_MMCKINFO*)((nint)file + 48), 0u);
			mmioAscend((HMMIO__*)(*(int*)((nint)file + 4)), (_MMCKINFO*)((nint)file + 28), 0u);
			mmioClose((HMMIO__*)(*(int*)((nint)file + 4)), 0u);
			*(int*)((nint)file + 4) = 0;
		}
		return 0;
	}

	/// <summary>
	/// Same shared GetRuntimeClass pointer as the other runtime-class helpers.
	/// </summary>
	internal unsafe static CRuntimeClass* GetWaveRuntimeClass()
	{
		return GetRuntimeClass();
	}

	/// <summary>
	/// Binds five controls with ids 1007, 1024, 1026, 1027 and 1030 to the objects at 116, 216,
	/// 300, 384 and 468, then pushes a stored value to each through the handle 32 bytes into its
	/// object, so the sends must come after the binding.
	/// </summary>
	internal unsafe static void ExchangeSoundParameters(SoundParameters* sound, CDataExchange* pDX)
	{
		DDX_Control(pDX, 1007, (CWnd*)((nint)sound + 116));
		DDX_Control(pDX, 1024, (CWnd*)((nint)sound + 216));
		DDX_Control(pDX, 1026, (CWnd*)((nint)sound + 300));
		DDX_Control(pDX, 1027, (CWnd*)((nint)sound + 384));
		DDX_Control(pDX, 1030, (CWnd*)((nint)sound + 468));
		// The int at 200 goes with message 334. The ints at 204 and 208 and the single bytes at
		// 212 and 213 go with message 241, the bytes widened to uint before sending.
		SendMessageA((HWND__*)(*(int*)((nint)sound + 148)), 334u, (uint)(*(int*)((nint)sound + 200)), 0);
		SendMessageA((HWND__*)(*(int*)((nint)sound + 416)), 241u, (uint)(*(int*)((nint)sound + 204)), 0);
		SendMessageA((HWND__*)(*(int*)((nint)sound + 332)), 241u, *((byte*)((nint)sound + 212)), 0);
		SendMessageA((HWND__*)(*(int*)((nint)sound + 248)), 241u, (uint)(*(int*)((nint)sound + 208)), 0);
		SendMessageA((HWND__*)(*(int*)((nint)sound + 500)), 241u, *((byte*)((nint)sound + 213)), 0);
	}

	/// <summary>
	/// The sound pointer is not read; the result comes from sd() alone.
	/// </summary>
	internal unsafe static AFX_MSGMAP* GetSoundMessageMap(SoundParameters* sound)
	{
		return sd();
	}
}
