using System;
using System.Globalization;
using UnityEngine;

/// <summary>
/// The start: the host's part of the engine. It registers the scene table, loads the main menu and
/// plays one typed command a line until "quit" or the end of input.
/// </summary>
public static class Player
{
	public static void Main ()
	{
		Start ();
		string line;
		while ((line = Console.ReadLine ()) != null && line.Trim () != "quit") {
			Run (line);
		}
	}

	/// <summary>Loads the main menu and runs its first frame.</summary>
	public static void Start ()
	{
		Scenes.Register ();
		Engine.Boot (0);
		Engine.Frame ();
	}

	public static void Run (string line)
	{
		var words = line.Split (' ', StringSplitOptions.RemoveEmptyEntries);
		if (words.Length == 0) {
			return;
		}
		switch (words[0]) {
		case "click" when words.Length == 2:
			Click (words[1]);
			break;
		case "drag" when words.Length == 3:
			DragOnto (words[1], words[2]);
			break;
		case "wait" when words.Length == 2 && float.TryParse (words[1], NumberStyles.Float, CultureInfo.InvariantCulture, out var seconds):
			Engine.Run (seconds);
			break;
		case "show" when words.Length == 2:
			Show (words[1]);
			break;
		default:
			Say ("unknown command: " + line.Trim () + " (click NAME, drag NAME ONTO, wait SECONDS, show NAME, quit)");
			break;
		}
	}

	static void Click (string name)
	{
		var go = Held (name);
		if (go != null) {
			Engine.Press (go);
			Engine.Release (go);
			Engine.Frame ();
		}
	}

	static void DragOnto (string name, string ontoName)
	{
		var go = Held (name);
		var onto = Held (ontoName);
		if (go != null && onto != null) {
			Engine.Press (go);
			// The two meet only where the item follows the pointer onto the other.
			if (Engine.Move (go, onto.transform.position)) {
				Engine.Touch (go, onto);
			}
			Engine.Frame ();
			Engine.Release (go);
		}
	}

	static void Show (string name)
	{
		var go = Held (name);
		if (go == null) {
			return;
		}
		var sprite = go.GetComponent<SpriteRenderer> ();
		var button = go.GetComponents<tk2dButton> ();
		Say (string.Format (CultureInfo.InvariantCulture, "{0}: {1}, at {2}, sprite {3} alpha {4:0.##}, collider {5}{6}",
			name, go.activeInHierarchy ? "active" : "inactive", go.transform.position, sprite.enabled ? "shown" : "hidden",
			sprite.color.a, go.GetComponent<BoxCollider> ().enabled ? "on" : "off",
			button.Length == 0 ? "" : ", button " + (button[0].enabled ? "enabled" : "disabled") + " ActionUp " + button[0].ActionUp));
	}

	/// <summary>The object of that name that the current scene holds, or null after saying so.</summary>
	static GameObject Held (string name)
	{
		var go = Engine.Lookup (name);
		if (go == null) {
			Say ("no " + name + " in " + Engine.SceneName);
		}
		return go;
	}

	static void Say (string line)
	{
		Engine.Out.WriteLine (line);
	}
}
