using UnityEngine;

/// <summary>
/// The brush and the board of ClassPaint. The brush paints the wall whose GameManager flag is set:
/// Brush1ClassPaint the back wall, Brush2ClassPaint and Brush3ClassPaint the two side walls in one
/// drag; each flag is cleared once its wall is painted. Targets: BackPaint, Side1Paint and
/// Side2Paint for the brush, BoardSet for the board.
/// </summary>
[RequireComponent(typeof(BoxCollider))]
public class DragClassPaint : MonoBehaviour
{
    Vector3 screenPoint;
    Vector3 offset;
    public Vector3 Pos;
    public int Sort;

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
        gameObject.transform.localRotation = Quaternion.Euler(0, 0, 0);
        Ghost(0.2F);
        gameObject.GetComponent<SpriteRenderer>().sortingOrder = 50;
    }

    void OnMouseDrag()
    {
        Vector3 curScreenPoint = new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z);
        Vector3 curPosition = Camera.main.ScreenToWorldPoint(curScreenPoint) + offset;
        gameObject.transform.position = new Vector3(curPosition.x, curPosition.y, 0);
        if (gameObject.transform.name == "Brush")
        {
            if (GameManager.Instance.Brush1ClassPaint && Near("BackPaint"))
            {
                Destroy(gameObject.GetComponent<DragClassPaint>());
                Destroy(gameObject.GetComponent<BoxCollider>());
                GameManager.Instance.Brush1ClassPaint = false;
                Painted("BackPaint");
                GameManager.Instance.BrushP1 = true;
                GameObject.Find("ClassPaint").GetComponent<ClassPaint>().Brush1B();
            }
            // One drag paints both side walls; once both are done ClassPaint.Update takes the drag
            // off and brings the board.
            if (GameManager.Instance.Brush2ClassPaint || GameManager.Instance.Brush3ClassPaint)
            {
                if (GameManager.Instance.Brush2ClassPaint && Near("Side1Paint"))
                {
                    GameManager.Instance.Brush2ClassPaint = false;
                    Painted("Side1Paint");
                }
                if (GameManager.Instance.Brush3ClassPaint && Near("Side2Paint"))
                {
                    GameManager.Instance.Brush3ClassPaint = false;
                    Painted("Side2Paint");
                }
                GameManager.Instance.BrushP2 = !GameManager.Instance.Brush2ClassPaint && !GameManager.Instance.Brush3ClassPaint;
            }
        }

        if (gameObject.transform.name == "Board" && Near("BoardSet"))
        {
            Destroy(gameObject.GetComponent<DragClassPaint>());
            Destroy(gameObject.GetComponent<BoxCollider>());
            Painted("BoardSet");
            GameObject.Find("Board").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
            GameObject.Find("ClassPaint").GetComponent<ClassPaint>().NextChairSet();
        }
    }

    void OnMouseUp()
    {
        GameObject.Find("Up" + Random.Range(1, 4)).GetComponent<AudioSource>().Play();
        if (gameObject.transform.name == "Board")
        {
            gameObject.AddComponent<ButtonEffect>();
        }
        Ghost(0);
        gameObject.GetComponent<SpriteRenderer>().sortingOrder = Sort;
        gameObject.transform.localPosition = Pos;
    }

    /// <summary>
    /// Sets the alpha of every target still to paint or to place: 0.2 shows the ghost, 0 hides it.
    /// </summary>
    void Ghost(float alpha)
    {
        if (gameObject.transform.name == "Board")
        {
            GameObject.Find("BoardSet").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, alpha);
        }
        if (GameManager.Instance.Brush1ClassPaint && gameObject.transform.name == "Brush")
        {
            GameObject.Find("BackPaint").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, alpha);
        }
        if (GameManager.Instance.Brush2ClassPaint && gameObject.transform.name == "Brush")
        {
            GameObject.Find("Side1Paint").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, alpha);
        }
        if (GameManager.Instance.Brush3ClassPaint && gameObject.transform.name == "Brush")
        {
            GameObject.Find("Side2Paint").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, alpha);
        }
    }

    /// <summary>The piece lies strictly within 0.2 of the target's position on x and y.</summary>
    bool Near(string target)
    {
        Vector3 t = GameObject.Find(target).transform.position;
        return transform.position.x > t.x - 0.2F && transform.position.y > t.y - 0.2F && transform.position.x < t.x + 0.2F && transform.position.y < t.y + 0.2F;
    }

    /// <summary>Shows the target at full alpha with the TaskP/Front/Task effects.</summary>
    void Painted(string target)
    {
        GameObject.Find("TaskP" + Random.Range(1, 18)).GetComponent<ParticleSystem>().Play();
        GameObject.Find("Front" + Random.Range(1, 8)).GetComponent<AudioSource>().Play();
        GameObject.Find("Task" + Random.Range(1, 12)).GetComponent<AudioSource>().Play();
        GameObject.Find(target).GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 1);
    }
}
