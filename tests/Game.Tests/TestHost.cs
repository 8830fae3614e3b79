using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;

// Starts the game as the player does, on a PlayerPrefs file of its own, with the game's static state as a new
// process has it (the tests share one process: the first start notes that state, each start puts it back).
static class TestHost
{
	static List<(FieldInfo field, object value)> fresh;

	public static Host Start(TextWriter output)
	{
		if (fresh == null) fresh = Snapshot(typeof(Button).Assembly, typeof(Soomla.Store.StoreEvents).Assembly);
		foreach ((FieldInfo field, object value) in fresh) field.SetValue(null, Copy(value));
		Host host = new Host(Path.Combine(Path.GetTempPath(), "prefs-" + Guid.NewGuid().ToString("N") + ".txt"), output);
		host.Start();
		return host;
	}

	// The game's classes, and the billing stand-in's (its store events keep the handlers of each start).
	static List<(FieldInfo, object)> Snapshot(Assembly game, Assembly stubs)
	{
		List<(FieldInfo, object)> all = new List<(FieldInfo, object)>();
		foreach (Type type in game.GetTypes().Concat(stubs.GetTypes().Where(t => t.Namespace == "Soomla.Store")))
		{
			if (type.IsGenericTypeDefinition) continue;
			RuntimeHelpers.RunClassConstructor(type.TypeHandle);
			foreach (FieldInfo f in type.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				if (!f.IsLiteral && !f.IsInitOnly) all.Add((f, Copy(f.GetValue(null))));
		}
		return all;
	}

	// Lists, dictionaries and arrays are changed in place by the game, so each start gets a copy of its own.
	static object Copy(object value)
	{
		if (value is Array array) return array.Clone();
		if (value is ICollection && value.GetType().IsGenericType) return Activator.CreateInstance(value.GetType(), value);
		return value;
	}
}
