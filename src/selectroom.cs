/*
 * Unlocks level buttons up to the saved progress count and pulses three lock icons, then turns a
 * button press into a level load. Start hides the lock and layer objects of each unlocked level,
 * and chooseLevel plays feedback effects, saves the chosen level and routes through the loading
 * scene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class selectroom : MonoBehaviour {
	/// <summary>
	/// Names the lock and layer objects to hide; it moves in step with i from 1, so it must start
	/// at 1.
	/// </summary>
	public int j = 1;
	// Use this for initialization
	void Start () {
		iTween.ScaleTo(GameObject.Find ("lock2"), iTween.Hash ("x", 1.2f, "y", 1.2f,"time", 1f, "islocal", true, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
		iTween.ScaleTo(GameObject.Find ("lock3"), iTween.Hash ("x", 1.2f, "y", 1.2f,"time", 1f, "islocal", true, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
		iTween.ScaleTo(GameObject.Find ("lock4"), iTween.Hash ("x", 1.2f, "y", 1.2f,"time", 1f, "islocal", true, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));

		// With level_info 2, buttons "1" and "2" are enabled and lock1, layer1, lock2 and layer2
		// are hidden; a missing key reads 0, so nothing unlocks.
		for (int i = 1; i <= PlayerPrefs.GetInt("level_info"); i++) {
			GameObject.Find (""+i).GetComponent<tk2dButton>().enabled = true;
			GameObject.Find ("lock"+j).SetActive(false);
			GameObject.Find ("layer"+j).SetActive(false);
			j++;
		}
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void chooseLevel(int level){
		GameObject.Find ("p1").GetComponent<ParticleSystem> ().Play ();
		GameObject.Find ("btns").GetComponent<AudioSource> ().Play ();
		switch (level) {
		case 1:
			PlayerPrefs.SetInt ("level", 1);
			// The scene index is the level minus one, so level 3 gives 2; it is set before the
			// load so the loading scene can read it.
			LoadingScene.SceneNumber = 0;
			SceneManager.LoadScene ("LoadingScene");
			break;
		case 2:
			PlayerPrefs.SetInt ("level", 2);
			LoadingScene.SceneNumber = 1;
			SceneManager.LoadScene ("LoadingScene");
			break;
		case 3:
			PlayerPrefs.SetInt ("level", 3);
			LoadingScene.SceneNumber = 2;
			SceneManager.LoadScene ("LoadingScene");
			break;
		case 4:
			PlayerPrefs.SetInt ("level", 4);
			LoadingScene.SceneNumber = 3;
			SceneManager.LoadScene ("LoadingScene");
			break;
		// Other values play the effects but load nothing.
		default:
			break;
		}

	}
}
