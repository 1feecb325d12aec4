using System;
using System.Collections.Generic;

/// <summary>
/// The start: loads the module as the runtime's module initializer does, then does the host
/// program's part for the job that the first argument names. The module unloads at exit through
/// OnAppDomainUnload, which the load registered.
/// </summary>
internal partial class Module1
{
	private static readonly Dictionary<string, Func<string[], int>> Jobs = new Dictionary<string, Func<string[], int>>();

	private const string Usage = "usage: Security JOB ARGUMENTS...\njobs:\n";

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
}
