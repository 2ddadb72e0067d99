// A stand-in for the Unity engine: only what the scripts and the host call, with a plain frame loop.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {
	public class Object {
		public string name;
		internal bool dead;
		internal static List<Object> doomed = new();
		public static bool operator == (Object a, Object b) => a is null || a.dead ? b is null || b.dead : (object)a == b;
		public static bool operator != (Object a, Object b) => !(a == b);
		/// <summary>
		/// Rotation is ignored, and only the object's own components are copied, shallowly and
		/// without children, unlike Unity, which clones the whole hierarchy and applies the
		/// rotation.
		/// </summary>
		public static Object Instantiate (Object original, Vector3 position, Quaternion rotation) {
			var o = (GameObject)original;
			var g = new GameObject(o.name, o.components.Select(c => (Component)c.MemberwiseClone()).ToArray()) { tag = o.tag };
			g.transform.position = position;
			return g;
		}
		/// <summary>
		/// Only a GameObject can be destroyed here, since the frame loop casts each doomed object
		/// to one; Unity can also destroy a single component.
		/// </summary>
		public static void Destroy (Object o) => doomed.Add(o);
	}

	public class GameObject : Object {
		public static List<GameObject> scene = new();
		public string tag;
		public Transform transform;
		internal List<Component> components = new();
		public GameObject (string name, params Component[] cs) {
			this.name = name;
			transform = new Transform { gameObject = this };
			foreach (var c in cs) {
				c.gameObject = this;
				components.Add(c);
			}
			scene.Add(this);
		}
		public T GetComponent<T> () => components.OfType<T>().FirstOrDefault();
		public static GameObject Find (string name) => scene.FirstOrDefault(g => g.name == name);
		public static GameObject FindGameObjectWithTag (string tag) => scene.FirstOrDefault(g => g.tag == tag);
		internal void Kill () {
			dead = transform.dead = true;
			scene.Remove(this);
			transform.parent = null;
			foreach (var c in transform.children.ToList()) c.gameObject.Kill();
		}
	}

	public class Component : Object {
		public GameObject gameObject;
		public Transform transform => gameObject.transform;
		public T GetComponent<T> () => gameObject.GetComponent<T>();
	}

	public class Transform : Component {
		public Vector3 localPosition, facing;
		internal List<Transform> children = new();
		Transform up;
		public Vector3 position {
			get => up == null ? localPosition : up.position + localPosition;
			set => localPosition = up == null ? value : value - up.position;
		}
		public Transform parent {
			get => up;
			set {
				var p = position;
				up?.children.Remove(this);
				up = value;
				up?.children.Add(this);
				position = p;
			}
		}
		public int childCount => children.Count;
		public Transform GetChild (int i) => children[i];
		/// <summary>
		/// Stores the point instead of rotating, unlike Unity, which turns the transform toward it.
		/// </summary>
		public void LookAt (Vector3 point) => facing = point;
	}

	public class MonoBehaviour : Component {
		internal bool started;
		public void Invoke (string method, float time) => Application.invokes.Add((this, Time.time + time, method));
		public bool IsInvoking (string method) => Application.invokes.Any(i => i.b == this && i.method == method);
		internal void Call (string method) => GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null)?.Invoke(this, null);
	}

	public class Renderer : Component {
		public bool enabled = true;
		public Material material = new Material();
	}
	public class MeshRenderer : Renderer {}
	public class BoxCollider : Component {
		public bool enabled = true;
	}
	public class AudioSource : Component {
		public AudioClip clip;
		public bool isPlaying;
		/// <summary>
		/// Only sets the flag and plays nothing; Unity plays the clip.
		/// </summary>
		public void Play () => isPlaying = true;
	}
	public class Material {
		public Color color;
		public Texture mainTexture;
	}
	public class Texture : Object {}
	public class AudioClip : Object {}
	public class GUIStyle {}

	public record struct Vector3 (float x, float y, float z) {
		public static Vector3 one = new(1, 1, 1);
		public static Vector3 operator + (Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		public static Vector3 operator - (Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
		public static float Distance (Vector3 a, Vector3 b) {
			var d = a - b;
			return MathF.Sqrt(d.x * d.x + d.y * d.y + d.z * d.z);
		}
	}
	public struct Quaternion {
		public static Quaternion identity;
	}
	public enum Color { white, green, red }
	public record struct Rect (float x, float y, float width, float height);

	public static class Screen {
		public static int width = 1600, height = 900;
	}
	public static class GUI {
		/// <summary>
		/// Prints the text and rectangle instead of drawing them, unlike Unity.
		/// </summary>
		public static void Label (Rect position, string text, GUIStyle style) => Console.WriteLine($"{text} {position}");
	}
	public static class Debug {
		public static void Log (object message) => Console.WriteLine(message);
	}
	public static class Resources {
		/// <summary>
		/// Always returns a new texture named after the path, even where Unity would find no asset
		/// and return null.
		/// </summary>
		public static Object Load (string path) => new Texture { name = path };
	}
	public static class Mathf {
		public static int Abs (int value) => Math.Abs(value);
	}
	public static class Random {
		static System.Random random = new System.Random();
		public static int Range (int min, int max) => random.Next(min, max);
		public static float Range (float min, float max) => min + (float)random.NextDouble() * (max - min);
	}
	public static class Time {
		public static float deltaTime, time;
	}
	public static class Input {
		public static string pressed;
		public static bool GetButtonDown (string button) => button == pressed;
	}

	// A scene loads at the start of the next frame.
	public static class Application {
		public static Action[] scenes;
		public static bool quit;
		internal static List<(MonoBehaviour b, float at, string method)> invokes = new();
		static int next = -1;
		public static void LoadLevel (int index) => next = index;
		public static void Quit () => quit = true;
		public static void Frame (float deltaTime) {
			if (next >= 0) {
				GameObject.scene.Clear();
				invokes.Clear();
				scenes[next]();
				next = -1;
			}
			Time.deltaTime = deltaTime;
			Time.time += deltaTime;
			var scripts = GameObject.scene.SelectMany(g => g.components).OfType<MonoBehaviour>().ToList();
			foreach (var s in scripts.Where(s => !s.started)) {
				s.started = true;
				s.Call("Start");
			}
			scripts.ForEach(s => s.Call("Update"));
			foreach (var i in invokes.Where(i => i.at <= Time.time).ToList()) {
				invokes.Remove(i);
				if (GameObject.scene.Contains(i.b.gameObject)) i.b.Call(i.method);
			}
			scripts.ForEach(s => s.Call("OnGUI"));
			foreach (GameObject g in Object.doomed) g.Kill();
			Object.doomed.Clear();
			Input.pressed = null;
		}
	}
}
