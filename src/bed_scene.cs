/*
 * Scene controller whose public methods are button handlers for the repair steps. Each handler
 * plays the button sound, disables its own button, slides a tool into view, and enables a collider
 * or adds Drag for what the player works with next. On start it resets GameManager state and shows
 * the "text" banner for three seconds. nextscene unlocks the following level in PlayerPrefs before
 * loading scene index 1.
 */
using UnityEngine;
using System.Collections;

public class bed_scene : MonoBehaviour {
	// Use this for initialization
	IEnumerator Start () {
		// Start returns IEnumerator, so Unity runs it as a coroutine: the banner drops in, the
		// flags reset at once, and after 3 s the banner moves up to y 8.28.
		iTween.MoveTo(GameObject.Find("text"),iTween.Hash("x",2.76f,"y",2.72f,"time", 1f, "easetype", iTween.EaseType.easeInOutBounce ));
		// Shared GameManager state is reset to its starting values every time the scene starts.
		GameManager.Instance.wall = false;
		GameManager.Instance.wall1 = false;
		GameManager.Instance.k = 0;
		GameManager.Instance.d7=false;
		GameManager.Instance.d8=false;
		GameManager.Instance.d9=false;
		GameManager.Instance.d10=false;
		GameManager.Instance.d11=false;
		GameManager.Instance.d12=false;
		GameManager.Instance.spraying2=false;
				
		yield return new WaitForSeconds(3f);
		iTween.MoveTo(GameObject.Find("text"),iTween.Hash("x",2.76f,"y",8.28f,"time", 1f, "easetype", iTween.EaseType.linear ));

	}
	
	// Update is called once per frame
	void Update () {
	}
	
	public void nextscene () 
	{
		// A level is unlocked only when the player is on the highest one unlocked: with level 3
		// and level_info 3, level_info becomes 4, while replaying level 2 leaves it unchanged.
		// GetInt returns 0 for a missing key, so with neither key saved level_info becomes 1.
		if (PlayerPrefs.GetInt ("level") == PlayerPrefs.GetInt ("level_info")) {
			PlayerPrefs.SetInt ("level_info",PlayerPrefs.GetInt ("level_info")+ 1);
		}
		// The scene loads by build index, not by name, so the scene order in the build settings
		// decides where this goes.
		Application.LoadLevel (1);
	}
	
	
	/// <summary>
	/// Wall tool button: shows hand2 as a hint, slides wall_tool1 in and adds Drag so it can be
	/// dragged, then enables the wallcrack1 and jala1a colliders.
	/// </summary>
	public void wall_repiaring()
	{
		GameObject.Find ("btnsound").GetComponent<AudioSource> ().Play();
		// Disabling the button and its collider keeps a second press from running this handler
		// again.
		GameObject.Find("walltool1").GetComponent<tk2dButton>().enabled=false;
		GameObject.Find("walltool1").GetComponent<BoxCollider>().enabled=false;
		GameObject.Find("Gud").GetComponent<ParticleSystem>().Play();	
		GameObject.Find("hand2").GetComponent<SpriteRenderer> ().enabled = true;
		GameObject.Find("hand2").transform.localPosition =new Vector2(-0.69f,2.26f);
		iTween.ScaleTo(GameObject.Find("walltool1"), iTween.Hash("x", 1f, "y", 1f, "time", 1f, "easetype",iTween.EaseType.linear));
		iTween.MoveTo(GameObject.Find("wall_tool1"), iTween.Hash("x",0.46f,"time", 1f, "islocal",true, "easetype", iTween.EaseType.easeInOutBack ));
		GameObject.Find("wall_tool1").AddComponent<Drag>();
		GameObject.Find("walltool1").GetComponent<tk2dButton>().enabled=false;
		GameObject.Find("wallcrack1").GetComponent<BoxCollider>().enabled=true;
		GameObject.Find("jala1a").GetComponent<BoxCollider>().enabled=true;
	}
	
