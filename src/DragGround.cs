using UnityEngine;

/// <summary>
/// The hand sander's drag, added by GroundRod.SanderD and again by Sander2D. The targets are the
/// spots the down arrow marks: "HandSanderSet1" while GameManager.Sand1 is set, then
/// "HandSanderSet2" once Sand2 is set too. Dropped on the spot, it sands it, removes itself and hands
/// on to GroundRod.SanderBM or Sander2BM.
/// </summary>
[RequireComponent(typeof(BoxCollider))]
public class DragGround : MonoBehaviour
{
    Vector3 screenPoint;
    Vector3 offset;
    public Vector3 Pos;
    public int Sort;
    bool Effect;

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
        Effect = gameObject.GetComponent<ButtonEffect>() != null;
        Destroy(gameObject.GetComponent<ButtonEffect>());
        iTween.Stop(gameObject);
        GameObject.Find(Set()).GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0.2F);
        gameObject.GetComponent<SpriteRenderer>().sortingOrder = 50;
    }

    void OnMouseDrag()
    {
        Vector3 curScreenPoint = new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z);
        Vector3 curPosition = Camera.main.ScreenToWorldPoint(curScreenPoint) + offset;
        gameObject.transform.position = new Vector3(curPosition.x, curPosition.y, 0);
        if (gameObject.transform.position.x > GameObject.Find(Set()).transform.position.x - 0.2F
            && gameObject.transform.position.y > GameObject.Find(Set()).transform.position.y - 0.2F
            && gameObject.transform.position.x < GameObject.Find(Set()).transform.position.x + 0.2F
            && gameObject.transform.position.y < GameObject.Find(Set()).transform.position.y + 0.2F)
        {
            Destroy(gameObject.GetComponent<DragGround>());
            Destroy(gameObject.GetComponent<BoxCollider>());
            GameObject.Find("TaskP" + Random.Range(1, 18)).GetComponent<ParticleSystem>().Play();
            GameObject.Find("Front" + Random.Range(1, 8)).GetComponent<AudioSource>().Play();
            GameObject.Find("Task" + Random.Range(1, 12)).GetComponent<AudioSource>().Play();
            GameObject.Find(Set()).GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
            // Sand1 stays set after the first spot, so the later flag, Sand2, decides.
            if (GameManager.Instance.Sand2)
                GameObject.Find("GroundRod").GetComponent<GroundRod>().Sander2BM();
            else if (GameManager.Instance.Sand1)
                GameObject.Find("GroundRod").GetComponent<GroundRod>().SanderBM();
        }
    }

    void OnMouseUp()
    {
        GameObject.Find("Up" + Random.Range(1, 4)).GetComponent<AudioSource>().Play();
        if (Effect)
            gameObject.AddComponent<ButtonEffect>();
        GameObject.Find(Set()).GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
        gameObject.GetComponent<SpriteRenderer>().sortingOrder = Sort;
        gameObject.transform.localPosition = Pos;
    }

    string Set()
    {
        return GameManager.Instance.Sand2 ? "HandSanderSet2" : "HandSanderSet1";
    }
}
