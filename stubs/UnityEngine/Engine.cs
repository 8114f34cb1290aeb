// Stand-in for the Unity engine: the player loop. A host loads scenes and runs it one frame at a time; the scripts'
// messages (Start, Update, LateUpdate, OnGUI, OnTriggerEnter2D), coroutines, invokes, animation events and the fall
// of bodies are run from here.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	/// <summary>
	/// Each step advances time by the scaled seconds. It then runs Start for unstarted enabled
	/// scripts, Update, due invokes, waiting coroutines, animators, LateUpdate and OnGUI. After
	/// that come falling bodies and new trigger contacts, and last the frame's deferred destroys
	/// and any requested scene load.
	/// </summary>
	public static class Engine
	{
		internal class Routine
		{
			public MonoBehaviour owner;
			public IEnumerator body;
			public float until;
			public Routine after;
			public int frame;
			public bool done;
		}

		class Invocation
		{
			public MonoBehaviour owner;
			public string method;
			public float at;
			public float repeat;
			public bool cancelled;
		}

		internal static List<GameObject> objects = new List<GameObject>();
		static List<GameObject> doomed = new List<GameObject>();
		static List<Routine> routines = new List<Routine>();
		static List<Invocation> invocations = new List<Invocation>();
		static HashSet<long> touching = new HashSet<long>();
		static Dictionary<string, MethodInfo> methods = new Dictionary<string, MethodInfo>();
		internal static string pendingScene;
		static int frame;

		// Set by the host: builds the named scene's objects, false when it knows no such scene.
		public static Func<string, bool> buildScene = name => false;

		// What a device or a service did (a movie played, a URL opened, a score reported, a script's error), in order.
		public static List<string> events = new List<string>();
		public static Action<string> onEvent = text => { };

		public static void report(string text)
		{
			events.Add(text);
			onEvent(text);
		}

		internal static void add(GameObject go)
		{
			go.bornFrame = frame;
			objects.Add(go);
		}

		// Takes a tree out of the scene: the host's prefabs are assets, not scene objects.
		internal static void remove(GameObject go)
		{
			objects.Remove(go);
			foreach (Transform child in go.transform.children)
				remove(child.gameObject);
		}

		internal static GameObject find(string name)
		{
			foreach (GameObject go in objects)
				if (go.name == name && !go.destroyed)
					return go;
			return null;
		}

		public static void loadScene(string name)
		{
			foreach (GameObject go in objects)
				kill(go);
			objects.Clear();
			doomed.Clear();
			touching.Clear();
			pendingScene = null;
			Application.loadedLevelName = name;
			if (buildScene(name))
				report("scene loaded " + name);
			else
				report("no scene named " + name + ": the scene is empty");
		}

		public static void holdKey(string key, bool held)
		{
			if (held)
				Input.held.Add(key);
			else
				Input.held.Remove(key);
		}

		public static void click(Vector3 screenPoint)
		{
			Input.mousePosition = screenPoint;
			Input.fireUp = true;
		}

		// A tap at a point of the GUI (y down): GUI buttons see it, and so does Input as a touch (y up).
		public static void tap(float x, float y)
		{
			GUI.tap = new Vector2(x, y);
			Input.touches.Add(new Touch(new Vector2(x, Screen.height - y)));
		}

		// The labels and buttons of the last OnGUI pass.
		public static List<string> gui
		{
			get { return GUI.lastPass; }
		}

		public static void step(float seconds)
		{
			frame++;
			Time.deltaTime = seconds * Time.timeScale;
			Time.time += Time.deltaTime;
			Input.pressed = new HashSet<string>(Input.held);
			Input.pressed.ExceptWith(Input.wasHeld);

			for (int i = 0; i < objects.Count; i++)
				foreach (MonoBehaviour b in behaviours(objects[i]))
					if (!b.started && b.enabled && b)
					{
						b.started = true;
						send(b, "Start");
					}
			each("Update");
			runInvokes();
			runRoutines();
			animate();
			each("LateUpdate");
			GUI.pass = new List<string>();
			// OnGUI runs once a frame here, while Unity calls it once for each GUI event, at least
			// a layout and a repaint pass.
			each("OnGUI");
			GUI.lastPass = GUI.pass;
			// Bodies fall and triggers are checked after OnGUI here, while Unity runs 2D physics
			// and sends OnTriggerEnter2D in its fixed step, before Update.
			fall();
			triggers();

			foreach (GameObject go in doomed)
			{
				kill(go);
				if (go.transform.parentTransform != null)
					go.transform.parentTransform.children.Remove(go.transform);
			}
			doomed.Clear();
			objects.RemoveAll(go => go.destroyed);

			Input.wasHeld = new HashSet<string>(Input.held);
			Input.fireUp = false;
			Input.touches.Clear();
			GUI.tap = null;
			if (pendingScene != null)
			{
				string scene = pendingScene;
				pendingScene = null;
				loadScene(scene);
			}
		}

		static List<MonoBehaviour> behaviours(GameObject go)
		{
			List<MonoBehaviour> found = new List<MonoBehaviour>();
			foreach (Component c in go.components)
				if (c is MonoBehaviour)
					found.Add((MonoBehaviour)c);
			return found;
		}

		static void each(string message)
		{
			foreach (GameObject go in objects.ToArray())
				foreach (MonoBehaviour b in behaviours(go))
					if (b.started && b.enabled && b)
						send(b, message);
		}

		// An animation event is sent, as a message with no argument, to the scripts of the animator's own object.
		static void animate()
		{
			foreach (GameObject go in objects.ToArray())
			{
				Animator a = go.GetComponent<Animator>();
				string method = a && a.enabled && !go.destroyed ? a.advance(Time.deltaTime) : null;
				if (method != null)
					message(go, method);
			}
		}

		// The solid colliders are gathered only when there is a body to fall onto them.
		static void fall()
		{
			List<Collider2D> solids = null;
			foreach (GameObject go in objects.ToArray())
				if (go.rigidbody2D && !go.destroyed)
					go.rigidbody2D.fall(Time.deltaTime, solids ?? (solids = colliders(true).FindAll(c => !c.isTrigger)));
		}

		internal static void message(GameObject go, string message, params object[] arguments)
		{
			foreach (MonoBehaviour b in behaviours(go))
				if (b)
					send(b, message, arguments);
		}

		// Calls the most derived declaration of a method found by name, whatever its access; a script's exception is reported.
		public static bool send(MonoBehaviour target, string name, params object[] arguments)
		{
			MethodInfo m = method(target.GetType(), name, arguments.Length);
			if (m == null)
				return false;
			ParameterInfo[] parameters = m.GetParameters();
			object[] values = new object[parameters.Length];
			for (int i = 0; i < values.Length; i++)
				values[i] = i < arguments.Length ? convert(arguments[i], parameters[i].ParameterType) : parameters[i].DefaultValue;
			try
			{
				object result = m.Invoke(target, values);
				if (result is IEnumerator)
					startCoroutine(target, (IEnumerator)result);
			}
			catch (TargetInvocationException e)
			{
				error(target, name, e.InnerException);
			}
			return true;
		}

		static object convert(object value, Type type)
		{
			if (value is string && type != typeof(string))
				return Convert.ChangeType(value, type, System.Globalization.CultureInfo.InvariantCulture);
			return value;
		}

		static MethodInfo method(Type type, string name, int count)
		{
			string key = type.FullName + ":" + name + ":" + count;
			MethodInfo found;
			if (methods.TryGetValue(key, out found))
				return found;
			for (Type t = type; found == null && t != typeof(MonoBehaviour); t = t.BaseType)
				foreach (MethodInfo m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					if (m.Name == name && fits(m.GetParameters(), count))
					{
						found = m;
						break;
					}
			methods[key] = found;
			return found;
		}

		static bool fits(ParameterInfo[] parameters, int count)
		{
			for (int i = 0; i < parameters.Length; i++)
				if (i >= count && !parameters[i].HasDefaultValue)
					return false;
			return count <= parameters.Length;
		}

		static void error(MonoBehaviour target, string name, Exception e)
		{
			report("error in " + target.GetType().Name + "." + name + ": " + e.GetType().Name + ": " + e.Message);
		}

		internal static Coroutine startCoroutine(MonoBehaviour owner, IEnumerator body)
		{
			Routine r = new Routine();
			r.owner = owner;
			r.body = body;
			advance(r);
			if (!r.done)
				routines.Add(r);
			return new Coroutine(r);
		}

		static void advance(Routine r)
		{
			r.frame = frame;
			r.until = 0;
			r.after = null;
			try
			{
				if (!r.body.MoveNext())
				{
					r.done = true;
					return;
				}
			}
			catch (Exception e)
			{
				r.done = true;
				error(r.owner, "coroutine", e);
				return;
			}
			if (r.body.Current is WaitForSeconds)
				r.until = Time.time + ((WaitForSeconds)r.body.Current).seconds;
			else if (r.body.Current is Coroutine)
				r.after = ((Coroutine)r.body.Current).routine;
		}

		static void runRoutines()
		{
			foreach (Routine r in routines.ToArray())
			{
				if (!r.owner)
					r.done = true;
				if (r.done || r.frame == frame || Time.time + 0.0001f < r.until || (r.after != null && !r.after.done))
					continue;
				advance(r);
			}
			routines.RemoveAll(r => r.done);
		}

		internal static void invoke(MonoBehaviour owner, string name, float time, float repeat)
		{
			Invocation i = new Invocation();
			i.owner = owner;
			i.method = name;
			i.at = Time.time + time;
			i.repeat = repeat;
			invocations.Add(i);
		}

		internal static void cancelInvoke(MonoBehaviour owner, string name)
		{
			foreach (Invocation i in invocations)
				if (i.owner == owner && (name == null || i.method == name))
					i.cancelled = true;
		}

		static void runInvokes()
		{
			foreach (Invocation i in invocations.ToArray())
			{
				if (!i.owner)
					i.cancelled = true;
				if (i.cancelled || Time.time + 0.0001f < i.at)
					continue;
				if (i.repeat > 0)
					i.at += i.repeat;
				else
					i.cancelled = true;
				send(i.owner, i.method);
			}
			invocations.RemoveAll(i => i.cancelled);
		}

		// The enabled colliders of live objects, born before this frame, whose boxes have just begun to overlap, one of them a trigger.
		static void triggers()
		{
			List<Collider2D> live = colliders(false);
			live.Sort((a, b) => a.box().x.CompareTo(b.box().x));
			HashSet<long> now = new HashSet<long>();
			List<Collider2D[]> entered = new List<Collider2D[]>();
			for (int i = 0; i < live.Count; i++)
			{
				Rect a = live[i].box();
				for (int j = i + 1; j < live.Count; j++)
				{
					Rect b = live[j].box();
					if (b.x >= a.x + a.width)
						break;
					// No Rigidbody2D is needed on either collider here, unlike Unity, which
					// reports a trigger contact only when one of the two has a body. Only the
					// enter message is sent here, whereas Unity also sends stay and exit messages.
					if (live[i].gameObject == live[j].gameObject || b.y >= a.y + a.height || a.y >= b.y + b.height || !live[i].isTrigger && !live[j].isTrigger)
						continue;
					long key = Math.Min(live[i].id, live[j].id) * 100000000L + Math.Max(live[i].id, live[j].id);
					now.Add(key);
					if (!touching.Contains(key))
						entered.Add(new Collider2D[] { live[i], live[j] });
				}
			}
			touching = now;
			foreach (Collider2D[] pair in entered)
			{
				message(pair[0].gameObject, "OnTriggerEnter2D", pair[1]);
				message(pair[1].gameObject, "OnTriggerEnter2D", pair[0]);
			}
		}

		internal static List<Collider2D> colliders(bool newborn)
		{
			List<Collider2D> found = new List<Collider2D>();
			foreach (GameObject go in objects)
				if (!go.destroyed && !go.doomed && (newborn || go.bornFrame < frame))
					foreach (Component c in go.components)
						if (c is Collider2D && ((Collider2D)c).enabled)
							found.Add((Collider2D)c);
			return found;
		}

		/// <summary>
		/// A GameObject is only marked here and taken down at the end of step, as in Unity. A
		/// component, though, leaves its object at once here, while Unity also defers a component's
		/// destruction to the end of the frame's update.
		/// </summary>
		internal static void destroy(Object o)
		{
			if (o is GameObject)
			{
				((GameObject)o).doomed = true;
				doomed.Add((GameObject)o);
			}
			else if (o is Component)
			{
				((Component)o).gameObject.components.Remove((Component)o);
				o.destroyed = true;
			}
			else if (!ReferenceEquals(o, null))
				o.destroyed = true;
		}

		static void kill(GameObject go)
		{
			go.destroyed = true;
			foreach (Component c in go.components)
				c.destroyed = true;
			foreach (Transform child in go.transform.children)
				kill(child.gameObject);
		}
	}
}
