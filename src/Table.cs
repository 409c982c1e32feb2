/*
 * Runs a table-building sequence driven by two GameManager counters: TablePartCount brings Part1
 * to Part5 in one at a time, and HammerCount picks which of Screw1 to Screw4 is being driven. Each
 * step chains to the next by naming a method of this class as the completion callback of an iTween
 * or ITween animation on this object. The order of calls therefore lives in those strings, and
 * renaming a method breaks the chain. After the fifth part the screw button is enabled. Each screw
 * is placed and then hammered in seven strikes, and the button returns until all four screws are
 * done.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class Table : MonoBehaviour {
	/// <summary>
	/// Helper whose Moves and Scales calls take a scene object name, target values and the name of
	/// a method on this object to run afterwards.
	/// </summary>
	iTweens ITween = new iTweens();

	/// <summary>
	/// Reuses the single scene object named Arrow. It is made transparent, its tweens are stopped
	/// and any DownArrowEffect or LeftArrowEffect is removed so that two effects never stack. It is
	/// then moved to (pX, pY), given a fresh DownArrowEffect and made opaque again, so the jump is
	/// never shown.
	/// </summary>
	public void downArrow(float pX , float pY) {
		GameObject.Find("Arrow").GetComponent<SpriteRenderer>().color = new Color(1,1,1,0);
		iTween.Stop(GameObject.Find("Arrow"));
		if(GameObject.Find("Arrow").GetComponent<DownArrowEffect>()!=null)
			Destroy(GameObject.Find("Arrow").GetComponent<DownArrowEffect>());
		if(GameObject.Find("Arrow").GetComponent<LeftArrowEffect>()!=null)
			Destroy(GameObject.Find("Arrow").GetComponent<LeftArrowEffect>());
		GameObject.Find("Arrow").transform.position = new Vector2(pX,pY);
		GameObject.Find("Arrow").AddComponent<DownArrowEffect>();
		GameObject.Find("Arrow").GetComponent<SpriteRenderer>().color = new Color(1,1,1,1);
	}
	/// <summary>
	/// Both counters are reset to 1, so the sequence starts at Part1 and Screw1 whatever values
	/// GameManager held before.
	/// </summary>
	void Start () {
		GameManager.Instance.TablePartCount = 1;
		GameManager.Instance.HammerCount = 1;
		// Wall sprites come from Resources paths that end in the chosen paint number; for example,
		// PaintBack 3 loads Texture/ClassPaint/back-wall/BackPaint3. Both side walls use
		// PaintSide, each with its own file name prefix.
		GameObject.Find("BackPaint").GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("Texture/ClassPaint/back-wall/BackPaint" + GameManager.Instance.PaintBack);
		GameObject.Find("Side1Paint").GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("Texture/ClassPaint/side-wall/SidePaint" + GameManager.Instance.PaintSide);
		GameObject.Find("Side2Paint").GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("Texture/ClassPaint/side-wall/RightSide" + GameManager.Instance.PaintSide);
		// The screw button stays unclickable, with both its tk2dButton and its collider off, until
		// all five parts are placed.
		GameObject.Find("ScrewBtn").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find("ScrewBtn").GetComponent<BoxCollider>().enabled = false;

		// Slides Part1 to (0.26, -1.58) and names PartDrag as the follow-up, so the part becomes
		// draggable only after it arrives.
		ITween.Moves("Part" + GameManager.Instance.TablePartCount , 0.26f , -1.58f , 1f ,0.5f,iTween.EaseType.easeOutElastic,"PartDrag",gameObject);

	}


	/// <summary>
	/// Finds the current part by name from TablePartCount, so it must run before NextTablePart
	/// changes the counter. The part gets a wobble and a DragTable.
	/// </summary>
	private void PartDrag() {
		GameObject.Find("Part" + GameManager.Instance.TablePartCount).AddComponent<ButtonEffect>();
		GameObject.Find("Part" + GameManager.Instance.TablePartCount).AddComponent<DragTable>();
	}
	// Update is called once per frame
	void Update () {
		// Landscape left is forced again every frame.
		Screen.orientation = ScreenOrientation.LandscapeLeft;
	}


	/// <summary>
	/// Advances to the next part. The counter runs from 1 to 5, so when the fifth part is done it
	/// becomes 6, and the screw button is enabled with a wobble instead of a Part6 being brought
	/// in.
	/// </summary>
	public void NextTablePart() {
		GameManager.Instance.TablePartCount++;
		if(GameManager.Instance.TablePartCount>5) {
			GameObject.Find("ScrewBtn").AddComponent<ButtonEffect>();
			GameObject.Find("ScrewBtn").GetComponent<tk2dButton>().enabled = true;
			GameObject.Find("ScrewBtn").GetComponent<BoxCollider>().enabled = true;
		}
		else {
			// Each new part arrives at the same spot as Part1 and again ends in PartDrag.
			ITween.Moves("Part" + GameManager.Instance.TablePartCount , 0.26f , -1.58f , 1f ,0.5f,iTween.EaseType.easeOutElastic,"PartDrag",gameObject);
		}
	}

	/// <summary>
	/// Disables the button again and removes its wobble, then resets the rotation that ButtonEffect
	/// and its tween leave behind. It then shows DefaultScrew at a fixed start of (-0.49, 4.57) and
	/// moves it onto the local position of Screw{HammerCount}, ending in HammerD.
	/// </summary>
	private void ScrewBtns() {
		Destroy(GameObject.Find("ScrewBtn").GetComponent<ButtonEffect>());
		iTween.Stop(GameObject.Find("ScrewBtn"));
		GameObject.Find("ScrewBtn").transform.localRotation = Quaternion.Euler(0,0,0);
		GameObject.Find("ScrewBtn").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find("ScrewBtn").GetComponent<BoxCollider>().enabled = false;
		GameObject.Find("DefaultScrew").GetComponent<SpriteRenderer>().color = new Color(1,1,1,1);
		GameObject.Find("DefaultScrew").transform.localPosition = new Vector3(-0.49f,4.57f,0);
		ITween.Moves("DefaultScrew" , GameObject.Find("Screw" + GameManager.Instance.HammerCount).transform.localPosition.x , GameObject.Find("Screw" + GameManager.Instance.HammerCount).transform.localPosition.y , 1f ,0f,iTween.EaseType.easeOutBounce,"HammerD",gameObject);
	}
	/// <summary>
	/// Swaps the moving screw for the slot's own screw sprite, points the arrow at (-3.95, 0.78)
	/// and makes Hammer draggable.
	/// </summary>
	private void HammerD() {
		GameObject.Find("DefaultScrew").GetComponent<SpriteRenderer>().color = new Color(1,1,1,0);		
		GameObject.Find("Screw" + GameManager.Instance.HammerCount).GetComponent<SpriteRenderer>().color = new Color(1,1,1,1);	
		downArrow(-3.95f,0.78f);
		GameObject.Find("Hammer").AddComponent<DragTable>();
	}
	/// <summary>
	/// Starts the hammer chain. Each R step plays the H sound and swings Hammer to z 0 in 0.2 s.
	/// Each BR step shows the next screw frame, lowers Hammer by 0.109 and lifts it back to z 29.
	/// Seven strikes run in all, and frames go from screw-5 to screw-10, so after six strikes
	/// Hammer sits 6 × 0.109 = 0.654 lower.
	/// </summary>
	public void HammerRot() {
		GameObject.Find("H").GetComponent<AudioSource>().Play();
		iTween.RotateTo(GameObject.Find("Hammer") , iTween.Hash("z",0f,"time",0.2f, "easetype", iTween.EaseType.linear,"oncomplete", "hammer1BR","oncompletetarget", gameObject));	
	}
	/// <summary>
	/// The first strike lands and shows frame screw-5; each later BR step follows the same pattern
	/// with the next frame.
	/// </summary>
	private void hammer1BR() {
		GameObject.Find("Screw" + GameManager.Instance.HammerCount).GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("Texture/Table/screw-5");		
		GameObject.Find("Hammer").transform.localPosition = new Vector3(GameObject.Find("Hammer").transform.localPosition.x,GameObject.Find("Hammer").transform.localPosition.y-0.109f,0);
		
		iTween.RotateTo(GameObject.Find("Hammer") , iTween.Hash("z",29f,"time",0.2f, "easetype", iTween.EaseType.linear,"oncomplete", "hammer2R","oncompletetarget", gameObject));	
	}
	private void hammer2R() {
		GameObject.Find("H").GetComponent<AudioSource>().Play();
		iTween.RotateTo(GameObject.Find("Hammer") , iTween.Hash("z",0f,"time",0.2f, "easetype", iTween.EaseType.linear,"oncomplete", "hammer2BR","oncompletetarget", gameObject));	
	}

	private void hammer2BR() {
		GameObject.Find("Screw" + GameManager.Instance.HammerCount).GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("Texture/Table/screw-6");
		GameObject.Find("Hammer").transform.localPosition = new Vector3(GameObject.Find("Hammer").transform.localPosition.x,GameObject.Find("Hammer").transform.localPosition.y-0.109f,0);
		iTween.RotateTo(GameObject.Find("Hammer") , iTween.Hash("z",29f,"time",0.2f, "easetype", iTween.EaseType.linear,"oncomplete", "hammer3R","oncompletetarget", gameObject));	
	}
	private void hammer3R() {
		GameObject.Find("H").GetComponent<AudioSource>().Play();
		iTween.RotateTo(GameObject.Find("Hammer") , iTween.Hash("z",0f,"time",0.2f, "easetype", iTween.EaseType.linear,"oncomplete", "hammer3BR","oncompletetarget", gameObject));	
	}

	private void hammer3BR() {
		GameObject.Find("Screw" + GameManager.Instance.HammerCount).GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("Texture/Table/screw-7");	
		GameObject.Find("Hammer").transform.localPosition = new Vector3(GameObject.Find("Hammer").transform.localPosition.x,GameObject.Find("Hammer").transform.localPosition.y-0.109f,0);
		iTween.RotateTo(GameObject.Find("Hammer") , iTween.Hash("z",29f,"time",0.2f, "easetype", iTween.EaseType.linear,"oncomplete", "hammer4R","oncompletetarget", gameObject));	
	}
	private void hammer4R() {
		GameObject.Find("H").GetComponent<AudioSource>().Play();
		iTween.RotateTo(GameObject.Find("Hammer") , iTween.Hash("z",0f,"time",0.2f, "easetype", iTween.EaseType.linear,"oncomplete", "hammer4BR","oncompletetarget", gameObject));	
	}

	private void hammer4BR() {
		GameObject.Find("Screw" + GameManager.Instance.HammerCount).GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("Texture/Table/screw-8");	
		GameObject.Find("Hammer").transform.localPosition = new Vector3(GameObject.Find("Hammer").transform.localPosition.x,GameObject.Find("Hammer").transform.localPosition.y-0.109f,0);
		iTween.RotateTo(GameObject.Find("Hammer") , iTween.Hash("z",29f,"time",0.2f, "easetype", iTween.EaseType.linear,"oncomplete", "hammer5R","oncompletetarget", gameObject));	
	}
	private void hammer5R() {
		GameObject.Find("H").GetComponent<AudioSource>().Play();
		iTween.RotateTo(GameObject.Find("Hammer") , iTween.Hash("z",0f,"time",0.2f, "easetype", iTween.EaseType.linear,"oncomplete", "hammer5BR","oncompletetarget", gameObject));	
	}

	private void hammer5BR() {
		GameObject.Find("Screw" + GameManager.Instance.HammerCount).GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("Texture/Table/screw-9");	
		GameObject.Find("Hammer").transform.localPosition = new Vector3(GameObject.Find("Hammer").transform.localPosition.x,GameObject.Find("Hammer").transform.localPosition.y-0.109f,0);
		iTween.RotateTo(GameObject.Find("Hammer") , iTween.Hash("z",29f,"time",0.2f, "easetype", iTween.EaseType.linear,"oncomplete", "hammer6R","oncompletetarget", gameObject));	
	}
	private void hammer6R() {
		GameObject.Find("H").GetComponent<AudioSource>().Play();
		iTween.RotateTo(GameObject.Find("Hammer") , iTween.Hash("z",0f,"time",0.2f, "easetype", iTween.EaseType.linear,"oncomplete", "hammer6BR","oncompletetarget", gameObject));	
	}

	private void hammer6BR() {
		GameObject.Find("Screw" + GameManager.Instance.HammerCount).GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("Texture/Table/screw-10");	
		GameObject.Find("Hammer").transform.localPosition = new Vector3(GameObject.Find("Hammer").transform.localPosition.x,GameObject.Find("Hammer").transform.localPosition.y-0.109f,0);
		iTween.RotateTo(GameObject.Find("Hammer") , iTween.Hash("z",29f,"time",0.2f, "easetype", iTween.EaseType.linear,"oncomplete", "hammer7R","oncompletetarget", gameObject));	
	}
	private void hammer7R() {
		GameObject.Find("H").GetComponent<AudioSource>().Play();
		iTween.RotateTo(GameObject.Find("Hammer") , iTween.Hash("z",0f,"time",0.2f, "easetype", iTween.EaseType.linear,"oncomplete", "hammer7BR","oncompletetarget", gameObject));	
	}

	private void hammer7BR() {
		// The seventh strike makes the screw sprite transparent instead of swapping it and does
		// not lower Hammer, then lifts it to z 29 and goes on to HammerBMF.
		GameObject.Find("Screw" + GameManager.Instance.HammerCount).GetComponent<SpriteRenderer>().color = new Color(1,1,1,0);
		iTween.RotateTo(GameObject.Find("Hammer") , iTween.Hash("z",29f,"time",0.2f, "easetype", iTween.EaseType.linear,"oncomplete", "HammerBMF","oncompletetarget", gameObject));	
	}

	private void HammerBMF() {
		// Random.Range with integers excludes the upper bound, so these calls pick TaskP1 to
		// TaskP17, Front1 to Front7 and Task1 to Task11.
		GameObject.Find("TaskP" + Random.Range(1,18)).GetComponent<ParticleSystem>().Play();
		GameObject.Find("Front" + Random.Range(1,8)).GetComponent<AudioSource>().Play();
		GameObject.Find("Task" + Random.Range(1,12)).GetComponent<AudioSource>().Play();
		// Moves Hammer to (-0.34, 0.01), then HammerScaleSet runs.
		ITween.Moves("Hammer" , -0.34f , 0.01f , 1f ,0f,iTween.EaseType.easeOutBounce,"HammerScaleSet",gameObject);
	}

	private void HammerScaleSet() {
		// The scale change has no follow-up; the rotation to z 62.34 carries the chain on to
		// AgainWoodD.
		ITween.Scales("Hammer",1f,1f,0.2f , 0f , iTween.EaseType.easeOutElastic,string.Empty,gameObject);
		iTween.RotateTo(GameObject.Find("Hammer") , iTween.Hash("z",62.34f,"time",0.2f, "easetype", iTween.EaseType.easeOutElastic,"oncomplete", "AgainWoodD","oncompletetarget", gameObject));	
	}
	/// <summary>
	/// Four screws are driven. When the fourth finishes, HammerCount becomes 5 and Grid moves to
	/// (5.67, -0.4) before NextBtn runs. Otherwise the screw button is re-enabled for the next
	/// screw slot.
	/// </summary>
	private void AgainWoodD() {
		GameManager.Instance.HammerCount++;
		if(GameManager.Instance.HammerCount > 4) {
			ITween.Moves("Grid" , 5.67f , -0.4f , 1f ,0f , iTween.EaseType.easeInBounce,"NextBtn",gameObject);
		}
		else {
			GameObject.Find("ScrewBtn").AddComponent<ButtonEffect>();
			GameObject.Find("ScrewBtn").GetComponent<tk2dButton>().enabled = true;
			GameObject.Find("ScrewBtn").GetComponent<BoxCollider>().enabled = true;
		}
	}

	private void NextBtn() {
		GameObject.Find("TaskP" + Random.Range(1,18)).GetComponent<ParticleSystem>().Play();
		GameObject.Find("Front" + Random.Range(1,8)).GetComponent<AudioSource>().Play();
		// TaskBack picks a number from 1 to 3.
		GameObject.Find("TaskBack" + Random.Range(1,4)).GetComponent<AudioSource>().Play();
		// NextBtn moves to (3.23, -1.97) with no follow-up.
		ITween.Moves("NextBtn" , 3.23f , -1.97f , 1f , 0.5f, iTween.EaseType.easeOutElastic,string.Empty,gameObject);
	}
	/// <summary>
	/// Loads the scene at build index 12.
	/// </summary>
	private void NextScene() {
		SceneManager.LoadScene(12);
	}
}
