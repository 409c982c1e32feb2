/*
 * Runs a scripted sequence in which a pencil and then a cutter trace numbered dot sprites, with
 * each cut piece sliding away before the next stage starts. Control passes through movement
 * callbacks: each ITween move names the method to run next. The stages chain from pencil marking,
 * to cutter tracing, to piece removal, to the next pencil setup. All tracing methods share
 * GameManager.Instance.DotsCounter as the index of the next dot. Each setup method resets it to 1
 * before adding a DragCutting component to the tool, and each "Again" callback advances it until
 * it passes the length of its dot series.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using System;

public class ChairCutting : MonoBehaviour
{
    public LineRenderer Line;

    /// <summary>
    /// Helper that starts every tween here; each call takes an object name, a target x/y, a speed
    /// or time, a delay, an ease type, the name of the next method and this.gameObject.
    /// </summary>
    iTweens ITween = new iTweens();

    /// <summary>
    /// Moves the shared "Arrow" hint to (pX, pY) and restarts its bounce effect. The arrow is made
    /// fully transparent first and opaque only at the end, so it never shows at its old place with
    /// the new effect.
    /// </summary>
    public void downArrow(float pX, float pY)
    {
        GameObject.Find("Arrow").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
        // Stops any running iTween on the arrow so an old animation does not keep moving it away
        // from the new position.
        iTween.Stop(GameObject.Find("Arrow"));

        // Removes whichever effect component is present, down or left, so only the freshly added
        // DownArrowEffect drives the arrow afterwards.
        if (GameObject.Find("Arrow").GetComponent<DownArrowEffect>() != null)
        {
            Destroy(GameObject.Find("Arrow").GetComponent<DownArrowEffect>());
        }
        if (GameObject.Find("Arrow").GetComponent<LeftArrowEffect>() != null)
        {
            Destroy(GameObject.Find("Arrow").GetComponent<LeftArrowEffect>());
        }
        // The position is set before the new effect is added, so the effect starts from the new
        // spot.
        GameObject.Find("Arrow").transform.position = new Vector2(pX, pY);
        GameObject.Find("Arrow").AddComponent<DownArrowEffect>();
        GameObject.Find("Arrow").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 1);
    }
    // Use this for initialization
    void Start()
    {

        // Stage flags in GameManager: only Pencil1 is set here, and pencil stages 2-4 and cutter
        // stages 1-4 are cleared; later setup methods set the other flags to true as each stage
        // begins.
        GameManager.Instance.Pencil1 = true;
        GameManager.Instance.Pencil2 = false;
        GameManager.Instance.Pencil3 = false;
        GameManager.Instance.Pencil4 = false;
        GameManager.Instance.Cutter1 = false;
        GameManager.Instance.Cutter2 = false;
        GameManager.Instance.Cutter3 = false;
        GameManager.Instance.Cutter4 = false;
        // Each wall sprite is loaded by appending the stored paint index to a fixed Resources
        // path. Both side walls use PaintSide, but the second side wall loads from the "RightSide"
        // name prefix.
        GameObject.Find("BackPaint").GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("Texture/ClassPaint/back-wall/BackPaint" + GameManager.Instance.PaintBack);
        GameObject.Find("Side1Paint").GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("Texture/ClassPaint/side-wall/SidePaint" + GameManager.Instance.PaintSide);
        GameObject.Find("Side2Paint").GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("Texture/ClassPaint/side-wall/RightSide" + GameManager.Instance.PaintSide);

        // Must be 1 before the first trace, because Pencile1M reads "Dot" + DotsCounter to pick
        // its target.
        GameManager.Instance.DotsCounter = 1;
        // (-3.73, 0.92) is the arrow spot used before every pencil stage; cutter stages use
        // (-3.81, -0.64) instead.
        downArrow(-3.73f, 0.92f);
        GameObject.Find("Pencil").AddComponent<DragCutting>();
    }

    void Update()
    {
        // Forces landscape-left on every frame, so any rotation made while the scene runs is
        // undone on the next frame.
        Screen.orientation = ScreenOrientation.LandscapeLeft;
    }

    public void Pencile1M()
    {
        // Moves the pencil at speed 5 with linear easing toward the dot whose number is the
        // current DotsCounter. PencileAgainM is named as the follow-up, so one call advances by
        // one dot.
        ITween.MovesSpeed("Pencil", GameObject.Find("Dot" + GameManager.Instance.DotsCounter).transform.position.x, GameObject.Find("Dot" + GameManager.Instance.DotsCounter).transform.position.y, 5, 0, iTween.EaseType.linear, "PencileAgainM", this.gameObject);

    }

    void PencileAgainM()
    {
        Debug.Log(GameManager.Instance.DotsCounter);
        // Alpha 1 makes the reached dot fully visible, marking the pencil line; the cutter pass
        // later fades the same dots to 0.2.
        GameObject.Find("Dot" + GameManager.Instance.DotsCounter).GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 1);
        GameManager.Instance.DotsCounter += 1;
        // The counter is read after the increment. With 31 dots, reaching Dot31 raises it to 32,
        // which is over 31 and ends the loop, so exactly Dot1 through Dot31 are visited.
        if (GameManager.Instance.DotsCounter > 31)
        {
            // Random.Range with int bounds excludes the upper bound, so this picks one of
            // TaskP1..TaskP17, Front1..Front7 and Task1..Task11.
            GameObject.Find("TaskP" + UnityEngine.Random.Range(1, 18)).GetComponent<ParticleSystem>().Play();
            GameObject.Find("Front" + UnityEngine.Random.Range(1, 8)).GetComponent<AudioSource>().Play();
            GameObject.Find("Task" + UnityEngine.Random.Range(1, 12)).GetComponent<AudioSource>().Play();
            // Raising the sorting order to 10 makes the pencil draw above sprites with a lower
            // order while it jumps back.
            GameObject.Find("Pencil").GetComponent<SpriteRenderer>().sortingOrder = 10;
            // Sends the pencil to its rest spot (-3.48, -0.39) over 1 second; CutterD runs next,
            // starting the first cutter stage.
            ITween.Moves("Pencil", -3.48f, -0.39f, 1, 0, iTween.EaseType.easeInElastic, "CutterD", this.gameObject);
        }
        else
        {
            // Otherwise the next dot is targeted. Each step waits for the previous move's
            // callback, so the recursion happens one tween at a time rather than on the call
            // stack.
            this.Pencile1M();
        }

    }

    #region pencil2

    /// <summary>
    /// Sets up the second pencil stage. It resets the counter, flags Pencil2, points the arrow at
    /// the pencil and gives the pencil a new DragCutting component. CutPieceBM reaches this method
    /// as the callback after Box1 leaves.
    /// </summary>
    void SecondPencileD()
    {
        GameManager.Instance.DotsCounter = 1;
        GameManager.Instance.Pencil2 = true;
        downArrow(-3.73f, 0.92f);
        GameObject.Find("Pencil").AddComponent<DragCutting>();
    }

    public void Pencile2M()
    {
        // Same stepping as Pencile1M, but along the "LegDot" series.
        ITween.MovesSpeed("Pencil", GameObject.Find("LegDot" + GameManager.Instance.DotsCounter).transform.position.x, GameObject.Find("LegDot" + GameManager.Instance.DotsCounter).transform.position.y, 5, 0, iTween.EaseType.linear, "PencileAgain2M", this.gameObject);

    }

    void PencileAgain2M()
    {
        Debug.Log(GameManager.Instance.DotsCounter);
        GameObject.Find("LegDot" + GameManager.Instance.DotsCounter).GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 1);
        GameManager.Instance.DotsCounter += 1;
        // LegDot1..LegDot34 are traced; the counter reaching 35 ends the series.
        if (GameManager.Instance.DotsCounter > 34)
        {
            GameObject.Find("TaskP" + UnityEngine.Random.Range(1, 18)).GetComponent<ParticleSystem>().Play();
            GameObject.Find("Front" + UnityEngine.Random.Range(1, 8)).GetComponent<AudioSource>().Play();
            GameObject.Find("Task" + UnityEngine.Random.Range(1, 12)).GetComponent<AudioSource>().Play();
            GameObject.Find("Pencil").GetComponent<SpriteRenderer>().sortingOrder = 10;
            // Hands over to SecondCutterD, so the cutter then retraces the same LegDot series.
            ITween.Moves("Pencil", -3.48f, -0.39f, 1, 0, iTween.EaseType.easeInElastic, "SecondCutterD", this.gameObject);
        }
        else
        {
            this.Pencile2M();
        }

    }

    #endregion

    #region pencil3

    /// <summary>
    /// Sets up the third pencil stage over the "SmallDot" series; it is called after Box2 slides
    /// away.
    /// </summary>
    void ThirdPencileD()
    {
        GameManager.Instance.DotsCounter = 1;
        GameManager.Instance.Pencil3 = true;
        downArrow(-3.73f, 0.92f);
        GameObject.Find("Pencil").AddComponent<DragCutting>();
    }

    public void Pencile3M()
    {
        // Steps the pencil to "SmallDot" + DotsCounter; PencileAgain3M is the follow-up.
        ITween.MovesSpeed("Pencil", GameObject.Find("SmallDot" + GameManager.Instance.DotsCounter).transform.position.x, GameObject.Find("SmallDot" + GameManager.Instance.DotsCounter).transform.position.y, 5, 0, iTween.EaseType.linear, "PencileAgain3M", this.gameObject);

    }

    void PencileAgain3M()
    {
        Debug.Log(GameManager.Instance.DotsCounter);
        GameObject.Find("SmallDot" + GameManager.Instance.DotsCounter).GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 1);
        GameManager.Instance.DotsCounter += 1;
        // SmallDot1..SmallDot28 are traced before the cutter takes over.
        if (GameManager.Instance.DotsCounter > 28)
        {
            GameObject.Find("TaskP" + UnityEngine.Random.Range(1, 18)).GetComponent<ParticleSystem>().Play();
            GameObject.Find("Front" + UnityEngine.Random.Range(1, 8)).GetComponent<AudioSource>().Play();
            GameObject.Find("Task" + UnityEngine.Random.Range(1, 12)).GetComponent<AudioSource>().Play();
            GameObject.Find("Pencil").GetComponent<SpriteRenderer>().sortingOrder = 10;
            ITween.Moves("Pencil", -3.48f, -0.39f, 1, 0, iTween.EaseType.easeInElastic, "ThirdCutterD", this.gameObject);
        }
        else
        {
            this.Pencile3M();
        }

    }
    #endregion

    #region pencil4

    /// <summary>
    /// Sets up the fourth pencil stage over the "SeatLine" series; it is called after Box3 slides
    /// away.
    /// </summary>
    void FourPencileD()
    {
        GameManager.Instance.DotsCounter = 1;
        GameManager.Instance.Pencil4 = true;
        downArrow(-3.73f, 0.92f);
        GameObject.Find("Pencil").AddComponent<DragCutting>();
    }

    public void Pencile4M()
    {
        // Steps the pencil to "SeatLine" + DotsCounter; PencileAgain4M is the follow-up.
        ITween.MovesSpeed("Pencil", GameObject.Find("SeatLine" + GameManager.Instance.DotsCounter).transform.position.x, GameObject.Find("SeatLine" + GameManager.Instance.DotsCounter).transform.position.y, 5, 0, iTween.EaseType.linear, "PencileAgain4M", this.gameObject);

    }

    void PencileAgain4M()
    {
        Debug.Log(GameManager.Instance.DotsCounter);
        GameObject.Find("SeatLine" + GameManager.Instance.DotsCounter).GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 1);
        GameManager.Instance.DotsCounter += 1;
        // SeatLine1..SeatLine50 form the longest of the chair series.
        if (GameManager.Instance.DotsCounter > 50)
        {
            GameObject.Find("TaskP" + UnityEngine.Random.Range(1, 18)).GetComponent<ParticleSystem>().Play();
            GameObject.Find("Front" + UnityEngine.Random.Range(1, 8)).GetComponent<AudioSource>().Play();
            GameObject.Find("Task" + UnityEngine.Random.Range(1, 12)).GetComponent<AudioSource>().Play();
            GameObject.Find("Pencil").GetComponent<SpriteRenderer>().sortingOrder = 10;
            ITween.Moves("Pencil", -3.48f, -0.39f, 1, 0, iTween.EaseType.easeInElastic, "FourCutterD", this.gameObject);
        }
        else
        {
            this.Pencile4M();
        }

    }

    #endregion

    #region cutter1

    void CutterM()
    {
        ITween.Moves("Cutter", -3.56f, -1.13f, 1, 0.5f, iTween.EaseType.easeOutElastic, "CutterD", this.gameObject);
    }

    /// <summary>
    /// Starts the first cutter stage after the pencil has marked Dot1..Dot31. The counter goes back
    /// to 1 so the cutter retraces the same dots from the start. The arrow moves to the cutter's
    /// spot at (-3.81, -0.64).
    /// </summary>
    void CutterD()
    {
        GameManager.Instance.DotsCounter = 1;
        GameManager.Instance.Cutter1 = true;
        downArrow(-3.81f, -0.64f);
        GameObject.Find("Cutter").AddComponent<DragCutting>();
    }

    public void Cutter1M()
    {
        // Starts the saw sound only if it is silent, so calling this once per dot does not restart
        // the clip at every step.
        if (!GameObject.Find("Saw").GetComponent<AudioSource>().isPlaying)
        {
            GameObject.Find("Saw").GetComponent<AudioSource>().Play();
        }
        // Moves the cutter along the same "Dot" series the pencil marked; CutterAgainM is the
        // follow-up.
        ITween.MovesSpeed("Cutter", GameObject.Find("Dot" + GameManager.Instance.DotsCounter).transform.position.x, GameObject.Find("Dot" + GameManager.Instance.DotsCounter).transform.position.y, 5, 0, iTween.EaseType.linear, "CutterAgainM", this.gameObject);
        // Turns the cutter to the z angle of the target dot, so the blade follows the direction
        // each dot sprite was placed at.
        GameObject.Find("Cutter").transform.localRotation = Quaternion.Euler(0, 0, GameObject.Find("Dot" + GameManager.Instance.DotsCounter).transform.eulerAngles.z);

    }

    void CutterAgainM()
    {
        Debug.Log(GameManager.Instance.DotsCounter);
        // Alpha 0.2 fades each dot once the cutter has passed it, telling the cut part apart from
        // the pencil mark.
        GameObject.Find("Dot" + GameManager.Instance.DotsCounter).GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0.2f);
        GameManager.Instance.DotsCounter += 1;
        // Same limit as the first pencil pass, since both walk Dot1..Dot31.
        if (GameManager.Instance.DotsCounter > 31)
        {
            // The saw loops over many dot steps and is only stopped here, when the series ends.
            GameObject.Find("Saw").GetComponent<AudioSource>().Stop();
            GameObject.Find("TaskP" + UnityEngine.Random.Range(1, 18)).GetComponent<ParticleSystem>().Play();
            GameObject.Find("Front" + UnityEngine.Random.Range(1, 8)).GetComponent<AudioSource>().Play();
            GameObject.Find("Task" + UnityEngine.Random.Range(1, 12)).GetComponent<AudioSource>().Play();
            // Clears the per-dot rotation so the cutter rests upright at (-3.44, -1.27).
            GameObject.Find("Cutter").transform.localRotation = Quaternion.Euler(0, 0, 0);
            GameObject.Find("Cutter").GetComponent<SpriteRenderer>().sortingOrder = 10;
            // CutPieceBM runs after the cutter returns, so the piece only moves away once the cut
            // is done.
            ITween.Moves("Cutter", -3.44f, -1.27f, 1, 0, iTween.EaseType.easeInElastic, "CutPieceBM", this.gameObject);
        }
        else
        {
            this.Cutter1M();
        }

    }

    /// <summary>
    /// Slides Box1 off to (6.59, 0.74) with elastic easing, then starts the second pencil stage.
    /// </summary>
    void CutPieceBM()
    {
        ITween.Moves("Box1", 6.59f, 0.74f, 1, 0, iTween.EaseType.easeInElastic, "SecondPencileD", this.gameObject);
    }
    #endregion

    #region cutter2

    /// <summary>
    /// Cutter setup for the "LegDot" series, reached from PencileAgain2M.
    /// </summary>
    void SecondCutterD()
    {
        GameManager.Instance.DotsCounter = 1;
        GameManager.Instance.Cutter2 = true;
        downArrow(-3.81f, -0.64f);
        GameObject.Find("Cutter").AddComponent<DragCutting>();
    }

    public void Cutter2M()
    {
        if (!GameObject.Find("Saw").GetComponent<AudioSource>().isPlaying)
        {
            GameObject.Find("Saw").GetComponent<AudioSource>().Play();
        }
        // Steps the cutter to "LegDot" + DotsCounter; Cutter2AgainM is the follow-up.
        ITween.MovesSpeed("Cutter", GameObject.Find("LegDot" + GameManager.Instance.DotsCounter).transform.position.x, GameObject.Find("LegDot" + GameManager.Instance.DotsCounter).transform.position.y, 5, 0, iTween.EaseType.linear, "Cutter2AgainM", this.gameObject);
        // Aligns the blade with the target LegDot's z angle, as in the first cutter stage.
        GameObject.Find("Cutter").transform.localRotation = Quaternion.Euler(0, 0, GameObject.Find("LegDot" + GameManager.Instance.DotsCounter).transform.eulerAngles.z);

    }

    void Cutter2AgainM()
    {
        Debug.Log(GameManager.Instance.DotsCounter);
        GameObject.Find("LegDot" + GameManager.Instance.DotsCounter).GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0.2f);
        GameManager.Instance.DotsCounter += 1;
        // The limit 34 matches the pencil pass over the same LegDot series.
        if (GameManager.Instance.DotsCounter > 34)
        {
            GameObject.Find("Saw").GetComponent<AudioSource>().Stop();
            GameObject.Find("TaskP" + UnityEngine.Random.Range(1, 18)).GetComponent<ParticleSystem>().Play();
            GameObject.Find("Front" + UnityEngine.Random.Range(1, 8)).GetComponent<AudioSource>().Play();
            GameObject.Find("Task" + UnityEngine.Random.Range(1, 12)).GetComponent<AudioSource>().Play();
            GameObject.Find("Cutter").transform.localRotation = Quaternion.Euler(0, 0, 0);
            GameObject.Find("Cutter").GetComponent<SpriteRenderer>().sortingOrder = 10;
            // CutPiece2BM runs next, moving Box2 away.
            ITween.Moves("Cutter", -3.44f, -1.27f, 1, 0, iTween.EaseType.easeInElastic, "CutPiece2BM", this.gameObject);
        }
        else
        {
            this.Cutter2M();
        }

    }

    /// <summary>
    /// Box2 goes to the same off spot as Box1, then the third pencil stage begins.
    /// </summary>
    void CutPiece2BM()
    {
        ITween.Moves("Box2", 6.59f, 0.74f, 1, 0, iTween.EaseType.easeInElastic, "ThirdPencileD", this.gameObject);
    }
    #endregion

    #region cutter3

    /// <summary>
    /// Cutter setup for the "SmallDot" series, reached from PencileAgain3M.
    /// </summary>
    void ThirdCutterD()
    {
        GameManager.Instance.DotsCounter = 1;
        GameManager.Instance.Cutter3 = true;
        downArrow(-3.81f, -0.64f);
        GameObject.Find("Cutter").AddComponent<DragCutting>();
    }

    public void Cutter3M()
    {
        if (!GameObject.Find("Saw").GetComponent<AudioSource>().isPlaying)
        {
            GameObject.Find("Saw").GetComponent<AudioSource>().Play();
        }
        // Steps the cutter to "SmallDot" + DotsCounter; Cutter3AgainM is the follow-up.
        ITween.MovesSpeed("Cutter", GameObject.Find("SmallDot" + GameManager.Instance.DotsCounter).transform.position.x, GameObject.Find("SmallDot" + GameManager.Instance.DotsCounter).transform.position.y, 5, 0, iTween.EaseType.linear, "Cutter3AgainM", this.gameObject);
        // Aligns the blade with the target SmallDot's z angle, as in the other cutter stages.
        GameObject.Find("Cutter").transform.localRotation = Quaternion.Euler(0, 0, GameObject.Find("SmallDot" + GameManager.Instance.DotsCounter).transform.eulerAngles.z);

    }

    void Cutter3AgainM()
    {
        Debug.Log(GameManager.Instance.DotsCounter);
        GameObject.Find("SmallDot" + GameManager.Instance.DotsCounter).GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0.2f);
        GameManager.Instance.DotsCounter += 1;
        // The limit 28 matches PencileAgain3M for the same SmallDot series.
        if (GameManager.Instance.DotsCounter > 28)
        {
            GameObject.Find("Saw").GetComponent<AudioSource>().Stop();
            GameObject.Find("TaskP" + UnityEngine.Random.Range(1, 18)).GetComponent<ParticleSystem>().Play();
            GameObject.Find("Front" + UnityEngine.Random.Range(1, 8)).GetComponent<AudioSource>().Play();
            GameObject.Find("Task" + UnityEngine.Random.Range(1, 12)).GetComponent<AudioSource>().Play();
            GameObject.Find("Cutter").transform.localRotation = Quaternion.Euler(0, 0, 0);
            GameObject.Find("Cutter").GetComponent<SpriteRenderer>().sortingOrder = 10;
            ITween.Moves("Cutter", -3.44f, -1.27f, 1, 0, iTween.EaseType.easeInElastic, "CutPiece3BM", this.gameObject);
        }
        else
        {
            this.Cutter3M();
        }

    }

    /// <summary>
    /// Box3 leaves, and then the fourth pencil stage begins.
    /// </summary>
    void CutPiece3BM()
    {
        ITween.Moves("Box3", 6.59f, 0.74f, 1, 0, iTween.EaseType.easeInElastic, "FourPencileD", this.gameObject);
    }
    #endregion

    #region cutter4

    /// <summary>
    /// Cutter setup for the "SeatLine" series, reached from PencileAgain4M.
    /// </summary>
    void FourCutterD()
    {
        GameManager.Instance.DotsCounter = 1;
        GameManager.Instance.Cutter4 = true;
        downArrow(-3.81f, -0.64f);
        GameObject.Find("Cutter").AddComponent<DragCutting>();
    }

    public void Cutter4M()
    {
        if (!GameObject.Find("Saw").GetComponent<AudioSource>().isPlaying)
        {
            GameObject.Find("Saw").GetComponent<AudioSource>().Play();
        }
        // Steps the cutter to "SeatLine" + DotsCounter; Cutter4AgainM is the follow-up.
        ITween.MovesSpeed("Cutter", GameObject.Find("SeatLine" + GameManager.Instance.DotsCounter).transform.position.x, GameObject.Find("SeatLine" + GameManager.Instance.DotsCounter).transform.position.y, 5, 0, iTween.EaseType.linear, "Cutter4AgainM", this.gameObject);
        // Aligns the blade with the target SeatLine's z angle, as in the other cutter stages.
        GameObject.Find("Cutter").transform.localRotation = Quaternion.Euler(0, 0, GameObject.Find("SeatLine" + GameManager.Instance.DotsCounter).transform.eulerAngles.z);

    }

    void Cutter4AgainM()
    {
        Debug.Log(GameManager.Instance.DotsCounter);
        GameObject.Find("SeatLine" + GameManager.Instance.DotsCounter).GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0.2f);
        GameManager.Instance.DotsCounter += 1;
        // The limit 50 matches PencileAgain4M for the same SeatLine series.
        if (GameManager.Instance.DotsCounter > 50)
        {
            GameObject.Find("Saw").GetComponent<AudioSource>().Stop();
            GameObject.Find("TaskP" + UnityEngine.Random.Range(1, 18)).GetComponent<ParticleSystem>().Play();
            GameObject.Find("Front" + UnityEngine.Random.Range(1, 8)).GetComponent<AudioSource>().Play();
            GameObject.Find("Task" + UnityEngine.Random.Range(1, 12)).GetComponent<AudioSource>().Play();
            GameObject.Find("Cutter").transform.localRotation = Quaternion.Euler(0, 0, 0);
            GameObject.Find("Cutter").GetComponent<SpriteRenderer>().sortingOrder = 10;
            ITween.Moves("Cutter", -3.44f, -1.27f, 1, 0, iTween.EaseType.easeInElastic, "CutPiece4BM", this.gameObject);
        }
        else
        {
            this.Cutter4M();
        }

    }

    /// <summary>
    /// Box4 is the last chair piece; its callback begins the table part of the sequence instead of
    /// another pencil stage.
    /// </summary>
    void CutPiece4BM()
    {
        ITween.Moves("Box4", 6.59f, 0.74f, 1, 0, iTween.EaseType.easeInElastic, "ChairPieceM", this.gameObject);
    }
    #endregion

    /// <summary>
    /// Moves "Wood" to (9.25, -0.4286463) with bounce easing, then brings the table in.
    /// </summary>
    void ChairPieceM()
    {
        ITween.Moves("Wood", 9.25f, -0.4286463f, 1, 0, iTween.EaseType.easeOutBounce, "TablePieceM", this.gameObject);

    }

    void TablePieceM()
    {
        // Drops "TableC" to the world origin; the fifth pencil stage starts when it lands.
        ITween.Moves("TableC", 0, 0, 1, 0, iTween.EaseType.easeOutBounce, "FivePencileD", this.gameObject);

    }

    /// <summary>
    /// Fifth pencil setup over the "TLetDot" series. It sets Pencil5, which Start does not touch.
    /// </summary>
    void FivePencileD()
    {
        GameManager.Instance.DotsCounter = 1;
        GameManager.Instance.Pencil5 = true;
        downArrow(-3.73f, 0.92f);
        GameObject.Find("Pencil").AddComponent<DragCutting>();
    }

    public void Pencile5M()
    {
        // Steps the pencil to "TLetDot" + DotsCounter; PencileAgain5M is the follow-up.
        ITween.MovesSpeed("Pencil", GameObject.Find("TLetDot" + GameManager.Instance.DotsCounter).transform.position.x, GameObject.Find("TLetDot" + GameManager.Instance.DotsCounter).transform.position.y, 5, 0, iTween.EaseType.linear, "PencileAgain5M", this.gameObject);

    }

    void PencileAgain5M()
    {
        Debug.Log(GameManager.Instance.DotsCounter);
        GameObject.Find("TLetDot" + GameManager.Instance.DotsCounter).GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 1);
        GameManager.Instance.DotsCounter += 1;
        // TLetDot1..TLetDot33 are traced; at 34 the pencil returns and FifthCutterD runs.
        if (GameManager.Instance.DotsCounter > 33)
        {
            GameObject.Find("TaskP" + UnityEngine.Random.Range(1, 18)).GetComponent<ParticleSystem>().Play();
            GameObject.Find("Front" + UnityEngine.Random.Range(1, 8)).GetComponent<AudioSource>().Play();
            GameObject.Find("Task" + UnityEngine.Random.Range(1, 12)).GetComponent<AudioSource>().Play();
            GameObject.Find("Pencil").GetComponent<SpriteRenderer>().sortingOrder = 10;
            ITween.Moves("Pencil", -3.48f, -0.39f, 1, 0, iTween.EaseType.easeInElastic, "FifthCutterD", this.gameObject);
        }
        else
        {
            this.Pencile5M();
        }

    }

    #region cutter5

    /// <summary>
    /// Cutter setup for the "TLetDot" series, flagging Cutter5.
    /// </summary>
    void FifthCutterD()
    {
        GameManager.Instance.DotsCounter = 1;
        GameManager.Instance.Cutter5 = true;
        downArrow(-3.81f, -0.64f);
        GameObject.Find("Cutter").AddComponent<DragCutting>();
    }

    public void Cutter5M()
    {
        if (!GameObject.Find("Saw").GetComponent<AudioSource>().isPlaying)
        {
            GameObject.Find("Saw").GetComponent<AudioSource>().Play();
        }
        // Steps the cutter to "TLetDot" + DotsCounter; Cutter5AgainM is the follow-up.
        ITween.MovesSpeed("Cutter", GameObject.Find("TLetDot" + GameManager.Instance.DotsCounter).transform.position.x, GameObject.Find("TLetDot" + GameManager.Instance.DotsCounter).transform.position.y, 5, 0, iTween.EaseType.linear, "Cutter5AgainM", this.gameObject);
        // Aligns the blade with the target TLetDot's z angle.
        GameObject.Find("Cutter").transform.localRotation = Quaternion.Euler(0, 0, GameObject.Find("TLetDot" + GameManager.Instance.DotsCounter).transform.eulerAngles.z);

    }

    void Cutter5AgainM()
    {
        Debug.Log(GameManager.Instance.DotsCounter);
        GameObject.Find("TLetDot" + GameManager.Instance.DotsCounter).GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0.2f);
        GameManager.Instance.DotsCounter += 1;
        // Same limit 33 as the pencil pass over TLetDot.
        if (GameManager.Instance.DotsCounter > 33)
        {
            GameObject.Find("Saw").GetComponent<AudioSource>().Stop();
            GameObject.Find("TaskP" + UnityEngine.Random.Range(1, 18)).GetComponent<ParticleSystem>().Play();
            GameObject.Find("Front" + UnityEngine.Random.Range(1, 8)).GetComponent<AudioSource>().Play();
            GameObject.Find("Task" + UnityEngine.Random.Range(1, 12)).GetComponent<AudioSource>().Play();
            GameObject.Find("Cutter").transform.localRotation = Quaternion.Euler(0, 0, 0);
            GameObject.Find("Cutter").GetComponent<SpriteRenderer>().sortingOrder = 10;
            ITween.Moves("Cutter", -3.44f, -1.27f, 1, 0, iTween.EaseType.easeInElastic, "CutPiece5BM", this.gameObject);
        }
        else
        {
            this.Cutter5M();
        }

    }

    /// <summary>
    /// Slides TableBox1 away, then starts the sixth pencil stage.
    /// </summary>
    void CutPiece5BM()
    {
        ITween.Moves("TableBox1", 6.59f, 0.74f, 1, 0, iTween.EaseType.easeInElastic, "SixPencileD", this.gameObject);
    }
    #endregion

    /// <summary>
    /// Sixth pencil setup over the "TBLine" series, flagging Pencil6.
    /// </summary>
    void SixPencileD()
    {
        GameManager.Instance.DotsCounter = 1;
        GameManager.Instance.Pencil6 = true;
        downArrow(-3.73f, 0.92f);
        GameObject.Find("Pencil").AddComponent<DragCutting>();
    }

    public void Pencile6M()
    {
        // Steps the pencil to "TBLine" + DotsCounter; PencileAgain6M is the follow-up.
        ITween.MovesSpeed("Pencil", GameObject.Find("TBLine" + GameManager.Instance.DotsCounter).transform.position.x, GameObject.Find("TBLine" + GameManager.Instance.DotsCounter).transform.position.y, 5, 0, iTween.EaseType.linear, "PencileAgain6M", this.gameObject);

    }

    void PencileAgain6M()
    {
        Debug.Log(GameManager.Instance.DotsCounter);
        GameObject.Find("TBLine" + GameManager.Instance.DotsCounter).GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 1);
        GameManager.Instance.DotsCounter += 1;
        // TBLine1..TBLine66 is the longest series; passing 66 hands over to SixCutterD.
        if (GameManager.Instance.DotsCounter > 66)
        {
            GameObject.Find("TaskP" + UnityEngine.Random.Range(1, 18)).GetComponent<ParticleSystem>().Play();
            GameObject.Find("Front" + UnityEngine.Random.Range(1, 8)).GetComponent<AudioSource>().Play();
            GameObject.Find("Task" + UnityEngine.Random.Range(1, 12)).GetComponent<AudioSource>().Play();
            GameObject.Find("Pencil").GetComponent<SpriteRenderer>().sortingOrder = 10;
            ITween.Moves("Pencil", -3.48f, -0.39f, 1, 0, iTween.EaseType.easeInElastic, "SixCutterD", this.gameObject);
        }
        else
        {
            this.Pencile6M();
        }

    }

    #region cutter6

    /// <summary>
    /// Final cutter setup over the "TBLine" series, flagging Cutter6.
    /// </summary>
    void SixCutterD()
    {
        GameManager.Instance.DotsCounter = 1;
        GameManager.Instance.Cutter6 = true;
        downArrow(-3.81f, -0.64f);
        GameObject.Find("Cutter").AddComponent<DragCutting>();
    }

    public void Cutter6M()
    {
        if (!GameObject.Find("Saw").GetComponent<AudioSource>().isPlaying)
        {
            GameObject.Find("Saw").GetComponent<AudioSource>().Play();
        }
        // Steps the cutter to "TBLine" + DotsCounter; Cutter6AgainM is the follow-up.
        ITween.MovesSpeed("Cutter", GameObject.Find("TBLine" + GameManager.Instance.DotsCounter).transform.position.x, GameObject.Find("TBLine" + GameManager.Instance.DotsCounter).transform.position.y, 5, 0, iTween.EaseType.linear, "Cutter6AgainM", this.gameObject);
        // Aligns the blade with the target TBLine's z angle.
        GameObject.Find("Cutter").transform.localRotation = Quaternion.Euler(0, 0, GameObject.Find("TBLine" + GameManager.Instance.DotsCounter).transform.eulerAngles.z);

    }

    void Cutter6AgainM()
    {
        Debug.Log(GameManager.Instance.DotsCounter);
        GameObject.Find("TBLine" + GameManager.Instance.DotsCounter).GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0.2f);
        GameManager.Instance.DotsCounter += 1;
        // Same limit 66 as PencileAgain6M.
        if (GameManager.Instance.DotsCounter > 66)
        {
            GameObject.Find("Saw").GetComponent<AudioSource>().Stop();
            GameObject.Find("TaskP" + UnityEngine.Random.Range(1, 18)).GetComponent<ParticleSystem>().Play();
            GameObject.Find("Front" + UnityEngine.Random.Range(1, 8)).GetComponent<AudioSource>().Play();
            GameObject.Find("Task" + UnityEngine.Random.Range(1, 12)).GetComponent<AudioSource>().Play();
            GameObject.Find("Cutter").transform.localRotation = Quaternion.Euler(0, 0, 0);
            GameObject.Find("Cutter").GetComponent<SpriteRenderer>().sortingOrder = 10;
            ITween.Moves("Cutter", -3.44f, -1.27f, 1, 0, iTween.EaseType.easeInElastic, "CutPiece6BM", this.gameObject);
        }
        else
        {
            this.Cutter6M();
        }

    }

    /// <summary>
    /// TableBox2 stops at x 7.95 rather than the 6.59 used by the other pieces. Its callback ends
    /// the cutting chain by calling NextBtn.
    /// </summary>
    void CutPiece6BM()
    {
        ITween.Moves("TableBox2", 7.95f, 0.74f, 1, 0, iTween.EaseType.easeInElastic, "NextBtn", this.gameObject);
    }
    #endregion

    /// <summary>
    /// Plays the closing effects and brings the "NextBtn" object to (3.23, -1.97) after a 0.5
    /// second delay. The empty callback name means the chain stops here.
    /// </summary>
    void NextBtn()
    {
        GameObject.Find("TaskP" + UnityEngine.Random.Range(1, 18)).GetComponent<ParticleSystem>().Play();
        GameObject.Find("Front" + UnityEngine.Random.Range(1, 8)).GetComponent<AudioSource>().Play();
        // TaskBack1..TaskBack3 are the candidates, since the int upper bound is excluded.
        GameObject.Find("TaskBack" + UnityEngine.Random.Range(1, 4)).GetComponent<AudioSource>().Play();
        ITween.Moves("NextBtn", 3.23f, -1.97f, 1, 0.5f, iTween.EaseType.easeOutElastic, "", this.gameObject);
    }

    /// <summary>
    /// Loads the scene at build index 10; nothing in this class calls it.
    /// </summary>
    void NextScene()
    {
        SceneManager.LoadScene(10);
    }
}
