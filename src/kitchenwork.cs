/*
 * Runs one kitchen repair level. Start sets the trail sort order, resets the GameManager fields
 * the level uses and starts the pulsing hints. Each public method is a button callback that
 * finishes one chore and unlocks the next one by enabling colliders, buttons or a Drag component.
 * Every call looks objects up by name with GameObject.Find, so renaming a scene object breaks the
 * step that uses it. The tile chore runs in stages: tile_repair2a moves the robot, iTween then
 * calls delayfortile when that move ends, and delayfortile enables offbtn so that offbtntile2 can
 * finish the level and show the next button.
 */
using UnityEngine;
using System.Collections;

public class kitchenwork : MonoBehaviour {
	
	/// <summary>
	/// viper2a and jharu2a are assigned in the Inspector rather than found by name; each has its
	/// button and collider switched off once it has been used.
	/// </summary>
	public GameObject viper2a;
	public GameObject jharu2a;
	/// <summary>
	/// Start reads trail1 at indexes 0 to 12, so the array must hold at least 13 entries or
	/// IndexOutOfRangeException is thrown.
	/// </summary>
	public TrailRenderer[]trail1;
	public TrailRenderer trail1b;
	/// <summary>
	/// Start is a coroutine because it waits three seconds before moving the text away again.
	/// </summary>
	IEnumerator Start () {
		for(int p=0;p<13;p++){
			// Each trail goes on the "bg" sorting layer with order 5, so it is drawn in the same
			// 2D sprite ordering as the background objects.
			trail1[p].sortingLayerName="bg";
			trail1[p].sortingOrder=5;
		}
		trail1b.sortingLayerName="bg";
		trail1b.sortingOrder=5;
			
		
	
		// Brings the text object to (2.76, 2.72) with a bounce; the move after the wait below
		// sends it back up.
		iTween.MoveTo(GameObject.Find("text"), iTween.Hash("x", 2.76f,"y", 2.72f,"time", 1f, "easetype", iTween.EaseType.easeInOutBounce));
			
		// Resets shared GameManager fields when the level starts. In this class spraying3 becomes
		// true again only in window_repiar2a.
		GameManager.Instance.f7=false;
		GameManager.Instance.f8=false;
		GameManager.Instance.f9=false;
		GameManager.Instance.f10=false;
		
		GameManager.Instance.f11=false;
		GameManager.Instance.f12=false;
		GameManager.Instance.spraying3=false;
		GameManager.Instance.m=0;
		GameManager.Instance.walla=false;
		GameManager.Instance.wallb=false;
		// Each of these pickups pulses between its current scale and 1.3 in a one-second ping-pong
		// loop.
		iTween.ScaleTo(GameObject.Find ("apple"), iTween.Hash("x",1.3f , "y", 1.3f, "time",1f,"easetype", iTween.EaseType.linear,"looptype", iTween.LoopType.pingPong));
		iTween.ScaleTo(GameObject.Find ("wrapper"), iTween.Hash("x",1.3f , "y", 1.3f, "time",1f,"easetype", iTween.EaseType.linear,"looptype", iTween.LoopType.pingPong));
		iTween.ScaleTo(GameObject.Find ("banana"), iTween.Hash("x",1.3f , "y", 1.3f, "time",1f,"easetype", iTween.EaseType.linear,"looptype", iTween.LoopType.pingPong));
		iTween.ScaleTo(GameObject.Find ("wrapper2"), iTween.Hash("x",1.3f , "y", 1.3f, "time",1f,"easetype", iTween.EaseType.linear,"looptype", iTween.LoopType.pingPong));
		iTween.ScaleTo(GameObject.Find ("wrapper3"), iTween.Hash("x",1.3f , "y", 1.3f, "time",1f,"easetype", iTween.EaseType.linear,"looptype", iTween.LoopType.pingPong));
		iTween.ScaleTo(GameObject.Find ("wraper4"), iTween.Hash("x",1.3f , "y", 1.3f, "time",1f,"easetype", iTween.EaseType.linear,"looptype", iTween.LoopType.pingPong));
		iTween.ScaleTo(GameObject.Find ("wraper5"), iTween.Hash("x",1.3f , "y", 1.3f, "time",1f,"easetype", iTween.EaseType.linear,"looptype", iTween.LoopType.pingPong));
		iTween.ScaleTo(GameObject.Find ("banana1"), iTween.Hash("x",1.3f , "y", 1.3f, "time",1f,"easetype", iTween.EaseType.linear,"looptype", iTween.LoopType.pingPong));
		
			// After three seconds the text moves to y 8.28 over one second and keeps x at 2.76.
			yield return new WaitForSeconds (3f);
			iTween.MoveTo(GameObject.Find("text"), iTween.Hash("x", 2.76f,"y", 8.28f,"time", 1f, "easetype", iTween.EaseType.linear));
			
		
		

	}
	
