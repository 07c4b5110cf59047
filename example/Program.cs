// The game's start: one command a line on standard input (see README); "android" as an argument
// makes the player an Android device.
using System;
using UnityEngine;

public static class Program
{
	public static int Main(string[] args)
	{
		Host.Start(Array.IndexOf(args, "android") >= 0, "game.prefs");
		string line;
		while (!Engine.QuitRequested && (line = Console.ReadLine()) != null)
		{
			Console.Write(Host.Execute(line));
		}
		if (Engine.QuitRequested) Console.WriteLine("Quit");
		return 0;
	}
}
