// Stands in for the Unity player's scenes and prefabs, here for its input and its view: the typed commands that play
// the game, one frame of 1/30 s at a time, and what they print of the scene.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using UnityEngine;

public static class Commands
{
	public const float frame = 1f / 30;

	public static string run(string line)
	{
		string[] words = line.Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
		if (words.Length == 0)
			return "";
		// A command without its arguments, or with a number that is none, is refused and the session goes on.
		try
		{
			switch (words[0])
			{
				case "wait":
					play(number(words[1]));
					return "";
				case "key":
					float seconds = number(words[2]);
					Engine.holdKey(words[1], true);
					play(seconds);
					Engine.holdKey(words[1], false);
					return "";
				case "click":
					return click(string.Join(" ", words.Skip(1)));
				case "tap":
					Engine.tap(number(words[1]), number(words[2]));
					play(frame);
					return "";
				case "send":
					return send(words);
				case "show":
					return show(string.Join(" ", words.Skip(1)));
				case "gui":
					return string.Join("\n", Engine.gui);
				case "prefs":
					return string.Join("\n", PlayerPrefs.saved.Select(p => p.Key + "=" + p.Value));
				case "vars":
					return "score=" + GameVars.levelTotalScore + " enemiesKilled=" + GameVars.levelEnemiesKilled + " obstaclesKilled=" + GameVars.levelObstaclesKilled
						+ " coins=" + GameVars.levelCoinsCollected + " lives=" + GameVars.playerlives + " shieldLives=" + GameVars.shieldlives
						+ " messages=[" + string.Join(" | ", GameVars.messages).Replace("\n", " ") + "] paused=" + GameVars.paused + " ending=" + GameVars.ending
						+ " scene=" + Application.loadedLevelName;
			}
		}
		catch (Exception e) when (e is IndexOutOfRangeException || e is FormatException)
		{
			return "bad arguments: " + line;
		}
		return "unknown command: " + words[0] + " (wait S, key K S, click NAME, tap X Y, send NAME METHOD [ARG], show NAME, gui, prefs, vars)";
	}

	public static void play(float seconds)
	{
		for (int i = Math.Max(1, (int)Math.Round(seconds / frame)); i > 0; i--)
			Engine.step(frame);
	}

	static float number(string text)
	{
		return float.Parse(text, CultureInfo.InvariantCulture);
	}

	// A press and release of the mouse over the object, as seen by the camera that its script hit-tests through.
	static string click(string name)
	{
		GameObject go = GameObject.Find(name);
		if (!go)
			return "no object named " + name;
		Camera camera = go.GetComponent<StandardBtn>() ? GameObject.Find("GUI Camera").camera : Camera.main;
		Engine.click(camera.WorldToScreenPoint(go.transform.position));
		play(frame);
		return "";
	}

	// send NAME METHOD [ARG]: the object's name may hold spaces ("Main Camera"), so the longest name that is found wins.
	static string send(string[] words)
	{
		for (int end = words.Length - 1; end > 1; end--)
		{
			GameObject go = GameObject.Find(string.Join(" ", words, 1, end - 1));
			if (!go)
				continue;
			bool found = false;
			foreach (MonoBehaviour b in go.components.OfType<MonoBehaviour>().ToList())
				found |= Engine.send(b, words[end], words.Skip(end + 1).ToArray());
			return found ? "" : "no script of " + go.name + " has " + words[end];
		}
		return "no object named in: " + string.Join(" ", words.Skip(1));
	}

	static string show(string name)
	{
		GameObject go = GameObject.Find(name);
		if (!go)
			return "no object named " + name;
		List<string> state = new List<string> { go.name + " at " + go.transform.position };
		if (go.renderer)
			state.Add("renderer " + (go.renderer.enabled ? "on" : "off") + (go.renderer is SpriteRenderer ? " " + ((SpriteRenderer)go.renderer).color : ""));
		if (go.collider2D)
			state.Add("collider " + (go.collider2D.enabled ? "on" : "off"));
		if (go.GetComponent<TextMesh>())
			state.Add("text \"" + go.GetComponent<TextMesh>().text.Replace("\n", "\\n") + "\"");
		if (go.GetComponent<Animator>())
			state.Add("animator " + (go.GetComponent<Animator>().enabled ? "on" : "off") + " state \"" + go.GetComponent<Animator>().state + "\"");
		if (go.GetComponent<AudioSource>())
			state.Add("audio " + (go.GetComponent<AudioSource>().isPlaying ? "playing" : "stopped")
				+ (go.GetComponent<AudioSource>().lastOneShot ? ", one shot " + go.GetComponent<AudioSource>().lastOneShot.name : ""));
		return string.Join(", ", state);
	}
}
