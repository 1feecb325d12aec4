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
	};

	private const string Usage = "usage: Security JOB ARGUMENTS...\njobs:\n"
		+ "  resolution IMAGE FILMTYPE LONGSTRIP DIRECTION   scan resolution and strip size of a film image\n"
		+ "  cut FILMTYPE LONGSTRIP PREVIOUS PRESENT [IMAGEPREVIOUS IMAGEPRESENT]   cutting point of two frames\n"
		+ "  reverse SIGNAL   the signal reversed\n"
		+ "  wave OUT RATE SAMPLES   a 16-bit mono wave file of the samples, closed by CloseWaveFile\n"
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
			Console.Error.Write(Usage);
			return 2;
		}
		string[] rest = new string[args.Length - 1];
		Array.Copy(args, 1, rest, 0, rest.Length);
		return job(rest);
	}

	/// <summary>resolution IMAGE FILMTYPE LONGSTRIP DIRECTION: dpi across and along, then the strip size in pixels.</summary>
	private unsafe static int ResolutionJob(string[] args)
	{
		if (args.Length != 4)
		{
			return RunJob(new string[0]);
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
			return RunJob(new string[0]);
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
			return RunJob(new string[0]);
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
		return File.ReadAllLines(path).Where(line => line.Trim().Length > 0)
			.Select(line => float.Parse(line, CultureInfo.InvariantCulture)).ToArray();
	}

	/// <summary>
	/// wave OUT RATE SAMPLES: opens OUT into a wave file object, writes a 16-bit mono PCM 'fmt '
	/// chunk and the samples into its data chunk, closes it with CloseWaveFile and prints what it wrote.
	/// </summary>
	private unsafe static int WaveJob(string[] args)
	{
		if (args.Length != 3)
		{
			return RunJob(new string[0]);
		}
		int rate = int.Parse(args[1], CultureInfo.InvariantCulture);
		short[] samples = File.ReadAllLines(args[2]).Where(line => line.Trim().Length > 0)
			.Select(line => short.Parse(line, CultureInfo.InvariantCulture)).ToArray();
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
}
