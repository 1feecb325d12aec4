using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;

/// <summary>
/// The start: loads the module as the runtime's module initializer does, then does the host
/// program's part for the job that the first argument names. The module unloads at exit through
/// OnAppDomainUnload, which the load registered.
/// </summary>
internal partial class Module1
{
	private static readonly Dictionary<string, Func<string[], int>> Jobs = new Dictionary<string, Func<string[], int>>
	{
		["resolution"] = ResolutionJob,
		["cut"] = CutJob,
		["reverse"] = ReverseJob,
		["wave"] = WaveJob,
		["main"] = MainDialogJob,
		["film"] = FilmDialogJob,
		["movie"] = MovieDialogJob,
		["sound"] = SoundDialogJob,
	};

	private const string Usage = "usage: Security JOB ARGUMENTS...\njobs:\n"
		+ "  resolution IMAGE FILMTYPE LONGSTRIP DIRECTION   scan resolution and strip size of a film image\n"
		+ "  cut FILMTYPE LONGSTRIP PREVIOUS PRESENT [IMAGEPREVIOUS IMAGEPRESENT]   cutting point of two frames\n"
		+ "  reverse SIGNAL   the signal reversed\n"
		+ "  wave OUT RATE SAMPLES   a 16-bit mono wave file of the samples, closed by CloseWaveFile\n"
		+ "  main CLICK...   clicks one, two or close on the main dialog\n"
		+ "  film CHECK MODE   the film options box (0 or 1) and mode (a or b)\n"
		+ "  movie SELECTION1008 SELECTION1007 CHECK1030   the movie dialog's members, exchanged on open\n"
		+ "  sound SELECTION1007 CHECK1024 CHECK1026 CHECK1027 CHECK1030   the sound dialog's members, exchanged on open\n"
		+ "(LONGSTRIP and DIRECTION are 0 or 1; a signal or profile is a text file, one number a line)\n";

	[STAThread]
	internal unsafe static int Main(string[] args)
	{
		d.LanguageSupport languageSupport;
		AllocateNativeHandle(&languageSupport);
		try
		{
			LoadNativeModule(&languageSupport);
		}
		finally
		{
			FreeNativeHandle(&languageSupport);
		}
		return RunJob(args);
	}

	/// <summary>Runs the job that args[0] names with the rest; with no known job, prints the usage and returns 2.</summary>
	internal static int RunJob(string[] args)
	{
		if (args.Length == 0 || !Jobs.TryGetValue(args[0], out Func<string[], int> job))
		{
			return UsageError();
		}
		string[] rest = new string[args.Length - 1];
		Array.Copy(args, 1, rest, 0, rest.Length);
		return job(rest);
	}

	private static int UsageError()
	{
		Console.Error.Write(Usage);
		return 2;
	}

	/// <summary>resolution IMAGE FILMTYPE LONGSTRIP DIRECTION: dpi across and along, then the strip size in pixels.</summary>
	private unsafe static int ResolutionJob(string[] args)
	{
		if (args.Length != 4)
		{
			return UsageError();
		}
		IntPtr path = Marshal.StringToHGlobalAnsi(args[0]);
		_IplImage* image = cvLoadImage((sbyte*)path, 1);
		Marshal.FreeHGlobal(path);
		if (image == null)
		{
			Console.Error.WriteLine("cannot load image " + args[0]);
			return 1;
		}
		int filmType = int.Parse(args[1], CultureInfo.InvariantCulture);
		Resolution res = default;
		Parameters filPar = default;
		resolution(image, filmType, &res, args[2] == "1", args[3] == "1");
		filParametersT(filmType, &res, &filPar);
		cvReleaseImage(&image);
		Console.WriteLine("dpi across " + *(int*)&res + ", along " + *((int*)&res + 1));
		Console.WriteLine("strip width " + *(int*)&filPar + ", height " + *((int*)&filPar + 1) + " pixels");
		return 0;
	}

