// Stand-in for the Unity engine: the player's services. Saved preferences are kept in memory; assets are what the
// host registered, else blank placeholders; a movie, a URL or a score is reported to the host instead of shown.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public enum FullScreenMovieControlMode
	{
		CancelOnInput,
		Hidden
	}

	public static class Screen
	{
		public static int width
		{
			get { return 1024; }
		}

		public static int height
		{
			get { return 768; }
		}
	}

	public static class Time
	{
		public static float timeScale = 1;

		public static float deltaTime { get; internal set; }
		public static float time { get; internal set; }
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Engine.report("log " + message);
		}
	}

	public static class PlayerPrefs
	{
		internal static SortedDictionary<string, int> saved = new SortedDictionary<string, int>();

		public static int GetInt(string key)
		{
			return GetInt(key, 0);
		}

		public static int GetInt(string key, int defaultValue)
		{
			int value;
			return saved.TryGetValue(key, out value) ? value : defaultValue;
		}

		public static void SetInt(string key, int value)
		{
			saved[key] = value;
		}

		public static bool HasKey(string key)
		{
			return saved.ContainsKey(key);
		}

		public static void DeleteAll()
		{
			saved.Clear();
		}
	}

	public static class Resources
	{
		// Unity's resource paths ignore case.
		static Dictionary<string, Object> assets = new Dictionary<string, Object>(StringComparer.OrdinalIgnoreCase);

		// Set by the host: a prefab leaves the scene and becomes the asset at that path.
		public static void register(string path, Object asset)
		{
			if (asset is GameObject)
				Engine.remove((GameObject)asset);
			assets[path] = asset;
		}

		public static Object Load(string path)
		{
			return Load(path, typeof(Object));
		}

		// What the host registered, else a blank placeholder of the type asked; a path gives the same asset each time.
		public static Object Load(string path, Type type)
		{
			Object asset;
			if (assets.TryGetValue(path, out asset) && type.IsInstanceOfType(asset))
				return asset;
			if (type == typeof(Object))
				type = typeof(GameObject);
			string key = path + "|" + type.Name;
			if (assets.TryGetValue(key, out asset))
				return asset;
			string name = path.Substring(path.LastIndexOf('/') + 1);
			if (type == typeof(GameObject))
				asset = new GameObject(name, false);
			else
			{
				asset = (Object)Activator.CreateInstance(type);
				asset.name = name;
			}
			assets[key] = asset;
			return asset;
		}

		public static Object[] LoadAll(string path)
		{
			List<Object> found = new List<Object>();
			foreach (KeyValuePair<string, Object> a in assets)
				if (a.Key.StartsWith(path + "/", StringComparison.OrdinalIgnoreCase) && a.Key.IndexOf('|') < 0)
					found.Add(a.Value);
			return found.ToArray();
		}

		// Placeholders are kept, so that a path keeps giving the same asset; there is nothing else to unload.
		public static void UnloadUnusedAssets()
		{
		}
	}

	public static class Application
	{
		public static string loadedLevelName { get; internal set; }

		// The scene ends at the end of the frame and the host builds the named one.
		public static void LoadLevel(string name)
		{
			Engine.pendingScene = name;
		}

		public static void OpenURL(string url)
		{
			Engine.report("url opened " + url);
		}
	}

	public static class Handheld
	{
		public static void PlayFullScreenMovie(string path, Color bgColor, FullScreenMovieControlMode controlMode)
		{
			Engine.report("movie played " + path);
		}
	}

	// The platform's achievements and leaderboards (Game Center on a phone): the local user's sign-in succeeds, and
	// what a signed-in user reports is kept.
	public static class Social
	{
		public static SocialPlatforms.LocalUser localUser = new SocialPlatforms.LocalUser();
		public static Dictionary<string, double> progress = new Dictionary<string, double>();
		public static Dictionary<string, long> scores = new Dictionary<string, long>();

		public static void ReportProgress(string achievementID, double progressValue, Action<bool> callback)
		{
			if (localUser.authenticated)
			{
				progress[achievementID] = progressValue;
				Engine.report("achievement reported " + achievementID);
			}
			callback(localUser.authenticated);
		}

		public static void ReportScore(long score, string board, Action<bool> callback)
		{
			if (localUser.authenticated)
			{
				scores[board] = score;
				Engine.report("score reported " + board + " " + score);
			}
			callback(localUser.authenticated);
		}
	}
}

namespace UnityEngine.SocialPlatforms
{
	public class LocalUser
	{
		public bool authenticated { get; private set; }

		public void Authenticate(Action<bool> callback)
		{
			authenticated = true;
			callback(true);
		}
	}
}
