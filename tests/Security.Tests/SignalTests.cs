/*
 * Exercises the image and signal routines. It finds scan resolution from grey images with stepped
 * brightness, sizes strips by film type and locates the cutting point where one sound signal
 * continues another. It also covers small helpers for cross-correlation, means, slopes, extremes
 * and float vectors. Jobs run through Start.Run and compare printed text. Direct calls take either
 * BMP files in the temp folder or IplImage blocks from Module1.NewArray, which must go back
 * through Module1.DeleteArray.
 */
using System;
using System.IO;
using System.Linq;
using Xunit;

public unsafe class SignalTests
{
	/// <summary>A 24-bit grey BMP whose rows are bright, then darker past edge1, darker again past edge2.</summary>
	private static string FilmImage(int width, int height, int edge1, int edge2)
	{
		// Rows are padded to a multiple of 4 bytes: width 1000 gives 3000, and width 1001 gives
		// 3003 rounded up to 3004.
		int stride = (width * 3 + 3) & ~3;
		// The first 54 bytes hold the 14-byte file header and the 40-byte info header, before the
		// pixels.
		var bytes = new byte[54 + stride * height];
		Array.Copy(new byte[] { (byte)'B', (byte)'M' }, bytes, 2);
		BitConverter.GetBytes(bytes.Length).CopyTo(bytes, 2);
		BitConverter.GetBytes(54).CopyTo(bytes, 10);
		BitConverter.GetBytes(40).CopyTo(bytes, 14);
		BitConverter.GetBytes(width).CopyTo(bytes, 18);
		BitConverter.GetBytes(height).CopyTo(bytes, 22);
		BitConverter.GetBytes((short)1).CopyTo(bytes, 26);
		BitConverter.GetBytes((short)24).CopyTo(bytes, 28);
		for (int row = 0; row < height; row++)
		{
			byte value = (byte)(row <= edge1 ? 200 : row <= edge2 ? 100 : 50);
			// A positive height stores the bottom row first, so row 0, the top of the image, goes
			// at the last stride.
			int start = 54 + (height - 1 - row) * stride;
			for (int i = 0; i < width * 3; i++)
			{
				bytes[start + i] = value;
			}
		}
		string path = Path.Combine(Path.GetTempPath(), "security-tests-film.bmp");
		File.WriteAllBytes(path, bytes);
		return path;
	}

	/// <summary>An 8-bit IplImage of 3 channels in the module's heap; pixel(column, row, channel) gives each byte.</summary>
	private static _IplImage* MakeImage(int width, int height, Func<int, int, int, byte> pixel)
	{
		// The header gets the channel count at 8, width at 40, height at 44, data pointer at 68
		// and row stride at 72. Pointers are held in 4-byte fields.
		byte* image = (byte*)Module1.NewArray(112);
		int stride = (width * 3 + 3) & ~3;
		byte* data = (byte*)Module1.NewArray((uint)(stride * height));
		*(int*)(image + 8) = 3;
		*(int*)(image + 40) = width;
		*(int*)(image + 44) = height;
		*(int*)(image + 68) = (int)data;
		*(int*)(image + 72) = stride;
		for (int row = 0; row < height; row++)
		{
			for (int column = 0; column < width; column++)
			{
				for (int channel = 0; channel < 3; channel++)
				{
					data[row * stride + column * 3 + channel] = pixel(column, row, channel);
				}
			}
		}
		return (_IplImage*)image;
	}

	private static void FreeImage(_IplImage* image)
	{
		// The data pointer is read back from the header, so the data block must be freed before
		// the header.
		Module1.DeleteArray((void*)*(int*)((byte*)image + 68));
		Module1.DeleteArray(image);
	}

	private static float[] Floats(float* values, int count)
	{
		var result = new float[count];
		for (int i = 0; i < count; i++)
		{
			result[i] = values[i];
		}
		return result;
	}

	private static string SignalFile(string name, params float[] values)
	{
		return Start.TempFile(name, string.Join("\n", values.Select(v => v.ToString(System.Globalization.CultureInfo.InvariantCulture))) + "\n");
	}

