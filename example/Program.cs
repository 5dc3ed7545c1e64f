// Plays the game's scene from commands typed on standard input, one a line, and prints the
// screen after each.
using System;
using UnityEngine;

public static class Program
{
	/// <summary>
	/// Printed before the first screen and again for any line that matches no command, which then
	/// skips the screen.
	/// </summary>
	const string Usage = "commands: click TAG | tap ROW COL (row 9 = the word row) | wait SECONDS | key K";

	public static void Main()
	{
		GameScene scene = GameScene.Build();
		// One frame right after building runs Start and a first Update on every enabled behaviour,
		// so the first screen shows the game as it starts.
		Engine.Frame();
		Console.WriteLine(Usage);
		Console.WriteLine(scene.Screen());
		string line;
		// The loop stops at the end of input or once the game quits or asks for another scene.
		while (!scene.Ended && (line = Console.ReadLine()) != null)
		{
			// A blank or all-space line splits into no words and is skipped without an echo.
			string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
			int row, col;
			float seconds;
			if (words.Length == 0)
				continue;
			Console.WriteLine("> " + line);
			if (words[0] == "click" && words.Length == 2)
			{
				if (!scene.Click(words[1]))
					Console.WriteLine("nothing tagged " + words[1] + " can be clicked now");
			}
			else if (words[0] == "tap" && words.Length == 3 && int.TryParse(words[1], out row) && int.TryParse(words[2], out col))
			{
				if (!scene.Tap(row, col))
					Console.WriteLine("no letter at row " + row + ", column " + col);
			}
			else if (words[0] == "wait" && words.Length == 2 && float.TryParse(words[1], System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out seconds))
				scene.Wait(seconds);
			else if (words[0] == "key" && words.Length == 2)
				scene.Key(words[1]);
			else
			{
				Console.WriteLine(Usage);
				continue;
			}
			Console.WriteLine(scene.Screen());
		}
		if (Application.hasQuit)
			Console.WriteLine("The game called Application.Quit: the program ends.");
		else if (Application.loadedLevelName != null)
			Console.WriteLine("The game asked for the scene " + Application.loadedLevelName + " (Application.LoadLevel); no other scene exists, so the program ends.");
	}
}
