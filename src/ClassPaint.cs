/*
 * Runs a two-step classroom painting scene: four paint buttons first pick the back-wall colour,
 * then the same buttons are rewired to pick the side-wall colour. Choices and progress flags live
 * in GameManager.Instance, where ClassRoomFinal reads PaintBack and PaintSide. Each ITween.Moves
 * call names the next method to continue with, giving the chain PaintBrush, BrushD, Brush1B,
 * BrushBtnAgainAl, BrushSideWall, Brush2D, then Update's check, BoardM and BoardD.
 */
using System;
using UnityEngine;
using UnityEngine.SceneManagement;
using System.Collections;

public class ClassPaint : MonoBehaviour

{
    private iTweens ITween = new iTweens();

    /// <summary>
    /// The arrow is hidden and its tweens stopped, and any earlier arrow effect is removed so only
    /// one DownArrowEffect runs; then it is placed at (pX, pY) and shown again.
    /// </summary>
    public void downArrow(float pX, float pY)
    {
        GameObject.Find("Arrow").GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 0f);
        iTween.Stop(GameObject.Find("Arrow"));

        if (GameObject.Find("Arrow").GetComponent<DownArrowEffect>() != null)
        {
            Destroy(GameObject.Find("Arrow").GetComponent<DownArrowEffect>());
        }
        if (GameObject.Find("Arrow").GetComponent<LeftArrowEffect>() != null)
        {
            Destroy(GameObject.Find("Arrow").GetComponent<LeftArrowEffect>());
        }

        GameObject.Find("Arrow").transform.position = new Vector2(pX, pY);
        GameObject.Find("Arrow").AddComponent<DownArrowEffect>();