	/// <summary>
	/// cut FILMTYPE LONGSTRIP PREVIOUS PRESENT [IMAGEPREVIOUS IMAGEPRESENT]: the cutting point, from
	/// the image profiles and sound when the image profiles are given, else from sound alone.
	/// </summary>
	private unsafe static int CutJob(string[] args)
	{
		if (args.Length != 4 && args.Length != 6)
		{
			return UsageError();
		}
		int filmType = int.Parse(args[0], CultureInfo.InvariantCulture);
		int longstrip = int.Parse(args[1], CultureInfo.InvariantCulture);
		float[] soundPrevious = ReadSignal(args[2]);
		float[] soundPresent = ReadSignal(args[3]);
		float[] imagePrevious = args.Length == 6 ? ReadSignal(args[4]) : soundPrevious;
		float[] imagePresent = args.Length == 6 ? ReadSignal(args[5]) : soundPresent;
		if (imagePrevious.Length != soundPrevious.Length || imagePresent.Length != soundPresent.Length)
		{
			Console.Error.WriteLine("each image profile must be as long as its sound profile");
			return 1;
		}
		Signal_Values signal = default;
		*(int*)((nint)(&signal) + 24) = soundPresent.Length;
		*(int*)((nint)(&signal) + 28) = soundPrevious.Length;
		int cut;
		fixed (float* present = soundPresent, previous = soundPrevious, imagePresentPointer = imagePresent, imagePreviousPointer = imagePrevious)
		{
			cut = args.Length == 6
				? cuttingPoint(&signal, present, previous, imagePresentPointer, imagePreviousPointer, filmType, longstrip)
				: cuttingPointSound(&signal, present, previous, filmType, longstrip);
		}
		Console.WriteLine("cutting point " + cut);
		return 0;
	}

	/// <summary>reverse SIGNAL: the signal as ReverseSignal leaves it, one number a line.</summary>
	private unsafe static int ReverseJob(string[] args)
	{
		if (args.Length != 1)
		{
			return UsageError();
		}
		float[] signal = ReadSignal(args[0]);
		fixed (float* values = signal)
		{
			ReverseSignal(values, signal.Length);
		}
		foreach (float value in signal)
		{
			Console.WriteLine(value.ToString("R", CultureInfo.InvariantCulture));
		}
		return 0;
	}

	private static float[] ReadSignal(string path)
	{
		return NumberLines(path).Select(line => float.Parse(line, CultureInfo.InvariantCulture)).ToArray();
	}

	/// <summary>The lines of a text file of numbers, one a line, blank lines left out.</summary>
	private static IEnumerable<string> NumberLines(string path)
	{
		return File.ReadAllLines(path).Where(line => line.Trim().Length > 0);
	}

	/// <summary>
	/// wave OUT RATE SAMPLES: opens OUT into a wave file object, writes a 16-bit mono PCM 'fmt '
	/// chunk and the samples into its data chunk, closes it with CloseWaveFile and prints what it wrote.
	/// </summary>
	private unsafe static int WaveJob(string[] args)
	{
		if (args.Length != 3)
		{
			return UsageError();
		}
		int rate = int.Parse(args[1], CultureInfo.InvariantCulture);
		short[] samples = NumberLines(args[2]).Select(line => short.Parse(line, CultureInfo.InvariantCulture)).ToArray();
		Plik file = default;
		byte* wave = (byte*)&file;
		IntPtr path = Marshal.StringToHGlobalAnsi(args[0]);
		// MMIO_CREATE | MMIO_WRITE
		HMMIO__* handle = mmioOpenA((sbyte*)path, null, 0x1001u);
		Marshal.FreeHGlobal(path);
		if (handle == null)
		{
			Console.Error.WriteLine("cannot open " + args[0]);
			return 1;
		}
		*(int*)(wave + 4) = (int)handle;
		_MMCKINFO* riff = (_MMCKINFO*)(wave + 28);
		_MMCKINFO* data = (_MMCKINFO*)(wave + 48);
		*(uint*)((byte*)riff + 8) = FourCC("WAVE");
		// MMIO_CREATERIFF
		mmioCreateChunk(handle, riff, 0x20u);
		uint* format = stackalloc uint[5] { FourCC("fmt "), 16u, 0u, 0u, 0u };
		mmioCreateChunk(handle, (_MMCKINFO*)format, 0u);
		// wFormatTag 1 (PCM), 1 channel, the rate, bytes a second, block align 2, 16 bits.
		byte* pcm = stackalloc byte[16];
		*(short*)pcm = 1;
		*(short*)(pcm + 2) = 1;
		*(int*)(pcm + 4) = rate;
		*(int*)(pcm + 8) = rate * 2;
		*(short*)(pcm + 12) = 2;
		*(short*)(pcm + 14) = 16;
		mmioWrite(handle, (sbyte*)pcm, 16);
		mmioAscend(handle, (_MMCKINFO*)format, 0u);
		*(uint*)data = FourCC("data");
		mmioCreateChunk(handle, data, 0u);
		fixed (short* values = samples)
		{
			mmioWrite(handle, (sbyte*)values, samples.Length * 2);
		}
		CloseWaveFile(&file);
		Console.WriteLine("wrote " + args[0] + ": 16-bit mono PCM, " + rate + " Hz, " + samples.Length + " samples; RIFF size "
			+ *(uint*)((byte*)riff + 4) + ", data size " + *(uint*)((byte*)data + 4));
		return 0;
	}

