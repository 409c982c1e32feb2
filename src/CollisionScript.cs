/*
 * Runs collision-driven stage changes for a truck level, choosing its behaviour by the name of the
 * object it sits on ("StartBanner", "Ending" or "StartUpperBanner") when the object named "Truck"
 * hits it. The truck's tag carries the stage between hits: "TruckLower" becomes "Untagged" at
 * StartBanner, and "Untagged" becomes "TruckUpper" at Ending. At Ending it can also show a popup
 * through a chain of methods: each FadeSlow call passes the name of the next method and this
 * object, giving OkBtn2Show, then OkBtn2Al, then TextBack when OK is pressed, then BtnAgainAL.
 * Most objects are looked up by name on every call.
 */
using UnityEngine;

public class CollisionScript : MonoBehaviour {

	iTweens Itween = new iTweens();
	/// <summary>
	/// Set after the first StartUpperBanner hit so that branch runs only once per component
	/// instance.
	/// </summary>
	public bool TruckNotAgainTrigger;
	// Use this for initialization
	void Start () {
		
	}
	void OnCollisionEnter2D(Collision2D other)
	{
		Debug.Log ("Trigger "+ gameObject.name);
		// Lower route: retagging the truck "Untagged" means its next Ending hit takes the first
		// branch there.
		if (gameObject.transform.name == "StartBanner" && other.gameObject.name == "Truck" && other.gameObject.tag == "TruckLower") {
			GameObject.Find("TruckBack").GetComponent<tk2dButton>().enabled = false;
			GameObject.Find("TruckBack").GetComponent<BoxCollider>().enabled = false;
			
			GameObject.Find("TruckNext").GetComponent<tk2dButton>().enabled = false;
			GameObject.Find("TruckNext").GetComponent<BoxCollider>().enabled = false;
			
			GameObject.Find ("Truck").tag = "Untagged";
			GameObject.Find ("Truck").GetComponent<TruckDumper> ().ForBrack = 1;
			GameObject.Find ("DumperStopers").transform.localPosition = new Vector3 (2.83f, -3.19f, 0f);
			GameObject.Find("Scene").GetComponent<Scene1>().Rollers.SetActive(true);
			GameObject.Find("VanEngineOn").GetComponent<AudioSource>().Stop();
			GameObject.Find("Scene").GetComponent<Scene1>().Controller3BackM();
		
		}
		// Which Ending branch runs depends on the truck's current tag; a "TruckUpper" tag matches
		// neither.
		if (gameObject.transform.name == "Ending"  && other.gameObject.name == "Truck") {
			if(other.gameObject.tag == "Untagged")
			{
				GameObject.Find("Truck").tag = "TruckUpper";
				GameObject.Find("BgFinal").GetComponent<EdgeCollider2D>().enabled = true;

				GameObject.Find ("Truck").GetComponent<TruckDumper> ().ForBrack = 1;
				// Clearing the wheel material here is undone by AgainMaterial one second later.
				GameObject.Find("Wheel1").GetComponent<CircleCollider2D>().sharedMaterial = null;
				GameObject.Find("Scene").GetComponent<Scene1>().LoaderCrane.SetActive(false);
				// CounterAgain 1 or 2 picks one of two x positions for StartUpperBanner. Any other
				// value leaves both the banner and StartBanner's collider unchanged.
				if(GameManager.Instance.CounterAgain == 1)
				{
					GameObject.Find ("StartUpperBanner").transform.localPosition = new Vector3 (3.35f, 0.57f, 0f);
					GameObject.Find ("StartBanner").GetComponent<BoxCollider2D> ().enabled = false;
				}
				else if(GameManager.Instance.CounterAgain == 2)
				{
					GameObject.Find ("StartUpperBanner").transform.localPosition = new Vector3 (6.68f, 0.57f, 0f);
					GameObject.Find ("StartBanner").GetComponent<BoxCollider2D> ().enabled = false;
				}
				// The truck buttons are disabled so the player cannot move while the popup is up.
				// BtnAgainAL turns them back on.
				if(GameManager.Instance.PopupsShow == true)
				{
					GameObject.Find("POPUP-1").GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("Texture/PopUp/POPUP-3");
					GameObject.Find("TruckBack").GetComponent<tk2dButton>().enabled = false;
					GameObject.Find("TruckBack").GetComponent<BoxCollider>().enabled = false;
					
					GameObject.Find("TruckNext").GetComponent<tk2dButton>().enabled = false;
					GameObject.Find("TruckNext").GetComponent<BoxCollider>().enabled = false;
					
					// The method name and this object passed here carry the popup chain on to
					// OkBtn2Show.
					Itween.FadeSlow ("POPUP-1", 1f, 1f, 0.5f, iTween.EaseType.linear, "OkBtn2Show", gameObject);
			
				}
				Invoke("AgainMaterial",1f);
			}
			else if(other.gameObject.tag == "TruckLower")
			{
					Debug.Log ("ata hai");
				GameObject.Find ("Scene").GetComponent<Scene1> ().LoaderCrane.SetActive (true);
				GameObject.Find ("StartBanner").GetComponent<BoxCollider2D> ().enabled = true;
				GameObject.Find ("BgFinal").GetComponent<EdgeCollider2D> ().enabled = false;
				}
		}
		// Upper route: the DumperStopers position depends on CounterAgain in the same 1-or-2 way
		// as at Ending.
		if (gameObject.transform.name == "StartUpperBanner" && other.gameObject.name == "Truck" && !TruckNotAgainTrigger) {
			GameObject.Find("TruckBack").GetComponent<tk2dButton>().enabled = false;
			GameObject.Find("TruckBack").GetComponent<BoxCollider>().enabled = false;
			
			GameObject.Find("TruckNext").GetComponent<tk2dButton>().enabled = false;
			GameObject.Find("TruckNext").GetComponent<BoxCollider>().enabled = false;

			GameObject.Find ("Truck").GetComponent<TruckDumper> ().ForBrack = 1;
			if(GameManager.Instance.CounterAgain == 1)
				GameObject.Find("DumperStopers").transform.localPosition = new Vector3(-0.632f,-0.9f,0f);
			if(GameManager.Instance.CounterAgain == 2)
				GameObject.Find("DumperStopers").transform.localPosition = new Vector3(2.7f,-0.9f,0f);
			GameObject.Find("Scene").GetComponent<Scene1>().ControllerBackM();
			TruckNotAgainTrigger = true;
		}
	}
	void AgainMaterial()
	{
		// Restores the wheel's physics material from Resources after it was cleared on the Ending
		// hit.
		GameObject.Find("Wheel1").GetComponent<CircleCollider2D>().sharedMaterial = Resources.Load("Materials/Wheel") as PhysicsMaterial2D;
	}

