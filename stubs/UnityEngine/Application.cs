// A stand-in for the Unity engine: level loading and quitting, carried out by the host.
using System;

namespace UnityEngine
{
	public static class Application
	{
		public static string loadedLevelName { get; internal set; }

		/// <summary>Raised when the game quits; the host ends the program.</summary>
		public static event Action quitting;

		/// <summary>Takes effect at the end of the frame.</summary>
		public static void LoadLevel(string name) => Engine.pendingLevel = name;

		public static void Quit() => quitting?.Invoke();
	}

	public static class Time
	{
		public static float time { get; internal set; }
		public static float deltaTime { get; internal set; }
	}

	public static class Random
	{
		static System.Random source = new System.Random();

		public static void InitState(int seed) => source = new System.Random(seed);

		/// <summary>The maximum is excluded.</summary>
		public static int Range(int min, int max) => source.Next(min, max);

		public static float Range(float min, float max) => min + (float)source.NextDouble() * (max - min);
	}

	public static class PlayerPrefs
	{
		static readonly System.Collections.Generic.Dictionary<string, int> values = new System.Collections.Generic.Dictionary<string, int>();

		public static int GetInt(string key, int defaultValue) => values.TryGetValue(key, out var value) ? value : defaultValue;

		public static void SetInt(string key, int value) => values[key] = value;

		/// <summary>Values are kept for the run of the process.</summary>
		public static void Save()
		{
		}
	}
}
