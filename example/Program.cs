// The start: does the host's part. Loads scene 0, then turns each typed line into a player's press,
// drag, collision or wait, and runs a frame after it.
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Drives the engine from standard input: Start resets the host and loads scene 0, then Main passes
/// each line to Run until input ends, "quit" is typed or the host quits. Run turns the words into a
/// wait, a drag, a collision or trigger, or a message to a named active object. It then runs one or
/// more frames and prints the new scene number whenever a frame changes the loaded level. The scene
/// field holds the last level printed and is reset by Start.
/// </summary>
public static class Program {
	static int scene;

	public static void Main() {
		Start();
		string line;
		while (!Host.quit && (line = Console.ReadLine()) != null && line.Trim() != "quit") Run(line);
		// Host.quit is set by Application.Quit, so PlayerPrefs are already saved when it is true.
		if (!Host.quit) Application.Quit();
	}

	// A fresh engine with scene 0 loaded.
	public static void Start() {
		Host.Clear();
		Host.scenes = Scenes.all;
		Host.Load(0);
		scene = 0;
		Console.WriteLine("scene 0");
	}

	// One typed line, then its frames; show prints after its frame.
	public static void Run(string line) {
		string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		int frames = 1;
		bool show = words.Length == 1 && words[0] == "show";
		// An empty line or show sends nothing but still runs one frame.
		if (words.Length == 0 || show) {
		} else if (words[0] == "wait" && words.Length == 2) {
			// Converts seconds to frames at a step of 1/30 s, so "wait 0.5" gives 15 frames, and
			// anything under half a step still runs 1 frame.
			frames = Math.Max(1, (int)Math.Round(Number(words[1]) / Host.step));
		} else if (words[0] == "drag" && words.Length == 4) {
			GameObject target = Find(words[1]);
			if (target) target.SendMessage("OnDrag", new Vector3(Number(words[2]), Number(words[3]), 0));
		} else if ((words[0] == "hit" || words[0] == "enter") && words.Length == 3) {
			GameObject a = Find(words[1]), b = Find(words[2]);
			if (a && b && words[0] == "hit") Host.Collide(a, b);
			else if (a && b) Host.Trigger(a, b);
		} else if (words.Length == 2) {
			GameObject target = Find(words[0]);
			if (target) target.SendMessage(words[1]);
		} else {
			Console.WriteLine("unknown command: " + line);
		}
		for (int i = 0; i < frames && !Host.quit; i++) {
			Host.Frame();
			// Frame applies a pending load at its end, so the change shows only after the frame.
			if (Application.loadedLevel != scene) {
				scene = Application.loadedLevel;
				Console.WriteLine("scene " + scene);
			}
		}
		if (show) Show();
	}

	static GameObject Find(string name) {
		GameObject found = GameObject.Find(name);
		// The result is null for a missing name, and callers then skip the action.
		if (!found) Console.WriteLine("no active object " + name);
		return found;
	}

	static float Number(string word) {
		// The invariant culture keeps the decimal point a dot, and a word that is not a number
		// throws out of Run.
		return float.Parse(word, CultureInfo.InvariantCulture);
	}

	// Each active object with its position and the state of its parts, then the settings and prefs.
	static void Show() {
		foreach (GameObject gameObject in Host.objects.Where(o => o.activeInHierarchy)) {
			string line = gameObject.name + " " + gameObject.transform.position;
			Text text = gameObject.GetComponent<Text>();
			if (text) line += " text \"" + text.text + "\"";
			Image image = gameObject.GetComponent<Image>();
			if (image) line += " image " + (image.sprite ? image.sprite.name : "none") + " fill " + image.fillAmount.ToString(CultureInfo.InvariantCulture);
			AudioSource audio = gameObject.GetComponent<AudioSource>();
			if (audio) line += " audio " + (audio.isPlaying ? "playing " + audio.playing.name : "stopped") + (audio.loop ? " loop" : "");
			// GUI.labels holds only the labels drawn in the last frame's OnGUI.
			foreach (var label in GUI.labels.Where(l => l.drawer == gameObject)) line += " label \"" + label.text + "\"";
			Console.WriteLine(line);
		}
		Console.WriteLine("timeScale " + Time.timeScale.ToString(CultureInfo.InvariantCulture) + ", volume " + AudioListener.volume.ToString(CultureInfo.InvariantCulture));
		foreach (var pref in PlayerPrefs.all) Console.WriteLine("pref " + pref.Key + " = " + Convert.ToString(pref.Value, CultureInfo.InvariantCulture));
	}
}