	/// <summary>
	/// Same pattern for viper2: viper3 slides to local x 1.91 and the dust1 collider is enabled.
	/// </summary>
	public void viper_lgao2()
	{
		GameObject.Find ("btnsound").GetComponent<AudioSource> ().Play();
		GameObject.Find("viper2").GetComponent<tk2dButton>().enabled=false;
		GameObject.Find("viper2").GetComponent<BoxCollider>().enabled=false;
		GameObject.Find("Gud").GetComponent<ParticleSystem>().Play();
		GameObject.Find("hand2a").GetComponent<SpriteRenderer> ().enabled = true;
		GameObject.Find("hand2a").transform.localPosition =new Vector2(-0.17f,-2.38f);
		iTween.ScaleTo(GameObject.Find("viper2"), iTween.Hash("x", 1f, "y", 1f, "time", 1f, "easetype",iTween.EaseType.linear));
		iTween.MoveTo(GameObject.Find("viper3"), iTween.Hash("x",1.91f,"time", 1f, "islocal",true, "easetype", iTween.EaseType.easeInOutBack ));
		GameObject.Find("dust1").GetComponent<BoxCollider>().enabled=true;
	}
	
	
	/// <summary>
	/// Same pattern for jharu2; here jharu3 both slides in and gets its own collider enabled.
	/// </summary>
	public void jharu_lgao2()
	{
		GameObject.Find ("btnsound").GetComponent<AudioSource> ().Play();
		GameObject.Find("jharu2").GetComponent<tk2dButton>().enabled=false;
		GameObject.Find("jharu2").GetComponent<BoxCollider>().enabled=false;
		GameObject.Find("Gud").GetComponent<ParticleSystem>().Play();
		GameObject.Find("hand2b").GetComponent<SpriteRenderer> ().enabled = true;
		GameObject.Find("hand2b").transform.localPosition =new Vector2(-2.85f,1.94f);
		iTween.ScaleTo( GameObject.Find("jharu2"), iTween.Hash("x", 1f, "y", 1f, "time", 1f, "easetype",iTween.EaseType.linear));
		iTween.MoveTo( GameObject.Find("jharu3"), iTween.Hash("x",0.46f,"time", 1f, "islocal",true, "easetype", iTween.EaseType.easeInOutBack ));
		GameObject.Find("jharu3").GetComponent<BoxCollider>().enabled=true;
	}
	
	/// <summary>
	/// Spray button: hand2b starts a ping-pong hint, spray2 is scaled to x -1 so it stays mirrored,
	/// and window_tool2 slides in and becomes draggable.
	/// </summary>
	public void window_repiar2()
	{
		GameObject.Find("hand2b").GetComponent<SpriteRenderer> ().enabled = true;
		GameObject.Find ("btnsound").GetComponent<AudioSource> ().Play();
		GameObject.Find("spray2").GetComponent<tk2dButton>().enabled=false;
		GameObject.Find("spray2").GetComponent<BoxCollider>().enabled=false;
		GameObject.Find("hand2b").transform.localPosition =new Vector2(2.71f,1.10f);
		iTween.MoveTo(GameObject.Find("hand2b"), iTween.Hash("x", 1.63f, "y", 2.09f, "time", 1f, "islocal" , true,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.pingPong));
		iTween.ScaleTo(GameObject.Find("spray2"), iTween.Hash("x", -1f, "y", 1f, "time", 1f, "easetype",iTween.EaseType.linear));
		GameObject.Find("Gud").GetComponent<ParticleSystem>().Play();
		iTween.MoveTo(GameObject.Find("window_tool2"), iTween.Hash("x",2.41f,"time", 1f, "islocal",true, "easetype", iTween.EaseType.easeInOutBack ));
		// The scene start resets this flag, and Drag clears it once the window is done.
		GameManager.Instance.spraying2=true;
		// Drag is added after spraying2 is set, so the flag is already true when dragging can
		// begin.
		GameObject.Find("window_tool2").AddComponent<Drag>();		
	}
	
	/// <summary>
	/// Nail button: shows the nailani sprite and enables its collider, makes the hammer draggable,
	/// and starts hand2 ping-ponging from (1.02, -2.1) to (4.26, -1.02).
	/// </summary>
	public void nailworking()
	{
		
		GameObject.Find ("btnsound").GetComponent<AudioSource> ().Play();
		GameObject.Find("hand2").GetComponent<SpriteRenderer> ().enabled = true;
		GameObject.Find("nailani").GetComponent<SpriteRenderer> ().enabled = true;
		GameObject.Find("hammer").AddComponent<Drag>();
		GameObject.Find("nail").GetComponent<tk2dButton>().enabled=false;
		GameObject.Find("nailani").GetComponent<BoxCollider>().enabled =true;
		GameObject.Find("hand2").transform.localPosition =new Vector2(1.02f,-2.1f);
		iTween.MoveTo(GameObject.Find("hand2"), iTween.Hash("x", 4.26f, "y", -1.02f, "time", 1f, "islocal" , true,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.pingPong));
	}
	
	
	/// <summary>
	/// Works like nailworking but for nailani1, with hand2 swinging to (-3.18, -0.93); hand2's
	/// sprite is not re-enabled here.
	/// </summary>
	public void nailworking1()
	{
		GameObject.Find ("btnsound").GetComponent<AudioSource> ().Play();
		GameObject.Find("hammer").AddComponent<Drag>();
		GameObject.Find("nailani1").GetComponent<SpriteRenderer> ().enabled = true;
		GameObject.Find("nail").GetComponent<tk2dButton>().enabled=false;
		GameObject.Find("nailani1").GetComponent<BoxCollider>().enabled =true;
		GameObject.Find("hand2").transform.localPosition =new Vector2(1.02f,-2.1f);
		iTween.MoveTo(GameObject.Find("hand2"), iTween.Hash("x", -3.18f, "y", -0.93f, "time", 1f, "islocal" , true,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.pingPong));
	}
}
