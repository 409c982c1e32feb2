/*
 * Runs a chair-assembly scene: Start applies the saved wall paints, resets two GameManager
 * counters and slides the first chair part in, and each finished tween names the next method to
 * run. NextChairPart steps through parts 1 to 10, then enables ScrewBtn. ScrewBtns, HammerD,
 * HammerRot and the hammer methods form one chain per screw, linked by the method names given as
 * "oncomplete". AgainWoodD ends each screw and, after four, moves Grid and brings in NextBtn.
 * Renaming any of these methods means updating the strings that name it.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class Chair : MonoBehaviour {

	/// <summary>
	/// Wrapper whose Moves and Scales calls here take an object name, two values, a time, a delay,
	/// an ease, a completion method name and this object as the target.
	/// </summary>
	iTweens ITween = new iTweens();

	/// <summary>
	/// Only one arrow effect is left on Arrow: any Down or Left effect is removed before a new
	/// DownArrowEffect is added. The arrow stays transparent while it is stopped and moved, so it
	/// never shows at its old spot.
	/// </summary>
	public void downArrow(float pX, float pY) {
		GameObject.Find("Arrow").GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 0f);
		iTween.Stop(GameObject.Find("Arrow"));
		if(GameObject.Find("Arrow").GetComponent<DownArrowEffect>() != null) {
			// Destroy is deferred to the end of the frame, so the old and new effect components
			// share this frame.
			Destroy(GameObject.Find("Arrow").GetComponent<DownArrowEffect>());
		}
		if(GameObject.Find("Arrow").GetComponent<LeftArrowEffect>() != null) {
			Destroy(GameObject.Find("Arrow").GetComponent<LeftArrowEffect>());
		}
		GameObject.Find("Arrow").transform.position = new Vector2(pX, pY);
		GameObject.Find("Arrow").AddComponent<DownArrowEffect>();
		GameObject.Find("Arrow").GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 1f);
	}

	void Start () {
		// Both counters start at 1 because "ChairPartSet", "Screw" and similar lookups append the
		// count, and the first objects end in 1.
		GameManager.Instance.ChairPartCount = 1;
		GameManager.Instance.HammerCount = 1;
		// The paint index is appended to a Resources path. For example, PaintBack 3 loads
		// "Texture/ClassPaint/back-wall/BackPaint3".
		GameObject.Find("BackPaint").GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("Texture/ClassPaint/back-wall/BackPaint" + GameManager.Instance.PaintBack);
		GameObject.Find("Side1Paint").GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("Texture/ClassPaint/side-wall/SidePaint" + GameManager.Instance.PaintSide);
		GameObject.Find("Side2Paint").GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("Texture/ClassPaint/side-wall/RightSide" + GameManager.Instance.PaintSide);
		// The screw button stays off until all ten parts are placed.
		GameObject.Find("ScrewBtn").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find("ScrewBtn").GetComponent<BoxCollider>().enabled = false;
		// Part 1 tweens to (2.73, -0.74) after a 0.5 delay, and PartDrag runs when it arrives.
		ITween.Moves("ChairPartSet" + GameManager.Instance.ChairPartCount, 2.73f, -0.74f, 1.0f, 0.5f, iTween.EaseType.easeOutElastic, "PartDrag", this.gameObject);
	}

	/// <summary>
	/// Reads ChairPartCount when the tween ends, so the count must not change between the Moves
	/// call and this callback.
	/// </summary>
	void PartDrag() {
		GameObject.Find("ChairPartSet" + GameManager.Instance.ChairPartCount).AddComponent<ButtonEffect>();
		GameObject.Find("ChairPartSet" + GameManager.Instance.ChairPartCount).AddComponent<DragChair>();
	}

	public void NextChairPart() {
		GameManager.Instance.ChairPartCount += 1;
		// After the tenth part the count becomes 11, so the screw button is enabled instead of
		// moving a nonexistent ChairPartSet11.
		if(GameManager.Instance.ChairPartCount > 10) {
			GameObject.Find("ScrewBtn").AddComponent<ButtonEffect>();
			GameObject.Find("ScrewBtn").GetComponent<tk2dButton>().enabled = true;
			GameObject.Find("ScrewBtn").GetComponent<BoxCollider>().enabled = true;
		} else {
			ITween.Moves("ChairPartSet" + GameManager.Instance.ChairPartCount, 2.73f, -0.74f, 1.0f, 0.5f, iTween.EaseType.easeOutElastic, "PartDrag", this.gameObject);
		}
	}

	/// <summary>
	/// Turns the screw button off first, so it cannot restart the chain while a screw is being
	/// driven.
	/// </summary>
	void ScrewBtns() {
		Destroy(GameObject.Find("ScrewBtn").GetComponent<ButtonEffect>());
		iTween.Stop(GameObject.Find("ScrewBtn"));
		GameObject.Find("ScrewBtn").transform.localRotation = Quaternion.Euler(0f, 0f, 0f);
		GameObject.Find("ScrewBtn").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find("ScrewBtn").GetComponent<BoxCollider>().enabled = false;

		GameObject.Find("DefaultScrew").GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 1f);
		// DefaultScrew appears at a fixed start point and bounces to the local position of
		// Screw{HammerCount}. HammerD runs when it lands.
		GameObject.Find("DefaultScrew").transform.localPosition = new Vector3(-0.49f, 4.57f, 0f);
		ITween.Moves("DefaultScrew", GameObject.Find("Screw" + GameManager.Instance.HammerCount).transform.localPosition.x, GameObject.Find("Screw" + GameManager.Instance.HammerCount).transform.localPosition.y, 1f, 0f, iTween.EaseType.easeOutBounce, "HammerD", this.gameObject);
	}

	void HammerD() {
		// The moving DefaultScrew is hidden and the fixed Screw{n} is shown in its place, so the
		// hammer acts on the per-slot object.
		GameObject.Find("DefaultScrew").GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 0f);
		GameObject.Find("Screw" + GameManager.Instance.HammerCount).GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 1f);
		downArrow(-3.95f, 0.78f);
		GameObject.Find("Hammer").AddComponent<DragChair>();
	}

	/// <summary>
	/// Starts seven strikes. Each "R" step plays the hit sound and rotates the hammer to z 0. Each
	/// "BR" step changes the screw and rotates the hammer back to 29.
	/// </summary>
	public void HammerRot() {
		GameObject.Find("H").GetComponent<AudioSource>().Play();
		iTween.RotateTo(GameObject.Find("Hammer"), iTween.Hash("z", 0f, "time", .2f, "easetype", iTween.EaseType.linear, "oncomplete", "hammer1BR", "oncompletetarget", gameObject));
	}

	void hammer1BR() {
		// Steps one to six swap in sprites screw-5 to screw-10 and lower the hammer 0.109 each, a
		// total drop of 0.654.
		GameObject.Find("Screw" + GameManager.Instance.HammerCount).GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("Texture/Table/screw-5");
		GameObject.Find("Hammer").transform.localPosition = new Vector3(GameObject.Find("Hammer").transform.localPosition.x, GameObject.Find("Hammer").transform.localPosition.y - .109f, 0);
		iTween.RotateTo(GameObject.Find("Hammer"), iTween.Hash("z", 29f, "time", .2f, "easetype", iTween.EaseType.linear, "oncomplete", "hammer2R", "oncompletetarget", gameObject));
	}

	void hammer2R() {
		GameObject.Find("H").GetComponent<AudioSource>().Play();
		iTween.RotateTo(GameObject.Find("Hammer"), iTween.Hash("z", 0f, "time", .2f, "easetype", iTween.EaseType.linear, "oncomplete", "hammer2BR", "oncompletetarget", gameObject));
	}

	void hammer2BR() {
		GameObject.Find("Screw" + GameManager.Instance.HammerCount).GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("Texture/Table/screw-6");
		GameObject.Find("Hammer").transform.localPosition = new Vector3(GameObject.Find("Hammer").transform.localPosition.x, GameObject.Find("Hammer").transform.localPosition.y - .109f, 0);
		iTween.RotateTo(GameObject.Find("Hammer"), iTween.Hash("z", 29f, "time", .2f, "easetype", iTween.EaseType.linear, "oncomplete", "hammer3R", "oncompletetarget", gameObject));
	}

	void hammer3R() {
		GameObject.Find("H").GetComponent<AudioSource>().Play();
		iTween.RotateTo(GameObject.Find("Hammer"), iTween.Hash("z", 0f, "time", .2f, "easetype", iTween.EaseType.linear, "oncomplete", "hammer3BR", "oncompletetarget", gameObject));
	}

	void hammer3BR() {
		GameObject.Find("Screw" + GameManager.Instance.HammerCount).GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("Texture/Table/screw-7");
		GameObject.Find("Hammer").transform.localPosition = new Vector3(GameObject.Find("Hammer").transform.localPosition.x, GameObject.Find("Hammer").transform.localPosition.y - .109f, 0);
		iTween.RotateTo(GameObject.Find("Hammer"), iTween.Hash("z", 29f, "time", .2f, "easetype", iTween.EaseType.linear, "oncomplete", "hammer4R", "oncompletetarget", gameObject));
	}

	void hammer4R() {
		GameObject.Find("H").GetComponent<AudioSource>().Play();
		iTween.RotateTo(GameObject.Find("Hammer"), iTween.Hash("z", 0f, "time", .2f, "easetype", iTween.EaseType.linear, "oncomplete", "hammer4BR", "oncompletetarget", gameObject));
	}

	void hammer4BR() {
		GameObject.Find("Screw" + GameManager.Instance.HammerCount).GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("Texture/Table/screw-8");
		GameObject.Find("Hammer").transform.localPosition = new Vector3(GameObject.Find("Hammer").transform.localPosition.x, GameObject.Find("Hammer").transform.localPosition.y - .109f, 0);
		iTween.RotateTo(GameObject.Find("Hammer"), iTween.Hash("z", 29f, "time", .2f, "easetype", iTween.EaseType.linear, "oncomplete", "hammer5R", "oncompletetarget", gameObject));
	}

	void hammer5R() {
		GameObject.Find("H").GetComponent<AudioSource>().Play();
		iTween.RotateTo(GameObject.Find("Hammer"), iTween.Hash("z", 0f, "time", .2f, "easetype", iTween.EaseType.linear, "oncomplete", "hammer5BR", "oncompletetarget", gameObject));
	}

	void hammer5BR() {
		GameObject.Find("Screw" + GameManager.Instance.HammerCount).GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("Texture/Table/screw-9");
		GameObject.Find("Hammer").transform.localPosition = new Vector3(GameObject.Find("Hammer").transform.localPosition.x, GameObject.Find("Hammer").transform.localPosition.y - .109f, 0);
		iTween.RotateTo(GameObject.Find("Hammer"), iTween.Hash("z", 29f, "time", .2f, "easetype", iTween.EaseType.linear, "oncomplete", "hammer6R", "oncompletetarget", gameObject));
	}

	void hammer6R() {
		GameObject.Find("H").GetComponent<AudioSource>().Play();
		iTween.RotateTo(GameObject.Find("Hammer"), iTween.Hash("z", 0f, "time", .2f, "easetype", iTween.EaseType.linear, "oncomplete", "hammer6BR", "oncompletetarget", gameObject));
	}

	void hammer6BR() {
		GameObject.Find("Screw" + GameManager.Instance.HammerCount).GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("Texture/Table/screw-10");
		GameObject.Find("Hammer").transform.localPosition = new Vector3(GameObject.Find("Hammer").transform.localPosition.x, GameObject.Find("Hammer").transform.localPosition.y - .109f, 0);
		iTween.RotateTo(GameObject.Find("Hammer"), iTween.Hash("z", 29f, "time", .2f, "easetype", iTween.EaseType.linear, "oncomplete", "hammer7R", "oncompletetarget", gameObject));
	}

	void hammer7R() {
		GameObject.Find("H").GetComponent<AudioSource>().Play();
		iTween.RotateTo(GameObject.Find("Hammer"), iTween.Hash("z", 0f, "time", .2f, "easetype", iTween.EaseType.linear, "oncomplete", "hammer7BR", "oncompletetarget", gameObject));
	}

	void hammer7BR() {
		// The seventh strike hides the screw instead of swapping its sprite and does not lower the
		// hammer.
		GameObject.Find("Screw" + GameManager.Instance.HammerCount).GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 0f);
		iTween.RotateTo(GameObject.Find("Hammer"), iTween.Hash("z", 29f, "time", .2f, "easetype", iTween.EaseType.linear, "oncomplete", "HammerBMF", "oncompletetarget", gameObject));
	}

	void HammerBMF() {
		// Random.Range with ints excludes the upper bound: TaskP1 to TaskP17, Front1 to Front7 and
		// Task1 to Task11.
		GameObject.Find("TaskP" + Random.Range(1, 18)).GetComponent<ParticleSystem>().Play();
		GameObject.Find("Front" + Random.Range(1, 8)).GetComponent<AudioSource>().Play();
		GameObject.Find("Task" + Random.Range(1, 12)).GetComponent<AudioSource>().Play();
		// The hammer bounces back to (-0.34, 0.01) before it is reset for the next screw.
		ITween.Moves("Hammer", -0.34f, 0.01f, 1f, 0f, iTween.EaseType.easeOutBounce, "HammerScaleSet", this.gameObject);
	}

	void HammerScaleSet() {
		// The scale tween has no callback. The rotation to z 62.34 runs at the same time and alone
		// continues the chain.
		ITween.Scales("Hammer", 1f, 1f, .2f, 0f, iTween.EaseType.easeOutElastic, string.Empty, this.gameObject);
		iTween.RotateTo(GameObject.Find("Hammer"), iTween.Hash("z", 62.34f, "time", .2f, "easetype", iTween.EaseType.easeOutElastic, "oncomplete", "AgainWoodD", "oncompletetarget", gameObject));
	}

	void AgainWoodD() {
		// The count is raised only when a screw is finished, so Screw{n} lookups in the chain use
		// the same n throughout.
		GameManager.Instance.HammerCount += 1;
		// After the fourth screw the count is 5, so the celebration runs and Grid moves off
		// instead of re-enabling the button.
		if(GameManager.Instance.HammerCount > 4) {
			GameObject.Find("TaskP" + Random.Range(1, 18)).GetComponent<ParticleSystem>().Play();
			GameObject.Find("Front" + Random.Range(1, 8)).GetComponent<AudioSource>().Play();
			GameObject.Find("Task" + Random.Range(1, 12)).GetComponent<AudioSource>().Play();
			ITween.Moves("Grid", 5.67f, -0.4f, 1f, 0f, iTween.EaseType.easeInBounce, "NextBtn", this.gameObject);
		} else {
			GameObject.Find("ScrewBtn").AddComponent<ButtonEffect>();
			GameObject.Find("ScrewBtn").GetComponent<tk2dButton>().enabled = true;
			GameObject.Find("ScrewBtn").GetComponent<BoxCollider>().enabled = true;
		}
	}

	void NextBtn() {
		GameObject.Find("TaskP" + Random.Range(1, 18)).GetComponent<ParticleSystem>().Play();
		GameObject.Find("Front" + Random.Range(1, 8)).GetComponent<AudioSource>().Play();
		// TaskBack1 to TaskBack3 can be picked, because the upper bound is excluded.
		GameObject.Find("TaskBack" + Random.Range(1, 4)).GetComponent<AudioSource>().Play();
		// NextBtn slides in after a 0.5 delay with no callback.
		ITween.Moves("NextBtn", 3.23f, -1.97f, 1f, 0.5f, iTween.EaseType.easeOutElastic, string.Empty, this.gameObject);
	}

	void NextScene() {
		// Loads the scene at build index 11, so it depends on the Build Settings order.
		SceneManager.LoadScene(11);
	}

	void Update() {
		// Landscape-left is set again every frame, so the screen is held in that orientation.
		Screen.orientation = ScreenOrientation.LandscapeLeft;
	}
}
