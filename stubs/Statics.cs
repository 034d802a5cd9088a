// Stand-in for the Unity engine: saved values, input, screen, time, scenes, resources, layers and the log.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	/// Kept in memory for the run. A key holds an int or a string, as in Unity.
	public static class PlayerPrefs
	{
		internal static Dictionary<string, object> values = new Dictionary<string, object>();
		public static bool HasKey(string key) { return values.ContainsKey(key); }
		public static int GetInt(string key) { object v; return values.TryGetValue(key, out v) && v is int ? (int)v : 0; }
		public static string GetString(string key) { object v; return values.TryGetValue(key, out v) && v is string ? (string)v : ""; }
		public static void SetInt(string key, int value) { values[key] = value; }
		public static void SetString(string key, string value) { values[key] = value; }
	}

	public static class Input
	{
		public static Vector3 mousePosition { get { return Engine.mouse; } }
		/// <summary>
		/// Only button 0 is ever reported, unlike Unity, which also reports the right and middle
		/// buttons.
		/// </summary>
		public static bool GetMouseButtonDown(int button) { return button == 0 && Engine.down; }
		public static bool GetMouseButton(int button) { return button == 0 && Engine.held; }
	}

	public static class Screen
	{
		/// <summary>
		/// Fixed, writable values. In Unity these report the real window size and cannot be set.
		/// </summary>
		public static int width = 1280;
		public static int height = 720;
	}

	public static class Time
	{
		public static float timeScale = 1;
		public static float deltaTime { get { return Engine.Step * timeScale; } }
	}

	public static class Application
	{
		public static string loadedLevelName = "";

		/// Takes effect at the start of the next frame.
		public static void LoadLevel(string name)
		{
			var scene = Engine.SceneName(name);
			if (scene == null) Console.WriteLine("LoadLevel: no scene named " + name);
			else Engine.pending = scene;
		}
		public static float GetStreamProgressForLevel(string levelName) { return Engine.SceneName(levelName) == null ? 0 : 1; }
	}

	public static class Resources
	{
		public static Object Load(string path) { Object o; return Engine.resources.TryGetValue(path, out o) ? o : null; }
	}

	public static class Physics
	{
		internal static HashSet<int> ignored = new HashSet<int>();
		internal static int Key(int a, int b) { return Math.Min(a, b) * 32 + Math.Max(a, b); }
		public static void IgnoreLayerCollision(int layer1, int layer2, bool ignore)
		{
			if (ignore) ignored.Add(Key(layer1, layer2)); else ignored.Remove(Key(layer1, layer2));
		}
	}

	public static class Debug
	{
		public static void Log(object message) { Console.WriteLine(message); }
	}
}
