// The native types that Module1 names: opaque blocks of their 32-bit size, as the code reads them
// by offset. Window objects are 84 bytes (handle at +32); a dialog's own members start at +116.
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Sequential, Size = 20)] [NativeCppClass] internal struct _AFX_OCC_DIALOG_INFO { }
[StructLayout(LayoutKind.Sequential, Size = 8)] [NativeCppClass] internal struct _EXCEPTION_POINTERS { }
[StructLayout(LayoutKind.Sequential, Size = 288)] [NativeCppClass] internal struct _finddata64i32_t { }
[StructLayout(LayoutKind.Sequential, Size = 16)] [NativeCppClass] internal struct _GUID { }
/// <summary>
/// cvLoadImage returns one; ResolutionJob checks it for null and hands its address to
/// cvReleaseImage once resolution and filParametersT have read it.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 112)] [NativeCppClass] internal struct _IplImage { }
/// <summary>
/// A 20-byte chunk header: WaveJob writes the id at +0, reads the size the close leaves at +4 and
/// sets the RIFF form type at +8; the 'fmt ' header is five uints, the same 20 bytes.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 20)] [NativeCppClass] internal struct _MMCKINFO { }
[StructLayout(LayoutKind.Sequential, Size = 72)] [NativeCppClass] internal struct _MMIOINFO { }
[StructLayout(LayoutKind.Sequential, Size = 16)] [NativeCppClass] internal struct _s__ThrowInfo { }
[StructLayout(LayoutKind.Sequential, Size = 8)] [NativeCppClass] internal struct AFX_CMDHANDLERINFO { }
[StructLayout(LayoutKind.Sequential, Size = 8)] [NativeCppClass] internal struct AFX_CONNECTIONMAP { }
[StructLayout(LayoutKind.Sequential, Size = 8)] [NativeCppClass] internal struct AFX_DISPMAP { }
[StructLayout(LayoutKind.Sequential, Size = 8)] [NativeCppClass] internal struct AFX_EVENTSINKMAP { }
[StructLayout(LayoutKind.Sequential, Size = 8)] [NativeCppClass] internal struct AFX_INTERFACEMAP { }
[StructLayout(LayoutKind.Sequential, Size = 4)] [NativeCppClass] internal struct AFX_MODULE_STATE { }
/// <summary>
/// Two pointer slots as NewDialogMessageMap fills them: the base map's getter at [0], the entry
/// array at [1]; 8 bytes hold both only with 4-byte pointers.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 8)] [NativeCppClass] internal struct AFX_MSGMAP { }
[StructLayout(LayoutKind.Sequential, Size = 8)] [NativeCppClass] internal struct AFX_OLECMDMAP { }
/// <summary>
/// Its first int holds the exit table's GC handle as ne stores it; mt frees that handle and then
/// writes 0 here, so the slot no longer names it.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 4)] [NativeCppClass] internal struct AtexitTable { }
[StructLayout(LayoutKind.Sequential, Size = 68)] [NativeCppClass] internal struct CArchive { }
[StructLayout(LayoutKind.Sequential, Size = 84)] [NativeCppClass] internal struct CButton { }
[StructLayout(LayoutKind.Sequential, Size = 32)] [NativeCppClass] internal struct CCmdTarget { }
[StructLayout(LayoutKind.Sequential, Size = 84)] [NativeCppClass] internal struct CComboBox { }
[StructLayout(LayoutKind.Sequential, Size = 20)] [NativeCppClass] internal struct CCreateContext { }
/// <summary>
/// OpenDialog builds one as three ints: 0 at +0, the dialog's address at +4, 0 at +8.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 12)] [NativeCppClass] internal struct CDataExchange { }
/// <summary>
/// Controls follow this base back to back: in the movie dialog the combos are at +116 and +200 and
/// the box at +284, so 284 + 84 = 368 is where its int members start.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 116)] [NativeCppClass] internal struct CDialog { }
[StructLayout(LayoutKind.Sequential, Size = 124)] [NativeCppClass] internal struct CDocument { }
[StructLayout(LayoutKind.Sequential, Size = 12)] [NativeCppClass] internal struct CDumpContext { }
[StructLayout(LayoutKind.Sequential, Size = 84)] [NativeCppClass] internal struct CEdit { }
[StructLayout(LayoutKind.Sequential, Size = 8)] [NativeCppClass] internal struct CException { }
[StructLayout(LayoutKind.Sequential, Size = 120)] [NativeCppClass] internal struct CFileDialog { }
[StructLayout(LayoutKind.Sequential, Size = 8)] [NativeCppClass] internal struct CFont { }
[StructLayout(LayoutKind.Sequential, Size = 4)] [NativeCppClass] internal struct CObject { }
[StructLayout(LayoutKind.Sequential, Size = 4)] [NativeCppClass] internal struct COccManager { }
[StructLayout(LayoutKind.Sequential, Size = 4)] [NativeCppClass] internal struct COleControlContainer { }
[StructLayout(LayoutKind.Sequential, Size = 4)] [NativeCppClass] internal struct COleControlSite { }
[StructLayout(LayoutKind.Sequential, Size = 84)] [NativeCppClass] internal struct CPaintDC { }
[StructLayout(LayoutKind.Sequential, Size = 196)] [NativeCppClass] internal struct CPicture2SoundMFCApp { }
/// <summary>
/// The main dialog ends with its second box: 3088 + 84 = 3172. The first box's handle is at 3004 +
/// 32 = 3036, the value its handlers read.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 3172)] [NativeCppClass] internal struct CPicture2SoundMFCDlg { }
[StructLayout(LayoutKind.Sequential, Size = 8)] [NativeCppClass] internal struct CPoint { }
[StructLayout(LayoutKind.Sequential, Size = 84)] [NativeCppClass] internal struct CProgressCtrl { }
[StructLayout(LayoutKind.Sequential, Size = 20)] [NativeCppClass] internal struct CPtrArray { }
[StructLayout(LayoutKind.Sequential, Size = 24)] [NativeCppClass] internal struct CRuntimeClass { }
[StructLayout(LayoutKind.Sequential, Size = 84)] [NativeCppClass] internal struct CScrollBar { }
[StructLayout(LayoutKind.Sequential, Size = 84)] [NativeCppClass] internal struct CStatic { }
[StructLayout(LayoutKind.Sequential, Size = 32)] [NativeCppClass] internal struct CTypeLibCache { }
[StructLayout(LayoutKind.Sequential, Size = 8)] [NativeCppClass] internal struct CvSize { }
[StructLayout(LayoutKind.Sequential, Size = 4)] [NativeCppClass] internal struct CvVideoWriter { }
[StructLayout(LayoutKind.Sequential, Size = 196)] [NativeCppClass] internal struct CWinApp { }
[StructLayout(LayoutKind.Sequential, Size = 64)] [NativeCppClass] internal struct CWinThread { }
[StructLayout(LayoutKind.Sequential, Size = 84)] [NativeCppClass] internal struct CWnd { }
[StructLayout(LayoutKind.Sequential, Size = 18)] [NativeCppClass] internal struct DLGTEMPLATE { }
/// <summary>
/// The options box at +460 and the mode buttons at +544 and +628 are 84 bytes apart, as are the
/// options at +796 to +1048; 1048 + 84 = 1132, so the flag byte at +1152 lies past them, inside the
/// 1156 bytes.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 1156)] [NativeCppClass] internal struct FilmParameters { }
[StructLayout(LayoutKind.Sequential, Size = 16)] [NativeCppClass] internal struct FloatVector { }
[StructLayout(LayoutKind.Sequential, Size = 4)] [NativeCppClass] internal struct HDC__ { }
[StructLayout(LayoutKind.Sequential, Size = 4)] [NativeCppClass] internal struct HICON__ { }
[StructLayout(LayoutKind.Sequential, Size = 4)] [NativeCppClass] internal struct HINSTANCE__ { }
[StructLayout(LayoutKind.Sequential, Size = 4)] [NativeCppClass] internal struct HMENU__ { }
/// <summary>
/// WaveJob stores the handle mmioOpenA returns as an int at +4 of the wave file object, so it must
/// fit in 32 bits.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 4)] [NativeCppClass] internal struct HMMIO__ { }
[StructLayout(LayoutKind.Sequential, Size = 4)] [NativeCppClass] internal struct HWND__ { }
[StructLayout(LayoutKind.Sequential, Size = 4)] [NativeCppClass] internal struct IAccessibleProxy { }
[StructLayout(LayoutKind.Sequential, Size = 4)] [NativeCppClass] internal struct IConnectionPoint { }
[StructLayout(LayoutKind.Sequential, Size = 4)] [NativeCppClass] internal struct IDispatch { }
[StructLayout(LayoutKind.Sequential, Size = 4)] [NativeCppClass] internal struct ITypeLib { }
[StructLayout(LayoutKind.Sequential, Size = 4)] [NativeCppClass] internal struct IUnknown { }
/// <summary>
/// The ints at +368, +372 and +376 end the block (376 + 4 = 380); MovieDialogJob sets them before
/// ExchangeMovieParameters runs.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 380)] [NativeCppClass] internal struct MovieParameters { }
[StructLayout(LayoutKind.Sequential, Size = 1)] [NativeCppClass] internal struct NativeBlock { }
[StructLayout(LayoutKind.Sequential, Size = 4)] [NativeCppClass] internal struct NativeHandleSlot { }
/// <summary>
/// Two ints from filParametersT: strip width at +0 and height at +4, in pixels.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 8)] [NativeCppClass] internal struct Parameters { }
/// <summary>
/// The mmio handle is at +4, the RIFF header at +28 and the data header at +48; 48 + 20 = 68, so
/// the data header ends the block.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 68)] [NativeCppClass] internal struct Plik { }
/// <summary>
/// Two ints, dpi across at +0 and along at +4, as resolution fills them and ResolutionJob prints
/// them.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 8)] [NativeCppClass] internal struct Resolution { }
/// <summary>
/// CutJob sets only the present profile's length at +24 and the previous one's at +28, leaving the
/// first 24 bytes zero.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 32)] [NativeCppClass] internal struct Signal_Values { }
/// <summary>
/// The ints at +200, +204, +208 and the bytes at +212, +213 fill the gap between the combo ending
/// at +200 and the first box at +216; the last box at +468 ends at 552.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 552)] [NativeCppClass] internal struct SoundParameters { }
[StructLayout(LayoutKind.Sequential, Size = 4)] [NativeCppClass] internal struct StringBuffer { }
[StructLayout(LayoutKind.Sequential, Size = 4)] [NativeCppClass] internal struct StringObject { }
[StructLayout(LayoutKind.Sequential, Size = 32)] [NativeCppClass] internal struct tagCOMPAREITEMSTRUCT { }
[StructLayout(LayoutKind.Sequential, Size = 48)] [NativeCppClass] internal struct tagCREATESTRUCTA { }
[StructLayout(LayoutKind.Sequential, Size = 20)] [NativeCppClass] internal struct tagDELETEITEMSTRUCT { }
[StructLayout(LayoutKind.Sequential, Size = 48)] [NativeCppClass] internal struct tagDRAWITEMSTRUCT { }
[StructLayout(LayoutKind.Sequential, Size = 24)] [NativeCppClass] internal struct tagMEASUREITEMSTRUCT { }
/// <summary>
/// PumpMessages keeps one in 28 stack bytes and reuses it for each message until PeekMessageA finds
/// none.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 28)] [NativeCppClass] internal struct tagMSG { }
[StructLayout(LayoutKind.Sequential, Size = 16)] [NativeCppClass] internal struct tagRECT { }
[StructLayout(LayoutKind.Sequential, Size = 48)] [NativeCppClass] internal struct tagTOOLINFOA { }
[StructLayout(LayoutKind.Sequential, Size = 16)] [NativeCppClass] internal struct tagVARIANT { }

