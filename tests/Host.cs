using System;
using System.IO;
using System.Reflection;
using Xunit;

// The tests read the console and the scripts keep static state, so no two tests run at once.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

static class Host
{
	// The lines that the scripts and the stand-ins write while the action runs.
	public static string[] Lines(Action action)
	{
		StringWriter writer = new StringWriter();
		TextWriter console = Console.Out;
		Console.SetOut(writer);
		try
		{
			action();
		}
		finally
		{
			Console.SetOut(console);
		}
		return writer.ToString().Split(Environment.NewLine, StringSplitOptions.RemoveEmptyEntries);
	}

	// Sets a script's private static flags back to false, so that it starts afresh.
	public static void Reset(Type script, params string[] flags)
	{
		foreach (string flag in flags)
			script.GetField(flag, BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, false);
	}
}
