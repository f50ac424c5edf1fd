// The example host: does the engine's part for the game's scripts, on the stand-in for the Unity
// engine in stubs/UnityEngine. It loads the level named on the command line, then carries out one
// host event a line from standard input; frames are 0.02 s long.
using System;
using System.Globalization;
using System.Linq;
using System.Text;
using UnityEngine;

/// <summary>
/// Turns text lines into engine events. Main reads them from standard input. The tests call Load
/// and Do directly.
/// </summary>
public static class Host {

	/// <summary>
	/// Runs until standard input ends. ReadLine then returns null. Each line's output is written as
	/// soon as Do returns.
	/// </summary>
	public static void Main (string[] args) {
		Load(args.Length > 0 ? args[0] : "Tennis Menu");
		string line;
		while ((line = Console.ReadLine()) != null) Console.Write(Do(line));
	}

	public static void Load (string level) {
		// The delegate is set before LoadLevel, because LoadLevel builds the level only through
		// Application.levels. With it unset, the level would load with no objects.
		Application.levels = Scenes.Build;
		Application.LoadLevel(level);
	}

	/// <summary>Carries out one host event and returns what it prints.</summary>
	public static string Do (string line) {
		// Removing empty entries lets runs of spaces act as one separator. A blank line then has
		// no words and prints nothing.
		string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		if (words.Length == 0) return "";
		// Only click and show use rest, so their object names may contain spaces. The events that
		// take words[1] and words[2] need one-word names.
		string rest = string.Join(" ", words.Skip(1));
		// Any failure becomes one "error:" line and the loop goes on. This covers a missing word,
		// a bad number, an unknown object, or an exception thrown by a script, whose message
		// arrives unwrapped.
		try {
			switch (words[0]) {
				case "pref": PlayerPrefs.SetInt(words[1], int.Parse(words[2])); break;
				case "touch":
					// Phase names are matched ignoring case. Touches pile up until the next frames
					// event.
					Input.touches.Add(new Touch { position = new Vector2(Number(words[1]), Number(words[2])), phase = Enum.Parse<TouchPhase>(words[3], true) });
					break;
				case "frames":
					for (int frame = 0; frame < int.Parse(words[1]); frame++) Engine.Step(0.02f);
					// Touches are cleared only after all the frames have run. A touch given before
					// "frames 29" is therefore seen in each of those 29 frames.
					Input.touches.Clear();
					break;
				case "click": Find(rest).SendMessage("OnClick"); break;
				case "enter": Find(words[1]).SendMessage("OnTriggerEnter", Find(words[2]).GetComponent<Collider>()); break;
				case "exit": Find(words[1]).SendMessage("OnTriggerExit", Find(words[2]).GetComponent<Collider>()); break;
				case "move": Find(words[1]).transform.position = new Vector3(Number(words[2]), Number(words[3]), Number(words[4])); break;
				case "leave":
					// The list is copied because a handler may destroy objects or load a level.
					// Either one changes Engine.objects while the loop is running.
					foreach (GameObject gameObject in Engine.objects.ToArray())
						gameObject.SendMessage("OnPlayerDisconnected", new NetworkPlayer(int.Parse(words[1])));
					break;
				// Any word other than "swipe" selects the pad and shot button.
				case "controls": Onar.qb = words[1] == "swipe"; break;
				case "show": return Show(rest);
				// The whole line is echoed back. Host.Do returns "" only for events that succeed.
				default: return "unknown event: " + line + "\n";
			}
		}
		catch (Exception error) {
			return "error: " + error.Message + "\n";
		}
		return "";
	}

	/// <summary>
	/// The invariant culture makes "0.4" parse with a dot whatever the machine's locale.
	/// </summary>
	static float Number (string word) { return float.Parse(word, CultureInfo.InvariantCulture); }

	/// <summary>
	/// Unlike GameObject.Find, this also matches inactive objects, so show can report them.
	/// </summary>
	static GameObject Named (string name) { return Engine.objects.Find(gameObject => gameObject.name == name); }

	static GameObject Find (string name) { return Named(name) ?? throw new ArgumentException(name + " is not in the scene"); }

	/// <summary>The level, what a player would see or hear of the object, and the network calls made.</summary>
	static string Show (string name) {
		StringBuilder text = new StringBuilder("level: " + Application.loadedLevelName + "\n");
		GameObject shown = Named(name);
		// A missing object is reported in the text rather than as an error.
		if (shown == null) text.Append(name + ": not in the scene\n");
		else {
			text.Append(name + ": " + (shown.activeSelf ? "active" : "inactive") + ", position " + shown.transform.position + "\n");
			if (shown.rigidbody != null) text.Append("  velocity " + shown.rigidbody.velocity + ", gravity " + (shown.rigidbody.useGravity ? "on" : "off") + "\n");
			// "0.###" keeps up to three decimals, so a volume of 0.5 prints as "0.5".
			if (shown.audio != null) text.Append(Format("  sound: {0}, volume {1:0.###}\n", shown.audio.isPlaying ? "playing" : "stopped", shown.audio.volume));
			GUITexture texture = shown.guiTexture;
			if (texture != null) text.Append(Format("  texture: alpha {0:0.##}, {1}, width {2:0.##}\n", texture.color.a, texture.enabled ? "enabled" : "disabled", texture.pixelInset.width));
			if (shown.animation != null) text.Append("  animation: " + (shown.animation.playing ?? "none") + "\n");
			MonoBehaviour[] scripts = shown.GetComponents<MonoBehaviour>();
			if (scripts.Length > 0) text.Append("  scripts: " + string.Join(", ", scripts.Select(script => script.GetType().Name + (script.enabled ? "" : " (off)"))) + "\n");
		}
		// Network.calls is never cleared here, so every call since the program started is listed.
		if (Network.calls.Count > 0) text.Append("network: " + string.Join(", ", Network.calls) + "\n");
		return text.ToString();
	}

	static string Format (string format, params object[] values) { return string.Format(CultureInfo.InvariantCulture, format, values); }
}