namespace std
{
	[StructLayout(LayoutKind.Sequential, Size = 12)] [NativeCppClass] internal struct exception { }
	[StructLayout(LayoutKind.Sequential, Size = 40)] [NativeCppClass] internal struct logic_error { }
	[StructLayout(LayoutKind.Sequential, Size = 28)] [NativeCppClass] internal struct ap { }
}

namespace ATL
{
	[StructLayout(LayoutKind.Sequential, Size = 4)] [NativeCppClass] internal struct IAtlStringMgr { }
}

namespace d
{
	/// <summary>The module's own type, whose Module gives the handle that method tokens resolve in.</summary>
	internal static class ThisModule { }

	/// <summary>How far one step of the module's load has come.</summary>
	internal static class Progress
	{
		/// <summary>
		/// RunLoadSteps sets a step to Started before it and Completed after, so a step that throws
		/// stays at Started.
		/// </summary>
		internal enum State { Uninitialized, Started, Completed }
	}

	/// <summary>What the module initializer keeps while it loads: the GC-handle slot for the failure text.</summary>
	[StructLayout(LayoutKind.Sequential, Size = 4)] [NativeCppClass] internal struct LanguageSupport { }

	/// <summary>Raised when the module fails to load; NestedException is the one its cleanup raised.</summary>
	internal class ModuleLoadException : Exception
	{
		/// <summary>
		/// With this overload NestedException stays null.
		/// </summary>
		internal ModuleLoadException(string message, Exception innerException) : base(message, innerException) { }

		/// <summary>
		/// innerException goes to the base as InnerException; nestedException is kept apart in
		/// NestedException.
		/// </summary>
		internal ModuleLoadException(string message, Exception innerException, Exception nestedException) : base(message, innerException)
		{
			NestedException = nestedException;
		}

		internal Exception NestedException { get; }
	}
}
