// Stand-in for the game engine's input, time, log, random, preferences and application calls
// (UnityEngine): only the members that the scripts call; Host sets what the player and the device give.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
	public enum KeyCode { Escape, Return }
	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }
	public enum RuntimePlatform { WindowsPlayer, Android }

	public struct Touch
	{
		public TouchPhase phase;
		public Vector2 position, deltaPosition;
		public int fingerId;
	}

	public static class Input
	{
		public static Vector3 mousePosition { get; set; }
		public static bool GetMouseButton(int button) => Host.held[button];
		public static bool GetMouseButtonDown(int button) => Host.down[button];
		public static bool GetMouseButtonUp(int button) => Host.up[button];
		public static bool GetKeyDown(KeyCode key) => Host.keys.Contains(key);
		public static int touchCount => Host.touches.Length;
		public static Touch[] touches => (Touch[])Host.touches.Clone();
		public static Touch GetTouch(int index) => Host.touches[index];
	}

	public static class Time
	{
		public static float deltaTime { get; internal set; }
	}

	public static class Debug
	{
		public static void Log(object message) => Host.Write(message?.ToString() ?? "Null");
	}

	public static class Random
	{
		static readonly System.Random random = new System.Random();
		public static float Range(float min, float max) => min + (float)random.NextDouble() * (max - min);
	}

	/// <summary>Waits only when a coroutine yields it.</summary>
	public class WaitForSeconds
	{
		internal readonly float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	/// <summary>Kept in memory for the run.</summary>
	public static class PlayerPrefs
	{
		internal static readonly Dictionary<string, int> values = new Dictionary<string, int>();
		public static int GetInt(string key) => values.TryGetValue(key, out var v) ? v : 0;
		public static void SetInt(string key, int value) => values[key] = value;
	}

	public static class Application
	{
		const string BlankPng = "iVBORw0KGgoAAAANSUhEUgAAAAEAAAABCAAAAAA6fptVAAAACklEQVR4nGP4DwABAQEAsTj2FAAAAABJRU5ErkJggg==";

		public static RuntimePlatform platform { get; set; }
		public static string loadedLevelName { get; internal set; }

		/// <summary>Ends the current scene's objects; the host makes the new scene's objects.</summary>
		public static void LoadLevel(string name)
		{
			Host.EndScene();
			loadedLevelName = name;
		}

		public static void LoadLevel(int index)
		{
			Host.EndScene();
			Host.LoadedLevelIndex = index;
		}

		public static void Quit() => Host.QuitCalled = true;
		public static void OpenURL(string url) => Host.OpenedUrl = url;

		/// <summary>Nothing is rendered: writes a blank 1 x 1 placeholder image.</summary>
		public static void CaptureScreenshot(string filename, int superSize) =>
			File.WriteAllBytes(filename, Convert.FromBase64String(BlankPng));
	}
}
