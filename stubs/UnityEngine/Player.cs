// Stands in for the engine's player: the levels in build order and the player loop, with the host's side of it
// (register levels, run a frame, give a tap or a key to the next frame, read what the last frame drew).
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public static class Player {
		internal static readonly List<GameObject> scene = new List<GameObject>();
		private static readonly List<KeyValuePair<string, Action>> levels = new List<KeyValuePair<string, Action>>();
		internal static int pendingLevel = -1;
		internal static Vector3? tap;
		internal static bool tapUsed;
		internal static string key;

		// The file PlayerPrefs are saved to and read back from.
		public static string prefsFile;
		public static bool quit { get; internal set; }
		// What the last frame drew, GUITexts and GUITextures first, then OnGUI's boxes, textures and buttons.
		public static readonly List<string> drawn = new List<string>();

		public static void AddLevel(string name, Action makeObjects) {
			levels.Add(new KeyValuePair<string, Action>(name, makeObjects));
		}

		public static string level { get { return levels[Application.loadedLevel].Key; } }

		internal static int LevelIndex(string name) {
			return levels.FindIndex(level => level.Key == name);
		}

		// A tap at screen pixel (x, y), origin top left, in the next frame.
		public static void Tap(float x, float y) {
			tap = new Vector3(x, y, 0);
		}

		public static void Press(string keyName) {
			key = keyName;
		}

		// Runs one frame; true when it ended by loading a level.
		public static bool Frame() {
			drawn.Clear();
			foreach (MonoBehaviour behaviour in Behaviours()) {
				if (!behaviour.started && !behaviour.gameObject.destroyed) {
					behaviour.started = true;
					Send(behaviour, "Start");
				}
			}
			if (Time.timeScale > 0) {
				Call("FixedUpdate");
				foreach (GameObject o in scene.ToArray()) {
					if (!o.destroyed && o.rigidbody != null) o.rigidbody.Step();
				}
			}
			Call("Update");
			Call("OnGUI");
			if (tap.HasValue) {
				// The tap is an event of its own; the repaint after it draws the screen.
				drawn.Clear();
				tap = null;
				Call("OnGUI");
			}
			List<string> elements = new List<string>();
			foreach (GameObject o in scene) {
				GUIText label = o.guiText;
				GUITexture texture = o.GetComponent<GUITexture>();
				if (label != null && label.enabled && label.text != "") elements.Add("text \"" + label.text + "\"");
				if (texture != null && texture.enabled) elements.Add("texture " + o.name);
			}
			drawn.InsertRange(0, elements);
			tapUsed = false;
			key = null;
			scene.RemoveAll(o => o.destroyed);
			if (pendingLevel < 0) return false;
			scene.Clear();
			Application.loadedLevel = pendingLevel;
			pendingLevel = -1;
			levels[Application.loadedLevel].Value();
			return true;
		}

		// Runs the action in the next frame's Update, as a plug-in's answer that comes later; a level load drops it.
		public static void NextFrame(Action action) {
			new GameObject("NextFrame").AddComponent<Later>().action = action;
		}

		private class Later : MonoBehaviour {
			public Action action;

			void Update() {
				Destroy(gameObject);
				action();
			}
		}

		private static List<MonoBehaviour> Behaviours() {
			List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
			foreach (GameObject o in scene) {
				foreach (Component component in o.components) {
					if (component is MonoBehaviour) behaviours.Add((MonoBehaviour)component);
				}
			}
			return behaviours;
		}

		private static void Call(string message) {
			foreach (MonoBehaviour behaviour in Behaviours()) {
				if (behaviour.enabled && !behaviour.gameObject.destroyed) Send(behaviour, message);
			}
		}

		// Messages are found by name, private ones too.
		internal static void Send(Component component, string message, params object[] args) {
			MethodInfo method = component.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (method != null) method.Invoke(component, method.GetParameters().Length == 0 ? null : args);
		}
	}
}
