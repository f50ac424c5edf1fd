// Stand-in for the Unity engine (Unity can't run here): the frame step that the host calls, time,
// coroutines, the touches the host gives, level loading, saved preferences in memory, and the
// network calls, which are only recorded.
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine {

	/// <summary>The host's side of the engine: the scene's objects and one frame step.</summary>
	public static class Engine {
		public static List<GameObject> objects = new List<GameObject>();
		private static List<Routine> routines = new List<Routine>();
		private static int frame;

		private class Routine {
			public MonoBehaviour owner;
			public IEnumerator body;
			public float wake;
			public int frame;
		}

		/// <summary>Awake (all first), then Start once, then Update on enabled scripts of active objects, then the coroutines due.</summary>
		public static void Step (float deltaTime) {
			frame++;
			Time.deltaTime = deltaTime;
			Time.time += deltaTime;
			MonoBehaviour[] scripts = objects.Where(o => o.activeSelf).SelectMany(o => o.components).OfType<MonoBehaviour>().ToArray();
			foreach (MonoBehaviour script in scripts) {
				if (!script.awoken) script.Receive("Awake", null);
				script.awoken = true;
			}
			foreach (MonoBehaviour script in scripts) {
				if (!script.enabled || script.started || script.gameObject.destroyed) continue;
				script.started = true;
				script.Receive("Start", null);
			}
			foreach (MonoBehaviour script in scripts)
				if (script.enabled && script.gameObject.activeSelf && !script.gameObject.destroyed) script.Receive("Update", null);
			foreach (Routine routine in routines.ToArray()) {
				if (routine.frame == frame || Time.time + 0.0001f < routine.wake) continue;
				routines.Remove(routine);
				if (!routine.owner.gameObject.destroyed) Run(routine.owner, routine.body);
			}
		}

		/// <summary>Runs a coroutine to its next yield: null waits a frame, WaitForSeconds that much time.</summary>
		internal static void Run (MonoBehaviour owner, IEnumerator body) {
			if (!body.MoveNext()) return;
			WaitForSeconds wait = body.Current as WaitForSeconds;
			routines.Add(new Routine { owner = owner, body = body, wake = Time.time + (wait == null ? 0 : wait.seconds), frame = frame });
		}
	}

	public static class Time {
		public static float deltaTime;
		public static float time;
	}

	public class WaitForSeconds {
		public float seconds;

		public WaitForSeconds (float seconds) { this.seconds = seconds; }
	}

	public static class Application {
		public static string loadedLevelName;
		/// <summary>The host's levels: builds the named level's objects.</summary>
		public static System.Action<string> levels;

		/// <summary>The objects of the level before are gone; the named level is built.</summary>
		public static void LoadLevel (string name) {
			foreach (GameObject gameObject in Engine.objects) gameObject.destroyed = true;
			Engine.objects.Clear();
			loadedLevelName = name;
			if (levels != null) levels(name);
		}
	}

	/// <summary>Saved preferences, kept in memory.</summary>
	public static class PlayerPrefs {
		private static Dictionary<string, int> saved = new Dictionary<string, int>();

		public static bool HasKey (string key) { return saved.ContainsKey(key); }
		public static int GetInt (string key) { return saved.GetValueOrDefault(key); }
		public static void SetInt (string key, int value) { saved[key] = value; }
	}

	public struct NetworkPlayer {
		private int index;

		public NetworkPlayer (int index) { this.index = index; }
		public override string ToString () { return index.ToString(); }
	}

	/// <summary>No network: each call is recorded in calls, so that it can be seen.</summary>
	public static class Network {
		public static List<string> calls = new List<string>();

		public static void Disconnect () { calls.Add("Disconnect()"); }
		public static void RemoveRPCs (NetworkPlayer player, int group) { calls.Add("RemoveRPCs(" + player + ", " + group + ")"); }
		public static void DestroyPlayerObjects (NetworkPlayer player) { calls.Add("DestroyPlayerObjects(" + player + ")"); }
	}

	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

	public struct Touch {
		public Vector2 position;
		public TouchPhase phase;
	}

	/// <summary>The touches that the host gives for the frame.</summary>
	public static class Input {
		public static List<Touch> touches = new List<Touch>();

		public static int touchCount { get { return touches.Count; } }
		public static Touch GetTouch (int index) { return touches[index]; }
	}
}
