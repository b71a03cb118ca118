/*
 * Reads options from the command line, builds a Commands object over the full save path and prints
 * Commands.Show(). It then hands each input line to game.Run and prints the result until input
 * ends or a "quit" line comes, and flushes PlayerPrefs at the end.
 */
using System;
using System.IO;

/// <summary>The start: opens the first scene and reads commands from standard input, or from a file given as argument.</summary>
public static class Program
{
	public static int Main(string[] args)
	{
		string save = "player.prefs", script = null;
		bool verbose = false;
		for (int i = 0; i < args.Length; i++)
		{
			// --save takes the next argument only when one exists. Any unmatched argument,
			// including a trailing --save, becomes the script path, and the last one wins.
			if (args[i] == "--save" && i + 1 < args.Length) save = args[++i];
			else if (args[i] == "--verbose") verbose = true;
			else if (args[i] == "--help") { Console.WriteLine("dotnet run --project player [--save FILE] [--verbose] [COMMANDS-FILE]\n" + Commands.Help); return 0; }
			else script = args[i];
		}
		var game = new Commands(Path.GetFullPath(save)) { verbose = verbose };
		Console.WriteLine(Commands.Show());
		TextReader input = script != null ? new StreamReader(script) : Console.In;
		string line;
		while ((line = input.ReadLine()) != null)
		{
			// "quit" is matched on the trimmed line before the echo, so it is neither echoed nor
			// passed to Run.
			if (line.Trim() == "quit") break;
			// Only script input is echoed, so the output reads as a transcript; blank lines are
			// not echoed.
			if (script != null && line.Trim().Length > 0) Console.WriteLine("> " + line.Trim());
			Console.Write(game.Run(line));
		}
		// Reached on both "quit" and end of input.
		UnityEngine.PlayerPrefs.Flush();
		return 0;
	}
}
