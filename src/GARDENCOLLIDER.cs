/*
 * Drives a chain of drag-and-drop repair steps from collision events. The same component sits on
 * several objects, and each branch runs only when this object's tag or name and the other object's
 * tag or name match a given pair. Dropping eleven "garbage3" pieces into the "bin2" bin enables
 * the bench. The first nail hit enables the swing, and the swing re-enables the hammer and nail
 * button for the second nail, whose hit ends the level by showing the next button. Each step
 * disables the colliders it used so it fires once, and moves the looping "hand4" hint to the next
 * target.
 */
using UnityEngine;
using System.Collections;

public class GARDENCOLLIDER : MonoBehaviour {

	/// <summary>
	/// Counts the garbage pieces dropped into this bin, starting from its serialized value; the
	/// bin's finale runs when it reaches 11.
	/// </summary>
	public int count3;

	// Use this for initialization
	void Start () {


	}
	
	// Update is called once per frame
	void Update () {

	}

			//COLLISION DETECTIONS
	
	IEnumerator OnCollisionEnter(Collision col) {

		// Unity runs this handler as a coroutine because it returns IEnumerator, so branches can
		// pause with WaitForSeconds. This branch handles a garbage piece hitting the bin.
		if (gameObject.transform.tag == "bin2" && col.transform.tag == "garbage3") 	
		{
			GameObject.Find("pick").GetComponent<AudioSource> ().Play ();
			iTween.ScaleTo (col.gameObject, iTween.Hash ("x", 1f, "y", 1f, "time", 1f, "easetype",iTween.EaseType.linear));
			GameObject.Find("p1").GetComponent<ParticleSystem>().Play();
			// Turning off the piece's collider and removing its Drag keeps it from being counted
			// again or dragged back out.
			col.gameObject.GetComponent <BoxCollider> ().enabled = false;
			Destroy(col.gameObject.GetComponent<Drag>());
			iTween.RotateBy (col.gameObject, iTween.Hash ("z",0f, "speed", 150f, "easetype", iTween.EaseType.linear)); 	
			// Parenting to the bin first makes the local MoveTo below land the piece at (0, 0.11)
			// in the bin's own space, wherever the bin sits.
			col.gameObject.transform.parent = gameObject.transform;
			iTween.MoveTo(col.gameObject, iTween.Hash("x", 0f, "y", 0.11f, "time", 1f, "islocal" , true, "easetype",iTween.EaseType.easeInOutBack)); 


			count3 +=1;

			// Only the eleventh piece triggers the finale: after ten drops count3 is 10, and the
			// next makes it 11. Disabling the bin's collider right away stops further pieces from
			// counting past 11.
			if (count3 ==11) {
				
				GameObject.Find("amazing").GetComponent<AudioSource> ().Play();
				gameObject.GetComponent<BoxCollider>().enabled = false;
				GameObject.Find("last").GetComponent<ParticleSystem>().Play();
				// The 2.5 s wait lets the sound and particles play before the bin is hidden.
				yield return new WaitForSeconds (2.5f);
				// Deactivating the object stops its coroutines only at the next yield, and none
				// follows, so the hint and bench setup below still run in this call.
				gameObject.SetActive (false);
				GameObject.Find("hand4").transform.localPosition =new Vector2(2.92f,-2.54f);
				iTween.MoveTo(GameObject.Find("hand4"), iTween.Hash("x", 2.45f, "y", -1.18f, "time", 1f, "islocal" , true,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.pingPong));
				gameObject.GetComponent<BoxCollider>().enabled = false;
				// Enabling both bench colliders arms the bench branch below, and the looping scale
				// pulses the bench as a hint.
				GameObject.Find("bench1").GetComponent<BoxCollider>().enabled = true;
				GameObject.Find("bench1a").GetComponent<BoxCollider>().enabled = true;
				iTween.ScaleTo(GameObject.Find("bench1"), iTween.Hash("x", 1.2f, "y", 1.2f, "time", 1f, "easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.pingPong));
			}
		}
		
		// Placing bench1 on bench1a swaps which sprite is shown, so the bench looks fitted, and
		// slides chair_repair to local x 0.27.
		if (gameObject.transform.name == "bench1a" && col.transform.name == "bench1") 	
		{
			GameObject.Find("pick").GetComponent<AudioSource> ().Play();
			// The looping hint is stopped before hand4 is moved, and it is left still at its new
			// spot.
			iTween.Stop(GameObject.Find("hand4"));
			GameObject.Find("p2").GetComponent<ParticleSystem>().Play();	
			col.gameObject.GetComponent <BoxCollider> ().enabled = false;
			gameObject.GetComponent<BoxCollider>().enabled = false;
			gameObject.GetComponent<SpriteRenderer>().enabled=true;
			col.gameObject.GetComponent<SpriteRenderer>().enabled=false;
			iTween.MoveTo(GameObject.Find("chair_repair"), iTween.Hash("x",0.27f,"time", 1f, "islocal",true, "easetype", iTween.EaseType.easeInOutBack ));
			GameObject.Find("hand4").transform.localPosition =new Vector2(1.65f,-2.09f);
		}

		// When the hammer is dropped on the first nail, it is pinned at a fixed spot and both
		// animators play for 1.5 s while the hammering sound runs.
		if (gameObject.transform.name == "hammer" && col.transform.name == "nailani2a") 	
		{
			iTween.Stop(GameObject.Find("hand4"));
			GameObject.Find("ham").GetComponent<AudioSource> ().Play();	
			GameObject.Find("hand4").GetComponent<SpriteRenderer> ().enabled = false;
			gameObject.transform.localPosition =new Vector2(2.12f,-1.19f);
			// Removing Drag and both colliders keeps the hammer from being moved or retriggered
			// during the animation; the swing branch later re-enables the hammer collider.
			Destroy(GetComponent<Drag>());
			col.gameObject.GetComponent <BoxCollider> ().enabled = false;
			gameObject.GetComponent <BoxCollider> ().enabled = false;
			gameObject.GetComponent<Animator>().enabled = true;
			col.gameObject.GetComponent<Animator>().enabled = true;
			yield return new WaitForSeconds (1.5f);
			GameObject.Find("ham").GetComponent<AudioSource> ().Stop();	
			// After the wait, the animators are turned off, the nail is hidden and the hammer
			// returns to its rest position with zero rotation.
			gameObject.GetComponent<Animator>().enabled = false;
			col.gameObject.GetComponent<Animator>().enabled = false;
			col.gameObject.GetComponent<SpriteRenderer>().enabled=false;
			GameObject.Find("g1").GetComponent<ParticleSystem>().Play();
			gameObject.transform.localPosition =new Vector2(0.08f,-2.32f);
			iTween.RotateTo (gameObject, iTween.Hash ("z", 0f, "time", 0.01f, "islocal" ,true)); 
			GameObject.Find("great").GetComponent<AudioSource> ().Play();
			// Enabling the swing1 and swing colliders arms the swing branch, and the hand4 and
			// swing hints now point there.
			GameObject.Find("swing1").GetComponent<BoxCollider>().enabled = true;
			GameObject.Find("swing").GetComponent<BoxCollider>().enabled = true;
			GameObject.Find("hand4").GetComponent<SpriteRenderer> ().enabled = true;
			GameObject.Find("hand4").transform.localPosition =new Vector2(-0.15f,-1.43f);
			iTween.MoveTo(GameObject.Find("hand4"), iTween.Hash("x", -1.68f, "y", -0.7f, "time", 1f, "islocal" , true,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.pingPong));
			iTween.ScaleTo(GameObject.Find("swing"), iTween.Hash("x", 1.3f, "y", 1.3f, "time", 1f, "easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.pingPong));
		}
		
		// Placing the swing does the same sprite swap as the bench, then brings back the hammer
		// collider and the nail button for the second nail.
		if (gameObject.transform.name == "swing1" && col.transform.name == "swing") 	
		{
			GameObject.Find("pick").GetComponent<AudioSource> ().Play();
			iTween.Stop(GameObject.Find("hand4"));
			GameObject.Find("p3").GetComponent<ParticleSystem>().Play();	
			col.gameObject.GetComponent <BoxCollider> ().enabled = false;
			gameObject.GetComponent<BoxCollider>().enabled = false;
			gameObject.GetComponent<SpriteRenderer>().enabled=true;
			col.gameObject.GetComponent<SpriteRenderer>().enabled=false;
			GameObject.Find("hand4").transform.localPosition =new Vector2(1.65f,-2.09f);
			GameObject.Find("hammer").GetComponent<BoxCollider>().enabled=true;
			// The nail button is reused for the second nail: its ActionUp string is changed before
			// it is re-enabled and pulsed.
			GameObject.Find("nail").GetComponent<tk2dButton>().ActionUp="nailandhammer3";
			GameObject.Find("nail").GetComponent<tk2dButton>().enabled=true;
			iTween.ScaleTo(GameObject.Find("nail"), iTween.Hash("x", 1.3f, "y", 1.3f, "time", 1f, "easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.pingPong));
		}
		
		// The hammer on the second nail repeats the first-nail sequence with its own positions and
		// particles, then ends the level: chair_repair slides to local x 7.44 and the next button
		// is shown and enabled.
		if (gameObject.transform.name == "hammer" && col.transform.name == "nailani3a") 	
		{
			iTween.Stop(GameObject.Find("hand4"));
			GameObject.Find("ham").GetComponent<AudioSource> ().Play();	
			GameObject.Find("hand4").GetComponent<SpriteRenderer> ().enabled = false;
			gameObject.transform.localPosition =new Vector2(-1.65f,-0.85f);
			Destroy(GetComponent<Drag>());
			col.gameObject.GetComponent <BoxCollider> ().enabled = false;
			gameObject.GetComponent <BoxCollider> ().enabled = false;
			gameObject.GetComponent<Animator>().enabled = true;
			col.gameObject.GetComponent<Animator>().enabled = true;
			yield return new WaitForSeconds (1.5f);
			GameObject.Find("ham").GetComponent<AudioSource> ().Stop();	
			gameObject.GetComponent<Animator>().enabled = false;
			col.gameObject.GetComponent<Animator>().enabled = false;
			col.gameObject.GetComponent<SpriteRenderer>().enabled=false;
			GameObject.Find("g2").GetComponent<ParticleSystem>().Play();
			gameObject.transform.localPosition =new Vector2(0.08f,-2.32f);
			iTween.RotateTo (gameObject, iTween.Hash ("z", 0f, "time", 0.01f, "islocal" ,true)); 
			iTween.MoveTo(GameObject.Find("chair_repair"), iTween.Hash("x",7.44f, "time", 1f, "islocal",true, "easetype", iTween.EaseType.easeInOutBack ));
			GameObject.Find("amazing").GetComponent<AudioSource> ().Play();
			GameObject.Find("star2a").GetComponent<ParticleSystem>().Play();
			GameObject.Find("next").GetComponent<SpriteRenderer>().enabled=true;
			GameObject.Find("next").GetComponent<tk2dButton>().enabled=true;
			GameObject.Find("CompltPartical").GetComponent<ParticleSystem>().Play();
		}
	}
}
