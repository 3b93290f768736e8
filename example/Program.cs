// Starts the game at its first scene and reads the player's commands from standard input
// until quit or the end of the input. Prefs are kept in PlayerPrefs.txt in the working folder.
using System;
using UnityEngine;

static class Program
{
	static void Main()
	{
		Host.Start("PlayerPrefs.txt");
		string line;
		while ((line = Console.ReadLine()) != null) {
			if (Console.IsInputRedirected) Console.WriteLine("> " + line);
			if (!Host.Run(line)) break;
		}
		PlayerPrefs.Save();
	}
}
