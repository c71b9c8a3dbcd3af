// Stand-in for the game engine (UnityEngine): a plain runtime written for this project from the
// scripts' calls, with only the types and members that the scripts, the other stand-ins and the
// player use. It draws nothing and plays nothing; Engine.cs runs its frames, scenes and input.
// Scenes are blank: an object that a script looks for and the scene never had is made on the spot.
// Positions nest by translation alone (a parent's scale and rotation are not applied).
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Object
	{
		public virtual string name { get; set; }

		/// <summary>Takes effect at the end of the frame.</summary>
		public static void Destroy (Object obj)
		{
			if (obj != null) {
				Engine.doomed.Add (obj);
			}
		}

		/// <summary>Keeps the object (and its children) through scene loads.</summary>
		public static void DontDestroyOnLoad (Object target)
		{
			var go = target as GameObject ?? ((Component)target).gameObject;
			go.kept = true;
		}
	}

	public class GameObject : Object
	{
		readonly List<Component> components = new List<Component> ();
		internal bool kept, destroyed;

		public GameObject (string name)
		{
			this.name = name;
			activeSelf = true;
			transform = AddComponent<Transform> ();
			Engine.Add (this);
		}

		public string tag { get; set; }
		public Transform transform { get; }
		public bool activeSelf { get; private set; }
		public bool activeInHierarchy => activeSelf && !destroyed && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

		public void SetActive (bool value)
		{
			activeSelf = value;
		}

		/// <summary>Returns an active object of that name; makes a blank one where the scene never had one.</summary>
		public static GameObject Find (string name)
		{
			return Engine.objects.Find (o => o.name == name && o.activeInHierarchy)
				?? (Engine.names.Contains (name) ? null : new GameObject (name));
		}

		/// <summary>Adds the component, and first any component that its RequireComponent asks for.</summary>
		public Component AddComponent (Type type)
		{
			foreach (RequireComponent need in type.GetCustomAttributes (typeof (RequireComponent), true)) {
				if (Get (need.type) == null) {
					AddComponent (need.type);
				}
			}
			var component = (Component)Activator.CreateInstance (type);
			component.gameObject = this;
			components.Add (component);
			return component;
		}

		public T AddComponent<T> () where T : Component
		{
			return (T)AddComponent (typeof (T));
		}

		/// <summary>The object's component of that type, made blank where it has none.</summary>
		public T GetComponent<T> () where T : Component
		{
			return (T)(Get (typeof (T)) ?? AddComponent (typeof (T)));
		}

		public Component GetComponent (string type)
		{
			return components.Find (c => c.GetType ().Name == type) ?? AddComponent (Type.GetType ("UnityEngine." + type));
		}

		public T[] GetComponents<T> () where T : Component
		{
			return components.OfType<T> ().ToArray ();
		}

		/// <summary>Calls the method on each of the object's scripts; an IEnumerator one runs as a coroutine.</summary>
		public void SendMessage (string methodName, object value = null)
		{
			Engine.Send (this, methodName, value);
		}

		internal MonoBehaviour[] Scripts ()
		{
			return components.OfType<MonoBehaviour> ().ToArray ();
		}

		internal void Remove (Component component)
		{
			components.Remove (component);
		}

		Component Get (Type type)
		{
			return components.Find (type.IsInstanceOfType);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;
		public string tag => gameObject.tag;

		public override string name {
			get => gameObject.name;
			set => gameObject.name = value;
		}

		public T GetComponent<T> () where T : Component
		{
			return gameObject.GetComponent<T> ();
		}
	}

	public class Behaviour : Component
	{
		public bool enabled { get; set; } = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool started;

		public void StartCoroutine (string methodName)
		{
			Engine.Call (this, methodName, null);
		}
	}

	public class Transform : Component
	{
		Transform parentTransform;

		public Vector3 localPosition { get; set; }
		public Vector3 localScale { get; set; } = new Vector3 (1, 1, 1);
		public Vector3 eulerAngles { get; set; }

		/// <summary>Setting the parent keeps the world position.</summary>
		public Transform parent {
			get => parentTransform;
			set {
				var world = position;
				parentTransform = value;
				position = world;
			}
		}

		public Vector3 position {
			get => parentTransform == null ? localPosition : parentTransform.position + localPosition;
			set => localPosition = parentTransform == null ? value : value - parentTransform.position;
		}
	}

	public struct Vector2
	{
		public float x, y;

		public Vector2 (float x, float y)
		{
			this.x = x;
			this.y = y;
		}

		public static implicit operator Vector3 (Vector2 v) => new Vector3 (v.x, v.y, 0);
	}

	public struct Vector3
	{
		public float x, y, z;

		public Vector3 (float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 operator + (Vector3 a, Vector3 b) => new Vector3 (a.x + b.x, a.y + b.y, a.z + b.z);
		public static Vector3 operator - (Vector3 a, Vector3 b) => new Vector3 (a.x - b.x, a.y - b.y, a.z - b.z);
		// Rounded first, so that a tiny negative shows as 0 rather than -0.
		public override string ToString () => FormattableString.Invariant ($"({Math.Round (x, 2) + 0:0.##}, {Math.Round (y, 2) + 0:0.##}, {Math.Round (z, 2) + 0:0.##})");
	}

	public struct Color
	{
		public float r, g, b, a;

		public Color (float r, float g, float b, float a)
		{
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}
	}

	public class Renderer : Component
	{
		public bool enabled { get; set; } = true;
		public string sortingLayerName { get; set; }
		public int sortingOrder { get; set; }
	}

	public class SpriteRenderer : Renderer
	{
		public Color color { get; set; } = new Color (1, 1, 1, 1);
	}

	public class TrailRenderer : Renderer
	{
	}

	public class AudioSource : Behaviour
	{
		public bool isPlaying { get; private set; }

		public void Play ()
		{
			isPlaying = true;
			Engine.Print ("[sound] " + name);
		}

		public void Stop ()
		{
			isPlaying = false;
		}
	}

	/// <summary>Nothing is drawn, so playing and stopping show nothing.</summary>
	public class ParticleSystem : Component
	{
		public void Play ()
		{
		}

		public void Stop ()
		{
		}
	}

	public class Collider : Component
	{
		public bool enabled { get; set; } = true;
	}

	public class BoxCollider : Collider
	{
	}

	public class Animator : Behaviour
	{
	}

	/// <summary>The glow that GetComponent("Halo") returns.</summary>
	public class Halo : Behaviour
	{
	}

	/// <summary>What the physics engine hands each of two bodies that meet: the other one.</summary>
	public class Collision
	{
		public Collision (GameObject other)
		{
			gameObject = other;
		}

		public GameObject gameObject { get; }
		public Transform transform => gameObject.transform;
	}

	/// <summary>The screen maps 1:1 onto the world.</summary>
	public class Camera
	{
		public static Camera main { get; } = new Camera ();

		public Vector3 ScreenToWorldPoint (Vector3 position)
		{
			return position;
		}
	}

	public static class Input
	{
		public static Vector3 mousePosition { get; internal set; }
	}

	public static class Cursor
	{
		public static bool visible { get; set; } = true;
	}

	public static class Time
	{
		public static float deltaTime => Engine.Step;
	}

	/// <summary>Kept in memory for the run; a missing key reads as 0.</summary>
	public static class PlayerPrefs
	{
		static readonly Dictionary<string, int> values = new Dictionary<string, int> ();

		public static int GetInt (string key)
		{
			return values.TryGetValue (key, out var value) ? value : 0;
		}

		public static void SetInt (string key, int value)
		{
			values[key] = value;
		}
	}

	public static class Application
	{
		public static void LoadLevel (int index)
		{
			Engine.pendingScene = index;
		}

		public static void OpenURL (string url)
		{
			Engine.Print ("[url] " + url);
		}
	}

	public static class Debug
	{
		public static void Log (object message)
		{
			Engine.Print ("[log] " + message);
		}
	}

	public class WaitForSeconds
	{
		internal readonly float seconds;

		public WaitForSeconds (float seconds)
		{
			this.seconds = seconds;
		}
	}

	[AttributeUsage (AttributeTargets.Class, AllowMultiple = true)]
	public class RequireComponent : Attribute
	{
		internal readonly Type type;

		public RequireComponent (Type type)
		{
			this.type = type;
		}
	}
}

namespace UnityEngine.SceneManagement
{
	public static class SceneManager
	{
		public static void LoadScene (int sceneBuildIndex)
		{
			Engine.pendingScene = sceneBuildIndex;
		}

		public static void LoadScene (string sceneName)
		{
			Engine.pendingScene = Engine.IndexOf (sceneName);
		}
	}
}
