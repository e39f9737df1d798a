// Stands in for the engine's objects: game objects, their components, and the blank placeholders for art and sound.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Object {
		public string name;

		// The object leaves the level at the end of the frame; its behaviours get no more calls.
		public static void Destroy(Object obj) {
			((GameObject)obj).destroyed = true;
		}

		public override string ToString() {
			return name;
		}
	}

	public sealed class GameObject : Object {
		public string tag = "Untagged";
		internal bool destroyed;
		internal readonly List<Component> components = new List<Component>();

		public GameObject(string name) {
			this.name = name;
			Player.scene.Add(this);
			AddComponent<Transform>();
		}

		public T AddComponent<T>() where T : Component, new() {
			T component = new T();
			component.gameObject = this;
			components.Add(component);
			Player.Send(component, "Awake");
			return component;
		}

		public T GetComponent<T>() where T : Component {
			foreach (Component component in components) {
				if (component is T) return (T)component;
			}
			return null;
		}

		public static GameObject Find(string name) {
			return Player.scene.Find(o => !o.destroyed && o.name == name);
		}

		/// <summary>
		/// A tag that is not defined gives null in this stub, unlike Unity, which throws.
		/// </summary>
		public static GameObject FindWithTag(string tag) {
			return Player.scene.Find(o => !o.destroyed && o.tag == tag);
		}

		/// <summary>
		/// A message that no component takes is silently ignored here, unlike Unity, whose
		/// SendMessage by default logs an error when nothing receives it.
		/// </summary>
		public void SendMessage(string methodName, object value) {
			foreach (Component component in components.ToArray()) {
				Player.Send(component, methodName, value);
			}
		}

		public Transform transform { get { return GetComponent<Transform>(); } }
		public Rigidbody rigidbody { get { return GetComponent<Rigidbody>(); } }
		public AudioSource audio { get { return GetComponent<AudioSource>(); } }
		public GUIText guiText { get { return GetComponent<GUIText>(); } }
	}

	public class Component : Object {
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public Rigidbody rigidbody { get { return gameObject.rigidbody; } }
		public AudioSource audio { get { return gameObject.audio; } }
		public GUIText guiText { get { return gameObject.guiText; } }

		public override string ToString() {
			return gameObject.name + " (" + GetType().Name + ")";
		}
	}

	public class Behaviour : Component {
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour {
		internal bool started;
	}

	public class Transform : Component {
		public Vector3 position;
		public Vector3 localScale = new Vector3(1, 1, 1);
		public Vector3 eulerAngles { get; private set; }

		public void Rotate(float xAngle, float yAngle, float zAngle) {
			eulerAngles = eulerAngles + new Vector3(xAngle, yAngle, zAngle);
		}
	}

	public class Rigidbody : Component {
		public Vector3 velocity;
		private Vector3 force;

		// Acts at the next physics step.
		public void AddForce(float x, float y, float z) {
			force = force + new Vector3(x, y, z);
		}

		// A physics step of 0.02 s on a mass of 1.
		internal void Step() {
			// No gravity is applied, unlike a Unity Rigidbody, which falls under gravity by
			// default; only forces added through AddForce change the velocity.
			velocity = velocity + force * 0.02f;
			transform.position = transform.position + velocity * 0.02f;
			force = new Vector3(0, 0, 0);
		}
	}

	public class Collider : Component {
	}

	public class AudioSource : Behaviour {
		public AudioClip clip;
		private float level = 1;

		public float volume {
			get { return level; }
			set { level = Math.Max(0, Math.Min(1, value)); }
		}

		public void Play() {
			PlayOneShot(clip);
		}

		public void PlayOneShot(AudioClip clip) {
			Console.WriteLine("Sound: " + gameObject.name + " plays " + clip.name);
		}
	}

	public class ParticleSystem : Component {
		public void Play() {
			Console.WriteLine("Particles: " + gameObject.name + " plays at " + transform.position);
		}
	}

	public class GUIText : Behaviour {
		public string text = "";
	}

	public class GUITexture : Behaviour {
	}

	public class Texture2D : Object {
	}

	public class AudioClip : Object {
	}

	public class GUISkin : Object {
	}

	public class GUIStyle {
	}

	public class HideInInspector : Attribute {
	}
}
