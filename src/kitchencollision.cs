/*
 * Runs a scene of drag-and-drop cleaning and repair steps. OnCollisionEnter compares this object's
 * name or tag with the other object's and starts the matching step. Instant steps finish right
 * there. Fading steps only set a flag on GameManager.Instance (walla, wallb, f7 to f12), and
 * Update then fades the matching sprite out frame by frame. When that alpha reaches zero, Update
 * runs the step's ending: effects, the next target's collider, a move of the hint hand, and
 * clearing the flag. GameManager.Instance.m chains the viper3a and jharu3a steps into a fixed
 * order. Objects are looked up by name with GameObject.Find at each use, so every named object has
 * to be present and active in the scene at that moment.
 */
using UnityEngine;
using System.Collections;

public class kitchencollision : MonoBehaviour {

	/// <summary>
	/// Counts garbage2 objects caught by a bin1-tagged object. Each attached instance keeps its own
	/// count, and the bin closes once it reaches 8.
	/// </summary>
	public int count2;
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

		// Finishes the first wall-crack step, which the wallcrack1a collision starts. Each frame
		// alpha drops by 0.001, so a sprite at alpha 1 takes about 1000 frames, roughly 16.7 s at
		// 60 fps; the fade speed depends on frame rate.
		if(GameManager.Instance.walla == true)
		{
			// Rebuilds the colour with RGB fixed at 1, so any tint on the sprite becomes white
			// while it fades. Example: an alpha of 0.5 becomes 0.499 this frame.
			GameObject.Find("wallcrack1a").GetComponent<SpriteRenderer>().color = new Color(1f,1f,1f,GameObject.Find("wallcrack1a").GetComponent<SpriteRenderer>().color.a - 0.001f);
			// Uses <= rather than == because repeated float subtraction can step past zero without
			// landing exactly on it. Clearing walla below makes this block run only once.
			if (GameObject.Find("wallcrack1a").GetComponent<SpriteRenderer>().color.a <= 0f)
			{
				GameObject.Find("p1a").GetComponent<ParticleSystem>().Play();
				// Sends the tool back to local (0.46, 1.32) over 1 s. Every tool-return tween in
				// Update uses this same position.
				iTween.MoveTo(GameObject.Find("wall_tool1a"), iTween.Hash("x",0.46f,"y",1.32f,"time",1f,"islocal",true,"easetype",iTween.EaseType.easeInOutBack));
				// Enabling wallcrack2a's collider lets the tool's next contact reach the
				// wallcrack2a branch of OnCollisionEnter, which starts the second wall step.
				GameObject.Find("wallcrack2a").GetComponent<BoxCollider>().enabled = true;
				GameObject.Find("wall_tool1a").GetComponent<BoxCollider>().enabled = true;
				GameObject.Find("hand4").transform.localPosition = new Vector2(-0.97f,3.17f);
				GameManager.Instance.walla = false;
			}
		}
		// Finishes the second wall step, which the wallcrack2a collision starts. The tool is
		// hidden, its Drag component is destroyed so it can no longer be picked up, both hands are
		// hidden, and viper2a becomes the next clickable cue.
		if(GameManager.Instance.wallb == true)
		{
			GameObject.Find("wallcrack2a").GetComponent<SpriteRenderer>().color = new Color(1f,1f,1f,GameObject.Find("wallcrack2a").GetComponent<SpriteRenderer>().color.a - 0.001f);
			if (GameObject.Find("wallcrack2a").GetComponent<SpriteRenderer>().color.a <= 0f)
			{
				GameObject.Find("p1b").GetComponent<ParticleSystem>().Play();
				iTween.MoveTo(GameObject.Find("wall_tool1a"), iTween.Hash("x",0.46f,"y",1.32f,"time",1f,"islocal",true,"easetype",iTween.EaseType.easeInOutBack));
				GameObject.Find("wall_tool1a").GetComponent<SpriteRenderer>().enabled = false;
				Destroy(GameObject.Find("wall_tool1a").GetComponent<Drag>());
				GameObject.Find("wall_tool1a").GetComponent<BoxCollider>().enabled = false;
				GameObject.Find("hand4").GetComponent<SpriteRenderer>().enabled = false;
				GameObject.Find("hand3").GetComponent<SpriteRenderer>().enabled = false;
				GameObject.Find("amazing").GetComponent<AudioSource>().Play();
				// The pingPong loop makes viper2a grow to 1.3 and shrink back repeatedly, marking
				// it as the next thing to press.
				iTween.ScaleTo(GameObject.Find("viper2a"),iTween.Hash("x",1.3f,"y",1.3f,"time",1f,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.pingPong));
				GameObject.Find("viper2a").GetComponent<tk2dButton>().enabled = true;
				GameManager.Instance.wallb = false;
			}
		}
		// The f7 to f10 blocks finish the viper3a steps on dust1a, dust2a, dust3a and water1a.
		// Each ending re-enables viper3a's collider (its collision branch turned it off) and the
		// next target's collider, then sets m to the value the next branch checks.
		if(GameManager.Instance.f7 == true)
		{
			GameObject.Find("dust1a").GetComponent<SpriteRenderer>().color = new Color(1f,1f,1f,GameObject.Find("dust1a").GetComponent<SpriteRenderer>().color.a - 0.001f);
			if (GameObject.Find("dust1a").GetComponent<SpriteRenderer>().color.a <= 0f)
			{
				GameObject.Find("star2c").GetComponent<ParticleSystem>().Play();
				iTween.MoveTo(GameObject.Find("viper3a"), iTween.Hash("x",0.46f,"y",1.32f,"time",1f,"islocal",true,"easetype",iTween.EaseType.easeInOutBack));
				GameObject.Find("viper3a").GetComponent<BoxCollider>().enabled = true;
				GameObject.Find("dust2a").GetComponent<BoxCollider>().enabled = true;
				// With m at 1, OnCollisionEnter accepts viper3a on dust2a; any other target is
				// ignored while m keeps this value.
				GameManager.Instance.m=1;
				GameObject.Find("hand4").GetComponent<SpriteRenderer>().enabled = true;
				// Moves the hint hand to point at the next target.
				GameObject.Find("hand4").transform.localPosition = new Vector2(-0.97f,-1.57f);
				GameManager.Instance.f7 = false;
			}
		}
		// Same pattern as the dust1a step. Completion opens dust3a and sets m to 2.
		if(GameManager.Instance.f8 == true)
		{
			GameObject.Find("dust2a").GetComponent<SpriteRenderer>().color = new Color(1f,1f,1f,GameObject.Find("dust2a").GetComponent<SpriteRenderer>().color.a - 0.001f);
			if (GameObject.Find("dust2a").GetComponent<SpriteRenderer>().color.a <= 0f)
			{
				GameObject.Find("star2c").GetComponent<ParticleSystem>().Play();
				iTween.MoveTo(GameObject.Find("viper3a"), iTween.Hash("x",0.46f,"y",1.32f,"time",1f,"islocal",true,"easetype",iTween.EaseType.easeInOutBack));
				GameObject.Find("viper3a").GetComponent<BoxCollider>().enabled = true;
				GameObject.Find("dust3a").GetComponent<BoxCollider>().enabled = true;
				GameManager.Instance.m=2;
				GameObject.Find("hand4").transform.localPosition = new Vector2(4.02f,-1.57f);
				GameManager.Instance.f8 = false;
			}
		}
		// Same pattern again. Completion opens water1a and sets m to 3, the value the water1a
		// branch requires.
		if(GameManager.Instance.f9 == true)
		{
			GameObject.Find("dust3a").GetComponent<SpriteRenderer>().color = new Color(1f,1f,1f,GameObject.Find("dust3a").GetComponent<SpriteRenderer>().color.a - 0.001f);
			if (GameObject.Find("dust3a").GetComponent<SpriteRenderer>().color.a <= 0f)
			{
				GameObject.Find("star2c").GetComponent<ParticleSystem>().Play();
				iTween.MoveTo(GameObject.Find("viper3a"), iTween.Hash("x",0.46f,"y",1.32f,"time",1f,"islocal",true,"easetype",iTween.EaseType.easeInOutBack));
				GameObject.Find("viper3a").GetComponent<BoxCollider>().enabled = true;
				GameObject.Find("water1a").GetComponent<BoxCollider>().enabled = true;
				GameManager.Instance.m=3;
				GameObject.Find("hand4").transform.localPosition = new Vector2(-2.71f,-2.4f);
				GameManager.Instance.f9 = false;
			}
		}
		// Last viper3a step. The tool is hidden and its Drag destroyed instead of opened for
		// another target. m becomes 4, which lets the jala1a1 branch accept jharu3a, and jharu2a
		// starts pulsing as the next button.
		if(GameManager.Instance.f10 == true)
		{
			GameObject.Find("water1a").GetComponent<SpriteRenderer>().color = new Color(1f,1f,1f,GameObject.Find("water1a").GetComponent<SpriteRenderer>().color.a - 0.001f);
			if (GameObject.Find("water1a").GetComponent<SpriteRenderer>().color.a <= 0f)
			{
				iTween.MoveTo(GameObject.Find("viper3a"), iTween.Hash("x",0.46f,"y",1.32f,"time",1f,"islocal",true,"easetype",iTween.EaseType.easeInOutBack));
				GameObject.Find("viper3a").GetComponent<SpriteRenderer>().enabled = false;
				Destroy(GameObject.Find("viper3a").GetComponent<Drag>());
				GameObject.Find("viper3a").GetComponent<BoxCollider>().enabled = false;
				GameManager.Instance.m=4;
				GameObject.Find("hand4").GetComponent<SpriteRenderer>().enabled = false;
				GameObject.Find("great").GetComponent<AudioSource>().Play();
				GameObject.Find("star2c").GetComponent<ParticleSystem>().Play();
				iTween.ScaleTo(GameObject.Find("jharu2a"),iTween.Hash("x",1.3f,"y",1.3f,"time",1f,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.pingPong));
				GameObject.Find("jharu2a").GetComponent<tk2dButton>().enabled = true;
				GameManager.Instance.f10 = false;
			}
		}
		// The f11 and f12 blocks repeat the pattern with jharu3a on jala1a1 and then jala2a1,
		// advancing m to 5 and then 6.
		if(GameManager.Instance.f11 == true)
		{
			GameObject.Find("jala1a1").GetComponent<SpriteRenderer>().color = new Color(1f,1f,1f,GameObject.Find("jala1a1").GetComponent<SpriteRenderer>().color.a - 0.001f);
			if (GameObject.Find("jala1a1").GetComponent<SpriteRenderer>().color.a <= 0f)
			{
				GameObject.Find("p1c").GetComponent<ParticleSystem>().Play();
				iTween.MoveTo(GameObject.Find("jharu3a"), iTween.Hash("x",0.46f,"y",1.32f,"time",1f,"islocal",true,"easetype",iTween.EaseType.easeInOutBack));
				// m=5 is the value the jala2a1 branch checks.
				GameManager.Instance.m=5;
				GameObject.Find("jala2a1").GetComponent<BoxCollider>().enabled = true;
				GameObject.Find("jharu3a").GetComponent<BoxCollider>().enabled = true;
				GameObject.Find("hand5").transform.localPosition = new Vector2(4.43f,0.57f);
				GameManager.Instance.f11 = false;
			}
		}
		// Ends the jharu3a chain: the tool is hidden and made undraggable, and spray2a pulses at
		// 1.2 scale with its tk2dButton enabled.
		if(GameManager.Instance.f12 == true)
		{
			GameObject.Find("jala2a1").GetComponent<SpriteRenderer>().color = new Color(1f,1f,1f,GameObject.Find("jala2a1").GetComponent<SpriteRenderer>().color.a - 0.001f);
			if (GameObject.Find("jala2a1").GetComponent<SpriteRenderer>().color.a <= 0f)
			{
				GameObject.Find("p1d").GetComponent<ParticleSystem>().Play();
				iTween.MoveTo(GameObject.Find("jharu3a"), iTween.Hash("x",0.46f,"y",1.32f,"time",1f,"islocal",true,"easetype",iTween.EaseType.easeInOutBack));
				GameObject.Find("jharu3a").GetComponent<SpriteRenderer>().enabled = false;
				Destroy(GameObject.Find("jharu3a").GetComponent<Drag>());
				GameObject.Find("jharu3a").GetComponent<BoxCollider>().enabled = false;
				GameManager.Instance.m=6;
				GameObject.Find("amazing").GetComponent<AudioSource>().Play();
				iTween.ScaleTo(GameObject.Find("spray2a"),iTween.Hash("x",1.2f,"y",1.2f,"time",1f,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.pingPong));
				GameObject.Find("spray2a").GetComponent<tk2dButton>().enabled = true;
				GameObject.Find("hand5").GetComponent<SpriteRenderer>().enabled = false;
				GameManager.Instance.f12 = false;
			}
		}
	}

	/// <summary>
	/// Returning IEnumerator makes Unity run this collision handler as a coroutine, so branches can
	/// wait with WaitForSeconds. The same script sits on many objects, and each instance takes only
	/// the branch whose name or tag test matches its own object and the object it touched.
	/// </summary>
	IEnumerator OnCollisionEnter(Collision col)
	{
		// The bin is matched by tag rather than name, so any number of garbage2-tagged objects can
		// feed it.
		if (transform.tag == "bin1" && col.transform.tag == "garbage2") {
			GameObject.Find ("pick").GetComponent<AudioSource> ().Play ();
			iTween.ScaleTo(col.gameObject,iTween.Hash("x",1f,"y",1f,"time",1f,"easetype",iTween.EaseType.linear));
			GameObject.Find ("p1").GetComponent<ParticleSystem> ().Play ();
			// Disabling the garbage's collider and destroying its Drag stops the same piece from
			// being counted again or dragged back out.
			col.gameObject.GetComponent<BoxCollider> ().enabled = false;
			Destroy(col.gameObject.GetComponent<Drag>());
			iTween.RotateBy (col.gameObject, iTween.Hash ("z", 0f, "speed", 150f, "easetype", iTween.EaseType.linear));
			// Parenting the garbage to the bin first makes the following islocal move target (0,
			// 0.11) relative to the bin, so the piece settles inside it wherever the bin sits.
			col.gameObject.transform.parent = this.gameObject.transform;
			iTween.MoveTo (col.gameObject, iTween.Hash ("x", 0f, "y", 0.11f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.easeInOutBack));
			count2++;
			// The test is for exactly 8. The bin's own collider is turned off on the next line, so
			// no later collision can push the count past that.
			if (count2 == 8) {
				GameObject.Find("great").GetComponent<AudioSource>().Play();
				this.gameObject.GetComponent<BoxCollider> ().enabled = false;
				GameObject.Find ("last").GetComponent<ParticleSystem> ().Play ();
				// The 2.5 s wait gives the sound and particles time to play before the bin is
				// deactivated.
				yield return new WaitForSeconds (2.5f);
				// No yield follows SetActive(false), so the lines after it still run in this same
				// resume of the coroutine.
				this.gameObject.SetActive (false);
				GameObject.Find ("hand4").transform.localPosition = new Vector2 (-2.85f, 1.56f);
				GameObject.Find ("close1").GetComponent<tk2dButton> ().enabled = true;
				GameObject.Find ("close1").GetComponent<BoxCollider> ().enabled = true;
				GameObject.Find ("hand3").transform.localPosition = new Vector2(-6.37f,-1.24f);
			}
		}
		// Starts a chain of six placements. Slot itemNa accepts only itemN. On a match, the slot's
		// sprite is shown and the carried item is hidden, and both colliders go off so the pair
		// can match only once. Then the next pair's colliders are enabled and the next item starts
		// pulsing.
		if (transform.name == "item1a" && col.transform.name == "item1") {
			GameObject.Find ("pick").GetComponent<AudioSource> ().Play ();
			GameObject.Find ("p2").GetComponent<ParticleSystem> ().Play ();
			col.gameObject.GetComponent<BoxCollider> ().enabled = false;
			this.gameObject.GetComponent<BoxCollider> ().enabled = false;
			this.gameObject.GetComponent<SpriteRenderer> ().enabled = true;
			col.gameObject.GetComponent<SpriteRenderer> ().enabled = false;
			GameObject.Find ("item2").GetComponent<BoxCollider> ().enabled = true;
			GameObject.Find ("item2a").GetComponent<BoxCollider> ().enabled = true;
			iTween.ScaleTo(GameObject.Find("item2"),iTween.Hash("x",1.3f,"y",1.3f,"time",1f,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.pingPong));
		}
		// Second placement. Its pair becomes usable only after the item1 placement enables the
		// item2 and item2a colliders.
		if (transform.name == "item2a" && col.transform.name == "item2") {
			GameObject.Find ("pick").GetComponent<AudioSource> ().Play ();
			GameObject.Find ("p2").GetComponent<ParticleSystem> ().Play ();
			col.gameObject.GetComponent<BoxCollider> ().enabled = false;
			this.gameObject.GetComponent<BoxCollider> ().enabled = false;
			this.gameObject.GetComponent<SpriteRenderer> ().enabled = true;
			col.gameObject.GetComponent<SpriteRenderer> ().enabled = false;
			GameObject.Find ("item3").GetComponent<BoxCollider> ().enabled = true;
			GameObject.Find ("item3a").GetComponent<BoxCollider> ().enabled = true;
			iTween.ScaleTo(GameObject.Find("item3"),iTween.Hash("x",1.3f,"y",1.3f,"time",1f,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.pingPong));
		}
		// Third placement. It opens item4 and item4a.
		if (transform.name == "item3a" && col.transform.name == "item3") {
			GameObject.Find ("pick").GetComponent<AudioSource> ().Play ();
			GameObject.Find ("p2").GetComponent<ParticleSystem> ().Play ();
			col.gameObject.GetComponent<BoxCollider> ().enabled = false;
			this.gameObject.GetComponent<BoxCollider> ().enabled = false;
			this.gameObject.GetComponent<SpriteRenderer> ().enabled = true;
			col.gameObject.GetComponent<SpriteRenderer> ().enabled = false;
			GameObject.Find ("item4").GetComponent<BoxCollider> ().enabled = true;
			GameObject.Find ("item4a").GetComponent<BoxCollider> ().enabled = true;
			iTween.ScaleTo(GameObject.Find("item4"),iTween.Hash("x",1.3f,"y",1.3f,"time",1f,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.pingPong));
		}
		// Fourth placement. It opens item5 and item5a.
		if (transform.name == "item4a" && col.transform.name == "item4") {
			GameObject.Find ("pick").GetComponent<AudioSource> ().Play ();
			GameObject.Find ("p2").GetComponent<ParticleSystem> ().Play ();
			col.gameObject.GetComponent<BoxCollider> ().enabled = false;
			this.gameObject.GetComponent<BoxCollider> ().enabled = false;
			this.gameObject.GetComponent<SpriteRenderer> ().enabled = true;
			col.gameObject.GetComponent<SpriteRenderer> ().enabled = false;
			GameObject.Find ("item5").GetComponent<BoxCollider> ().enabled = true;
			GameObject.Find ("item5a").GetComponent<BoxCollider> ().enabled = true;
			iTween.ScaleTo(GameObject.Find("item5"),iTween.Hash("x",1.3f,"y",1.3f,"time",1f,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.pingPong));
		}
		// Fifth placement. It opens item6 and item6a.
		if (transform.name == "item5a" && col.transform.name == "item5") {
			GameObject.Find ("pick").GetComponent<AudioSource> ().Play ();
			GameObject.Find ("p2").GetComponent<ParticleSystem> ().Play ();
			col.gameObject.GetComponent<BoxCollider> ().enabled = false;
			this.gameObject.GetComponent<BoxCollider> ().enabled = false;
			this.gameObject.GetComponent<SpriteRenderer> ().enabled = true;
			col.gameObject.GetComponent<SpriteRenderer> ().enabled = false;
			GameObject.Find ("item6").GetComponent<BoxCollider> ().enabled = true;
			GameObject.Find ("item6a").GetComponent<BoxCollider> ().enabled = true;
			iTween.ScaleTo(GameObject.Find("item6"),iTween.Hash("x",1.3f,"y",1.3f,"time",1f,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.pingPong));
		}
		// Final placement. Instead of opening another pair, it enables both door buttons and moves
		// the hint hand toward them.
		if (transform.name == "item6a" && col.transform.name == "item6") {
			GameObject.Find ("pick").GetComponent<AudioSource> ().Play ();
			GameObject.Find ("p2").GetComponent<ParticleSystem> ().Play ();
			col.gameObject.GetComponent<BoxCollider> ().enabled = false;
			this.gameObject.GetComponent<BoxCollider> ().enabled = false;
			this.gameObject.GetComponent<SpriteRenderer> ().enabled = true;
			col.gameObject.GetComponent<SpriteRenderer> ().enabled = false;
			GameObject.Find("amazing").GetComponent<AudioSource>().Play();
			GameObject.Find("door1").GetComponent<tk2dButton>().enabled = true;
			GameObject.Find("door2").GetComponent<tk2dButton>().enabled = true;
			GameObject.Find ("hand4").transform.localPosition = new Vector2(-1.06f,1.52f);
		}
		// Hammer on nail. The hint hand's tweens are stopped, the hammer is snapped to a fixed
		// spot with dragging removed, and both animators play for 1.5 s. After that the nail and
		// crack are hidden and the scene moves on to the wall step.
		if (transform.name == "hammer" && col.transform.name == "nailani2") {
			// iTween.Stop halts every tween on hand3 before it is hidden, so no leftover motion
			// keeps acting on it.
			iTween.Stop(GameObject.Find("hand3"));
			GameObject.Find("hand3").GetComponent<SpriteRenderer>().enabled = false;
			GameObject.Find ("ham").GetComponent<AudioSource> ().Play ();
			this.gameObject.transform.localPosition = new Vector2 (2.05f, -0.81f);
			Destroy(this.gameObject.GetComponent<Drag>());
			col.gameObject.GetComponent<BoxCollider> ().enabled = false;
			this.gameObject.GetComponent<BoxCollider> ().enabled = false;
			this.gameObject.GetComponent<Animator> ().enabled = true;
			col.gameObject.GetComponent<Animator> ().enabled = true;
			yield return new WaitForSeconds (1.5f);
			GameObject.Find ("ham").GetComponent<AudioSource> ().Stop ();
			this.gameObject.GetComponent<Animator> ().enabled = false;
			col.gameObject.GetComponent<Animator> ().enabled = false;
			col.gameObject.GetComponent<SpriteRenderer> ().enabled = false;
			GameObject.Find ("crack").GetComponent<SpriteRenderer> ().enabled = false;
			GameObject.Find ("g2").GetComponent<ParticleSystem> ().Play ();
			this.gameObject.transform.localPosition = new Vector2 (0.08f, -2.32f);
			// A 0.01 s RotateTo resets the hammer's z rotation almost at once, after the animation
			// may have left it tilted.
			iTween.RotateTo(this.gameObject,iTween.Hash("z",0f,"time",0.01f,"islocal",true));
			// Slides chair_repair out along x and grid along y, each over 1 s.
			iTween.MoveTo(GameObject.Find("chair_repair"), iTween.Hash("x",7.44f,"time",1f,"islocal",true,"easetype",iTween.EaseType.easeInOutBack));
			iTween.MoveTo(GameObject.Find("grid"), iTween.Hash("y",2.83f,"time",1f,"islocal",true,"easetype",iTween.EaseType.easeInOutBack));
			GameObject.Find ("hand3").GetComponent<SpriteRenderer> ().enabled = false;
			iTween.ScaleTo(GameObject.Find("walltool1a"),iTween.Hash("x",1.3f,"y",1.3f,"time",1f,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.pingPong));
			// Enabling wallcrack1a's collider lets the wall_tool1a contact start the walla fade in
			// Update.
			GameObject.Find ("wallcrack1a").GetComponent<BoxCollider> ().enabled = true;
		}
		// Turning off this crack's collider stops repeated contact from restarting the step. The
		// fade and its ending are left to Update through the walla flag.
		if (transform.name == "wallcrack1a" && col.transform.name == "wall_tool1a") {
			GameObject.Find ("rubbing").GetComponent<AudioSource> ().Play ();
			GetComponent<BoxCollider>().enabled = false;
			GameManager.Instance.walla = true;
		}
		// Same as the first crack, but it also hides hand3 and hands off through wallb.
		if (transform.name == "wallcrack2a" && col.transform.name == "wall_tool1a") {
			GameObject.Find("rubbing").GetComponent<AudioSource>().Play();
			GameObject.Find("hand3").GetComponent<SpriteRenderer>().enabled = false;
			GetComponent<BoxCollider>().enabled = false;
			GameManager.Instance.wallb = true;
		}
		// The m == 0 guard makes dust1a the first target viper3a can clean. A touch on a target
		// out of order does nothing.
		if (transform.name == "dust1a" && col.transform.name == "viper3a" && GameManager.Instance.m == 0) {
			GameObject.Find("hand5").transform.localPosition = new Vector2(-5.96f,0.09f);
			GameObject.Find("rubbing").GetComponent<AudioSource>().Play();
			// viper3a's collider stays off during the fade, so the tool cannot start another step.
			// Update turns it back on when the fade ends.
			col.gameObject.GetComponent<BoxCollider>().enabled = false;
			this.gameObject.GetComponent<BoxCollider>().enabled = false;
			GameManager.Instance.f7 = true;
		}
		// Accepted only after the dust1a ending sets m to 1.
		if (transform.name == "dust2a" && col.transform.name == "viper3a" && GameManager.Instance.m == 1) {
			GameObject.Find("rubbing").GetComponent<AudioSource>().Play();
			col.gameObject.GetComponent<BoxCollider>().enabled = false;
			this.gameObject.GetComponent<BoxCollider>().enabled = false;
			GameManager.Instance.f8 = true;
		}
		// Accepted only once m is 2, after dust2a has faded.
		if (transform.name == "dust3a" && col.transform.name == "viper3a" && GameManager.Instance.m == 2) {
			GameObject.Find("rubbing").GetComponent<AudioSource>().Play();
			col.gameObject.GetComponent<BoxCollider>().enabled = false;
			this.gameObject.GetComponent<BoxCollider>().enabled = false;
			GameManager.Instance.f9 = true;
		}
		// Accepted only once m is 3, after dust3a has faded.
		if (transform.name == "water1a" && col.transform.name == "viper3a" && GameManager.Instance.m == 3) {
			GameObject.Find("rubbing").GetComponent<AudioSource>().Play();
			col.gameObject.GetComponent<BoxCollider>().enabled = false;
			this.gameObject.GetComponent<BoxCollider>().enabled = false;
			GameManager.Instance.f10 = true;
		}
		// The jharu3a chain starts at m == 4, the value the water1a ending sets.
		if (transform.name == "jala1a1" && col.transform.name == "jharu3a" && GameManager.Instance.m == 4) {
			GameObject.Find("rubbing").GetComponent<AudioSource>().Play();
			col.gameObject.GetComponent<BoxCollider>().enabled = false;
			this.gameObject.GetComponent<BoxCollider>().enabled = false;
			GameManager.Instance.f11 = true;
		}
		// Accepted only once the jala1a1 ending sets m to 5. It hands off to Update through f12.
		if (transform.name == "jala2a1" && col.transform.name == "jharu3a" && GameManager.Instance.m == 5) {
			GameObject.Find("rubbing").GetComponent<AudioSource>().Play();
			col.gameObject.GetComponent<BoxCollider>().enabled = false;
			this.gameObject.GetComponent<BoxCollider>().enabled = false;
			GameManager.Instance.f12 = true;
		}
	}
}
