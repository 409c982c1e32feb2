/*
 * Lets the player drag a chair part or the hammer, and places it once it comes within 0.2 of its
 * target. Only the part numbered GameManager.Instance.ChairPartCount and the screw numbered
 * HammerCount take part: OnMouseDown shows that part's place as a faint ghost, OnMouseDrag moves
 * the piece and, on a hit, removes the drag script and collider and hands over to Chair through
 * NextChairPart or HammerRot, and OnMouseUp sends a missed piece back to the position and draw
 * order saved in Start.
 */
using UnityEngine;

/// <summary>
/// Drags the chair's pieces, after Drag.cs: a part ChairPartSet1 to ChairPartSet10 (added by
/// Chair.PartDrag) onto its place, and the Hammer (added by Chair.HammerD) onto the screw of the
/// round. Targets: ChairPartSetPlace1 to ChairPartSetPlace10, Screw1 to Screw4.
/// </summary>
[RequireComponent(typeof(BoxCollider))]
public class DragChair : MonoBehaviour
{
    /// <summary>
    /// screenPoint keeps its default, so every ScreenToWorldPoint call here gets a z of 0.
    /// </summary>
    Vector3 screenPoint;
    Vector3 offset;
    /// <summary>
    /// Pos and Sort are saved in Start so that OnMouseUp can put the piece back where it rested and
    /// restore its draw order.
    /// </summary>
    public Vector3 Pos;
    public int Sort;

    void Start()
    {
        Pos = transform.localPosition;
        Sort = GetComponent<SpriteRenderer>().sortingOrder;
    }

    void OnMouseDown()
    {
        // offset is the piece's position minus the world point under the mouse, so the piece keeps
        // the spot where it was grabbed instead of jumping its centre to the pointer.
        offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y,
            screenPoint.z));
        // Random.Range with ints leaves out the upper bound, so this plays Down1 or Down2; the
        // later calls pick Up1 to Up3, TaskP1 to TaskP17, Front1 to Front7 and Task1 to Task11.
        GameObject.Find("Down" + Random.Range(1, 3)).GetComponent<AudioSource>().Play();
        // Any other part gets only the sound and the offset: it moves with a drag but is neither
        // placed nor sent back.
        if (gameObject.transform.name == "ChairPartSet" + GameManager.Instance.ChairPartCount)
        {
            // The idle effect and any tween are stopped and the rotation is zeroed so the part is
            // dragged upright; OnMouseUp adds ButtonEffect back.
            Destroy(gameObject.GetComponent<ButtonEffect>());
            iTween.Stop(gameObject);
            gameObject.transform.localRotation = Quaternion.Euler(0, 0, 0);
            GameObject.Find("ChairPartSetPlace" + GameManager.Instance.ChairPartCount).GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0.2F);
            // Order 50 draws the dragged piece above the others.
            gameObject.GetComponent<SpriteRenderer>().sortingOrder = 50;
        }

        // The screw is already shown by Chair.HammerD and stays as it is: no ghost for the hammer.
        if (gameObject.transform.name == "Hammer")
        {
            iTween.Stop(gameObject);
            gameObject.GetComponent<SpriteRenderer>().sortingOrder = 50;
        }
    }

    void OnMouseDrag()
    {
        Vector3 curScreenPoint = new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z);
        Vector3 curPosition = Camera.main.ScreenToWorldPoint(curScreenPoint) + offset;
        gameObject.transform.position = new Vector3(curPosition.x, curPosition.y, 0);
        if (gameObject.transform.name == "ChairPartSet" + GameManager.Instance.ChairPartCount)
        {
            // The four nested tests keep the part strictly within 0.2 of its place on x and y;
            // with the place at (1.2, 1.5), (1.35, 1.4) snaps but (1.4, 1.5) does not.
            if (gameObject.transform.position.x > GameObject.Find("ChairPartSetPlace" + GameManager.Instance.ChairPartCount).transform.position.x - 0.2F)
            {
                if (gameObject.transform.position.y > GameObject.Find("ChairPartSetPlace" + GameManager.Instance.ChairPartCount).transform.position.y - 0.2F)
                {
                    if (gameObject.transform.position.x < GameObject.Find("ChairPartSetPlace" + GameManager.Instance.ChairPartCount).transform.position.x + 0.2F)
                    {
                        if (gameObject.transform.position.y < GameObject.Find("ChairPartSetPlace" + GameManager.Instance.ChairPartCount).transform.position.y + 0.2F)
                        {
                            // Without this script and its collider the piece gets no further mouse
                            // events, so it stays placed.
                            Destroy(gameObject.GetComponent<DragChair>());
                            Destroy(gameObject.GetComponent<BoxCollider>());
                            GameObject.Find("TaskP" + Random.Range(1, 18)).GetComponent<ParticleSystem>().Play();
                            GameObject.Find("Front" + Random.Range(1, 8)).GetComponent<AudioSource>().Play();
                            GameObject.Find("Task" + Random.Range(1, 12)).GetComponent<AudioSource>().Play();
                            GameObject.Find("ChairPartSetPlace" + GameManager.Instance.ChairPartCount).GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 1);
                            // The place now shows the part at full alpha and the dragged piece is
                            // hidden before Chair moves on to the next part.
                            gameObject.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
                            GameObject.Find("Chair").GetComponent<Chair>().NextChairPart();
                        }
                    }
                }
            }
        }

        if (gameObject.transform.name == "Hammer")
        {
            if (gameObject.transform.position.x > GameObject.Find("Screw" + GameManager.Instance.HammerCount).transform.position.x - 0.2F)
            {
                if (gameObject.transform.position.y > GameObject.Find("Screw" + GameManager.Instance.HammerCount).transform.position.y - 0.2F)
                {
                    if (gameObject.transform.position.x < GameObject.Find("Screw" + GameManager.Instance.HammerCount).transform.position.x + 0.2F)
                    {
                        if (gameObject.transform.position.y < GameObject.Find("Screw" + GameManager.Instance.HammerCount).transform.position.y + 0.2F)
                        {
                            Destroy(gameObject.GetComponent<DragChair>());
                            Destroy(gameObject.GetComponent<BoxCollider>());
                            GameObject.Find("TaskP" + Random.Range(1, 18)).GetComponent<ParticleSystem>().Play();
                            GameObject.Find("Front" + Random.Range(1, 8)).GetComponent<AudioSource>().Play();
                            GameObject.Find("Task" + Random.Range(1, 12)).GetComponent<AudioSource>().Play();
                            GameObject.Find("Arrow").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
                            GameObject.Find("Chair").GetComponent<Chair>().HammerRot();
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// Runs only where the piece was not placed: it goes back to where it rested.
    /// </summary>
    void OnMouseUp()
    {
        GameObject.Find("Up" + Random.Range(1, 4)).GetComponent<AudioSource>().Play();
        if (gameObject.transform.name == "ChairPartSet" + GameManager.Instance.ChairPartCount)
        {
            // The ButtonEffect removed on press comes back, and the place's ghost is hidden again.
            gameObject.AddComponent<ButtonEffect>();
            GameObject.Find("ChairPartSetPlace" + GameManager.Instance.ChairPartCount).GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
            gameObject.GetComponent<SpriteRenderer>().sortingOrder = Sort;
            gameObject.transform.localPosition = Pos;
        }

        if (gameObject.transform.name == "Hammer")
        {
            // The hammer gets no ButtonEffect back, since OnMouseDown removed none from it.
            gameObject.GetComponent<SpriteRenderer>().sortingOrder = Sort;
            gameObject.transform.localPosition = Pos;
        }
    }
}
