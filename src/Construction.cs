/*
 * Runs a scripted house-building sequence as a chain of tweens. Each ITween.Moves call slides a
 * named scene object to a point and names the method of this class that continues the chain.
 * Public methods are the entry points that advance a stage. The ground floor runs back walls, a
 * four-piece mini game, side walls with a second mini-game round, eight front walls and two roofs;
 * the top floor repeats that pattern with its own counters, then adds a third roof and a next
 * button. Progress lives in shared GameManager.Instance counters and flags, which Start resets.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
public class Construction : MonoBehaviour {
	public GameObject MiniGame;
	/// <summary>
	/// One helper instance is used for every tween in the class. The string argument of each Moves
	/// call names a method of this component, passed with gameObject, and that method continues the
	/// chain; string.Empty means no follow-on step.
	/// </summary>
	iTweens ITween = new iTweens();
	/// <summary>
	/// Moves the single shared "Arrow" marker to (pX, pY) and restarts its down-pointing effect.
	/// The arrow is hidden while it changes and shown again only at the end.
	/// </summary>
	public void downArrow(float pX, float pY){
		GameObject.Find ("Arrow").GetComponent<SpriteRenderer> ().color = new Color (1, 1, 1, 0);
		// Stops any tween still running on the arrow, so an earlier animation cannot keep moving
		// it after it has been placed.
		iTween.Stop (GameObject.Find ("Arrow"));
		// Both effect kinds are removed, so the arrow ends up with only the DownArrowEffect added
		// below, whichever effect it carried before.
		if (GameObject.Find ("Arrow").GetComponent<DownArrowEffect> () != null) {
			Destroy (GameObject.Find ("Arrow").GetComponent<DownArrowEffect> ());
		}
		if (GameObject.Find ("Arrow").GetComponent<LeftArrowEffect> () != null) {
			Destroy (GameObject.Find ("Arrow").GetComponent<LeftArrowEffect> ());
		}
		// Assigning a Vector2 to a Vector3 position sets z to 0.
		GameObject.Find ("Arrow").transform.position = new Vector2 (pX, pY);
		GameObject.Find ("Arrow").AddComponent<DownArrowEffect> ();
		GameObject.Find ("Arrow").GetComponent<SpriteRenderer> ().color = new Color (1, 1, 1, 1);
	}
	/// <summary>
	/// Resets every shared counter to 1 and every sanding flag to false, so the sequence begins at
	/// back wall 1. It then slides that wall in.
	/// </summary>
	void Start () {
		GameManager.Instance.Floor1BackWallCounter = 1;
		GameManager.Instance.TopFloor1BackWallCounter = 1;
		GameManager.Instance.Floor1SideWallCounter=1;
		GameManager.Instance.TopFloor1SideWallCounter = 1;
		GameManager.Instance.Floor1FrontWallCounter = 1;
		GameManager.Instance.TopFloor1FrontWallCounter = 1;
		GameManager.Instance.SanderConstructionBowl = false;
		GameManager.Instance.SanderConstructionWall = false;
		GameManager.Instance.TopSanderConstructionBowl = false;
		GameManager.Instance.TopSanderConstructionWall = false;
		GameManager.Instance.SanderConstruction1Bowl = false;
		GameManager.Instance.SanderConstruction1Wall = false;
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
		// All three roof pieces start with their button and collider off; the roof stages turn
		// them on one at a time. Roof1Set stays visible, while Roof2Set and Roof3Set are made
		// fully transparent until their turn.
		GameObject.Find ("Roof1Set").GetComponent<tk2dButton> ().enabled = false;
		GameObject.Find ("Roof1Set").GetComponent<BoxCollider> ().enabled = false;

		GameObject.Find ("Roof2Set").GetComponent<tk2dButton> ().enabled = false;
		GameObject.Find ("Roof2Set").GetComponent<BoxCollider> ().enabled = false;
		GameObject.Find ("Roof3Set").GetComponent<tk2dButton> ().enabled = false;
		GameObject.Find ("Roof3Set").GetComponent<BoxCollider> ().enabled = false;
		GameObject.Find ("Roof2Set").GetComponent<SpriteRenderer> ().color = new Color (1, 1, 1, 0);
		GameObject.Find ("Roof3Set").GetComponent<SpriteRenderer> ().color = new Color (1, 1, 1, 0);
		GameManager.Instance.MiniPartCount = 1;
		GameManager.Instance.TopMiniPartCount = 1;
		// The target (-0.53, -2.10) is shared by every back, front and top wall entry. WallDrag
		// runs after this tween.
		ITween.Moves ("BackWall" + GameManager.Instance.Floor1BackWallCounter, -0.53f, -2.10f, 1, 0.5f, iTween.EaseType.easeOutElastic, "WallDrag",gameObject);

	}
	/// <summary>
	/// Makes the wall chosen by Floor1BackWallCounter pressable and draggable. The counter is read
	/// when this callback runs, which is after NextWallM has advanced it.
	/// </summary>
	void WallDrag(){
		GameObject.Find ("BackWall" + GameManager.Instance.Floor1BackWallCounter).AddComponent<ButtonEffect> ();
		GameObject.Find ("BackWall" + GameManager.Instance.Floor1BackWallCounter).AddComponent<DragConstruction> ();
	}
	/// <summary>
	/// Slides the bowl and sander into view. The bowl gets no follow-on, so the sander's callback,
	/// SanderD, drives the chain. The same pair of moves opens every sanding step.
	/// </summary>
	public void NextWallSet(){
		ITween.Moves ("Bowl", -3.87f,-2.05f,1,0,iTween.EaseType.easeOutElastic, string.Empty,gameObject);
		ITween.Moves ("Sander", -3.94f,-0.9199998f,1,0,iTween.EaseType.easeOutElastic, "SanderD",gameObject);
	}
	/// <summary>
	/// Marks the bowl step active, points the arrow by wall number and makes the sander draggable.
	/// Walls 1 and 2 use (-8.08, -1.21). Walls 3 and 4 use (-0.86, -1.31), because the camera has
	/// panned right by then. A counter outside 1–4 leaves the arrow where it was.
	/// </summary>
	void SanderD(){
		GameManager.Instance.SanderConstructionBowl = true;
		Debug.Log ("123 "+ GameManager.Instance.Floor1BackWallCounter);
		if (GameManager.Instance.Floor1BackWallCounter == 1) {		
			downArrow (-8.08f, -1.21f);
		}
		if (GameManager.Instance.Floor1BackWallCounter == 2) {
			downArrow (-8.08f, -1.21f);
		}
		if (GameManager.Instance.Floor1BackWallCounter == 3) {
			Debug.Log ("No");
			downArrow (-0.86f, -1.31f);
		}
		if (GameManager.Instance.Floor1BackWallCounter == 4) {
			downArrow (-0.86f, -1.31f);
		}
		GameObject.Find ("Sander").AddComponent<DragConstruction> ();
	}
	/// <summary>
	/// Moves the arrow to the sanding spot on the current back wall and sets the wall flag. Each
	/// wall has its own spot; for example, counter 2 gives (-3.41, 0.07).
	/// </summary>
	public void SandsWallRect(){
		if (GameManager.Instance.Floor1BackWallCounter == 1) {
			downArrow (-3.41f, -0.81f);
		}
		if (GameManager.Instance.Floor1BackWallCounter == 2) {		
			downArrow (-3.41f, 0.07f);
		}
		if (GameManager.Instance.Floor1BackWallCounter == 3) {		
			downArrow (2.94f, -0.84f);
		}
		if (GameManager.Instance.Floor1BackWallCounter == 4) {		
			downArrow (2.94f, 0.16f);
		}
		GameManager.Instance.SanderConstructionWall = true;
	}
	/// <summary>
	/// Mirror of NextWallSet: it slides the bowl and sander out to the left with easeInElastic.
	/// NextWallM runs once the sander has left.
	/// </summary>
	public void SandersB(){
		ITween.Moves ("Bowl", -7.28f,-2.05f,1,0,iTween.EaseType.easeInElastic, string.Empty,gameObject);
		ITween.Moves ("Sander",-7.35f,-0.9199998f,1,0,iTween.EaseType.easeInElastic, "NextWallM",gameObject);
	}
	/// <summary>
	/// Advances to the next back wall. Trace: 1→2 clears the flags and brings in BackWall2. 2→3
	/// pans the camera to (3.03, -1.2) first, and AgainD does the rest. 3→4 brings in BackWall4.
	/// 4→5 exceeds 4 and moves the camera to the mini game.
	/// </summary>
	void NextWallM(){
		GameManager.Instance.Floor1BackWallCounter++;
		if (GameManager.Instance.Floor1BackWallCounter>4) {
			ITween.Moves ("tk2dCamera",-4.43f,-2.43f,1,0,iTween.EaseType.linear, "MiniGameMove",gameObject);
		} else {
					Debug.Log(GameManager.Instance.Floor1BackWallCounter);
			if (GameManager.Instance.Floor1BackWallCounter == 3) {
				ITween.Moves ("tk2dCamera",3.03f,-1.2f,1,0,iTween.EaseType.linear,"AgainD",gameObject);
			} else {
				// The flags are cleared here, before the next wall enters, so its sanding steps
				// start from false.
				GameManager.Instance.SanderConstructionBowl = false;
				GameManager.Instance.SanderConstructionWall = false;
				ITween.Moves ("BackWall" + GameManager.Instance.Floor1BackWallCounter, -0.53f, -2.10f, 1, 0.5f, iTween.EaseType.easeOutElastic, "WallDrag",gameObject);
			}
		}
	}
	/// <summary>
	/// Runs after the camera pan for wall 3 and does the same flag clear and wall entry as the
	/// plain branch of NextWallM.
	/// </summary>
	void AgainD(){
		GameManager.Instance.SanderConstructionBowl = false;
		GameManager.Instance.SanderConstructionWall = false;
		ITween.Moves ("BackWall" + GameManager.Instance.Floor1BackWallCounter, -0.53f, -2.10f, 1, 0.5f, iTween.EaseType.easeOutElastic, "WallDrag",gameObject);
	}
	/// <summary>
	/// Puts all four Mini pieces back at the same start point and makes them visible, and makes
	/// their MiniSet targets transparent. This lets the same objects serve both ground-floor
	/// rounds: after the back walls and after side wall 1.
	/// </summary>
	void MiniGameMove(){
		for (int i = 1; i <= 4; i++) {
			GameObject.Find ("Mini" + i).transform.localPosition = new Vector3 (-11.89f, -0.2f, 10);
			GameObject.Find ("Mini" + i).GetComponent<SpriteRenderer> ().color = new Color (1, 1, 1, 1);
			GameObject.Find ("MiniSet" + i).GetComponent<SpriteRenderer> ().color = new Color (1, 1, 1, 0);
		}
		// The MiniGame panel slides to the origin, then SmallPieceM brings in the piece chosen by
		// MiniPartCount.
		ITween.Moves ("MiniGame", 0, 0f, 0.5f,0.5f, iTween.EaseType.linear, "SmallPieceM", gameObject);
	
	}
	void SmallPieceM(){
		ITween.Moves ("Mini" + GameManager.Instance.MiniPartCount, -3.78f, -1.89f, 1, 0.5f, iTween.EaseType.easeOutElastic, "SmallPieceD",gameObject);
	}
	/// <summary>
	/// Raises FirstMini and makes the current Mini piece pressable and draggable.
	/// </summary>
	void SmallPieceD(){
		GameManager.Instance.FirstMini=true;
		GameObject.Find ("Mini" + GameManager.Instance.MiniPartCount).AddComponent<ButtonEffect> ();
		GameObject.Find ("Mini" + GameManager.Instance.MiniPartCount).AddComponent<DragConstruction> ();
	}
	/// <summary>
	/// Advances the mini-game piece. Trace: 1→2, 2→3 and 3→4 each bring the next piece straight in.
	/// 4→5 slides the panel off to x = -12.68 and continues to SidsM, leaving MiniPartCount at 5.
	/// </summary>
	public void NextMiniSet(){
		GameManager.Instance.MiniPartCount++;
		if (GameManager.Instance.MiniPartCount > 4) {
			Debug.Log ("Next");
			ITween.Moves ("MiniGame", -12.68f, 0f, 0.5f,0.5f, iTween.EaseType.linear,"SidsM" ,gameObject);

		} else {
			ITween.Moves ("Mini" + GameManager.Instance.MiniPartCount, -3.78f, -1.89f, 1, 0.5f, iTween.EaseType.easeOutElastic, "SmallPieceD",gameObject);
		}
	}
	/// <summary>
	/// Brings in the side wall chosen by Floor1SideWallCounter: wall 1 after the first mini-game
	/// round, wall 2 after the second.
	/// </summary>
	void SidsM(){
		ITween.Moves ("SideWall" +	GameManager.Instance.Floor1SideWallCounter, 3.77f, -0.6900005f, 1, 0.5f, iTween.EaseType.easeOutElastic, "SideD",gameObject);
	}
	void SideD(){
		GameObject.Find ("SideWall" + GameManager.Instance.Floor1SideWallCounter).AddComponent<ButtonEffect> ();
		GameObject.Find ("SideWall" + GameManager.Instance.Floor1SideWallCounter).AddComponent<DragConstruction> ();
	}
	/// <summary>
	/// Counter 1→2 reruns the mini game after a camera move to (4.77, -2.43). 2→3 sends the camera
	/// to the front walls. Any other value starts no tween.
	/// </summary>
	public void NextSideSet(){
		GameManager.Instance.Floor1SideWallCounter++;
		if (GameManager.Instance.Floor1SideWallCounter > 2) {
			Debug.Log ("Next");
			ITween.Moves ("tk2dCamera",-4.16f,-3.08f,1,0,iTween.EaseType.linear,"FrontWallsMove" ,gameObject);
		} else if (GameManager.Instance.Floor1SideWallCounter ==2){	
			// Reset here because the first round left MiniPartCount at 5, which would end the
			// second round at once.
			GameManager.Instance.MiniPartCount=1;
			ITween.Moves ("tk2dCamera",4.77f,-2.43f,1,0,iTween.EaseType.linear,"MiniGameMove",gameObject);
		}
	}
	/// <summary>
	/// Brings in the front wall chosen by Floor1FrontWallCounter, at the same target used for the
	/// back walls.
	/// </summary>
	void FrontWallsMove(){
		ITween.Moves ("FrontWall" +	GameManager.Instance.Floor1FrontWallCounter, -0.53f, -2.10f, 1, 0.5f, iTween.EaseType.easeOutElastic,"WallFrontDDrag",gameObject);
	}
	void WallFrontDDrag(){
		GameObject.Find ("FrontWall" + GameManager.Instance.Floor1FrontWallCounter).AddComponent<ButtonEffect> ();
		GameObject.Find ("FrontWall" + GameManager.Instance.Floor1FrontWallCounter).AddComponent<DragConstruction> ();
	}
	/// <summary>
	/// Same bowl-and-sander entry as NextWallSet, but it continues to Sander2D and the front-wall
	/// flags.
	/// </summary>
	public void NextFrontSet(){
		ITween.Moves ("Bowl", -3.87f,-2.05f,1,0,iTween.EaseType.easeOutElastic, string.Empty,gameObject);
		ITween.Moves ("Sander", -3.94f,-0.9199998f,1,0,iTween.EaseType.easeOutElastic, "Sander2D",gameObject);
	}
	/// <summary>
	/// Front walls 1–4 put the arrow at (-8.13, -3.11), and walls 5–8 at (0.51, -3.09), matching
	/// the camera pan at wall 5.
	/// </summary>
	void Sander2D(){
		GameManager.Instance.SanderConstruction1Bowl = true;
		if (GameManager.Instance.Floor1FrontWallCounter == 1) {		
			downArrow (-8.13f, -3.11f);
		}
		if (GameManager.Instance.Floor1FrontWallCounter == 2) {
			downArrow (-8.13f, -3.11f);
		}
		if (GameManager.Instance.Floor1FrontWallCounter == 3) {
			downArrow (-8.13f, -3.11f);
		}
		if (GameManager.Instance.Floor1FrontWallCounter == 4) {
			downArrow (-8.13f, -3.11f);
		}
		if (GameManager.Instance.Floor1FrontWallCounter == 5) {		
			downArrow (0.51f, -3.09f);
		}
		if (GameManager.Instance.Floor1FrontWallCounter == 6) {
			downArrow (0.51f, -3.09f);
		}
		if (GameManager.Instance.Floor1FrontWallCounter == 7) {
			downArrow (0.51f, -3.09f);
		}
		if (GameManager.Instance.Floor1FrontWallCounter == 8) {
			downArrow (0.51f, -3.09f);
		}
		GameObject.Find ("Sander").AddComponent<DragConstruction> ();
	}
	/// <summary>
	/// Each of the eight front walls has its own sanding spot; for example, counter 3 gives (-5.89,
	/// -0.92) and counter 8 gives (5.75, -0.97). The wall flag is set after the arrow moves.
	/// </summary>
	public void SandsWallFrontRect(){
		if (GameManager.Instance.Floor1FrontWallCounter == 1) {
			downArrow (-7.05f, -2.88f);
		}
		if (GameManager.Instance.Floor1FrontWallCounter == 2) {
			downArrow (-1.26f, -2.88f);
		}
		if (GameManager.Instance.Floor1FrontWallCounter == 3) {
			downArrow (-5.89f, -0.92f);
		}
		if (GameManager.Instance.Floor1FrontWallCounter == 4) {
			downArrow (-2.87f, -0.92f);
		}
		if (GameManager.Instance.Floor1FrontWallCounter == 5) {
			downArrow (1.24f, -2.89f);
		}
		if (GameManager.Instance.Floor1FrontWallCounter == 6) {
			downArrow (7.13f, -2.89f);
		}
		if (GameManager.Instance.Floor1FrontWallCounter == 7) {
			downArrow (2.59f, -0.97f);
		}
		if (GameManager.Instance.Floor1FrontWallCounter == 8) {
			downArrow (5.75f, -0.97f);
		}
		GameManager.Instance.SanderConstruction1Wall = true;
	}
	public void SandersFront2B(){
		ITween.Moves ("Bowl", -7.28f,-2.05f,1,0,iTween.EaseType.easeInElastic, string.Empty,gameObject);
		ITween.Moves ("Sander",-7.35f,-0.9199998f,1,0,iTween.EaseType.easeInElastic, "NextFrontWallM",gameObject);
	}
	/// <summary>
	/// Front counter above 8 ends the ground floor and sends the camera to the crane. At 5 the
	/// camera pans right first.
	/// </summary>
	void NextFrontWallM(){
		GameManager.Instance.Floor1FrontWallCounter++;
		if (GameManager.Instance.Floor1FrontWallCounter > 8) {
			ITween.Moves ("tk2dCamera",3.12f,0.02f,1,0,iTween.EaseType.linear, "CraneMove",gameObject);
		} else {
			Debug.Log(GameManager.Instance.Floor1FrontWallCounter);
			// Trace: 4→5 takes this branch, and AgainFrontMD then clears the flags and brings
			// FrontWall5 in. 8→9 takes the crane branch above.
			if (GameManager.Instance.Floor1FrontWallCounter == 5) {
				ITween.Moves ("tk2dCamera",4.42f,-3.08f,1,0,iTween.EaseType.linear,"AgainFrontMD",gameObject);
			} else {
				GameManager.Instance.SanderConstruction1Bowl = false;
				GameManager.Instance.SanderConstruction1Wall = false;
				ITween.Moves ("FrontWall" + GameManager.Instance.Floor1FrontWallCounter, -0.53f, -2.10f, 1, 0.5f, iTween.EaseType.easeOutElastic, "WallFrontDDrag",gameObject);
			}
		}
	}
	void AgainFrontMD(){
		GameManager.Instance.SanderConstruction1Bowl = false;
		GameManager.Instance.SanderConstruction1Wall = false;
		ITween.Moves ("FrontWall" + GameManager.Instance.Floor1FrontWallCounter, -0.53f, -2.10f, 1, 0.5f, iTween.EaseType.easeOutElastic, "WallFrontDDrag",gameObject);
	}
	/// <summary>
	/// Brings the crane to (2.54, 3.13). RoofAl runs on arrival.
	/// </summary>
	void CraneMove(){
		ITween.Moves ("Crane",2.54f,3.13f,1,0,iTween.EaseType.linear, "RoofAl",gameObject);	
	}
	/// <summary>
	/// Puts Roof1Set under the Construction object, points the arrow at it and turns its button and
	/// collider on, so the player can now press it.
	/// </summary>
	void RoofAl(){
		GameObject.Find ("Roof1Set").transform.parent=GameObject.Find ("Construction").transform;
		downArrow (3.51f,0.12f);
		GameObject.Find ("Roof1Set").GetComponent<tk2dButton> ().enabled = true;
		GameObject.Find ("Roof1Set").GetComponent<BoxCollider> ().enabled = true;
	}
	/// <summary>
	/// Hides the arrow and turns the roof input off before the move starts, so the roof takes no
	/// second press while it moves. Then it drops Roof1Set with a bounce to Roof1's local position,
	/// read at this moment.
	/// </summary>
	void RoofSet(){
		GameObject.Find ("Arrow").GetComponent<SpriteRenderer> ().color = new Color (1, 1, 1, 0);
		GameObject.Find ("Roof1Set").GetComponent<tk2dButton> ().enabled = false;
		GameObject.Find ("Roof1Set").GetComponent<BoxCollider> ().enabled = false;
		ITween.Moves ("Roof1Set", GameObject.Find ("Roof1").transform.localPosition.x, GameObject.Find ("Roof1").transform.localPosition.y, 1, 0, iTween.EaseType.easeOutBounce, "RoofOff",gameObject);
	}
	/// <summary>
	/// Celebrates the placed roof and swaps the sprites. Unity's integer Random.Range excludes its
	/// upper bound, so these calls pick TaskP1–TaskP17, Front1–Front7 and Task1–Task11. Roof1
	/// becomes opaque and Roof1Set transparent. The crane then leaves to x = 11.23.
	/// </summary>
	void RoofOff(){
		GameObject.Find ("TaskP" + Random.Range (1, 18)).GetComponent<ParticleSystem> ().Play ();
		GameObject.Find ("Front" + Random.Range (1, 8)).GetComponent<AudioSource> ().Play ();
		GameObject.Find ("Task" + Random.Range (1, 12)).GetComponent<AudioSource> ().Play ();
		GameObject.Find ("Roof1").GetComponent<SpriteRenderer> ().color = new Color (1, 1, 1, 1);
		GameObject.Find ("Roof1Set").GetComponent<SpriteRenderer> ().color = new Color (1, 1, 1, 0);
		ITween.Moves ("Crane",11.23f,3.13f,1,0,iTween.EaseType.linear, "SecondRoofAl",gameObject);
	}
	/// <summary>
	/// Makes the second roof piece visible, then pans the camera left. Crane2Move brings the crane
	/// back.
	/// </summary>
	void SecondRoofAl(){
		GameObject.Find ("Roof2Set").GetComponent<SpriteRenderer> ().color = new Color (1, 1, 1, 1);
		ITween.Moves ("tk2dCamera",-3.55f,0.02f,1,0,iTween.EaseType.linear, "Crane2Move",gameObject);	
	}
	void Crane2Move(){
		ITween.Moves ("Crane",2.54f,3.13f,1,0,iTween.EaseType.linear, "Roof2Al",gameObject);	
	}
	/// <summary>
	/// Same as RoofAl for Roof2Set, with the arrow at (-3.13, 0.21).
	/// </summary>
	void Roof2Al(){
		GameObject.Find ("Roof2Set").transform.parent=GameObject.Find ("Construction").transform;
		downArrow (-3.13f, 0.21f);
		GameObject.Find ("Roof2Set").GetComponent<tk2dButton> ().enabled = true;
		GameObject.Find ("Roof2Set").GetComponent<BoxCollider> ().enabled = true;

	}
	/// <summary>
	/// Same as RoofSet, targeting Roof2's local position and continuing to Roof2Off.
	/// </summary>
	void Roof2Set(){
		GameObject.Find ("Arrow").GetComponent<SpriteRenderer> ().color = new Color (1, 1, 1, 0);
		GameObject.Find ("Roof2Set").GetComponent<tk2dButton> ().enabled = false;
		GameObject.Find ("Roof2Set").GetComponent<BoxCollider> ().enabled = false;
		ITween.Moves ("Roof2Set", GameObject.Find ("Roof2").transform.localPosition.x, GameObject.Find ("Roof2").transform.localPosition.y, 1, 0, iTween.EaseType.easeOutBounce, "Roof2Off",gameObject);
	}
	/// <summary>
	/// Same effects as RoofOff, but the crane leaves farther, to x = 15.38, and the chain moves on
	/// to the top floor.
	/// </summary>
	void Roof2Off(){
		GameObject.Find ("TaskP" + Random.Range (1, 18)).GetComponent<ParticleSystem> ().Play ();
		GameObject.Find ("Front" + Random.Range (1, 8)).GetComponent<AudioSource> ().Play ();
		GameObject.Find ("Task" + Random.Range (1, 12)).GetComponent<AudioSource> ().Play ();
		GameObject.Find ("Roof2").GetComponent<SpriteRenderer> ().color = new Color (1, 1, 1, 1);
		GameObject.Find ("Roof2Set").GetComponent<SpriteRenderer> ().color = new Color (1, 1, 1, 0);
		ITween.Moves ("Crane",15.38f,3.13f,1,0,iTween.EaseType.linear, "Camera3M",gameObject);
	}
	/// <summary>
	/// Raises the camera to y = 0.99, where every top-floor step keeps it.
	/// </summary>
	void Camera3M(){
		ITween.Moves ("tk2dCamera",-3.55f,0.99f,1,0,iTween.EaseType.linear, "TopBackWallM",gameObject);	
	}
	/// <summary>
	/// Starts the top floor with the top back wall chosen by TopFloor1BackWallCounter.
	/// </summary>
	void TopBackWallM(){
		ITween.Moves ("TopBackWall" + GameManager.Instance.TopFloor1BackWallCounter, -0.53f, -2.10f, 1, 0.5f, iTween.EaseType.easeOutElastic, "TopWallDrag",gameObject);
	}
	void TopWallDrag(){
		GameObject.Find ("TopBackWall" + GameManager.Instance.TopFloor1BackWallCounter).AddComponent<ButtonEffect> ();
		GameObject.Find ("TopBackWall" + GameManager.Instance.TopFloor1BackWallCounter).AddComponent<DragConstruction> ();
	}
	public void NextTopWallSet(){
		ITween.Moves ("Bowl", -3.87f,-2.05f,1,0,iTween.EaseType.easeOutElastic, string.Empty,gameObject);
		ITween.Moves ("Sander",-3.94f,-0.9199998f,1,0,iTween.EaseType.easeOutElastic, "TopSanderD",gameObject);
	}
	/// <summary>
	/// Top-floor version of SanderD. Walls 1–2 use (-7.39, 0.86) and walls 3–4 use (-0.61, 0.91).
	/// </summary>
	void TopSanderD(){
		GameManager.Instance.TopSanderConstructionBowl = true;
		if (GameManager.Instance.TopFloor1BackWallCounter == 1) {		
			downArrow (-7.39f,0.86f);
		}
		if (GameManager.Instance.TopFloor1BackWallCounter == 2) {
			downArrow (-7.39f,0.86f);
		}
		if (GameManager.Instance.TopFloor1BackWallCounter == 3) {
			downArrow (-0.61f,0.91f);
		}
		if (GameManager.Instance.TopFloor1BackWallCounter == 4) {
			downArrow (-0.61f,0.91f);
		}
		GameObject.Find ("Sander").AddComponent<DragConstruction> ();
	}
	/// <summary>
	/// Sets the top wall flag first, then points the arrow at the spot for the current top back
	/// wall; for example, counter 4 gives (2.56, 1.97).
	/// </summary>
	public void TopSandsWallRect(){
		GameManager.Instance.TopSanderConstructionWall = true;
		if (GameManager.Instance.TopFloor1BackWallCounter == 1) {
			downArrow (-3.031f,1.001f);
		}
		if (GameManager.Instance.TopFloor1BackWallCounter == 2) {
			downArrow (-3.04f,1.97f);
		}
		if (GameManager.Instance.TopFloor1BackWallCounter == 3) {
			downArrow (3.03f,1.04f);
		}
		if (GameManager.Instance.TopFloor1BackWallCounter == 4) {
			downArrow (2.56f,1.97f);
		}
	}
	public void SandersTopB(){
		ITween.Moves ("Bowl", -7.28f,-2.05f,1,0,iTween.EaseType.easeInElastic, string.Empty,gameObject);
		ITween.Moves ("Sander",-7.35f,-0.9199998f,1,0,iTween.EaseType.easeInElastic, "NextTopWallM",gameObject);
	}
	/// <summary>
	/// Same counter logic as NextWallM with the top counter: it pans at 3 to (3.2, 0.99) and goes
	/// to the top mini game once the counter passes 4.
	/// </summary>
	void NextTopWallM(){
		GameManager.Instance.TopFloor1BackWallCounter++;
		if (GameManager.Instance.TopFloor1BackWallCounter>4) {
			Debug.Log("    asasasasa");
			ITween.Moves ("tk2dCamera",-4.16f,0.99f,1,0,iTween.EaseType.linear, "TopMiniGameMove",gameObject);
		} else {
			Debug.Log(GameManager.Instance.TopFloor1BackWallCounter);
			if (GameManager.Instance.TopFloor1BackWallCounter == 3) {
				ITween.Moves ("tk2dCamera",3.2f,0.99f,1,0,iTween.EaseType.linear,"AgainTopD",gameObject);
			} else {
				GameManager.Instance.TopSanderConstructionBowl = false;
				GameManager.Instance.TopSanderConstructionWall = false;
				ITween.Moves ("TopBackWall" + GameManager.Instance.TopFloor1BackWallCounter, -0.53f, -2.10f, 1, 0.5f, iTween.EaseType.easeOutElastic, "TopWallDrag",gameObject);
			}
		}
	}
	void AgainTopD(){
		GameManager.Instance.TopSanderConstructionBowl = false;
		GameManager.Instance.TopSanderConstructionWall = false;
		ITween.Moves ("TopBackWall" + GameManager.Instance.TopFloor1BackWallCounter, -0.53f, -2.10f, 1, 0.5f, iTween.EaseType.easeOutElastic, "TopWallDrag",gameObject);
	}
	/// <summary>
	/// Same reset as MiniGameMove, but the chain continues through the Top* methods and
	/// TopMiniPartCount, so the ground-floor counters are left untouched.
	/// </summary>
	public void TopMiniGameMove(){
		for (int i = 1; i <= 4; i++) {
			GameObject.Find ("Mini" + i).transform.localPosition = new Vector3 (-11.89f, -0.2f, 10);
			GameObject.Find ("Mini" + i).GetComponent<SpriteRenderer> ().color = new Color (1, 1, 1, 1);
			GameObject.Find ("MiniSet" + i).GetComponent<SpriteRenderer> ().color = new Color (1, 1, 1, 0);
		}
		ITween.Moves ("MiniGame", 0, 0f, 0.5f,0.5f, iTween.EaseType.linear, "TopSmallPieceM", gameObject);

	}
	/// <summary>
	/// TopMiniPartCount is set to 1 in Start, and again in NextTopSideSet before the second top round.
	/// </summary>
	void TopSmallPieceM(){
		ITween.Moves ("Mini" + GameManager.Instance.TopMiniPartCount, -3.78f, -1.89f, 1, 0.5f, iTween.EaseType.easeOutElastic, "TopSmallPieceD",gameObject);
	}
	/// <summary>
	/// Raises SecondMini rather than FirstMini, which separates the top-floor rounds from the
	/// ground-floor ones.
	/// </summary>
	void TopSmallPieceD(){
		GameManager.Instance.SecondMini=true;
		GameObject.Find ("Mini" + GameManager.Instance.TopMiniPartCount).AddComponent<ButtonEffect> ();
		GameObject.Find ("Mini" + GameManager.Instance.TopMiniPartCount).AddComponent<DragConstruction> ();
	}
	/// <summary>
	/// Same stepping as NextMiniSet on TopMiniPartCount. After piece 4, the chain goes to TopSidsM.
	/// </summary>
	public void TopNextMiniSet(){
		GameManager.Instance.TopMiniPartCount++;
		if (GameManager.Instance.TopMiniPartCount > 4) {
			Debug.Log ("Next");
			ITween.Moves ("MiniGame", -12.68f, 0f, 0.5f,0.5f, iTween.EaseType.linear,"TopSidsM" ,gameObject);

		} else {
			ITween.Moves ("Mini" + GameManager.Instance.TopMiniPartCount, -3.78f, -1.89f, 1, 0.5f, iTween.EaseType.easeOutElastic, "TopSmallPieceD",gameObject);
		}
	}
	void TopSidsM(){
		ITween.Moves ("TopSideWall" +	GameManager.Instance.TopFloor1SideWallCounter, 3.77f, -0.6900005f, 1, 0.5f, iTween.EaseType.easeOutElastic, "TopSideD",gameObject);
	}
	void TopSideD(){
		GameObject.Find ("TopSideWall" + GameManager.Instance.TopFloor1SideWallCounter).AddComponent<ButtonEffect> ();
		GameObject.Find ("TopSideWall" + GameManager.Instance.TopFloor1SideWallCounter).AddComponent<DragConstruction> ();
	}
	/// <summary>
	/// Mirrors NextSideSet. Value 2 reruns the top mini game, and value 3 moves on to the top front
	/// walls.
	/// </summary>
	public void NextTopSideSet(){
		GameManager.Instance.TopFloor1SideWallCounter++;
		if (GameManager.Instance.TopFloor1SideWallCounter > 2) {
			Debug.Log ("Next");
			ITween.Moves ("tk2dCamera",-4.16f,0.99f,1,0,iTween.EaseType.linear,"TopFrontWallsMove" ,gameObject);
		} else if (GameManager.Instance.TopFloor1SideWallCounter ==2){	
			GameManager.Instance.TopMiniPartCount=1;
			ITween.Moves ("tk2dCamera",4.77f,0.99f,1,0,iTween.EaseType.linear,"TopMiniGameMove",gameObject);
		}
	}
	/// <summary>
	/// The top front walls are not counter-driven. Four fixed names, TopFrontWall1 to
	/// TopFrontWall4, follow a hand-written chain, and each sanding spot has its own pair of Front
	/// flags.
	/// </summary>
	void TopFrontWallsMove(){
		ITween.Moves ("TopFrontWall1",  -0.53f, -2.10f, 1, 0.5f, iTween.EaseType.easeOutElastic,"TopWallFrontDDrag",gameObject);
	}
	void TopWallFrontDDrag(){
		GameObject.Find ("TopFrontWall1").AddComponent<ButtonEffect> ();
		GameObject.Find ("TopFrontWall1").AddComponent<DragConstruction> ();
	}
	public void NextTopFrontSet(){
		ITween.Moves ("Bowl", -3.87f,-2.05f,1,0,iTween.EaseType.easeOutElastic, string.Empty,gameObject);
		ITween.Moves ("Sander", -3.94f,-0.9199998f,1,0,iTween.EaseType.easeOutElastic, "SanderFront1D",gameObject);
	}
	/// <summary>
	/// Sets Front1Bowl, points the arrow and lets the sander be dragged for the first spot on top
	/// front wall 1.
	/// </summary>
	void SanderFront1D(){
		GameManager.Instance.SanderConstructionFront1Bowl = true;
		downArrow (-8.05f, 0.84f);
		GameObject.Find ("Sander").AddComponent<DragConstruction> ();
	}
	/// <summary>
	/// The first sanding spot on top front wall 1. SandersAgain2FrontD sends the player back to the
	/// bowl for the second spot.
	/// </summary>
	public void TopSandsWallFront1Rect(){
		GameManager.Instance.SanderConstructionFront1Wall = true;
		downArrow (-7.06f, 0.99f);
	}
	/// <summary>
	/// Second bowl visit on top front wall 1. It sets Front2Bowl and moves the arrow to (-7.98,
	/// -0.32); the sander is not re-added here.
	/// </summary>
	public void SandersAgain2FrontD(){
		GameManager.Instance.SanderConstructionFront2Bowl = true;
		downArrow (-7.98f, -0.32f);
	}
	/// <summary>
	/// Second sanding spot on wall 1, at (-0.93, 1.01).
	/// </summary>
	public void TopSandsWallFront2Rect(){
		GameManager.Instance.SanderConstructionFront2Wall = true;
		downArrow (-0.93f, 1.01f);
	}
	/// <summary>
	/// Sends the bowl and sander out, then brings in TopFrontWall2.
	/// </summary>
	public void Sander1FrontBM(){
		ITween.Moves ("Bowl", -7.28f,-2.05f,1,0,iTween.EaseType.easeInElastic, string.Empty,gameObject);
		ITween.Moves ("Sander",-7.35f,-0.9199998f,1,0,iTween.EaseType.easeInElastic, "NextFront2WallM",gameObject);
	}
	void NextFront2WallM(){
		ITween.Moves ("TopFrontWall2", -0.53f, -2.10f, 1, 0.5f, iTween.EaseType.easeOutElastic, "TopWallFrontD2Drag",gameObject);
	}
	void TopWallFrontD2Drag(){
		GameObject.Find ("TopFrontWall2").AddComponent<ButtonEffect> ();
		GameObject.Find ("TopFrontWall2").AddComponent<DragConstruction> ();
	}
	public void NextTopFront2Set(){
		ITween.Moves ("Bowl", -3.87f,-2.05f,1,0,iTween.EaseType.easeOutElastic, string.Empty,gameObject);
		ITween.Moves ("Sander", -3.94f,-0.9199998f,1,0,iTween.EaseType.easeOutElastic, "SanderFront2D",gameObject);
	}
	/// <summary>
	/// Wall 2 has a single spot, tracked by the Front3 flags.
	/// </summary>
	void SanderFront2D(){
		GameManager.Instance.SanderConstructionFront3Bowl = true;
		downArrow (-8.05f, 0.89f);
		GameObject.Find ("Sander").AddComponent<DragConstruction> ();
	}
	public void TopSandsWallFront3Rect(){
		GameManager.Instance.SanderConstructionFront3Wall = true;
		downArrow (-4.17f, 2.87f);
	}
	/// <summary>
	/// After wall 2 the camera pans right to x = 3.38 before TopFrontWall3 enters.
	/// </summary>
	public void Sander2FrontBM(){
		ITween.Moves ("Bowl", -7.28f,-2.05f,1,0,iTween.EaseType.easeInElastic, string.Empty,gameObject);
		ITween.Moves ("Sander",-7.35f,-0.9199998f,1,0,iTween.EaseType.easeInElastic, "RightCameraM",gameObject);
	}
	void RightCameraM(){
		ITween.Moves ("tk2dCamera",3.38f,0.99f,1,0,iTween.EaseType.linear,"TopFrontWalls3Move",gameObject);
	}
	void TopFrontWalls3Move(){
		ITween.Moves ("TopFrontWall3",  -0.53f, -2.10f, 1, 0.5f, iTween.EaseType.easeOutElastic,"TopWallFrontD3Drag",gameObject);
	}
	void TopWallFrontD3Drag(){
		GameObject.Find ("TopFrontWall3").AddComponent<ButtonEffect> ();
		GameObject.Find ("TopFrontWall3").AddComponent<DragConstruction> ();
	}
	public void NextTopFront3Set(){
		ITween.Moves ("Bowl", -3.87f,-2.05f,1,0,iTween.EaseType.easeOutElastic, string.Empty,gameObject);
		ITween.Moves ("Sander", -3.94f,-0.9199998f,1,0,iTween.EaseType.easeOutElastic, "SanderFront4D",gameObject);
	}
	/// <summary>
	/// Wall 3 has two spots. The first uses the Front4 flags, and the second is reached through
	/// SandersAgain5FrontD and TopSandsWallFront5Rect.
	/// </summary>
	void SanderFront4D(){
		GameManager.Instance.SanderConstructionFront4Bowl = true;
		downArrow (-0.46f, 0.92f);
		GameObject.Find ("Sander").AddComponent<DragConstruction> ();
	}
	public void TopSandsWallFront4Rect(){
		downArrow (0.3f, 0.95f);
		GameManager.Instance.SanderConstructionFront4Wall = true;
	}
	/// <summary>
	/// Second bowl visit on wall 3. It moves the arrow to (-0.46, -0.25) and sets Front5Bowl.
	/// </summary>
	public void SandersAgain5FrontD(){
		downArrow (-0.46f, -0.25f);
		GameManager.Instance.SanderConstructionFront5Bowl = true;
	}
	public void TopSandsWallFront5Rect(){
		downArrow (6.7f, 0.95f);
		GameManager.Instance.SanderConstructionFront5Wall = true;
	}
	/// <summary>
	/// Sends the bowl and sander out, then brings in the last top front wall.
	/// </summary>
	public void Sander3FrontBM(){
		ITween.Moves ("Bowl", -7.28f,-2.05f,1,0,iTween.EaseType.easeInElastic, string.Empty,gameObject);
		ITween.Moves ("Sander",-7.35f,-0.9199998f,1,0,iTween.EaseType.easeInElastic, "LastFrontWalM",gameObject);
	}
	void LastFrontWalM(){
		ITween.Moves ("TopFrontWall4",  -0.53f, -2.10f, 1, 0.5f, iTween.EaseType.easeOutElastic,"TopWallFrontD4Drag",gameObject);
	}
	void TopWallFrontD4Drag(){
		GameObject.Find ("TopFrontWall4").AddComponent<ButtonEffect> ();
		GameObject.Find ("TopFrontWall4").AddComponent<DragConstruction> ();
	}
	public void NextTopFront4Set(){
		ITween.Moves ("Bowl", -3.87f,-2.05f,1,0,iTween.EaseType.easeOutElastic, string.Empty,gameObject);
		ITween.Moves ("Sander", -3.94f,-0.9199998f,1,0,iTween.EaseType.easeOutElastic, "SanderFront5D",gameObject);
	}
	/// <summary>
	/// Wall 4 has one spot. It sets Front6Bowl, which pairs with Front6Wall in
	/// TopSandsWallFront6Rect.
	/// </summary>
	void SanderFront5D(){
		GameManager.Instance.SanderConstructionFront6Bowl = true;
		downArrow (-0.55f, 0.86f);
		GameObject.Find ("Sander").AddComponent<DragConstruction> ();
	}
	public void TopSandsWallFront6Rect(){
		downArrow (3.41f, 2.83f);
		GameManager.Instance.SanderConstructionFront6Wall = true;
	}
	/// <summary>
	/// Final sander exit. It continues to the camera move for the third roof.
	/// </summary>
	public void Sander6FrontBM(){
		ITween.Moves ("Bowl", -7.28f,-2.05f,1,0,iTween.EaseType.easeInElastic, string.Empty,gameObject);
		ITween.Moves ("Sander",-7.35f,-0.9199998f,1,0,iTween.EaseType.easeInElastic, "NextCamraM",gameObject);
	}
	/// <summary>
	/// Moves the camera to (0, 3.94), above the top floor.
	/// </summary>
	void NextCamraM(){
		ITween.Moves ("tk2dCamera",0,3.94f,1,0,iTween.EaseType.linear, "Crane3M",gameObject);
	}
	/// <summary>
	/// Makes Roof3Set visible only now, since Start left it transparent, then brings the crane in.
	/// </summary>
	void Crane3M(){
		GameObject.Find ("Roof3Set").GetComponent<SpriteRenderer> ().color = new Color (1, 1, 1, 1);
		ITween.Moves ("Crane",2.54f,3.13f,1,0,iTween.EaseType.linear, "Roof3Al",gameObject);	
	}
	/// <summary>
	/// Same as RoofAl for Roof3Set, with the arrow at (0.49, 4.22).
	/// </summary>
	void Roof3Al(){
		GameObject.Find ("Roof3Set").transform.parent=GameObject.Find ("Construction").transform;
		downArrow (0.49f, 4.22f);
		GameObject.Find ("Roof3Set").GetComponent<tk2dButton> ().enabled = true;
		GameObject.Find ("Roof3Set").GetComponent<BoxCollider> ().enabled = true;

	}
	/// <summary>
	/// Same as RoofSet, targeting Roof3's local position and continuing to Roof3Off.
	/// </summary>
	void Roof3Set(){
		GameObject.Find ("Arrow").GetComponent<SpriteRenderer> ().color = new Color (1, 1, 1, 0);
		GameObject.Find ("Roof3Set").GetComponent<tk2dButton> ().enabled = false;
		GameObject.Find ("Roof3Set").GetComponent<BoxCollider> ().enabled = false;
		ITween.Moves ("Roof3Set", GameObject.Find ("Roof3").transform.localPosition.x, GameObject.Find ("Roof3").transform.localPosition.y, 1, 0, iTween.EaseType.easeOutBounce, "Roof3Off",gameObject);
	}
	/// <summary>
	/// Same effects as RoofOff. The crane then leaves, and NextBtn ends the chain.
	/// </summary>
	void Roof3Off(){
		GameObject.Find ("TaskP" + Random.Range (1, 18)).GetComponent<ParticleSystem> ().Play ();
		GameObject.Find ("Front" + Random.Range (1, 8)).GetComponent<AudioSource> ().Play ();
		GameObject.Find ("Task" + Random.Range (1, 12)).GetComponent<AudioSource> ().Play ();
		GameObject.Find ("Roof3").GetComponent<SpriteRenderer> ().color = new Color (1, 1, 1, 1);
		GameObject.Find ("Roof3Set").GetComponent<SpriteRenderer> ().color = new Color (1, 1, 1, 0);
		ITween.Moves ("Crane",11.23f,3.13f,1,0,iTween.EaseType.linear, "NextBtn",gameObject);
	}
	/// <summary>
	/// Final celebration. TaskBack is picked from 1–3 because Random.Range excludes 4. The NextBtn
	/// object then slides into view with no follow-on method.
	/// </summary>
	void NextBtn(){
		GameObject.Find ("TaskP" + Random.Range (1, 18)).GetComponent<ParticleSystem> ().Play ();
		GameObject.Find ("Front" + Random.Range (1, 8)).GetComponent<AudioSource> ().Play ();
		GameObject.Find ("TaskBack" + Random.Range (1, 4)).GetComponent<AudioSource> ().Play ();
		ITween.Moves ("NextBtn", 3.17253f,-2.099254f, 1, 0.5f, iTween.EaseType.easeOutElastic, string.Empty,gameObject);
	}
	/// <summary>
	/// Loads the scene at build index 6.
	/// </summary>
	void NextScene(){
		SceneManager.LoadScene (6);
	}
	/// <summary>
	/// Forces landscape orientation on every frame while this component is active.
	/// </summary>
	void Update () {
		Screen.orientation = ScreenOrientation.Landscape;
	}
}
