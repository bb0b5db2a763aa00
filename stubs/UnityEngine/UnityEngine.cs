// A plain stand-in for the game engine, not Unity: only the members the game's scripts call, written from
// those calls, plus the frame loop and scene table (Engine) that the start fills and plays.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public struct Vector2
	{
		public float x, y;
		public Vector2(float x, float y) { this.x = x; this.y = y; }
		public static Vector2 right => new(1, 0);
		public static Vector2 left => new(-1, 0);
		public static Vector2 operator *(Vector2 v, float f) => new(v.x * f, v.y * f);
		public static implicit operator Vector3(Vector2 v) => new(v.x, v.y, 0);
	}

	public struct Vector3
	{
		public float x, y, z;
		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
	}

	public struct Quaternion { public static Quaternion identity; }

	public static class Mathf
	{
		public static float Clamp(float value, float min, float max) => Math.Clamp(value, min, max);
		public static float Abs(float f) => Math.Abs(f);
	}

	public enum KeyCode { Space, M, Q, R }

	// Keys are given by name ("up", "return", "space", "r" ...); a KeyCode means its lower-case name.
	public static class Input
	{
		static HashSet<string> held = new(), before = held;
		internal static void Set(string[] keys) { before = held; held = new HashSet<string>(keys); }
		public static bool GetKey(KeyCode key) => held.Contains(key.ToString().ToLower());
		public static bool GetKeyDown(string key) => held.Contains(key) && !before.Contains(key);
		public static bool GetKeyDown(KeyCode key) => GetKeyDown(key.ToString().ToLower());
		/// <summary>
		/// The axis name is ignored and the value jumps straight to -1, 0 or 1 from the left and
		/// right keys. Unity instead reads the named axis from its input settings and smooths the
		/// change.
		/// </summary>
		public static float GetAxis(string axisName) => (held.Contains("right") ? 1 : 0) - (held.Contains("left") ? 1 : 0);
	}

	public static class Application
	{
		public static bool quitting;
		public static void Quit() => quitting = true;
	}

	public static class Debug
	{
		public static void Log(object message) => Console.WriteLine(message);
	}

	public class Sprite { public string name; }

	public static class Resources
	{
		public static T Load<T>(string path) where T : Sprite, new() =>
			File.Exists(Path.Combine(AppContext.BaseDirectory, "Resources", path + ".png")) ? new T { name = Path.GetFileName(path) } : null;
	}

	public class WaitForSeconds
	{
		public float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public class Transform
	{
		public GameObject gameObject;
		public Vector3 position, localScale = new Vector3(1, 1, 1);
		public List<Transform> children = new();
		public int childCount => children.Count;
		public Transform GetChild(int index) => children[index];
	}

	public class GameObject
	{
		public string name, tag;
		public Transform transform;
		public List<Component> components;

		// A new object is in the active scene at once.
		public GameObject(string name, params Component[] components)
		{
			this.name = name;
			transform = new Transform { gameObject = this };
			this.components = components.ToList();
			foreach (var c in components) c.gameObject = this;
			Engine.objects.Add(this);
		}

		public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

		public void SendMessage(string methodName, object value)
		{
			// A message that no component handles throws here. Unity only logs an error for a
			// missing receiver.
			if (Engine.Send(this, methodName, value) == 0) throw new MissingMethodException(name, methodName);
		}

		public static GameObject Find(string name) => Engine.objects.Find(o => o.name == name);
	}

	public class Component
	{
		public GameObject gameObject;
		public Transform transform => gameObject.transform;
		public T GetComponent<T>() => gameObject.GetComponent<T>();
		internal Component Copy() => (Component)MemberwiseClone();
	}

	public class BoxCollider : Component { }
	public class SpriteRenderer : Component { public Sprite sprite; }

	// A trigger box of the given size, centred on its object's position.
	public class Collider2D : Component { public Vector2 size = new Vector2(1, 1); }

	public class Rigidbody2D : Component
	{
		/// <summary>
		/// No mass, drag or gravity acts on this velocity, so a body keeps its height unless its
		/// velocity is set. Unity's Rigidbody2D falls under gravity by default.
		/// </summary>
		public Vector2 velocity;
		public void AddForce(Vector2 force) { velocity.x += force.x * Engine.dt; velocity.y += force.y * Engine.dt; }
	}

	public class Animator : Component
	{
		public Dictionary<string, object> values = new();
		public void SetFloat(string name, float value) => values[name] = value;
		public void SetBool(string name, bool value) => values[name] = value;
	}

	public class MonoBehaviour : Component
	{
		internal bool started;

		public void StartCoroutine(IEnumerator routine) => Engine.Resume(new Engine.Timer { owner = this, routine = routine });

		public void StopAllCoroutines() => Engine.timers.RemoveAll(t => t.owner == this && t.routine != null);

		public void InvokeRepeating(string methodName, float time, float repeatRate) =>
			Engine.timers.Add(new Engine.Timer { owner = this, method = methodName, due = Engine.frame + time * Engine.fps, rate = repeatRate });

		/// <summary>
		/// The clone keeps the original's name and gets shallow copies of its components but no
		/// children. Unity copies the whole hierarchy and adds "(Clone)" to the name.
		/// </summary>
		public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation) =>
			new GameObject(original.name, original.components.Select(c => c.Copy()).ToArray())
			{ tag = original.tag, transform = { position = position, localScale = original.transform.localScale } };

		/// <summary>
		/// The object leaves the scene at once. Unity waits until after the current frame's updates
		/// to destroy it.
		/// </summary>
		public static void Destroy(GameObject obj) => Engine.objects.Remove(obj);
	}

	// The engine's part: the active scene's objects, the table that builds each scene, and the frame loop.
	public static class Engine
	{
		public const int fps = 50;
		public const float dt = 1f / fps;
		public static readonly Dictionary<string, Action> scenes = new();
		public static readonly List<GameObject> objects = new();
		public static string scene;
		internal static string pending;
		internal static int frame;
		internal static readonly List<Timer> timers = new();
		static readonly HashSet<(Collider2D, Collider2D)> touching = new();

		internal class Timer { public MonoBehaviour owner; public IEnumerator routine; public string method; public double due, rate; }

		public static void Load(string name)
		{
			pending = null;
			objects.Clear();
			timers.Clear();
			touching.Clear();
			scene = name;
			scenes[name]();
		}

		public static void Frame(params string[] keys)
		{
			Input.Set(keys);
			foreach (var b in Behaviours().Where(b => !b.started)) { b.started = true; Call(b, "Start"); }
			foreach (var b in Behaviours()) Call(b, "FixedUpdate");
			foreach (var r in objects.Select(o => o.GetComponent<Rigidbody2D>()).Where(r => r != null))
			{
				r.transform.position.x += r.velocity.x * dt;
				r.transform.position.y += r.velocity.y * dt;
			}
			Triggers();
			foreach (var b in Behaviours()) Call(b, "Update");
			frame++;
			foreach (var t in timers.ToArray())
			{
				if (!objects.Contains(t.owner.gameObject)) timers.Remove(t);
				else if (t.due > frame) continue;
				else if (t.routine != null) Resume(t);
				else { Call(t.owner, t.method); t.due += t.rate * fps; }
			}
			if (pending != null) Load(pending);
		}

		// Runs a coroutine to its next yield; WaitForSeconds puts the rest off by that long, anything else by a frame.
		internal static void Resume(Timer t)
		{
			timers.Remove(t);
			if (!t.routine.MoveNext()) return;
			t.due = frame + (t.routine.Current is WaitForSeconds w ? w.seconds * fps : 1);
			timers.Add(t);
		}

		static void Triggers()
		{
			var cs = objects.Select(o => o.GetComponent<Collider2D>()).Where(c => c != null).ToArray();
			for (int i = 0; i < cs.Length; i++)
				for (int j = i + 1; j < cs.Length; j++)
				{
					var (a, b) = (cs[i], cs[j]);
					bool was = touching.Remove((a, b)), now = Overlap(a, b);
					if (now) touching.Add((a, b));
					string message = now ? (was ? "OnTriggerStay2D" : "OnTriggerEnter2D") : was ? "OnTriggerExit2D" : null;
					if (message == null) continue;
					Send(a.gameObject, message, b);
					Send(b.gameObject, message, a);
				}
		}

		static bool Overlap(Collider2D a, Collider2D b)
		{
			Vector3 p = a.transform.position, q = b.transform.position;
			return Math.Abs(p.x - q.x) * 2 < a.size.x + b.size.x && Math.Abs(p.y - q.y) * 2 < a.size.y + b.size.y;
		}

		static MonoBehaviour[] Behaviours() => objects.SelectMany(o => o.components.OfType<MonoBehaviour>()).ToArray();

		// Calls the method of that name on each component that has one; returns how many had it.
		internal static int Send(GameObject go, string method, params object[] args) =>
			go.components.ToArray().Count(c => Call(c, method, args));

		static bool Call(Component c, string method, params object[] args)
		{
			var m = c.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			m?.Invoke(c, args);
			return m != null;
		}
	}
}

namespace UnityEngine.UI
{
	public class Image : Component { }
}

namespace UnityEngine.SceneManagement
{
	public static class SceneManager
	{
		// Takes effect at the end of the frame.
		public static void LoadScene(string sceneName) => Engine.pending = sceneName;
	}
}
