/*
 * Runs a room-cleaning sequence. Dragged objects are matched with their targets by collision, and
 * each success unlocks the next step. Many scene objects carry this same component.
 * OnCollisionEnter branches on the receiving object's own name or tag and on the other collider's,
 * then plays sounds and particles, toggles colliders and sprites, and starts iTween motions,
 * finding every object with GameObject.Find by name. The scrubbing steps are split in two: the
 * collision only sets a flag on GameManager.Instance, and Update polls those flags every frame,
 * fades the target, and then enables the next target. GameManager.Instance.k counts the scrubbing
 * steps so that they happen in order.
 */
using UnityEngine;
using System.Collections;

public class bedgarbage : MonoBehaviour {
	/// <summary>
	/// Counts garbage pieces taken by the bin. It starts at 1 rather than 0, so the check for 6 in
	/// OnCollisionEnter is met after five pieces. Each instance keeps its own count, and only the
	/// instance on the bin1-tagged object changes it.
	/// </summary>
	public int count1=1;
	// Use this for initialization
	void Start () {
		// Starts an endless pingPong pulse that grows the object to 1.2 on x and y over one second
		// and shrinks it back. GameObject.Find returns only active objects, so each of these five
		// names must be active when Start runs, or null is passed to iTween.
		iTween.ScaleTo (GameObject.Find ("apple1"),iTween.Hash ("x", 1.2f,"y",1.2f, "time", 1.0f,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.pingPong));
		iTween.ScaleTo (GameObject.Find ("wrapper"),iTween.Hash ("x", 1.2f,"y",1.2f, "time", 1.0f,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.pingPong));
		iTween.ScaleTo (GameObject.Find ("banana"),iTween.Hash ("x", 1.2f,"y",1.2f, "time",1.0f,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.pingPong));
		iTween.ScaleTo (GameObject.Find ("wrapper2"),iTween.Hash ("x", 1.2f,"y",1.2f, "time", 1.0f,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.pingPong));
		iTween.ScaleTo (GameObject.Find ("wrapper3"),iTween.Hash ("x", 1.2f,"y",1.2f, "time", 1.0f,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.pingPong));
	
	}
	// Update is called once per frame
	void Update () {
		// Each flagged block below follows one pattern. It lowers the sprite's alpha by 0.001 per
		// frame, and once alpha reaches zero it runs the completion steps and clears the flag. For
		// a sprite that starts fully opaque this takes about 1000 frames, roughly 17 seconds at 60
		// frames per second. Every active object with this component runs its own Update, and each
		// one subtracts its own 0.001.
		if (GameManager.Instance.wall) {
			// Rebuilding the colour sets red, green and blue to 1, so the sprite is drawn untinted
			// whatever tint it had before.
			GameObject.Find("wallcrack1").GetComponent<SpriteRenderer>().color=new Color(1f,1f,1f,GameObject.Find("wallcrack1").GetComponent<SpriteRenderer>().color.a-0.001f);
			if (GameObject.Find("wallcrack1").GetComponent<SpriteRenderer>().color.a<=0f) {
				GameObject.Find("p10").GetComponent<ParticleSystem>().Play ();
				// Sends the wall tool back to local (0.46, 1.32) with an overshooting ease. Its
				// collider is turned back on, together with wallcrack2's, so the tool can now be
				// dragged onto the second crack.
				iTween.MoveTo(GameObject.Find("wall_tool1"),iTween.Hash("x",0.46f,"y",1.32f,"time", 1.0f, "islocal", true, "easetype", iTween.EaseType.easeInOutBack));
				GameObject.Find("wallcrack2").GetComponent<BoxCollider>().enabled=true;
				GameObject.Find("wall_tool1").GetComponent<BoxCollider>().enabled=true;
				GameObject.Find("hand2").transform.localPosition=new Vector2(-3.95f,2.26f);
				GameObject.Find("hand2").GetComponent<SpriteRenderer>().enabled=true;
				// Clearing the flag ends the fade. Without it these completion steps would repeat
				// every frame while alpha stays at or below zero.
				GameManager.Instance.wall=false;
			}
		}
		// wall1 is set only by the wallcrack2 collision, and that collider is enabled only when
		// wallcrack1 finishes fading, so the two cracks are ordered without using k.
		if (GameManager.Instance.wall1) {
			GameObject.Find("wallcrack2").GetComponent<SpriteRenderer>().color=new Color(1f,1f,1f,GameObject.Find("wallcrack2").GetComponent<SpriteRenderer>().color.a-0.001f);
			if (GameObject.Find("wallcrack2").GetComponent<SpriteRenderer>().color.a<=0f) {
				GameObject.Find("p11").GetComponent<ParticleSystem>().Play ();
				iTween.MoveTo(GameObject.Find("wall_tool1"),iTween.Hash("x",0.46f,"y",1.32f,"time", 1.0f, "islocal", true, "easetype", iTween.EaseType.easeInOutBack));
				// The second crack finishes the wall task. The tool is hidden, its Drag component
				// is destroyed and its collider is turned off, so it cannot be used again.
				// viper2's tk2dButton is then enabled and pulsed.
				GameObject.Find("wall_tool1").GetComponent<SpriteRenderer>().enabled=false;
				Destroy(GameObject.Find("wall_tool1").GetComponent<Drag>());
				GameObject.Find("wall_tool1").GetComponent<BoxCollider>().enabled=false;
				GameObject.Find("hand2").GetComponent<SpriteRenderer>().enabled=false;
				GameObject.Find("amazing").GetComponent<AudioSource>().Play();
				iTween.ScaleTo(GameObject.Find("viper2"),iTween.Hash ("x", 1.2f,"y",1.2f, "time", 1.0f,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.pingPong));
				GameObject.Find("viper2").GetComponent<tk2dButton>().enabled=true;
				GameManager.Instance.wall1=false;
			}
		}
		// The viper3 steps share GameManager.Instance.k. Each completion sets k to the value that
		// the next collision check requires: dust1 needs 0 and leaves 1, dust2 needs 1 and leaves
		// 2, dust3 needs 2 and leaves 3, and water1 needs 3 and leaves 4.
		if (GameManager.Instance.d7) {
			GameObject.Find("dust1").GetComponent<SpriteRenderer>().color=new Color(1f,1f,1f,GameObject.Find("dust1").GetComponent<SpriteRenderer>().color.a-0.001f);
			if (GameObject.Find("dust1").GetComponent<SpriteRenderer>().color.a<=0f) {
				GameObject.Find("star2b").GetComponent<ParticleSystem>().Play ();
				// The collision that set this flag turned viper3's collider off. Here viper3 is
				// sent back to (0.46, 1.32) and its collider is restored, along with the collider
				// of dust2, the next target.
				iTween.MoveTo(GameObject.Find("viper3"),iTween.Hash("x",0.46f,"y",1.32f,"time", 1.0f, "islocal", true, "easetype", iTween.EaseType.easeInOutBack));
				GameObject.Find("viper3").GetComponent<BoxCollider>().enabled=true;
				GameObject.Find("dust2").GetComponent<BoxCollider>().enabled=true;
				GameManager.Instance.k=1;
				// hand2a is moved to a fixed position for each viper3 step and shown again; d8 and
				// d9 use other positions.
				GameObject.Find("hand2a").transform.localPosition=new Vector2(-1.96f,-1.53f);
				GameObject.Find("hand2a").GetComponent<SpriteRenderer>().enabled=true;
				GameManager.Instance.d7=false;
			}
		}
		if (GameManager.Instance.d8) {
			GameObject.Find("dust2").GetComponent<SpriteRenderer>().color=new Color(1f,1f,1f,GameObject.Find("dust2").GetComponent<SpriteRenderer>().color.a-0.001f);
			if (GameObject.Find("dust2").GetComponent<SpriteRenderer>().color.a<=0f) {
				GameObject.Find("star2b").GetComponent<ParticleSystem>().Play ();
				iTween.MoveTo(GameObject.Find("viper3"),iTween.Hash("x",0.46f,"y",1.32f,"time", 1.0f, "islocal", true, "easetype", iTween.EaseType.easeInOutBack));
				GameObject.Find("viper3").GetComponent<BoxCollider>().enabled=true;
				GameObject.Find("dust3").GetComponent<BoxCollider>().enabled=true;
				GameManager.Instance.k=2;
				GameObject.Find("hand2a").transform.localPosition=new Vector2(2.08f,-1.53f);
				GameObject.Find("hand2a").GetComponent<SpriteRenderer>().enabled=true;
				GameManager.Instance.d8=false;
			}
		}
		if (GameManager.Instance.d9) {
			GameObject.Find("dust3").GetComponent<SpriteRenderer>().color=new Color(1f,1f,1f,GameObject.Find("dust3").GetComponent<SpriteRenderer>().color.a-0.001f);
			if (GameObject.Find("dust3").GetComponent<SpriteRenderer>().color.a<=0f) {
				GameObject.Find("star2b").GetComponent<ParticleSystem>().Play ();
				iTween.MoveTo(GameObject.Find("viper3"),iTween.Hash("x",0.46f,"y",1.32f,"time", 1.0f, "islocal", true, "easetype", iTween.EaseType.easeInOutBack));
				GameObject.Find("viper3").GetComponent<BoxCollider>().enabled=true;
				// Finishing dust3 opens water1, which is scrubbed with the same viper3 tool while
				// k is 3.
				GameObject.Find("water1").GetComponent<BoxCollider>().enabled=true;
				GameManager.Instance.k=3;
				GameObject.Find("hand2a").transform.localPosition=new Vector2(3.14f,-2.22f);
				GameObject.Find("hand2a").GetComponent<SpriteRenderer>().enabled=true;
				GameManager.Instance.d9=false;
			}
		}
		if (GameManager.Instance.d10) {
			GameObject.Find("water1").GetComponent<SpriteRenderer>().color=new Color(1f,1f,1f,GameObject.Find("water1").GetComponent<SpriteRenderer>().color.a-0.001f);
			if (GameObject.Find("water1").GetComponent<SpriteRenderer>().color.a<=0f) {
				iTween.MoveTo(GameObject.Find("viper3"),iTween.Hash("x",0.46f,"y",1.32f,"time", 1.0f, "islocal", true, "easetype", iTween.EaseType.easeInOutBack));
				// After water1, viper3 is retired the same way the wall tool was. k becomes 4,
				// which opens the jharu3 steps, and jharu2's button is enabled and pulsed.
				GameObject.Find("viper3").GetComponent<SpriteRenderer>().enabled=false;
				Destroy(GameObject.Find("viper3").GetComponent<Drag>());
				GameObject.Find("viper3").GetComponent<BoxCollider>().enabled=false;
				GameObject.Find("hand2a").GetComponent<SpriteRenderer>().enabled=false;
				GameManager.Instance.k=4;
				GameObject.Find("star2b").GetComponent<ParticleSystem>().Play ();
				GameObject.Find("great").GetComponent<AudioSource>().Play();
				iTween.ScaleTo(GameObject.Find("jharu2"),iTween.Hash ("x", 1.2f,"y",1.2f, "time", 1.0f,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.pingPong));
				GameObject.Find("jharu2").GetComponent<tk2dButton>().enabled=true;
				GameManager.Instance.d10=false;
			}
		}
		// The jharu3 steps continue the same counter: jala1a needs k 4 and leaves 5, and jala2a
		// needs 5 and leaves 6.
		if (GameManager.Instance.d11) {
			GameObject.Find("jala1a").GetComponent<SpriteRenderer>().color=new Color(1f,1f,1f,GameObject.Find("jala1a").GetComponent<SpriteRenderer>().color.a-0.001f);
			if (GameObject.Find("jala1a").GetComponent<SpriteRenderer>().color.a<=0f) {
				GameObject.Find("p11").GetComponent<ParticleSystem>().Play ();
				iTween.MoveTo(GameObject.Find("jharu3"),iTween.Hash("x",0.46f,"y",1.32f,"time", 1.0f, "islocal", true, "easetype", iTween.EaseType.easeInOutBack));
				GameManager.Instance.k=5;
				GameObject.Find("jharu3").GetComponent<BoxCollider>().enabled=true;
				GameObject.Find("hand2b").transform.localPosition=new Vector2(2.68f,1.23f);
				GameObject.Find("hand2b").GetComponent<SpriteRenderer>().enabled=true;
				// Enabling jala2a's collider here is what allows the second jharu3 target to
				// register a collision at all.
				GameObject.Find("jala2a").GetComponent<BoxCollider>().enabled=true;
				GameManager.Instance.d11=false;
			}
		}
		if (GameManager.Instance.d12) {
			GameObject.Find("jala2a").GetComponent<SpriteRenderer>().color=new Color(1f,1f,1f,GameObject.Find("jala2a").GetComponent<SpriteRenderer>().color.a-0.001f);
			if (GameObject.Find("jala2a").GetComponent<SpriteRenderer>().color.a<=0f) {
				GameObject.Find("p12").GetComponent<ParticleSystem>().Play ();
				iTween.MoveTo(GameObject.Find("jharu3"),iTween.Hash("x",0.46f,"y",1.32f,"time", 1.0f, "islocal", true, "easetype", iTween.EaseType.easeInOutBack));
				// Completing jala2a retires jharu3 and hand2b and hands over to spray2's
				// tk2dButton.
				GameObject.Find("jharu3").GetComponent<SpriteRenderer>().enabled=false;
				Destroy(GameObject.Find("jharu3").GetComponent<Drag>());
				GameObject.Find("jharu3").GetComponent<BoxCollider>().enabled=false;
				GameObject.Find("hand2b").GetComponent<SpriteRenderer>().enabled=false;
				GameManager.Instance.k=6;
				GameObject.Find("amazing").GetComponent<AudioSource>().Play();
				iTween.ScaleTo(GameObject.Find("spray2"),iTween.Hash ("x", 1.2f,"y",1.2f, "time", 1.0f,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.pingPong));
				GameObject.Find("spray2").GetComponent<tk2dButton>().enabled=true;
				GameManager.Instance.d12=false;
			}
		}
	}

