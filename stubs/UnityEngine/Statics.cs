// Stand-in for the Unity engine's static services (Time, Input, Application, Screen, Random, Debug): not
// Unity's code, only the members that the game's scripts call, written from those calls. The host feeds
// them (Host.cs).
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public enum KeyCode
	{
		Escape,
		S,
		Space,
	}

	public static class SleepTimeout
	{
		public const int NeverSleep = -1;
	}

	public static class Time
	{
		public static float timeScale = 1f;

		/// <summary>
		/// Scaled by timeScale.
		/// </summary>
		public static float deltaTime { get; internal set; }
		public static float unscaledDeltaTime { get; internal set; }
		public static float time { get; internal set; }
	}

	public static class Input
	{
		internal static bool bHeld, bDown, bUp;
		internal static readonly HashSet<KeyCode> cKeys = new HashSet<KeyCode>();

		public static Vector3 mousePosition { get; internal set; }

		public static bool GetMouseButtonDown(int button) { return button == 0 && bDown; }
		public static bool GetMouseButton(int button) { return button == 0 && bHeld; }
		public static bool GetMouseButtonUp(int button) { return button == 0 && bUp; }
		public static bool GetKeyDown(KeyCode key) { return cKeys.Contains(key); }
	}

	public static class Application
	{
		/// <summary>
		/// Loads the scene at this index of the build list at the end of the frame.
		/// </summary>
		public static void LoadLevel(int index) { Host.nPending = index; }

		public static void LoadLevel(string name)
		{
			int n = Host.cScenes.FindIndex(s => s.Item1 == name);
			if (n < 0) Debug.Log("Scene '" + name + "' is not in the build list");
			else Host.nPending = n;
		}

		public static void Quit() { Host.bQuitting = true; }
	}

	public static class Screen
	{
		public static int sleepTimeout;
		public static int width { get; private set; } = 640;
		public static int height { get; private set; } = 1024;

		public static void SetResolution(int width, int height, bool fullscreen)
		{
			Screen.width = width;
			Screen.height = height;
		}
	}

	public static class Random
	{
		internal static System.Random cRandom = new System.Random();

		/// <summary>
		/// From min up to but not including max.
		/// </summary>
		public static int Range(int min, int max) { return cRandom.Next(min, max); }
	}

	/// <summary>
	/// The player's log: standard error, so that it stays off the screen that the host prints.
	/// </summary>
	public static class Debug
	{
		public static void Log(object message) { Console.Error.WriteLine(message); }
	}
}