	private static uint FourCC(string code)
	{
		return (uint)(code[0] | code[1] << 8 | code[2] << 16 | code[3] << 24);
	}

	[DllImport("user32", CallingConvention = CallingConvention.StdCall)]
	private unsafe extern static int IsWindow(HWND__* p0);

	[DllImport("user32", CallingConvention = CallingConvention.StdCall)]
	internal unsafe extern static int IsWindowEnabled(HWND__* p0);

	[DllImport("user32", CallingConvention = CallingConvention.StdCall)]
	internal unsafe extern static int GetDlgCtrlID(HWND__* p0);

	[DllImport("user32", CallingConvention = CallingConvention.StdCall)]
	private unsafe extern static int PeekMessageA(tagMSG* p0, HWND__* p1, uint p2, uint p3, uint p4);

	[DllImport("user32", CallingConvention = CallingConvention.StdCall)]
	private unsafe extern static int DispatchMessageA(tagMSG* p0);

	// The code shows no control ids for the main and film dialogs' controls; these are the start's own.
	private const int BoxOneId = 1001, BoxTwoId = 1002, FilmOptionsBoxId = 1010, FilmModeAId = 1011, FilmModeBId = 1012, FilmOptionId = 1013;

	/// <summary>
	/// Opens a dialog object as the framework does: the object in the module's heap (the data
	/// exchange keeps its address in 32 bits), its own window through DoModalWithTemplateId, and a
	/// data exchange that loads the controls (save flag 0, dialog at +4). The stand-in has no templates.
	/// </summary>
	internal unsafe static byte* OpenDialog(uint size, out CDataExchange* exchange)
	{
		byte* dialog = (byte*)@new(size);
		for (uint i = 0; i < size; i++)
		{
			dialog[i] = 0;
		}
		DoModalWithTemplateId((CDialog*)dialog, 0u, null);
		int* data = (int*)@new(12);
		data[0] = 0;
		data[1] = (int)dialog;
		data[2] = 0;
		exchange = (CDataExchange*)data;
		return dialog;
	}

	internal unsafe static HWND__* HandleOf(byte* window)
	{
		return (HWND__*)(*(int*)(window + 32));
	}

	/// <summary>The message loop: dispatches what was posted, a posted WM_CLOSE closing its window.</summary>
	private unsafe static void PumpMessages()
	{
		byte* message = stackalloc byte[28];
		while (PeekMessageA((tagMSG*)message, null, 0u, 0u, 1u) != 0)
		{
			DispatchMessageA((tagMSG*)message);
		}
	}

	/// <summary>
	/// main CLICK...: the pair of boxes starts with the first checked. A click on a box toggles it
	/// and runs its handler; close posts the close. Then UpdateDlgRadioStates runs and the queue is
	/// dispatched.
	/// </summary>
	private unsafe static int MainDialogJob(string[] args)
	{
		if (args.Length == 0 || args.Any(click => click != "one" && click != "two" && click != "close"))
		{
			return UsageError();
		}
		byte* dialog = OpenDialog(3172u, out CDataExchange* exchange);
		// The handlers read the boxes' handles at +3036 and +3120: the box objects are at +3004 and +3088.
		DDX_Control(exchange, BoxOneId, (CWnd*)(dialog + 3004));
		DDX_Control(exchange, BoxTwoId, (CWnd*)(dialog + 3088));
		SendMessageA(HandleOf(dialog + 3004), 241u, 1u, 0);
		var dlg = (CPicture2SoundMFCDlg*)dialog;
		foreach (string click in args)
		{
			if (click == "close")
			{
				PostDlgUpdateMessage(dlg);
				continue;
			}
			byte* box = dialog + (click == "one" ? 3004 : 3088);
			SendMessageA(HandleOf(box), 241u, GetCheckState((CButton*)box) == 0 ? 1u : 0u, 0);
			if (click == "one")
			{
				SyncDlgCheckedOne(dlg);
			}
			else
			{
				SyncDlgCheckedTwo(dlg);
			}
		}
		UpdateDlgRadioStates(dlg);
		Console.WriteLine("box one: checked " + GetCheckState((CButton*)(dialog + 3004)));
		Console.WriteLine("box two: checked " + GetCheckState((CButton*)(dialog + 3088)));
		Console.WriteLine("flag +639: " + dialog[639] + ", flag +740: " + dialog[740]);
		PumpMessages();
		Console.WriteLine("dialog: " + (IsWindow(HandleOf(dialog)) != 0 ? "open" : "closed"));
		return 0;
	}

