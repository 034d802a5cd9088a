// Stand-in for the Unity engine: the host's side of it. The host registers scenes and resources,
// moves the mouse and runs the frames; each frame runs the scripts in Unity's order.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		public const float Step = 1f / 30;
		internal static List<GameObject> objects = new List<GameObject>();
		static Dictionary<string, Action> scenes = new Dictionary<string, Action>(StringComparer.OrdinalIgnoreCase);
		internal static Dictionary<string, Object> resources = new Dictionary<string, Object>();
		internal static string pending;
		internal static double time, realtime;
		internal static int frame, ids;
		internal static bool down, held, up, wasHeld;
		internal static Vector2 mouse;
		static List<GameObject> pressed = new List<GameObject>();
		static List<Invocation> invokes = new List<Invocation>();
		static List<Routine> routines = new List<Routine>();
		static List<KeyValuePair<Object, double>> dooms = new List<KeyValuePair<Object, double>>();
		static Dictionary<long, Collider[]> contacts = new Dictionary<long, Collider[]>();
		static Dictionary<string, MethodInfo> methods = new Dictionary<string, MethodInfo>();

		class Invocation { public MonoBehaviour target; public string method; public double at; public float repeat; }
		class Routine { public MonoBehaviour owner; public IEnumerator body; public double at; public int frame; }

		public static void AddScene(string name, Action build) { scenes[name] = build; }
		internal static string SceneName(string name) { return scenes.Keys.FirstOrDefault(k => string.Equals(k, name, StringComparison.OrdinalIgnoreCase)); }

		/// A resource is kept out of the scene, as a prefab is.
		public static void AddResource(string path, Object o)
		{
			resources[path] = o;
			var g = o as GameObject;
			if (g != null) foreach (var part in g.Tree()) objects.Remove(part);
		}

		public static IEnumerable<GameObject> Objects { get { return objects; } }
		public static IDictionary<string, object> Prefs { get { return PlayerPrefs.values; } }

		public static void Mouse(Vector2 at, bool button) { mouse = at; held = button; }

		public static void Run(float seconds)
		{
			for (int i = 0; i < Math.Round(seconds / Step); i++) Frame();
		}

		public static void Frame()
		{
			frame++;
			time += Time.deltaTime;
			realtime += Step;
			if (pending != null)
			{
				foreach (var g in objects.Where(g => g.transform.parent == null).ToArray()) Kill(g);
				invokes.Clear(); routines.Clear(); dooms.Clear(); contacts.Clear(); pressed.Clear();
				Application.loadedLevelName = pending;
				pending = null;
				Console.WriteLine("scene: " + Application.loadedLevelName);
				scenes[Application.loadedLevelName]();
			}
			for (bool more = true; more; )
			{
				more = false;
				foreach (var b in Behaviours().Where(b => !b.awoken)) { b.awoken = more = true; Call(b, "Awake"); }
				foreach (var b in Behaviours().Where(b => !b.started && b.enabled)) { b.started = more = true; Call(b, "Start"); }
			}
			up = !held && wasHeld;
			down = held && !wasHeld;
			wasHeld = held;
			// Every GUITexture under the pointer gets OnMouseDown, not only the topmost one as
			// with Unity's GUI layer; inactive or disabled ones fail HitTest.
			if (down)
				foreach (var g in objects.Where(g => g.guiTexture != null && g.guiTexture.HitTest(mouse)).ToArray()) { pressed.Add(g); Send(g, "OnMouseDown"); }
			if (up)
			{
				foreach (var g in pressed) Send(g, "OnMouseUp");
				pressed.Clear();
			}
			foreach (var b in Behaviours().Where(b => b.started)) if (b.enabled && Alive(b)) Call(b, "Update");
			foreach (var i in invokes.ToArray())
			{
				if (time < i.at - 1e-6) continue;
				if (i.repeat < 0 || i.target.destroyed) invokes.Remove(i); else i.at += i.repeat;
				if (!i.target.destroyed) Call(i.target, i.method);
			}
			foreach (var r in routines.ToArray())
			{
				if (r.frame >= frame || time < r.at - 1e-6) continue;
				if (Alive(r.owner)) Advance(r); else routines.Remove(r);
			}
			// Contacts are found once a frame, after Update and the coroutines, from the positions
			// Update has just set; Unity runs its physics and trigger messages before Update.
			Touches();
			foreach (var d in dooms.ToArray()) if (time >= d.Value - 1e-6) { dooms.Remove(d); Kill(d.Key); }
		}

		static bool Alive(Component c) { return !c.destroyed && c.gameObject.activeInHierarchy; }

		static List<MonoBehaviour> Behaviours()
		{
			return objects.Where(g => g.activeInHierarchy).SelectMany(g => g.components.OfType<MonoBehaviour>()).ToList();
		}

		/// Calls a script's message by name, private ones included; a fault is reported and the frame goes on.
		internal static object Call(MonoBehaviour b, string name, params object[] args)
		{
			var type = b.GetType();
			MethodInfo m;
			if (!methods.TryGetValue(type.FullName + "." + name, out m))
				methods[type.FullName + "." + name] = m = type.GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (m == null || b.destroyed) return null;
			try { return m.Invoke(b, m.GetParameters().Length == 0 ? null : args); }
			catch (TargetInvocationException e) { Console.WriteLine("exception in " + type.Name + "." + name + ": " + e.InnerException); return null; }
		}

		static void Send(GameObject g, string message, params object[] args)
		{
			foreach (var b in g.components.OfType<MonoBehaviour>().ToArray()) Call(b, message, args);
		}

		internal static void AddInvoke(MonoBehaviour b, string method, float delay, float repeat)
		{
			invokes.Add(new Invocation { target = b, method = method, at = time + delay, repeat = repeat });
		}

		internal static void StartCoroutine(MonoBehaviour b, IEnumerator body)
		{
			var r = new Routine { owner = b, body = body };
			routines.Add(r);
			Advance(r);
		}

		static void Advance(Routine r)
		{
			if (!r.body.MoveNext()) { routines.Remove(r); return; }
			var wait = r.body.Current as WaitForSeconds;
			r.at = time + (wait == null ? 0 : wait.seconds);
			r.frame = frame;
		}

		internal static void Destroy(Object o, float delay) { dooms.Add(new KeyValuePair<Object, double>(o, time + delay)); }

		static void Kill(Object o)
		{
			var c = o as Component;
			if (c != null) { c.destroyed = true; c.gameObject.components.Remove(c); return; }
			var g = (GameObject)o;
			if (g.transform.parent != null) g.transform.parent.children.Remove(g.transform);
			foreach (var part in g.Tree())
			{
				part.destroyed = true;
				foreach (var part2 in part.components) part2.destroyed = true;
				objects.Remove(part);
			}
		}

		/// Box overlaps between colliders, where one of the pair has a Rigidbody: enter and exit messages.
		static void Touches()
		{
			var all = objects.Where(g => g.activeInHierarchy).SelectMany(g => g.components.OfType<Collider>()).ToList();
			var bodies = all.Select(c => c.attachedRigidbody).ToList();
			var now = new Dictionary<long, Collider[]>();
			for (int i = 0; i < all.Count; i++)
				for (int j = i + 1; j < all.Count; j++)
				{
					Collider a = all[i], b = all[j];
					Rigidbody ra = bodies[i], rb = bodies[j];
					if (ra == null && rb == null || ra == rb || Physics.ignored.Contains(Physics.Key(a.gameObject.layer, b.gameObject.layer))) continue;
					if (a.Overlaps(b)) now[Math.Min(a.id, b.id) * 100000L + Math.Max(a.id, b.id)] = new[] { a, b };
				}
			foreach (var pair in now)
			{
				if (contacts.ContainsKey(pair.Key)) continue;
				Collider a = pair.Value[0], b = pair.Value[1];
				if (a.isTrigger || b.isTrigger) { Send(a.gameObject, "OnTriggerEnter", b); Send(b.gameObject, "OnTriggerEnter", a); }
				else { Send(a.gameObject, "OnCollisionEnter", new Collision(b.gameObject)); Send(b.gameObject, "OnCollisionEnter", new Collision(a.gameObject)); }
			}
			foreach (var pair in contacts)
			{
				Collider a = pair.Value[0], b = pair.Value[1];
				// Only trigger pairs get an exit message: unlike Unity, there is no
				// OnCollisionExit, and no Stay message of either kind.
				if (now.ContainsKey(pair.Key) || !(a.isTrigger || b.isTrigger) || !Alive(a) || !Alive(b)) continue;
				Send(a.gameObject, "OnTriggerExit", b);
				Send(b.gameObject, "OnTriggerExit", a);
			}
			contacts = now;
		}
	}
}
