using System;
using System.IO;

// Starts the game as the player does, on a PlayerPrefs file of its own.
static class TestHost
{
	public static Host Start(TextWriter output)
	{
		Host host = new Host(Path.Combine(Path.GetTempPath(), "prefs-" + Guid.NewGuid().ToString("N") + ".txt"), output);
		host.Start();
		return host;
	}
}
