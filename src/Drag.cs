/*
 * Lets the player drag one of four named dummy sprites (window, door, balcony, deco) onto a
 * matching target in the scene, and snaps it in place when it comes close enough. A press records
 * a grab offset, plays a sound and shows the target as a faint preview, using a sprite picked from
 * GameManager's counters. While dragging, the dummy follows the pointer, and the code checks
 * whether it is within 0.2 units of the target on both axes. A match removes this component and
 * the collider, plays effects, shows the target fully and calls the Scene11 object to move on. A
 * release without a match hides the preview and puts the dummy back where Start recorded it.
 */
using UnityEngine;

/// <summary>
/// Unity sends OnMouseDown, OnMouseDrag and OnMouseUp only to objects that have a collider. The
/// snap branch destroys this collider, which ends all further mouse handling for the dummy.
/// </summary>
[RequireComponent(typeof(BoxCollider))]
public class Drag : MonoBehaviour
{
    /// <summary>
    /// Only the z of this field is read. It is the depth passed to ScreenToWorldPoint on both press
    /// and drag, so both conversions use the same depth.
    /// </summary>
    Vector3 screenPoint;
    /// <summary>
    /// Holds the object's world position minus the pointer's world point at the press. It is added
    /// back on every drag frame, so the sprite keeps the spot where it was grabbed instead of
    /// jumping its pivot to the cursor.
    /// </summary>
    Vector3 offset;
    /// <summary>
    /// Pos and Sort are the resting local position and sorting order, captured in Start and written
    /// back on a release that did not snap. A press raises the order to 50 only for as long as the
    /// drag lasts.
    /// </summary>
    public Vector3 Pos;
    public int Sort;
    /// <summary>
    /// Each handler raises its event at its very end, so subscribers see the state the handler has
    /// already changed. The null checks cover the case with no subscribers.
    /// </summary>
    public event System.Action ActionDownEvent, ActionMoveEvent, ActionUpEvent;    
    void Start()
    {
        Pos = transform.localPosition;
        // This needs a SpriteRenderer on the same object; without one GetComponent returns null
        // and this line throws.
        Sort = GetComponent<SpriteRenderer>().sortingOrder;
    }

