// Stands in for the Unity player's scenes and prefabs, and for the player itself: loads the first scene (Splash) or
// the one named, then runs the frames that the typed commands on standard input ask for, printing what happens,
// until the input ends.
using System;
using UnityEngine;

public static class Program
{
	public static void Main(string[] args)
	{
		Scenes.register();
		Engine.onEvent = text => Console.WriteLine("* " + text);
		// A scene started by name begins with the saved progress that the main menu seeds.
		if (args.Length > 0)
			GameVars.initGame();
		Engine.loadScene(args.Length > 0 ? args[0] : "Splash");
		string line;
		while ((line = Console.ReadLine()) != null)
		{
			string output = Commands.run(line);
			if (output != "")
				Console.WriteLine(output);
		}
	}
}
