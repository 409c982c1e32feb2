/*
 * Runs a scripted drilling-and-crane sequence as a chain of steps: most methods start a tween or
 * change a button, and each ITween call passes the name of the following step on this object.
 * Start hides the buttons and fades in the popup. After the OK step, the drill visits two rows of
 * three holes, and each hole waits for a tap on DrillingBtn, whose TouchUp handler name is
 * rewritten to the next round's method. A crane then makes two passes that carry Mask1 and then
 * Mask2, resumed through RollerNext and paused through Stops, with Stoper deciding whether pausing
 * is allowed. Every scene object is found by name with GameObject.Find, so the scene must hold
 * objects with exactly these names.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Drilling : MonoBehaviour
{
	/// <summary>
	/// While false, Stops may pause the crane and camera. CarneAutoMove and Carne2AutoMove set it
	/// true once the crane reaches its end mark, so the rest of the drive cannot be paused.
	/// ControllerMAgainAL clears it again for the second pass.
	/// </summary>
	public bool Stoper;
	/// <summary>
	/// Every tween in this class goes through this helper; the string argument next to
	/// this.gameObject names the step method the chain moves on to.
	/// </summary>
	iTweens ITween = new iTweens();
	public int Counter = 1;
	
	void Start()
	{
		TsAdsManager.InitializeAdmobInterstitial();
		Counter = 1;		
		GameManager.Instance.PopupsShow = true;
		// The drill starts at half scale; its z scale is set to 0.
		GameObject.Find("Drill").transform.localScale = new Vector3 (0.5f, 0.5f, 0);
		// All three buttons start with both the tk2dButton and the collider disabled, so taps do
		// nothing until a step re-arms them.
		GameObject.Find("DrillingBtn").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find("DrillingBtn").GetComponent<BoxCollider>().enabled = false;
		GameObject.Find("RollerNext").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find("RollerNext").GetComponent<BoxCollider>().enabled = false;
		GameObject.Find("OkBtn").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find("OkBtn").GetComponent<BoxCollider>().enabled = false;
		// The popup and OK button start at alpha 0, so the fades below reveal them from fully
		// transparent.
		GameObject.Find("POPUP-1").GetComponent<SpriteRenderer>().material.color = new Color(1,1,1,0);
		GameObject.Find("OkBtn").GetComponent<SpriteRenderer>().material.color = new Color(1,1,1,0);
		// PopupsShow is set true a few lines above, so this branch is the one taken.
		if (GameManager.Instance.PopupsShow)
		{
			// Starts the opening chain: the popup fades in, OkBtnShow fades in the OK button, and
			// then OkBtnAl arms it.
			ITween.FadeSlow("POPUP-1", 1, 1, 0.5f, iTween.EaseType.linear, "OkBtnShow", this.gameObject);
		}
		else
		{

		}
	}

	void OkBtnShow()
	{
		ITween.FadeSlow("OkBtn", 1, 1, 0.5f,iTween.EaseType.linear,"OkBtnAl", this.gameObject);
	}

	void OkBtnAl()
	{
		// Arming pattern used for every button: add ButtonEffect, then enable the tk2dButton and
		// the collider. The disarm steps undo this by destroying the effect, stopping tweens on
		// the button and zeroing its rotation.
		GameObject.Find("OkBtn").AddComponent<ButtonEffect>();
		GameObject.Find("OkBtn").GetComponent<tk2dButton>().enabled = true;
		GameObject.Find("OkBtn").GetComponent<BoxCollider>().enabled = true;
	}

	/// <summary>
	/// Disarms the OK button before fading it out, so another tap cannot run this step twice.
	/// </summary>
	void Popupback()
	{
		Destroy(GameObject.Find("OkBtn").GetComponent<ButtonEffect>());
		iTween.Stop(GameObject.Find ("OkBtn"));
		GameObject.Find("OkBtn").transform.localRotation = Quaternion.Euler(0,0,0);
		GameObject.Find("OkBtn").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find("OkBtn").GetComponent<BoxCollider>().enabled = false;
		// The popup fades to 0 with no delay; the OK button fades after 0.1 and then leads to
		// DBtnM.
		ITween.FadeSlow("POPUP-1", 0, 1, 0.0f, iTween.EaseType.linear,string.Empty, this.gameObject);
		ITween.FadeSlow("OkBtn", 0, 1, 0.1f,iTween.EaseType.linear,"DBtnM", this.gameObject);
	}

	void DBtnM()
	{
		// Slides DrillingBtn in to (-3.14, -2.21) with an elastic ease, then moves the drill to
		// the first hole.
		ITween.Moves("DrillingBtn", -3.14f, -2.21f, 1f, 0.5f, iTween.EaseType.easeOutElastic,"DrillM", this.gameObject);
	}

	void DrillM()
	{
		// The belt animates only while the drill travels; DrillBAL stops it when the drill arrives
		// at x -6.905843.
		GameObject.Find("Belt").GetComponent<tk2dSpriteAnimator>().Play();
		ITween.Moves ("Drill", -6.905843f, 1.107216f, 2f, 0f, iTween.EaseType.linear,"DrillBAL", this.gameObject);
	}

	void DrillBAL()
	{
		GameObject.Find("Belt").GetComponent<tk2dSpriteAnimator>().Stop();
		GameObject.Find("DrillingBtn").AddComponent<ButtonEffect>();
		GameObject.Find("DrillingBtn").GetComponent<tk2dButton>().enabled = true;
		GameObject.Find("DrillingBtn").GetComponent<BoxCollider>().enabled = true;
	}

	void DrillBtn()
	{
		// Tap handler for the first hole. The button is disarmed first, so taps during the
		// 3-second dig are ignored.
		Destroy( GameObject.Find("DrillingBtn").GetComponent<ButtonEffect>());
		iTween.Stop(GameObject.Find ("DrillingBtn"));
		GameObject.Find ("DrillingBtn").transform.localRotation = Quaternion.Euler (0, 0, 0);
		GameObject.Find("DrillingBtn").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find("DrillingBtn").GetComponent<BoxCollider>().enabled = false;
		// Mud1 is placed at the hole, then grows.
		GameObject.Find("Mud1").transform.localPosition = new Vector3(-6.05f, 0.292f, -1f);
		GameObject.Find("Drill").GetComponent<tk2dSpriteAnimator>().Play();
		GameObject.Find("DrillS").GetComponent<AudioSource>().Play();
		// Scales Mud1 to 0.5442418 on x and y over 3 seconds, and DrillStop follows. Holes 2 to 6
		// repeat this with their own Mud object and position.
		ITween.Scales ("Mud1", 0.5442418f, 0.5442418f, 3, 0,iTween.EaseType.linear,"DrillStop", this.gameObject);
	}

	void DrillStop()
	{
		// Sets the drill's sprite to drilli-1 as the dig ends, after its animator was started in
		// DrillBtn.
		ITween.ChangeSprite ("Drill","drilli-1");
		GameObject.Find("DrillS").GetComponent<AudioSource>().Stop();
		// Random.Range with ints excludes the upper bound, so this picks TaskP1 to TaskP17, Front1
		// to Front7 and Task1 to Task11. For example, Range(1,18) never yields 18.
		GameObject.Find("TaskP"+Random.Range(1,18)).GetComponent<ParticleSystem>().Play();
		GameObject.Find("Front"+Random.Range(1,8)).GetComponent<AudioSource>().Play();
		GameObject.Find("Task"+Random.Range(1,12)).GetComponent<AudioSource>().Play();
		// The camera pans to x 0.51 while the drill rides the belt to the second hole at x -0.44,
		// both over 2.
		ITween.Moves ("tk2dCamera",0.51f , 0, 2f, 0,iTween.EaseType.linear,string.Empty, this.gameObject);
		GameObject.Find("Belt").GetComponent<tk2dSpriteAnimator>().Play();
		ITween.Moves ("Drill", -0.44f, 0.8731779f, 2f, 0f, iTween.EaseType.linear,"Drill2BAL", this.gameObject);
	}

	void Drill2BAL()
	{
		GameObject.Find("Belt").GetComponent<tk2dSpriteAnimator>().Stop();
		GameObject.Find("DrillingBtn").AddComponent<ButtonEffect>();
		GameObject.Find("DrillingBtn").GetComponent<tk2dButton>().enabled = true;
		// TouchUp is rewritten each round, so the same button walks through Drill2Btn to Drill6Btn
		// and a tap reaches only the current round's handler.
		GameObject.Find("DrillingBtn").GetComponent<tk2dButton>().TouchUp = "Drill2Btn";
		GameObject.Find("DrillingBtn").GetComponent<BoxCollider>().enabled = true;
	}

	void Drill2Btn()
	{
		Destroy( GameObject.Find("DrillingBtn").GetComponent<ButtonEffect>());
		iTween.Stop(GameObject.Find ("DrillingBtn"));
		GameObject.Find ("DrillingBtn").transform.localRotation = Quaternion.Euler (0, 0, 0);
		GameObject.Find("DrillingBtn").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find("DrillingBtn").GetComponent<BoxCollider>().enabled = false;
		GameObject.Find("Mud2").transform.localPosition = new Vector3(0.39f, 0.11f, -1f);
		GameObject.Find("Drill").GetComponent<tk2dSpriteAnimator>().Play();
		GameObject.Find("DrillS").GetComponent<AudioSource>().Play();
		ITween.Scales ("Mud2", 0.5442418f, 0.5442418f, 3, 0,iTween.EaseType.linear,"Drill2Stop", this.gameObject);
	}

	void Drill2Stop()
	{
		ITween.ChangeSprite ("Drill","drilli-1");
		GameObject.Find("DrillS").GetComponent<AudioSource>().Stop();
		GameObject.Find("TaskP"+Random.Range(1,18)).GetComponent<ParticleSystem>().Play();
		GameObject.Find("Front"+Random.Range(1,8)).GetComponent<AudioSource>().Play();
		GameObject.Find("Task"+Random.Range(1,12)).GetComponent<AudioSource>().Play();
		// On the third hole, the camera follows to x 4.76 and the drill to 4.77.
		ITween.Moves ("tk2dCamera", 4.76f , 0, 2f, 0,iTween.EaseType.linear,string.Empty, this.gameObject);
		GameObject.Find("Belt").GetComponent<tk2dSpriteAnimator>().Play();
		ITween.Moves ("Drill", 4.77f, 1.107216f, 2f, 0f, iTween.EaseType.linear,"Drill3BAL", this.gameObject);
	}

	void Drill3BAL()
	{
		GameObject.Find("Belt").GetComponent<tk2dSpriteAnimator>().Stop();
		GameObject.Find("DrillingBtn").AddComponent<ButtonEffect>();
		GameObject.Find("DrillingBtn").GetComponent<tk2dButton>().enabled = true;
		GameObject.Find("DrillingBtn").GetComponent<tk2dButton>().TouchUp = "Drill3Btn";
		GameObject.Find("DrillingBtn").GetComponent<BoxCollider>().enabled = true;
	}

	void Drill3Btn()
	{
		Destroy( GameObject.Find("DrillingBtn").GetComponent<ButtonEffect>());
		iTween.Stop(GameObject.Find ("DrillingBtn"));
		GameObject.Find ("DrillingBtn").transform.localRotation = Quaternion.Euler (0, 0, 0);
		GameObject.Find("DrillingBtn").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find("DrillingBtn").GetComponent<BoxCollider>().enabled = false;
		GameObject.Find("Mud3").transform.localPosition = new Vector3(5.618f, 0.236f, -1f);
		GameObject.Find("Drill").GetComponent<tk2dSpriteAnimator>().Play();
		GameObject.Find("DrillS").GetComponent<AudioSource>().Play();
		ITween.Scales ("Mud3", 0.5442418f, 0.5442418f, 3, 0,iTween.EaseType.linear,"Drill3Stop", this.gameObject);
	}

	void Drill3Stop()
	{		
		ITween.ChangeSprite ("Drill","drilli-1");
		GameObject.Find("DrillS").GetComponent<AudioSource>().Stop();
		GameObject.Find("TaskP"+Random.Range(1,18)).GetComponent<ParticleSystem>().Play();
		GameObject.Find("Front"+Random.Range(1,8)).GetComponent<AudioSource>().Play();
		GameObject.Find("Task"+Random.Range(1,12)).GetComponent<AudioSource>().Play();
		// The camera swings back to x -4.37, ready for the lower row.
		ITween.Moves ("tk2dCamera", -4.37f , 0, 2f, 0,iTween.EaseType.linear,string.Empty, this.gameObject);
		GameObject.Find("Belt").GetComponent<tk2dSpriteAnimator>().Play();
		// The drill leaves the upper row at x 10.9, and AgianSetDrill places it on the lower row.
		ITween.Moves ("Drill", 10.9f, 1.107216f, 2f, 0f, iTween.EaseType.linear,"AgianSetDrill", this.gameObject);
	}

	void AgianSetDrill()
	{
		GameObject.Find("Belt").GetComponent<tk2dSpriteAnimator>().Stop();
		// The drill jumps to x -10.98 on the lower row (y -0.52) and slides in to -6.29. The belt
		// is stopped here, so Drill4BAL does not stop it.
		GameObject.Find ("Drill").transform.localPosition = new Vector3 (-10.98f, -0.52f, -1f);
		// With the drill at order 4 and the belt at 5, the belt is drawn over the drill on the
		// lower row.
		GameObject.Find("Drill").GetComponent<tk2dSprite>().SortingOrder = 4;
		GameObject.Find("Belt").GetComponent<tk2dSprite>().SortingOrder = 5;
		ITween.Moves ("Drill", -6.29f, -0.52f, 1f, 0.5f, iTween.EaseType.linear,"Drill4BAL", this.gameObject);
	}

	void Drill4BAL()
	{
		GameObject.Find("DrillingBtn").AddComponent<ButtonEffect>();
		GameObject.Find("DrillingBtn").GetComponent<tk2dButton>().enabled = true;
		GameObject.Find("DrillingBtn").GetComponent<tk2dButton>().TouchUp = "Drill4Btn";
		GameObject.Find("DrillingBtn").GetComponent<BoxCollider>().enabled = true;
	}

	void Drill4Btn()
	{
		Destroy( GameObject.Find("DrillingBtn").GetComponent<ButtonEffect>());
		iTween.Stop(GameObject.Find ("DrillingBtn"));
		GameObject.Find ("DrillingBtn").transform.localRotation = Quaternion.Euler (0, 0, 0);
		GameObject.Find("DrillingBtn").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find("DrillingBtn").GetComponent<BoxCollider>().enabled = false;
		GameObject.Find("Mud4").transform.localPosition = new Vector3(-5.49f, -1.4f, -1f);
		GameObject.Find("Drill").GetComponent<tk2dSpriteAnimator>().Play();
		GameObject.Find("DrillS").GetComponent<AudioSource>().Play();
		ITween.Scales ("Mud4", 0.5442418f, 0.5442418f, 3, 0,iTween.EaseType.linear,"Drill4Stop", this.gameObject);
	}

	void Drill4Stop()
	{
		ITween.ChangeSprite ("Drill","drilli-1");
		GameObject.Find("DrillS").GetComponent<AudioSource>().Stop();
		GameObject.Find("TaskP"+Random.Range(1,18)).GetComponent<ParticleSystem>().Play();
		GameObject.Find("Front"+Random.Range(1,8)).GetComponent<AudioSource>().Play();
		GameObject.Find("Task"+Random.Range(1,12)).GetComponent<AudioSource>().Play();
		// On the lower row, the camera moves to 0.26 and the drill to -0.48 for the fifth hole.
		ITween.Moves ("tk2dCamera",0.26f , 0, 2f, 0,iTween.EaseType.linear,string.Empty, this.gameObject);
		GameObject.Find("Belt").GetComponent<tk2dSpriteAnimator>().Play();
		ITween.Moves ("Drill", -0.48f, -0.52f, 2f, 0f, iTween.EaseType.linear,"Drill5BAL", this.gameObject);
	}

	void Drill5BAL()
	{
		GameObject.Find("Belt").GetComponent<tk2dSpriteAnimator>().Stop();
		GameObject.Find("DrillingBtn").AddComponent<ButtonEffect>();
		GameObject.Find("DrillingBtn").GetComponent<tk2dButton>().enabled = true;
		GameObject.Find("DrillingBtn").GetComponent<tk2dButton>().TouchUp = "Drill5Btn";
		GameObject.Find("DrillingBtn").GetComponent<BoxCollider>().enabled = true;
	}

	void Drill5Btn()
	{
		Destroy( GameObject.Find("DrillingBtn").GetComponent<ButtonEffect>());
		iTween.Stop(GameObject.Find ("DrillingBtn"));
		GameObject.Find ("DrillingBtn").transform.localRotation = Quaternion.Euler (0, 0, 0);
		GameObject.Find("DrillingBtn").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find("DrillingBtn").GetComponent<BoxCollider>().enabled = false;
		GameObject.Find("Mud5").transform.localPosition = new Vector3(0.4f, -1.35f, -1f);
		GameObject.Find("Drill").GetComponent<tk2dSpriteAnimator>().Play();
		GameObject.Find("DrillS").GetComponent<AudioSource>().Play();
		ITween.Scales ("Mud5", 0.5442418f, 0.5442418f, 3, 0,iTween.EaseType.linear,"Drill5Stop", this.gameObject);
	}

	void Drill5Stop()
	{		
		ITween.ChangeSprite ("Drill","drilli-1");
		GameObject.Find("DrillS").GetComponent<AudioSource>().Stop();
		GameObject.Find("TaskP"+Random.Range(1,18)).GetComponent<ParticleSystem>().Play();
		GameObject.Find("Front"+Random.Range(1,8)).GetComponent<AudioSource>().Play();
		GameObject.Find("Task"+Random.Range(1,12)).GetComponent<AudioSource>().Play();
		// For the sixth hole, the camera moves to x 4.77 and the drill to 4.88.
		ITween.Moves ("tk2dCamera", 4.77f , 0, 2f, 0,iTween.EaseType.linear,string.Empty, this.gameObject);
		GameObject.Find("Belt").GetComponent<tk2dSpriteAnimator>().Play();
		ITween.Moves ("Drill", 4.88f, -0.52f, 2f, 0f, iTween.EaseType.linear,"Drill6BAL", this.gameObject);
	}

	void Drill6BAL()
	{
		GameObject.Find("Belt").GetComponent<tk2dSpriteAnimator>().Stop();
		GameObject.Find("DrillingBtn").AddComponent<ButtonEffect>();
		GameObject.Find("DrillingBtn").GetComponent<tk2dButton>().enabled = true;
		GameObject.Find("DrillingBtn").GetComponent<tk2dButton>().TouchUp = "Drill6Btn";
		GameObject.Find("DrillingBtn").GetComponent<BoxCollider>().enabled = true;
	}

	void Drill6Btn()
	{
		Destroy( GameObject.Find("DrillingBtn").GetComponent<ButtonEffect>());
		iTween.Stop(GameObject.Find ("DrillingBtn"));
		GameObject.Find ("DrillingBtn").transform.localRotation = Quaternion.Euler (0, 0, 0);
		GameObject.Find("DrillingBtn").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find("DrillingBtn").GetComponent<BoxCollider>().enabled = false;
		GameObject.Find ("Mud6").transform.localPosition = new Vector3 (5.75f, -1.401f, -1f);
		GameObject.Find("Drill").GetComponent<tk2dSpriteAnimator>().Play();
		GameObject.Find("DrillS").GetComponent<AudioSource>().Play();
		// The last dig ends in LasdDrillBM instead of another DrillNStop step.
		ITween.Scales ("Mud6", 0.5442418f, 0.5442418f, 3, 0,iTween.EaseType.linear,"LasdDrillBM", this.gameObject);
	}

	void LasdDrillBM()
	{		
		ITween.ChangeSprite ("Drill","drilli-1");
		GameObject.Find("DrillS").GetComponent<AudioSource>().Stop();
		GameObject.Find("TaskP"+Random.Range(1,18)).GetComponent<ParticleSystem>().Play();
		GameObject.Find("Front"+Random.Range(1,8)).GetComponent<AudioSource>().Play();
		GameObject.Find("Task"+Random.Range(1,12)).GetComponent<AudioSource>().Play();
		// The drill exits right to x 11.21 on the running belt, and Next starts the crane part.
		ITween.Moves ("Drill", 11.21f, -0.52f, 2f, 0f, iTween.EaseType.linear,"Next",this.gameObject);
		GameObject.Find("Belt").GetComponent<tk2dSpriteAnimator>().Play();
	}

	void Next()
	{
		// DrillingBtn drops off screen to y -4.15 while the camera returns to x -4.59 and then
		// calls CraneM.
		ITween.Moves ("DrillingBtn", -3.14f, -4.15f, 1f, 0.0f, iTween.EaseType.easeInElastic,string.Empty, this.gameObject);
		ITween.Moves ("tk2dCamera", -4.59f, 0f, 2f, 0f, iTween.EaseType.linear,"CraneM",this.gameObject);
	}

	void CraneM()
	{
		for (int i = 1; i <= 2; i++) 
		{
			GameObject.Find ("Tyre" + i).transform.Rotate (new Vector3 (0, 0, 0));
			// Each tyre turns toward z -1080, looping at speed 200. The loop runs until
			// iTween.Stop is called on the tyre in ControllerM, Stops or ControllerMAgainAL.
			iTween.RotateTo (GameObject.Find ("Tyre" + i), iTween.Hash ("z", -1080f, "loopType", iTween.LoopType.loop, "speed", 200f ,"easeType",iTween.EaseType.linear));		
		}
		GameObject.Find("VanEngineOn").GetComponent<AudioSource>().Play();
		// The crane's approach has two legs: first to x -9, then Crane2M takes it on to -4.26.
		ITween.Moves ("Crane", -9f, -0.99f, 2f, 0f, iTween.EaseType.linear,"Crane2M",this.gameObject);
	}

	void Crane2M()
	{
		GameObject.Find("DustP").GetComponent<ParticleSystem>().Play();
		// Parenting Mask1 under Crane makes the mask move with the crane from here on;
		// CraneAgainSet gives it back to Digging.
		GameObject.Find ("Mask1").transform.parent = GameObject.Find ("Crane").transform;
		ITween.Moves ("Crane", -4.26f, -0.99f, 2f, 0f, iTween.EaseType.linear,"ControllerM",this.gameObject);
	}

	void ControllerM()
	{		
		GameObject.Find("DustP").GetComponent<ParticleSystem>().Stop();	
		for (int i = 1; i <= 2; i++) 
		{
			iTween.Stop (GameObject.Find ("Tyre" + i));
		}
		GameObject.Find("VanEngineOn").GetComponent<AudioSource>().Play();
		// RollerControl bounces in, and ControllerAL arms RollerNext for the first pass.
		ITween.Moves ("RollerControl", -3.34f, -2.31f, 1f, 0.0f, iTween.EaseType.easeOutElastic,"ControllerAL",this.gameObject);
	}

	void ControllerAL()
	{
		GameObject.Find("RollerNext").AddComponent<ButtonEffect>();
		GameObject.Find("RollerNext").GetComponent<tk2dButton>().enabled = true;
		GameObject.Find("RollerNext").GetComponent<BoxCollider>().enabled = true;
	}

	/// <summary>
	/// First-pass drive. It resumes camera and crane tweens paused by Stops, restarts dust and
	/// tyres, and re-targets the camera to x 4.81 and the crane to 5.14. The crane's arrival calls
	/// CarneAutoMove.
	/// </summary>
	void RollerM()
	{	
		iTween.Resume (GameObject.Find("tk2dCamera"));
		iTween.Resume (GameObject.Find("Crane"));
		GameObject.Find("DustP").GetComponent<ParticleSystem>().Play();
		for (int i = 1; i <= 2; i++) 
		{
			GameObject.Find ("Tyre" + i).transform.Rotate (new Vector3 (0, 0, 0));
			iTween.RotateTo (GameObject.Find ("Tyre" + i), iTween.Hash ("z", -1080f, "loopType", iTween.LoopType.loop, "speed", 200f ,"easeType",iTween.EaseType.linear));		
		}
		ITween.MovesSpeed ("tk2dCamera", 4.81f , 0, 2f, 0,iTween.EaseType.linear,string.Empty, this.gameObject);
		ITween.MovesSpeed ("Crane", 5.14f, -0.99f, 2f, 0f, iTween.EaseType.linear,"CarneAutoMove",this.gameObject);
	}

	/// <summary>
	/// Pauses rather than stops the camera and crane tweens, so RollerM or UperCraneM can resume
	/// them. Tyres and dust are stopped outright and restarted by those methods. Nothing happens
	/// while Stoper is true.
	/// </summary>
	void Stops()
	{
		if (!Stoper) {
			GameObject.Find ("DustP").GetComponent<ParticleSystem> ().Stop ();
			for (int i = 1; i <= 2; i++) {
				iTween.Stop (GameObject.Find ("Tyre" + i));
			}
			iTween.Pause (GameObject.Find ("tk2dCamera"));
			iTween.Pause (GameObject.Find ("Crane"));
		}
	}

	void CarneAutoMove()
	{
		// Stoper is set before the drive below, so Stops can no longer pause the crane during it.
		Stoper = true;
		GameObject.Find("TaskP"+Random.Range(1,18)).GetComponent<ParticleSystem>().Play();
		GameObject.Find("Front"+Random.Range(1,8)).GetComponent<AudioSource>().Play();
		GameObject.Find("Task"+Random.Range(1,12)).GetComponent<AudioSource>().Play();
		Destroy( GameObject.Find("RollerNext").GetComponent<ButtonEffect>());
		iTween.Stop(GameObject.Find ("RollerNext"));
		GameObject.Find ("RollerNext").transform.localRotation = Quaternion.Euler (0, 0, 0);
		GameObject.Find("RollerNext").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find("RollerNext").GetComponent<BoxCollider>().enabled = false;
		// The camera returns to x -4.37 while the crane drives off to 13.77; CraneAgainSet
		// follows.
		ITween.MovesSpeed ("tk2dCamera",-4.37f , 0, 2f, 0,iTween.EaseType.linear,string.Empty, this.gameObject);
		ITween.MovesSpeed ("Crane", 13.77f, -0.99f, 2f, 0f, iTween.EaseType.linear,"CraneAgainSet",this.gameObject);
		for (int i = 1; i <= 2; i++) 
		{
			GameObject.Find ("Tyre" + i).transform.Rotate (new Vector3 (0, 0, 0));
			iTween.RotateTo (GameObject.Find ("Tyre" + i), iTween.Hash ("z", -1080f, "loopType", iTween.LoopType.loop, "speed", 200f ,"easeType",iTween.EaseType.linear));		
		}
	}

	void CraneAgainSet()
	{
		// Mask1 is handed back to Digging where the crane left it. The crane is then moved to
		// (-12.8, 0.78), the upper track, for the second pass; the first pass ran at y -0.99.
		GameObject.Find ("Mask1").transform.parent = GameObject.Find ("Digging").transform;
		GameObject.Find ("Crane").transform.localPosition = new Vector3 (-12.8f, 0.78f, -1);
		// The crane re-enters in two legs as before: to x -9.23, then CraneAgain2Set carries it on
		// to -4.26.
		ITween.MovesSpeed ("Crane",-9.23f, 0.78f, 2f, 0f, iTween.EaseType.linear,"CraneAgain2Set",this.gameObject);
		for (int i = 1; i <= 2; i++) 
		{
			GameObject.Find ("Tyre" + i).transform.Rotate (new Vector3 (0, 0, 0));
			iTween.RotateTo (GameObject.Find ("Tyre" + i), iTween.Hash ("z", -1080f, "loopType", iTween.LoopType.loop, "speed", 200f ,"easeType",iTween.EaseType.linear));		
		}
	}

	void CraneAgain2Set()
	{
		GameObject.Find("DustP").GetComponent<ParticleSystem>().Play();
		// Mask2 is attached like Mask1. No code here returns it, so it leaves with the crane.
		GameObject.Find ("Mask2").transform.parent = GameObject.Find ("Crane").transform;
		ITween.MovesSpeed ("Crane",-4.26f, 0.78f, 2f, 0f, iTween.EaseType.linear,"ControllerMAgainAL",this.gameObject);
		for (int i = 1; i <= 2; i++) 
		{
			GameObject.Find ("Tyre" + i).transform.Rotate (new Vector3 (0, 0, 0));
			iTween.RotateTo (GameObject.Find ("Tyre" + i), iTween.Hash ("z", -1080f, "loopType", iTween.LoopType.loop, "speed", 200f ,"easeType",iTween.EaseType.linear));		
		}
	}

	void ControllerMAgainAL()
	{
		GameObject.Find("DustP").GetComponent<ParticleSystem>().Stop();	
		for (int i = 1; i <= 2; i++) 
		{
			iTween.Stop (GameObject.Find ("Tyre" + i));
		}
		// Stoper is cleared so Stops can pause the second drive. RollerNext's TouchDown is
		// switched to UperCraneM, so the next press starts the second pass.
		Stoper = false;
		GameObject.Find("RollerNext").AddComponent<ButtonEffect>();
		GameObject.Find("RollerNext").GetComponent<tk2dButton>().enabled = true;
		GameObject.Find("RollerNext").GetComponent<tk2dButton>().TouchDown = "UperCraneM";
		GameObject.Find("RollerNext").GetComponent<BoxCollider>().enabled = true;
	}

	/// <summary>
	/// Same as RollerM, but the crane stays at y 0.78 and its arrival calls Carne2AutoMove.
	/// </summary>
	void UperCraneM()
	{		
		iTween.Resume (GameObject.Find("tk2dCamera"));
		iTween.Resume (GameObject.Find("Crane"));
		GameObject.Find("DustP").GetComponent<ParticleSystem>().Play();
		for (int i = 1; i <= 2; i++) 
		{
			GameObject.Find ("Tyre" + i).transform.Rotate (new Vector3 (0, 0, 0));
			iTween.RotateTo (GameObject.Find ("Tyre" + i), iTween.Hash ("z", -1080f, "loopType", iTween.LoopType.loop, "speed", 200f ,"easeType",iTween.EaseType.linear));		
		}
		ITween.MovesSpeed ("tk2dCamera", 4.81f , 0, 2f, 0,iTween.EaseType.linear,string.Empty, this.gameObject);
		ITween.MovesSpeed ("Crane", 5.14f, 0.78f, 2f, 0f, iTween.EaseType.linear,"Carne2AutoMove",this.gameObject);
	}

	void Carne2AutoMove()
	{
		Stoper = true;
		Destroy( GameObject.Find("RollerNext").GetComponent<ButtonEffect>());
		iTween.Stop(GameObject.Find ("RollerNext"));
		GameObject.Find ("RollerNext").transform.localRotation = Quaternion.Euler (0, 0, 0);
		GameObject.Find("RollerNext").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find("RollerNext").GetComponent<BoxCollider>().enabled = false;
		// The crane exits to x 13.77 and then NextBtn runs. No camera tween starts here, and
		// RollerControl drops away to y -4.23.
		ITween.MovesSpeed ("Crane", 13.77f, 0.78f, 2f, 0f, iTween.EaseType.linear,"NextBtn",this.gameObject);
		ITween.Moves ("RollerControl", -2.88f, -4.23f, 1f, 0.0f, iTween.EaseType.easeInElastic,string.Empty,this.gameObject);
	}

	void NextBtn()
	{
		GameObject.Find("TaskP"+Random.Range(1,18)).GetComponent<ParticleSystem>().Play();
		GameObject.Find("Front"+Random.Range(1,8)).GetComponent<AudioSource>().Play();
		// Range(1,4) picks TaskBack1 to TaskBack3.
		GameObject.Find("TaskBack"+Random.Range(1,4)).GetComponent<AudioSource>().Play();
		// The engine sound started for the crane is stopped here.
		GameObject.Find("VanEngineOn").GetComponent<AudioSource>().Stop();	
		// Slides in the scene object named NextBtn after a 0.5 delay. It shares its name with this
		// method.
		ITween.Moves ("NextBtn", 3.17253f, -2.099254f, 1f, 0.5f, iTween.EaseType.easeOutElastic,string.Empty,this.gameObject);
	}

	void NextScene()
	{
		// Loads the scene at build index 3 in the build settings.
		SceneManager.LoadScene(3);
	}


	void Update()
	{
		// Sets the orientation every frame, so it returns to landscape-left even if it changes
		// while this component runs.
		Screen.orientation = ScreenOrientation.LandscapeLeft;
	}
}