	[Fact]
	public void ResolutionJobPrintsDpiAndStripSize()
	{
		string image = FilmImage(1000, 1601, 300, 1000);

		var result = Start.Run("resolution", image, "1", "0", "1");

		Assert.Equal(0, result.Code);
		// The same image is the film type 1 short-strip row of ResolutionSnapsToDpiSteps, 900 both
		// ways. The strip height matches the 680 that StripSizeFollowsFilmType gets at 900 along,
		// and the width is half its 170 at 1800 across.
		Assert.Equal("dpi across 900, along 900\nstrip width 85, height 680 pixels\n", result.Output);
	}

	[Fact]
	public void ResolutionJobReportsAnImageItCannotLoad()
	{
		var result = Start.Run("resolution", Path.Combine(Path.GetTempPath(), "security-tests-missing.png"), "1", "0", "1");

		Assert.Equal(1, result.Code);
		Assert.Equal("", result.Output);
	}

	[Fact]
	public void CutJobsFindWherePresentContinuesPrevious()
	{
		// A fixed seed keeps the samples the same on each run. present starts at sample 400 of
		// previous and shares 200 samples with it, so the cutting point is 400, and passing the
		// pair twice must not change it.
		var random = new Random(5);
		float[] sound = Enumerable.Range(0, 1000).Select(i => (float)random.Next(-100, 100)).ToArray();
		string previous = SignalFile("previous.txt", sound.Take(600).ToArray());
		string present = SignalFile("present.txt", sound.Skip(400).ToArray());

		Assert.Equal("cutting point 400\n", Start.Run("cut", "1", "0", previous, present).Output);
		Assert.Equal("cutting point 400\n", Start.Run("cut", "1", "0", previous, present, previous, present).Output);

		// Two sines on a long type 3 strip: a correlation that leaves out end samples, or a coarse lag one past, lands off 850.
		float[] sines = Enumerable.Range(0, 1850).Select(i => (float)(100 * Math.Sin(0.05 * i) + 50 * Math.Sin(0.2 * i + 1))).ToArray();
		previous = SignalFile("previous.txt", sines.Take(1000).ToArray());
		present = SignalFile("present.txt", sines.Skip(850).ToArray());
		Assert.Equal("cutting point 850\n", Start.Run("cut", "3", "1", previous, present).Output);
		Assert.Equal("cutting point 850\n", Start.Run("cut", "3", "1", previous, present, previous, present).Output);
	}

	[Fact]
	public void FineStageBringsAnOffCoarseOffsetBackOnALongType3Strip()
	{
		// Smooth enough that the coarse match on long type 3 strips lands 4 or 5 samples short of 850.
		float[] sound = Enumerable.Range(0, 1850).Select(i => (float)(100 * Math.Sin(0.02 * i) + 60 * Math.Sin(0.07 * i + 1) + 30 * Math.Sin(0.2 * i) + 10 * Math.Sin(0.37 * i * i))).ToArray();
		int* signal = stackalloc int[8];
		signal[6] = 1000;
		signal[7] = 1000;

		// present points 850 floats into the same array, so its first sample is previous's sample
		// 850.
		fixed (float* previous = sound, present = &sound[850])
		{
			Assert.Equal(850, Module1.cuttingPointSound((Signal_Values*)signal, present, previous, 3, 1));
			Assert.Equal(850, Module1.cuttingPoint((Signal_Values*)signal, present, previous, present, previous, 3, 1));
		}
	}

	[Fact]
	public void ReverseJobPrintsTheSignalBackwards()
	{
		var result = Start.Run("reverse", SignalFile("signal.txt", 1.5f, -2f, 3.25f));

		Assert.Equal("3.25\n-2\n1.5\n", result.Output);
	}

