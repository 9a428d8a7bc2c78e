using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Starts the game afresh at a level, as the player does, and reads what it prints.</summary>
public abstract class GameTest
{
	readonly StringWriter output = new StringWriter();

	protected void Start(int level)
	{
		// The game's singletons live for the whole process, as in Unity; each test starts a new one.
		foreach (Type singleton in new[] { typeof(GameManager), typeof(AdsHandler), typeof(SoundController) })
			singleton.GetField("instance", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
		Engine.Output = output;
		Engine.Start(level);
	}

	/// <summary>The lines printed since the last call.</summary>
	protected List<string> Lines()
	{
		List<string> lines = new List<string>(output.ToString().Split(Environment.NewLine, StringSplitOptions.RemoveEmptyEntries));
		output.GetStringBuilder().Clear();
		return lines;
	}

	protected static int Count(List<string> lines, string line)
	{
		return lines.FindAll(l => l == line).Count;
	}

	/// <summary>Presses the object, moves it to x, y, holds it there, and lets go.</summary>
	protected static void DragTo(string name, float x, float y, float hold)
	{
		Engine.Press(name);
		Engine.Move(x, y);
		Engine.Wait(hold);
		Engine.Release();
	}

	protected static GameManager Game { get { return GameManager.Instance; } }
}
