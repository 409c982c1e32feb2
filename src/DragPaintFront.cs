using UnityEngine;

/// <summary>
/// Drag for PaintScene, after Drag.cs. Targets: the walls Paint1 to Paint4 for the PaintBrush (the
/// latest of GameManager.FrontPaint1 to FrontPaint4 set names the wall), and SpellSet1Place to
/// SpellSet6Place for the spelling letters SpellSet1 to SpellSet6. An extra letter tagged "ABC" has
/// no target and always goes back.
/// </summary>
[RequireComponent(typeof(BoxCollider))]
public class DragPaintFront : MonoBehaviour
{
    Vector3 screenPoint;
    Vector3 offset;
    public Vector3 Pos;
    public int Sort;
    string Target;
    bool Effect;

    void Start()
    {
        Pos = transform.localPosition;
        Sort = GetComponent<SpriteRenderer>().sortingOrder;
        // BrushD to FourBrushD set their flag just before adding this to the brush.
        if (gameObject.transform.name == "PaintBrush")
        {
            if (GameManager.Instance.FrontPaint1) Target = "Paint1";
            if (GameManager.Instance.FrontPaint2) Target = "Paint2";
            if (GameManager.Instance.FrontPaint3) Target = "Paint3";
            if (GameManager.Instance.FrontPaint4) Target = "Paint4";
        }
        if (gameObject.transform.name.StartsWith("SpellSet"))
        {
            Target = gameObject.transform.name + "Place";
        }
    }

    void OnMouseDown()
    {
        offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y,
            screenPoint.z));
        GameObject.Find("Down" + Random.Range(1, 3)).GetComponent<AudioSource>().Play();
        // The letters wiggle (MiniGameShow gives them a ButtonEffect), the brush does not.
        Effect = gameObject.GetComponent<ButtonEffect>() != null;
        Destroy(gameObject.GetComponent<ButtonEffect>());
        iTween.Stop(gameObject);
        gameObject.transform.localRotation = Quaternion.Euler(0, 0, 0);
        if (Target != null)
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
        if (Target != null)
        {
            if (gameObject.transform.position.x > GameObject.Find(Target).transform.position.x - 0.2F)
            {
                if (gameObject.transform.position.y > GameObject.Find(Target).transform.position.y - 0.2F)
                {
                    if (gameObject.transform.position.x < GameObject.Find(Target).transform.position.x + 0.2F)
                    {
                        if (gameObject.transform.position.y < GameObject.Find(Target).transform.position.y + 0.2F)
                        {
                            Destroy(gameObject.GetComponent<DragPaintFront>());
                            Destroy(gameObject.GetComponent<BoxCollider>());
                            GameObject.Find("TaskP" + Random.Range(1, 18)).GetComponent<ParticleSystem>().Play();
                            GameObject.Find("Front" + Random.Range(1, 8)).GetComponent<AudioSource>().Play();
                            GameObject.Find("Task" + Random.Range(1, 12)).GetComponent<AudioSource>().Play();
                            // The wall shows the paint that Pain(n)Btns chose; a letter's place shows under it.
                            GameObject.Find(Target).GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 1);
                            if (Target == "Paint1") GameObject.Find("PaintScene").GetComponent<PaintScene>().Brush1B();
                            if (Target == "Paint2") GameObject.Find("PaintScene").GetComponent<PaintScene>().Brush2B();
                            if (Target == "Paint3") GameObject.Find("PaintScene").GetComponent<PaintScene>().Brush3B();
                            if (Target == "Paint4") GameObject.Find("PaintScene").GetComponent<PaintScene>().Brush4B();
                            // PaintScene.Update counts the letters under ABCBg.
                            if (gameObject.transform.name.StartsWith("SpellSet"))
                            {
                                gameObject.transform.parent = GameObject.Find("ABCBg").transform;
                            }
                        }
                    }
                }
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
        if (Target != null)
        {
            GameObject.Find(Target).GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
        }
        gameObject.GetComponent<SpriteRenderer>().sortingOrder = Sort;
        gameObject.transform.localPosition = Pos;
    }
}
