/*
 * Runs a dining-room cleanup and repair scene. Start sets trail sorting, shows a bottom banner,
 * resets the shared GameManager flags, pulses the intro objects and then slides "text" away. The
 * public methods are button handlers. Each finds objects by name, plays the click sound, turns off
 * the pressed control, moves a hint hand and tweens a tool into place. The robot steps run as a
 * chain: each one rewires the ActionUp string of offbtn or onbtn so the next press calls the next
 * handler (curtainset, delay, moveback, delay18, tile_repair, delayfortile, offbtntile).
 */
using UnityEngine;
using System.Collections;

public class dine_clean : MonoBehaviour
{
/// <summary>
/// Start reads indices 0 to 8, so this array must hold at least nine trails or the loop throws
/// IndexOutOfRangeException.
/// </summary>
public TrailRenderer[] trail;

/// <summary>
/// An extra trail, outside the array, that gets the same sorting layer and order as the nine array
/// trails.
/// </summary>
public TrailRenderer traila;

	// Use this for initialization
	IEnumerator Start ()
	{
        DorbeVan.ShowAddBanner(DorbeVan.TeldetixAdPostion.Bottom);
		// The bound is a fixed 9, not trail.Length, so any elements beyond index 8 keep their own
		// sorting settings.
		for(int i=0;i<9;i++)
        {
            trail[i].sortingLayerName = "bg";
            trail[i].sortingOrder = 5;
        }
        traila.sortingLayerName = "bg";
        traila.sortingOrder = 5;

		// Brings "text" onto the screen at (2.76, 2.57) over one second.
		iTween.MoveTo (GameObject.Find ("text"), iTween.Hash ("x", 2.76f, "y", 2.57f, "time", 1f, "easetype", iTween.EaseType.easeInOutBounce));
		// Clears the counters and flags on GameManager.Instance, which hold progress state, so the
		// scene starts from zero.
		GameManager.Instance.i = 0;
		GameManager.Instance.spraying = false;
		GameManager.Instance.d1=false;
		GameManager.Instance.d2=false;
		GameManager.Instance.d3=false;
		GameManager.Instance.d4=false;
		GameManager.Instance.d5=false;
		GameManager.Instance.d6 = false;
		GameManager.Instance.j=0;
        // Ping-pong scaling between the current size and 1.2 runs without end, pulsing each listed
        // object.
        iTween.ScaleTo(GameObject.Find("apple"), iTween.Hash("x", 1.2f, "y", 1.2f, "time", 1f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
        iTween.ScaleTo(GameObject.Find("wrapper"), iTween.Hash("x", 1.2f, "y", 1.2f, "time", 1f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
        iTween.ScaleTo(GameObject.Find("banana"), iTween.Hash("x", 1.2f, "y", 1.2f, "time", 1f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
        iTween.ScaleTo(GameObject.Find("wrapper2"), iTween.Hash("x", 1.2f, "y", 1.2f, "time", 1f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
        iTween.ScaleTo(GameObject.Find("wrapper3"), iTween.Hash("x", 1.2f, "y", 1.2f, "time", 1f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
		// After three seconds the text moves to y 8.28, above the view, which ends the intro.
		yield return new WaitForSeconds(3f);
		iTween.MoveTo (GameObject.Find ("text"), iTween.Hash ("x", 2.76f, "y", 8.28f, "time", 1f, "easetype", iTween.EaseType.linear));

        

    }

	// Update is called once per frame
	void Update ()
	{
	}

	/// <summary>
	/// Stops the "p6" particle system; the log line only marks that this ran.
	/// </summary>
	public void delay1()
	{
		Debug.Log ("123");
		GameObject.Find ("p6").GetComponent<ParticleSystem>().Stop();
		}

	/// <summary>
	/// Both the tk2dButton and its BoxCollider are turned off so the tool cannot be pressed twice.
	/// Enabling the wall_crack3 collider at the end makes the crack the next thing the player can
	/// touch.
	/// </summary>
	public void wall_repiar()
	{
	
		GameObject.Find ("btnsound").GetComponent<AudioSource>().Play ();
		GameObject.Find ("walltool").GetComponent<tk2dButton>().enabled=false;
		GameObject.Find ("walltool").GetComponent<BoxCollider>().enabled=false;
		GameObject.Find ("hand1").GetComponent<SpriteRenderer>().enabled=true;
		GameObject.Find ("hand1").transform.localPosition=new Vector2(0.78f,0.92f);
		GameObject.Find ("Gud").GetComponent<ParticleSystem>().Play ();
		// Tweens walltool back to scale 1, the base size of the pulse that offbtntile starts.
		iTween.ScaleTo (GameObject.Find ("walltool"), iTween.Hash ("x", 1f, "y", 1f, "time", 1f, "easetype", iTween.EaseType.linear));
		iTween.MoveTo (GameObject.Find ("wall_tool"), iTween.Hash ("x", 0.46f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.linear));
		GameObject.Find ("wall_crack3").GetComponent<BoxCollider>().enabled=true;
		}

	/// <summary>
	/// Works like viper_lgao, but it moves hand1a without enabling its SpriteRenderer, so the hint
	/// shows only if that renderer is already on.
	/// </summary>
	public void jharu_lgao()
	{
		GameObject.Find ("btnsound").GetComponent<AudioSource>().Play ();
        GameObject.Find ("jharu").GetComponent<tk2dButton>().enabled=false;
		GameObject.Find ("jharu").GetComponent<BoxCollider>().enabled=false;
		GameObject.Find ("hand1a").transform.localPosition=new Vector2(-1.44f,0.85f);
		GameObject.Find ("Gud").GetComponent<ParticleSystem>().Play ();
		iTween.ScaleTo (GameObject.Find ("jharu"), iTween.Hash ("x", 1f, "y", 1f, "time", 1f, "easetype", iTween.EaseType.linear));
		iTween.MoveTo (GameObject.Find ("jharu1"), iTween.Hash ("x", -3f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.easeInOutBack));
		
		}

	/// <summary>
	/// Disables the viper button, points hand1 at (3.3, -1.9) and slides viper1 to local x 0.46.
	/// </summary>
	public void viper_lgao()
	{
		GameObject.Find ("btnsound").GetComponent<AudioSource>().Play ();
		GameObject.Find ("hand1").GetComponent<SpriteRenderer>().enabled=true;
		GameObject.Find ("hand1").transform.localPosition=new Vector2(3.3f,-1.9f);
        GameObject.Find ("viper").GetComponent<tk2dButton>().enabled=false;
		GameObject.Find ("viper").GetComponent<BoxCollider>().enabled=false;
		GameObject.Find ("Gud").GetComponent<ParticleSystem>().Play ();
		
		iTween.ScaleTo (GameObject.Find ("viper"), iTween.Hash ("x", 1f, "y", 1f, "time", 1f, "easetype", iTween.EaseType.linear));
		iTween.MoveTo (GameObject.Find ("viper1"), iTween.Hash ("x", 0.46f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.easeInOutBack));
		}

	/// <summary>
	/// Starts the spraying step. It sets GameManager.Instance.spraying and adds a Drag component to
	/// window_tool so the player can move it.
	/// </summary>
	public void window_repiar()
	{
		GameObject.Find ("btnsound").GetComponent<AudioSource>().Play ();
		GameObject.Find ("spray").GetComponent<tk2dButton>().enabled=false;
        GameObject.Find ("spray").GetComponent<BoxCollider>().enabled=false;
        GameObject.Find ("hand1a").GetComponent<SpriteRenderer>().enabled=true;
        GameObject.Find ("hand1a").transform.localPosition=new Vector2(3.2f,-0.2f);
        // hand1a loops between (3.2, -0.2) and (2.54, 0.85) as a motion hint.
        iTween.MoveTo (GameObject.Find ("hand1a"), iTween.Hash ("x", 2.54f, "y" ,0.85f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.linear,"looptype",iTween.LoopType.pingPong));
		// An x scale of -1 mirrors the spray sprite horizontally.
		iTween.ScaleTo (GameObject.Find ("spray"), iTween.Hash ("x", -1f, "y", 1f, "time", 1f, "easetype", iTween.EaseType.linear));
		GameObject.Find ("Gud").GetComponent<ParticleSystem>().Play ();
		GameObject.Find ("spray").GetComponent<tk2dButton>().enabled=false;
        iTween.MoveTo (GameObject.Find ("window_tool"), iTween.Hash ("x", 2.89f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.easeInOutBack));
		GameManager.Instance.spraying=true;
        GameObject.Find ("window_tool").AddComponent<Drag>();
		}

	/// <summary>
	/// Both robot buttons are disabled for the whole sequence. The robot sprite changes from robot3
	/// to robot1, the old tile is destroyed and tile1 is shown. The tween names delayfortile on
	/// this object as its OnComplete callback, so the rest runs when the robot reaches x 9.49.
	/// </summary>
	public void tile_repair()
	{
        GameObject.Find ("btnsound").GetComponent<AudioSource>().Play ();
        GameObject.Find ("onbtn").GetComponent<tk2dButton>().enabled=false;
        GameObject.Find ("offbtn").GetComponent<tk2dButton>().enabled=false;
		GameObject.Find ("robot3").GetComponent<SpriteRenderer>().enabled=false;
		GameObject.Find ("robot1").GetComponent<SpriteRenderer>().enabled=true;
		Destroy (GameObject.Find ("tile"));
		GameObject.Find ("tile1").GetComponent<SpriteRenderer>().enabled=true;
		iTween.MoveTo (GameObject.Find ("robot"), iTween.Hash ("x", 9.49f, "y", -2.31f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.linear, "OnComplete", "delayfortile", "OnCompleteTarget", gameObject));
		}

	/// <summary>
	/// The timing waits for the tweens: 1.2 s, then a 1 s return tween with a 1.5 s wait. The robot
	/// is back at x 2.23 before tile1 is placed.
	/// </summary>
	IEnumerator delayfortile()
	{
		yield return new WaitForSeconds(1.2f);
		iTween.MoveTo (GameObject.Find ("robot"), iTween.Hash ("x", 2.23f, "y", -2.31f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds(1.5f);
        GameObject.Find("tile1").GetComponent<SpriteRenderer>().sortingOrder = 1;
        // Parents tile1 to diningroom-scene and sets its local position to (2.3, -2.59), which
        // fixes where the tile sits in the room.
        GameObject.Find("tile1").transform.parent=GameObject.Find ("diningroom-scene").transform;
        GameObject.Find("tile1").transform.localPosition=new Vector2(2.3f,-2.59f);
        // After this SetActive(false), later GameObject.Find("crack") calls return null, because
        // Find skips inactive objects.
        GameObject.Find("crack").SetActive(false);
		GameObject.Find ("robot1").GetComponent<SpriteRenderer>().enabled=false;
		GameObject.Find ("robot3").GetComponent<SpriteRenderer>().enabled=true;
        GameObject.Find ("onbtn").GetComponent<SpriteRenderer>().enabled=false;
         GameObject.Find ("onbtn").GetComponent<tk2dButton> ().enabled = false;
		GameObject.Find ("offbtn").GetComponent<SpriteRenderer>().enabled=true;
        // Rewires offbtn so that its next release calls offbtntile.
        GameObject.Find ("offbtn").GetComponent<tk2dButton>().ActionUp=("offbtntile");
		GameObject.Find ("offbtn").GetComponent<tk2dButton>().enabled=true;
	}

	/// <summary>
	/// Sends the robot off to x 9.49, raises grid to local y 2.83 and starts the walltool pulse
	/// that points to the wall step.
	/// </summary>
	public void offbtntile()
	{
		GameObject.Find ("btnsound").GetComponent<AudioSource>().Play ();
		iTween.MoveTo (GameObject.Find ("robot"), iTween.Hash ("x", 9.49f, "y", -2.31f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.linear));
		iTween.MoveTo (GameObject.Find ("grid"), iTween.Hash ("y", 2.83f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.easeInOutBack));
		iTween.ScaleTo (GameObject.Find ("walltool"), iTween.Hash ("x",1.2f,"y",1.2f,"time",1f,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.pingPong));
        GameObject.Find ("star2").GetComponent<ParticleSystem>().Play ();
	}

	/// <summary>
	/// Shows the nail animation and its collider and makes the hammer draggable. hand1 then moves
	/// back and forth along x from 0.63 to 3.32.
	/// </summary>
	public void nailwork()
	{
		GameObject.Find ("btnsound").GetComponent<AudioSource>().Play ();
        GameObject.Find ("nailani").GetComponent<SpriteRenderer>().enabled=true;
         GameObject.Find ("nailani").GetComponent<BoxCollider> ().enabled = true;
		GameObject.Find ("hammer").AddComponent<Drag>();
		GameObject.Find ("nail").GetComponent<tk2dButton>().enabled=false;
		GameObject.Find ("hand1").transform.localPosition=new Vector2(0.63f,-2f);
		iTween.MoveTo (GameObject.Find ("hand1"), iTween.Hash ("x",3.32f,"time",1f,"islocal",true,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.pingPong));
		}

	/// <summary>
	/// A variant of nailwork that also enables the hammer collider and moves the hint toward
	/// (-2.03, -1.51).
	/// </summary>
	public void nailwork1()
	{
		GameObject.Find ("btnsound").GetComponent<AudioSource>().Play ();
        GameObject.Find ("nailani1").GetComponent<SpriteRenderer>().enabled=true;
        GameObject.Find ("nailani1").GetComponent<BoxCollider> ().enabled = true;
		// AddComponent adds a new Drag on every call, so running this after nailwork leaves two
		// Drag components on the hammer.
		GameObject.Find ("hammer").AddComponent<Drag>();
		GameObject.Find ("nail").GetComponent<tk2dButton>().enabled=false;
		GameObject.Find ("hammer").GetComponent<BoxCollider>().enabled=true;
		GameObject.Find ("hand1").transform.localPosition=new Vector2(0.63f,-2f);
        iTween.MoveTo (GameObject.Find ("hand1"), iTween.Hash ("x",-2.03f,"y",-1.51f,"time",1f,"islocal",true,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.pingPong));
		}

	/// <summary>
	/// Sorting orders 11 and 12 draw the curtain and its spot above the scene. Parenting the
	/// curtain to the robot carries it to x 7.36.
	/// </summary>
	public void curtainset()
	{
		GameObject.Find ("btnsound").GetComponent<AudioSource>().Play ();
		GameObject.Find ("onbtn").GetComponent<tk2dButton>().enabled=false;
		GameObject.Find ("offbtn").GetComponent<tk2dButton>().enabled=false;
		GameObject.Find ("robot3").GetComponent<SpriteRenderer>().enabled=false;
		GameObject.Find ("robot1").GetComponent<SpriteRenderer>().enabled=true;
		GameObject.Find ("curtain").GetComponent<SpriteRenderer>().sortingOrder=11;
		GameObject.Find ("curtain-spot").GetComponent<SpriteRenderer>().sortingOrder=12;
		GameObject.Find ("curtain").transform.parent=GameObject.Find ("robot").transform;
		iTween.MoveTo (GameObject.Find ("robot"), iTween.Hash ("x", 7.36f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.linear));
		// Started by name, so StopCoroutine("delay") could cancel it.
		StartCoroutine ("delay");
		}

	/// <summary>
	/// The timeline runs as follows: the spot drops to order 0 at 1.3 s, the robot returns at 3.3
	/// s, and the curtain is handed back to the scene at 5.8 s, once the one-second tween has
	/// finished.
	/// </summary>
	IEnumerator delay()
	{
		yield return new WaitForSeconds (1.3f);
		
		GameObject.Find ("curtain-spot").GetComponent<SpriteRenderer>().sortingOrder=0;
		yield return new WaitForSeconds(2f);
		iTween.MoveTo (GameObject.Find ("robot"), iTween.Hash ("x", 1.62f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds(2.5f);
        GameObject.Find("curtain").GetComponent<SpriteRenderer>().sortingOrder=1;
        // Reparenting to diningroom-scene leaves the curtain in place when the robot moves again.
        GameObject.Find("curtain").transform.parent=GameObject.Find ("diningroom-scene").transform;
		GameObject.Find ("onbtn").GetComponent<SpriteRenderer>().enabled=false;
        GameObject.Find("g1").GetComponent<ParticleSystem>().Play ();
		GameObject.Find ("robot1").GetComponent<SpriteRenderer>().enabled=false;
		GameObject.Find ("robot3").GetComponent<SpriteRenderer>().enabled=true;
		GameObject.Find ("offbtn").GetComponent<SpriteRenderer>().enabled=true;
        GameObject.Find ("offbtn").GetComponent<tk2dButton>().enabled=true;
        // Routes the next offbtn release to moveback.
        GameObject.Find ("offbtn").GetComponent<tk2dButton>().ActionUp=("moveback");
		GameObject.Find ("amazing").GetComponent<AudioSource>().Play ();
		}

	/// <summary>
	/// Moves the robot out to x 7.36. delay18 brings it back two seconds later with onbtn armed.
	/// </summary>
	public void moveback()
	{
		GameObject.Find ("btnsound").GetComponent<AudioSource>().Play ();
		iTween.MoveTo (GameObject.Find ("robot"), iTween.Hash ("x", 7.36f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.linear));
		StartCoroutine ("delay18");
		}

	IEnumerator delay18()
	{
		yield return new WaitForSeconds(2f);
		GameObject.Find ("onbtn").GetComponent<SpriteRenderer>().enabled=true;
		// Sets onbtn's ActionUp to tile_repair, so the next press starts the tile step.
		GameObject.Find ("onbtn").GetComponent<tk2dButton>().ActionUp=("tile_repair");
		GameObject.Find ("onbtn").GetComponent<tk2dButton>().enabled=true;
		GameObject.Find ("offbtn").GetComponent<tk2dButton>().enabled=false;
		iTween.MoveTo (GameObject.Find ("robot"), iTween.Hash ("x", 2.23f, "y", -2.31f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.linear));
		}

	/// <summary>
	/// A 0.01 s rotation to z 0 snaps the light upright almost at once.
	/// </summary>
	public void lightson()
	{
		GameObject.Find ("btnsound").GetComponent<AudioSource>().Play ();
		GameObject.Find ("light").GetComponent<tk2dButton>().enabled=false;
		iTween.RotateTo (GameObject.Find ("light"), iTween.Hash ("z", 0f, "time", .01f, "easetype", iTween.EaseType.linear));
        GameObject.Find("sp").GetComponent<ParticleSystem>().Play ();
		// The Halo component is fetched by its type name string and cast to Behaviour, which gives
		// access to its enabled flag.
		Behaviour halo = (Behaviour)GameObject.Find("light").GetComponent("Halo");
		halo.enabled = true;
		// Enables both pizza colliders so they can be touched, pulses pizza and moves hand1 onto
		// it.
		GameObject.Find ("pizza").GetComponent<BoxCollider>().enabled=true;
        GameObject.Find ("pizza1").GetComponent<BoxCollider>().enabled=true;
		iTween.ScaleTo (GameObject.Find ("pizza"), iTween.Hash ("x",1.2f,"y",1.2f,"time",1f,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.pingPong));
		GameObject.Find ("hand1").transform.localPosition=new Vector2(1.17f,-0.16f);
		}
	/// <summary>
	/// Raises level_info by one only when the current level equals it. With level 3 and level_info
	/// 3, level_info becomes 4. With level 2 and level_info 3, nothing changes. Scene index 1 is
	/// then loaded in both cases.
	/// </summary>
	public void nextscene()
	{
		if (PlayerPrefs.GetInt("level") == PlayerPrefs.GetInt ("level_info"))
		{
            PlayerPrefs.SetInt("level_info", PlayerPrefs.GetInt ("level_info") + 1);
		}
		Application.LoadLevel (1);
	}
}
