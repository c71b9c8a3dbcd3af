// Stand-in for the game engine's runtime loop (UnityEngine): frames on simulated time, coroutines,
// scene loading, and the pointer and contacts that a host hands in. Written for this project; the
// player (player/) is its host. It prints a line when a scene loads, a sound starts, a URL is
// opened, a script logs, and when a script throws (as the engine's console would).
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		/// <summary>The length of one frame, in simulated seconds.</summary>
		public const float Step = 1f / 60;

		public static TextWriter Out = Console.Out;

		internal static readonly List<GameObject> objects = new List<GameObject> ();
		/// <summary>The names that the current scene has had: Find makes no placeholder for these.</summary>
		internal static readonly HashSet<string> names = new HashSet<string> ();
		internal static readonly List<Object> doomed = new List<Object> ();
		internal static int? pendingScene;

		static readonly Dictionary<int, (string name, Action build)> scenes = new Dictionary<int, (string, Action)> ();
		static readonly List<Routine> routines = new List<Routine> ();
		static readonly Dictionary<(Type, string, bool), MethodInfo> methods = new Dictionary<(Type, string, bool), MethodInfo> ();
		static int frame;

		class Routine
		{
			public MonoBehaviour owner;
			public IEnumerator body;
			public int after;
			public double at;
		}

		public static int SceneIndex { get; private set; } = -1;
		public static string SceneName { get; private set; }
		static double Now => frame * (double)Step;

		/// <summary>The host registers a builder for each scene, by build index and name.</summary>
		public static void RegisterScene (int index, string name, Action build)
		{
			scenes[index] = (name, build);
		}

		/// <summary>Starts a run: drops every object, kept ones too, and loads the scene now.</summary>
		public static void Boot (int index)
		{
			foreach (var o in objects) {
				o.destroyed = true;
			}
			routines.Clear ();
			doomed.Clear ();
			pendingScene = index;
			EndFrame ();
		}

		/// <summary>An object of that name in the current scene, active or not, without making one.</summary>
		public static GameObject Lookup (string name)
		{
			return objects.Find (o => o.name == name && o.activeInHierarchy) ?? objects.Find (o => o.name == name);
		}

		public static void Run (float seconds)
		{
			for (int n = (int)Math.Round (seconds / Step); n > 0; n--) {
				Frame ();
			}
		}

		/// <summary>Start for new scripts, Update for the rest, then coroutines, then destroys and loads.</summary>
		public static void Frame ()
		{
			frame++;
			foreach (var script in Live ()) {
				if (!script.started && script.enabled) {
					script.started = true;
					Call (script, "Start", null);
				}
			}
			foreach (var script in Live ()) {
				if (script.started && script.enabled && script.gameObject.activeInHierarchy) {
					Call (script, "Update", null);
				}
			}
			foreach (var routine in routines.ToArray ()) {
				if (!routine.owner.gameObject.activeInHierarchy) {
					routines.Remove (routine);
				} else if (routine.after < frame && Now >= routine.at - 1e-6) {
					Advance (routine);
				}
			}
			EndFrame ();
		}

		public static void Press (GameObject go)
		{
			if (Reachable (go)) {
				Input.mousePosition = go.transform.position;
				Send (go, "OnMouseDown", null);
			}
		}

		/// <summary>Moves the pointer; true where a script of the object took the drag.</summary>
		public static bool Move (GameObject go, Vector3 to)
		{
			Input.mousePosition = to;
			return Reachable (go) && Send (go, "OnMouseDrag", null);
		}

		public static void Release (GameObject go)
		{
			if (Reachable (go)) {
				Send (go, "OnMouseUp", null);
			}
		}

		/// <summary>Two bodies meet: each one's scripts hear of the other, while both can collide.</summary>
		public static void Touch (GameObject a, GameObject b)
		{
			if (Reachable (a) && Reachable (b)) {
				Send (a, "OnCollisionEnter", new Collision (b));
				Send (b, "OnCollisionEnter", new Collision (a));
			}
		}

		internal static void Add (GameObject go)
		{
			objects.Add (go);
			names.Add (go.name);
		}

		internal static int IndexOf (string sceneName)
		{
			return scenes.First (s => s.Value.name == sceneName).Key;
		}

		internal static void Print (string line)
		{
			Out.WriteLine (line);
		}

		/// <summary>Calls a method by name, true where the script has it; one that returns IEnumerator runs as a coroutine.</summary>
		internal static bool Call (MonoBehaviour script, string methodName, object value)
		{
			var key = (script.GetType (), methodName, value != null);
			if (!methods.TryGetValue (key, out var method)) {
				method = methods[key] = script.GetType ()
					.GetMethods (BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
					.FirstOrDefault (m => m.Name == methodName && m.GetParameters ().Length == (value != null ? 1 : 0));
			}
			if (method == null) {
				return false;
			}
			try {
				var result = method.Invoke (script, value != null ? new[] { value } : null);
				if (result is IEnumerator body) {
					var routine = new Routine { owner = script, body = body };
					routines.Add (routine);
					Advance (routine);
				}
			} catch (TargetInvocationException e) {
				Fail (script, methodName, e.InnerException);
			}
			return true;
		}

		static void Advance (Routine routine)
		{
			bool more;
			try {
				more = routine.body.MoveNext ();
			} catch (Exception e) {
				Fail (routine.owner, "coroutine", e);
				more = false;
			}
			if (!more) {
				routines.Remove (routine);
				return;
			}
			routine.after = frame;
			routine.at = Now + (routine.body.Current is WaitForSeconds wait ? wait.seconds : 0);
		}

		static void Fail (MonoBehaviour script, string where, Exception e)
		{
			Print ($"[error] {script.GetType ().Name}.{where} on {script.name}: {e.GetType ().Name}: {e.Message}");
		}

		internal static bool Send (GameObject go, string methodName, object value)
		{
			bool heard = false;
			foreach (var script in go.Scripts ()) {
				heard |= Call (script, methodName, value);
			}
			return heard;
		}

		static bool Reachable (GameObject go)
		{
			return go.activeInHierarchy && go.GetComponent<BoxCollider> ().enabled;
		}

		static List<MonoBehaviour> Live ()
		{
			return objects.Where (o => o.activeInHierarchy).SelectMany (o => o.Scripts ()).ToList ();
		}

		static void EndFrame ()
		{
			foreach (var target in doomed.ToArray ()) {
				if (target is Component component) {
					component.gameObject.Remove (component);
				} else if (target is GameObject go) {
					foreach (var o in objects.Where (o => Within (o, go))) {
						o.destroyed = true;
					}
				}
			}
			doomed.Clear ();
			objects.RemoveAll (o => o.destroyed);
			if (pendingScene is int index) {
				pendingScene = null;
				Load (index);
			}
		}

		static void Load (int index)
		{
			foreach (var o in objects.Where (o => !Root (o).kept)) {
				o.destroyed = true;
			}
			objects.RemoveAll (o => o.destroyed);
			routines.RemoveAll (r => r.owner.gameObject.destroyed);
			names.Clear ();
			names.UnionWith (objects.Select (o => o.name));
			SceneIndex = index;
			SceneName = scenes[index].name;
			Print ($"[scene] {index} {SceneName}");
			scenes[index].build ();
		}

		static bool Within (GameObject o, GameObject ancestor)
		{
			for (var t = o.transform; t != null; t = t.parent) {
				if (t.gameObject == ancestor) {
					return true;
				}
			}
			return false;
		}

		static GameObject Root (GameObject o)
		{
			var t = o.transform;
			while (t.parent != null) {
				t = t.parent;
			}
			return t.gameObject;
		}
	}
}
