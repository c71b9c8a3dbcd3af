/*
 * Makes a collider-backed object draggable with the mouse and, from the press and release, drives
 * a scene's pointing hands, sounds and window-cleaning progress. OnMouseDown records the grab
 * offset, hides the cursor and raises ActionDownEvent. It then moves a hand sprite and plays
 * sounds or particles according to the object's tag or name, and saves the press position in
 * GameManager.Instance.is_old_position. OnMouseDrag keeps the object under the pointer at that
 * offset and raises ActionMoveEvent. OnMouseUp shows the cursor, raises ActionUpEvent, parks the
 * hands, finishes a cleaning stage once its crack sprite is fully transparent, and puts the object
 * back at the saved position.
 */
using System;
using UnityEngine;

/*
拖拽类
*/
[RequireComponent(typeof(BoxCollider))]  //在gamebject挂载该脚本则会为其添加BoxCollider组件
public class Drag : MonoBehaviour
{

    //屏幕坐标系
    private Vector3 screenPoint;

    //偏移量
    private Vector3 offset;

    /// <summary>
    /// Raised on each press, before any of the tag or name handling; it is null when nothing has
    /// subscribed, hence the null check before each call.
    /// </summary>
    public event Action ActionDownEvent;

    /// <summary>
    /// Raised on every drag frame after the object has been moved, so handlers see the new
    /// position.
    /// </summary>
    public event Action ActionMoveEvent;

    /// <summary>
    /// Raised on release before the object is put back at its press position, so handlers still see
    /// where it was dropped.
    /// </summary>
    public event Action ActionUpEvent;

