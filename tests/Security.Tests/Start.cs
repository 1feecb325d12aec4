using System;
using System.IO;

/// <summary>Runs a job through the start and gives its exit code and what it printed.</summary>
internal static class Start
{
	internal static (int Code, string Output) Run(params string[] args)
	{
		TextWriter saved = Console.Out;
		var output = new StringWriter();
		Console.SetOut(output);
		try
		{
			return (Module1.RunJob(args), output.ToString().Replace("\r\n", "\n"));
		}
		finally
		{
			Console.SetOut(saved);
		}
	}

	internal static string TempFile(string name, string contents)
	{
		string path = Path.Combine(Path.GetTempPath(), "security-tests-" + name);
		File.WriteAllText(path, contents);
		return path;
	}
}
