// A plain stand-in for the Unity engine: only the parts of its API that src/ calls. Objects start
// inactive, as a scene loads: set their fields, then SetActive(true).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public string name;
		/// <summary>
		/// Only a null check here; Unity also gives false for a destroyed object.
		/// </summary>
		public static implicit operator bool(Object o) => (object)o != null;
	}

	public class GameObject : Object
	{
		public string tag;
		public bool activeSelf;
		public Transform transform;
		List<Component> components = new List<Component>();
		/// <summary>
		/// A new object starts inactive in this stub, unlike Unity, where a new GameObject is
		/// active.
		/// </summary>
		public GameObject(string name) { this.name = name; transform = AddComponent<Transform>(); }
		public T AddComponent<T>() where T : Component, new() { var c = new T { gameObject = this }; components.Add(c); return c; }
		public T GetComponent<T>() where T : class { foreach (var c in components) if (c is T t) return t; return null; }
		public void SetActive(bool on)
		{
			if (on == activeSelf) return;
			activeSelf = on;
			// Scripts here get OnEnable and OnDisable even when disabled, and children are
			// untouched; Unity skips disabled scripts and switches the whole hierarchy.
			foreach (var c in components.ToArray()) if (c is MonoBehaviour m) Host.Activate(m, on);
		}
		/// <summary>
		/// A method that no script has is silently ignored here; Unity reports an error by default.
		/// </summary>
		public void SendMessage(string method, params object[] args) { foreach (var c in components.ToArray()) if (c is MonoBehaviour m) Host.Call(m, method, args); }
	}

	public class Component : Object
	{
		public GameObject gameObject;
		public Transform transform => gameObject.transform;
		public string tag => gameObject.tag;
		public T GetComponent<T>() where T : class => gameObject.GetComponent<T>();
	}

	public class Transform : Component, IEnumerable
	{
		public Vector3 position;
		List<Transform> children = new List<Transform>();
		public void SetParent(Transform p) => p?.children.Add(this);
		public IEnumerator GetEnumerator() => children.ToArray().GetEnumerator();
	}

	/// <summary>
	/// The record's == is exact, while Unity's Vector3 == allows a tiny difference.
	/// </summary>
	public record struct Vector3(float x, float y, float z)
	{
		public static Vector3 MoveTowards(Vector3 from, Vector3 to, float step)
		{
			float dx = to.x - from.x, dy = to.y - from.y, dz = to.z - from.z, d = MathF.Sqrt(dx * dx + dy * dy + dz * dz);
			return d <= step ? to : new Vector3(from.x + dx / d * step, from.y + dy / d * step, from.z + dz / d * step);
		}
	}

	public class Behaviour : Component { public bool enabled = true; }
	public class Collider : Behaviour { }
	public class Renderer : Behaviour { }
	public class Camera : Behaviour { }
	public class Rigidbody : Component { public bool isKinematic; public float mass = 1, drag; }
	public class HingeJoint : Component { public Rigidbody connectedBody; }
	public class Animator : Component { public List<string> triggers = new List<string>(); public void SetTrigger(string n) => triggers.Add(n); }
	public class AudioClip : Object { }
	public class AudioSource : Component
	{
		public float volume = 1;
		public AudioClip clip;
		public bool isPlaying;
		public void Play() => isPlaying = true;
		public void Stop() => isPlaying = false;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool started;
		public void Invoke(string method, float delay) => Host.invokes.Add((this, method, Time.time + delay));
		public void CancelInvoke(string method) => Host.invokes.RemoveAll(i => i.m == this && i.method == method);
	}

	public enum KeyCode { Space }
	public static class Input { public static bool GetKeyDown(KeyCode k) => Host.pressed.Contains(k); }
	public static class Time { public static float time, deltaTime = 0.02f; }
	public static class Debug { public static void Log(object message) => Console.WriteLine(message); }
	public class SerializeField : Attribute { }
	public class HideInInspector : Attribute { }

	// The engine's loop: Awake on first activation, Start before the first Update, then due Invokes.
	public static class Host
	{
		static List<MonoBehaviour> awake = new List<MonoBehaviour>();
		internal static List<(MonoBehaviour m, string method, float at)> invokes = new List<(MonoBehaviour, string, float)>();
		internal static HashSet<KeyCode> pressed = new HashSet<KeyCode>();
		static int frame;

		internal static void Call(MonoBehaviour m, string method, params object[] args) =>
			m.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(m, args);

		internal static void Activate(MonoBehaviour m, bool on)
		{
			if (on && !awake.Contains(m)) { awake.Add(m); Call(m, "Awake"); }
			Call(m, on ? "OnEnable" : "OnDisable");
		}

		public static void Press(KeyCode k) => pressed.Add(k);

		public static void Run(float seconds)
		{
			for (int frames = (int)MathF.Round(seconds / Time.deltaTime); frames > 0; frames--)
			{
				Time.time = ++frame * Time.deltaTime;
				foreach (var m in awake.ToArray())
				{
					if (!m.gameObject.activeSelf || !m.enabled) continue;
					if (!m.started) { m.started = true; Call(m, "Start"); }
					Call(m, "Update");
				}
				foreach (var i in invokes.ToArray()) if (i.at <= Time.time && invokes.Remove(i)) Call(i.m, i.method);
				pressed.Clear();
			}
		}

		public static void Clear() { awake.Clear(); invokes.Clear(); pressed.Clear(); frame = 0; Time.time = 0; }
	}
}

namespace UnityEngine.UI
{
	public class Text : Component { }
}