        GameObject.Find("Arrow").GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 1f);
    }
    void Start()

    {
        // Back-wall choice defaults to 1 and all three brush flags start false before any button
        // is live.
        GameManager.Instance.PaintBack = 1;
        GameManager.Instance.Brush1ClassPaint = false;
        GameManager.Instance.Brush2ClassPaint = false;
        GameManager.Instance.Brush3ClassPaint = false;

        StartCoroutine(PaintBtnAL());
    }
    IEnumerator PaintBtnAL()
    {    
        // Buttons stay inert for half a second before paint1 to paint4 get a ButtonEffect and are
        // enabled.
        yield return new WaitForSeconds(0.5f);

        for (int a = 1; a <= 4; a++)
        {
            GameObject.Find("paint" + a).AddComponent<ButtonEffect>();
            GameObject.Find("paint" + a).GetComponent<tk2dButton>().enabled = true;
        }
    }
    /// <summary>
    /// Choices 1, 2 and 4 give the brush PaintFront/paint-Num, while 3 loads ClassPaint/G; any
    /// other Num leaves the sprite unchanged but is still stored and used in the BackPaint path.
    /// </summary>
    void PaintBrush(int Num)

    {
        GameManager.Instance.PaintBack = Num;
        if (Num == 1)
        {
            GameObject.Find("Brush").GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("Texture/PaintFront/paint-" + Num);
        }

       if (Num == 2)
        {
            GameObject.Find("Brush").GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("Texture/PaintFront/paint-" + Num);
        }
        if (Num == 3)
        {
            GameObject.Find("Brush").GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("Texture/ClassPaint/G");
        }

        if (Num == 4)
        {
            GameObject.Find("Brush").GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("Texture/PaintFront/paint-" + Num);
        }


        // Stopping, straightening and disabling all four buttons keeps a second pick from starting
        // while the brush moves.
        for (int a = 1; a <= 4; a++)
        {
            iTween.Stop(GameObject.Find("paint" + a));
            GameObject.Find("paint" + a).transform.localRotation = Quaternion.Euler(0, 0, 0);
            GameObject.Find("paint" + a).GetComponent<tk2dButton>().enabled = false;

        }
        GameObject.Find("BackPaint").GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("Texture/ClassPaint/back-wall/BackPaint" + GameManager.Instance.PaintBack);
        // Raises the brush to y -1.76 over 0.5 s after a 0.4 s delay, naming BrushD to continue.
        ITween.Moves("Brush", 0.02333272F, -1.76F, 0.5F, 0.4F, iTween.EaseType.easeOutElastic, "BrushD", this.gameObject);
    }

    void BrushD()
    {
        // Marks the back-wall stage, shows the arrow at (0.09, -1) and adds DragClassPaint to the
        // brush.
        GameManager.Instance.Brush1ClassPaint = true;
        downArrow(0.09F, -1F);
        GameObject.Find("Brush").AddComponent<DragClassPaint>();

    }

    public void Brush1B()
    {
        //down Y=-3.94

        ITween.Moves("Brush", 0.02333272F, -3.94F, 0.5F, 0.4F, iTween.EaseType.easeInElastic, "BrushBtnAgainAl", this.gameObject);
    }

    void BrushBtnAgainAl()
    {
        for (int a = 1; a <= 4; a++)
        {
            GameObject.Find("paint" + a).AddComponent<ButtonEffect>();
            // Pointing TouchUp at BrushSideWall sends the next press of these buttons to the
            // side-wall handler.
            GameObject.Find("paint" + a).GetComponent<tk2dButton>().TouchUp = "BrushSideWall";
            GameObject.Find("paint" + a).GetComponent<tk2dButton>().enabled = true;
        }
    }
  /// <summary>
  /// Mirrors PaintBrush for the side walls with an else-if chain, then gives both side walls the
  /// SidePaint and RightSide sprites for SideNum.
  /// </summary>
  void BrushSideWall(int SideNum)

    {
        GameManager.Instance.PaintSide = SideNum;
        if (SideNum == 1)
        {
            GameObject.Find("Brush").GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("Texture/PaintFront/paint-" + SideNum);
        }

        else if (SideNum == 2)
        {
            GameObject.Find("Brush").GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("Texture/PaintFront/paint-" + SideNum);
        }
        else if (SideNum == 3)
        {
            GameObject.Find("Brush").GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("Texture/ClassPaint/G");
        }
        else if (SideNum == 4)
        {
            GameObject.Find("Brush").GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("Texture/PaintFront/paint-" + SideNum);
        }


        for (int a = 1; a <= 4; a++)
        {
            iTween.Stop(GameObject.Find("paint" + a));
            GameObject.Find("paint" + a).transform.localRotation = Quaternion.Euler(0, 0, 0);
            GameObject.Find("paint" + a).GetComponent<tk2dButton>().enabled = false;

        }
        GameObject.Find("Side1Paint").GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("Texture/ClassPaint/side-wall/SidePaint" + GameManager.Instance.PaintSide);
        GameObject.Find("Side2Paint").GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("Texture/ClassPaint/side-wall/RightSide" + GameManager.Instance.PaintSide);

        // Grid moves over 1 s with no follow-up method, alongside the brush rising toward Brush2D.
        ITween.Moves("Grid", -5.48F, -0.6101703F, 1F, 0F, iTween.EaseType.linear, string.Empty, this.gameObject);

        ITween.Moves("Brush", 0.02333272F, -1.76F, 0.5F, 0.4F, iTween.EaseType.easeOutElastic, "Brush2D", this.gameObject);
    }


    void Brush2D()
    {
        GameManager.Instance.Brush2ClassPaint = true;
        GameManager.Instance.Brush3ClassPaint = true;
        downArrow(0.09F, -1F);
        GameObject.Find("Brush").AddComponent<DragClassPaint>();

    }

    void Update()
    {
        Screen.orientation = ScreenOrientation.LandscapeLeft;

        // BrushPAll is a once-only latch: when BrushP1 and BrushP2 are both true, the brush loses
        // its drag and collider, drops toward BoardM, and the latch stops this running again.
        if (GameManager.Instance.BrushPAll == false)
        {
            if (GameManager.Instance.BrushP1 == true && GameManager.Instance.BrushP2 == true)
            {
                Destroy(GameObject.Find("Brush").GetComponent<DragClassPaint>());
                Destroy(GameObject.Find("Brush").GetComponent<BoxCollider>());

                ITween.Moves("Brush", 0.02333272F, -3.94F, 0.5F, 0.4F, iTween.EaseType.easeInElastic, "BoardM", this.gameObject);

                GameManager.Instance.BrushPAll = true;
            }
        }

    }

    /// <summary>
    /// Slides Board to (2.05, -1.18); BoardD then gives it a ButtonEffect and DragClassPaint.
    /// </summary>
    void BoardM()
    {
        ITween.Moves("Board", 2.05F, -1.18F, 1F, 0F, iTween.EaseType.easeInElastic, "BoardD", this.gameObject);
    }

    void BoardD()
    {
        GameObject.Find("Board").AddComponent<ButtonEffect>();
        GameObject.Find("Board").AddComponent<DragClassPaint>();
    }

    public void NextChairSet()
    {

        // Integer Random.Range excludes its upper bound, so picks run TaskP1 to TaskP17, Front1 to
        // Front7 and TaskBack1 to TaskBack3.
        GameObject.Find("TaskP" + UnityEngine.Random.Range(1, 18)).GetComponent<ParticleSystem>().Play();

        GameObject.Find("Front" + UnityEngine.Random.Range(1, 8)).GetComponent<AudioSource>().Play();
        GameObject.Find("TaskBack" + UnityEngine.Random.Range(1, 4)).GetComponent<AudioSource>().Play();

        ITween.Moves("NextBtn", 3.23F, -1.97F, 1F, 0.5F, iTween.EaseType.easeOutElastic, string.Empty, this.gameObject);

    }

    void NextScene()
    {
        // Loads build index 9.
        SceneManager.LoadScene(9);

    }
}
