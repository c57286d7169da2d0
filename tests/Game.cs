using System;
using System.IO;
using System.Reflection;
using System.Text;
using UnityEngine;
using Xunit;

// The engine's state is static, like Unity's, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>A fresh start of the player example, driven by its commands, with its printed lines kept.</summary>
public sealed class Game : IDisposable
{
	readonly StringBuilder output = new StringBuilder();
	public readonly string PrefsFile = Path.GetTempFileName();

	public Game(string prefs = "", int width = 1920, int height = 1080)
	{
		// A new process starts with every static of the game's scripts at its default.
		foreach (Type t in typeof(PlayerControl).Assembly.GetTypes())
			foreach (FieldInfo f in t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
				if (!f.IsLiteral && !f.IsInitOnly)
					f.SetValue(null, f.FieldType.IsValueType ? Activator.CreateInstance(f.FieldType) : null);
		File.WriteAllText(PrefsFile, prefs);
		Engine.Report = line => output.AppendLine(line);
		Player.Start(width, height, PrefsFile);
	}

	/// <summary>Runs the commands and gives back what they printed.</summary>
	public string Run(params string[] commands)
	{
		int start = output.Length;
		foreach (string c in commands)
			Player.Command(c);
		return output.ToString(start, output.Length - start);
	}

	public string Show() { return Run("show"); }

	public Game AtMenu() { Run("wait 3.1"); return this; }

	public Game InRun() { AtMenu().Run("press TapToPlay", "wait 0.1"); return this; }

	public string Pref(string key)
	{
		foreach (string line in File.ReadAllLines(PrefsFile))
			if (line.StartsWith(key + "="))
				return line.Substring(key.Length + 1);
		return null;
	}

	public void Dispose() { File.Delete(PrefsFile); }
}
