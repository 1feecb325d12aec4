/*
 * Drives the dialog code two ways. Start.Run runs a job from string arguments and returns its exit
 * code and printed text. The direct calls work on raw dialog memory opened by Module1.OpenDialog,
 * where controls sit at fixed byte offsets and are bound to ids with DDX_Control. Printed text is
 * compared exactly, so any change to its wording or order breaks these tests.
 */
using System.Collections.Generic;
using System.Linq;
using Xunit;

public unsafe class DialogTests
{
	[Fact]
	public void MainJobRunsTheClicksAndPostedClose()
	{
		// Box two is clicked twice, and the second click leaves it checked, so a click on a box
		// that is already on does not turn it off.
		var result = Start.Run("main", "two", "two", "close");

		Assert.Equal(0, result.Code);
		Assert.Equal("box one: checked 0\nbox two: checked 1\nflag +639: 0, flag +740: 1\ndialog: closed\n", result.Output);
	}

	[Fact]
	public void PairOfBoxesNeverEndsWithBothOff()
	{
		// Builds every click sequence of length 1 to 3, 2 + 4 + 8 = 14 in all. Bit i of bits picks
		// click i, 0 for one and 1 for two, so length 2 with bits 2 gives one, two.
		var sequences = new List<string[]>();
		for (int length = 1; length <= 3; length++)
		{
			for (int bits = 0; bits < 1 << length; bits++)
			{
				sequences.Add(Enumerable.Range(0, length).Select(i => (bits >> i & 1) == 0 ? "one" : "two").ToArray());
			}
		}
		foreach (string[] clicks in sequences)
		{
			string output = Start.Run(new[] { "main" }.Concat(clicks).ToArray()).Output;

			Assert.DoesNotContain("box one: checked 0\nbox two: checked 0", output);
			bool firstOn = output.Contains("box one: checked 1");
			Assert.Contains(firstOn ? "flag +639: 1, flag +740: 0" : "flag +639: 0, flag +740: 1", output);
		}
	}

	[Fact]
	public void FilmOptionsFollowTheBoxBothWays()
	{
		byte* dialog = Module1.OpenDialog(1156u, out CDataExchange* exchange);
		int[] options = { 796, 880, 964, 1048 };
		// The box gets id 1 and the four options get ids 2 to 5, in the order of their offsets.
		Module1.DDX_Control(exchange, 1, (CWnd*)(dialog + 460));
		for (int i = 0; i < options.Length; i++)
		{
			Module1.DDX_Control(exchange, 2 + i, (CWnd*)(dialog + options[i]));
		}

		// The same message goes to the box with 0 and then with 1, and after each update every
		// option must be disabled or enabled to match.
		Module1.SendMessageA(Module1.HandleOf(dialog + 460), 241u, 0u, 0);
		Module1.UpdateFilmOptionStates((FilmParameters*)dialog);
		Assert.All(options, option => Assert.Equal(0, Module1.IsWindowEnabled(Module1.HandleOf(dialog + option))));

		Module1.SendMessageA(Module1.HandleOf(dialog + 460), 241u, 1u, 0);
		Module1.UpdateFilmOptionStates((FilmParameters*)dialog);
		Assert.All(options, option => Assert.Equal(1, Module1.IsWindowEnabled(Module1.HandleOf(dialog + option))));
	}

	[Theory]
	[InlineData("a", 0, 1, 1)]
	[InlineData("b", 1, 0, 0)]
	public void EachFilmModeSetsItsOwnButtonAndFlag(string mode, int first, int second, int flag)
	{
		string output = Start.Run("film", "1", mode).Output;

		Assert.Contains("mode button +544: checked " + first + "\nmode button +628: checked " + second + "\nflag +1152: " + flag + "\n", output);
	}

	[Theory]
	[InlineData(380u, new[] { 116, 200, 284 }, new[] { 1008, 1007, 1030 })]
	[InlineData(552u, new[] { 116, 216, 300, 384, 468 }, new[] { 1007, 1024, 1026, 1027, 1030 })]
	public void ExchangeBindsEachIdOnceAndASecondExchangeKeepsTheControls(uint size, int[] controls, int[] ids)
	{
		byte* dialog = Module1.OpenDialog(size, out CDataExchange* exchange);
		void Exchange()
		{
			if (size == 380u)
			{
				Module1.ExchangeMovieParameters((MovieParameters*)dialog, exchange);
			}
			else
			{
				Module1.ExchangeSoundParameters((SoundParameters*)dialog, exchange);
			}
		}

		// Running the exchange twice must keep the same window handles, bind them to the listed
		// ids in order and give each control its own handle.
		Exchange();
		long[] first = controls.Select(control => (long)Module1.HandleOf(dialog + control)).ToArray();
		Exchange();

		Assert.Equal(first, controls.Select(control => (long)Module1.HandleOf(dialog + control)));
		Assert.Equal(ids, first.Select(handle => Module1.GetDlgCtrlID((HWND__*)handle)));
		Assert.Equal(controls.Length, first.Distinct().Count());
	}

	[Fact]
	public void MovieJobLoadsTheMembersIntoTheControls()
	{
		// The arguments after the job name land in the controls in order: 2, 0 and 1 become
		// control 1008's selection, 1007's selection and 1030's check.
		Assert.Equal("control 1008: selection 2\ncontrol 1007: selection 0\ncontrol 1030: checked 1\n", Start.Run("movie", "2", "0", "1").Output);
	}

	[Fact]
	public void SoundJobLoadsTheMembersIntoTheControls()
	{
		Assert.Equal("control 1007: selection 3\ncontrol 1024: checked 1\ncontrol 1026: checked 0\ncontrol 1027: checked 2\ncontrol 1030: checked 1\n",
			Start.Run("sound", "3", "1", "0", "2", "1").Output);
	}
}
