// Stand-in for the Unity 4 engine: application, preferences, input, screen, time and logging.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	public static class Application
	{
		/// <summary>The app's target: Android.</summary>
		public static RuntimePlatform platform { get { return RuntimePlatform.Android; } }
		/// <summary>The folder that holds StreamingAssets.</summary>
		public static string dataPath = AppContext.BaseDirectory.TrimEnd('/', '\\');
		public static string streamingAssetsPath { get { return dataPath + "/StreamingAssets"; } }
		/// <summary>Set by the host before the first scene.</summary>
		public static string persistentDataPath = "";
		public static string loadedLevelName { get; internal set; }

		/// <summary>Loads the level after this frame; a level not in the build logs Unity's error.</summary>
		public static void LoadLevel(string name)
		{
			if (Player.Scenes.ContainsKey(name)) Player.pendingLevel = name;
			else Debug.LogError("Level '" + name + "' (-1) couldn't be loaded because it has not been added to the build settings.");
		}
		public static void Quit() { Player.QuitRequested = true; Console.WriteLine("quit"); }
		public static void OpenURL(string url) { Console.WriteLine("url: " + url); }
	}

	/// <summary>Keys are kept in a file under persistentDataPath.</summary>
	public static class PlayerPrefs
	{
		static Dictionary<string, string> values;
		static string File { get { return Path.Combine(Application.persistentDataPath, "playerprefs.txt"); } }

		static Dictionary<string, string> Values
		{
			get
			{
				if (values == null)
				{
					values = new Dictionary<string, string>();
					if (System.IO.File.Exists(File))
						foreach (string line in System.IO.File.ReadAllLines(File))
						{
							int tab = line.IndexOf('\t');
							if (tab > 0) values[line.Substring(0, tab)] = line.Substring(tab + 1).Replace("\\n", "\n");
						}
				}
				return values;
			}
		}

		static void Save() { System.IO.File.WriteAllLines(File, values.Select(kv => kv.Key + "\t" + kv.Value.Replace("\n", "\\n"))); }
		static void Set(string key, string value) { Values[key] = value; Save(); }

		public static void SetInt(string key, int value) { Set(key, value.ToString()); }
		public static void SetString(string key, string value) { Set(key, value); }
		public static int GetInt(string key) { int v; return int.TryParse(GetString(key), out v) ? v : 0; }
		public static string GetString(string key) { string v; return Values.TryGetValue(key, out v) ? v : ""; }
		public static void DeleteKey(string key)
		{
			if (Values.Remove(key)) Save();
		}
	}

	/// <summary>Keys and touches as the host sets them for a frame.</summary>
	public static class Input
	{
		public static readonly HashSet<KeyCode> Held = new HashSet<KeyCode>();
		public static Touch[] touches = new Touch[0];
		public static int touchCount { get { return touches.Length; } }
		public static bool GetKey(KeyCode key) { return Held.Contains(key); }
	}

	public static class Screen
	{
		public static int width = 480, height = 800;
	}

	public static class Time
	{
		public static float time { get; internal set; }
		public static float deltaTime { get { return Player.FrameTime; } }
	}

	public static class Debug
	{
		public static void Log(object message) { Console.WriteLine(message); }
		public static void LogError(object message) { Console.WriteLine("Error: " + message); }
	}
}
