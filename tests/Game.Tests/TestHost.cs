using System;
using System.IO;
using System.Reflection;

// Starts the game as the player does, on a PlayerPrefs file of its own, with the game's static state as a new
// process has it (the tests share one process).
static class TestHost
{
	public static Host Start(TextWriter output)
	{
		ResetStatics(typeof(Button).Assembly);
		Host host = new Host(Path.Combine(Path.GetTempPath(), "prefs-" + Guid.NewGuid().ToString("N") + ".txt"), output);
		host.Start();
		return host;
	}

	static void ResetStatics(Assembly game)
	{
		foreach (Type type in game.GetTypes())
		{
			if (type.IsGenericTypeDefinition) continue;
			foreach (FieldInfo f in type.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				if (!f.IsLiteral && !f.IsInitOnly) f.SetValue(null, f.FieldType.IsValueType ? Activator.CreateInstance(f.FieldType) : null);
			if (type.TypeInitializer != null) type.TypeInitializer.Invoke(null, null);
		}
	}
}
