/*
 * Runs a single scene as a fixed chain of steps: pouring water, shovelling sand, emptying two
 * cement bags, mixing, driving the truck and sanding, then showing the next button. Each step
 * starts a tween through the iTweens helper, passing the name of the following method and this
 * object so that the chain moves on when the tween ends. Steps that need the player enable a
 * tk2dButton and its collider, or add DragMaterials to an object, and place the guide arrow with
 * downArrow. Repetition is counted in FillingCounter, ShovelCount and
 * GameManager.Instance.CementCount, which Start resets to 1.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class MakingMaterials : MonoBehaviour
{
    /// <summary>
    /// Tween helper shared by every step; the string argument after the ease type names the method
    /// to call on this object next.
    /// </summary>
    iTweens ITween = new iTweens();
    /// <summary>
    /// Counts bucket pours from 1; AgainBucketAl moves on to the shovel once it passes 3.
    /// </summary>
    public int FillingCounter=1;
    /// <summary>
    /// Counts shovel scoops from 1; ShovelBM moves on to the cement once it passes 3.
    /// </summary>
    public int ShovelCount=1;
    /// <summary>
    /// Moves the single "Arrow" object to (pX, pY) with a fresh DownArrowEffect. The arrow is
    /// hidden, its tweens are stopped and any Down or Left effect is removed first, so effects from
    /// earlier steps do not stack. It is shown again only at the end.
    /// </summary>
    public void downArrow(float pX,float pY)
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
    /// <summary>
    /// Puts the scene in its starting state: cement mound scaled to zero, sand layer transparent,
    /// roller and handle animations paused, and every button and collider off. The handle is
    /// enabled half a second later by NulBtnAL.
    /// </summary>
    void Start()
    {
        FillingCounter = 1; ShovelCount = 1;
        GameManager.Instance.CementCount = 1;
        GameObject.Find("CementShape").transform.localScale = new Vector3(0f, 0f, 0f);
        GameObject.Find("SandLayer").GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 0f);
        // Animator speed 0 freezes the clip; later steps start it by setting a non-zero speed.
        GameObject.Find("Roller").GetComponent<Animator>().speed = 0f;
        GameObject.Find("handle").GetComponent<Animator>().speed = 0f;
        GameObject.Find("WheelBtn").GetComponent<tk2dButton>().enabled = false;
        GameObject.Find("WheelBtn").GetComponent<BoxCollider>().enabled = false;
        GameObject.Find("handle").GetComponent<tk2dButton>().enabled = false;
        GameObject.Find("handle").GetComponent<BoxCollider>().enabled = false;
        GameObject.Find("Roller").GetComponent<tk2dButton>().enabled = false;
        GameObject.Find("Roller").GetComponent<BoxCollider>().enabled = false; StartCoroutine(NulBtnAL());
    }
    IEnumerator NulBtnAL()
    {
        yield return new WaitForSeconds(0.5f);
        downArrow(-6.35f, -0.76f);
        GameObject.Find("handle").GetComponent<tk2dButton>().enabled = true;
        GameObject.Find("handle").GetComponent<BoxCollider>().enabled = true;
    }
    /// <summary>
    /// Hides the arrow and turns off the handle's button and collider so it cannot be pressed
    /// twice, then plays the handle animation at half speed.
    /// </summary>
    void WaterFilling()
    {
        GameObject.Find("Arrow").GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 0f);
        GameObject.Find("handle").GetComponent<tk2dButton>().enabled = false; GameObject.Find("handle").GetComponent<BoxCollider>().enabled = false;
        GameObject.Find("handle").GetComponent<Animator>().speed = 0.5f;
    }
    void Update()
    {
        // Set again on every frame, so the screen stays in LandscapeLeft.
        Screen.orientation = ScreenOrientation.LandscapeLeft;
    }
    /// <summary>
    /// Points at the bucket and makes it draggable.
    /// </summary>
    public void BucketD()
    {
        downArrow(-4.49f, -1.88f);
        GameObject.Find("water-pot").AddComponent<DragMaterials>();
    }
    public void BucketR()
    {
        // Tilts the bucket to 62.88 degrees over one second, then WaterFillingMixer starts the
        // pour.
        ITween.Rotations("water-pot", 62.88f, 1f, 0f, iTween.EaseType.linear, "WaterFillingMixer", gameObject);
    }
    void WaterFillingMixer()
    {
        GameObject.Find("WaterSoundLoop").GetComponent<AudioSource>().Play();
        GameObject.Find("WaterParticle").GetComponent<ParticleSystem>().Play();
        // Water sound and particles run while WaterLayer tweens for three seconds; BucketBR stops
        // them.
        ITween.Moves("WaterLayer", 0f, 0.013f, 3f, 0f, iTween.EaseType.linear, "BucketBR", gameObject);
    }
    public void BucketBR()
    {
        GameObject.Find("WaterSoundLoop").GetComponent<AudioSource>().Stop();
        GameObject.Find("WaterParticle").GetComponent<ParticleSystem>().Stop();
        ITween.Rotations("water-pot", 0f, 1f, 0f, iTween.EaseType.linear, "BucketBM", gameObject);
    }
    /// <summary>
    /// Plays one random effect and two sounds. With Unity's integer Random.Range, whose upper bound
    /// is excluded, this picks TaskP1 to TaskP17, Front1 to Front7 and Task1 to Task11. The bucket
    /// is then drawn above the scene while it bounces back.
    /// </summary>
    void BucketBM()
    {
        GameObject.Find("TaskP" + Random.Range(1, 18)).GetComponent<ParticleSystem>().Play();
        GameObject.Find("Front" + Random.Range(1, 8)).GetComponent<AudioSource>().Play();
        GameObject.Find("Task" + Random.Range(1, 12)).GetComponent<AudioSource>().Play();
        // The children keep their order relative to the pot, with child 0 above child 1 and both
        // above the pot (30, 33, 32 here; 10, 13, 12 once it lands).
        GameObject.Find("water-pot").GetComponent<SpriteRenderer>().sortingOrder = 30;
        GameObject.Find("water-pot").transform.GetChild(0).gameObject.GetComponent<SpriteRenderer>().sortingOrder = 33;
        GameObject.Find("water-pot").transform.GetChild(1).gameObject.GetComponent<SpriteRenderer>().sortingOrder = 32;
        ITween.Moves("water-pot", -4.469353f, -2.467f, 1f, 0.1f, iTween.EaseType.easeOutBounce, "AgainBucketAl", gameObject);
    }
    void AgainBucketAl()
    {
        GameObject.Find("water-pot").GetComponent<SpriteRenderer>().sortingOrder = 10;
        GameObject.Find("water-pot").transform.GetChild(0).gameObject.GetComponent<SpriteRenderer>().sortingOrder = 13;
        GameObject.Find("water-pot").transform.GetChild(1).gameObject.GetComponent<SpriteRenderer>().sortingOrder = 12;
        // Trace: the pours raise the count 1→2, 2→3 and 3→4, so the shovel comes in after the
        // third pour.
        FillingCounter++;
        if (FillingCounter > 3)
        {
            GameObject.Find("TaskP" + Random.Range(1, 18)).GetComponent<ParticleSystem>().Play();
            GameObject.Find("Front" + Random.Range(1, 8)).GetComponent<AudioSource>().Play();
            GameObject.Find("Task" + Random.Range(1, 12)).GetComponent<AudioSource>().Play();
            ITween.Moves("Shovel", -9.18f, -1.18f, 1f, 0f, iTween.EaseType.easeOutElastic, "ShowelD", gameObject);
        }
        else
        {
            // Sets Anims.WaterNumCounter back to 1 before the handle is offered again for the next
            // pour.
            GameObject.Find("handle").GetComponent<Anims>().WaterNumCounter = 1;
            downArrow(-6.35f, -0.76f);
            GameObject.Find("handle").GetComponent<tk2dButton>().enabled = true;
            GameObject.Find("handle").GetComponent<BoxCollider>().enabled = true;
        }
    }
    void ShowelD()
    {
        // Shovel1 is set and Shovel2 cleared at the start of every scoop; DumperRectAlert later
        // sets Shovel2.
        GameManager.Instance.Shovel1 = true;
        GameManager.Instance.Shovel2 = false;
        downArrow(-8.82f, 0.18f);
        GameObject.Find("Shovel").AddComponent<DragMaterials>();
    }
    public void DumperRectAlert()
    {
        GameManager.Instance.Shovel2 = true;
        downArrow(-2.88f, 1.58f);
    }
    public void ShowlRR()
    {
        ITween.Rotations("Shovel", 20.16f, 1f, 0f, iTween.EaseType.linear, "SandLayerM", gameObject);
    }
    /// <summary>
    /// The sand layer shrinks to zero while it moves, so it seems to pour out; ShowelBR then
    /// restores it.
    /// </summary>
    void SandLayerM()
    {
        ITween.Scales("SandLayer", 0f, 0f, 0.4f, 0f, iTween.EaseType.linear, "", gameObject);
        ITween.Moves("SandLayer", -0.537f, -0.293f, 0.5f, 0f, iTween.EaseType.linear, "ShowelBR", gameObject);
    }
    void ShowelBR()
    {
        // Restores the sand layer's scale and its local position on the shovel, hidden, so the
        // next scoop starts from the same state.
        GameObject.Find("SandLayer").transform.localScale = new Vector3(1f, 1f, 1f);
        GameObject.Find("SandLayer").GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 0f);
        GameObject.Find("SandLayer").transform.localPosition = new Vector3(0.028f, 0.042f, 0f);
        ITween.Rotations("Shovel", 0f, 1f, 0f, iTween.EaseType.linear, "ShovelBM", gameObject);
    }
    void ShovelBM()
    {
        GameObject.Find("Shovel").GetComponent<SpriteRenderer>().sortingOrder = 20;
        GameObject.Find("Shovel").transform.GetChild(0).gameObject.GetComponent<SpriteRenderer>().sortingOrder = 21;
        ShovelCount++;
        // As with the bucket, the third scoop raises the count to 4 and moves the shovel away;
        // otherwise it goes back to ShowelD for another scoop.
        if (ShovelCount > 3)
        {
            GameObject.Find("TaskP" + Random.Range(1, 18)).GetComponent<ParticleSystem>().Play();
            GameObject.Find("Front" + Random.Range(1, 8)).GetComponent<AudioSource>().Play();
            GameObject.Find("Task" + Random.Range(1, 12)).GetComponent<AudioSource>().Play();
            ITween.Moves("Shovel", -11.08f, -1.18f, 1f, 0f, iTween.EaseType.easeInElastic, "Cement1D", gameObject);
        }
        else
        {
            ITween.Moves("Shovel", -9.18f, -1.18f, 1f, 0f, iTween.EaseType.easeOutElastic, "ShowelD", gameObject);
        }
    }
    /// <summary>
    /// Makes the bag "Cement" + CementCount draggable, with the arrow placed only for the first
    /// bag.
    /// </summary>
    void Cement1D()
    {
        if (GameManager.Instance.CementCount == 1)
        {
            downArrow(-2.09f, -1.12f);
        }
        GameObject.Find("Cement" + GameManager.Instance.CementCount).AddComponent<DragMaterials>();
    }
    public void CementR()
    {
        // The current bag comes from GameManager.Instance.CementCount, so CementR, CementPPlay,
        // CementBR and CementBM all act on the same bag until CementAgainD raises the count.
        ITween.Rotations("Cement" + GameManager.Instance.CementCount, 54.69f, 1f, 0f, iTween.EaseType.linear, "CementPPlay", gameObject);
    }
    void CementPPlay()
    {
        GameObject.Find("CementP" + GameManager.Instance.CementCount).GetComponent<ParticleSystem>().Play();
        StartCoroutine(CementBR());
    }
    /// <summary>
    /// Lets the cement particles run for one second, then rotates the bag upright and moves on to
    /// CementBM.
    /// </summary>
    IEnumerator CementBR()
    {
        yield return new WaitForSeconds(1f);
        GameObject.Find("CementP" + GameManager.Instance.CementCount).GetComponent<ParticleSystem>().Stop();
        ITween.Rotations("Cement" + GameManager.Instance.CementCount, 0f, 1f, 0f, iTween.EaseType.linear, "CementBM", gameObject);
    }
    void CementBM()
    {
        GameObject.Find("TaskP" + Random.Range(1, 18)).GetComponent<ParticleSystem>().Play();
        GameObject.Find("Front" + Random.Range(1, 8)).GetComponent<AudioSource>().Play();
        GameObject.Find("Task" + Random.Range(1, 12)).GetComponent<AudioSource>().Play();
        ITween.Moves("Cement" + GameManager.Instance.CementCount, -4.19f, -4.15f, 1f, 0f, iTween.EaseType.easeInElastic, "CementAgainD", gameObject);
    }
    /// <summary>
    /// Trace: after the first bag the count becomes 2, so the arrow moves and Cement2 becomes
    /// draggable. After the second it becomes 3, which passes 2 and enables the roller instead.
    /// </summary>
    void CementAgainD()
    {
        GameManager.Instance.CementCount++;
        if (GameManager.Instance.CementCount > 2)
        {
            downArrow(-4.75f, 0.87f);
            GameObject.Find("Roller").GetComponent<tk2dButton>().enabled = true;
            GameObject.Find("Roller").GetComponent<BoxCollider>().enabled = true;
        }
        else
        {
            if (GameManager.Instance.CementCount == 2)
            {
                downArrow(-1.36f, -1.12f);
            }
            GameObject.Find("Cement" + GameManager.Instance.CementCount).AddComponent<DragMaterials>();
        }
    }
    /// <summary>
    /// Hides the arrow, turns off the roller button so it cannot be pressed again, and runs the
    /// roller animation at full speed. The camera and the truck start moving after a two-second
    /// delay.
    /// </summary>
    void MixerOn()
    {
        GameObject.Find("Mixing").GetComponent<AudioSource>().Play();
        GameObject.Find("Arrow").GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 0f);
        GameObject.Find("Roller").GetComponent<tk2dButton>().enabled = false;
        GameObject.Find("Roller").GetComponent<BoxCollider>().enabled = false;
        GameObject.Find("Roller").GetComponent<Animator>().speed = 1f;
        ITween.Moves("tk2dCamera", 1.59f, 0f, 2f, 2f, iTween.EaseType.linear, "", gameObject);
        ITween.Moves("Truck", -0.42f, -0.13f, 2f, 2f, iTween.EaseType.linear, "WheelAl", gameObject);
        // The tyres loop with the same two-second delay, so they begin turning with the truck;
        // WheelAl stops them.
        for (int i = 1; i <= 4; i++)
        {
            GameObject.Find("Tyre" + i).transform.Rotate(new Vector3(0f, 0f, 0f));
            iTween.RotateTo(GameObject.Find("Tyre" + i), iTween.Hash("z", -1080f, "loopType", iTween.LoopType.loop, "speed", 200f, "delay", 2f, "easeType", iTween.EaseType.linear));
        }
        GameObject.Find("VanEngineOn").GetComponent<AudioSource>().Play();
    }
    /// <summary>
    /// Runs when the truck arrives: stops the tyre loops and the engine sound, then offers
    /// WheelBtn.
    /// </summary>
    void WheelAl()
    {
        for (int i = 1; i <= 4; i++)
        {
            iTween.Stop(GameObject.Find("Tyre" + i));
        }
        downArrow(1.88f, 1.05f);
        GameObject.Find("VanEngineOn").GetComponent<AudioSource>().Stop();
        GameObject.Find("WheelBtn").GetComponent<tk2dButton>().enabled = true;
        GameObject.Find("WheelBtn").GetComponent<BoxCollider>().enabled = true;
    }
    void WheelB()
    {
        GameObject.Find("Arrow").GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 0f);
        GameObject.Find("WheelBtn").GetComponent<tk2dButton>().enabled = false;
        GameObject.Find("WheelBtn").GetComponent<BoxCollider>().enabled = false;
        // Turns the wheel button to 100 degrees over one second; iTween then calls MixP on this
        // object.
        iTween.RotateTo(GameObject.Find("WheelBtn"), iTween.Hash("z", 100f, "time", 1f, "easeType", iTween.EaseType.linear, "oncomplete", "MixP", "oncompletetarget", gameObject));
    }
    public void MixP()
    {
        GameObject.Find("MixerP").GetComponent<ParticleSystem>().Play();
        // The cement mound grows from zero to full scale over six seconds while the mixer
        // particles play.
        ITween.Scales("CementShape", 1f, 1f, 6f, 0f, iTween.EaseType.linear, "NextCamM", gameObject);
    }
    /// <summary>
    /// Stops the mixing, drives the truck to -5.22 after two seconds with the tyres spinning the
    /// other way, and pans the camera to 4.81. SandM runs when the camera arrives, and TruckStop
    /// runs when the truck arrives.
    /// </summary>
    void NextCamM()
    {
        GameObject.Find("Roller").GetComponent<Animator>().speed = 0f;
        GameObject.Find("MixerP").GetComponent<ParticleSystem>().Stop();
        GameObject.Find("Mixing").GetComponent<AudioSource>().Stop();
        GameObject.Find("TaskP" + Random.Range(1, 18)).GetComponent<ParticleSystem>().Play();
        GameObject.Find("Front" + Random.Range(1, 8)).GetComponent<AudioSource>().Play();
        GameObject.Find("Task" + Random.Range(1, 12)).GetComponent<AudioSource>().Play();
        ITween.Moves("Truck", -5.22f, -0.13f, 2f, 2f, iTween.EaseType.linear, "TruckStop", gameObject);
        for (int i = 1; i <= 4; i++)
        {
            GameObject.Find("Tyre" + i).transform.Rotate(new Vector3(0f, 0f, 0f));
            iTween.RotateTo(GameObject.Find("Tyre" + i), iTween.Hash("z", 1080f, "loopType", iTween.LoopType.loop, "speed", 200f, "delay", 2f, "easeType", iTween.EaseType.linear));
        }
        GameObject.Find("VanEngineOn").GetComponent<AudioSource>().Play();
        ITween.Moves("tk2dCamera", 4.81f, 0f, 2f, 0.5f, iTween.EaseType.linear, "SandM", gameObject);
        Debug.Log("Nextbtn");
    }
    /// <summary>
    /// Ends the looping tyre rotations started in NextCamM.
    /// </summary>
    void TruckStop()
    {
        for (int i = 1; i <= 4; i++)
        {
            iTween.Stop(GameObject.Find("Tyre" + i));
        }
    }
    void SandM()
    {
        GameObject.Find("VanEngineOn").GetComponent<AudioSource>().Stop();
        // Brings the hand sander in; SanderD then makes it draggable.
        ITween.Moves("HandSander", 8.76f, -2.47f, 1f, 0f, iTween.EaseType.linear, "SanderD", gameObject);
    }
    void SanderD()
    {
        downArrow(8.64f, -1.44f);
        GameObject.Find("HandSander").AddComponent<DragMaterials>();
    }
    public void SanderBM()
    {
        GameObject.Find("TaskP" + Random.Range(1, 18)).GetComponent<ParticleSystem>().Play();
        GameObject.Find("Front" + Random.Range(1, 8)).GetComponent<AudioSource>().Play();
        GameObject.Find("Task" + Random.Range(1, 12)).GetComponent<AudioSource>().Play();
        // Moves the sander away before NextBtn.
        ITween.Moves("HandSander", 11.07f, -0.18f, 1f, 0f, iTween.EaseType.linear, "NextBtn", gameObject);
    }
    void NextBtn()
    {
        GameObject.Find("TaskP" + Random.Range(1, 18)).GetComponent<ParticleSystem>().Play();
        GameObject.Find("Front" + Random.Range(1, 8)).GetComponent<AudioSource>().Play();
        // TaskBack sounds are chosen from 1 to 3, because the upper bound of 4 is excluded.
        GameObject.Find("TaskBack" + Random.Range(1, 4)).GetComponent<AudioSource>().Play();
        // Slides the NextBtn object onto the screen half a second after the effects start.
        ITween.Moves("NextBtn", 3.17253f, -2.099254f, 1f, 0.5f, iTween.EaseType.easeOutElastic, "", gameObject);
    }
    void NextScene()
    {
        // Loads the scene at build index 4.
        SceneManager.LoadScene(4);
    }
}