	void OkBtn2Show()
	{
		Itween.FadeSlow("OkBtn", 1f, 1f, 0.5f, iTween.EaseType.linear, "OkBtn2Al", gameObject);
	}
	void OkBtn2Al()
	{
		// A ButtonEffect is added on each run; TextBack destroys it again.
		GameObject.Find("OkBtn").AddComponent<ButtonEffect>();
		GameObject.Find("OkBtn").GetComponent<tk2dButton>().TouchUp = "TextBack";
		// This runs from the Ending branch, so the button's TouchUp name "TextBack" is aimed at
		// this same Ending object.
		GameObject.Find("OkBtn").GetComponent<tk2dButton>().targetObject = GameObject.Find("Ending");
		GameObject.Find("OkBtn").GetComponent<tk2dButton>().enabled = true;
		GameObject.Find("OkBtn").GetComponent<BoxCollider>().enabled = true;
	}
	void TextBack()
	{
		// Points the button back at Scene and resets its rotation once the effect's tween is
		// stopped.
		GameObject.Find("OkBtn").GetComponent<tk2dButton>().targetObject = GameObject.Find("Scene");
		Destroy(GameObject.Find("OkBtn").GetComponent<ButtonEffect>());
		iTween.Stop(GameObject.Find("OkBtn"));
		GameObject.Find("OkBtn").transform.localRotation = Quaternion.Euler(0f,0f,0f);
		GameObject.Find("OkBtn").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find("OkBtn").GetComponent<BoxCollider>().enabled = false;
		// The popup fades out with no follow-up. The OK button's fade names BtnAgainAL to end the
		// chain.
		Itween.FadeSlow ("POPUP-1", 0f, 1f, 0f, iTween.EaseType.linear, string.Empty, gameObject);
		Itween.FadeSlow ("OkBtn", 0f, 1f, 0.1f, iTween.EaseType.linear, "BtnAgainAL", gameObject);
	}
	void BtnAgainAL()
	{
		// Re-enables the truck buttons that were disabled when the popup opened.
		GameObject.Find("TruckBack").GetComponent<tk2dButton>().enabled = true;
		GameObject.Find("TruckBack").GetComponent<BoxCollider>().enabled = true;
		
		GameObject.Find("TruckNext").GetComponent<tk2dButton>().enabled = true;
		GameObject.Find("TruckNext").GetComponent<BoxCollider>().enabled = true;
	}
	// Update is called once per frame
	void Update () {
		
	}
}
