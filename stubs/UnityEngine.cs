// Stand-in for the part of the Unity engine (4.6-era API) that the game's scripts in src/ call.
// Unity is a host program that this machine lacks and that is not rebuilt: these classes only keep
// the state that the scripts set and read, so that Host (Host.cs) can play their scenes.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine {

	public enum Space { World, Self }

	public enum KeyCode { W }

	public struct Vector3 {
		public float x, y, z;

		public Vector3(float x, float y, float z) {
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 back { get { return new Vector3(0, 0, -1); } }

		public static Vector3 operator *(Vector3 v, float f) {
			return new Vector3(v.x * f, v.y * f, v.z * f);
		}

		public static Vector3 operator +(Vector3 a, Vector3 b) {
			return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		}
	}

	public struct Color {
		public float r, g, b, a;

		public Color(float r, float g, float b, float a) {
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}

		public static Color red { get { return new Color(1, 0, 0, 1); } }
		public static Color clear { get { return new Color(0, 0, 0, 0); } }
		public static Color black { get { return new Color(0, 0, 0, 1); } }

		public static Color Lerp(Color from, Color to, float t) {
			t = Math.Clamp(t, 0, 1);
			return new Color(from.r + (to.r - from.r) * t, from.g + (to.g - from.g) * t,
				from.b + (to.b - from.b) * t, from.a + (to.a - from.a) * t);
		}
	}

	public class Material {
		public Color color = new Color(1, 1, 1, 1);

		internal Material() {
		}

		public Material(Material source) {
			color = source.color;
		}
	}

	public class AudioClip {
		public string name;

		public AudioClip(string name) {
			this.name = name;
		}
	}

	public class GameObject {
		public string name;
		public string tag = "Untagged";
		public Transform transform;
		public bool activeSelf { get; private set; }
		internal List<Component> components = new List<Component>();

		public GameObject(string name) {
			this.name = name;
			activeSelf = true;
			transform = AddComponent<Transform>();
			Host.objects.Add(this);
		}

		public T AddComponent<T>() where T : Component, new() {
			T component = new T();
			component.gameObject = this;
			components.Add(component);
			return component;
		}

		public T GetComponent<T>() {
			return components.OfType<T>().FirstOrDefault();
		}

		public void SetActive(bool value) {
			activeSelf = value;
		}

		public static GameObject FindGameObjectWithTag(string tag) {
			return Host.objects.Find(o => o.activeSelf && o.tag == tag);
		}
	}

	public class Component {
		public GameObject gameObject;

		public Transform transform { get { return gameObject.transform; } }

		// The 4.6-era shortcut to the GameObject's AudioSource.
		public AudioSource audio { get { return GetComponent<AudioSource>(); } }

		public T GetComponent<T>() {
			return gameObject.GetComponent<T>();
		}

		public override string ToString() {
			return gameObject.name + " (" + GetType().Name + ")";
		}
	}

	public class Behaviour : Component {
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour {
		internal bool awoken, started;
	}

	public class Transform : Component {
		public Vector3 localPosition;
		public Vector3 eulerAngles;

		public void Translate(float x, float y, float z, Space relativeTo = Space.Self) {
			localPosition = localPosition + new Vector3(x, y, z);
		}

		public void Rotate(Vector3 axis, float angle) {
			eulerAngles = eulerAngles + axis * angle;
		}

		public void Rotate(Vector3 eulers) {
			eulerAngles = eulerAngles + eulers;
		}
	}

	// There is no sound device: a source prints each clip that it starts and keeps whether it plays.
	public class AudioSource : Behaviour {
		public AudioClip clip;
		public bool loop;
		public bool isPlaying { get; private set; }

		public void Play() {
			PlayOneShot(clip);
		}

		public void PlayOneShot(AudioClip clip) {
			Console.WriteLine("sound: " + gameObject.name + " plays " + clip.name + (loop ? " (looping)" : ""));
			isPlaying = true;
		}

		public void Stop() {
			isPlaying = false;
		}
	}

	public class Animator : Behaviour {
		Dictionary<string, int> integers = new Dictionary<string, int>();

		public void SetInteger(string name, int value) {
			integers[name] = value;
		}

		public int GetInteger(string name) {
			return integers.GetValueOrDefault(name);
		}
	}

	public class Light : Behaviour {
	}

	public class Rigidbody : Component {
		public bool useGravity;
	}

	public class Collider : Component {
	}

	public static class Input {
		internal static bool mouseHeld;
		internal static HashSet<KeyCode> down = new HashSet<KeyCode>(), up = new HashSet<KeyCode>();

		public static bool GetMouseButton(int button) {
			return button == 0 && mouseHeld;
		}

		public static bool GetKeyDown(KeyCode key) {
			return down.Contains(key);
		}

		public static bool GetKeyUp(KeyCode key) {
			return up.Contains(key);
		}
	}

	public static class Time {
		public static float deltaTime { get; internal set; }
		public static float realtimeSinceStartup { get; internal set; }
	}

	public static class Random {
		static System.Random generator = new System.Random();

		public static float Range(float min, float max) {
			return min + (float)generator.NextDouble() * (max - min);
		}
	}

	public static class Debug {
		public static void Log(object message) {
			Console.WriteLine(message);
		}
	}

	public static class Application {
		public static void LoadLevel(int index) {
			Console.WriteLine("LoadLevel(" + index + ")");
			Host.levelLoaded = index;
		}
	}
}

namespace UnityEngine.UI {

	public class Image : Behaviour {
		static Material defaultMaterial = new Material();
		Material own;

		public Color color = new Color(1, 1, 1, 1);

		// Shared by every Image until one is given its own, as ScreenFade does in Awake.
		public Material material {
			get { return own ?? defaultMaterial; }
			set { own = value; }
		}
	}
}
