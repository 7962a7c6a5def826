// Stands in for the Unity engine's player loop: the loaded scene, its frames, its clock, coroutines,
// Invoke, Destroy and messages, run the way Unity runs them.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		/// <summary>
		/// One frame's step, a power of two so that the clock adds up exactly.
		/// </summary>
		public const float step = 1f / 64f;

		public static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();
		public static readonly Dictionary<string, Object> resources = new Dictionary<string, Object>();
		public static readonly List<GameObject> objects = new List<GameObject>();
		public static string sceneName;
		public static bool quit;
		internal static string levelToLoad;
		internal static double clock;
		internal static bool building;
		internal static readonly List<Timer> timers = new List<Timer>();
		internal static readonly List<(GameObject go, double due)> destroys = new List<(GameObject, double)>();

		internal class Timer
		{
			public MonoBehaviour owner;
			public IEnumerator routine;
			public string method;
			public double due;
			public float repeat;
		}

		public static void Print(string line) => Console.WriteLine(line);

		/// <summary>
		/// Replaces the scene with the one registered under that name; its fields are all set before any
		/// Awake.
		/// </summary>
		public static void Load(string name)
		{
			objects.Clear();
			timers.Clear();
			destroys.Clear();
			building = true;
			scenes[name]();
			building = false;
			sceneName = name;
			Print("scene: " + name);
			foreach (var b in Behaviours())
				Awake(b);
		}

		public static void Run(float seconds)
		{
			for (int i = 0; i < Math.Round(seconds / step) && !quit; i++)
				Frame();
		}

		public static void Frame()
		{
			clock += Time.deltaTime;
			foreach (var b in Behaviours())
				Awake(b);
			foreach (var b in Behaviours().Where(b => !b.started))
				if (Live(b) && b.enabled)
				{
					b.started = true;
					Send(b, "Start", null);
				}
			foreach (var b in Behaviours().Where(b => b.started))
				if (Live(b) && b.enabled)
					Send(b, "Update", null);
			foreach (var t in timers.ToArray())
			{
				if (t.due > clock || !timers.Remove(t))
					continue;
				if (t.routine != null)
					Step(t);
				else
				{
					if (t.repeat > 0f)
					{
						t.due += t.repeat;
						timers.Add(t);
					}
					Send(t.owner, t.method, null);
				}
			}
			foreach (var d in destroys.Where(d => d.due <= clock).ToList())
			{
				destroys.Remove(d);
				foreach (var o in objects.Where(o => o.IsUnder(d.go)).ToList())
				{
					o.destroyed = true;
					objects.Remove(o);
				}
			}
			timers.RemoveAll(t => t.owner.gameObject.destroyed);
			var level = levelToLoad;
			levelToLoad = null;
			if (level != null)
				Load(level);
		}

		static bool Live(MonoBehaviour b) => !b.gameObject.destroyed && b.gameObject.activeInHierarchy;

		/// <summary>
		/// The components of that type on the scene's active objects, in scene order.
		/// </summary>
		public static List<T> Active<T>() => objects.Where(o => o.activeInHierarchy).SelectMany(o => o.components.OfType<T>()).ToList();

		static List<MonoBehaviour> Behaviours() => Active<MonoBehaviour>();

		static void Awake(MonoBehaviour b)
		{
			if (b.awoken || !Live(b))
				return;
			b.awoken = true;
			Send(b, "Awake", null);
		}

		/// <summary>
		/// Runs a coroutine up to its next yield, and has it wait there on the scene clock.
		/// </summary>
		internal static void Step(Timer t)
		{
			if (!t.routine.MoveNext())
				return;
			t.due = clock + ((t.routine.Current as WaitForSeconds)?.seconds ?? 0f);
			timers.Add(t);
		}

		/// <summary>
		/// Calls the method of that name, if the component has one; one that returns IEnumerator runs
		/// as a coroutine.
		/// </summary>
		static bool Send(MonoBehaviour b, string method, object arg)
		{
			var m = b.GetType().GetMethods(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance)
				.FirstOrDefault(x => x.Name == method && x.GetParameters().Length <= 1);
			if (m == null)
				return false;
			var args = m.GetParameters().Length == 1 ? new[] { arg } : null;
			if (m.Invoke(b, BindingFlags.DoNotWrapExceptions, null, args, null) is IEnumerator routine)
				b.StartCoroutine(routine);
			return true;
		}

		static bool Message(GameObject go, string method, object arg)
		{
			bool received = false;
			foreach (var b in go.components.OfType<MonoBehaviour>().ToList())
				received |= Send(b, method, arg);
			return received;
		}

		internal static void Broadcast(GameObject root, string method, object arg)
		{
			bool received = false;
			foreach (var o in objects.Where(o => o.activeInHierarchy && o.IsUnder(root)).ToList())
				received |= Message(o, method, arg);
			if (!received)
				Debug.Log("BroadcastMessage " + method + " has no receiver!");
		}

		internal static GameObject Instantiate(GameObject original, Vector3 position)
		{
			var copy = new GameObject(original.name + "(Clone)") { layer = original.layer };
			copy.transform.position = position;
			foreach (var c in original.components.Where(c => !(c is Transform)))
				c.CopyTo(copy);
			foreach (var b in copy.components.OfType<MonoBehaviour>())
				Awake(b);
			return copy;
		}

		internal static IEnumerable<T> Colliders<T>() where T : Collider => Active<T>().Where(c => c.enabled).ToList();

		/// <summary>
		/// A moved object whose collider newly overlaps another, one of them a trigger, gives both the
		/// trigger message.
		/// </summary>
		internal static void Moved(GameObject go, Vector3 old)
		{
			var mine = go.GetComponent<Collider>();
			if (building || mine == null || !mine.enabled || !go.activeInHierarchy || !objects.Contains(go))
				return;
			string message = mine is Collider2D ? "OnTriggerEnter2D" : "OnTriggerEnter";
			foreach (var other in Colliders<Collider>())
				if (other != mine && (other is Collider2D) == (mine is Collider2D) && (mine.isTrigger || other.isTrigger)
					&& mine.Overlaps(go.transform.position, other) && !mine.Overlaps(old, other))
				{
					Message(go, message, other);
					Message(other.gameObject, message, mine);
				}
		}
	}
}
