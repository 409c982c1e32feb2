/*
 * Drives a scripted two-round sequence as a chain of tween completion callbacks: a crane dig cycle
 * runs three times, the truck tips mud, then a roller is driven until a dig sprite shrinks, and
 * the camera returns to the crane for the next round. Each step starts tweens through the Itween
 * helper or iTween and names the next method by string, so renaming a step breaks the chain
 * without a compile error. Buttons are switched on and off by toggling both their tk2dButton and
 * BoxCollider. Popups with an OK button are inserted only while GameManager.Instance.PopupsShow is
 * true. Shared state is GameManager.Instance.CounterAgain (the round, which also picks the TopMud
 * and TopDig objects), CraneAnimationCount, and the DigScaler and RollerStop flags read by Update
 * and Stops.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using System;


public class Scene1 : MonoBehaviour
{

    /// <summary>
    /// Counts crane dig cycles in the current round; it starts at 1 and CraneAgainAnim moves on to
    /// the truck once it passes 3, so each round has three cycles.
    /// </summary>
    public int CraneAnimationCount;
    /// <summary>
    /// Hidden together with Dumpers during the roller phase (RollerBtnAL) and shown again when the
    /// camera pans back (CameraAgainDumper).
    /// </summary>
    public GameObject LoaderCrane;
    public GameObject Dumpers;
    public Vector3 CamraPosition;
    public Vector3 ControllPosition;
    /// <summary>
    /// Switched off in Start and again when round two begins.
    /// </summary>
    public GameObject Rollers;

    /// <summary>
    /// Once true, Stops no longer pauses the roller; Update sets it when the dig is finished and
    /// RollerBtnAL clears it for each roller phase.
    /// </summary>
    public bool RollerStop;
    /// <summary>
    /// Arms the per-frame check in Update on the current round's TopDig scale; it is true only from
    /// RollerBtnAL until that check fires.
    /// </summary>
    public bool DigScaler;

    /// <summary>
    /// Helper that runs the string-chained fade, move, rotate and scale tweens.
    /// </summary>
    iTweens Itween = new iTweens();




    /// <summary>
    /// Resets the shared game state to round one with popups on, disables every control, and makes
    /// the mud, popup and OK button fully transparent before the first step.
    /// </summary>
    void Start()
    {

        Rollers.SetActive(false);

        GameManager.Instance.CounterAgain = 1;

       GameManager.Instance.PopupsShow = true;

        CraneAnimationCount = 1;

        GameObject.Find("TruckBack").GetComponent<tk2dButton>().enabled = false;
        GameObject.Find("TruckBack").GetComponent<BoxCollider>().enabled = false;

        GameObject.Find("TruckNext").GetComponent<tk2dButton>().enabled = false;
        GameObject.Find("TruckNext").GetComponent<BoxCollider>().enabled = false;

        GameObject.Find("RollerBack").GetComponent<tk2dButton>().enabled = false;
        GameObject.Find("RollerBack").GetComponent<BoxCollider>().enabled = false;

        GameObject.Find("RollerNext").GetComponent<tk2dButton>().enabled = false;
        GameObject.Find("RollerNext").GetComponent<BoxCollider>().enabled = false;

        GameObject.Find("CraneWorkBtn").GetComponent<tk2dButton>().enabled = false;
        GameObject.Find("CraneWorkBtn").GetComponent<BoxCollider>().enabled = false;

        GameObject.Find("Mud").GetComponent<SpriteRenderer>().material.color = new Color(1f, 1f, 1f, 0f);


        GameObject.Find("OkBtn").GetComponent<tk2dButton>().enabled = false;
        GameObject.Find("OkBtn").GetComponent<BoxCollider>().enabled = false;

        GameObject.Find("POPUP-1").GetComponent<SpriteRenderer>().material.color = new Color(1f, 1f, 1f, 0f);
        GameObject.Find("OkBtn").GetComponent<SpriteRenderer>().material.color = new Color(1f, 1f, 1f, 0f);

        // PopupsShow was set true a few lines above, so Start opens the first popup here;
        // CraneBtnM is the path used when popups are off.
        if(GameManager.Instance.PopupsShow)
        {
            // When this fade completes, OkBtnShow fades in the OK button and OkBtnAl then makes it
            // clickable.
            Itween.FadeSlow("POPUP-1", 1f, 1f, 0.5f, iTween.EaseType.linear, "OkBtnShow", this.gameObject);
        }
        else
        {
           CraneBtnM();
        }
    }

    void OkBtnShow()
    {
        Itween.FadeSlow("OkBtn", 1f, 1f, 0.5f, iTween.EaseType.linear, "OkBtnAl", this.gameObject);
    }

    /// <summary>
    /// Makes the OK button clickable only after its fade and points its tk2dButton at the Scene
    /// object; OkBtn4Al later relies on this target because it does not set one.
    /// </summary>
    void OkBtnAl()
    {
        GameObject.Find("OkBtn").AddComponent<ButtonEffect>();
        GameObject.Find("OkBtn").GetComponent<tk2dButton>().enabled = true;
        GameObject.Find("OkBtn").GetComponent<BoxCollider>().enabled = true;
        GameObject.Find("OkBtn").GetComponent<tk2dButton>().targetObject = GameObject.Find("Scene");
    }

    /// <summary>
    /// Closes the first popup. The ButtonEffect is removed, any running tween on the button is
    /// stopped and its rotation zeroed, so the button is left upright and inert before it fades
    /// out. The OK button fade's completion then slides in the crane button.
    /// </summary>
    void Popupback()
    {
        Destroy(GameObject.Find("OkBtn").GetComponent<ButtonEffect>());
        iTween.Stop(GameObject.Find("OkBtn"));
        GameObject.Find("OkBtn").transform.localRotation = Quaternion.Euler(0, 0, 0);
        GameObject.Find("OkBtn").GetComponent<tk2dButton>().enabled = false;
        GameObject.Find("OkBtn").GetComponent<BoxCollider>().enabled = false;

        Itween.FadeSlow("POPUP-1", 0f, 1f, 0f, iTween.EaseType.linear, string.Empty, this.gameObject);
        Itween.FadeSlow("OkBtn", 0f, 1f, 0.1f, iTween.EaseType.linear, "CraneBtnM", this.gameObject);
    }

    /// <summary>
    /// Slides the crane button into view; it becomes clickable only in CraneWorkBtnAl after the
    /// move, so it cannot be pressed mid-animation.
    /// </summary>
    void CraneBtnM()
    {
        Itween.Moves("CraneWorkBtn", 8.15f, -3.3f, 1f, 0.5f, iTween.EaseType.easeOutElastic, "CraneWorkBtnAl", this.gameObject);
    }

    void CraneWorkBtnAl()
    {
        GameObject.Find("CraneWorkBtn").AddComponent<ButtonEffect>();
        GameObject.Find("CraneWorkBtn").GetComponent<tk2dButton>().enabled = true;
        GameObject.Find("CraneWorkBtn").GetComponent<BoxCollider>().enabled = true;
    }



  /// <summary>
  /// Starts one dig cycle. The button is disabled first so a cycle cannot be restarted while one is
  /// running. All three parts rotate over 1 second, and only the jaw tween carries a completion
  /// callback, so the chain Jaw1Rot, Jaw2Rot, Jaw3Rot, Jaw4Rot, MudDown, ReSetMud, CraneReSet,
  /// CraneAgainAnim advances once per step.
  /// </summary>
  void CraneWorkBtn()
    {
        Destroy(GameObject.Find("CraneWorkBtn").GetComponent<ButtonEffect>());
        iTween.Stop(GameObject.Find("CraneWorkBtn"));
        GameObject.Find("CraneWorkBtn").transform.localRotation = Quaternion.Euler(0, 0, 0);
        GameObject.Find("CraneWorkBtn").GetComponent<tk2dButton>().enabled = false;
        GameObject.Find("CraneWorkBtn").GetComponent<BoxCollider>().enabled = false;



        iTween.RotateTo(GameObject.Find("main-handel"), iTween.Hash("z", 5.4f, "time", 1f,  "islocal", true, "easetype", iTween.EaseType.linear));
        iTween.RotateTo(GameObject.Find("middle-handel"), iTween.Hash("z", -18.6f, "time", 1f,  "islocal", true, "easetype", iTween.EaseType.linear));
        iTween.RotateTo(GameObject.Find("jaw"), iTween.Hash("z", -65.4f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.linear,"oncomplete","Jaw1Rot","oncompletetarget",gameObject));
    }
    /// <summary>
    /// While the jaw turns, the Mud sprite, transparent since Start or ReSetMud, fades in.
    /// </summary>
    void Jaw1Rot()
    {
        iTween.RotateTo(GameObject.Find("jaw"), iTween.Hash("z", 77.38f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.linear, "oncomplete", "Jaw2Rot", "oncompletetarget", gameObject));
        Itween.FadeSlow("Mud", 1, 0.5f, 0.5f, iTween.EaseType.linear, string.Empty, this.gameObject);
    }
    void Jaw2Rot()
    {
        iTween.RotateTo(GameObject.Find("main-handel"), iTween.Hash("z", -20.17f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.linear));
        iTween.RotateTo(GameObject.Find("jaw"), iTween.Hash("z", 99.47f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.linear, "oncomplete", "Jaw3Rot", "oncompletetarget", gameObject));
    }
    void Jaw3Rot()
    {
        iTween.RotateTo(GameObject.Find("main-handel"), iTween.Hash("z", 4.7f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.linear));
        iTween.RotateTo(GameObject.Find("middle-handel"), iTween.Hash("z", -102.09f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.linear));
        iTween.RotateTo(GameObject.Find("jaw"), iTween.Hash("z", 99.47f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.linear, "oncomplete", "Jaw4Rot", "oncompletetarget", gameObject));
    }
    void Jaw4Rot()
    {
        iTween.RotateTo(GameObject.Find("jaw"), iTween.Hash("z", 19.52f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.linear, "oncomplete", "MudDown", "oncompletetarget", gameObject));
    }

    /// <summary>
    /// Moves the visible mud to its drop point; ReSetMud then hides it and returns it to local
    /// position (0.356, -0.229) for the next cycle.
    /// </summary>
    void MudDown()
    {
        Itween.Moves("Mud", 1.326f, -0.419f, 0.5f, 0f, iTween.EaseType.linear, "ReSetMud", this.gameObject);
    }

    void ReSetMud()
    {
        GameObject.Find("Mud").GetComponent<SpriteRenderer>().material.color = new Color(1f, 1f, 1f, 0f);
        GameObject.Find("Mud").transform.localPosition = new Vector3(0.356f, -0.229f, 0);

        // Turns the arm back toward its rest angles; the jaw tween again drives the chain.
        iTween.RotateTo(GameObject.Find("main-handel"), iTween.Hash("z", -13.8f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.linear));
        iTween.RotateTo(GameObject.Find("jaw"), iTween.Hash("z", 112.4f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.linear,"oncomplete","CraneReSet","oncompletetarget",gameObject));
    }

    void CraneReSet()
    {
        iTween.RotateTo(GameObject.Find("main-handel"), iTween.Hash("z", -13.8f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.linear));
        iTween.RotateTo(GameObject.Find("middle-handel"), iTween.Hash("z",11.5f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.linear, "oncomplete", "CraneAgainAnim", "oncompletetarget", gameObject));
    }

    /// <summary>
    /// Starting from 1, cycles one and two leave the count at 2 and 3, which fails the test and
    /// re-enables the button; the third cycle makes it 4, which passes the test and ends the crane
    /// phase.
    /// </summary>
    void CraneAgainAnim()
    {
        CraneAnimationCount++;
        if (CraneAnimationCount>3)
        {
            // Random.Range with int arguments excludes the upper bound, so this picks one of
            // TaskP1 to TaskP17, Front1 to Front7 and TaskBack1 to TaskBack3 for the success
            // effect and sounds.
            GameObject.Find("TaskP"+UnityEngine.Random.Range(1,18)).GetComponent<ParticleSystem>().Play();
            GameObject.Find("Front" + UnityEngine.Random.Range(1, 8)).GetComponent<AudioSource>().Play();
            GameObject.Find("TaskBack" + UnityEngine.Random.Range(1, 4)).GetComponent<AudioSource>().Play();

            // Sends the crane button away; it stays disabled, as CraneWorkBtn left it.
            Itween.Moves("CraneWorkBtn", 8.91f, -5.67f, 1f, 0.1f, iTween.EaseType.easeInElastic, string.Empty, this.gameObject);

            if (GameManager.Instance.PopupsShow)
            {
                // Reuses the POPUP-1 renderer, swapping in the POPUP-2 sprite loaded from
                // Resources.
                GameObject.Find("POPUP-1").GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("Texture/PopUp/POPUP-2");
                Itween.FadeSlow("POPUP-1", 1f, 1f, 0.5f, iTween.EaseType.linear, "AgainOkBtnShow", this.gameObject);
            }
            else
            {
                TruckBtnM();
            }
        }
        else
        {
            GameObject.Find("CraneWorkBtn").AddComponent<ButtonEffect>();
            GameObject.Find("CraneWorkBtn").GetComponent<tk2dButton>().enabled = true;
            GameObject.Find("CraneWorkBtn").GetComponent<BoxCollider>().enabled = true;
        }


    }


    void AgainOkBtnShow()
    {
        Itween.FadeSlow("OkBtn", 1f, 1f, 0.5f, iTween.EaseType.linear, "OkBtn2Al", this.gameObject);
    }

    /// <summary>
    /// Redirects the OK button's TouchUp message to ThirdImage, so the same button closes the
    /// second popup.
    /// </summary>
    void OkBtn2Al()
    {
        GameObject.Find("OkBtn").AddComponent<ButtonEffect>();
        GameObject.Find("OkBtn").GetComponent<tk2dButton>().TouchUp = "ThirdImage";
        GameObject.Find("OkBtn").GetComponent<tk2dButton>().targetObject = GameObject.Find("Scene");
        GameObject.Find("OkBtn").GetComponent<tk2dButton>().enabled = true;
        GameObject.Find("OkBtn").GetComponent<BoxCollider>().enabled = true;
    }

    /// <summary>
    /// Same teardown as Popupback, but the OK button fade's completion leads to TruckBtnM.
    /// </summary>
    void ThirdImage()
    {
        Destroy(GameObject.Find("OkBtn").GetComponent<ButtonEffect>());
        iTween.Stop(GameObject.Find("OkBtn"));
        GameObject.Find("OkBtn").transform.localRotation = Quaternion.Euler(0, 0, 0);
        GameObject.Find("OkBtn").GetComponent<tk2dButton>().enabled = false;
        GameObject.Find("OkBtn").GetComponent<BoxCollider>().enabled = false;

        Itween.FadeSlow("POPUP-1", 0f, 1f, 0f, iTween.EaseType.linear, string.Empty, this.gameObject);
        Itween.FadeSlow("OkBtn", 0f, 1f, 0.1f, iTween.EaseType.linear, "TruckBtnM", this.gameObject);
    }





    /// <summary>
    /// Slides in the truck controls; ControllerAL then starts the engine sound and enables
    /// TruckBack and TruckNext.
    /// </summary>
    void TruckBtnM()
    {
        Itween.Moves("TruckControl", 3.13f, -2.13f, 1f, 0.5f, iTween.EaseType.easeOutElastic, "ControllerAL", this.gameObject);
    }



    void ControllerAL()
    {
        GameObject.Find("VanEngineOn").GetComponent<AudioSource>().Play();
        // The DumperStopers 2D collider is turned off at the moment the truck controls become
        // usable.
        GameObject.Find("DumperStopers").GetComponent<BoxCollider2D>().enabled = false;
        GameObject.Find("TruckBack").GetComponent<tk2dButton>().enabled = true;
        GameObject.Find("TruckBack").GetComponent<BoxCollider>().enabled = true;

        GameObject.Find("TruckNext").GetComponent<tk2dButton>().enabled = true;
        GameObject.Find("TruckNext").GetComponent<BoxCollider>().enabled = true;
    }



    /// <summary>
    /// Public step that ends the first truck drive: hides the controls, stops the engine and tips
    /// TruckTop to -48.92 degrees, whose completion starts Mud1Filling.
    /// </summary>
    public void ControllerBackM()
    {
        Itween.Moves("TruckControl", 7.14f, -2.13f, 1f, 0.5f, iTween.EaseType.easeInElastic, string.Empty, this.gameObject);
        GameObject.Find("VanEngineOn").GetComponent<AudioSource>().Stop();
       

        Itween.Rotations("TruckTop",-48.92f, 1f, 1f, iTween.EaseType.linear,"Mud1Filling",gameObject);


    }
    void Mud1Filling()
    {
        GameObject.Find("MudParticls").GetComponent<ParticleSystem>().Play();

        // Scales the current round's TopMud object (TopMud1 or TopMud2, chosen by CounterAgain)
        // while the mud particles play; TopBackRot stops them.
        Itween.Scales("TopMud" + GameManager.Instance.CounterAgain,1.3f,1f,2f,0f, iTween.EaseType.linear, "TopBackRot", this.gameObject);

    }
    /// <summary>
    /// Returns TruckTop to 0 degrees while a random success effect plays; the rotation's completion
    /// brings the controls back for the second drive.
    /// </summary>
    void TopBackRot()
    {
        Itween.Rotations("TruckTop",0f, 1f, 1f, iTween.EaseType.linear, "AgainControllerM", gameObject);
        GameObject.Find("MudParticls").GetComponent<ParticleSystem>().Stop();

        GameObject.Find("TaskP" + UnityEngine.Random.Range(1, 18)).GetComponent<ParticleSystem>().Play();
        GameObject.Find("Front" + UnityEngine.Random.Range(1, 8)).GetComponent<AudioSource>().Play();
        GameObject.Find("TaskBack" + UnityEngine.Random.Range(1, 4)).GetComponent<AudioSource>().Play();
    }

    void AgainControllerM()
    {
        Itween.Moves("TruckControl", 3.13f, -2.13f, 1f, 0.5f, iTween.EaseType.easeOutElastic, "Controller2AL", this.gameObject);
    }


    /// <summary>
    /// Same as ControllerAL, except that it also retags the Truck object as TruckLower.
    /// </summary>
    void Controller2AL()
    {
        GameObject.Find("VanEngineOn").GetComponent<AudioSource>().Play();
        GameObject.Find("DumperStopers").GetComponent<BoxCollider2D>().enabled = false;
        GameObject.Find("TruckBack").GetComponent<tk2dButton>().enabled = true;
        GameObject.Find("TruckBack").GetComponent<BoxCollider>().enabled = true;

        GameObject.Find("TruckNext").GetComponent<tk2dButton>().enabled = true;
        GameObject.Find("TruckNext").GetComponent<BoxCollider>().enabled = true;

        GameObject.Find("Truck").tag = "TruckLower";
    }

    /// <summary>
    /// Ends the second truck drive; once the controls are off screen, CameraMoveToRoller takes
    /// over.
    /// </summary>
    public void Controller3BackM()
    {
        Itween.Moves("TruckControl", 7.14f, -2.13f, 1f, 0.5f, iTween.EaseType.easeInElastic, "CameraMoveToRoller", this.gameObject);
    }

    void CameraMoveToRoller()
    {
        // SmoothFollow2D is switched off first so that only the tween moves the camera;
        // CameraAgainDumperSet switches it back on for round two.
        GameObject.Find("tk2dCamera").GetComponent<SmoothFollow2D>().enabled = false;
        Itween.Moves("tk2dCamera", -6.74f, 1.18f, 1f, 0.5f, iTween.EaseType.linear, "DumperBoxShow", this.gameObject);
    }

    /// <summary>
    /// Opens the POPUP-4 popup in round one; in round two popups are off, so it goes straight to
    /// the roller controls.
    /// </summary>
    void DumperBoxShow()
    {
        if (GameManager.Instance.PopupsShow)
        {
            GameObject.Find("POPUP-1").GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("Texture/PopUp/POPUP-4");
            Itween.FadeSlow("POPUP-1", 1f, 1f, 0f, iTween.EaseType.linear, "OkBtn4Show", this.gameObject);
        }
        else
        {
            RollerControllerBtnM();
        }
    }



    void OkBtn4Show()
    {
        Itween.FadeSlow("OkBtn", 1f, 1f, 0.5f, iTween.EaseType.linear, "OkBtn4Al", this.gameObject);
    }

    /// <summary>
    /// TouchUp becomes FinalBoxOff, while targetObject keeps the value OkBtnAl set.
    /// </summary>
    void OkBtn4Al()
    {
        GameObject.Find("OkBtn").AddComponent<ButtonEffect>();
        GameObject.Find("OkBtn").GetComponent<tk2dButton>().TouchUp = "FinalBoxOff";
        GameObject.Find("OkBtn").GetComponent<tk2dButton>().enabled = true;
        GameObject.Find("OkBtn").GetComponent<BoxCollider>().enabled = true;
    }
    /// <summary>
    /// Same teardown as ThirdImage, ending at RollerControllerBtnM.
    /// </summary>
    void FinalBoxOff()
    {
        Destroy(GameObject.Find("OkBtn").GetComponent<ButtonEffect>());
        iTween.Stop(GameObject.Find("OkBtn"));
        GameObject.Find("OkBtn").transform.localRotation = Quaternion.Euler(0, 0, 0);
        GameObject.Find("OkBtn").GetComponent<tk2dButton>().enabled = false;
        GameObject.Find("OkBtn").GetComponent<BoxCollider>().enabled = false;

        Itween.FadeSlow("POPUP-1", 0f, 1f, 0f, iTween.EaseType.linear, string.Empty, gameObject);
        Itween.FadeSlow("OkBtn", 0f, 1f, 0.1f, iTween.EaseType.linear, "RollerControllerBtnM",gameObject);
    }




    void RollerControllerBtnM()
    {
        Itween.Moves("RollerControl", -3f, -2.13f, 1f, 0.5f, iTween.EaseType.easeOutElastic, "RollerBtnAL", this.gameObject);
    }
    /// <summary>
    /// Enters the roller phase. The crane and dumpers are hidden, DigScaler arms the check in
    /// Update, and RollerStop is cleared so that Stops can pause the roller again. A
    /// PolygonCollider2D is added to the current TopMud object, so each round's mud gets its
    /// collider only at this point.
    /// </summary>
    void RollerBtnAL()
    {
        LoaderCrane.SetActive(false);
        Dumpers.SetActive(false);

        DigScaler = true;

        RollerStop = false;

        GameObject.Find("TopMud" + GameManager.Instance.CounterAgain).AddComponent<PolygonCollider2D>();
        GameObject.Find("VanEngineOn").GetComponent<AudioSource>().Play();


        GameObject.Find("RollerBack").GetComponent<tk2dButton>().enabled = true;
        GameObject.Find("RollerBack").GetComponent<BoxCollider>().enabled = true;

        GameObject.Find("RollerNext").GetComponent<tk2dButton>().enabled = true;
        GameObject.Find("RollerNext").GetComponent<BoxCollider>().enabled = true;
    }
  
    /// <summary>
    /// Drives the roller and camera forward; Resume first restarts any tweens that Stops paused.
    /// Round one moves both to x 4.81 and round two to x 8.56, with the camera kept at y 1.18 and
    /// the roller at -0.1. Any other CounterAgain value moves nothing.
    /// </summary>
    void Next()
    {
        iTween.Resume(GameObject.Find("Rooler"));
        iTween.Resume(GameObject.Find("tk2dCamera"));
        if (GameManager.Instance.CounterAgain == 1)
        {
           
            for (int i = 1; i <=2; i++)
            {
                GameObject.Find("RollerTyre" + i).transform.Rotate(new Vector3(0,0,0));
                // Each tyre loops its rotation toward -1080 degrees at speed 200 until Stops,
                // Update or CameraAgainDumper stops it.
                iTween.RotateTo(GameObject.Find("RollerTyre" + i), iTween.Hash("z", -1080f,  "loopType", iTween.LoopType.loop, "speed",200f, "easeType",iTween.EaseType.linear));
            }


            Itween.MovesSpeed("tk2dCamera",4.81f, 1.18f, 1f, 0f, iTween.EaseType.linear, string.Empty, gameObject);
            Itween.MovesSpeed("Rooler", 4.81f,-0.1f, 1f, 0f, iTween.EaseType.linear, string.Empty, gameObject);


        }
        else if (GameManager.Instance.CounterAgain == 2)
        {
            for (int i = 1; i <= 2; i++)
            {
                GameObject.Find("RollerTyre" + i).transform.Rotate(new Vector3(0, 0, 0));
                iTween.RotateTo(GameObject.Find("RollerTyre" + i), iTween.Hash("z", -1080f,  "loopType", iTween.LoopType.loop, "speed",200f, "easeType",iTween.EaseType.linear));
            }
            Itween.MovesSpeed("tk2dCamera", 8.56f, 1.18f, 1f, 0f, iTween.EaseType.linear, string.Empty, gameObject);
            Itween.MovesSpeed("Rooler", 8.56f, -0.1f, 1f, 0f, iTween.EaseType.linear, "RollerStopTyre", gameObject);
        }

    }


    /// <summary>
    /// Reverses the roller in any round: the tyres turn toward +1080 degrees, the roller returns to
    /// x -6.74 and the camera to x -7.32.
    /// </summary>
    void Back()
    {
        iTween.Resume(GameObject.Find("Rooler"));
        iTween.Resume(GameObject.Find("tk2dCamera"));

        for (int i = 1; i <= 2; i++)
        {

            GameObject.Find("RollerTyre" + i).transform.Rotate(new Vector3(0, 0, 0));
            iTween.RotateTo(GameObject.Find("RollerTyre" + i), iTween.Hash("z", 1080f,  "loopType", iTween.LoopType.loop, "speed",200f, "easeType",iTween.EaseType.linear));
        }
        Itween.MovesSpeed("Rooler", -6.74f, -0.1f, 1f, 0f, iTween.EaseType.linear, string.Empty, gameObject);
        Itween.MovesSpeed("tk2dCamera", -7.32f, 1.18f, 1f, 0f, iTween.EaseType.linear, string.Empty, gameObject);

    }


    /// <summary>
    /// Stops the tyre spin but only pauses the roller and camera moves, so Next or Back can resume
    /// them. After Update sets RollerStop it does nothing, leaving the finishing tweens alone.
    /// </summary>
    void Stops()
    {
        if (!RollerStop)
        {
            for (int i = 1; i <= 2; i++)
            {
                iTween.Stop(GameObject.Find("RollerTyre" + i));
            }
            iTween.Pause(GameObject.Find("tk2dCamera"));
            iTween.Pause(GameObject.Find("Rooler"));
        }
    }





    void Update()
    {
        // Forces landscape-left orientation every frame.
        Screen.orientation = ScreenOrientation.LandscapeLeft;
        // DigScaler is tested first, so the TopDig lookup runs only during the roller phase. When
        // the current TopDig x scale falls to 0.2 or less (for example 0.18), the scale snaps to
        // zero, the roller buttons and tweens stop, and the controls leave before RollerBackSet
        // runs.
        if (DigScaler && GameObject.Find("TopDig"+GameManager.Instance.CounterAgain).transform.localScale.x <= 0.2f)
        {
            RollerStop = true;
            
            GameObject.Find("TopDig" + GameManager.Instance.CounterAgain).transform.localScale = new Vector3(0, 0, 0);
            GameObject.Find("RollerBack").GetComponent<tk2dButton>().enabled = false;
            GameObject.Find("RollerBack").GetComponent<BoxCollider>().enabled = false;
            GameObject.Find("RollerNext").GetComponent<tk2dButton>().enabled = false;
            GameObject.Find("RollerNext").GetComponent<BoxCollider>().enabled = false;
            GameObject.Find("TaskP" + UnityEngine.Random.Range(1, 18)).GetComponent<ParticleSystem>().Play();
            GameObject.Find("Front" + UnityEngine.Random.Range(1, 8)).GetComponent<AudioSource>().Play();
            GameObject.Find("TaskBack" + UnityEngine.Random.Range(1, 4)).GetComponent<AudioSource>().Play();
            for (int i = 1; i <= 2; i++)
            {
                iTween.Stop(GameObject.Find("RollerTyre" + i));
            }
            iTween.Stop(GameObject.Find("tk2dCamera"));
            iTween.Stop(GameObject.Find("Rooler"));

            Itween.Moves("RollerControl", 7.14f, -2.13f, 1f, 0.5f, iTween.EaseType.easeInElastic, "RollerBackSet", this.gameObject);

            Debug.Log("winner");
            // Clearing DigScaler makes this block run only once per round.
            DigScaler = false;
        }
    }
    /// <summary>
    /// Reverses the tyres and drives the roller and camera back to x -6.74 over 3 seconds; only the
    /// camera move chains onward, to CameraAgainDumper.
    /// </summary>
    void RollerBackSet()
    {
        for (int i = 1; i <= 2; i++)
        {
            GameObject.Find("RollerTyre" + i).transform.Rotate(new Vector3(0, 0, 0));
            iTween.RotateTo(GameObject.Find("RollerTyre" + i), iTween.Hash("z", 1080f,  "loopType", iTween.LoopType.loop, "speed",200f, "easeType",iTween.EaseType.linear));
        }
        Itween.Moves("Rooler", -6.74f, -0.1f, 3f, 0f, iTween.EaseType.linear, string.Empty, gameObject);
        Itween.Moves("tk2dCamera", -6.74f, 1.18f, 3f, 0.5f, iTween.EaseType.linear,"CameraAgainDumper", gameObject);
    }

    /// <summary>
    /// Stops the tyres, switches off the engine sound and brings back the crane and dumpers before
    /// panning the camera to them.
    /// </summary>
    void CameraAgainDumper()
    {
        for (int i = 1; i <= 2; i++)
        {
           
            iTween.Stop(GameObject.Find("RollerTyre" + i));
        }

        GameObject.Find("VanEngineOn").GetComponent<AudioSource>().Stop();

        LoaderCrane.SetActive(true);
        Dumpers.SetActive(true);
        Itween.Moves("tk2dCamera", 4.60747f, -1.080746f, 3f, 0.5f, iTween.EaseType.linear,"CameraAgainDumperSet", gameObject);
    }

    /// <summary>
    /// Ends a round by advancing CounterAgain. From 1 it becomes 2, and round two starts at the
    /// crane with popups off, the follow camera on and CraneAnimationCount back to 1. From 2 it
    /// becomes 3, which passes the test and brings in NextBtn instead.
    /// </summary>
    void CameraAgainDumperSet()
    {
        Debug.Log("YES");
        GameManager.Instance.CounterAgain++;
        if (GameManager.Instance.CounterAgain > 2)
        {
            Debug.Log("NextBtn");
            DigScaler = false;
            RollerStop = false;
            GameObject.Find("TaskP" + UnityEngine.Random.Range(1, 18)).GetComponent<ParticleSystem>().Play();
            GameObject.Find("Front" + UnityEngine.Random.Range(1, 8)).GetComponent<AudioSource>().Play();
            GameObject.Find("TaskBack" + UnityEngine.Random.Range(1, 4)).GetComponent<AudioSource>().Play();

            Itween.Moves("NextBtn", 3.17253f, -2.099254f, 1f, 0.5f, iTween.EaseType.easeOutElastic, string.Empty, gameObject);
        }
        else
        {
            GameManager.Instance.PopupsShow = false;

            GameObject.Find("tk2dCamera").GetComponent<SmoothFollow2D>().enabled = true;

            Rollers.SetActive(false);
            // Resets the TruckNotAgainTrigger flag of the CollisionScript on StartUpperBanner for
            // the new round.
            GameObject.Find("StartUpperBanner").GetComponent<CollisionScript>().TruckNotAgainTrigger = false;
            CraneAnimationCount = 1;
            // Same slide-in as CraneBtnM, ending in CraneWorkBtnAl, so round two resumes at the
            // dig cycle.
            Itween.Moves("CraneWorkBtn", 8.15f, -3.3f, 1f, 0.5f, iTween.EaseType.easeOutElastic, "CraneWorkBtnAl", this.gameObject);

        }

    }



    /// <summary>
    /// Shows an AdMob interstitial through TsAdsManager, then loads the scene at build index 2.
    /// </summary>
    void NextScene()
    {
        TsAdsManager.ShowAdmobInterstitial();
        SceneManager.LoadScene(2);
    }


}
