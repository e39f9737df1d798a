// Stands in for the engine's runtime services: the player log, time, random numbers, the screen, input, levels and prefs.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	public static class Debug {
		// The player log.
		public static void Log(object message) {
			Console.Error.WriteLine(message);
		}
	}

	public static class Time {
		public static float timeScale = 1;

		// A frame lasts 1/60 s of game time.
		public static float deltaTime { get { return timeScale / 60; } }
	}

	public static class Random {
		private static readonly System.Random random = new System.Random();

		public static float Range(float min, float max) {
			return min + (float)random.NextDouble() * (max - min);
		}
	}

	public static class Screen {
		public static int width = 1080;
		public static int height = 1920;
	}

	public static class Input {
		public static bool GetMouseButtonDown(int button) {
			return button == 0 && Player.tap.HasValue;
		}

		public static bool GetKeyDown(string name) {
			return name == Player.key;
		}
	}

	public static class Application {
		public static int loadedLevel { get; internal set; }

		// The load happens at the end of the frame.
		public static void LoadLevel(string name) {
			LoadLevel(Player.LevelIndex(name));
		}

		public static void LoadLevel(int index) {
			Player.pendingLevel = index;
		}

		public static void OpenURL(string url) {
			Console.WriteLine("URL opened: " + url);
		}

		public static void Quit() {
			Player.quit = true;
		}
	}

	public static class PlayerPrefs {
		private static Dictionary<string, int> values;

		// Read back from the prefs file on first use.
		private static Dictionary<string, int> Values {
			get {
				if (values == null) {
					values = new Dictionary<string, int>();
					if (File.Exists(Player.prefsFile)) {
						foreach (string line in File.ReadAllLines(Player.prefsFile)) {
							string[] pair = line.Split('=');
							values[pair[0]] = int.Parse(pair[1]);
						}
					}
				}
				return values;
			}
		}

		public static int GetInt(string key) {
			int value;
			Values.TryGetValue(key, out value);
			return value;
		}

		public static void SetInt(string key, int value) {
			Values[key] = value;
		}

		public static void Save() {
			File.WriteAllLines(Player.prefsFile, Values.Select(pair => pair.Key + "=" + pair.Value));
		}
	}
}