	/// <summary>
	/// Declared as IEnumerator, so Unity runs this collision message as a coroutine, and each
	/// WaitForSeconds below pauses only this run, not the frame loop. Every branch turns off the
	/// colliders involved so that it fires once, and most finish by enabling the colliders of the
	/// next pair.
	/// </summary>
	IEnumerator OnCollisionEnter(Collision col)
	{
		// The bin is matched by tag rather than by name, so every garbage1 object is accepted
		// while the bin's collider is on.
		if (this.gameObject.transform.tag == "bin1" && col.transform.tag == "garbage1") {
			GameObject.Find("pick").GetComponent<AudioSource>().Play();
			iTween.ScaleTo(col.gameObject,iTween.Hash ("x", 1.0f,"y",1.0f, "time", 1.0f,"easetype",iTween.EaseType.linear));
			GameObject.Find("p1").GetComponent<ParticleSystem>().Play ();
			// Turning off the piece's collider and destroying its Drag component stop it from
			// being dragged or counted again.
			col.gameObject.GetComponent<BoxCollider> ().enabled = false;
			Destroy (col.gameObject.GetComponent<Drag> ());
			iTween.RotateBy (col.gameObject, iTween.Hash ("z", 0.0f, "speed",150.0f, "easetype", iTween.EaseType.linear));
			// Parenting the piece to the bin makes the local MoveTo below aim at (0, 0.11)
			// relative to the bin, and afterwards the piece moves with the bin.
			col.gameObject.transform.parent=this.gameObject.transform;
			iTween.MoveTo (col.gameObject, iTween.Hash ("x", 0.0f, "y", 0.11f,"time", 1.0f, "islocal", true, "easetype", iTween.EaseType.easeInOutBack));
			count1 = count1 + 1;
			// count1 goes 2, 3, 4, 5, 6 over five pieces, so this block runs on the fifth.
			if (count1 == 6) {
				GameObject.Find("great").GetComponent<AudioSource>().Play();
				// The bin's collider is turned off before the wait, so no further contact can
				// start another run during the 2.5 seconds.
				this.gameObject.GetComponent<BoxCollider>().enabled=false;
                GameObject.Find("last").GetComponent<ParticleSystem>().Play();
                yield return new WaitForSeconds (2.5f);
				// Deactivating this object stops its coroutines from being resumed. The lines
				// after it still run because this run has no later yield, and they enable the
				// pillow pair and pulse the pillow.
				this.gameObject.SetActive(false);
				GameObject.Find("pillow1").GetComponent<BoxCollider>().enabled=true;
				GameObject.Find("pillow").GetComponent<BoxCollider>().enabled=true;
				iTween.ScaleTo(GameObject.Find("pillow"),iTween.Hash ("x", 1.2f,"y",1.2f, "time", 1.0f,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.pingPong));
				GameObject.Find("hand2").GetComponent<SpriteRenderer>().enabled=false;
				

			}
		
		}
		// The pillow, lamp, books and dress branches share one pattern. The dragged object (col)
		// is hidden, this slot shows its sprite, both colliders go off, and the next pair's
		// colliders are enabled while its dragged object pulses. The order is pillow, lamp,
		// books1, dress2a, dress3a.
		if (this.gameObject.transform.name == "pillow1"&& col.transform.name=="pillow") {
			GameObject.Find("pick").GetComponent<AudioSource>().Play();
			iTween.ScaleTo (this.gameObject, iTween.Hash ("x", 1.0f,"y",1.0f, "time", 1.0f,"easetype",iTween.EaseType.linear));
			GameObject.Find("p2").GetComponent<ParticleSystem>().Play ();
			col.gameObject.GetComponent<BoxCollider>().enabled=false;
			this.gameObject.GetComponent<BoxCollider>().enabled=false;
			this.gameObject.GetComponent<SpriteRenderer>().enabled=true;
			col.gameObject.GetComponent<SpriteRenderer>().enabled=false;
			GameObject.Find("lamp").GetComponent<BoxCollider>().enabled=true;
			GameObject.Find("lamp1").GetComponent<BoxCollider>().enabled=true;
			iTween.ScaleTo(GameObject.Find("lamp"),iTween.Hash ("x", 1.2f,"y",1.2f, "time", 1.0f,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.pingPong));
		
		
		}

		if (this.gameObject.transform.name == "lamp1"&& col.transform.name=="lamp") {
			GameObject.Find("pick").GetComponent<AudioSource>().Play();
			iTween.ScaleTo (this.gameObject, iTween.Hash ("x", 1.0f,"y",1.0f, "time", 1.0f,"easetype",iTween.EaseType.linear));
			GameObject.Find("p3").GetComponent<ParticleSystem>().Play ();
			col.gameObject.GetComponent<BoxCollider>().enabled=false;
			this.gameObject.GetComponent<BoxCollider>().enabled=false;
			this.gameObject.GetComponent<SpriteRenderer>().enabled=true;
			col.gameObject.GetComponent<SpriteRenderer>().enabled=false;
			GameObject.Find("books1").GetComponent<BoxCollider>().enabled=true;
			GameObject.Find("books1a").GetComponent<BoxCollider>().enabled=true;
			iTween.ScaleTo(GameObject.Find("books1"),iTween.Hash ("x", 1.2f,"y",1.2f, "time", 1.0f,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.pingPong));
			
			
		}

		if (this.gameObject.transform.name == "books1a"&& col.transform.name=="books1") {
			GameObject.Find("pick").GetComponent<AudioSource>().Play();
			iTween.ScaleTo (col.gameObject, iTween.Hash ("x", 1.0f,"y",1.0f, "time", 1.0f,"easetype",iTween.EaseType.linear));
			GameObject.Find("p4").GetComponent<ParticleSystem>().Play ();
			col.gameObject.GetComponent<BoxCollider>().enabled=false;
			this.gameObject.GetComponent<BoxCollider>().enabled=false;
			this.gameObject.GetComponent<SpriteRenderer>().enabled=true;
			col.gameObject.GetComponent<SpriteRenderer>().enabled=false;
			GameObject.Find("dress2a").GetComponent<BoxCollider>().enabled=true;
			GameObject.Find("dress2").GetComponent<BoxCollider>().enabled=true;
			iTween.ScaleTo(GameObject.Find("dress2a"),iTween.Hash ("x", 1.2f,"y",1.2f, "time", 1.0f,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.pingPong));
			
			
		}
		if (this.gameObject.transform.name == "dress2"&& col.transform.name=="dress2a") {
			GameObject.Find("pick").GetComponent<AudioSource>().Play();
			iTween.ScaleTo (col.gameObject, iTween.Hash ("x", 1.0f,"y",1.0f, "time", 1.0f,"easetype",iTween.EaseType.linear));
			GameObject.Find("p5").GetComponent<ParticleSystem>().Play ();
			col.gameObject.GetComponent<BoxCollider>().enabled=false;
			this.gameObject.GetComponent<BoxCollider>().enabled=false;
			this.gameObject.GetComponent<SpriteRenderer>().enabled=true;
			col.gameObject.GetComponent<SpriteRenderer>().enabled=false;
			GameObject.Find("dress3a").GetComponent<BoxCollider>().enabled=true;
			GameObject.Find("dress3").GetComponent<BoxCollider>().enabled=true;
			iTween.ScaleTo(GameObject.Find("dress3a"),iTween.Hash ("x", 1.2f,"y",1.2f, "time", 1.0f,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.pingPong));
			
			
		}
		// dress3 is the last slot. Instead of opening a new pair, it slides chair_repair to local
		// x 0.27, leaving its other axes unchanged because only x is given.
		if (this.gameObject.transform.name=="dress3"&& col.transform.name=="dress3a") {
			GameObject.Find("pick").GetComponent<AudioSource>().Play();
			iTween.ScaleTo (col.gameObject, iTween.Hash ("x", 1.0f,"y",1.0f, "time", 1.0f,"easetype",iTween.EaseType.linear));
			GameObject.Find("p5").GetComponent<ParticleSystem>().Play ();
			col.gameObject.GetComponent<BoxCollider>().enabled=false;
			this.gameObject.GetComponent<BoxCollider>().enabled=false;
			this.gameObject.GetComponent<SpriteRenderer>().enabled=true;
			col.gameObject.GetComponent<SpriteRenderer>().enabled=false;
			iTween.MoveTo(GameObject.Find("chair_repair"),iTween.Hash("x",0.27f,"time", 1.0f, "islocal", true, "easetype", iTween.EaseType.easeInOutBack));
            GameObject.Find("hand2").transform.localPosition= new Vector2(1.64f,-2.1f);
            GameObject.Find("amazing").GetComponent<AudioSource>().Play();

     
		
		}

		// First hammer strike, on nailani. The hammer snaps to a fixed spot and loses its Drag.
		// Both Animators run for 1.5 seconds, then stop, and the nail and crack sprites are
		// hidden.
		if(this.gameObject.transform.name=="hammer"&&col.transform.name=="nailani")
		{
			// iTween.Stop halts the looping motion on hand2 before it is hidden and later
			// repositioned.
			iTween.Stop(GameObject.Find("hand2"));
			GameObject.Find("ham").GetComponent<AudioSource>().Play();
			GameObject.Find("hand2").GetComponent<SpriteRenderer>().enabled=false;
			this.gameObject.transform.localPosition=new Vector2(4.43f,-1.3f);
			Destroy(this.gameObject.GetComponent<Drag>());
			col.gameObject.GetComponent<BoxCollider>().enabled=false;

			this.gameObject.GetComponent<BoxCollider>().enabled=false;
			this.gameObject.GetComponent<Animator>().enabled=true;
			col.gameObject.GetComponent<Animator>().enabled=true;
			yield return new WaitForSeconds (1.5f);
			GameObject.Find("ham").GetComponent<AudioSource>().Stop();
			GameObject.Find("crack").GetComponent<SpriteRenderer>().enabled=false;
			this.gameObject.GetComponent<Animator>().enabled=false;
			col.gameObject.GetComponent<Animator>().enabled=false;

			col.gameObject.GetComponent<SpriteRenderer>().enabled=false;
			GameObject.Find("g1").GetComponent<ParticleSystem>().Play ();


			// The hammer is put back at local (0.08, -2.32) with its z rotation reset within 0.01
			// seconds. hand2 then loops between local x -1.5 and -3.12 at y -0.78.
			this.gameObject.transform.localPosition=new Vector2(0.08f,-2.32f);
			iTween.RotateTo(this.gameObject,iTween.Hash("z",0.0f,"time",0.01f,"islocal",true));
			GameObject.Find("hand2").GetComponent<SpriteRenderer>().enabled=true;
			GameObject.Find("hand2").transform.localPosition=new Vector2(-1.5f,-0.78f);
			iTween.MoveTo(GameObject.Find("hand2"),iTween.Hash("x",-3.12f,"y",-0.78f,"islocal",true,"time",1.0f,"easetype", iTween.EaseType.linear,"looptype",iTween.LoopType.pingPong));
			// Enabling the bed pair makes the bed branch below reachable.
			GameObject.Find("bed1a").GetComponent<BoxCollider> ().enabled = true;
			GameObject.Find ("bed").GetComponent<BoxCollider> ().enabled = true;
					
		}
				

		// Placing the bed turns the hammer's collider back on, so the nailani1 branch can fire.
		// The nail's tk2dButton is given the ActionUp name nailworking1 and enabled.
		if(this.gameObject.transform.name=="bed1a"&& col.transform.name=="bed")
		{
			GameObject.Find("pick").GetComponent<AudioSource>().Play();
			iTween.Stop(GameObject.Find("hand2"));
			GameObject.Find("hand2").GetComponent<SpriteRenderer>().enabled=false;
			iTween.ScaleTo(col.gameObject,iTween.Hash("x",1.0f,"y",1.0f,"time",1.0f,"easetype",iTween.EaseType.linear));
			col.gameObject.GetComponent<BoxCollider>().enabled=false;
			this.gameObject.GetComponent<BoxCollider>().enabled=false;
			this.gameObject.GetComponent<SpriteRenderer>().enabled=true;
			col.gameObject.GetComponent<SpriteRenderer>().enabled=false;
			GameObject.Find("hand2").GetComponent<SpriteRenderer>().enabled=true;
            GameObject.Find("hand2").transform.localPosition = new Vector2(1.61f, -2.09f);
            GameObject.Find("hammer").GetComponent<BoxCollider>().enabled=true;
			GameObject.Find("nail").GetComponent<tk2dButton>().ActionUp= "nailworking1";
			GameObject.Find("nail").GetComponent<tk2dButton>().enabled=true;

        }

		// Second strike, on nailani1, with the same 1.5-second timing as the first. Afterwards
		// chair_repair slides out to local x 7.44, grid rises to local y 2.83, and walltool1
		// starts pulsing.
		if(this.gameObject.transform.name=="hammer"&&col.transform.name=="nailani1")
		{
			iTween.Stop(GameObject.Find("hand2"));
			GameObject.Find("ham").GetComponent<AudioSource>().Play();
			GameObject.Find("hand2").GetComponent<SpriteRenderer>().enabled=false;
			this.gameObject.transform.localPosition=new Vector2(-3.25f,-1.14f);
			Destroy(this.gameObject.GetComponent<Drag>());
			col.gameObject.GetComponent<BoxCollider>().enabled=false;

			this.gameObject.GetComponent<BoxCollider>().enabled=false;
			this.gameObject.GetComponent<Animator>().enabled=true;
			col.gameObject.GetComponent<Animator>().enabled=true;
			yield return new WaitForSeconds (1.5f);
			GameObject.Find("ham").GetComponent<AudioSource>().Stop();
			this.gameObject.GetComponent<Animator>().enabled=false;
			col.gameObject.GetComponent<Animator>().enabled=false;
			col.gameObject.GetComponent<SpriteRenderer>().enabled=false;
			GameObject.Find("g1").GetComponent<ParticleSystem>().Play ();
			this.gameObject.transform.localPosition=new Vector2(0.08f,-2.32f);
			iTween.RotateTo(this.gameObject,iTween.Hash("z",0.0f,"time",0.01f,"islocal",true));
		
			iTween.MoveTo(GameObject.Find("chair_repair"),iTween.Hash("x",7.44f,"time", 1.0f, "islocal", true, "easetype", iTween.EaseType.easeInOutBack));
			GameObject.Find("hand2").transform.localPosition=new Vector2(-6.37f,-1.24f);
			GameObject.Find("great").GetComponent<AudioSource>().Play();

			iTween.MoveTo(GameObject.Find("grid"),iTween.Hash("y",2.83f,"time", 1.0f,"islocal",true,"easetype", iTween.EaseType.easeInOutBack));
			GameObject.Find("hand2").GetComponent<SpriteRenderer>().enabled=true;
			iTween.ScaleTo(GameObject.Find("walltool1"),iTween.Hash("x",1.2f,"y",1.2f, "time", 1.0f,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.pingPong));

		}

		// The wall and scrub branches only start the work. They turn off this target's collider so
		// the contact counts once and set a GameManager flag, leaving the fade and the unlocking
		// of the next step to Update.
		if(this.gameObject.transform.name=="wallcrack1" && col.transform.name=="wall_tool1")
		{
			GameObject.Find("rubbing").GetComponent<AudioSource>().Play();
			this.gameObject.GetComponent<BoxCollider>().enabled=false;
	
			GameManager.Instance.wall=true;


		}
		if(this.gameObject.transform.name=="wallcrack2" && col.transform.name=="wall_tool1")
		{
			GameObject.Find("rubbing").GetComponent<AudioSource>().Play();
			this.gameObject.GetComponent<BoxCollider>().enabled=false;
			
			GameManager.Instance.wall1=true;

			
		}
		// Besides the names, k must be 0, so dust1 is viper3's first target. viper3's collider is
		// also turned off until Update restores it after the fade.
		if(this.gameObject.transform.name=="dust1" && col.transform.name=="viper3" && GameManager.Instance.k==0)
		{
			GameObject.Find("rubbing").GetComponent<AudioSource>().Play();
			col.gameObject.GetComponent<BoxCollider>().enabled=false;
			this.gameObject.GetComponent<BoxCollider>().enabled=false;
			
			GameManager.Instance.d7=true;
			
			
		}
		if(this.gameObject.transform.name=="dust2" && col.transform.name=="viper3" && GameManager.Instance.k==1)
		{
			GameObject.Find("rubbing").GetComponent<AudioSource>().Play();
			col.gameObject.GetComponent<BoxCollider>().enabled=false;
			this.gameObject.GetComponent<BoxCollider>().enabled=false;
			
			GameManager.Instance.d8=true;
			
			
		}
		if(this.gameObject.transform.name=="dust3" && col.transform.name=="viper3" && GameManager.Instance.k==2)
		{
			GameObject.Find("rubbing").GetComponent<AudioSource>().Play();
			col.gameObject.GetComponent<BoxCollider>().enabled=false;
			this.gameObject.GetComponent<BoxCollider>().enabled=false;
			
			
			GameManager.Instance.d9=true;
			
			
		}
		// water1 responds only once k is 3, which the dust3 completion sets.
		if(this.gameObject.transform.name=="water1" && col.transform.name=="viper3" && GameManager.Instance.k==3)
		{
			GameObject.Find("rubbing").GetComponent<AudioSource>().Play();
			col.gameObject.GetComponent<BoxCollider>().enabled=false;
			this.gameObject.GetComponent<BoxCollider>().enabled=false;
			
			
			GameManager.Instance.d10=true;
			
			
		}
		// The jharu3 steps start only when k is 4, which the water1 completion in Update sets.
		if(this.gameObject.transform.name=="jala1a" && col.transform.name=="jharu3" && GameManager.Instance.k==4)
		{
			GameObject.Find("rubbing").GetComponent<AudioSource>().Play();
			
			col.gameObject.GetComponent<BoxCollider>().enabled=false;
			this.gameObject.GetComponent<BoxCollider>().enabled=false;
			
			
			GameManager.Instance.d11=true;
			
			
		}
		// This is the last scrubbing step. Update sets k to 6 once jala2a has faded.
		if(this.gameObject.transform.name=="jala2a" && col.transform.name=="jharu3" && GameManager.Instance.k==5)
		{
			GameObject.Find("rubbing").GetComponent<AudioSource>().Play();
			GameObject.Find("hand2").GetComponent<SpriteRenderer>().enabled=false;
			col.gameObject.GetComponent<BoxCollider>().enabled=false;
			this.gameObject.GetComponent<BoxCollider>().enabled=false;

			GameManager.Instance.d12=true;

			
		}
	}
	

}