	// Update is called once per frame
	void Update () {
	
	}
	/// <summary>
	/// Unlocks a level only when the level just played is the highest one unlocked. With level 3
	/// and level_info 3, level_info becomes 4; replaying level 2 leaves it at 3. The method then
	/// loads build scene 1 and calls DorbeVan.ShowInterstitial.
	/// </summary>
	public void nextscene(){
		if(PlayerPrefs.GetInt("level")==PlayerPrefs.GetInt("level_info"))
		{
			PlayerPrefs.SetInt("level_info",PlayerPrefs.GetInt("level_info")+1);
			
		}
		Application.LoadLevel(1);
		DorbeVan.ShowInterstitial();
		
	}
	/// <summary>
	/// First stage of the tile repair. It plays the click sound, disables both robot buttons, hides
	/// robot3 and shows robot1, destroys the old tile, shows tile1a with its crack and starts the
	/// robot moving. iTween calls delayfortile on this object when that one-second move ends.
	/// </summary>
	public void tile_repair2a(){
		
		GameObject.Find ("btnsound").GetComponent<AudioSource> ().Play ();
		GameObject.Find ("onbtn").GetComponent<tk2dButton> ().enabled=false;
		GameObject.Find ("offbtn").GetComponent<tk2dButton> ().enabled=false;
		GameObject.Find ("robot3").GetComponent<SpriteRenderer> ().enabled=false;
		GameObject.Find ("robot1").GetComponent<SpriteRenderer> ().enabled=true;
		Destroy(GameObject.Find ("tile"));
		GameObject.Find ("tile1a").GetComponent<SpriteRenderer> ().enabled=true;
		GameObject.Find ("crack1a").GetComponent<SpriteRenderer> ().enabled=true;
		iTween.MoveTo(GameObject.Find("robot"), iTween.Hash("x", 9.49f,"y", -2.31f,"time", 1f,"islocal",true ,"easetype", iTween.EaseType.linear,"OnComplete","delayfortile","OnCompleteTarget",gameObject));
		
	}
	/// <summary>
	/// Second stage. After 1.2 s it hides the crack and sends the robot back to local x -2.3. After
	/// another 1.5 s it stands tile1a upright under kitchwork, and it ends by showing and enabling
	/// offbtn while onbtn stays off, so offbtntile2 is the only step that can follow.
	/// </summary>
	IEnumerator delayfortile (){
		yield return new WaitForSeconds (1.2f);
		
		GameObject.Find ("crack1a").GetComponent<SpriteRenderer> ().sortingOrder=0;
		GameObject.Find ("crack1a").GetComponent<SpriteRenderer> ().enabled=false;
		iTween.MoveTo(GameObject.Find("robot"), iTween.Hash("x", -2.3f,"time", 1f,"islocal",true ,"easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds (1.5f);
		GameObject.Find ("tile1a").GetComponent<SpriteRenderer> ().sortingOrder=1;
		
		// A 0.01 s rotation to z 0 snaps the tile upright at once.
		iTween.RotateTo(GameObject.Find("tile1a"), iTween.Hash("z",0f,"time", 0.01f, "easetype", iTween.EaseType.linear));
		GameObject.Find ("tile1a").transform.parent=GameObject.Find ("kitchwork").transform;
		GameObject.Find ("crack1a").transform.parent=GameObject.Find ("kitchwork").transform;
		// Setting transform.parent keeps the world position, so the local position is assigned
		// afterwards to place the tile relative to kitchwork.
		GameObject.Find ("tile1a").transform.localPosition=new Vector2 (-2.28f,-2.71f);
		GameObject.Find ("robot1").GetComponent<SpriteRenderer> ().enabled=false;
		GameObject.Find ("robot3").GetComponent<SpriteRenderer> ().enabled=true;
		GameObject.Find ("onbtn").GetComponent<SpriteRenderer> ().enabled=false;
		GameObject.Find ("onbtn").GetComponent<tk2dButton> ().enabled=false;
		GameObject.Find ("offbtn").GetComponent<SpriteRenderer> ().enabled=true;
		GameObject.Find ("offbtn").GetComponent<tk2dButton> ().enabled=true;
		
		
	
	}
	/// <summary>
	/// Final step. It disables offbtn, moves the robot out to (9.49, -2.31), plays the star and
	/// completion particles and shows and enables the next button.
	/// </summary>
	public void offbtntile2(){
		GameObject.Find ("offbtn").GetComponent<tk2dButton> ().enabled=false;
		iTween.MoveTo(GameObject.Find("robot"), iTween.Hash("x", 9.49f,"y", -2.31f,"time", 1f,"islocal",true ,"easetype", iTween.EaseType.linear));
		
		
		
		GameObject.Find ("star2").GetComponent<ParticleSystem>().Play();
		
		GameObject.Find ("next").GetComponent<SpriteRenderer> ().enabled=true;
		GameObject.Find ("next").GetComponent<tk2dButton>().enabled=true;
		GameObject.Find ("CompltPartical").GetComponent<ParticleSystem>().Play();
		
	}
	/// <summary>
	/// Replaces the closed sprites close1 and close2 with door1 and door2. It also turns off
	/// close1's button, collider and sprite so it cannot be pressed again, enables the colliders of
	/// item1 and item1a and starts item1 pulsing.
	/// </summary>
	public void opendoor(){
		
		GameObject.Find ("btnsound").GetComponent<AudioSource> ().Play ();
		GameObject.Find ("hand4").GetComponent<SpriteRenderer> ().enabled=false;
		GameObject.Find ("close1").GetComponent<tk2dButton> ().enabled=false;
		GameObject.Find ("close1").GetComponent<BoxCollider> ().enabled=false;
		GameObject.Find ("close1").GetComponent<SpriteRenderer> ().enabled=false;
		GameObject.Find ("close2").GetComponent<SpriteRenderer> ().enabled=false;
		GameObject.Find ("door1").GetComponent<SpriteRenderer> ().enabled=true;
		GameObject.Find ("door2").GetComponent<SpriteRenderer> ().enabled=true;
		
		GameObject.Find ("item1").GetComponent<BoxCollider> ().enabled=true;
		GameObject.Find ("item1a").GetComponent<BoxCollider> ().enabled=true;
		iTween.ScaleTo(GameObject.Find ("item1"), iTween.Hash("x",1.3f , "y", 1.3f, "time",1f,"easetype", iTween.EaseType.linear,"looptype", iTween.LoopType.pingPong));
	}
	/// <summary>
	/// Follows offdoors, which enabled the stove button and started its pulse. It disables the
	/// stove, scales it back to 1, shrinks fire to 0.01 over 0.8 s and stops FireboltParticle. It
	/// then slides chair_repair to local x 0.27, enables and pulses nail, and moves hand3 next to
	/// it.
	/// </summary>
	public void switchoff(){
		GameObject.Find ("btnsound").GetComponent<AudioSource> ().Play ();
		GameObject.Find ("stove").GetComponent<tk2dButton> ().enabled=false;
		GameObject.Find ("stove").GetComponent<BoxCollider> ().enabled=false;
		iTween.ScaleTo(GameObject.Find ("stove"), iTween.Hash("x",1f , "y", 1f, "time",1f,"easetype", iTween.EaseType.linear));
		GameObject.Find ("hand4").GetComponent<SpriteRenderer> ().enabled=false;
		iTween.ScaleTo(GameObject.Find ("fire"), iTween.Hash("x",0.01f , "y", 0.01f, "time",0.8f,"easetype", iTween.EaseType.linear));
		GameObject.Find ("FireboltParticle").GetComponent<ParticleSystem>().Stop();
		
		iTween.MoveTo(GameObject.Find("chair_repair"), iTween.Hash("x",0.27f,"time", 1f,"islocal",true, "easetype", iTween.EaseType.easeInOutBack));
		GameObject.Find ("nail").GetComponent<tk2dButton> ().enabled=true;
		iTween.ScaleTo(GameObject.Find ("nail"), iTween.Hash("x",1.3f , "y", 1.3f, "time",2f,"easetype", iTween.EaseType.linear,"looptype", iTween.LoopType.pingPong));
		GameObject.Find ("hand3").transform.localPosition=new Vector2 (1.7f,-2.1f);
		
	}
	
	/// <summary>
	/// Loops hand3 between (0.66, -2.01) and (1.87, -0.44), returns nail to scale 1, enables the
	/// sprite and collider of nailani2 and adds a Drag component to hammer. The nail button is
	/// disabled in the same call.
	/// </summary>
	public void nailandhammer(){
		GameObject.Find ("btnsound").GetComponent<AudioSource> ().Play ();
		
		GameObject.Find ("hand3").transform.localPosition=new Vector2 (0.66f,-2.01f);
		iTween.MoveTo(GameObject.Find("hand3"), iTween.Hash("x",1.87f,"y",-0.44f,"time", 1f,"islocal",true, "easetype", iTween.EaseType.linear,"looptype", iTween.LoopType.pingPong));
		iTween.ScaleTo(GameObject.Find ("nail"), iTween.Hash("x",1f , "y", 1f, "time",1f,"easetype", iTween.EaseType.linear));
		GameObject.Find ("nailani2").GetComponent<SpriteRenderer> ().enabled=true;
		GameObject.Find ("nailani2").GetComponent<BoxCollider> ().enabled=true;
		GameObject.Find ("hammer").AddComponent<Drag>();
		GameObject.Find ("nail").GetComponent<tk2dButton> ().enabled=false;
	}
	/// <summary>
	/// Shows hand4 at (1.48, 1.5), plays the Gud particles, returns walltool1a to scale 1 and
	/// disables its button. It also slides wall_tool1a in to local x 0.46 and makes it draggable
	/// with Drag.
	/// </summary>
	public void wall_repiar1(){
		GameObject.Find ("btnsound").GetComponent<AudioSource> ().Play ();
		GameObject.Find ("hand4").GetComponent<SpriteRenderer> ().enabled=true;
		GameObject.Find ("hand4").transform.localPosition=new Vector2(1.48f,1.5f);
		GameObject.Find ("Gud").GetComponent<ParticleSystem>().Play();
		iTween.ScaleTo(GameObject.Find ("walltool1a"), iTween.Hash("x",1f , "y", 1f, "time",1f,"easetype", iTween.EaseType.linear));
		iTween.MoveTo(GameObject.Find("wall_tool1a"), iTween.Hash("x",0.46f, "time", 1f,"islocal",true, "easetype", iTween.EaseType.easeInOutBack));
		GameObject.Find ("wall_tool1a").AddComponent<Drag>();
		GameObject.Find ("walltool1a").GetComponent<tk2dButton> ().enabled=false;
	}
	
		
	/// <summary>
	/// Moves hand5 to (1.94, -2.48), disables the button and collider of viper2a and returns it to
	/// scale 1. It slides viper3a in to local x 0.46 and enables the collider of dust1a.
	/// </summary>
	public void viper_lgao2a(){
		GameObject.Find ("btnsound").GetComponent<AudioSource> ().Play ();
		
		GameObject.Find ("hand5").GetComponent<SpriteRenderer> ().enabled=true;
		
		GameObject.Find ("hand5").transform.localPosition=new Vector2(1.94f,-2.48f);
		viper2a.GetComponent<tk2dButton> ().enabled=false;
		viper2a.GetComponent<BoxCollider>().enabled=false;
		GameObject.Find ("Gud").GetComponent<ParticleSystem>().Play();
		iTween.ScaleTo(viper2a, iTween.Hash("x",1f , "y", 1f, "time",1f,"easetype", iTween.EaseType.linear));
		iTween.MoveTo(GameObject.Find("viper3a"), iTween.Hash("x",0.46f, "time", 1f,"islocal",true, "easetype", iTween.EaseType.easeInOutBack));
		viper2a.GetComponent<tk2dButton> ().enabled=false;
		GameObject.Find ("dust1a").GetComponent<BoxCollider> ().enabled=true;
		
		
	}
	/// <summary>
	/// Works like viper_lgao2a for jharu2a. It slides jharu3a in, moves hand5 to (-3.87, 0.65) and
	/// enables the collider of jala1a1.
	/// </summary>
	public void jharu_lgao2a(){
		
		GameObject.Find ("btnsound").GetComponent<AudioSource> ().Play ();
		GameObject.Find ("Gud").GetComponent<ParticleSystem>().Play();
		GameObject.Find ("hand5").transform.localPosition=new Vector2 (-3.87f,0.65f);
		GameObject.Find ("hand5").GetComponent<SpriteRenderer> ().enabled=true;
		iTween.ScaleTo(jharu2a, iTween.Hash("x",1f , "y", 1f, "time",1f,"easetype", iTween.EaseType.linear));
		iTween.MoveTo(GameObject.Find("jharu3a"), iTween.Hash("x",0.46f, "time", 1f,"islocal",true, "easetype", iTween.EaseType.easeInOutBack));
		jharu2a.GetComponent<tk2dButton> ().enabled=false;
		jharu2a.GetComponent<BoxCollider> ().enabled=false;
		GameObject.Find ("jala1a1").GetComponent<BoxCollider> ().enabled=true;
		
	}
	/// <summary>
	/// Loops hand4 between (3.77, 1.17) and (2.69, 2.13), disables spray2a, slides window_tool2a to
	/// local x 3.59 and makes it draggable. It also sets spraying3, which Start cleared.
	/// </summary>
	public void window_repiar2a(){
		GameObject.Find ("btnsound").GetComponent<AudioSource> ().Play ();
		GameObject.Find ("hand4").transform.localPosition=new Vector2(3.77f,1.17f);
		GameObject.Find ("hand4").GetComponent<SpriteRenderer> ().enabled=true;
		iTween.MoveTo(GameObject.Find("hand4"), iTween.Hash("x", 2.69f,"y", 2.13f,"time", 1f,"islocal",true , "easetype", iTween.EaseType.linear,"looptype", iTween.LoopType.pingPong));
		GameObject.Find ("spray2a").GetComponent<tk2dButton> ().enabled=false;
		GameObject.Find ("spray2a").GetComponent<BoxCollider> ().enabled=false;
		
		// An x scale of -1 mirrors spray2a horizontally.
		iTween.ScaleTo(GameObject.Find ("spray2a"), iTween.Hash("x", -1f, "y", 1f, "time",1f,"easetype", iTween.EaseType.linear));
		GameObject.Find ("Gud").GetComponent<ParticleSystem>().Play();
		iTween.MoveTo(GameObject.Find("window_tool2a"), iTween.Hash("x",3.59f, "time", 1f,"islocal",true, "easetype", iTween.EaseType.easeInOutBack));
		GameManager.Instance.spraying3=true;
		GameObject.Find ("window_tool2a").AddComponent<Drag>();
	}
	/// <summary>
	/// Closes the doors again by swapping door1 and door2 back to close1 and close2 and plays g1.
	/// It then moves hand4 to the stove and enables the stove's button with a pulse, which
	/// switchoff needs.
	/// </summary>
	public void offdoors(){
		GameObject.Find ("btnsound").GetComponent<AudioSource> ().Play ();
		GameObject.Find ("close1").GetComponent<SpriteRenderer> ().enabled=true;
		GameObject.Find ("close2").GetComponent<SpriteRenderer> ().enabled=true;
		GameObject.Find ("door1").GetComponent<SpriteRenderer> ().enabled=false;
		GameObject.Find ("door2").GetComponent<SpriteRenderer> ().enabled=false;
		GameObject.Find ("g1").GetComponent<ParticleSystem>().Play();
		
		GameObject.Find ("hand4").transform.localPosition=new Vector2 (-0.05f,0.54f);
		GameObject.Find ("stove").GetComponent<tk2dButton> ().enabled=true;
		iTween.ScaleTo(GameObject.Find ("stove"), iTween.Hash("x",1.3f , "y", 1.3f, "time",1f,"easetype", iTween.EaseType.linear,"looptype", iTween.LoopType.pingPong));
		
	}
}