	[Theory]
	// Across: the width snaps to each dpi step; film types 1 and 2 against the other family.
	[InlineData(1, 500, 11, 0, 0, false, 450, 450)]
	[InlineData(2, 1000, 11, 0, 0, false, 900, 450)]
	[InlineData(1, 2000, 11, 0, 0, false, 1800, 450)]
	[InlineData(1, 4000, 11, 0, 0, false, 3600, 450)]
	[InlineData(1, 8000, 11, 0, 0, false, 7200, 450)]
	[InlineData(1, 9000, 11, 0, 0, false, 14400, 450)]
	[InlineData(3, 1000, 11, 0, 0, false, 1800, 450)]
	// Along: the gap between the two falling edges, in short strips (halves) and long ones (fifths).
	[InlineData(1, 1000, 1601, 300, 1000, false, 900, 900)]
	[InlineData(1, 1000, 4001, 100, 1500, true, 900, 1800)]
	[InlineData(3, 300, 1001, 50, 350, true, 900, 900)]
	[InlineData(3, 100, 201, 30, 150, false, 450, 450)]
	public void ResolutionSnapsToDpiSteps(int filmType, int width, int height, int edge1, int edge2, bool longstrip, int across, int along)
	{
		// Each row has one value, so brightness steps only down the image, at edge1 and edge2.
		// Type 1 at width 1000 gives 900 across, while type 3 at the same width gives 1800. A
		// 201-row short strip with edges 30 and 150 gives 450 along.
		_IplImage* image = MakeImage(width, height, (column, row, channel) => (byte)(row <= edge1 ? 200 : row <= edge2 ? 100 : 50));
		int* res = stackalloc int[2];

		Assert.Equal(0, Module1.resolution(image, filmType, (Resolution*)res, longstrip, direction: true));

		Assert.Equal(across, res[0]);
		Assert.Equal(along, res[1]);
		FreeImage(image);
	}

	[Fact]
	public void ResolutionOfAnEvenHeightReadsNoSlopeEntryPastItsEnd()
	{
		// Frames scanned one after another: the heap hands the first frame's slope block, with a
		// falling edge at entry 1599, to the third frame's slope, whose 1599 entries end there.
		int* res = stackalloc int[2];
		// The last frame, 1600 rows high with edges 300 and 1000, must give the same 900 along as
		// the 1601-row frame in ResolutionSnapsToDpiSteps.
		foreach (var (height, edge1, edge2) in new[] { (1801, 1599, 1700), (1201, 300, 800), (1600, 300, 1000) })
		{
			_IplImage* image = MakeImage(4, height, (column, row, channel) => (byte)(row <= edge1 ? 200 : row <= edge2 ? 100 : 50));
			Module1.resolution(image, 1, (Resolution*)res, false, direction: true);
			FreeImage(image);
		}

		Assert.Equal(900, res[1]);
	}

	[Theory]
	[InlineData(1, 170, 680)]
	[InlineData(2, 180, 680)]
	[InlineData(3, 170, 270)]
	[InlineData(4, -1, -1)]
	public void StripSizeFollowsFilmType(int filmType, int width, int height)
	{
		int* res = stackalloc int[] { 1800, 900 };
		// Starting at -1 shows which types write the strip: type 4 still returns 1 but leaves both
		// values as they were.
		int* strip = stackalloc int[] { -1, -1 };

		Assert.Equal(1, Module1.filParametersT(filmType, (Resolution*)res, (Parameters*)strip));

		Assert.Equal(width, strip[0]);
		Assert.Equal(height, strip[1]);
	}

	[Fact]
	public void XcorrKeepsTheLagCountInSlotZeroAndPadsTheShorterSignal()
	{
		float* longer = stackalloc float[] { 1, 2, 3, 4 };
		float* shorter = stackalloc float[] { 1, 2 };

		// Slot 0 holds the lag count, 7 = 4 + 4 - 1 once the shorter signal is padded with zeros
		// to 4. Slots 1 to 7 hold the sums, such as 11 = 3·1 + 4·2. Swapping the arguments
		// reverses the lag order, and shorter's own two floats must stay unchanged.
		float* first = Module1.xcorr(longer, 4, shorter, 2);
		float* second = Module1.xcorr(shorter, 2, longer, 4);

		Assert.Equal(new float[] { 7, 4, 11, 8, 5, 2, 0, 0 }, Floats(first, 8));
		Assert.Equal(new float[] { 7, 0, 0, 2, 5, 8, 11, 4 }, Floats(second, 8));
		Assert.Equal(new float[] { 1, 2 }, Floats(shorter, 2));
		Module1.DeleteArray(first);
		Module1.DeleteArray(second);
	}

