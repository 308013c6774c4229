// Stand-in for the Unity engine (not the engine): time, screen, application, log, PlayerPrefs and GUI.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace UnityEngine {
	public static class Time {
		// The frame's step times timeScale.
		public static float deltaTime { get; internal set; }
		public static float timeScale = 1;
	}

	public static class Screen {
		public static int width { get; private set; } = 800;
		public static int height { get; private set; } = 600;

		public static void SetResolution(int width, int height, bool fullscreen) {
			Screen.width = width;
			Screen.height = height;
		}
	}

	public static class Application {
		public static int loadedLevel { get; internal set; }

		// Applied at the end of the frame.
		public static void LoadLevel(int index) {
			Host.pendingLoad = index;
		}

		// Saves PlayerPrefs and ends the example.
		public static void Quit() {
			PlayerPrefs.Save();
			Host.quit = true;
		}

		// No browser here: prints the address.
		public static void OpenURL(string url) {
			Console.WriteLine("OpenURL " + url);
		}
	}

	public static class Debug {
		public static void Log(object message) {
			Console.WriteLine(message);
		}

		public static void LogError(object message) {
			Console.WriteLine(message);
		}
	}

	// Kept in memory, loaded from playerprefs.txt in the working directory at first use and written
	// back by Save.
	public static class PlayerPrefs {
		const string file = "playerprefs.txt";
		static Dictionary<string, object> prefs;

		// Every pref, for the example's show.
		public static IEnumerable<KeyValuePair<string, object>> all => Prefs;

		static Dictionary<string, object> Prefs {
			get {
				if (prefs == null) {
					prefs = new Dictionary<string, object>();
					if (File.Exists(file)) {
						foreach (string[] fields in File.ReadAllLines(file).Select(line => line.Split('\t', 3))) {
							prefs[fields[0]] = fields[1] == "int" ? int.Parse(fields[2])
								: fields[1] == "float" ? float.Parse(fields[2], CultureInfo.InvariantCulture) : (object)fields[2];
						}
					}
				}
				return prefs;
			}
		}

		public static int GetInt(string key) => Prefs.TryGetValue(key, out object value) && value is int number ? number : 0;

		public static float GetFloat(string key) => Prefs.TryGetValue(key, out object value) && value is float number ? number : 0;

		public static string GetString(string key) => Prefs.TryGetValue(key, out object value) && value is string text ? text : "";

		public static void SetInt(string key, int value) => Prefs[key] = value;

		public static void SetFloat(string key, float value) => Prefs[key] = value;

		public static void SetString(string key, string value) => Prefs[key] = value;

		public static bool HasKey(string key) => Prefs.ContainsKey(key);

		public static void DeleteAll() => prefs = new Dictionary<string, object>();

		public static void Save() {
			File.WriteAllLines(file, Prefs.Select(p => p.Key + "\t" + (p.Value is int ? "int" : p.Value is float ? "float" : "string")
				+ "\t" + Convert.ToString(p.Value, CultureInfo.InvariantCulture)));
		}
	}

	public static class GUI {
		// The labels drawn in the last frame, with the object that drew each.
		public static readonly List<(GameObject drawer, string text)> labels = new List<(GameObject, string)>();

		public static void Label(Rect position, string text) {
			labels.Add((Host.current, text));
		}
	}
}
