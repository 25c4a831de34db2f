// A stand-in for the Unity engine: the engine's own part, which a host program calls. It runs a
// frame (Start once, then Update, then due invokes on scaled time), hands on mouse events and 2-D
// collisions through enabled colliders, sends OnApplicationPause, and unloads a scene on
// Application.LoadLevel after the frame. Nothing is drawn or heard.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		/// <summary>Real seconds a frame lasts.</summary>
		public const double FrameSeconds = 0.02;

		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<MonoBehaviour> scripts = new List<MonoBehaviour>();
		static readonly HashSet<MonoBehaviour> started = new HashSet<MonoBehaviour>();
		static readonly List<Call> calls = new List<Call>();
		static readonly Dictionary<string, MethodInfo> methods = new Dictionary<string, MethodInfo>();
		static double now;
		static long frame, sequence;
		internal static int? pendingLevel;
		internal static bool mouseDown;
		internal static readonly List<Touch> touches = new List<Touch>();
		internal static readonly HashSet<KeyCode> keys = new HashSet<KeyCode>();

		class Call { public MonoBehaviour Script; public string Method; public double Due; public float Rate; public long Frame, Seq; }

		/// <summary>Where the engine prints (scene loads, opened addresses).</summary>
		public static Action<string> Output = Console.WriteLine;
		/// <summary>Builds the objects of a scene once the old one is unloaded.</summary>
		public static Action<int> SceneBuilder;
		/// <summary>Runs in each frame once the Start calls are made.</summary>
		public static Action AfterStarts;
		/// <summary>Script types run before others (Unity's script execution order), lowest first.</summary>
		public static readonly Dictionary<Type, int> ExecutionOrder = new Dictionary<Type, int>();
		/// <summary>Exceptions the scripts threw; Unity logs them and goes on.</summary>
		public static readonly List<string> Errors = new List<string>();

		public static IEnumerable<GameObject> Objects { get { return objects.Where(o => !o.destroyed); } }
		public static IEnumerable<MonoBehaviour> Scripts { get { return scripts.Where(s => !s.gameObject.destroyed); } }
		public static IDictionary<string, object> Prefs { get { return PlayerPrefs.values; } }

		/// <summary>Forgets every object, script and invoke, and restores time, as at a fresh start.</summary>
		public static void Reset()
		{
			objects.Clear(); scripts.Clear(); started.Clear(); calls.Clear();
			Errors.Clear(); touches.Clear(); keys.Clear();
			now = 0; frame = 0; pendingLevel = null; mouseDown = false;
			Time.time = 0f; Time.timeScale = 1f; Application.loadedLevel = 0;
		}

		/// <summary>Sets the input that the next frame sees; it is cleared after that frame.</summary>
		public static void SetInput(bool mouseButtonDown, IEnumerable<Touch> frameTouches, IEnumerable<KeyCode> heldKeys)
		{
			mouseDown = mouseButtonDown;
			touches.Clear(); if (frameTouches != null) touches.AddRange(frameTouches);
			keys.Clear(); if (heldKeys != null) keys.UnionWith(heldKeys);
		}

		public static void Frame()
		{
			frame++;
			now += FrameSeconds * Time.timeScale;
			Time.time = (float)now;
			foreach (var s in Ordered())
				if (Alive(s) && started.Add(s)) Send(s, "Start");
			AfterStarts?.Invoke();
			foreach (var s in Ordered())
				if (Alive(s) && started.Contains(s)) Send(s, "Update");
			if (Time.timeScale > 0f) RunInvokes();
			SetInput(false, null, null);
			if (pendingLevel.HasValue) LoadScene(pendingLevel.Value);
		}

		static List<MonoBehaviour> Ordered()
		{
			return scripts.OrderBy(s => { int o; return ExecutionOrder.TryGetValue(s.GetType(), out o) ? o : 0; }).ToList();
		}

		static bool Alive(MonoBehaviour s) { return !s.gameObject.destroyed; }

		internal static void Schedule(MonoBehaviour script, string method, float delay, float rate)
		{
			if (Find(script.GetType(), method, 0) == null)
			{
				Console.Error.WriteLine("Trying to Invoke method: " + script.GetType().Name + "." + method + " couldn't be called.");
				return;
			}
			calls.Add(new Call { Script = script, Method = method, Due = now + delay, Rate = rate, Frame = frame, Seq = sequence++ });
		}

		/// <summary>Whether the script has an invoke still to run, of the named method when one is given.</summary>
		public static bool HasInvoke(MonoBehaviour script, string method = null) { return calls.Any(c => c.Script == script && (method == null || c.Method == method)); }

		internal static void Cancel(MonoBehaviour script, string method) { calls.RemoveAll(c => c.Script == script && c.Method == method); }

		static void RunInvokes()
		{
			while (true)
			{
				// A call made in this frame waits for the next one, so a delay of 0 runs next frame.
				var call = calls.Where(c => c.Due <= now + 1e-6 && c.Frame < frame).OrderBy(c => c.Due).ThenBy(c => c.Seq).FirstOrDefault();
				if (call == null) return;
				if (call.Rate >= 0f) { call.Due += Math.Max(call.Rate, FrameSeconds); call.Frame = frame; }
				else calls.Remove(call);
				if (Alive(call.Script)) Send(call.Script, call.Method);
			}
		}

		public static void Destroy(GameObject go)
		{
			go.destroyed = true;
			calls.RemoveAll(c => c.Script.gameObject == go);
			scripts.RemoveAll(s => s.gameObject == go);
			objects.Remove(go);
		}

		/// <summary>Unloads every object not kept by DontDestroyOnLoad, then builds scene index.</summary>
		public static void LoadScene(int index)
		{
			pendingLevel = null;
			foreach (var go in objects.Where(o => !o.kept).ToList()) Destroy(go);
			Application.loadedLevel = index;
			Output("scene " + index);
			SceneBuilder?.Invoke(index);
		}

		/// <summary>A mouse message (OnMouseDown, OnMouseUpAsButton, OnMouseExit) to the object's scripts, through its collider.</summary>
		public static bool SendMouse(GameObject go, string message)
		{
			if (!go.collider2D.enabled) return false;
			foreach (var s in go.GetComponents<MonoBehaviour>()) Send(s, message);
			return true;
		}

		/// <summary>OnCollisionEnter2D to the target's scripts from other, while both colliders are enabled.</summary>
		public static bool Collide(GameObject target, GameObject other)
		{
			if (!target.collider2D.enabled || !other.collider2D.enabled) return false;
			foreach (var s in target.GetComponents<MonoBehaviour>()) Send(s, "OnCollisionEnter2D", new Collision2D(other));
			return true;
		}

		public static void ApplicationPause(bool paused)
		{
			foreach (var s in Ordered()) if (Alive(s)) Send(s, "OnApplicationPause", paused);
		}

		static MethodInfo Find(Type type, string name, int parameters)
		{
			string key = type.FullName + "." + name + "/" + parameters;
			MethodInfo m;
			if (!methods.TryGetValue(key, out m))
			{
				for (var t = type; m == null && t != null; t = t.BaseType)
					m = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
						.FirstOrDefault(x => x.Name == name && x.GetParameters().Length == parameters);
				methods[key] = m;
			}
			return m;
		}

		static void Send(MonoBehaviour script, string message, params object[] args)
		{
			var m = Find(script.GetType(), message, args.Length);
			if (m == null) return;
			try { m.Invoke(script, args); }
			catch (TargetInvocationException e)
			{
				string error = script.GetType().Name + "." + message + ": " + e.InnerException;
				Errors.Add(error);
				Console.Error.WriteLine(error);
			}
		}
	}
}
