/*
 * Checks wave writing. The wave job writes a file from a text list of samples, and CloseWaveFile
 * finishes a file built through raw mmio calls, with the handle kept at offset 4 of the Plik
 * block.
 */
using System;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using Xunit;

public unsafe class WaveTests
{
	[Fact]
	public void WaveJobWritesAFileWhoseSizesMatchItsSamples()
	{
		string output = Path.Combine(Path.GetTempPath(), "security-tests-out.wav");
		// Five samples of 2 bytes give 10 data bytes after a 44-byte header, so the file is 54
		// bytes and the RIFF size is 54 - 8 = 46.
		string samples = Start.TempFile("samples.txt", "0\n1000\n-1000\n32767\n-32768\n");

		var result = Start.Run("wave", output, "8000", samples);

		Assert.Equal(0, result.Code);
		Assert.Equal("wrote " + output + ": 16-bit mono PCM, 8000 Hz, 5 samples; RIFF size 46, data size 10\n", result.Output);
		byte[] file = File.ReadAllBytes(output);
		Assert.Equal(54, file.Length);
		Assert.Equal(file.Length - 8, BitConverter.ToInt32(file, 4));
		Assert.Equal(8000, BitConverter.ToInt32(file, 24));
		Assert.Equal("data", System.Text.Encoding.ASCII.GetString(file, 36, 4));
		Assert.Equal(10, BitConverter.ToInt32(file, 40));
		Assert.Equal(new short[] { 0, 1000, -1000, 32767, -32768 }, new[] { 44, 46, 48, 50, 52 }.Select(i => BitConverter.ToInt16(file, i)));
	}

	[Fact]
	public void CloseWaveFilePadsAnOddDataChunkAndASecondCloseChangesNothing()
	{
		string output = Path.Combine(Path.GetTempPath(), "security-tests-odd.wav");
		byte* wave = stackalloc byte[68];
		IntPtr path = Marshal.StringToHGlobalAnsi(output);
		HMMIO__* handle = Module1.mmioOpenA((sbyte*)path, null, 0x1001u);
		Marshal.FreeHGlobal(path);
		*(int*)(wave + 4) = (int)handle;
		*(uint*)(wave + 28 + 8) = 0x45564157; // "WAVE"
		Module1.mmioCreateChunk(handle, (_MMCKINFO*)(wave + 28), 0x20u);
		*(uint*)(wave + 48) = 0x61746164; // "data"
		Module1.mmioCreateChunk(handle, (_MMCKINFO*)(wave + 48), 0u);
		sbyte* bytes = stackalloc sbyte[] { 1, 2, 3 };
		Module1.mmioWrite(handle, bytes, 3);

		// Three data bytes get one zero pad byte, while the data size stays 3. The RIFF size
		// becomes 16: 4 for WAVE, 8 for the data header and 4 padded bytes. The handle is cleared,
		// so the second close leaves the file alone.
		Assert.Equal(0, Module1.CloseWaveFile((Plik*)wave));
		byte[] file = File.ReadAllBytes(output);
		Assert.Equal(0, Module1.CloseWaveFile((Plik*)wave));

		Assert.Equal(new byte[] { 1, 2, 3, 0 }, file.Skip(20).ToArray());
		Assert.Equal(16, BitConverter.ToInt32(file, 4));
		Assert.Equal(3, BitConverter.ToInt32(file, 16));
		Assert.Equal(0, *(int*)(wave + 4));
		Assert.Equal(file, File.ReadAllBytes(output));
	}
}
