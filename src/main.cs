/*
 * Runs the title screen. Start resets GameManager.level_info, plays bg_sound if it is not already
 * playing, animates bg1 and playbtn, and makes sure the saved level_info is at least 1. Pressing
 * play goes through nextscene, which plays effects and starts the sound coroutine; that coroutine
 * loads scene 1 after 1.5 s.
 */
using UnityEngine;
using System.Collections;

public class main : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
		GameManager.Instance.level_info = 0;
				if (!GameObject.Find ("bg_sound").GetComponent<AudioSource> ().isPlaying) {
						GameObject.Find ("bg_sound").GetComponent<AudioSource> ().Play ();
				}
			
		iTween.MoveTo(GameObject.Find ("bg1"), iTween.Hash("x",-1.99f , "y", 1.24f,"time", 1f,"islocal",true, "easetype", iTween.EaseType.easeInOutElastic));
			
		iTween.RotateTo(GameObject.Find ("bg1"), iTween.Hash("z",-5f, "time",1f,"islocal",true, "easetype", iTween.EaseType.linear,"looptype", iTween.LoopType.pingPong));

		iTween.RotateBy(GameObject.Find ("playbtn"), iTween.Hash("z",-7f, "time",2f,"islocal",true, "easetype", iTween.EaseType.linear,"looptype", iTween.LoopType.pingPong));
							
		// PlayerPrefs.GetInt returns 0 for a missing key, so a first run saves 1 as the highest
		// unlocked level.
		if(PlayerPrefs.GetInt("level_info")==0)
		{
			PlayerPrefs.SetInt("level_info",1);

		}
		
		}
	
	// Update is called once per frame
	void Update () {
	
	}
	IEnumerator sound(){
		yield return new WaitForSeconds(1.5f);
		
		Application.LoadLevel(1);
		DorbeVan.ShowInterstitial();
		
	}
	public void nextscene(){
		GameObject.Find ("s").GetComponent<ParticleSystem>().Play();
		GameObject.Find ("btnsound").GetComponent<AudioSource>().Play();
		// The string has to match the coroutine's method name exactly.
		StartCoroutine("sound");
	}
	public void rateus(){
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.lorreno.roomcleaninggamesfun");
	}
	public void more(){
		Application.OpenURL("https://play.google.com/store/apps/developer?id=LorreNo");
		
	}
}
