using UnityEngine;

/// <summary>
/// The pencil and the saw of ChairCutting. The pass is the latest whose GameManager flag is set:
/// Pencil1 to Pencil6 for the pencil, Cutter1 to Cutter6 for the cutter; none set, there is no
/// target and the tool always goes back. Pass k follows the outline Dot, LegDot, SmallDot,
/// SeatLine, TLetDot or TBLine, and ChairCutting walks the tool along it from Pencile{k}M or
/// Cutter{k}M. Targets: the outline's first dot, Dot1, LegDot1, SmallDot1, SeatLine1, TLetDot1
/// and TBLine1.
/// </summary>
[RequireComponent(typeof(BoxCollider))]
public class DragCutting : MonoBehaviour
{
    Vector3 screenPoint;
    Vector3 offset;
    public Vector3 Pos;
    public int Sort;
    string[] Outlines = { "Dot", "LegDot", "SmallDot", "SeatLine", "TLetDot", "TBLine" };

    void Start()
    {
        Pos = transform.localPosition;
        Sort = GetComponent<SpriteRenderer>().sortingOrder;
    }

    void OnMouseDown()
    {
        offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y,
            screenPoint.z));
        GameObject.Find("Down" + Random.Range(1, 3)).GetComponent<AudioSource>().Play();
        Destroy(gameObject.GetComponent<ButtonEffect>());
        iTween.Stop(gameObject);
        if (Pass() > 0)
        {
            GameObject.Find(Outlines[Pass() - 1] + 1).GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0.2F);
        }
        gameObject.GetComponent<SpriteRenderer>().sortingOrder = 50;
    }

    void OnMouseDrag()
    {
        Vector3 curScreenPoint = new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z);
        Vector3 curPosition = Camera.main.ScreenToWorldPoint(curScreenPoint) + offset;
        gameObject.transform.position = new Vector3(curPosition.x, curPosition.y, 0);
        if (Pass() > 0)
        {
            Vector3 t = GameObject.Find(Outlines[Pass() - 1] + 1).transform.position;
            if (transform.position.x > t.x - 0.2F && transform.position.y > t.y - 0.2F && transform.position.x < t.x + 0.2F && transform.position.y < t.y + 0.2F)
            {
                Destroy(gameObject.GetComponent<DragCutting>());
                Destroy(gameObject.GetComponent<BoxCollider>());
                GameObject.Find("TaskP" + Random.Range(1, 18)).GetComponent<ParticleSystem>().Play();
                GameObject.Find("Front" + Random.Range(1, 8)).GetComponent<AudioSource>().Play();
                GameObject.Find("Task" + Random.Range(1, 12)).GetComponent<AudioSource>().Play();
                GameObject.Find("Arrow").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
                // Pencile1M to Pencile6M and Cutter1M to Cutter6M walk the tool along the outline.
                GameObject.Find("ChairCutting").SendMessage((gameObject.transform.name == "Pencil" ? "Pencile" : "Cutter") + Pass() + "M");
            }
        }
    }

    void OnMouseUp()
    {
        GameObject.Find("Up" + Random.Range(1, 4)).GetComponent<AudioSource>().Play();
        // The pencil's ghost dot is hidden again; the cutter's goes back to the pencil's opaque dot.
        if (Pass() > 0)
        {
            GameObject.Find(Outlines[Pass() - 1] + 1).GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, gameObject.transform.name == "Pencil" ? 0 : 1);
        }
        gameObject.GetComponent<SpriteRenderer>().sortingOrder = Sort;
        gameObject.transform.localPosition = Pos;
    }

    /// <summary>The latest pass whose flag is set for this tool, 1 to 6, or 0 where none is.</summary>
    int Pass()
    {
        bool[] flags = gameObject.transform.name == "Pencil"
            ? new[] { GameManager.Instance.Pencil1, GameManager.Instance.Pencil2, GameManager.Instance.Pencil3, GameManager.Instance.Pencil4, GameManager.Instance.Pencil5, GameManager.Instance.Pencil6 }
            : new[] { GameManager.Instance.Cutter1, GameManager.Instance.Cutter2, GameManager.Instance.Cutter3, GameManager.Instance.Cutter4, GameManager.Instance.Cutter5, GameManager.Instance.Cutter6 };
        return System.Array.LastIndexOf(flags, true) + 1;
    }
}
