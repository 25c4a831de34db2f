// A stand-in for the Unity engine: PlayerPrefs kept in memory (Player saves them between runs), scaled time, scene loads
// and this frame's input, which the host sets through Engine.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public static class PlayerPrefs
	{
		internal static readonly SortedDictionary<string, object> values = new SortedDictionary<string, object>(System.StringComparer.Ordinal);

		// A missing key, or one stored as another type, reads 0, 0f or "".
		public static int GetInt(string key) { object v; return values.TryGetValue(key, out v) && v is int ? (int)v : 0; }
		public static float GetFloat(string key) { object v; return values.TryGetValue(key, out v) && v is float ? (float)v : 0f; }
		public static string GetString(string key) { object v; return values.TryGetValue(key, out v) && v is string ? (string)v : ""; }
		public static void SetInt(string key, int value) { values[key] = value; }
		public static void SetFloat(string key, float value) { values[key] = value; }
		public static void SetString(string key, string value) { values[key] = value; }
		public static void DeleteAll() { values.Clear(); }
	}

	public static class Time
	{
		/// <summary>Kept across scene loads, as in Unity.</summary>
		public static float timeScale = 1f;
		/// <summary>Scaled seconds since the start.</summary>
		public static float time { get; internal set; }
	}

	public static class Application
	{
		public static int loadedLevel { get; internal set; }
		/// <summary>Takes effect after the current frame, as in Unity 4.</summary>
		public static void LoadLevel(int index) { Engine.pendingLevel = index; }
		/// <summary>Opens nothing; the host prints the address.</summary>
		public static void OpenURL(string url) { Engine.Output("open " + url); }
	}

	public static class Input
	{
		public static Touch[] touches { get { return Engine.touches.ToArray(); } }
		public static bool GetMouseButtonDown(int button) { return button == 0 && Engine.mouseDown; }
		public static bool GetKey(KeyCode key) { return Engine.keys.Contains(key); }
	}
}
