/*
 * Shows the finished house from choices saved in the GameManager singleton, which earlier scenes
 * filled in and which keeps its values between scenes. Start picks each window, door, balcony,
 * top-window and front-paint sprite to match the stored number. It then plays one random particle
 * effect and two random sounds, and slides three buttons into place. Home and Replay both call
 * ReSet before loading a scene, so the next build starts from counters of 1 and false flags. Rate
 * only hands off to TsAdsManager, and Update keeps the screen in landscape.
 */
using UnityEngine;

using UnityEngine.UI;

using UnityEngine.SceneManagement;

/// <summary>
/// Scene component whose Start reads GameManager state, so those values must already be set when
/// this scene loads.
/// </summary>
public class Final : MonoBehaviour
{

	/// <summary>
	/// Helper used only at the end of Start to animate the three buttons. Each Moves call passes
	/// this gameObject as its last argument.
	/// </summary>
	iTweens ITween = new iTweens();

	// Use this for initialization
	void Start ()
	{
		//----------------------------------------------back walls----------------------------------------


		GameObject.Find("WindowSet1").GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("Texture/Scene11/window"+GameManager.Instance.Window1);

		// Each window sprite name is "window" plus its stored number, so Window2 = 3 loads
		// Texture/Scene11/window3. If no resource matches, Resources.Load returns null and the
		// renderer shows no sprite. If GameObject.Find gets no active object with that name,
		// GetComponent throws.
		GameObject.Find("WindowSet2").GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("Texture/Scene11/window"+GameManager.Instance.Window2);

		GameObject.Find("WindowSet3").GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("Texture/Scene11/window"+GameManager.Instance.Window3);

		GameObject.Find("WindowSet4").GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("Texture/Scene11/window"+GameManager.Instance.Window4);

		GameObject.Find("WindowSet5").GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("Texture/Scene11/window"+GameManager.Instance.Window5);

		GameObject.Find("WindowSet6").GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("Texture/Scene11/window"+GameManager.Instance.Window6);

		GameObject.Find("WindowSet7").GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("Texture/Scene11/window"+GameManager.Instance.Window7);

		GameObject.Find("WindowSet8").GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("Texture/Scene11/window"+GameManager.Instance.Window8);

		GameObject.Find("WindowSet9").GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("Texture/Scene11/window"+GameManager.Instance.Window9);

		GameObject.Find("WindowSet10").GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("Texture/Scene11/window"+GameManager.Instance.Window10);

		GameObject.Find("WindowSet11").GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("Texture/Scene11/window"+GameManager.Instance.Window11);

		GameObject.Find("WindowSet12").GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("Texture/Scene11/window"+GameManager.Instance.Window12);

		// Door sprites sit in a door subfolder and start with "Door", so Doors = 2 loads
		// Texture/Scene11/door/Door2.
		GameObject.Find("Door").GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("Texture/Scene11/door/Door"+GameManager.Instance.Doors);

		// Balcony names carry a hyphen before the number, so Balconys = 4 loads balcony-4.
		GameObject.Find("BalCony").GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("Texture/Scene11/balcony-"+GameManager.Instance.Balconys);

		// The folder name "top-win dow" includes the space. It must match the project folder
		// exactly, or every top window loads null.
		GameObject.Find("TopSmallW1").GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("Texture/Scene11/top-win dow/top-small-window-"+GameManager.Instance.Decos1);

		GameObject.Find("TopSmallW2").GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("Texture/Scene11/top-win dow/top-small-window-"+GameManager.Instance.Decos2);

		GameObject.Find("TopSmallW3").GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("Texture/Scene11/top-win dow/top-small-window-"+GameManager.Instance.Decos3);

		GameObject.Find("TopSmallW4").GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("Texture/Scene11/top-win dow/top-small-window-"+GameManager.Instance.Decos4);

		GameObject.Find("TopSmallW5").GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("Texture/Scene11/top-win dow/top-small-window-"+GameManager.Instance.Decos5);

		GameObject.Find("TopSmallW6").GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("Texture/Scene11/top-win dow/top-small-window-"+GameManager.Instance.Decos6);

		//---------------------------------------------front walls-----------------------------------

		if (GameManager.Instance.Front1Paint == 1) {
			// The front paint number 1 to 4 picks a colour prefix Y, I, B or P in front of
			// "paint-". Any other value, including 0, matches no branch and leaves the sprite
			// already placed in the scene.
			GameObject.Find ("Paint1").GetComponent<SpriteRenderer> ().sprite = Resources.Load<Sprite> ("Texture/PaintFront/WallPaint/Ypaint-1");

		}

		// These are separate ifs, not else-if. Because each one tests the same single value, at
		// most one of them assigns the sprite.
		if (GameManager.Instance.Front1Paint == 2) {
			GameObject.Find ("Paint1").GetComponent<SpriteRenderer> ().sprite = Resources.Load<Sprite> ("Texture/PaintFront/WallPaint/Ipaint-1");

		}

		if (GameManager.Instance.Front1Paint == 3) {
			GameObject.Find ("Paint1").GetComponent<SpriteRenderer> ().sprite = Resources.Load<Sprite> ("Texture/PaintFront/WallPaint/Bpaint-1");

		}

		if (GameManager.Instance.Front1Paint == 4) {
			GameObject.Find ("Paint1").GetComponent<SpriteRenderer> ().sprite = Resources.Load<Sprite> ("Texture/PaintFront/WallPaint/Ppaint-1");

		}



		if (GameManager.Instance.Front2Paint == 1) {
			GameObject.Find ("Paint2").GetComponent<SpriteRenderer> ().sprite = Resources.Load<Sprite> ("Texture/PaintFront/WallPaint/Ypaint-2");

		}

		if (GameManager.Instance.Front2Paint == 2) {
			GameObject.Find ("Paint2").GetComponent<SpriteRenderer> ().sprite = Resources.Load<Sprite> ("Texture/PaintFront/WallPaint/Ipaint-2");

		}

		if (GameManager.Instance.Front2Paint == 3) {
			GameObject.Find ("Paint2").GetComponent<SpriteRenderer> ().sprite = Resources.Load<Sprite> ("Texture/PaintFront/WallPaint/Bpaint-2");

		}

		if (GameManager.Instance.Front2Paint == 4) {
			GameObject.Find ("Paint2").GetComponent<SpriteRenderer> ().sprite = Resources.Load<Sprite> ("Texture/PaintFront/WallPaint/Ppaint-2");

		}



		// Paint3 loads the images ending in -4, while Paint4 below loads those ending in -3. Keep
		// this pairing if you rename the assets.
		if (GameManager.Instance.Front3Paint == 1) {
			GameObject.Find ("Paint3").GetComponent<SpriteRenderer> ().sprite = Resources.Load<Sprite> ("Texture/PaintFront/WallPaint/Ypaint-4");

		}

		if (GameManager.Instance.Front3Paint == 2) {
			GameObject.Find ("Paint3").GetComponent<SpriteRenderer> ().sprite = Resources.Load<Sprite> ("Texture/PaintFront/WallPaint/Ipaint-4");

		}

		if (GameManager.Instance.Front3Paint == 3) {
			GameObject.Find ("Paint3").GetComponent<SpriteRenderer> ().sprite = Resources.Load<Sprite> ("Texture/PaintFront/WallPaint/Bpaint-4");

		}

		if (GameManager.Instance.Front3Paint == 4) {
			GameObject.Find ("Paint3").GetComponent<SpriteRenderer> ().sprite = Resources.Load<Sprite> ("Texture/PaintFront/WallPaint/Ppaint-4");

		}



		if (GameManager.Instance.Front4Paint == 1) {
			GameObject.Find ("Paint4").GetComponent<SpriteRenderer> ().sprite = Resources.Load<Sprite> ("Texture/PaintFront/WallPaint/Ypaint-3");

		}

		if (GameManager.Instance.Front4Paint == 2) {
			GameObject.Find ("Paint4").GetComponent<SpriteRenderer> ().sprite = Resources.Load<Sprite> ("Texture/PaintFront/WallPaint/Ipaint-3");

		}

		if (GameManager.Instance.Front4Paint == 3) {
			GameObject.Find ("Paint4").GetComponent<SpriteRenderer> ().sprite = Resources.Load<Sprite> ("Texture/PaintFront/WallPaint/Bpaint-3");

		}

		if (GameManager.Instance.Front4Paint == 4) {
			GameObject.Find ("Paint4").GetComponent<SpriteRenderer> ().sprite = Resources.Load<Sprite> ("Texture/PaintFront/WallPaint/Ppaint-3");

		}

		// The ad request is made once, as the scene starts.
		TsAdsManager.ShowChartboost ();

		
		// Random.Range with int arguments leaves out the upper bound, so this picks TaskP1 to
		// TaskP17. Every one of those names must exist and be active.
		GameObject.Find ("TaskP" + Random.Range (1, 18)).GetComponent<ParticleSystem> ().Play ();

		// Picks one of Front1 to Front7, since the upper bound 8 is excluded.
		GameObject.Find ("Front" + Random.Range (1, 8)).GetComponent<AudioSource> ().Play ();

		// Picks one of TaskBack1 to TaskBack3, so this sound plays along with the one above.
		GameObject.Find ("TaskBack" + Random.Range (1, 4)).GetComponent<AudioSource> ().Play ();

		// All three buttons share x 3.87 and are stacked 1.66 apart in y (1.25, -0.43, -2.09). The
		// fifth argument steps 1, 1.1, 1.2 from one button to the next.
		ITween.Moves ("HomeBtn", 3.87f, 1.25f, 1f, 1f, iTween.EaseType.easeOutElastic, string.Empty, gameObject);

		ITween.Moves ("ReplayBtn", 3.87f, -0.43f, 1f, 1.1f, iTween.EaseType.easeOutElastic, string.Empty, gameObject);

		ITween.Moves ("RateBtn", 3.87f, -2.09f, 1f, 1.2f, iTween.EaseType.easeOutElastic, string.Empty, gameObject);




	}

