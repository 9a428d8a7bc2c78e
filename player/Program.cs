// The start: it does the host's part and no more. It loads level 0, reads the player's commands
// from standard input, one a line, runs the frames and prints what happens (see README.md).
using System;
using System.Globalization;
using UnityEngine;

static class Program
{
	/// <summary>
	/// Printed for an unknown command, and for any command whose words are missing or don't parse.
	/// </summary>
	const string Usage = "commands: tap NAME, press NAME, move X Y, release, key KEYCODE [SECONDS], wait SECONDS, show NAME";

	static void Main()
	{
		Engine.Start(0);
		string line;
		// Stops at the end of input, or once the game has quit, as Escape on the menu does.
		while (!Engine.HasQuit && (line = Console.ReadLine()) != null)
		{
			Console.WriteLine("> " + line);
			// An empty line gives no words, so words[0] throws and the usage is printed.
			string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
			// Only missing-word and parse errors are caught; any other exception from the game
			// ends the program.
			try
			{
				Run(words);
			}
			catch (Exception e) when (e is IndexOutOfRangeException || e is FormatException || e is ArgumentException)
			{
				Console.WriteLine(Usage);
			}
		}
	}

	static void Run(string[] words)
	{
		switch (words[0])
		{
			case "tap": Engine.Tap(words[1]); break;
			case "press": Engine.Press(words[1]); break;
			case "move": Engine.Move(Number(words[1]), Number(words[2])); break;
			case "release": Engine.Release(); break;
			// Without a time the key is down for one frame only, since Key's extra Wait rounds to
			// no frames.
			case "key": Engine.Key(Enum.Parse<KeyCode>(words[1]), words.Length > 2 ? Number(words[2]) : 0); break;
			case "wait": Engine.Wait(Number(words[1])); break;
			case "show": Show(words[1]); break;
			default: Console.WriteLine(Usage); break;
		}
	}

	static float Number(string word)
	{
		// Invariant culture, so "0.5" reads the same on any locale.
		return float.Parse(word, CultureInfo.InvariantCulture);
	}

	static void Show(string name)
	{
		// An unknown name gets a blank placeholder, which prints at the origin with no parent.
		GameObject o = GameObject.Find(name);
		Transform t = o.transform;
		Console.WriteLine(name + " at " + Text(t.position) + " scale " + Text(t.localScale) + " rotation " + Text(t.eulerAngles.z)
			+ " order " + o.renderer.sortingOrder + " parent " + (t.parent == null ? "none" : t.parent.name));
	}

	static string Text(Vector3 v)
	{
		return "(" + Text(v.x) + ", " + Text(v.y) + ", " + Text(v.z) + ")";
	}

	static string Text(float n)
	{
		// At most three decimals, with trailing zeros dropped: 4.00564 prints as "4.006" and 2 as
		// "2".
		return n.ToString("0.###", CultureInfo.InvariantCulture);
	}
}