	/// <summary>
	/// film CHECK MODE: sets the options box, runs UpdateFilmOptionStates, then SelectFilmModeA
	/// (a) or SelectFilmModeB (b).
	/// </summary>
	private unsafe static int FilmDialogJob(string[] args)
	{
		if (args.Length != 2 || (args[0] != "0" && args[0] != "1") || (args[1] != "a" && args[1] != "b"))
		{
			return UsageError();
		}
		byte* dialog = OpenDialog(1156u, out CDataExchange* exchange);
		int[] options = { 796, 880, 964, 1048 };
		// The code reads the box's and mode buttons' handles at +492, +576 and +660: their objects are 32 bytes before.
		DDX_Control(exchange, FilmOptionsBoxId, (CWnd*)(dialog + 460));
		DDX_Control(exchange, FilmModeAId, (CWnd*)(dialog + 544));
		DDX_Control(exchange, FilmModeBId, (CWnd*)(dialog + 628));
		for (int i = 0; i < options.Length; i++)
		{
			DDX_Control(exchange, FilmOptionId + i, (CWnd*)(dialog + options[i]));
		}
		var film = (FilmParameters*)dialog;
		SendMessageA(HandleOf(dialog + 460), 241u, args[0] == "1" ? 1u : 0u, 0);
		UpdateFilmOptionStates(film);
		if (args[1] == "a")
		{
			SelectFilmModeA(film);
		}
		else
		{
			SelectFilmModeB(film);
		}
		Console.WriteLine("options box +460: checked " + GetCheckState((CButton*)(dialog + 460)));
		foreach (int option in options)
		{
			Console.WriteLine("option +" + option + ": enabled " + IsWindowEnabled(HandleOf(dialog + option)));
		}
		Console.WriteLine("mode button +544: checked " + GetCheckState((CButton*)(dialog + 544)));
		Console.WriteLine("mode button +628: checked " + GetCheckState((CButton*)(dialog + 628)));
		Console.WriteLine("flag +1152: " + dialog[1152]);
		return 0;
	}

	/// <summary>movie SELECTION1008 SELECTION1007 CHECK1030: the members at +368, +372 and +376, exchanged on open.</summary>
	private unsafe static int MovieDialogJob(string[] args)
	{
		if (args.Length != 3)
		{
			return UsageError();
		}
		byte* dialog = OpenDialog(380u, out CDataExchange* exchange);
		*(int*)(dialog + 368) = int.Parse(args[0], CultureInfo.InvariantCulture);
		*(int*)(dialog + 372) = int.Parse(args[1], CultureInfo.InvariantCulture);
		*(int*)(dialog + 376) = int.Parse(args[2], CultureInfo.InvariantCulture);
		ExchangeMovieParameters((MovieParameters*)dialog, exchange);
		PrintControls(dialog, new[] { 116, 200 }, new[] { 284 });
		return 0;
	}

	/// <summary>
	/// sound SELECTION1007 CHECK1024 CHECK1026 CHECK1027 CHECK1030: the members at +200, +208,
	/// +212 (a byte), +204 and +213 (a byte), exchanged on open.
	/// </summary>
	private unsafe static int SoundDialogJob(string[] args)
	{
		if (args.Length != 5)
		{
			return UsageError();
		}
		byte* dialog = OpenDialog(552u, out CDataExchange* exchange);
		*(int*)(dialog + 200) = int.Parse(args[0], CultureInfo.InvariantCulture);
		*(int*)(dialog + 208) = int.Parse(args[1], CultureInfo.InvariantCulture);
		dialog[212] = byte.Parse(args[2], CultureInfo.InvariantCulture);
		*(int*)(dialog + 204) = int.Parse(args[3], CultureInfo.InvariantCulture);
		dialog[213] = byte.Parse(args[4], CultureInfo.InvariantCulture);
		ExchangeSoundParameters((SoundParameters*)dialog, exchange);
		PrintControls(dialog, new[] { 116 }, new[] { 216, 300, 384, 468 });
		return 0;
	}

	/// <summary>Prints each bound control's id with its combo selection or its check state.</summary>
	private unsafe static void PrintControls(byte* dialog, int[] combos, int[] boxes)
	{
		foreach (int combo in combos)
		{
			Console.WriteLine("control " + GetDlgCtrlID(HandleOf(dialog + combo)) + ": selection " + SendMessageA(HandleOf(dialog + combo), 327u, 0u, 0));
		}
		foreach (int box in boxes)
		{
			Console.WriteLine("control " + GetDlgCtrlID(HandleOf(dialog + box)) + ": checked " + GetCheckState((CButton*)(dialog + box)));
		}
	}
}
