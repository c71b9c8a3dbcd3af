using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// The script of the scene named "LoadingScene": it loads the room that room select chose.
/// </summary>
public class LoadingScene : MonoBehaviour {
	/// <summary>
	/// The room's number from 0 (level minus one), set by selectroom.chooseLevel.
	/// </summary>
	public static int SceneNumber;

	// Use this for initialization
	void Start () {
		// Build order: 0 main menu, 1 room select, then the rooms from 2 in level order.
		SceneManager.LoadScene (SceneNumber + 2);
	}
}
