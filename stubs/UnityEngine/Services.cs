// Stand-in for the Unity engine: time, settings, randomness, input, logging and levels.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	public static class Time
	{
		public static float timeScale = 1;
	}

	// Kept between runs in a file beside this assembly: read when first used, written by Save.
	public static class PlayerPrefs
	{
		static readonly string file = Path.Combine(Path.GetDirectoryName(typeof(PlayerPrefs).Assembly.Location), "PlayerPrefs.txt");
		static Dictionary<string, int> ints;

		static Dictionary<string, int> Ints
		{
			get
			{
				if (ints == null)
				{
					ints = new Dictionary<string, int>();
					if (File.Exists(file))
						foreach (string line in File.ReadAllLines(file))
						{
							string[] pair = line.Split('=');
							ints[pair[0]] = int.Parse(pair[1]);
						}
				}
				return ints;
			}
		}

		public static int GetInt(string key)
		{
			int value;
			return Ints.TryGetValue(key, out value) ? value : 0;
		}

		public static void SetInt(string key, int value)
		{
			Ints[key] = value;
		}

		public static void DeleteAll()
		{
			Ints.Clear();
		}

		public static void Save()
		{
			File.WriteAllLines(file, Ints.Select(pair => pair.Key + "=" + pair.Value));
		}
	}

	public static class Random
	{
		static readonly System.Random rng = new System.Random();

		// The maximum is excluded.
		public static int Range(int min, int max)
		{
			return min >= max ? min : rng.Next(min, max);
		}

		// The maximum is included.
		public static float Range(float min, float max)
		{
			return min + (max - min) * (float)(rng.Next(0, 1000001) / 1000000.0);
		}
	}

	public static class Input
	{
		public static bool GetKey(KeyCode key)
		{
			// True only for keys passed to the current Step, since held is cleared every frame;
			// Unity reports a key for every frame it stays down.
			return Engine.held.Contains(key);
		}
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Console.WriteLine(message);
		}
	}

	public static class Application
	{
		public static void LoadLevel(string name)
		{
			Engine.levelAsked = name;
		}

		public static void Quit()
		{
			Engine.QuitAsked = true;
		}
	}

	public static class Handheld
	{
		public static void PlayFullScreenMovie(string path, Color bgColor, FullScreenMovieControlMode controlMode)
		{
			// Only logs the path, where Unity plays the movie.
			Debug.Log("movie: " + path);
		}
	}
}
