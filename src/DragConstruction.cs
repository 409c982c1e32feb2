using UnityEngine;

/// <summary>
/// Drag for the Construction pieces, added by Construction once a piece has slid in. Targets: the
/// ghosts named after each piece, BackWallSet1-4, SideWallSet1-2, FrontWallSet1-8, TopBackWallSet1-4,
/// TopSideWallSet1-2, TopFrontWallSet1-4 and MiniSet1-4; for the Sander, "Bowl" at a bowl stage and
/// the spot that "Arrow" marks at a wall stage.
/// </summary>
[RequireComponent(typeof(BoxCollider))]
public class DragConstruction : MonoBehaviour
{
    Vector3 screenPoint;
    Vector3 offset;
    public Vector3 Pos;
    public int Sort;
    string Target;
    string Next;

    void Start()
    {
        Pos = transform.localPosition;
        Sort = GetComponent<SpriteRenderer>().sortingOrder;
    }

    /// <summary>
    /// Picks the target and the Construction step. The sander's flags of earlier stages stay set, so
    /// the latest stage set decides; even stages go to the bowl, odd ones to the wall.
    /// </summary>
    void Stage()
    {
        string kind = gameObject.name.Substring(0, gameObject.name.Length - 1);
        string n = gameObject.name.Substring(gameObject.name.Length - 1);
        Target = kind + "Set" + n;
        if (kind == "BackWall") Next = "NextWallSet";
        if (kind == "SideWall") Next = "NextSideSet";
        if (kind == "FrontWall") Next = "NextFrontSet";
        if (kind == "TopBackWall") Next = "NextTopWallSet";
        if (kind == "TopSideWall") Next = "NextTopSideSet";
        if (kind == "TopFrontWall") Next = n == "1" ? "NextTopFrontSet" : "NextTopFront" + n + "Set";
        if (kind == "Mini") Next = GameManager.Instance.SecondMini ? "TopNextMiniSet" : "NextMiniSet";
        if (gameObject.name != "Sander") return;
        GameManager g = GameManager.Instance;
        bool[] flags = { g.SanderConstructionBowl, g.SanderConstructionWall, g.SanderConstruction1Bowl, g.SanderConstruction1Wall,
            g.TopSanderConstructionBowl, g.TopSanderConstructionWall, g.SanderConstructionFront1Bowl, g.SanderConstructionFront1Wall,
            g.SanderConstructionFront2Bowl, g.SanderConstructionFront2Wall, g.SanderConstructionFront3Bowl, g.SanderConstructionFront3Wall,
            g.SanderConstructionFront4Bowl, g.SanderConstructionFront4Wall, g.SanderConstructionFront5Bowl, g.SanderConstructionFront5Wall,
            g.SanderConstructionFront6Bowl, g.SanderConstructionFront6Wall };
        string[] steps = { "SandsWallRect", "SandersB", "SandsWallFrontRect", "SandersFront2B", "TopSandsWallRect", "SandersTopB",
            "TopSandsWallFront1Rect", "SandersAgain2FrontD", "TopSandsWallFront2Rect", "Sander1FrontBM", "TopSandsWallFront3Rect", "Sander2FrontBM",
            "TopSandsWallFront4Rect", "SandersAgain5FrontD", "TopSandsWallFront5Rect", "Sander3FrontBM", "TopSandsWallFront6Rect", "Sander6FrontBM" };
        for (int i = 0; i < flags.Length; i++)
        {
            if (flags[i])
            {
                Target = i % 2 == 0 ? "Bowl" : "Arrow";
                Next = steps[i];
            }
        }
    }

    void OnMouseDown()
    {
        offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y,
            screenPoint.z));
        GameObject.Find("Down" + Random.Range(1, 3)).GetComponent<AudioSource>().Play();
        Destroy(gameObject.GetComponent<ButtonEffect>());
        iTween.Stop(gameObject);
        gameObject.transform.localRotation = Quaternion.Euler(0, 0, 0);
        Stage();
        // The sander has no ghost: its targets are the bowl and the arrow's spot.
        if (gameObject.name != "Sander")
        {
            GameObject.Find(Target).GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0.2F);
        }
        gameObject.GetComponent<SpriteRenderer>().sortingOrder = 50;
    }

    void OnMouseDrag()
    {
        Vector3 curScreenPoint = new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z);
        Vector3 curPosition = Camera.main.ScreenToWorldPoint(curScreenPoint) + offset;
        gameObject.transform.position = new Vector3(curPosition.x, curPosition.y, 0);
        Stage();
        Vector3 target = GameObject.Find(Target).transform.position;
        if (transform.position.x > target.x - 0.2F && transform.position.y > target.y - 0.2F
            && transform.position.x < target.x + 0.2F && transform.position.y < target.y + 0.2F)
        {
            // The sander keeps its drag through the bowl and a wall's first spot, resting where it
            // was dropped; it goes when the wall is done, since the next wall adds a new one.
            if (Target == "Bowl" || Next.StartsWith("SandersAgain"))
            {
                Pos = transform.localPosition;
            }
            else
            {
                Destroy(gameObject.GetComponent<DragConstruction>());
                Destroy(gameObject.GetComponent<BoxCollider>());
            }
            GameObject.Find("TaskP" + Random.Range(1, 18)).GetComponent<ParticleSystem>().Play();
            GameObject.Find("Front" + Random.Range(1, 8)).GetComponent<AudioSource>().Play();
            GameObject.Find("Task" + Random.Range(1, 12)).GetComponent<AudioSource>().Play();
            if (gameObject.name != "Sander")
            {
                GameObject.Find(Target).GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 1);
                gameObject.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
            }
            GameObject.Find("Construction").SendMessage(Next);
        }
    }

    /// <summary>
    /// Runs only where the piece was not placed (a placed piece has lost this component), or where
    /// the sander rests in the bowl: it goes back to its resting position.
    /// </summary>
    void OnMouseUp()
    {
        GameObject.Find("Up" + Random.Range(1, 4)).GetComponent<AudioSource>().Play();
        if (gameObject.name != "Sander")
        {
            gameObject.AddComponent<ButtonEffect>();
            GameObject.Find(Target).GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
        }
        gameObject.GetComponent<SpriteRenderer>().sortingOrder = Sort;
        gameObject.transform.localPosition = Pos;
    }
}
