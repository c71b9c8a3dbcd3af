// Stand-in for 2D Toolkit's button (tk2dButton) and the sprite collection type that
// src/tk2dRuntime names: written for this project from their callers, with only what they use.
using UnityEngine;

/// <summary>On release over it while enabled, calls ActionUp on its target, with the argument where one is set.</summary>
public class tk2dButton : MonoBehaviour
{
	/// <summary>The object whose scripts get ActionUp; set by the scene.</summary>
	public GameObject target;
	/// <summary>The name of the method to call; the scripts change it at run time.</summary>
	public string ActionUp;
	/// <summary>The value handed to ActionUp, or null for none; set by the scene.</summary>
	public object argument;

	void OnMouseUp ()
	{
		if (enabled && target != null && !string.IsNullOrEmpty (ActionUp)) {
			target.SendMessage (ActionUp, argument);
		}
	}
}

public class tk2dSpriteCollectionData
{
}
