using UnityEngine;

/// <summary>
/// Drags the pieces of MakingMaterials, as Drag.cs does. Targets: "water-potSet" (water-pot on the
/// mixer, then BucketR), "ShovelSet" (Shovel on the sand, then DumperRectAlert), the spot that
/// DumperRectAlert marks with the arrow, (-2.88, 1.58) (Shovel with sand on the mixer, then
/// ShowlRR), "CementSet1" and "CementSet2" (Cement1 and Cement2 on the mixer, then CementR) and
/// "HandSanderSet" (HandSander on the spot it sands, then SanderBM).
/// </summary>
[RequireComponent(typeof(BoxCollider))]
public class DragMaterials : MonoBehaviour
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
    /// <summary>
    /// The target named after the piece; none for the shovel that carries sand, whose target is a
    /// spot.
    /// </summary>
    GameObject Set()
    {
        if (gameObject.transform.name == "Shovel" && GameManager.Instance.Shovel2)
        {
            return null;
        }
        if (gameObject.transform.name == "Cement" + GameManager.Instance.CementCount)
        {
            return GameObject.Find("CementSet" + GameManager.Instance.CementCount);
        }
        return GameObject.Find(gameObject.transform.name + "Set");
    }
    void OnMouseDown()
    {
        offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y,
            screenPoint.z));
        GameObject.Find("Down" + Random.Range(1, 3)).GetComponent<AudioSource>().Play();
        Effect = gameObject.GetComponent<ButtonEffect>() != null;
        Destroy(gameObject.GetComponent<ButtonEffect>());
        iTween.Stop(gameObject);
        if (Set() != null)
        {
            Set().GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0.2F);
        }
        gameObject.GetComponent<SpriteRenderer>().sortingOrder = 50;
    }
    void OnMouseDrag()
    {
        Vector3 curScreenPoint = new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z);
        Vector3 curPosition = Camera.main.ScreenToWorldPoint(curScreenPoint) + offset;
        gameObject.transform.position = new Vector3(curPosition.x, curPosition.y, 0);
        Vector3 Target = Set() == null ? new Vector3(-2.88f, 1.58f, 0f) : Set().transform.position;
        if (gameObject.transform.position.x > Target.x - 0.2F && gameObject.transform.position.y > Target.y - 0.2F
            && gameObject.transform.position.x < Target.x + 0.2F && gameObject.transform.position.y < Target.y + 0.2F)
        {
            GameObject.Find("TaskP" + Random.Range(1, 18)).GetComponent<ParticleSystem>().Play();
            GameObject.Find("Front" + Random.Range(1, 8)).GetComponent<AudioSource>().Play();
            GameObject.Find("Task" + Random.Range(1, 12)).GetComponent<AudioSource>().Play();
            if (Set() != null)
            {
                Set().GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
            }
            // The sand is the shovel's first stop: it takes the sand there and the same drag goes
            // on to the mixer.
            if (gameObject.transform.name == "Shovel" && !GameManager.Instance.Shovel2)
            {
                GameObject.Find("SandLayer").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 1);
                GameObject.Find("MakingMaterials").GetComponent<MakingMaterials>().DumperRectAlert();
                return;
            }
            Destroy(gameObject.GetComponent<DragMaterials>());
            Destroy(gameObject.GetComponent<BoxCollider>());
            if (gameObject.transform.name == "water-pot")
            {
                GameObject.Find("MakingMaterials").GetComponent<MakingMaterials>().BucketR();
            }
            if (gameObject.transform.name == "Shovel")
            {
                GameObject.Find("MakingMaterials").GetComponent<MakingMaterials>().ShowlRR();
            }
            if (gameObject.transform.name == "Cement" + GameManager.Instance.CementCount)
            {
                GameObject.Find("MakingMaterials").GetComponent<MakingMaterials>().CementR();
            }
            if (gameObject.transform.name == "HandSander")
            {
                GameObject.Find("MakingMaterials").GetComponent<MakingMaterials>().SanderBM();
            }
        }
    }
    void OnMouseUp()
    {
        GameObject.Find("Up" + Random.Range(1, 4)).GetComponent<AudioSource>().Play();
        if (Effect)
        {
            gameObject.AddComponent<ButtonEffect>();
        }
        if (Set() != null)
        {
            Set().GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
        }
        gameObject.GetComponent<SpriteRenderer>().sortingOrder = Sort;
        gameObject.transform.localPosition = Pos;
    }
}
