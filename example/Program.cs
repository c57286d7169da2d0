using System;
using System.Globalization;
using UnityEngine;

/// <summary>
/// Plays the Unity player's part: starts in Splash and reads commands, one a line, from standard input.
/// </summary>
public static class Program
{
	public static void Main(string[] args)
	{
		int width = 1920, height = 1080;
		string prefs = null;
		for (int i = 0; i + 1 < args.Length; i += 2)
		{
			if (args[i] == "--screen")
			{
				string[] size = args[i + 1].Split('x');
				width = int.Parse(size[0]);
				height = int.Parse(size[1]);
			}
			else if (args[i] == "--prefs")
			{
				prefs = args[i + 1];
			}
		}
		Player.Start(width, height, prefs);
		string line;
		while ((line = Console.ReadLine()) != null && Player.Command(line))
		{
		}
	}
}

public static class Player
{
	public static void Start(int width, int height, string prefsFile)
	{
		Engine.Reset(width, height, prefsFile);
		Scenes.Register();
		Engine.LoadLevel(0);
	}

	static float Number(string s) { return float.Parse(s, CultureInfo.InvariantCulture); }

	static void Frames(float seconds)
	{
		int count = Math.Max(1, (int)Math.Round(seconds * 60f));
		for (int i = 0; i < count; i++)
			Engine.Frame();
	}

	/// <summary>Presses at a point (top-left origin), keeps it down for the given time, then lets go.</summary>
	static void Press(float x, float y, float seconds)
	{
		Engine.Mouse(x, y, true);
		Frames(seconds);
		Engine.Mouse(x, y, false);
		Engine.Frame();
	}

	/// <summary>Runs one command; false on quit.</summary>
	public static bool Command(string line)
	{
		string[] words = line.Trim().Split(new[] { ' ' }, 2);
		string[] a = words.Length > 1 ? words[1].Split(' ') : new string[0];
		switch (words[0])
		{
			case "wait":
				Frames(Number(a[0]));
				break;
			case "tap":
				Press(Number(a[0]), Number(a[1]), 0f);
				break;
			case "press":
				Vector2? centre = Engine.Find(a[0]);
				if (centre == null)
					Engine.Report("no " + a[0] + " on the screen");
				else
					Press(centre.Value.x, centre.Value.y, 0f);
				break;
			case "hold":
				Press(Number(a[0]), Number(a[1]), Number(a[2]));
				break;
			case "drag":
				float x = Number(a[0]), y = Number(a[1]), dy = Number(a[2]);
				Engine.SetTouch(TouchPhase.Began, x, y, 0f);
				Engine.Frame();
				Engine.SetTouch(TouchPhase.Moved, x, y + dy, dy);
				Engine.Frame();
				// The finger lifts as it moves, so the last movement counts as a flick.
				Engine.SetTouch(TouchPhase.Ended, x, y + dy, dy);
				Engine.Frame();
				Engine.ClearTouches();
				break;
			case "tilt":
				Engine.Tilt(Number(a[0]), Number(a[1]));
				break;
			case "type":
				Engine.Type(words.Length > 1 ? words[1] : string.Empty);
				Engine.Frame();
				break;
			case "load":
				Engine.LoadLevel(Engine.SceneIndex(a[0]));
				break;
			case "show":
				Engine.Report(Engine.Show());
				break;
			case "quit":
				return false;
			case "":
				break;
			default:
				Engine.Report("unknown command: " + line);
				break;
		}
		return true;
	}
}
