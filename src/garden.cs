/*
 * Animates a scene when it starts and handles two nail-and-hammer button actions plus a scene
 * change. Start runs as a coroutine: it moves the trail renderers onto a shared sorting layer,
 * starts looping cloud, leaf, wrapper and cloth tweens, and brings a text object in, then moves it
 * out three seconds later. Every object is looked up by name with GameObject.Find, which only
 * finds active objects.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class garden : MonoBehaviour
{
	/// <summary>
	/// Start touches only indexes 0 to 12, so this array must hold at least 13 entries.
	/// </summary>
	public TrailRenderer[] trail2;
	public TrailRenderer trail2a;
	IEnumerator Start(){
		// Every trail gets layer "bg" and order 5, so all trails draw at the same depth within
		// that layer.
		for(int i=0;i<13;i++){
				trail2[i].sortingLayerName="bg";
				trail2[i].sortingOrder=5;
		}
		trail2a.sortingLayerName="bg";
		trail2a.sortingOrder=5;
		iTween.MoveTo(GameObject.Find("text"),iTween.Hash("x",2.76f,"y",2.72f,"time",1f,"easetype",iTween.EaseType.easeInOutBounce));
		// The loop type restarts each cloud from its starting local position, so cloud1 glides to
		// x -5.4 over 8 seconds, then jumps back and repeats.
		iTween.MoveTo(GameObject.Find("cloud1"),iTween.Hash("x",-5.4f,"time",8f,"islocal",true,"easetype", iTween.EaseType.linear,"looptype", iTween.LoopType.loop));
		iTween.MoveTo(GameObject.Find("cloud2"),iTween.Hash("x",5.8f,"time",10f,"islocal",true,"easetype", iTween.EaseType.linear,"looptype", iTween.LoopType.loop));
		// Ping-pong swings each scale between its current value and 1.3 and back, taking 1 second
		// each way, without end.
		iTween.ScaleTo(GameObject.Find("leaf1"),iTween.Hash("x",1.3f,"y",1.3f,"time",1f,"easetype", iTween.EaseType.linear,"looptype", iTween.LoopType.pingPong)); 
		iTween.ScaleTo(GameObject.Find("leaf2"),iTween.Hash("x",1.3f,"y",1.3f,"time",1f,"easetype", iTween.EaseType.linear,"looptype", iTween.LoopType.pingPong));
		iTween.ScaleTo(GameObject.Find("leaf3"),iTween.Hash("x",1.3f,"y",1.3f,"time",1f,"easetype", iTween.EaseType.linear,"looptype", iTween.LoopType.pingPong));
		iTween.ScaleTo(GameObject.Find("leaf4"),iTween.Hash("x",1.3f,"y",1.3f,"time",1f,"easetype", iTween.EaseType.linear,"looptype", iTween.LoopType.pingPong));
		iTween.ScaleTo(GameObject.Find("leaf5"),iTween.Hash("x",1.3f,"y",1.3f,"time",1f,"easetype", iTween.EaseType.linear,"looptype", iTween.LoopType.pingPong));
		iTween.ScaleTo(GameObject.Find("leaf6"),iTween.Hash("x",1.3f,"y",1.3f,"time",1f,"easetype", iTween.EaseType.linear,"looptype", iTween.LoopType.pingPong));
		iTween.ScaleTo(GameObject.Find("leaf7"),iTween.Hash("x",1.3f,"y",1.3f,"time",1f,"easetype", iTween.EaseType.linear,"looptype", iTween.LoopType.pingPong));
		iTween.ScaleTo(GameObject.Find("leaf8"),iTween.Hash("x",1.3f,"y",1.3f,"time",1f,"easetype", iTween.EaseType.linear,"looptype", iTween.LoopType.pingPong));
		iTween.ScaleTo(GameObject.Find("wrapper"),iTween.Hash("x",1.3f,"y",1.3f,"time",1f,"easetype", iTween.EaseType.linear,"looptype", iTween.LoopType.pingPong));
		iTween.ScaleTo(GameObject.Find("wrapper2"),iTween.Hash("x",1.3f,"y",1.3f,"time",1f,"easetype", iTween.EaseType.linear,"looptype", iTween.LoopType.pingPong));
		iTween.ScaleTo(GameObject.Find("wrapper3"),iTween.Hash("x",1.3f,"y",1.3f,"time",1f,"easetype", iTween.EaseType.linear,"looptype", iTween.LoopType.pingPong));	
		// Neighbouring cloths rotate to opposite angles (+7 and -7 degrees around local z), so
		// they sway out of step.
		iTween.RotateTo(GameObject.Find("cloth1"),iTween.Hash("z",7f,"time",1f,"islocal",true,"easetype", iTween.EaseType.linear,"looptype", iTween.LoopType.pingPong));
		iTween.RotateTo(GameObject.Find("cloth2"),iTween.Hash("z",-7f,"time",1f,"islocal",true,"easetype", iTween.EaseType.linear,"looptype", iTween.LoopType.pingPong));
		iTween.RotateTo(GameObject.Find("cloth3"),iTween.Hash("z",7f,"time",1f,"islocal",true,"easetype", iTween.EaseType.linear,"looptype", iTween.LoopType.pingPong));
		iTween.RotateTo(GameObject.Find("cloth4"),iTween.Hash("z",-7f,"time",1f,"islocal",true,"easetype", iTween.EaseType.linear,"looptype", iTween.LoopType.pingPong));
		iTween.RotateTo(GameObject.Find("cloth5"),iTween.Hash("z",7f,"time",1f,"islocal",true,"easetype", iTween.EaseType.linear,"looptype", iTween.LoopType.pingPong));
		iTween.RotateTo(GameObject.Find("cloth6"),iTween.Hash("z",-7f,"time",1f,"islocal",true,"easetype", iTween.EaseType.linear,"looptype", iTween.LoopType.pingPong));
		// The wait counts from when the tweens were started, so the text arrives after 1 second
		// and holds for about 2 more before leaving.
		yield return new WaitForSeconds(3);
		iTween.MoveTo(GameObject.Find("text"),iTween.Hash("x",2.76f,"y",8.28f,"time",1f,"easetype",iTween.EaseType.linear));

		
	}
	void Update ()
	{

	}
	public void nextscene(){

		// Loads the scene at build index 0, then calls DorbeVan.ShowUnityAd.
		Application.LoadLevel(0);
		DorbeVan.ShowUnityAd();
	}
	/// <summary>
	/// Differs from nailandhammer3 only in which nailani object it shows and where hand4 moves.
	/// </summary>
	public void nailandhammer2(){
		GameObject.Find("btnsound").GetComponent<AudioSource>().Play();
		// Ends at scale 1 on x and y.
		iTween.ScaleTo(GameObject.Find("nail"),iTween.Hash("x",1f,"y",1f,"time",1f,"easetype", iTween.EaseType.linear));
		GameObject.Find("nailani2a").GetComponent<SpriteRenderer>().enabled=true;
		GameObject.Find("nailani2a").GetComponent<BoxCollider>().enabled=true;
		// AddComponent adds a new Drag each time this runs, so repeated calls leave several Drag
		// components on the hammer.
		GameObject.Find("hammer").AddComponent<Drag>();
		GameObject.Find("nail").GetComponent<tk2dButton>().enabled=false;
		GameObject.Find("hand4").GetComponent<SpriteRenderer>().enabled=true;
		// Placing hand4 at local (0.63, -2) before the tween means every ping-pong starts from
		// this same point, whatever its earlier position.
		GameObject.Find("hand4").transform.localPosition=new Vector2(0.63f,-2f);
		// hand4 swings between (0.63, -2) and local (2.2, -0.95), taking 1 second each way.
		iTween.MoveTo(GameObject.Find("hand4"),iTween.Hash("x",2.2f,"y",-0.95f,"time",1f,"islocal",true,"easetype", iTween.EaseType.linear,"looptype", iTween.LoopType.pingPong));

	}
	public void nailandhammer3(){
		GameObject.Find("btnsound").GetComponent<AudioSource>().Play();
		iTween.ScaleTo(GameObject.Find("nail"),iTween.Hash("x",1f,"y",1f,"time",1f,"easetype", iTween.EaseType.linear));
		GameObject.Find("nailani3a").GetComponent<SpriteRenderer>().enabled=true;
		GameObject.Find("nailani3a").GetComponent<BoxCollider>().enabled=true;
		GameObject.Find("hammer").AddComponent<Drag>();
		GameObject.Find("nail").GetComponent<tk2dButton>().enabled=false;
		GameObject.Find("hand4").GetComponent<SpriteRenderer>().enabled=true;
		GameObject.Find("hand4").transform.localPosition=new Vector2(0.63f,-2f);
		// Same start point as nailandhammer2, but the far end is (-1.7, -0.57), to the left
		// instead of the right.
		iTween.MoveTo(GameObject.Find("hand4"),iTween.Hash("x",-1.7f,"y",-0.57f,"time",1f,"islocal",true,"easetype", iTween.EaseType.linear,"looptype", iTween.LoopType.pingPong));

	}

	
}
