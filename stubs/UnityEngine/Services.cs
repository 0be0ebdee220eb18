// Stand-in for the Unity engine's services (Time, Input, Screen, PlayerPrefs, Debug, Application,
// SystemInfo, QualitySettings, Handheld, GUI, Gizmos, AsyncOperation): the engine can't be had
// here. The host sets what a device would (input, the prefs file).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;

namespace UnityEngine
{
	public static class Time
	{
		internal static float now, frameDelta = 1 / 60f;
		internal static bool inFixedStep;
		public static float time { get { return now; } }
		public static float deltaTime { get { return inFixedStep ? fixedDeltaTime : frameDelta; } }
		public static float fixedDeltaTime { get; set; } = 0.02f;
	}

	public static class Input
	{
		internal static readonly HashSet<KeyCode> keysDown = new HashSet<KeyCode>();
		/// <summary>Set by the host: the device tilt.</summary>
		public static Vector3 acceleration { get; set; }
		/// <summary>Set by the host: where the pointer is, in screen pixels.</summary>
		public static Vector3 mousePosition { get; set; }
		public static bool GetKeyDown(KeyCode key) { return keysDown.Contains(key); }
	}

	public static class Screen
	{
		public static int width { get { return 800; } }
		public static int height { get { return 480; } }
	}

	/// <summary>
	/// Kept in memory, and in a plain text file when the host names one: one `TYPE KEY VALUE` a line.
	/// </summary>
	public static class PlayerPrefs
	{
		static readonly SortedDictionary<string, object> values = new SortedDictionary<string, object>(StringComparer.Ordinal);
		static string file;

		/// <summary>Host hook: keeps the prefs in this file, reading what it holds.</summary>
		public static void UseFile(string path)
		{
			file = path;
			values.Clear();
			if (path == null || !File.Exists(path)) return;
			foreach (string line in File.ReadAllLines(path))
			{
				string[] p = line.Trim().Split(new[] { ' ' }, 3);
				if (p.Length < 3) continue;
				if (p[0] == "int") values[p[1]] = int.Parse(p[2], CultureInfo.InvariantCulture);
				else if (p[0] == "float") values[p[1]] = float.Parse(p[2], CultureInfo.InvariantCulture);
				else values[p[1]] = p[2];
			}
		}

		/// <summary>Host hook: the lines the file holds.</summary>
		public static List<string> Lines()
		{
			List<string> lines = new List<string>();
			foreach (KeyValuePair<string, object> kv in values)
			{
				string type = kv.Value is int ? "int" : kv.Value is float ? "float" : "string";
				lines.Add(type + " " + kv.Key + " " + Convert.ToString(kv.Value, CultureInfo.InvariantCulture));
			}
			return lines;
		}

		static void Set(string key, object value)
		{
			values[key] = value;
			if (file != null) File.WriteAllLines(file, Lines());
		}

		public static void DeleteAll() { values.Clear(); if (file != null) File.WriteAllLines(file, Lines()); }
		public static int GetInt(string key) { return GetInt(key, 0); }
		public static int GetInt(string key, int defaultValue) { return values.TryGetValue(key, out object v) && v is int i ? i : defaultValue; }
		public static float GetFloat(string key, float defaultValue) { return values.TryGetValue(key, out object v) && v is float f ? f : defaultValue; }
		public static string GetString(string key, string defaultValue) { return values.TryGetValue(key, out object v) && v is string s ? s : defaultValue; }
		public static void SetInt(string key, int value) { Set(key, value); }
		public static void SetFloat(string key, float value) { Set(key, value); }
		public static void SetString(string key, string value) { Set(key, value); }
	}

	public static class Debug
	{
		public static void Log(object message) { Engine.Print("log: " + message); }
		public static void LogWarning(object message) { Engine.Print("warning: " + message); }
		public static void LogError(object message) { Engine.Print("error: " + message); }
	}

	public static class Application
	{
		public static int targetFrameRate { get; set; }
		public static RuntimePlatform platform { get { return RuntimePlatform.LinuxPlayer; } }
		public static string loadedLevelName { get { return Engine.SceneName; } }
		public static void Quit() { Engine.Print("quit"); Engine.Quit = true; }
		public static void LoadLevel(string name) { Engine.pendingLoad = name; }

		public static AsyncOperation LoadLevelAsync(string name)
		{
			AsyncOperation op = new AsyncOperation { scene = name };
			Engine.asyncOps.Add(op);
			return op;
		}
	}

	/// <summary>Its progress climbs to 0.9 over some frames; the scene switches once activation is allowed.</summary>
	public class AsyncOperation
	{
		internal string scene;
		public float progress { get; internal set; }
		public bool isDone { get; internal set; }
		public bool allowSceneActivation { get; set; } = true;
	}

	public static class SystemInfo
	{
		public static int processorCount { get { return Environment.ProcessorCount; } }
	}

	public static class QualitySettings
	{
		public static AnisotropicFiltering anisotropicFiltering { get; set; }
		public static int antiAliasing { get; set; }
	}

	public static class Handheld
	{
		public static void Vibrate() { Engine.Print("vibrate"); }
	}

	/// <summary>Records what is drawn each frame; nothing is rendered.</summary>
	public static class GUI
	{
		internal static readonly List<string> drawn = new List<string>();
		public static Color color { get; set; } = Color.white;
		public static void DrawTexture(Rect position, Texture image) { drawn.Add(image == null ? "null" : image.name); }
		public static void DrawTexture(Rect position, Texture image, ScaleMode scaleMode) { DrawTexture(position, image); }
	}

	public static class Gizmos
	{
		public static Color color { get; set; }
		public static void DrawSphere(Vector3 center, float radius) { }
		public static void DrawWireSphere(Vector3 center, float radius) { }
	}
}