    void OnMouseDown()
    {
        // Example: object at (2, 1) and pointer mapping to (1.5, 1.2) gives an offset of (0.5,
        // -0.2). Dragging the pointer to (4, 3) then places the object at (4.5, 2.8).
        offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y,
            screenPoint.z));
        // Integer Random.Range excludes its upper bound, so this plays Down1 or Down2.
        GameObject.Find("Down" + Random.Range(1, 3)).GetComponent<AudioSource>().Play();
        // The four branches test distinct names, so at most one runs per press. An object with any
        // other name only gets the sound and the event.
        if (gameObject.transform.name == "DummyWindow")
        {
            // The window sprite is loaded into the WindowSet target before the target is tinted to
            // 20% alpha, so the preview already shows the picture that will be placed.
            Changeing();
            // The ButtonEffect is removed, the iTween animation stopped and the rotation zeroed,
            // so the idle effect does not move or tilt the sprite while it is held. OnMouseUp adds
            // a fresh ButtonEffect back.
            Destroy(gameObject.GetComponent<ButtonEffect>());
            iTween.Stop(gameObject);
            gameObject.transform.localRotation = Quaternion.Euler(0, 0, 0);
            GameObject.Find("WindowSet" + GameManager.Instance.Windows).GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0.2F);
            // Order 50 draws the held dummy above the rest of the scene.
            gameObject.GetComponent<SpriteRenderer>().sortingOrder = 50;
        }




        if (gameObject.transform.name == "DummyDoor")
        {
            Destroy(gameObject.GetComponent<ButtonEffect>());
            iTween.Stop(gameObject);
            gameObject.transform.localRotation = Quaternion.Euler(0, 0, 0);
            // The door has no helper method; the sprite path is built inline from the Doors
            // counter. The snap branch loads the same path again, so the preview and the final
            // door match.
            GameObject.Find("Door").GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("Texture/Scene11/door/Door" + GameManager.Instance.Doors);
            GameObject.Find("Door").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0.2F);
            gameObject.GetComponent<SpriteRenderer>().sortingOrder = 50;
        }

        if (gameObject.transform.name == "DummyBalcony")
        {
            Destroy(gameObject.GetComponent<ButtonEffect>());
            iTween.Stop(gameObject);
            gameObject.transform.localRotation = Quaternion.Euler(0, 0, 0);

            // The balcony sprite path is built inline from the Balconys counter, and the snap
            // branch reuses the same path.
            GameObject.Find("BalCony").GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("Texture/Scene11/balcony-" + GameManager.Instance.Balconys);
            GameObject.Find("BalCony").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0.2F);
            GetComponent<SpriteRenderer>().sortingOrder = 50;
        }


        if (gameObject.transform.name == "DummyDeco")
        {
            // The deco target is chosen by DecoCounter, and ChangeingDeco fills that target's
            // sprite first.
            ChangeingDeco();
            Destroy(gameObject.GetComponent<ButtonEffect>());
            iTween.Stop(gameObject);
            gameObject.transform.localRotation = Quaternion.Euler(0, 0, 0);
            GameObject.Find("TopSmallW" + GameManager.Instance.DecoCounter).GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0.2F);
            gameObject.GetComponent<SpriteRenderer>().sortingOrder = 50;
        }
        if (ActionDownEvent != null)
        { ActionDownEvent(); }
    }
    void OnMouseDrag()
    {
        Vector3 curScreenPoint = new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z);
        Vector3 curPosition = Camera.main.ScreenToWorldPoint(curScreenPoint) + offset;
        // Forcing z to 0 keeps the sprite on the 2D plane whatever depth ScreenToWorldPoint
        // returns.
        gameObject.transform.position = new Vector3(curPosition.x, curPosition.y, 0);
        if (gameObject.transform.name == "DummyWindow")
        {
            // The four nested tests form an open box: both x and y must lie strictly within 0.2
            // world units of the target. With the target at (3.0, 1.0), a dummy at (3.15, 0.85)
            // snaps, but one at (3.2, 1.0) does not, because 3.2 < 3.2 is false.
            if (GameObject.Find("DummyWindow").transform.position.x > GameObject.Find("WindowSet" + GameManager.Instance.Windows).transform.position.x - 0.2F)
            {
                if (GameObject.Find("DummyWindow").transform.position.y > GameObject.Find("WindowSet" + GameManager.Instance.Windows).transform.position.y - 0.2F)
                {
                    if (GameObject.Find("DummyWindow").transform.position.x < GameObject.Find("WindowSet" + GameManager.Instance.Windows).transform.position.x + 0.2F)
                    {
                        if (GameObject.Find("DummyWindow").transform.position.y < GameObject.Find("WindowSet" + GameManager.Instance.Windows).transform.position.y + 0.2F)
                        {
                            // Destroy takes effect at the end of the frame, so the rest of this
                            // block still runs. Once the Drag component and collider are gone,
                            // OnMouseUp no longer reaches this component, so the reset to Pos and
                            // Sort is skipped.
                            Destroy(gameObject.GetComponent<Drag>());
                            Destroy(gameObject.GetComponent<BoxCollider>());
                            // Because the upper bounds are excluded, these pick TaskP1–TaskP17,
                            // Front1–Front7 and Task1–Task11.
                            GameObject.Find("TaskP" + Random.Range(1, 18)).GetComponent<ParticleSystem>().Play();
                            GameObject.Find("Front" + Random.Range(1, 8)).GetComponent<AudioSource>().Play();
                            GameObject.Find("Task" + Random.Range(1, 12)).GetComponent<AudioSource>().Play();
                            // Reapplies the same window sprite, then turns the target fully opaque
                            // and the dummy fully transparent, so only the placed target remains
                            // visible.
                            Changeing();
                            GameObject.Find("WindowSet" + GameManager.Instance.Windows).GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 1);
                            GameObject.Find("DummyWindow").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
                            // Control passes to the Scene11 component on the object named Scene11.
                            // Each dummy kind calls its own next step there.
                            GameObject.Find("Scene11").GetComponent<Scene11>().NextAgainWindow();
                        }
                    }
                }
            }
        }


        if (gameObject.transform.name == "DummyDoor")
        {
            if (GameObject.Find("DummyDoor").transform.position.x > GameObject.Find("Door").transform.position.x - 0.2F)
            {
                if (GameObject.Find("DummyDoor").transform.position.y > GameObject.Find("Door").transform.position.y - 0.2F)
                {
                    if (GameObject.Find("DummyDoor").transform.position.x < GameObject.Find("Door").transform.position.x + 0.2F)
                    {
                        if (GameObject.Find("DummyDoor").transform.position.y < GameObject.Find("Door").transform.position.y + 0.2F)
                        {
                            Destroy(gameObject.GetComponent<Drag>());
                            Destroy(gameObject.GetComponent<BoxCollider>());
                            GameObject.Find("TaskP" + Random.Range(1, 18)).GetComponent<ParticleSystem>().Play();
                            GameObject.Find("Front" + Random.Range(1, 8)).GetComponent<AudioSource>().Play();
                            GameObject.Find("Task" + Random.Range(1, 12)).GetComponent<AudioSource>().Play();
                            // Sets the door sprite and shows it fully, using the same path as the
                            // preview built on press.
                            GameObject.Find("Door").GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("Texture/Scene11/door/Door" + GameManager.Instance.Doors);
                            GameObject.Find("Door").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 1);
                            GameObject.Find("DummyDoor").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
                            GameObject.Find("Scene11").GetComponent<Scene11>().NextCam3Move();
                        }
                    }
                }
            }
        }




        if (gameObject.transform.name == "DummyBalcony")
        {
            if (GameObject.Find("DummyBalcony").transform.position.x > GameObject.Find("BalCony").transform.position.x - 0.2F)
            {
                if (GameObject.Find("DummyBalcony").transform.position.y > GameObject.Find("BalCony").transform.position.y - 0.2F)
                {
                    if (GameObject.Find("DummyBalcony").transform.position.x < GameObject.Find("BalCony").transform.position.x + 0.2F)
                    {
                        if (GameObject.Find("DummyBalcony").transform.position.y < GameObject.Find("BalCony").transform.position.y + 0.2F)
                        {
                            Destroy(gameObject.GetComponent<Drag>());
                            Destroy(gameObject.GetComponent<BoxCollider>());
                            GameObject.Find("TaskP" + Random.Range(1, 18)).GetComponent<ParticleSystem>().Play();
                            GameObject.Find("Front" + Random.Range(1, 8)).GetComponent<AudioSource>().Play();
                            GameObject.Find("Task" + Random.Range(1, 12)).GetComponent<AudioSource>().Play();
                            // Reloads the balcony sprite chosen by the Balconys counter and shows
                            // it fully.
                            GameObject.Find("BalCony").GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite >("Texture/Scene11/balcony-"+ GameManager.Instance.Balconys);
                            GameObject.Find("BalCony").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 1);
                            GameObject.Find("DummyBalcony").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
                            GameObject.Find("Scene11").GetComponent<Scene11>().NextCam4Move();
                        }
                    }
                }
            }
        }




        if (gameObject.transform.name == "DummyDeco")
        {
            if (GameObject.Find("DummyDeco").transform.position.x > GameObject.Find("TopSmallW" + GameManager.Instance.DecoCounter).transform.position.x - 0.2F)
            {
                if (GameObject.Find("DummyDeco").transform.position.y > GameObject.Find("TopSmallW" + GameManager.Instance.DecoCounter).transform.position.y - 0.2F)
                {
                    if (GameObject.Find("DummyDeco").transform.position.x < GameObject.Find("TopSmallW" + GameManager.Instance.DecoCounter).transform.position.x + 0.2F)
                    {
                        if (GameObject.Find("DummyDeco").transform.position.y < GameObject.Find("TopSmallW" + GameManager.Instance.DecoCounter).transform.position.y + 0.2F)
                        {
                            Destroy(gameObject.GetComponent<Drag>());
                            Destroy(gameObject.GetComponent<BoxCollider>());
                            GameObject.Find("TaskP" + Random.Range(1, 18)).GetComponent<ParticleSystem>().Play();
                            GameObject.Find("Front" + Random.Range(1, 8)).GetComponent<AudioSource>().Play();
                            GameObject.Find("Task" + Random.Range(1, 12)).GetComponent<AudioSource>().Play();
                            // ChangeingDeco refills the TopSmallW target chosen by DecoCounter
                            // before that target is made opaque.
                            ChangeingDeco();
                            GameObject.Find("TopSmallW" + GameManager.Instance.DecoCounter).GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 1);
                            GameObject.Find("DummyDeco").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);

                            GameObject.Find("Scene11").GetComponent<Scene11>().AgainDecosAl();
                        }
                    }
                }
            }
        }
                // This event fires on every drag frame, including the frame on which the dummy
                // snaps.
                if (ActionMoveEvent != null)
        { ActionMoveEvent(); }
    }

    void OnMouseUp()
    {
        // Restores the cursor; nothing in this class hides it.
        Cursor.visible = true;
        // Plays one of Up1 to Up3.
        GameObject.Find("Up" + Random.Range(1, 4)).GetComponent<AudioSource>().Play();
        if (gameObject.transform.name == "DummyWindow")
        {
            // The ButtonEffect removed on press comes back here, and the target returns to alpha 0
            // so the preview disappears. Because a snap destroys this component, this block runs
            // only for drops that missed the target.
            gameObject.AddComponent<ButtonEffect>();
            GameObject.Find("WindowSet" + GameManager.Instance.Windows).GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
            gameObject.GetComponent<SpriteRenderer>().sortingOrder = Sort;
            // Restores the local position saved in Start, sending the dummy back to its tray spot.
            gameObject.transform.localPosition = Pos;

        }

        if (gameObject.transform.name == "DummyDoor")
        {
            gameObject.AddComponent<ButtonEffect>();
            GameObject.Find("Door").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
            gameObject.GetComponent<SpriteRenderer>().sortingOrder = Sort;
            gameObject.transform.localPosition = Pos;
        }

        if (gameObject.transform.name == "DummyBalcony")
        {
            gameObject.AddComponent<ButtonEffect>();
            GameObject.Find("BalCony").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
            gameObject.GetComponent<SpriteRenderer>().sortingOrder = Sort;
            gameObject.transform.localPosition = Pos;
        }

        if (gameObject.transform.name == "DummyDeco")
        {
            gameObject.AddComponent<ButtonEffect>();
            // Hides the deco preview, using the same DecoCounter index as the press handler.
            GameObject.Find("TopSmallW" + GameManager.Instance.DecoCounter).GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
            gameObject.GetComponent<SpriteRenderer>().sortingOrder = Sort;
            gameObject.transform.localPosition = Pos;
        }
        if (ActionUpEvent != null)
        { ActionUpEvent(); }
    }

    /// <summary>
    /// Maps the Windows index 1–12 to the matching GameManager field Window1..Window12 and loads
    /// "Texture/Scene11/window" plus that value into WindowSet with the same index. Example:
    /// Windows = 3 and Window3 = 5 sets WindowSet3 to window5. For an index outside 1–12 no branch
    /// runs and the target keeps its old sprite.
    /// </summary>
    void Changeing()
    {

        if (GameManager.Instance.Windows == 1)
        {
            // Resources.Load returns null when no asset matches the path, which would leave the
            // target with no sprite.
            GameObject.Find("WindowSet" + GameManager.Instance.Windows).GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("Texture/Scene11/window" + GameManager.Instance.Window1);

        }

        if (GameManager.Instance.Windows == 2)
        {
            GameObject.Find("WindowSet" + GameManager.Instance.Windows).GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("Texture/Scene11/window" + GameManager.Instance.Window2);

        }

        if (GameManager.Instance.Windows == 3)
        {
            GameObject.Find("WindowSet" + GameManager.Instance.Windows).GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("Texture/Scene11/window" + GameManager.Instance.Window3);

        }

        if (GameManager.Instance.Windows == 4)
        {
            GameObject.Find("WindowSet" + GameManager.Instance.Windows).GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("Texture/Scene11/window" + GameManager.Instance.Window4);

        }

        if (GameManager.Instance.Windows == 5)
        {
            GameObject.Find("WindowSet" + GameManager.Instance.Windows).GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("Texture/Scene11/window" + GameManager.Instance.Window5);


        }

        if (GameManager.Instance.Windows == 6)
        {
            GameObject.Find("WindowSet" + GameManager.Instance.Windows).GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("Texture/Scene11/window" + GameManager.Instance.Window6);

        }

        if (GameManager.Instance.Windows == 7)
        {
            GameObject.Find("WindowSet" + GameManager.Instance.Windows).GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("Texture/Scene11/window" + GameManager.Instance.Window7);

        }

        if (GameManager.Instance.Windows == 8)
        {
            GameObject.Find("WindowSet" + GameManager.Instance.Windows).GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("Texture/Scene11/window" + GameManager.Instance.Window8);

        }

        if (GameManager.Instance.Windows == 9)
        {
            GameObject.Find("WindowSet" + GameManager.Instance.Windows).GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("Texture/Scene11/window" + GameManager.Instance.Window9);

        }

        if (GameManager.Instance.Windows == 10)
        {
            GameObject.Find("WindowSet" + GameManager.Instance.Windows).GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("Texture/Scene11/window" + GameManager.Instance.Window10);

        }

        if (GameManager.Instance.Windows == 11)
        {
            GameObject.Find("WindowSet" + GameManager.Instance.Windows).GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("Texture/Scene11/window" + GameManager.Instance.Window11);

        }

        if (GameManager.Instance.Windows == 12)
        {
            GameObject.Find("WindowSet" + GameManager.Instance.Windows).GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("Texture/Scene11/window" + GameManager.Instance.Window12);

        }

    }
    /// <summary>
    /// Works the same way for DecoCounter 1–6 with Decos1..Decos6, loading from the "top-win dow"
    /// folder; the path, including its space, must match the asset folder. For any other counter
    /// value nothing changes.
    /// </summary>
    void ChangeingDeco()
    {
        if (GameManager.Instance.DecoCounter == 1)
        {
            GameObject.Find("TopSmallW" + GameManager.Instance.DecoCounter).GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("Texture/Scene11/top-win dow/top-small-window-" + GameManager.Instance.Decos1);

        }

        if (GameManager.Instance.DecoCounter == 2)
        {
            GameObject.Find("TopSmallW" + GameManager.Instance.DecoCounter).GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("Texture/Scene11/top-win dow/top-small-window-" + GameManager.Instance.Decos2);

        }

        if (GameManager.Instance.DecoCounter == 3)
        {
            GameObject.Find("TopSmallW" + GameManager.Instance.DecoCounter).GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("Texture/Scene11/top-win dow/top-small-window-" + GameManager.Instance.Decos3);

        }

        if (GameManager.Instance.DecoCounter == 4)
        {
            GameObject.Find("TopSmallW" + GameManager.Instance.DecoCounter).GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("Texture/Scene11/top-win dow/top-small-window-" + GameManager.Instance.Decos4);


        }

        if (GameManager.Instance.DecoCounter == 5)
        {
            GameObject.Find("TopSmallW" + GameManager.Instance.DecoCounter).GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("Texture/Scene11/top-win dow/top-small-window-" + GameManager.Instance.Decos5);

        }

        if (GameManager.Instance.DecoCounter == 6)
        {
            GameObject.Find("TopSmallW" + GameManager.Instance.DecoCounter).GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("Texture/Scene11/top-win dow/top-small-window-" + GameManager.Instance.Decos6);

        }
    }
}
