// Stand-in for the Unity engine's static services: levels, saved preferences, time, maths and input.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	/// <summary>
	/// Levels and the application's life.
	/// </summary>
	public static class Application
	{
		public static int loadedLevel { get; private set; }

		public static event Action quitting;

		/// <summary>
		/// Records the level and destroys every object not kept across loads; whoever plays the
		/// engine then builds that scene.
		/// </summary>
		public static void LoadLevel(int index)
		{
			loadedLevel = index;
			foreach (GameObject obj in GameObject.scene.Where(obj => obj.transform.parent == null && !obj.kept).ToList())
			{
				obj.Remove();
			}
		}

		/// <summary>
		/// A local build holds every level, so each has fully streamed in.
		/// </summary>
		public static float GetStreamProgressForLevel(int levelIndex)
		{
			return 1;
		}

		public static void Quit()
		{
			quitting?.Invoke();
		}
	}

	/// <summary>
	/// Saved preferences, kept in memory; a missing key reads 0.
	/// </summary>
	public static class PlayerPrefs
	{
		private static readonly Dictionary<string, object> values = new Dictionary<string, object>();

		public static int GetInt(string key)
		{
			return values.TryGetValue(key, out object value) && value is int number ? number : 0;
		}

		public static void SetInt(string key, int value)
		{
			values[key] = value;
		}

		public static float GetFloat(string key)
		{
			return values.TryGetValue(key, out object value) && value is float number ? number : 0;
		}

		public static void SetFloat(string key, float value)
		{
			values[key] = value;
		}

		public static void Save()
		{
		}

		public static void DeleteAll()
		{
			values.Clear();
		}
	}

	/// <summary>
	/// Frame time; deltaTime is the frame's seconds scaled by timeScale.
	/// </summary>
	public static class Time
	{
		public static float deltaTime { get; internal set; }

		public static float timeScale = 1;
	}

	/// <summary>
	/// Float maths as the scripts use it.
	/// </summary>
	public static class Mathf
	{
		public static float Abs(float f)
		{
			return Math.Abs(f);
		}

		public static float Floor(float f)
		{
			return MathF.Floor(f);
		}

		public static int RoundToInt(float f)
		{
			return (int)Math.Round(f);
		}

		public static float Min(float a, float b)
		{
			return Math.Min(a, b);
		}

		public static float Max(float a, float b)
		{
			return Math.Max(a, b);
		}
	}

	/// <summary>
	/// Keys pressed in this frame.
	/// </summary>
	public static class Input
	{
		internal static readonly HashSet<KeyCode> pressed = new HashSet<KeyCode>();

		public static bool GetKeyDown(KeyCode key)
		{
			return pressed.Contains(key);
		}
	}

	/// <summary>
	/// Keys the scripts read.
	/// </summary>
	public enum KeyCode
	{
		Escape
	}
}
