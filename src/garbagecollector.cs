/*
 * Runs a cleaning and repair mini-game from one MonoBehaviour whose collision handler behaves
 * differently depending on the tag or name of its own object and of the object that hit it. Some
 * collisions act at once: binning garbage, placing food, fitting chair legs and hammering nails.
 * Others only raise a flag on GameManager.Instance. Update then fades the hit sprite frame by
 * frame and, once it is fully transparent, unlocks the next step. GameManager.Instance.j orders
 * the wiping steps so viper1 and jharu1 clean their targets in a fixed sequence. Each finished
 * step enables the colliders, buttons and hint hand for the next one.
 */
using UnityEngine;
using System.Collections;

/// <summary>
/// Which branches of OnCollisionEnter can fire depends on the object this component sits on,
/// because every branch tests this object's own tag or name first.
/// </summary>
public class garbagecollector : MonoBehaviour
{
	/// <summary>
	/// Starts at 1, so the bin is finished after five garbage items arrive (1 + 5 = 6).
	/// </summary>
	public int count=1;
	void Start () 
	{
	}
	/// <summary>
	/// Each flag block runs every frame while its flag is set and lowers the target sprite's alpha
	/// by 0.0012. Once alpha is at or below zero, it does its completion work once and clears the
	/// flag. The step is per Update call, not scaled by Time.deltaTime: from alpha 1 it takes 834
	/// frames (1 / 0.0012 ≈ 833.3), about 14 seconds at 60 fps. Each active instance of this
	/// component subtracts its own step from the same sprite.
	/// </summary>
	void Update () 
	{
		// The fade builds a new Color with RGB forced to 1, so any tint on the sprite becomes
		// white while it fades. Finishing crack3 enables wall_crack1's collider, which makes the
		// crack order 3, then 1, then 2.
		if (GameManager.Instance.cr3) 
		{
			GameObject.Find("wall_crack3").GetComponent<SpriteRenderer>().color=new Color(1,1,1,GameObject.Find("wall_crack3").GetComponent<SpriteRenderer>().color.a-0.0012f);
			if(GameObject.Find("wall_crack3").GetComponent<SpriteRenderer>().color.a<=0)
			{
				// wall_tool is put back at (0.46, 1.32), so each crack starts with the tool at the
				// same spot.
				GameObject.Find("wall_tool").transform.localPosition=new Vector2(0.46f,1.32f);
				GameObject.Find("p3").GetComponent<ParticleSystem>().Play();
				GameObject.Find("hand1").GetComponent<SpriteRenderer>().enabled=true;
				GameObject.Find("hand1").transform.localPosition=new Vector2(-2.18f,1.69f);
				GameObject.Find("wall_crack1").GetComponent<BoxCollider>().enabled=true;
				// Clearing the flag is what makes this block run once; left set, the completion
				// work would repeat every frame because alpha stays at or below zero.
				GameManager.Instance.cr3=false;
			}
		}
		if (GameManager.Instance.cr) 
		{
			GameObject.Find("wall_crack1").GetComponent<SpriteRenderer>().color=new Color(1,1,1,GameObject.Find("wall_crack1").GetComponent<SpriteRenderer>().color.a-0.0012f);
			if(GameObject.Find("wall_crack1").GetComponent<SpriteRenderer>().color.a<=0)
			{
				GameObject.Find("wall_tool").transform.localPosition=new Vector2(0.46f,1.32f
);
				// Finishing crack1 moves hand1 to a new hint spot and enables wall_crack2's
				// collider, the next crack in the order.
				GameObject.Find("p4").GetComponent<ParticleSystem>().Play();
				GameObject.Find("hand1").GetComponent<SpriteRenderer>().enabled=true;
				GameObject.Find("hand1").transform.localPosition=new Vector2(-3.44f,0.7f);
				GameObject.Find("wall_crack2").GetComponent<BoxCollider>().enabled=true;
				GameManager.Instance.cr=false;
			}
		}
		// Last crack: wall_tool is hidden and loses its Drag so it can no longer be moved, and
		// viper and dust are enabled for the wiping stage that d1 handles.
		if (GameManager.Instance.cr2) 
		{
			GameObject.Find("wall_crack2").GetComponent<SpriteRenderer>().color=new Color(1,1,1,GameObject.Find("wall_crack2").GetComponent<SpriteRenderer>().color.a-0.0012f);
			if(GameObject.Find("wall_crack2").GetComponent<SpriteRenderer>().color.a<=0)
			{
				GameObject.Find("wall_tool").transform.localPosition=new Vector2(0.46f,1.32f);
				GameObject.Find("p5").GetComponent<ParticleSystem>().Play();
				GameObject.Find("wall_tool").GetComponent<SpriteRenderer>().enabled=false;
				Destroy(GameObject.Find("wall_tool").GetComponent<Drag>());
				GameObject.Find("great").GetComponent<AudioSource>().Play();
				// The pingPong loop scales viper between its current size and 1.2 with no end, so
				// it keeps pulsing until the tween is stopped elsewhere.
				iTween.ScaleTo(GameObject.Find("viper"),iTween.Hash("x",1.2f,"y",1.2f,"time",1,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.pingPong));
				GameObject.Find("viper").GetComponent<tk2dButton>().enabled=true;
				GameObject.Find("dust").GetComponent<BoxCollider>().enabled=true;
				GameObject.Find("hand1").GetComponent<SpriteRenderer>().enabled=false;
				GameManager.Instance.cr2=false;
			}
		}
		// The wiping steps share one pattern. The collision branch turns off viper1's collider and
		// sets the flag. After the fade, this block returns viper1 to (0.46, 1.32), advances j and
		// re-enables viper1's collider and the next target's collider. While viper1's collider is
		// off, it cannot start a second wipe mid-fade.
		if (GameManager.Instance.d1) 
		{
			GameObject.Find("dust").GetComponent<SpriteRenderer>().color=new Color(1,1,1,GameObject.Find("dust").GetComponent<SpriteRenderer>().color.a-0.0012f);
			if(GameObject.Find("dust").GetComponent<SpriteRenderer>().color.a<=0)
			{
				GameObject.Find("star2").GetComponent<ParticleSystem>().Play();
				iTween.MoveTo(GameObject.Find("viper1"),iTween.Hash("x",0.46f,"y",1.32f,"time",1,"islocal",true,"easetype",iTween.EaseType.easeInOutBack));
				// j=1 is the value the dust2 branch in OnCollisionEnter requires before it accepts
				// viper1.
				GameManager.Instance.j=1;
				GameObject.Find("dust2").GetComponent<BoxCollider>().enabled=true;
				GameObject.Find("viper1").GetComponent<BoxCollider>().enabled=true;
				GameObject.Find("hand1").transform.localPosition=new Vector2(-0.26f,-2.37f);
				GameManager.Instance.d1=false;
			}
		}
		if (GameManager.Instance.d2) 
		{
			GameObject.Find("dust2").GetComponent<SpriteRenderer>().color=new Color(1,1,1,GameObject.Find("dust2").GetComponent<SpriteRenderer>().color.a-0.0012f);
			if(GameObject.Find("dust2").GetComponent<SpriteRenderer>().color.a<=0)
			{
				GameObject.Find("star2").GetComponent<ParticleSystem>().Play();
				iTween.MoveTo(GameObject.Find("viper1"),iTween.Hash("x",0.46f,"y",1.32f,"time",1,"islocal",true,"easetype",iTween.EaseType.easeInOutBack));
				GameManager.Instance.j=2;
				GameObject.Find("water1").GetComponent<BoxCollider>().enabled=true;
				GameObject.Find("viper1").GetComponent<BoxCollider>().enabled=true;
				GameObject.Find("hand1").transform.localPosition=new Vector2(-1.95f,-2.37f);
				GameManager.Instance.d2=false;
			}
		}
		if (GameManager.Instance.d3) 
		{
			GameObject.Find("water1").GetComponent<SpriteRenderer>().color=new Color(1,1,1,GameObject.Find("water1").GetComponent<SpriteRenderer>().color.a-0.0012f);
			if(GameObject.Find("water1").GetComponent<SpriteRenderer>().color.a<=0)
			{
				GameObject.Find("star2").GetComponent<ParticleSystem>().Play();
				iTween.MoveTo(GameObject.Find("viper1"),iTween.Hash("x",0.46f,"y",1.32f,"time",1,"islocal",true,"easetype",iTween.EaseType.easeInOutBack));
				GameManager.Instance.j=3;
				GameObject.Find("water2").GetComponent<BoxCollider>().enabled=true;
				GameObject.Find("viper1").GetComponent<BoxCollider>().enabled=true;
				GameObject.Find("hand1").transform.localPosition=new Vector2(2.39f,-2.37f);
				GameManager.Instance.d3=false;
			}
		}
		// Finishing water2 ends the viper1 stage. j becomes 4, viper1 is hidden and loses Drag,
		// and jharu, jharu1 and jala1 are enabled so the jharu1 steps gated on j 4 and 5 can
		// begin.
		if (GameManager.Instance.d4) 
		{
			GameObject.Find("water2").GetComponent<SpriteRenderer>().color=new Color(1,1,1,GameObject.Find("water2").GetComponent<SpriteRenderer>().color.a-0.0012f);
			if(GameObject.Find("water2").GetComponent<SpriteRenderer>().color.a<=0)
			{
				GameObject.Find("star2").GetComponent<ParticleSystem>().Play();
				iTween.MoveTo(GameObject.Find("viper1"),iTween.Hash("x",0.46f,"y",1.32f,"time",1,"islocal",true,"easetype",iTween.EaseType.easeInOutBack));
				GameManager.Instance.j=4;
				GameObject.Find("viper1").GetComponent<SpriteRenderer>().enabled=false;
				Destroy(GameObject.Find("viper1").GetComponent<Drag>());
				GameObject.Find("hand1").GetComponent<SpriteRenderer>().enabled=false;
				GameObject.Find("amazing").GetComponent<AudioSource>().Play();
				iTween.ScaleTo(GameObject.Find("jharu"),iTween.Hash("x",1.2f,"y",1.2f,"time",1,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.pingPong));
				GameObject.Find("jharu").GetComponent<tk2dButton>().enabled=true;
				GameObject.Find("jharu1").GetComponent<BoxCollider>().enabled=true;
				GameObject.Find("jala1").GetComponent<BoxCollider>().enabled=true;

				GameManager.Instance.d4=false;
			}
		}
		// jharu1 returns to (-3, -0.95) rather than the viper1 rest point, and a second hint hand,
		// hand1a, is shown instead of hand1.
		if (GameManager.Instance.d5) 
		{
			GameObject.Find("jala1").GetComponent<SpriteRenderer>().color=new Color(1,1,1,GameObject.Find("jala1").GetComponent<SpriteRenderer>().color.a-0.0012f);
			if(GameObject.Find("jala1").GetComponent<SpriteRenderer>().color.a<=0)
			{
				GameObject.Find("p20").GetComponent<ParticleSystem>().Play();
				iTween.MoveTo(GameObject.Find("jharu1"),iTween.Hash("x",-3f,"y",-0.95f,"time",1,"islocal",true,"easetype",iTween.EaseType.easeInOutBack));
				// j=5 opens the jala2 branch for jharu1.
				GameManager.Instance.j=5;
				GameObject.Find("jharu1").GetComponent<BoxCollider>().enabled=true;
				GameObject.Find("jala2").GetComponent<BoxCollider>().enabled=true;
				GameObject.Find("hand1a").GetComponent<SpriteRenderer>().enabled=true;
				GameObject.Find("hand1a").transform.localPosition=new Vector2(-4.06f,2.01f);
				GameManager.Instance.d5=false;
			}
		}
		if (GameManager.Instance.d6) 
		{
			GameObject.Find("jala2").GetComponent<SpriteRenderer>().color=new Color(1,1,1,GameObject.Find("jala2").GetComponent<SpriteRenderer>().color.a-0.0012f);
			if(GameObject.Find("jala2").GetComponent<SpriteRenderer>().color.a<=0)
			{
				GameObject.Find("p21").GetComponent<ParticleSystem>().Play();
				iTween.MoveTo(GameObject.Find("jharu1"),iTween.Hash("x",-3f,"y",-0.95f,"time",1,"islocal",true,"easetype",iTween.EaseType.easeInOutBack));
				// j stays at 5 after this last wipe; no branch in OnCollisionEnter checks for a
				// higher value.
				GameManager.Instance.j=5;
				GameObject.Find("jharu1").GetComponent<BoxCollider>().enabled=true;
				GameObject.Find("jharu1").GetComponent<SpriteRenderer>().enabled=false;
				Destroy(GameObject.Find("jharu1").GetComponent<Drag>());
				GameObject.Find("hand1a").GetComponent<SpriteRenderer>().enabled=false;
				GameObject.Find("amazing").GetComponent<AudioSource>().Play();
				iTween.ScaleTo(GameObject.Find("spray"),iTween.Hash("x",1.2f,"y",1.2f,"time",1,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.pingPong));
				GameObject.Find("spray").GetComponent<tk2dButton>().enabled=true;
				GameManager.Instance.d6=false;
			}
		}
	}
	/// <summary>
	/// Returning IEnumerator makes Unity run this handler as a coroutine, so a yield pauses only
	/// this call while later collisions start their own runs. Every branch is tested on every
	/// collision. Each one needs both this object's and the other object's name or tag to match, so
	/// only the listed pairs have any effect.
	/// </summary>
	IEnumerator OnCollisionEnter(Collision col)
	{
		// Each garbage item is fixed in place by turning off its collider and removing its Drag,
		// so the same item cannot raise count twice.
		if (transform.tag == "bin" && col.transform.tag == "garbage") 
		{
			GameObject.Find("pick").GetComponent<AudioSource>().Play();
			iTween.ScaleTo(col.gameObject,iTween.Hash("x",1,"y",1,"time",1,"easetype",iTween.EaseType.linear));
			GameObject.Find("p1").GetComponent<ParticleSystem>().Play();
			col.gameObject.GetComponent<BoxCollider>().enabled=false;
			Destroy(col.gameObject.GetComponent<Drag>());
			iTween.RotateBy(col.gameObject,iTween.Hash("z",0,"speed",150,"easetype",iTween.EaseType.linear));
			// Reparenting comes before the local MoveTo, so (0, 0.11) is measured from the bin and
			// the item slides into it.
			col.gameObject.transform.parent = gameObject.transform;
			iTween.MoveTo(col.gameObject,iTween.Hash("x",0,"y",0.11f,"time",1,"islocal",true,"easetype",iTween.EaseType.easeInOutBack));
			count++;
			
			if (count==6) {
				GameObject.Find("great").GetComponent<AudioSource>().Play();
				// Turning off the bin's collider keeps count from passing 6 during the 2.5 second
				// wait.
				gameObject.GetComponent<BoxCollider>().enabled=false;
				GameObject.Find("last").GetComponent<ParticleSystem>().Play();
				// The wait lets the "last" particles and the sound play before the bin disappears.
				// The lines after SetActive(false) still run in the same step, so light's button
				// and hand1's position are set before the coroutine ends.
				yield return new WaitForSeconds(2.5f);
				gameObject.SetActive(false);
				GameObject.Find("light").GetComponent<tk2dButton>().enabled=true;
				GameObject.Find("hand1").transform.localPosition=new Vector2(-0.11f,2.38f);
			}
		}

		// The food branches run on the dragged item when it touches its slot, the same name with 1
		// appended. The item's sprite is hidden and the slot's sprite is shown, so the item
		// appears to sit in place. Both colliders go off, and the next food pair is enabled and
		// starts pulsing, in the order pizza, burger, steak.
		if (gameObject.transform.name == "pizza" && col.transform.name == "pizza1") {
			GameObject.Find("pick").GetComponent<AudioSource>().Play();
			Destroy(gameObject.GetComponent<Drag>());
			iTween.ScaleTo(gameObject,iTween.Hash("x",1,"y",1,"time",1,"easetype",iTween.EaseType.linear));
			GameObject.Find("p2").GetComponent<ParticleSystem>().Play();
			col.gameObject.GetComponent<BoxCollider>().enabled=false;
			gameObject.GetComponent<BoxCollider>().enabled=false;
			col.gameObject.GetComponent<SpriteRenderer>().enabled=true;
			gameObject.GetComponent<SpriteRenderer>().enabled=false;
			GameObject.Find("burger").GetComponent<BoxCollider>().enabled=true;
			GameObject.Find("burger1").GetComponent<BoxCollider>().enabled=true;
			iTween.ScaleTo(GameObject.Find("burger"),iTween.Hash("x",1.2f,"y",1.2f,"time",1,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.pingPong));
		}

		if (gameObject.transform.name == "burger" && col.transform.name == "burger1") {
			GameObject.Find("pick").GetComponent<AudioSource>().Play();
			Destroy(gameObject.GetComponent<Drag>());
			GameObject.Find("p2").GetComponent<ParticleSystem>().Play();
			iTween.ScaleTo(gameObject,iTween.Hash("x",1,"y",1,"time",1,"easetype",iTween.EaseType.linear));
			col.gameObject.GetComponent<BoxCollider>().enabled=false;
			gameObject.GetComponent<BoxCollider>().enabled=false;
			col.gameObject.GetComponent<SpriteRenderer>().enabled=true;
			gameObject.GetComponent<SpriteRenderer>().enabled=false;
			GameObject.Find("steak").GetComponent<BoxCollider>().enabled=true;
			GameObject.Find("steak1").GetComponent<BoxCollider>().enabled=true;
			iTween.ScaleTo(GameObject.Find("steak"),iTween.Hash("x",1.2f,"y",1.2f,"time",1,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.pingPong));
		}

		// The steak step closes the food chain: it unlocks chair1leg and chair1leg1 and starts
		// hand1 looping between (4.5, -2.6) and (3.4, -2) as a hint.
		if (gameObject.transform.name == "steak" && col.transform.name == "steak1") {
			GameObject.Find("pick").GetComponent<AudioSource>().Play();
			Destroy(gameObject.GetComponent<Drag>());
			GameObject.Find("p2").GetComponent<ParticleSystem>().Play();
			iTween.ScaleTo(gameObject,iTween.Hash("x",1,"y",1,"time",1,"easetype",iTween.EaseType.linear));
			col.gameObject.GetComponent<BoxCollider>().enabled=false;
			gameObject.GetComponent<BoxCollider>().enabled=false;
			col.gameObject.GetComponent<SpriteRenderer>().enabled=true;
			gameObject.GetComponent<SpriteRenderer>().enabled=false;
			GameObject.Find("amazing").GetComponent<AudioSource>().Play();
			GameObject.Find("tab").GetComponent<ParticleSystem>().Play();
			GameObject.Find("chair1leg").GetComponent<BoxCollider>().enabled=true;
			GameObject.Find("chair1leg1").GetComponent<BoxCollider>().enabled=true;
			GameObject.Find("hand1").transform.localPosition=new Vector2(4.5f,-2.6f);
			iTween.MoveTo(GameObject.Find("hand1"),iTween.Hash("x",3.4f,"y",-2,"time",1,"islocal",true,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.pingPong));
		}

		// Here the roles flip: this object is the slot chair1leg1 and col is the dragged
		// chair1leg, so Drag is removed from col. iTween.Stop ends hand1's looping move from the
		// steak step; without it, that tween would keep overriding the localPosition set below.
		if (gameObject.transform.name == "chair1leg1" && col.transform.name == "chair1leg") {
			GameObject.Find("pick").GetComponent<AudioSource>().Play();
			Destroy(col.gameObject.GetComponent<Drag>());
			iTween.Stop(GameObject.Find("hand1"));
			GameObject.Find("hand1").GetComponent<SpriteRenderer>().enabled=false;
			col.gameObject.GetComponent<BoxCollider>().enabled=false;
			gameObject.GetComponent<BoxCollider>().enabled=false;
			col.gameObject.GetComponent<SpriteRenderer>().enabled=false;
			gameObject.GetComponent<SpriteRenderer>().enabled=true;
			// Only x is given, so chair_repair slides to local x 0.27 while its other axes stay as
			// they are.
			iTween.MoveTo(GameObject.Find("chair_repair"),iTween.Hash("x",0.27f,"time",1,"islocal",true,"easetype",iTween.EaseType.easeInOutBack));
			GameObject.Find("chair2leg").GetComponent<BoxCollider>().enabled=true;
			GameObject.Find("chair2leg1").GetComponent<BoxCollider>().enabled=true;
			GameObject.Find("hand1").GetComponent<SpriteRenderer>().enabled=true;
			GameObject.Find("hand1").transform.localPosition=new Vector2(1.7f,-2.1f);
		}

		// The hammer snaps to a fixed spot and both Animators run for 1.5 seconds while "ham"
		// plays. After the wait, both Animators and the sound are stopped, and the broken chair1
		// is swapped for chair1a.
		if (gameObject.transform.name == "hammer" && col.transform.name == "nailani") {
			iTween.Stop(GameObject.Find("hand1"));
			GameObject.Find("ham").GetComponent<AudioSource>().Play();
			GameObject.Find("pick").GetComponent<AudioSource>().Play();
			GameObject.Find("hand1").GetComponent<SpriteRenderer>().enabled=false;
			gameObject.transform.localPosition=new Vector2(3.27f,-2.31f);
			Destroy(gameObject.GetComponent<Drag>());
			col.gameObject.GetComponent<BoxCollider>().enabled=false;
			gameObject.GetComponent<BoxCollider>().enabled=false;
			gameObject.GetComponent<Animator>().enabled=true;
			col.gameObject.GetComponent<Animator>().enabled=true;
			yield return new WaitForSeconds(1.5f);
			GameObject.Find("ham").GetComponent<AudioSource>().Stop();
			gameObject.GetComponent<Animator>().enabled=false;
			col.gameObject.GetComponent<Animator>().enabled=false;
			// GameObject.Find only returns active objects, so once chair1 is deactivated, any
			// later Find("chair1") returns null.
			GameObject.Find("chair1").SetActive(false);
			GameObject.Find("chair1a").GetComponent<SpriteRenderer>().enabled=true;
			GameObject.Find("g1").GetComponent<ParticleSystem>().Play();
			// The hammer goes back to (0.08, -2.32), and a 0.01 second RotateTo resets its local z
			// rotation to 0.
			gameObject.transform.localPosition=new Vector2(0.08f,-2.32f);
			iTween.RotateTo(gameObject,iTween.Hash("z",0,"time",0.01f,"islocal",true));

			GameObject.Find("hand1").GetComponent<SpriteRenderer>().enabled=true;
			GameObject.Find("hand1").transform.localPosition=new Vector2(-3.9f,-0.8f);
			iTween.MoveTo(GameObject.Find("hand1"),iTween.Hash("x",-1.8f,"y",-1.6f,"time",1,"islocal",true,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.pingPong));
		}

		// This is the same slot-and-leg swap as chair1leg1, but instead of a tween it enables the
		// nail button and sets its ActionUp to "nailwork1", the message name the button uses on
		// release.
		if (gameObject.transform.name == "chair2leg1" && col.transform.name == "chair2leg") {
			GameObject.Find("pick").GetComponent<AudioSource>().Play();
			iTween.Stop(GameObject.Find("hand1"));
			Destroy(col.gameObject.GetComponent<Drag>());
			GameObject.Find("hand1").GetComponent<SpriteRenderer>().enabled=false;
			col.gameObject.GetComponent<BoxCollider>().enabled=false;
			gameObject.GetComponent<BoxCollider>().enabled=false;
			col.gameObject.GetComponent<SpriteRenderer>().enabled=false;
			gameObject.GetComponent<SpriteRenderer>().enabled=true;
			GameObject.Find("nail").GetComponent<tk2dButton>().enabled=true;
			GameObject.Find("nail").GetComponent<tk2dButton>().ActionUp="nailwork1";
			GameObject.Find("hand1").GetComponent<SpriteRenderer>().enabled=true;
			GameObject.Find("hand1").transform.localPosition=new Vector2(1.7f,-2.1f);
		}

		// The second nail repeats the timed hammer sequence with the hammer at (-2.12, -1.85) and
		// swaps chair2 for chair2a. It then slides chair_repair out to x 8.07 and moves robot to x
		// 1.62, which ends the repair stage.
		if (gameObject.transform.name == "hammer" && col.transform.name == "nailani1") {
			iTween.Stop(GameObject.Find("hand1"));
			GameObject.Find("ham").GetComponent<AudioSource>().Play();
			GameObject.Find("hand1").GetComponent<SpriteRenderer>().enabled=false;
			gameObject.transform.localPosition=new Vector2(-2.12f,-1.85f);
			Destroy(gameObject.GetComponent<Drag>());
			col.gameObject.GetComponent<BoxCollider>().enabled=false;
			gameObject.GetComponent<BoxCollider>().enabled=false;
			gameObject.GetComponent<Animator>().enabled=true;
			col.gameObject.GetComponent<Animator>().enabled=true;
			yield return new WaitForSeconds(1.5f);
			GameObject.Find("ham").GetComponent<AudioSource>().Stop();
			gameObject.GetComponent<Animator>().enabled=false;
			col.gameObject.GetComponent<Animator>().enabled=false;
			GameObject.Find("chair2").SetActive(false);
			GameObject.Find("chair2a").GetComponent<SpriteRenderer>().enabled=true;
			GameObject.Find("g2").GetComponent<ParticleSystem>().Play();
			gameObject.transform.localPosition=new Vector2(0.08f,-2.32f);
			iTween.RotateTo(gameObject,iTween.Hash("z",0,"time",0.01f,"islocal",true));
			GameObject.Find("great").GetComponent<AudioSource>().Play();


			iTween.MoveTo(GameObject.Find("chair_repair"),iTween.Hash("x",8.07f,"time",1,"islocal",true,"easetype",iTween.EaseType.easeInOutBack));
			iTween.MoveTo(GameObject.Find("robot"),iTween.Hash("x",1.62f,"time",1,"islocal",true,"easetype",iTween.EaseType.linear));

		}
		// The wiping branches only start a fade: they play "rubbing", turn off both colliders and
		// set the flag that Update consumes. The j test holds viper1 to the order dust, dust2,
		// water1, water2, even if it touches a later target first.
		if (gameObject.transform.name == "dust" && col.transform.name == "viper1" &&  GameManager.Instance.j==0) {
			GameObject.Find("rubbing").GetComponent<AudioSource>().Play();
			col.gameObject.GetComponent<BoxCollider>().enabled=false;
			gameObject.GetComponent<BoxCollider>().enabled=false;
			GameManager.Instance.d1 =true;
		}
		if (gameObject.transform.name == "dust2" && col.transform.name == "viper1" &&  GameManager.Instance.j==1) {
			GameObject.Find("rubbing").GetComponent<AudioSource>().Play();
			col.gameObject.GetComponent<BoxCollider>().enabled=false;
			gameObject.GetComponent<BoxCollider>().enabled=false;
			GameManager.Instance.d2 =true;
		}
		// The crack branches turn off only the crack's collider, not wall_tool's, because the tool
		// is needed again. Update enables the next crack's collider once the fade ends.
		if (gameObject.transform.name == "wall_crack1" && col.transform.name == "wall_tool") {
			GameObject.Find("rubbing").GetComponent<AudioSource>().Play();
			gameObject.GetComponent<BoxCollider>().enabled=false;
			GameManager.Instance.cr=true;
		}
		if (gameObject.transform.name == "wall_crack2" && col.transform.name == "wall_tool") {
			GameObject.Find("rubbing").GetComponent<AudioSource>().Play();
			gameObject.GetComponent<BoxCollider>().enabled=false;
			GameManager.Instance.cr2=true;
		}
		if (gameObject.transform.name == "wall_crack3" && col.transform.name == "wall_tool") {
			GameObject.Find("rubbing").GetComponent<AudioSource>().Play();
			gameObject.GetComponent<BoxCollider>().enabled=false;
			GameManager.Instance.cr3=true;

		}


		if (gameObject.transform.name == "water1" && col.transform.name == "viper1" &&  GameManager.Instance.j==2) {
			GameObject.Find("rubbing").GetComponent<AudioSource>().Play();
			col.gameObject.GetComponent<BoxCollider>().enabled=false;
			gameObject.GetComponent<BoxCollider>().enabled=false;
			GameManager.Instance.d3 =true;
		}
		if (gameObject.transform.name == "water2" && col.transform.name == "viper1" &&  GameManager.Instance.j==3) {
			GameObject.Find("rubbing").GetComponent<AudioSource>().Play();
			col.gameObject.GetComponent<BoxCollider>().enabled=false;
			gameObject.GetComponent<BoxCollider>().enabled=false;
			GameManager.Instance.d4 =true;
		}
		// jharu1 is gated the same way by j values 4 and 5, which Update sets when water2 and
		// jala1 finish fading.
		if (gameObject.transform.name == "jala1" && col.transform.name == "jharu1" &&  GameManager.Instance.j==4) {
			GameObject.Find("rubbing").GetComponent<AudioSource>().Play();
			col.gameObject.GetComponent<BoxCollider>().enabled=false;
			gameObject.GetComponent<BoxCollider>().enabled=false;
			GameManager.Instance.d5 =true;
		}
		if (gameObject.transform.name == "jala2" && col.transform.name == "jharu1" &&  GameManager.Instance.j==5) {
			GameObject.Find("rubbing").GetComponent<AudioSource>().Play();
			col.gameObject.GetComponent<BoxCollider>().enabled=false;
			gameObject.GetComponent<BoxCollider>().enabled=false;
			GameManager.Instance.d6 =true;
		}
	}
}
