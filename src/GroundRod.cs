/*
 * Drives a fixed, step-by-step scene that moves Crane, Rod1, Rod2, Truck, HandSander and WaterTank
 * in turn, and ends by bringing a NextBtn object into view. Each step starts a tween through the
 * iTweens helper and passes the name of the next method on this component as its completion step.
 * The methods therefore run as one chain that begins in Start. Where a click is needed, a step
 * parks the shared Arrow over the target with downArrow and enables the target's tk2dButton and
 * BoxCollider; the matching handler disables them again and resumes the chain. GameManager's Sand1
 * and Sand2 flags are the only state written outside this object.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using tk2dRuntime;

public class GroundRod : MonoBehaviour {
	/// <summary>
	/// Helper used for every Moves, Scales and FadeSlow call; the tyre, wheel and button rotations
	/// call iTween directly instead.
	/// </summary>
	iTweens ITween = new iTweens();
	/// <summary>
	/// Places the single shared Arrow at (pX, pY) with a fresh DownArrowEffect. It first hides the
	/// arrow, stops its tweens and removes either effect component it carries, so repeated calls
	/// never stack effects. Unity destroys components at the end of the frame, so the old and new
	/// effect can coexist for that one frame.
	/// </summary>
	public void downArrow(float pX,float pY)
	{
		GameObject.Find("Arrow").GetComponent<SpriteRenderer>().color = new Color(1,1,1,0);
		iTween.Stop(GameObject.Find("Arrow"));
		if(GameObject.Find("Arrow").GetComponent<DownArrowEffect>()!=null)
			Destroy(GameObject.Find("Arrow").GetComponent<DownArrowEffect>());
		if(GameObject.Find("Arrow").GetComponent<LeftArrowEffect>()!=null)
			Destroy(GameObject.Find("Arrow").GetComponent<LeftArrowEffect>());

		// The move happens while alpha is 0, and the arrow only becomes visible again after the
		// new effect is attached.
		GameObject.Find("Arrow").transform.position = new Vector2(pX,pY);
		GameObject.Find("Arrow").AddComponent<DownArrowEffect>();
		GameObject.Find("Arrow").GetComponent<SpriteRenderer>().color = new Color(1,1,1,1);
	}
	void Start () {
		// Both sanding flags start false; SanderD and Sander2D set them in turn.
		GameManager.Instance.Sand1 = false;
		GameManager.Instance.Sand2 = false;
		GameObject.Find("Roller").GetComponent<Animator>().speed = 1;
		// Every clickable target starts inert and is enabled only when its step in the chain is
		// reached.
		GameObject.Find("Rod1").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find("Rod1").GetComponent<BoxCollider>().enabled = false;
		GameObject.Find("Rod2").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find("Rod2").GetComponent<BoxCollider>().enabled = false;
		GameObject.Find("WheelBtn").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find("WheelBtn").GetComponent<BoxCollider>().enabled = false;
		GameObject.Find("WaterBtn").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find("WaterBtn").GetComponent<BoxCollider>().enabled = false;
		// Names RodBtn as the step that follows this crane move.
		ITween.Moves("Crane", 6.51f, .28f, 3f, 0.5f, iTween.EaseType.linear,"RodBtn",this.gameObject);
	}
	/// <summary>
	/// The chain pauses here until RodSet is invoked for the now clickable Rod1.
	/// </summary>
	void RodBtn()
	{
		downArrow(3.57f, -2.39f);
		GameObject.Find("Rod1").GetComponent<tk2dButton>().enabled = true;
		GameObject.Find("Rod1").GetComponent<BoxCollider>().enabled = true;
	}
	/// <summary>
	/// Disables Rod1 before anything else, so a second click cannot start the drop twice.
	/// Reparenting under GroundRod stops Rod1 following the transform that carried it before.
	/// </summary>
	void RodSet()
	{
		GameObject.Find("Arrow").GetComponent<SpriteRenderer>().color = new Color(1,1,1,0);
		GameObject.Find("Rod1").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find("Rod1").GetComponent<BoxCollider>().enabled = false;
		GameObject.Find("Rod1").transform.parent = GameObject.Find("GroundRod").transform;
		ITween.Moves("Rod1",3.49f, -4.10f, 0.5f, 0f, iTween.EaseType.easeOutBounce, "CraneBack", this.gameObject);
	}
	void CraneBack()
	{
		// Random.Range with int bounds excludes the max, so this picks one of TaskP1 to TaskP17,
		// Front1 to Front7 and Task1 to Task11. Every index in those ranges must name an existing
		// object.
		GameObject.Find("TaskP"+Random.Range(1,18)).GetComponent<ParticleSystem>().Play();
		GameObject.Find("Front"+Random.Range(1,8)).GetComponent<AudioSource>().Play();
		GameObject.Find("Task"+Random.Range(1,12)).GetComponent<AudioSource>().Play();
		ITween.Moves("Crane", 15.69f, .28f, 3f, 0.1f, iTween.EaseType.linear,"CameraM",this.gameObject);
	}
	void CameraM()
	{
		// From here Rod2 follows Hook until RodSet2B reparents it under GroundRod.
		GameObject.Find("Rod2").transform.parent = GameObject.Find("Hook").transform;
		// Empty callback: only the camera tween carries the chain on to SecondRodM, so both moves
		// run together.
		ITween.Moves("Crane", 8.17f, .28f, 2f, 0.1f, iTween.EaseType.linear,"",this.gameObject);
		ITween.Moves("tk2dCamera", -3.58f, -3.01f, 2f, 0.1f, iTween.EaseType.linear,"SecondRodM",this.gameObject);
	}
	void SecondRodM()
	{
		ITween.Moves("Crane",-.64f, .28f, 3f, 0f, iTween.EaseType.linear,"Rod2Btn",this.gameObject);
	}
	void Rod2Btn()
	{
		downArrow(-3.63f, -2.51f);
		GameObject.Find("Rod2").GetComponent<tk2dButton>().enabled = true;
		GameObject.Find("Rod2").GetComponent<BoxCollider>().enabled = true;
	}
	/// <summary>
	/// Same steps as RodSet, applied to Rod2, continuing to CraneSecondB.
	/// </summary>
	void RodSet2B()
	{
		GameObject.Find("Arrow").GetComponent<SpriteRenderer>().color = new Color(1,1,1,0);
		GameObject.Find("Rod2").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find("Rod2").GetComponent<BoxCollider>().enabled = false;
		GameObject.Find("Rod2").transform.parent = GameObject.Find("GroundRod").transform;
		ITween.Moves("Rod2",-3.659999f, -4.09f, 0.5f, 0f, iTween.EaseType.easeOutBounce, "CraneSecondB", this.gameObject);
	}
	void CraneSecondB()
	{
		GameObject.Find("TaskP"+Random.Range(1,18)).GetComponent<ParticleSystem>().Play();
		GameObject.Find("Front"+Random.Range(1,8)).GetComponent<AudioSource>().Play();
		GameObject.Find("Task"+Random.Range(1,12)).GetComponent<AudioSource>().Play();
		ITween.Moves("Crane", 15.69f, .28f, 3f, 0.1f, iTween.EaseType.linear,"",this.gameObject);
		ITween.Moves("tk2dCamera", -4.72f, -3.01f, 1f, 0.1f, iTween.EaseType.linear,"MixerM",this.gameObject);
	}
	void MixerM()
	{
		// The truck move ends in WheelAl, which stops the tyre spins started below.
		ITween.Moves("Truck",-9.81f, -3.71f, 3f, 0f, iTween.EaseType.linear,"WheelAl",this.gameObject);
		for(int i=1;i<=4;i++)
		{
			GameObject.Find("Tyre"+i).transform.Rotate(new Vector3(0,0,0));
			// Each tyre turns toward z -1080, three full turns, on a repeating loop at speed 200,
			// so the spin lasts until WheelAl calls iTween.Stop.
			iTween.RotateTo(GameObject.Find("Tyre"+i),iTween.Hash("z",-1080f ,"loopType",iTween.LoopType.loop, "speed",200f, "easeType",iTween.EaseType.linear));
		}
		GameObject.Find("Mixing").GetComponent<AudioSource>().Play();
	}
	void WheelAl()
	{
		for(int i=1;i<=4;i++){
			iTween.Stop(GameObject.Find("Tyre"+i));
		}
		downArrow(-7.47f, -2.41f);
		GameObject.Find("WheelBtn").GetComponent<tk2dButton>().enabled = true;
		GameObject.Find("WheelBtn").GetComponent<BoxCollider>().enabled = true;
	}
	/// <summary>
	/// Handler for the wheel target: disables it, turns WheelBtn to z 100 over one second, and
	/// starts the mixing in MixP only when that turn completes.
	/// </summary>
	void WheelB()
	{
		GameObject.Find("Arrow").GetComponent<SpriteRenderer>().color = new Color(1,1,1,0);
		GameObject.Find("WheelBtn").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find("WheelBtn").GetComponent<BoxCollider>().enabled = false;
		iTween.RotateTo(GameObject.Find("WheelBtn"),iTween.Hash("z",100f,"time",1f,"easeType",iTween.EaseType.linear,"oncomplete","MixP","oncompletetarget",this.gameObject));
	}
	void MixP()
	{
		GameObject.Find("MixerP").GetComponent<ParticleSystem>().Play();
		// The 6 second RoughLayer scale paces the mixing; NextCamM then stops MixerP, the Mixing
		// sound and the Roller animation.
		ITween.Scales("RoughLayer", 1f,.89f, 6f, 0f, iTween.EaseType.linear, "NextCamM", this.gameObject);
	}
	void NextCamM()
	{
		GameObject.Find("TaskP"+Random.Range(1,18)).GetComponent<ParticleSystem>().Play();
		GameObject.Find("Front"+Random.Range(1,8)).GetComponent<AudioSource>().Play();
		GameObject.Find("Task"+Random.Range(1,12)).GetComponent<AudioSource>().Play();
		// Freezes the Roller animation that Start set to speed 1.
		GameObject.Find("Roller").GetComponent<Animator>().speed = 0;
		GameObject.Find("MixerP").GetComponent<ParticleSystem>().Stop();
		GameObject.Find("Mixing").GetComponent<AudioSource>().Stop();
		ITween.Moves("Truck",-13.25f, -3.71f, 2f, 0f, iTween.EaseType.linear,"",this.gameObject);
		for(int i=1;i<=4;i++)
		{
			GameObject.Find("Tyre"+i).transform.Rotate(new Vector3(0,0,0));
			// Positive 1080 turns the tyres the opposite way from MixerM while the truck drives
			// out.
			iTween.RotateTo(GameObject.Find("Tyre"+i),iTween.Hash("z",1080f ,"loopType",iTween.LoopType.loop, "speed",200f,"delay",0f, "easeType",iTween.EaseType.linear));
		}
		ITween.Moves("tk2dCamera", 3.94f, -3.01f, 2f, 0f, iTween.EaseType.linear,"SandM",this.gameObject);
		Debug.Log("Nextbtn");
	}
	void SandM()
	{
		ITween.Moves("HandSander", 7.61f, -3.25f, 1f, 0f, iTween.EaseType.easeOutElastic, "SanderD", this.gameObject); 
	}
	void SanderD()
	{
		// Sand1 is already true when DragGround is added to HandSander.
		GameManager.Instance.Sand1 = true;
		downArrow(7.58f, -2.03f);
		GameObject.Find("HandSander").AddComponent<DragGround>();
	}
	/// <summary>
	/// Public, unlike most steps; moves HandSander away and continues to SecondCamM.
	/// </summary>
	public void SanderBM()
	{
		ITween.Moves("HandSander", 11.07f, -.18f, 1f, 0f, iTween.EaseType.linear, "SecondCamM", this.gameObject);
	}
	void SecondCamM()
	{
		ITween.Moves("tk2dCamera", -4.72f, -3.01f, 1f, 0.1f, iTween.EaseType.linear,"Sand2M",this.gameObject);
	}
	void Sand2M()
	{
		ITween.Moves("HandSander", -7.98f, -3.25f, 1f, 0f, iTween.EaseType.easeOutElastic, "Sander2D", this.gameObject); 
	}
	void Sander2D()
	{
		// Mirrors SanderD for the second pass; this method does not clear Sand1.
		GameManager.Instance.Sand2 = true;
		downArrow(-7.83f, -2.02f);
		GameObject.Find("HandSander").AddComponent<DragGround>();
	}
	public void Sander2BM()
	{
		ITween.Moves("HandSander", 11.07f, -.18f, 1f, 0f, iTween.EaseType.linear, "WaterTankM", this.gameObject);
	}
	void WaterTankM()
	{
		GameObject.Find("VanEngineOn").GetComponent<AudioSource>().Play();
		ITween.Moves("WaterTank",-9.8f, -4.12f, 3f, 0f, iTween.EaseType.linear,"WaterWheelAl",this.gameObject);
		for(int i=1;i<=2;i++)
		{
			GameObject.Find("T"+i).transform.Rotate(new Vector3(0,0,0));
			// Spins T1 and T2 while the tank drives in; WaterWheelAl stops them along with the
			// engine sound.
			iTween.RotateTo(GameObject.Find("T"+i),iTween.Hash("z",-1080f ,"loopType",iTween.LoopType.loop, "speed",200f, "easeType",iTween.EaseType.linear));
		}
	}
	void WaterWheelAl()
	{
		downArrow(-8.41f, -3.18f);
		GameObject.Find("VanEngineOn").GetComponent<AudioSource>().Stop();
		for(int i=1;i<=2;i++)
		{
			iTween.Stop(GameObject.Find("T"+i));
		}
		GameObject.Find("WaterBtn").GetComponent<tk2dButton>().enabled = true;
		GameObject.Find("WaterBtn").GetComponent<BoxCollider>().enabled = true;
	}
	/// <summary>
	/// Handler for WaterBtn, following the same pattern as WheelB and leading to WaterP.
	/// </summary>
	void WaterWheelB()
	{
		GameObject.Find("Arrow").GetComponent<SpriteRenderer>().color = new Color(1,1,1,0);
		GameObject.Find("WaterBtn").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find("WaterBtn").GetComponent<BoxCollider>().enabled = false;
		iTween.RotateTo(GameObject.Find("WaterBtn"),iTween.Hash("z",100f,"time",1f,"easeType",iTween.EaseType.linear,"oncomplete","WaterP","oncompletetarget",this.gameObject));
	}
	void WaterP()
	{
		GameObject.Find("WaterParticle").GetComponent<ParticleSystem>().Play();
		GameObject.Find("WaterSoundLoop").GetComponent<AudioSource>().Play();
		// The 6 second WaterL scale sets how long the spray runs before ParticleStp stops the
		// particles and the loop sound.
		ITween.Scales("WaterL", 1f,1f, 6f, 0f, iTween.EaseType.linear, "ParticleStp", this.gameObject);
	}
	void ParticleStp()
	{
		GameObject.Find("WaterParticle").GetComponent<ParticleSystem>().Stop();
		GameObject.Find("WaterSoundLoop").GetComponent<AudioSource>().Stop();
		GameObject.Find("TaskP"+Random.Range(1,18)).GetComponent<ParticleSystem>().Play();
		GameObject.Find("Front"+Random.Range(1,8)).GetComponent<AudioSource>().Play();
		GameObject.Find("Task"+Random.Range(1,12)).GetComponent<AudioSource>().Play();
		GameObject.Find("VanEngineOn").GetComponent<AudioSource>().Play();
		for(int i=1;i<=2;i++)
		{
			GameObject.Find("T"+i).transform.Rotate(new Vector3(0,0,0));
			// Positive 1080 reverses the spin from WaterTankM as the tank leaves.
			iTween.RotateTo(GameObject.Find("T"+i),iTween.Hash("z",1080f ,"loopType",iTween.LoopType.loop, "speed",200f, "easeType",iTween.EaseType.linear));
		}
		ITween.Moves("WaterTank",-13.25f, -3.71f, 2f, 0f, iTween.EaseType.linear,"WaterDry",this.gameObject);
	}
	void WaterDry()
	{
		GameObject.Find("VanEngineOn").GetComponent<AudioSource>().Stop();
		// NextBtn runs once this fade on WaterL completes.
		ITween.FadeSlow("WaterL",0,2,0.5f, iTween.EaseType.linear,"NextBtn",this.gameObject);
	}
	void NextBtn()
	{
		GameObject.Find("TaskP"+Random.Range(1,18)).GetComponent<ParticleSystem>().Play();
		GameObject.Find("Front"+Random.Range(1,8)).GetComponent<AudioSource>().Play();
		// Range (1,4) picks one of TaskBack1 to TaskBack3.
		GameObject.Find("TaskBack"+Random.Range(1,4)).GetComponent<AudioSource>().Play();
		// Empty callback ends the chain; leaving the scene depends on NextScene being invoked.
		ITween.Moves("NextBtn", 3.17253f, -2.099254f, 1f, .5f, iTween.EaseType.easeOutElastic, "", this.gameObject);
	}
	void NextScene()
	{
		// Loads the scene at build index 5.
		SceneManager.LoadScene(5);
	}
	void Update () {
		// Re-applied every frame, which keeps the screen in landscape-left.
		Screen.orientation = ScreenOrientation.LandscapeLeft;
}
}
