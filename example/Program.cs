// Plays the game on the Unity stand-in, as the Unity player would: starts at a level (0, or the first argument),
// reads commands from standard input, one a line, and prints what changes for the player as frames play:
//   press Player1 / release Player1   that button goes down / up in the next frame (likewise Player2, Player3)
//   axis Horizontal 0.5               sets that axis
//   click Start                       clicks the GUI button with that text in the next frame
//   wait 1.5                          plays frames for that long; any other command plays one frame
using System;
using System.Collections.Generic;
using System.Globalization;
using UnityEngine;

public static class Program
{
	static int printed;
	static List<string> shown = new List<string>();

	public static void Main(string[] args)
	{
		Host.build = Levels.Build;
		Host.Load(args.Length > 0 ? int.Parse(args[0]) : 0);
		Print();
		Play("");
		string line;
		while (!Host.quit && (line = Console.ReadLine()) != null)
			Play(line);
	}

	public static void Play(string command)
	{
		string[] words = command.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		int frames = 1;
		switch (words.Length > 1 ? words[0] : "")
		{
			case "press": Host.Press(words[1]); break;
			case "release": Host.Release(words[1]); break;
			case "click": Host.Click(command.Trim().Substring(6)); break;
			case "axis": Host.axes[words[1]] = float.Parse(words[2], CultureInfo.InvariantCulture); break;
			case "wait": frames = (int)Math.Round(double.Parse(words[1], CultureInfo.InvariantCulture) / Time.deltaTime); break;
		}
		for (int i = 0; i < frames && !Host.quit; i++)
		{
			Host.Step();
			Print();
		}
	}

	// The texts drawn this frame that were not drawn the frame before, then what happened since the last print.
	static void Print()
	{
		foreach (string text in GUI.texts)
			if (!shown.Contains(text))
				Console.WriteLine("\"" + text + "\"");
		shown = new List<string>(GUI.texts);
		for (; printed < Host.log.Count; printed++)
			Console.WriteLine(Host.log[printed]);
	}
}