	/// <summary>
	/// Clears the saved progress first, then loads the scene at build index 0. If the reset came
	/// after the load, leftover values would still reach the next run.
	/// </summary>
	void Home ()
	{

		ReSet ();

		SceneManager.LoadScene (0);

	}

	/// <summary>
	/// Same reset as Home, but loads build index 1, so a new house starts from the first counters
	/// and flags.
	/// </summary>
	void Replay ()
	{

		ReSet ();

		SceneManager.LoadScene (1);

	}

	/// <summary>
	/// Leaves the saved state as it is, so the player can still go Home or Replay afterwards.
	/// </summary>
	void Rate ()
	{

		TsAdsManager.RateUs ();

	}

	/// <summary>
	/// Returns the shared GameManager state to its start values: each counter and index to 1, each
	/// step flag to false. Because GameManager.Instance outlives the scene, skipping this would
	/// carry the last house's choices into the next one.
	/// </summary>
	void ReSet ()
	{

		// CarStp and CounterAgain come first. They are part of the same start state as the
		// counters and flags below.
		GameManager.Instance.CarStp = false;

		GameManager.Instance.CounterAgain = 1;

		GameManager.Instance.Windows = 1;

		GameManager.Instance.Doors = 1;

		GameManager.Instance.Balconys = 1;

		GameManager.Instance.Decos1 = 1;

		GameManager.Instance.Decos2 = 1;

		GameManager.Instance.Decos3 = 1;

		GameManager.Instance.Decos4 = 1;

		GameManager.Instance.Decos5 = 1;

		GameManager.Instance.Decos6 = 1;

		GameManager.Instance.DecoCounter = 1;

		// Window1 to Window12 go back to 1, so a fresh run shows window1 in every slot unless a
		// later scene sets another number.
		GameManager.Instance.Window1 = 1;

		GameManager.Instance.Window2 = 1;
		GameManager.Instance.Window3 = 1;
		GameManager.Instance.Window4 = 1;
		GameManager.Instance.Window5 = 1;
		GameManager.Instance.Window6 = 1;
		GameManager.Instance.Window7 = 1;
		GameManager.Instance.Window8 = 1;
		GameManager.Instance.Window9 = 1;
		GameManager.Instance.Window10 = 1;
		GameManager.Instance.Window11 = 1;
		GameManager.Instance.Window12 = 1;

		GameManager.Instance.PaintBack = 1;

		GameManager.Instance.PaintSide = 1;

		// The paint and brush flags go false so the painting steps count as not done on the next
		// run.
		GameManager.Instance.Brush1ClassPaint = false;

		GameManager.Instance.Brush2ClassPaint = false;

		GameManager.Instance.Brush3ClassPaint = false;


		GameManager.Instance.BrushP1 = false;

		GameManager.Instance.BrushP2 = false;

		GameManager.Instance.BrushPAll = false;


		GameManager.Instance.FrontPaint1 = false;

		GameManager.Instance.FrontPaint2 = false;

		GameManager.Instance.FrontPaint3 = false;

		GameManager.Instance.FrontPaint4 = false;


		GameManager.Instance.TablePartCount = 1;

		GameManager.Instance.ChairPartCount = 1;

		GameManager.Instance.HammerCount = 1;

		GameManager.Instance.DotsCounter = 1;

		// The six pencil and six cutter flags are cleared in pairs of matching sets.
		GameManager.Instance.Pencil1 = false;
		GameManager.Instance.Pencil2 = false;
		GameManager.Instance.Pencil3 = false;
		GameManager.Instance.Pencil4 = false;
		GameManager.Instance.Pencil5 = false;
		GameManager.Instance.Pencil6 = false;

		GameManager.Instance.Cutter1 = false;
		GameManager.Instance.Cutter2 = false;
		GameManager.Instance.Cutter3 = false;
		GameManager.Instance.Cutter4 = false;
		GameManager.Instance.Cutter5 = false;
		GameManager.Instance.Cutter6 = false;

		GameManager.Instance.Shovel1 = false;

		GameManager.Instance.Shovel2 = false;

		GameManager.Instance.CementCount = 1;


		GameManager.Instance.Sand1 = false;

		GameManager.Instance.Sand2 = false;



		// The wall counters for each side, and for the top floor, restart at 1.
		GameManager.Instance.Floor1BackWallCounter = 1;

		GameManager.Instance.TopFloor1BackWallCounter = 1;

		GameManager.Instance.Floor1SideWallCounter = 1;

		GameManager.Instance.TopFloor1SideWallCounter = 1;

		GameManager.Instance.Floor1FrontWallCounter = 1;

		GameManager.Instance.TopFloor1FrontWallCounter = 1;



		GameManager.Instance.MiniPartCount = 1;

		GameManager.Instance.TopMiniPartCount = 1;

		GameManager.Instance.FirstMini = false;
		GameManager.Instance.SecondMini = false;		

		GameManager.Instance.SanderConstructionBowl = false;

		GameManager.Instance.SanderConstructionWall = false;

		GameManager.Instance.TopSanderConstructionBowl = false;

		GameManager.Instance.TopSanderConstructionWall = false;


		GameManager.Instance.SanderConstruction1Bowl = false;

		GameManager.Instance.SanderConstruction1Wall = false;

		// The six front bowl and six front wall flags are all cleared, matching the front sections
		// used by earlier scenes.
		GameManager.Instance.SanderConstructionFront1Bowl = false;
		GameManager.Instance.SanderConstructionFront2Bowl = false;
		GameManager.Instance.SanderConstructionFront3Bowl = false;
		GameManager.Instance.SanderConstructionFront4Bowl = false;
		GameManager.Instance.SanderConstructionFront5Bowl = false;
		GameManager.Instance.SanderConstructionFront6Bowl = false;
		GameManager.Instance.SanderConstructionFront1Wall = false;
		GameManager.Instance.SanderConstructionFront2Wall = false;
		GameManager.Instance.SanderConstructionFront3Wall = false;
		GameManager.Instance.SanderConstructionFront4Wall = false;
		GameManager.Instance.SanderConstructionFront5Wall = false;
		GameManager.Instance.SanderConstructionFront6Wall = false;

	}

	// Update is called once per frame
	void Update ()
	{

		// This is set again on every frame, so any change the device makes to the orientation is
		// undone by the next frame.
		Screen.orientation = ScreenOrientation.LandscapeLeft;

		

	}
}