    //鼠标左键按下触发该函数
    void OnMouseDown()
    {

        // World-space gap between the object and the pointer at press time. Adding it back in
        // OnMouseDrag keeps the grabbed point under the cursor instead of jumping the object's
        // pivot onto it. Camera.main needs a camera tagged MainCamera, or this line throws.
        offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z));
        // Stays hidden for the whole drag and is shown again in OnMouseUp.
        Cursor.visible = false;
        if (ActionDownEvent != null)
        {
            ActionDownEvent();
        }
        // The checks are independent ifs, not else-ifs, so every block whose tag or name matches
        // runs. Each garbage tag pairs with its own hand (garbage to hand1 through garbage3 to
        // hand4), and all four hands go to the same point (-3.88, -1.24). The object is also given
        // a looping linear RotateBy on z of -45 at speed 150.
        if (gameObject.transform.tag == "garbage")
        {
            // GameObject.Find looks up active objects by name and returns null when none matches,
            // so a missing or inactive hand makes this line throw.
            GameObject.Find("hand1").transform.localPosition = (new Vector2(-3.88f, -1.24f));
            iTween.RotateBy(gameObject, iTween.Hash("z", -45f, "speed", 150f, "looptype", iTween.LoopType.loop, "easetype", iTween.EaseType.linear));
            GameObject.Find("touch").GetComponent<AudioSource>().Play();
        }
        if (gameObject.transform.tag == "garbage1")
        {
            GameObject.Find("hand2").transform.localPosition = (new Vector2(-3.88f, -1.24f));
            iTween.RotateBy(gameObject, iTween.Hash("z", -45f, "speed", 150f, "looptype", iTween.LoopType.loop, "easetype", iTween.EaseType.linear));
            GameObject.Find("touch").GetComponent<AudioSource>().Play();
        }
        if (gameObject.transform.tag == "garbage2")
        {
            GameObject.Find("hand3").transform.localPosition = (new Vector2(-3.88f, -1.24f));
            iTween.RotateBy(gameObject, iTween.Hash("z", -45f, "speed", 150f, "looptype", iTween.LoopType.loop, "easetype", iTween.EaseType.linear));
            GameObject.Find("touch").GetComponent<AudioSource>().Play();
        }
        if (gameObject.transform.tag == "garbage3")
        {
            GameObject.Find("hand4").transform.localPosition = (new Vector2(-3.88f, -1.24f));
            iTween.RotateBy(gameObject, iTween.Hash("z", -45f, "speed", 150f, "looptype", iTween.LoopType.loop, "easetype", iTween.EaseType.linear));
            GameObject.Find("touch").GetComponent<AudioSource>().Play();
        }
        // Food items move hand1 to a spot per item: pizza at x 1.17, burger at -0.9 and steak at
        // 0.25, all at y -0.16.
        if (gameObject.transform.name == "pizza")
        {
            GameObject.Find("hand1").transform.localPosition = (new Vector2(1.17f, -0.16f));
            GameObject.Find("touch").GetComponent<AudioSource>().Play();
        }
        if (gameObject.transform.name == "burger")
        {
            GameObject.Find("hand1").transform.localPosition = (new Vector2(-0.9f, -0.16f));
            GameObject.Find("touch").GetComponent<AudioSource>().Play();
        }
        if (gameObject.transform.name == "steak")
        {
            GameObject.Find("hand1").transform.localPosition = (new Vector2(0.25f, -0.16f));
            GameObject.Find("touch").GetComponent<AudioSource>().Play();
        }
        // These names only play the touch sound and move no hand on press.
        if (gameObject.transform.name == "wall_tool")
        {
            GameObject.Find("touch").GetComponent<AudioSource>().Play();
        }
        if (gameObject.transform.name == "viper1")
        {
            GameObject.Find("touch").GetComponent<AudioSource>().Play();
        }
        if (gameObject.transform.name == "wall_tool1")
        {
            GameObject.Find("touch").GetComponent<AudioSource>().Play();
        }
        if (gameObject.transform.name == "viper3a")
        {
            GameObject.Find("touch").GetComponent<AudioSource>().Play();
        }
        if (gameObject.transform.name == "wall_tool1a")
        {
            GameObject.Find("touch").GetComponent<AudioSource>().Play();
        }
        if (gameObject.transform.name == "jharu3")
        {
            GameObject.Find("touch").GetComponent<AudioSource>().Play();
        }
        if (gameObject.transform.name == "jharu3a")
        {
            GameObject.Find("touch").GetComponent<AudioSource>().Play();
        }
        if (gameObject.transform.name == "viper3")
        {
            GameObject.Find("touch").GetComponent<AudioSource>().Play();
        }
        if (gameObject.transform.name == "chair1leg")
        {
            GameObject.Find("touch").GetComponent<AudioSource>().Play();
        }
        if (gameObject.transform.name == "chair2leg")
        {
            GameObject.Find("touch").GetComponent<AudioSource>().Play();
        }
        if (gameObject.transform.name == "jharu1")
        {
            GameObject.Find("touch").GetComponent<AudioSource>().Play();
        }
        // Pillow is the only branch that switches hand2's renderer on before moving it; lamp,
        // books1 and the dresses move hand2 without touching its renderer.
        if (gameObject.transform.name == "pillow")
        {
            GameObject.Find("hand2").GetComponent<SpriteRenderer>().enabled = true;
            GameObject.Find("touch").GetComponent<AudioSource>().Play();
            GameObject.Find("hand2").transform.localPosition = (new Vector2(0.09f, 0.55f));
        }
        if (gameObject.transform.name == "lamp")
        {
            GameObject.Find("touch").GetComponent<AudioSource>().Play();
            GameObject.Find("hand2").transform.localPosition = (new Vector2(-3.87f, 0.89f));
        }
        if (gameObject.transform.name == "books1")
        {
            GameObject.Find("touch").GetComponent<AudioSource>().Play();
            GameObject.Find("hand2").transform.localPosition = (new Vector2(3.91f, 0.08f));
        }
        if (gameObject.transform.name == "dress2a")
        {
            GameObject.Find("touch").GetComponent<AudioSource>().Play();
            GameObject.Find("hand2").transform.localPosition = (new Vector2(4.23f, 1.65f));
        }
        if (gameObject.transform.name == "dress3a")
        {
            GameObject.Find("touch").GetComponent<AudioSource>().Play();
            GameObject.Find("hand2").transform.localPosition = (new Vector2(4.23f, 1.65f));
        }
        // item1 is the only branch that shows hand4. Items 1 to 3 place it in a column at x -2.04
        // (y 2.55, 1.94, 1.38), and items 4 to 6 in a column at x -3.26 (y 2.35, 1.84, 1.38).
        if (gameObject.transform.name == "item1")
        {
            GameObject.Find("hand4").GetComponent<SpriteRenderer>().enabled = true;
            GameObject.Find("touch").GetComponent<AudioSource>().Play();
            GameObject.Find("hand4").transform.localPosition = (new Vector2(-2.04f, 2.55f));
        }
        if (gameObject.transform.name == "item2")
        {
            GameObject.Find("touch").GetComponent<AudioSource>().Play();
            GameObject.Find("hand4").transform.localPosition = (new Vector2(-2.04f, 1.94f));
        }
        if (gameObject.transform.name == "item3")
        {
            GameObject.Find("touch").GetComponent<AudioSource>().Play();
            GameObject.Find("hand4").transform.localPosition = (new Vector2(-2.04f, 1.38f));
        }
        if (gameObject.transform.name == "item4")
        {
            GameObject.Find("hand4").transform.localPosition = (new Vector2(-3.26f, 2.35f));
            GameObject.Find("touch").GetComponent<AudioSource>().Play();
        }
        if (gameObject.transform.name == "item5")
        {
            GameObject.Find("touch").GetComponent<AudioSource>().Play();
            GameObject.Find("hand4").transform.localPosition = (new Vector2(-3.26f, 1.84f));
        }
        if (gameObject.transform.name == "item6")
        {
            GameObject.Find("touch").GetComponent<AudioSource>().Play();
            GameObject.Find("hand4").transform.localPosition = (new Vector2(-3.26f, 1.38f));
        }

        // Independent of the earlier wall_tool1a check, so while walla is false both blocks run
        // for this object. Once walla is true, only the earlier one runs and hand3 stays where it
        // is.
        if (gameObject.transform.name == "wall_tool1a"&& !GameManager.Instance.walla)
        {
            GameObject.Find("touch").GetComponent<AudioSource>().Play();
            GameObject.Find("hand3").transform.localPosition = (new Vector2(1.44f, 1.84f));
        }

        // There are three window stages, each gated by its own GameManager flag: spraying3 uses
        // window_tool2a and windowcrack1a, spraying uses window_tool and windowcrack, and
        // spraying2 uses window_tool2 and windowcracka. While a stage's flag is false, pressing
        // its tool leaves the crack unchanged.
        if (GameManager.Instance.spraying3 ==true)
        {
            if (gameObject.transform.name == "window_tool2a")
            {
                GameObject.Find("hand4").GetComponent<SpriteRenderer>().enabled = false;
                GameObject.Find("sh").GetComponent<ParticleSystem>().Play();
                GameObject.Find("shower").GetComponent<AudioSource>().Play();
                // Each press lowers the crack's alpha by 0.25 and resets its tint to white, so a
                // crack starting at alpha 1 goes 0.75, 0.5, 0.25, 0 and is cleared on the fourth
                // press.
                GameObject.Find("windowcrack1a").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, GameObject.Find("windowcrack1a").GetComponent<SpriteRenderer>().color.a - 0.25f);
            }
            
        }
        if (GameManager.Instance.spraying == true)
        {
            if (gameObject.transform.name == "window_tool")
            {
                // Stops any iTween animation on the hint hand1a so it holds its current place;
                // OnMouseUp hides it.
                iTween.Stop(GameObject.Find("hand1a"));
                GameObject.Find("shower").GetComponent<AudioSource>().Play();
                GameObject.Find("sh").GetComponent<ParticleSystem>().Play();
                // Uses the same 0.25 alpha step as the stage above.
                GameObject.Find("windowcrack").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, GameObject.Find("windowcrack").GetComponent<SpriteRenderer>().color.a - 0.25f);
            }
        }
        // Written as a single combined condition, but it behaves the same as the nested checks
        // used for the other two stages.
        if (GameManager.Instance.spraying2 == true && gameObject.transform.name == "window_tool2")
        {

            // hand2b is stopped and hidden on the press itself, while hand1a in the spraying stage
            // is hidden only on release.
            iTween.Stop(GameObject.Find("hand2b"));
            GameObject.Find("hand2b").GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("sh").GetComponent<ParticleSystem>().Play();
            GameObject.Find("shower").GetComponent<AudioSource>().Play();

            GameObject.Find("windowcracka").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, GameObject.Find("windowcracka").GetComponent<SpriteRenderer>().color.a - 0.25f);
        }
        // Saved after all the press effects above and restored at the end of OnMouseUp. It lives
        // on the shared GameManager singleton, so it only ever holds the most recent press.
        GameManager.Instance.is_old_position = gameObject.transform.position;
    }

    //鼠标拖动过程中 不停触发 该函数
    void OnMouseDrag()
    {
        // Uses the same depth as OnMouseDown so the stored offset stays consistent.
        Vector3 curScreenPoint = new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z);
        // Example: pressing at world (2, 1) with the object at (2.5, 1) gives an offset of (0.5,
        // 0); a pointer now at (4, 0) places the object at (4.5, 0).
        Vector3 curPosition = Camera.main.ScreenToWorldPoint(curScreenPoint) + offset;
        transform.position = curPosition;
        if (ActionMoveEvent != null)
        {
            ActionMoveEvent();
        }
    }

    //鼠标按键松开触发该函数
    void OnMouseUp()
    {
        // Undoes the Cursor.visible = false set on press.
        Cursor.visible = true;
        if (ActionUpEvent != null)
        {
            ActionUpEvent();
        }
        // Each garbage hand goes back to (-6.37, -1.24), the same rest point used below for the
        // food, jharu1, pillow, lamp, books1, dress2a and item1 to item5 hands. The object also
        // gets a RotateBy on z of 0 at the same speed, without a loop type.
        if (gameObject.transform.tag == "garbage")
        {
            GameObject.Find("hand1").transform.localPosition = (new Vector2(-6.37f, -1.24f));
            iTween.RotateBy(gameObject, iTween.Hash("z", 0f, "speed", 150f,  "easetype", iTween.EaseType.linear));
        }
        if (gameObject.transform.tag == "garbage1")
        {
            GameObject.Find("hand2").transform.localPosition = (new Vector2(-6.37f, -1.24f));
            iTween.RotateBy(gameObject, iTween.Hash("z", 0f, "speed", 150f,  "easetype", iTween.EaseType.linear));
        }
        if (gameObject.transform.tag == "garbage2")
        {
            GameObject.Find("hand3").transform.localPosition = (new Vector2(-6.37f, -1.24f));
            iTween.RotateBy(gameObject, iTween.Hash("z", 0f, "speed", 150f,  "easetype", iTween.EaseType.linear));
        }
        if (gameObject.transform.tag == "garbage3")
        {
            GameObject.Find("hand4").transform.localPosition = (new Vector2(-6.37f, -1.24f));
            iTween.RotateBy(gameObject, iTween.Hash("z", 0f, "speed", 150f, "easetype", iTween.EaseType.linear));
        }
        if (gameObject.transform.name == "pizza")
        {
            GameObject.Find("hand1").transform.localPosition = (new Vector2(-6.37f, -1.24f));
        }
        if (gameObject.transform.name == "burger")
        {
            GameObject.Find("hand1").transform.localPosition = (new Vector2(-6.37f, -1.24f));
        }
        if (gameObject.transform.name == "steak")
        {
            GameObject.Find("hand1").transform.localPosition = (new Vector2(-6.37f, -1.24f));
        }
       
        // jharu1 switches hand1's renderer on when released, then parks hand1 at the rest point.
        if (gameObject.transform.name == "jharu1")
        {
            GameObject.Find("hand1").GetComponent<SpriteRenderer>().enabled = true;
            GameObject.Find("hand1").transform.localPosition = (new Vector2(-6.37f, -1.24f));
        }
        if (gameObject.transform.name == "pillow")
        {
            GameObject.Find("hand2").transform.localPosition = (new Vector2(-6.37f, -1.24f));
        }
        if (gameObject.transform.name == "lamp")
        {
            GameObject.Find("hand2").transform.localPosition = (new Vector2(-6.37f, -1.24f));
        }
        if (gameObject.transform.name == "books1")
        {
            GameObject.Find("hand2").transform.localPosition = (new Vector2(-6.37f, -1.24f));
        }
        if (gameObject.transform.name == "dress2a")
        {
            GameObject.Find("hand2").transform.localPosition = (new Vector2(-6.37f, -1.24f));
        }
        
        if (gameObject.transform.name == "item1")
        {
            GameObject.Find("hand4").transform.localPosition = (new Vector2(-6.37f, -1.24f));
        }
        if (gameObject.transform.name == "item2")
        {
            GameObject.Find("hand4").transform.localPosition = (new Vector2(-6.37f, -1.24f));
        }
        if (gameObject.transform.name == "item3")
        {
            GameObject.Find("hand4").transform.localPosition = (new Vector2(-6.37f, -1.24f));
        }
        if (gameObject.transform.name == "item4")
        {
            GameObject.Find("hand4").transform.localPosition = (new Vector2(-6.37f, -1.24f));
        }
        if (gameObject.transform.name == "item5")
        {
            GameObject.Find("hand4").transform.localPosition = (new Vector2(-6.37f, -1.24f));
        }
        // The spray sound and particles stop on every release of the tool. The stage completes
        // only once the crack's alpha has reached zero.
        if (GameManager.Instance.spraying3 == true)
        {
            if (gameObject.transform.name == "window_tool2a")
            {
                
                GameObject.Find("shower").GetComponent<AudioSource>().Stop();
                GameObject.Find("sh").GetComponent<ParticleSystem>().Stop();
                // This runs after the press has already subtracted 0.25. So from full alpha, the
                // fourth press brings it to 0 and that press's release completes the stage.
                if (GameObject.Find("windowcrack1a").GetComponent<SpriteRenderer>().color.a <= 0)
                {
                    // Slides the tool to local x 24.1 and the robot to local x -2.3 over one
                    // second, then enables onbtn's button.
                    iTween.MoveTo(GameObject.Find("window_tool2a"), iTween.Hash("x", 24.1f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.easeInOutBack));
                    iTween.MoveTo(GameObject.Find("robot"), iTween.Hash("x", -2.3f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.linear));
                    GameObject.Find("onbtn").GetComponent<tk2dButton>().enabled = true;
                    // Clearing the flag ends this stage. Later presses and releases of
                    // window_tool2a no longer fade windowcrack1a or start the spray.
                    GameManager.Instance.spraying3 = false;
                }


            }
            
        }
        if (GameManager.Instance.spraying == true)
        {
            if (gameObject.transform.name == "window_tool")
            {
                // hand1a is hidden on every release while spraying is true, whether or not the
                // crack has cleared yet.
                GameObject.Find("hand1a").GetComponent<SpriteRenderer>().enabled =false;
                GameObject.Find("shower").GetComponent<AudioSource>().Stop();
                GameObject.Find("sh").GetComponent<ParticleSystem>().Stop();
                // Same zero-alpha test. On success it plays the p6, star and CompltPartical
                // effects, slides the tool to local x 24.1, and shows and enables the next button.
                if (GameObject.Find("windowcrack").GetComponent<SpriteRenderer>().color.a <= 0)
                {
                    GameObject.Find("p6").GetComponent<ParticleSystem>().Play();
                    iTween.MoveTo(GameObject.Find("window_tool"), iTween.Hash("x", 24.1f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.easeInOutBack));
                    GameObject.Find("star").GetComponent<ParticleSystem>().Play();
                    GameObject.Find("next").GetComponent<SpriteRenderer>().enabled = true;
                    GameObject.Find("next").GetComponent<tk2dButton>().enabled = true;
                    GameObject.Find("CompltPartical").GetComponent<ParticleSystem>().Play();
                    // Cleared so the finished stage stops fading the crack or starting the spray.
                    GameManager.Instance.spraying = false;
                }


            }
        }
        if (GameManager.Instance.spraying2 == true)
        {
            if (gameObject.transform.name == "window_tool2")
            {
                GameObject.Find("shower").GetComponent<AudioSource>().Stop();
                GameObject.Find("sh").GetComponent<ParticleSystem>().Stop();
                // Mirrors the spraying stage but plays star1 instead of star.
                if (GameObject.Find("windowcracka").GetComponent<SpriteRenderer>().color.a <= 0)
                {
                    GameObject.Find("p6").GetComponent<ParticleSystem>().Play();
                    iTween.MoveTo(GameObject.Find("window_tool2"), iTween.Hash("x", 24.1f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.easeInOutBack));
                    GameObject.Find("star1").GetComponent<ParticleSystem>().Play();
                    GameObject.Find("next").GetComponent<SpriteRenderer>().enabled = true;
                    GameObject.Find("next").GetComponent<tk2dButton>().enabled = true;
                    GameObject.Find("CompltPartical").GetComponent<ParticleSystem>().Play();
                    // Cleared for the same reason as spraying, ending this stage.
                    GameManager.Instance.spraying2 = false;
                }


            }
        }
            // Runs for every dragged object, whatever its tag or name, so the object is set back
            // to where it was pressed. Anything a drop should cause must come from ActionUpEvent
            // handlers or the checks above.
            transform.position = GameManager.Instance.is_old_position;
       
    }
}
