using System;
using System.Collections.Generic;
using UnityEngine;
using Xunit;

// The engine stand-in is one game at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Plays the game through the host's scenes and commands, as a player would.
static class Play
{
	// A fresh game: GameVars as at start-up, no saved progress but what the main menu seeds, the scene loaded.
	public static void start(string scene, bool seeded = true)
	{
		Scenes.register();
		GameVars.initLevel();
		GameVars.messages = new List<string>();
		GameVars.achievements = new AchievementTracker();
		GameVars.retryLevel = GameVars.paused = GameVars.ending = GameVars.popupEnabled = false;
		GameVars.difficulty = 1;
		GameVars.playerlives = GameVars.shieldlives = 3;
		PlayerPrefs.DeleteAll();
		Engine.events.Clear();
		UnityEngine.Random.seed = 7;
		Time.timeScale = 1;
		if (seeded)
			GameVars.initGame();
		Engine.loadScene(scene);
	}

	public static void run(string command)
	{
		Assert.Equal("", Commands.run(command));
	}

	public static void wait(float seconds)
	{
		Commands.play(seconds);
	}

	// Runs frames until the condition holds, for at most the given seconds.
	public static bool until(Func<bool> condition, float seconds)
	{
		for (float t = 0; t < seconds && !condition(); t += Commands.frame)
			Engine.step(Commands.frame);
		return condition();
	}

	// Flies the player by his keys until the condition holds, for at most the given seconds: thrust held while he is below
	// the height, and, when firing, the fire key pressed every 0.2 s (a held key fires once).
	public static bool fly(float height, bool firing, Func<bool> condition, float seconds)
	{
		for (int frames = 0; frames * Commands.frame < seconds && !condition(); frames++)
		{
			Engine.holdKey("up", GameVars.Player.transform.position.y < height);
			Engine.holdKey("f", firing && frames % 6 < 3);
			Engine.step(Commands.frame);
		}
		Engine.holdKey("up", false);
		Engine.holdKey("f", false);
		return condition();
	}

	public static string scene
	{
		get { return Application.loadedLevelName; }
	}

	public static bool saw(string happening)
	{
		return Engine.events.Contains(happening);
	}

	public static T the<T>(string name) where T : Component
	{
		return GameObject.Find(name).GetComponent<T>();
	}

	public static Level level
	{
		get { return Camera.main.GetComponent<Level>(); }
	}
}