	[Fact]
	public void SignalMeasures()
	{
		float* values = stackalloc float[] { 1, 4, 2, 6 };
		float* falling = stackalloc float[] { 5, 3, 4, 1, 2 };
		float* high = stackalloc float[] { 300, 290 };
		float* negative = stackalloc float[] { -3, -2 };

		// 3.25 = (1 + 4 + 2 + 6) / 4, and a length of 0 gives NaN rather than an error.
		Assert.Equal(3.25f, Module1.mean(values, 4));
		Assert.True(float.IsNaN(Module1.mean(values, 0)));
		// Three values give two differences: 4 - 1 = 3 and 2 - 4 = -2.
		float* slope = Module1.derivative(values, 3);
		Assert.Equal(new float[] { 3, -2 }, Floats(slope, 2));
		Module1.DeleteArray(slope);
		Assert.Equal(1f, Module1.minValue(falling, 1, 5));
		// The expectations cap the minimum at 255 and floor the maximum at 0, so 290 is reported
		// as 255 and -2 as 0.
		Assert.Equal(255f, Module1.minValue(high, 1, 2));
		Assert.Equal(6f, Module1.maxValue(values, 1, 4));
		Assert.Equal(0f, Module1.maxValue(negative, 1, 2));
	}

	[Fact]
	public void MeanValueAveragesByColumnsAndByRows()
	{
		// Channel 3 (k = 3) holds 10·column + row; the other channels hold a value the means must skip.
		_IplImage* image = MakeImage(3, 2, (column, row, channel) => (byte)(channel == 2 ? 10 * column + row : 99));

		// Row means: 15 = (10 + 20) / 2 from row 0's columns 1 and 2, and 16 from row 1. The
		// column means come out as row 1's values alone: 1, 11 and 21.
		float* columns = Module1.meanValue(image, 1, 3, 2, 2, 3, up: true);
		float* rows = Module1.meanValue(image, 2, 3, 1, 2, 3, up: false);

		Assert.Equal(new float[] { 1f, 11f, 21f }, Floats(columns, 3));
		Assert.Equal(new float[] { 15f, 16f }, Floats(rows, 2));
		Module1.DeleteArray(columns);
		Module1.DeleteArray(rows);
		FreeImage(image);
	}

	[Fact]
	public void FloatVectorHelpersWorkOnStorageFromNew()
	{
		int* vector = stackalloc int[4];
		Module1.InitFloatVector((FloatVector*)vector);
		Assert.Equal(0u, Module1.GetFloatVectorSize((FloatVector*)vector));
		float* storage = (float*)Module1.@new(6 * sizeof(float));
		// Slots 1 to 3 hold the start, the end of 4 used floats and the end of the 6-float block,
		// so the size reads 4.
		vector[1] = (int)storage;
		vector[2] = (int)(storage + 4);
		vector[3] = (int)(storage + 6);
		float fill = 2.5f;

		// Fill writes 2.5 into the first 4 floats and returns the point just past them.
		Assert.True(storage + 4 == Module1.FillFloatVector((FloatVector*)vector, storage, 4, &fill));
		Assert.Equal(4u, Module1.GetFloatVectorSize((FloatVector*)vector));
		*Module1.GetFloatVectorAt((FloatVector*)vector, 3) = 7f;
		// The forward copy moves floats 2 and 3 (2.5 and 7) to 4 and 5 and returns storage + 6.
		// The backward copy then writes floats 3 to 5 so they end at storage + 4, filling 1 to 3
		// with 7, 2.5, 7, and returns storage + 1.
		Assert.True(storage + 6 == Module1.CopyFloatRangeForward((FloatVector*)vector, storage + 2, storage + 4, storage + 4));
		Assert.True(storage + 1 == Module1.CopyFloatRangeBackward(storage + 3, storage + 6, storage + 4));
		Assert.Equal(new float[] { 2.5f, 7f, 2.5f, 7f, 2.5f, 7f }, Floats(storage, 6));

		Module1.ClearFloatVector((FloatVector*)vector);
		Assert.Equal(new[] { 0, 0, 0 }, new[] { vector[1], vector[2], vector[3] });
	}
}
