// Stand-in for the Unity player's start, written for this project:
//   dotnet run --project stubs/Player [--prefs FILE] [COMMANDFILE]
// starts the game and runs commands, one a line, from COMMANDFILE or standard input, until the end,
// "quit" or Application.Quit.
using System;
using System.IO;

public static class Program
{
	public static void Main(string[] args)
	{
		string prefs = "playerprefs.txt", commands = null;
		for (int i = 0; i < args.Length; i++)
		{
			if (args[i] == "--prefs" && i + 1 < args.Length) prefs = args[++i];
			else commands = args[i];
		}
		Host host = new Host(prefs, Console.Out);
		host.Start();
		TextReader input = commands == null ? Console.In : new StreamReader(commands);
		string line;
		while (!host.Done && (line = input.ReadLine()) != null) host.Run(line);
	}
}
