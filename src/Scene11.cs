/*
 * Runs a staged building-decoration screen in a fixed order: windows, then door, balcony and
 * decorations, each later stage unlocked after a camera move. Choice handlers store the picked
 * number in the shared GameManager singleton. When the stage's bool is true, they reload a dummy
 * sprite, place it low and tween it up with easeOutElastic. The method named in each tween call
 * adds ButtonEffect and Drag back to the dummy and sets the bool again. GameManager counters
 * (Windows up to 12, DecoCounter up to 6) decide when the window and decoration stages end.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class Scene11 : MonoBehaviour
{

	/// <summary>
	/// Choice panels for the four stages. All start hidden, and WindowP, DoorP, BalconyP and
	/// FlowerP each show exactly one of them.
	/// </summary>
	public GameObject Grid1;
	public GameObject Grid2;
	public GameObject Grid3;
	public GameObject Grid4;
	/// <summary>
	/// Stage gates: while one is true, the matching BtnChange method swaps and animates its dummy
	/// sprite. The window and deco handlers clear theirs for the length of the tween, and the
	/// completion methods set them back.
	/// </summary>
	public bool WindowsB;
	public bool DoorsB;
	public bool BalconyB;
	public bool DecoB;

	/// <summary>
	/// Every Moves call here is given this gameObject and either a method name such as FirstCam or
	/// an empty string.
	/// </summary>
	iTweens Itween = new iTweens ();
	void Start ()
	{
		// Starts the window counter at 1 so the first WindowBtnChange writes Window1.
		GameManager.Instance.Windows = 1;

		// All four stage buttons are turned off; only WindowBtn is re-enabled and given
		// ButtonEffect below, so the stages begin with windows.
		GameObject.Find ("WindowBtn").GetComponent<tk2dButton> ().enabled = false;
		GameObject.Find ("DoorBtn").GetComponent<tk2dButton> ().enabled = false;
		GameObject.Find ("BalconyBtn").GetComponent<tk2dButton> ().enabled = false;
		GameObject.Find ("FlowerBtn").GetComponent<tk2dButton> ().enabled = false;

		Grid1.SetActive (false);
		Grid2.SetActive (false);
		Grid3.SetActive (false);
		Grid4.SetActive (false);

		GameObject.Find ("WindowBtn").AddComponent<ButtonEffect> ();
		GameObject.Find ("WindowBtn").GetComponent<tk2dButton> ().enabled = true;
		GameObject.Find ("DoorBtn").GetComponent<tk2dButton> ().enabled = false;
		GameObject.Find ("BalconyBtn").GetComponent<tk2dButton> ().enabled = false;
		GameObject.Find ("FlowerBtn").GetComponent<tk2dButton> ().enabled = false;
	}
	/// <summary>
	/// Opens the window stage: the pulsing effect and any running tween on WindowBtn are removed
	/// and its rotation reset. Its button and collider are then turned off so it cannot be pressed
	/// again, and only Grid1 is shown.
	/// </summary>
	void WindowP ()
	{
		Destroy (GameObject.Find ("WindowBtn").GetComponent<ButtonEffect> ());
		iTween.Stop (GameObject.Find ("WindowBtn"));
		GameObject.Find ("WindowBtn").transform.localRotation = Quaternion.Euler (0, 0, 0);
		GameObject.Find ("WindowBtn").GetComponent<tk2dButton> ().enabled = false;
		GameObject.Find ("WindowBtn").GetComponent<BoxCollider> ().enabled = false;
		WindowsB = true;
		Grid1.SetActive (true);
		Grid2.SetActive (false);
		Grid3.SetActive (false);
		Grid4.SetActive (false);
	}
	/// <summary>
	/// Shows only Grid2 and opens the door gate; DoorBtn itself is switched off later, in
	/// DoorBtnChange.
	/// </summary>
	void DoorP ()
	{
		DoorsB = true;

		Grid1.SetActive (false);
		Grid2.SetActive (true);
		Grid3.SetActive (false);
		Grid4.SetActive (false);
	}

	/// <summary>
	/// Records choice num for the current window slot, with Windows picking which of Window1 to
	/// Window12 gets it, e.g. Windows 5 and num 2 set Window5 to 2. The slot is written even when
	/// WindowsB is false; only the sprite update waits for the gate.
	/// </summary>
	void WindowBtnChange (int num)
	{

		if (GameManager.Instance.Windows == 1) {
			GameManager.Instance.Window1 = num;
		}
		if (GameManager.Instance.Windows == 2) {
			GameManager.Instance.Window2 = num;
		}
		if (GameManager.Instance.Windows == 3) {
			GameManager.Instance.Window3 = num;
		}
		if (GameManager.Instance.Windows == 4) {
			GameManager.Instance.Window4 = num;
		}
		if (GameManager.Instance.Windows == 5) {
			GameManager.Instance.Window5 = num;
		}
		if (GameManager.Instance.Windows == 6) {
			GameManager.Instance.Window6 = num;
		}
		if (GameManager.Instance.Windows == 7) {
			GameManager.Instance.Window7 = num;
		}
		if (GameManager.Instance.Windows == 8) {
			GameManager.Instance.Window8 = num;
		}
		if (GameManager.Instance.Windows == 9) {
			GameManager.Instance.Window9 = num;
		}
		if (GameManager.Instance.Windows == 10) {
			GameManager.Instance.Window10 = num;
		}
		if (GameManager.Instance.Windows == 11) {
			GameManager.Instance.Window11 = num;
		}
		if (GameManager.Instance.Windows == 12) {
			GameManager.Instance.Window12 = num;
		}

		if (WindowsB) {
			// A dummy that has already settled carries Drag and a BoxCollider; both are removed,
			// and DummyWindowD adds Drag back after the move.
			if (GameObject.Find ("DummyWindow").GetComponent<Drag> () != null) {
				Destroy (GameObject.Find ("DummyWindow").GetComponent<Drag> ());
				Destroy (GameObject.Find ("DummyWindow").GetComponent<BoxCollider> ());
			}
			// Start point below view at y -5.59; the Moves call further down brings it to y -1.48
			// with x kept at -0.34.
			GameObject.Find ("DummyWindow").transform.localPosition = new Vector3 (-0.34f, -5.59f, 10);
			// Only nums 1 to 3 change the sprite; any other value keeps whatever sprite was there.
			if (num == 1) {
				GameObject.Find ("DummyWindow").GetComponent<SpriteRenderer> ().sprite = Resources.Load<Sprite> ("Texture/Scene11/window1");
			}
			if (num == 2) {
				GameObject.Find ("DummyWindow").GetComponent<SpriteRenderer> ().sprite = Resources.Load<Sprite> ("Texture/Scene11/window2");

			}
			if (num == 3) {
				GameObject.Find ("DummyWindow").GetComponent<SpriteRenderer> ().sprite = Resources.Load<Sprite> ("Texture/Scene11/window3");

			}
			// Opaque white, clearing any tint or fade left on the renderer.
			GameObject.Find ("DummyWindow").GetComponent<SpriteRenderer> ().color = new Color (1, 1, 1, 1);
			Itween.Moves ("DummyWindow", -0.34f, -1.48f, 1, 0, iTween.EaseType.easeOutElastic, "DummyWindowD", gameObject);
			// Blocks further window sprite swaps until DummyWindowD runs.
			WindowsB = false;
		}


	}


	/// <summary>
	/// Finish of the window drop-in: reopens the gate and adds ButtonEffect and Drag to the dummy.
	/// </summary>
	void DummyWindowD ()
	{
		WindowsB = true;
		GameObject.Find ("DummyWindow").AddComponent<ButtonEffect> ();

		GameObject.Find ("DummyWindow").AddComponent<Drag> ();
	}

	void Update ()
	{
		// Re-asserts landscape-left orientation every frame.
		Screen.orientation = ScreenOrientation.LandscapeLeft;
	}

	/// <summary>
	/// Advances to the next window slot. Past 12 the stage ends: the three window choice buttons
	/// stop pulsing and the camera pans before SecondBtnAL unlocks DoorBtn. Slots 4, 7 and 10 pan
	/// the camera to a new spot, and FirstCam then sets the gate; any other slot sets it at once.
	/// </summary>
	public void NextAgainWindow ()
	{
		GameManager.Instance.Windows++;
		Debug.Log (GameManager.Instance.Windows);
		if (GameManager.Instance.Windows > 12) {
			// Window1Btn to Window3Btn must all exist, since GameObject.Find returns null for a
			// missing name and GetComponent would then throw.
			for (int i = 1; i <= 3; i++) {

				Destroy (GameObject.Find ("Window" + i + "Btn").GetComponent<ButtonEffect> ());
				iTween.Stop (GameObject.Find ("Window" + i + "Btn"));
				GameObject.Find ("Window" + i + "Btn").transform.localRotation = Quaternion.Euler (0, 0, 0);
			}

			Itween.Moves ("tk2dCamera", -0.62f, -3.04f, 2, 0.5f, iTween.EaseType.linear, "SecondBtnAL", gameObject);

			WindowsB = false;
		} else if (GameManager.Instance.Windows == 4) {
			Itween.Moves ("tk2dCamera", 4.05f, -3.04f, 2, 0.5f, iTween.EaseType.linear, "FirstCam", gameObject);
		} else if (GameManager.Instance.Windows == 7) {
			Itween.Moves ("tk2dCamera", 4.05f, 1.18f, 2, 0.5f, iTween.EaseType.linear, "FirstCam", gameObject);
		} else if (GameManager.Instance.Windows == 10) {
			Itween.Moves ("tk2dCamera", -4.66f, 1.18f, 2, 0.5f, iTween.EaseType.linear, "FirstCam", gameObject);
		} else {
			WindowsB = true;
		}
	}

	void FirstCam ()
	{
		WindowsB = true;
	}

	/// <summary>
	/// Unlocks the door stage: effect, button and collider on DoorBtn.
	/// </summary>
	void SecondBtnAL ()
	{
		GameObject.Find ("DoorBtn").AddComponent<ButtonEffect> ();
		GameObject.Find ("DoorBtn").GetComponent<tk2dButton> ().enabled = true;
		GameObject.Find ("DoorBtn").GetComponent<BoxCollider> ().enabled = true;

	}

	/// <summary>
	/// Handles a door pick: DoorBtn is switched off, the number goes to Doors, and with the gate
	/// open Door plus that number is loaded, e.g. 2 loads Texture/Scene11/door/Door2. DoorsB is not
	/// cleared here, so a second pick resets the dummy and starts another move.
	/// </summary>
	void DoorBtnChange (int DoorNum)
	{

		Destroy (GameObject.Find ("DoorBtn").GetComponent<ButtonEffect> ());
		iTween.Stop (GameObject.Find ("DoorBtn"));
		GameObject.Find ("DoorBtn").transform.localRotation = Quaternion.Euler (0, 0, 0);
		GameObject.Find ("DoorBtn").GetComponent<tk2dButton> ().enabled = false;
		GameObject.Find ("DoorBtn").GetComponent<BoxCollider> ().enabled = false;


		GameManager.Instance.Doors = DoorNum;
		if (DoorsB) {
			if (GameObject.Find ("DummyDoor").GetComponent<Drag> () != null) {
				Destroy (GameObject.Find ("DummyDoor").GetComponent<Drag> ());
				Destroy (GameObject.Find ("DummyDoor").GetComponent<BoxCollider> ());
			}
			GameObject.Find ("DummyDoor").GetComponent<SpriteRenderer> ().sprite = Resources.Load<Sprite> ("Texture/Scene11/door/Door" + GameManager.Instance.Doors);
			GameObject.Find ("DummyDoor").transform.localPosition = new Vector3 (-0.34f, -5.59f, 10);
			GameObject.Find ("DummyDoor").GetComponent<SpriteRenderer> ().color = new Color (1, 1, 1, 1);
			Itween.Moves ("DummyDoor", -0.34f, -1.48f, 1, 0, iTween.EaseType.easeOutElastic, "DummyDoorD", gameObject);
		}
	}

	void DummyDoorD ()
	{
		DoorsB = true;
		GameObject.Find ("DummyDoor").AddComponent<ButtonEffect> ();

		GameObject.Find ("DummyDoor").AddComponent<Drag> ();
	}

	/// <summary>
	/// Ends the door stage: closes its gate, resets Door1Btn to Door3Btn and pans the camera, after
	/// which ThirdBtnAL unlocks BalconyBtn.
	/// </summary>
	public void NextCam3Move ()
	{
		DoorsB = false;
		for (int i = 1; i <= 3; i++) {

			Destroy (GameObject.Find ("Door" + i + "Btn").GetComponent<ButtonEffect> ());
			iTween.Stop (GameObject.Find ("Door" + i + "Btn"));
			GameObject.Find ("Door" + i + "Btn").transform.localRotation = Quaternion.Euler (0, 0, 0);
		}

		Itween.Moves ("tk2dCamera", -0.62f, 0.27f, 2, 0.5f, iTween.EaseType.linear, "ThirdBtnAL", gameObject);
	}

	/// <summary>
	/// Unlike SecondBtnAL, this leaves the BoxCollider untouched.
	/// </summary>
	void ThirdBtnAL ()
	{

		GameObject.Find ("BalconyBtn").AddComponent<ButtonEffect> ();
		GameObject.Find ("BalconyBtn").GetComponent<tk2dButton> ().enabled = true;


	}

	/// <summary>
	/// Opens the balcony stage with the same button teardown as WindowP, showing only Grid3.
	/// </summary>
	void BalconyP ()
	{
		Destroy (GameObject.Find ("BalconyBtn").GetComponent<ButtonEffect> ());
		iTween.Stop (GameObject.Find ("BalconyBtn"));
		GameObject.Find ("BalconyBtn").transform.localRotation = Quaternion.Euler (0, 0, 0);
		GameObject.Find ("BalconyBtn").GetComponent<tk2dButton> ().enabled = false;
		GameObject.Find ("BalconyBtn").GetComponent<BoxCollider> ().enabled = false;
		Grid1.SetActive (false);
		Grid2.SetActive (false);
		Grid3.SetActive (true);
		Grid4.SetActive (false);
		BalconyB = true;
	}

	/// <summary>
	/// Stores the balcony pick and, with the gate open, loads balcony- plus that number, e.g. 3
	/// gives Texture/Scene11/balcony-3. As with doors, the gate stays open during the tween.
	/// </summary>
	void BalconyBtnChange (int BalconyNum)
	{
		GameManager.Instance.Balconys = BalconyNum;
		if (BalconyB) {
			if (GameObject.Find ("DummyBalcony").GetComponent<Drag> () != null) {
				Destroy (GameObject.Find ("DummyBalcony").GetComponent<Drag> ());
				Destroy (GameObject.Find ("DummyBalcony").GetComponent<BoxCollider> ());
			}
			GameObject.Find ("DummyBalcony").transform.localPosition = new Vector3 (-0.34f, -5.59f, 10);
			GameObject.Find ("DummyBalcony").GetComponent<SpriteRenderer> ().sprite = Resources.Load<Sprite> ("Texture/Scene11/balcony-" + GameManager.Instance.Balconys);
			GameObject.Find ("DummyBalcony").GetComponent<SpriteRenderer> ().color = new Color (1, 1, 1, 1);
			Itween.Moves ("DummyBalcony", -0.34f, -1.48f, 1, 0, iTween.EaseType.easeOutElastic, "DummyBalconyD", gameObject);
		}
	}

	void DummyBalconyD ()
	{
		BalconyB = true;
		GameObject.Find ("DummyBalcony").AddComponent<ButtonEffect> ();

		GameObject.Find ("DummyBalcony").AddComponent<Drag> ();
	}

	/// <summary>
	/// Ends the balcony stage and pans the camera so FourBtnAL can unlock FlowerBtn.
	/// </summary>
	public void NextCam4Move ()
	{
		BalconyB = false;
		for (int i = 1; i <= 3; i++) {

			Destroy (GameObject.Find ("Balcony" + i + "Btn").GetComponent<ButtonEffect> ());
			iTween.Stop (GameObject.Find ("Balcony" + i + "Btn"));
			GameObject.Find ("Balcony" + i + "Btn").transform.localRotation = Quaternion.Euler (0, 0, 0);
		}

		Itween.Moves ("tk2dCamera", -4.58f, 2.37f, 2, 0.5f, iTween.EaseType.linear, "FourBtnAL", gameObject);
	}

	void FourBtnAL ()
	{

		GameObject.Find ("FlowerBtn").AddComponent<ButtonEffect> ();
		GameObject.Find ("FlowerBtn").GetComponent<tk2dButton> ().enabled = true;

	}

	/// <summary>
	/// Opens the decoration stage by showing only Grid4 and opening its gate.
	/// </summary>
	void FlowerP ()
	{

		Destroy (GameObject.Find ("FlowerBtn").GetComponent<ButtonEffect> ());
		iTween.Stop (GameObject.Find ("FlowerBtn"));
		GameObject.Find ("FlowerBtn").transform.localRotation = Quaternion.Euler (0, 0, 0);
		GameObject.Find ("FlowerBtn").GetComponent<tk2dButton> ().enabled = false;
		Grid1.SetActive (false);
		Grid2.SetActive (false);
		Grid3.SetActive (false);
		Grid4.SetActive (true);
		DecoB = true;
	}

	/// <summary>
	/// Uses the same slot scheme as WindowBtnChange, with DecoCounter 1 to 6 selecting Decos1 to
	/// Decos6. DecoCounter is not given a start value in this class.
	/// </summary>
	void DecoBtnChange (int DecoNum)
	{

		Debug.Log (GameManager.Instance.DecoCounter);
		if (GameManager.Instance.DecoCounter == 1) {
			Debug.Log ("YEs");
			GameManager.Instance.Decos1 = DecoNum;
		}
		if (GameManager.Instance.DecoCounter == 2) {
			GameManager.Instance.Decos2 = DecoNum;
		}
		if (GameManager.Instance.DecoCounter == 3) {
			GameManager.Instance.Decos3 = DecoNum;
		}
		if (GameManager.Instance.DecoCounter == 4) {
			GameManager.Instance.Decos4 = DecoNum;
		}
		if (GameManager.Instance.DecoCounter == 5) {
			GameManager.Instance.Decos5 = DecoNum;
		}
		if (GameManager.Instance.DecoCounter == 6) {
			GameManager.Instance.Decos6 = DecoNum;
		}

		if (DecoB) {
			if (GameObject.Find ("DummyDeco").GetComponent<Drag> () != null) {
				Destroy (GameObject.Find ("DummyDeco").GetComponent<Drag> ());
				Destroy (GameObject.Find ("DummyDeco").GetComponent<BoxCollider> ());
			}
			GameObject.Find ("DummyDeco").transform.localPosition = new Vector3 (-0.34f, -5.59f, 10);

			// Only DecoNum 1 to 3 map to a top-small-window sprite.
			if (DecoNum == 1) {
				GameObject.Find ("DummyDeco").GetComponent<SpriteRenderer> ().sprite = Resources.Load<Sprite> ("Texture/Scene11/top-win dow/top-small-window-1");
			}
			if (DecoNum == 2) {
				GameObject.Find ("DummyDeco").GetComponent<SpriteRenderer> ().sprite = Resources.Load<Sprite> ("Texture/Scene11/top-win dow/top-small-window-2");

			}
			if (DecoNum == 3) {
				GameObject.Find ("DummyDeco").GetComponent<SpriteRenderer> ().sprite = Resources.Load<Sprite> ("Texture/Scene11/top-win dow/top-small-window-3");

			}
			GameObject.Find ("DummyDeco").GetComponent<SpriteRenderer> ().color = new Color (1, 1, 1, 1);
			Itween.Moves ("DummyDeco", -0.34f, -1.48f, 1, 0, iTween.EaseType.easeOutElastic, "DummyDecoD", gameObject);
			DecoB = false;
		}
	}

	void DummyDecoD ()
	{
		DecoB = true;
		GameObject.Find ("DummyDeco").AddComponent<ButtonEffect> ();

		GameObject.Find ("DummyDeco").AddComponent<Drag> ();
	}

	/// <summary>
	/// Advances the decoration slot. At 4 the camera pans and LastCam reopens the gate. Past 6 the
	/// stage ends: Deco1Btn to Deco3Btn are reset, the grid and four stage buttons slide to x 5.67
	/// with delays stepping by 0.1, and NextBtn springs in.
	/// </summary>
	public void AgainDecosAl ()
	{
		GameManager.Instance.DecoCounter++;
		if (GameManager.Instance.DecoCounter > 6) {
			for (int i = 1; i <= 3; i++) {

				Destroy (GameObject.Find ("Deco" + i + "Btn").GetComponent<ButtonEffect> ());
				iTween.Stop (GameObject.Find ("Deco" + i + "Btn"));
				GameObject.Find ("Deco" + i + "Btn").transform.localRotation = Quaternion.Euler (0, 0, 0);
			}
			Itween.Moves ("Grid", 5.67f, -0.5f, 0.5f, 0.1f, iTween.EaseType.easeInElastic, string.Empty, gameObject);
			Itween.Moves ("WindowBtn", 5.67f, 1.23f, 0.5f, 0.1f, iTween.EaseType.easeInElastic, string.Empty, gameObject);
			Itween.Moves ("DoorBtn", 5.67f, 0.2f, 0.5f, 0.2f, iTween.EaseType.easeInElastic, string.Empty, gameObject);
			Itween.Moves ("BalconyBtn", 5.67f, -0.83f, 0.5f, 0.3f, iTween.EaseType.easeInElastic, string.Empty, gameObject);
			Itween.Moves ("FlowerBtn", 5.67f, -2, 0.5f, 0.4f, iTween.EaseType.easeInElastic, string.Empty, gameObject);
			Itween.Moves ("NextBtn", 3.17253f, -2.099254f, 1, 0.5f, iTween.EaseType.easeOutElastic, string.Empty, gameObject);

			DecoB = false;


		} else if (GameManager.Instance.DecoCounter == 4) {
			Itween.Moves ("tk2dCamera", 4.32f, 2.78f, 2, 0.5f, iTween.EaseType.linear, "LastCam", gameObject);
		} else {
			DecoB = true;
		}

	}

	void LastCam ()
	{
		DecoB = true;
	}

	/// <summary>
	/// Loads the scene at build index 7.
	/// </summary>
	void NextScene ()
	{
		SceneManager.LoadScene (7);
	}

}
