/*
 * Runs a four-stage wall-painting sequence and then a letter-dragging mini game, using named scene
 * objects and a chain of tweens. Start sets the building's window, door, balcony and decoration
 * sprites from values stored in GameManager, then slides in the colour grid. In each stage the
 * player picks one of four colours: the choice is recorded in GameManager, the matching wall
 * sprite is shown, and a draggable brush is handed over. Each public BrushNB method starts the
 * tween chain to the next stage, where the colour buttons are rewired to that stage's handler.
 * After stage four, a board button fades in a text and opens the mini game, which Update watches
 * until ABCBg holds six children.
 */
using UnityEngine;

public class PaintScene : MonoBehaviour {

	/// <summary>
	/// Root of the mini game. It is hidden in Start and again once the letters are complete, and
	/// only MiniGameShow shows it.
	/// </summary>
	public GameObject MiniGame;
	/// <summary>
	/// Empty until MiniGameShow fills it with the active objects tagged ABC. Update later strips
	/// their drag and collider components.
	/// </summary>
	public GameObject[] abcd;
	/// <summary>
	/// MiniGameShow sets this and Update clears it after presenting the board, so the child-count
	/// check in Update acts at most once per mini game run.
	/// </summary>
	public bool ABCChile;
	/// <summary>
	/// Tween helper. Each call here passes a target object name, a position or scale, a duration, a
	/// delay and an easing. It also passes the name of the method on this component to run next, or
	/// an empty string for none.
	/// </summary>
	iTweens ITween = new iTweens ();
	/// <summary>
	/// Moves the shared Arrow object to (pX, pY) as a down pointer. It is made transparent and its
	/// tweens are stopped first so it never shows mid-move. Any Down or Left effect is removed so a
	/// fresh DownArrowEffect drives it, and it turns opaque again at the end.
	/// </summary>
	public void downArrow(float pX, float pY)
	{
		GameObject.Find("Arrow").GetComponent<SpriteRenderer>().color=new Color(1,1,1,0);
		iTween.Stop(GameObject.Find("Arrow"));
		if(GameObject.Find("Arrow").GetComponent<DownArrowEffect>()!=null)
		{
			// Destroy is deferred to the end of the frame, so the old component is still attached
			// when the new DownArrowEffect is added below.
			Destroy(GameObject.Find("Arrow").GetComponent<DownArrowEffect>());
		}	
		if(GameObject.Find("Arrow").GetComponent<LeftArrowEffect>()!=null)
		{
			Destroy(GameObject.Find("Arrow").GetComponent<LeftArrowEffect>());
		}	
		GameObject.Find("Arrow").transform.position=new Vector2(pX,pY);
		GameObject.Find("Arrow").AddComponent<DownArrowEffect>();
		GameObject.Find("Arrow").GetComponent<SpriteRenderer>().color=new Color(1,1,1,1);
	}
	// Use this for initialization
	void Start () {
		// All four stage flags start false. BrushD, SecondBrushD, ThirdBrushD and FourBrushD set
		// them one by one as each brush becomes draggable.
		ABCChile = false;
		GameManager.Instance.FrontPaint1 = false;
		GameManager.Instance.FrontPaint2 = false;
		GameManager.Instance.FrontPaint3 = false;
		GameManager.Instance.FrontPaint4 = false;
		// The text starts fully transparent, and TextShow fades it in later.
		GameObject.Find("Text").GetComponent<SpriteRenderer>().material.color=new Color(1,1,1,0);
		// Each path appends the stored choice to a prefix; for example, Window1 = 3 gives
		// Texture/Scene11/window3. If no such resource exists, Resources.Load returns null and the
		// renderer shows nothing.
		GameObject.Find("WindowSet1").GetComponent<SpriteRenderer>().sprite=Resources.Load<Sprite>("Texture/Scene11/window"+GameManager.Instance.Window1);
		GameObject.Find("WindowSet2").GetComponent<SpriteRenderer>().sprite=Resources.Load<Sprite>("Texture/Scene11/window"+GameManager.Instance.Window2);
		GameObject.Find("WindowSet3").GetComponent<SpriteRenderer>().sprite=Resources.Load<Sprite>("Texture/Scene11/window"+GameManager.Instance.Window3);
		GameObject.Find("WindowSet4").GetComponent<SpriteRenderer>().sprite=Resources.Load<Sprite>("Texture/Scene11/window"+GameManager.Instance.Window4);
		GameObject.Find("WindowSet5").GetComponent<SpriteRenderer>().sprite=Resources.Load<Sprite>("Texture/Scene11/window"+GameManager.Instance.Window5);
		GameObject.Find("WindowSet6").GetComponent<SpriteRenderer>().sprite=Resources.Load<Sprite>("Texture/Scene11/window"+GameManager.Instance.Window6);
		GameObject.Find("WindowSet7").GetComponent<SpriteRenderer>().sprite=Resources.Load<Sprite>("Texture/Scene11/window"+GameManager.Instance.Window7);
		GameObject.Find("WindowSet8").GetComponent<SpriteRenderer>().sprite=Resources.Load<Sprite>("Texture/Scene11/window"+GameManager.Instance.Window8);
		GameObject.Find("WindowSet9").GetComponent<SpriteRenderer>().sprite=Resources.Load<Sprite>("Texture/Scene11/window"+GameManager.Instance.Window9);
		GameObject.Find("WindowSet10").GetComponent<SpriteRenderer>().sprite=Resources.Load<Sprite>("Texture/Scene11/window"+GameManager.Instance.Window10);
		GameObject.Find("WindowSet11").GetComponent<SpriteRenderer>().sprite=Resources.Load<Sprite>("Texture/Scene11/window"+GameManager.Instance.Window11);
		GameObject.Find("WindowSet12").GetComponent<SpriteRenderer>().sprite=Resources.Load<Sprite>("Texture/Scene11/window"+GameManager.Instance.Window12);
		GameObject.Find("Door").GetComponent<SpriteRenderer>().sprite=Resources.Load<Sprite>("Texture/Scene11/door/Door"+GameManager.Instance.Doors);
		GameObject.Find("BalCony").GetComponent<SpriteRenderer>().sprite=Resources.Load<Sprite>("Texture/Scene11/balcony-"+GameManager.Instance.Balconys);

		GameObject.Find("TopSmallW1").GetComponent<SpriteRenderer>().sprite=Resources.Load<Sprite>("Texture/Scene11/top-win dow/top-small-window-"+GameManager.Instance.Decos1);
		GameObject.Find("TopSmallW2").GetComponent<SpriteRenderer>().sprite=Resources.Load<Sprite>("Texture/Scene11/top-win dow/top-small-window-"+GameManager.Instance.Decos2);
		GameObject.Find("TopSmallW3").GetComponent<SpriteRenderer>().sprite=Resources.Load<Sprite>("Texture/Scene11/top-win dow/top-small-window-"+GameManager.Instance.Decos3);
		GameObject.Find("TopSmallW4").GetComponent<SpriteRenderer>().sprite=Resources.Load<Sprite>("Texture/Scene11/top-win dow/top-small-window-"+GameManager.Instance.Decos4);
		GameObject.Find("TopSmallW5").GetComponent<SpriteRenderer>().sprite=Resources.Load<Sprite>("Texture/Scene11/top-win dow/top-small-window-"+GameManager.Instance.Decos5);
		GameObject.Find("TopSmallW6").GetComponent<SpriteRenderer>().sprite=Resources.Load<Sprite>("Texture/Scene11/top-win dow/top-small-window-"+GameManager.Instance.Decos6);

		// The buttons stay inert until the grid has slid in. PaintBtn1AL turns them on when that
		// tween ends.
		for(int a=1;a<=4;a++)
		{
		GameObject.Find("PaintBtn"+a).GetComponent<tk2dButton>().enabled=false;
		GameObject.Find("PaintBtn"+a).GetComponent<BoxCollider>().enabled=false;
		}
		MiniGame.SetActive(false);
		
		// Opens stage one: the grid slides to (-4.29, -0.93) over one second, then PaintBtn1AL
		// runs.
		ITween.Moves("Grid",-4.29f,-0.93f,1f,0f,iTween.EaseType.linear,"PaintBtn1AL",this.gameObject);
	}
	/// <summary>
	/// Unlike PaintBtn2AL to PaintBtn4AL, this does not set TouchUp, so the buttons keep the
	/// handler they already carry.
	/// </summary>
	void PaintBtn1AL()
	{
		for(int a=1;a<=4;a++)
		{
			GameObject.Find("PaintBtn"+a).AddComponent<ButtonEffect>();
			GameObject.Find("PaintBtn"+a).GetComponent<tk2dButton>().enabled=true;
			GameObject.Find("PaintBtn"+a).GetComponent<BoxCollider>().enabled=true;
		}
	}
	/// <summary>
	/// Stage one colour handler. num is stored in Front1Paint and chooses both the brush sprite and
	/// the Paint1 wall sprite: 1, 2, 3 and 4 map to Ypaint, Ipaint, Bpaint and Ppaint with suffix
	/// -1. For example, num 3 gives paint-3 on the brush and Bpaint-1 on the wall. Any other value
	/// leaves Paint1 unchanged but still moves the grid and brush.
	/// </summary>
	void PainBtns(int num)
	{
		GameManager.Instance.Front1Paint=num;
		Debug.Log(GameManager.Instance.Front1Paint);
		GameObject.Find("PaintBrush").GetComponent<SpriteRenderer>().sprite=Resources.Load<Sprite>("Texture/PaintFront/paint-"+num);
		if(GameManager.Instance.Front1Paint==1)
		{
			GameObject.Find("Paint1").GetComponent<SpriteRenderer>().sprite=Resources.Load<Sprite>("Texture/PaintFront/WallPaint/Ypaint-1");
		}
		if(GameManager.Instance.Front1Paint==2)
		{
			GameObject.Find("Paint1").GetComponent<SpriteRenderer>().sprite=Resources.Load<Sprite>("Texture/PaintFront/WallPaint/Ipaint-1");
		}
		if(GameManager.Instance.Front1Paint==3)
		{
			GameObject.Find("Paint1").GetComponent<SpriteRenderer>().sprite=Resources.Load<Sprite>("Texture/PaintFront/WallPaint/Bpaint-1");
		}
		if(GameManager.Instance.Front1Paint==4)
		{
			GameObject.Find("Paint1").GetComponent<SpriteRenderer>().sprite=Resources.Load<Sprite>("Texture/PaintFront/WallPaint/Ppaint-1");
		}
		// The grid slides back to its parked spot while the brush springs in. Only the brush tween
		// has a callback, so BrushD waits for the brush.
		ITween.Moves("Grid",-5.48f,-0.6101703f,0.5f,0f,iTween.EaseType.linear,string.Empty,this.gameObject);
		ITween.Moves("PaintBrush",-3.6f,-1.72f,0.7f,0f,iTween.EaseType.easeOutElastic,"BrushD",this.gameObject);
	}
	/// <summary>
	/// Marks stage one painted, points the arrow at (-8.32, -3.84) and makes the brush draggable
	/// through DragPaintFront.
	/// </summary>
	void BrushD()
	{
		GameManager.Instance.FrontPaint1 = true;
		downArrow(-8.32f,-3.84f);
		GameObject.Find("PaintBrush").AddComponent<DragPaintFront>();
	}
		// Update is called once per frame
	void Update () {
		// Orientation is forced to landscape-left on every frame.
		Screen.orientation=ScreenOrientation.LandscapeLeft;
		if(ABCChile == true)
		{
			Debug.Log("a");
			// The board counts as complete when ABCBg has six children; until then this block is
			// skipped each frame.
			if(GameObject.Find("ABCBg").transform.childCount == 6)
			{
				foreach(GameObject g in abcd)
				{
					// Dragging and hit-testing are removed from each collected letter so the
					// finished board can no longer change.
					Destroy(g.GetComponent<DragPaintFront>());
					Destroy(g.GetComponent<BoxCollider>());
				}
				// ABCBoard is moved under PaintScene before MiniGame is deactivated, so it stays
				// active if it sat inside MiniGame's hierarchy.
				GameObject.Find("ABCBoard").transform.parent = GameObject.Find("PaintScene").transform;
				MiniGame.SetActive(false);
				ITween.Moves("ABCBoard",-0.047f,2.766f,0.5f,0f,iTween.EaseType.easeOutBounce,string.Empty,this.gameObject);
				// Move and scale run together over 0.5 s. The scale tween's callback calls NextBtn
				// once the board settles.
				ITween.Scales("ABCBoard",1f,0.79f,0.5f,0f,iTween.EaseType.easeOutBounce,"NextBtn",this.gameObject);
				ABCChile = false;

			}
		}
	}
	/// <summary>
	/// Ends stage one. The brush drops to (-0.56, -4.66), CameraM pans the camera to (4.35, -3.05),
	/// SecondGridBtnM brings the grid back, and PaintBtn2AL reopens the buttons.
	/// </summary>
	public void Brush1B()
	{
		ITween.Moves("PaintBrush",-0.56f,-4.66f,0.5f,0f,iTween.EaseType.easeInElastic,"CameraM",this.gameObject);
	}
	void CameraM()
	{
		ITween.Moves("tk2dCamera",4.35f,-3.05f,1f,0f,iTween.EaseType.linear,"SecondGridBtnM",this.gameObject);
	}
	void SecondGridBtnM()
	{
		ITween.Moves("Grid",-4.29f,-0.93f,1f,0f,iTween.EaseType.linear,"PaintBtn2AL",this.gameObject);
	}	
	void PaintBtn2AL()
	{
		for(int a=1;a<=4;a++)
		{
			GameObject.Find("PaintBtn"+a).AddComponent<ButtonEffect>();
			GameObject.Find("PaintBtn"+a).GetComponent<tk2dButton>().enabled=true;
			GameObject.Find("PaintBtn"+a).GetComponent<BoxCollider>().enabled=true;
			// Rewires the buttons so the next pick goes to Pain2Btns instead of the stage-one
			// handler.
			GameObject.Find("PaintBtn"+a).GetComponent<tk2dButton>().TouchUp="Pain2Btns";
		}
	}
	/// <summary>
	/// Same colour mapping as PainBtns, stored in Front2Paint and applied to Paint2 with suffix -2.
	/// For example, num 2 gives Ipaint-2.
	/// </summary>
	void Pain2Btns(int num)
	{
		GameManager.Instance.Front2Paint=num;
		Debug.Log(GameManager.Instance.Front2Paint);
		GameObject.Find("PaintBrush").GetComponent<SpriteRenderer>().sprite=Resources.Load<Sprite>("Texture/PaintFront/paint-"+num);
		if(GameManager.Instance.Front2Paint==1)
		{
			GameObject.Find("Paint2").GetComponent<SpriteRenderer>().sprite=Resources.Load<Sprite>("Texture/PaintFront/WallPaint/Ypaint-2");
		}
		if(GameManager.Instance.Front2Paint==2)
		{
			GameObject.Find("Paint2").GetComponent<SpriteRenderer>().sprite=Resources.Load<Sprite>("Texture/PaintFront/WallPaint/Ipaint-2");
		}
		if(GameManager.Instance.Front2Paint==3)
		{
			GameObject.Find("Paint2").GetComponent<SpriteRenderer>().sprite=Resources.Load<Sprite>("Texture/PaintFront/WallPaint/Bpaint-2");
		}
		if(GameManager.Instance.Front2Paint==4)
		{
			GameObject.Find("Paint2").GetComponent<SpriteRenderer>().sprite=Resources.Load<Sprite>("Texture/PaintFront/WallPaint/Ppaint-2");
		}
		ITween.Moves("Grid",-5.48f,-0.6101703f,0.5f,0f,iTween.EaseType.linear,string.Empty,this.gameObject);
		ITween.Moves("PaintBrush",4.12f,-1.64f,0.5f,0f,iTween.EaseType.easeOutElastic,"SecondBrushD",this.gameObject);
	}	
	void SecondBrushD()
	{
		GameManager.Instance.FrontPaint2 = true;
		// Stage two's arrow points at (8.62, -3.88), the other side from stage one.
		downArrow(8.62f,-3.88f);
		GameObject.Find("PaintBrush").AddComponent<DragPaintFront>();
	}
	/// <summary>
	/// Ends stage two. After the brush drops, the camera pans to (4.35, 0.22), and the chain
	/// continues through ThirdGridM to PaintBtn3AL.
	/// </summary>
	public void Brush2B()
	{
		ITween.Moves("PaintBrush",-0.56f,-4.66f,0.5f,0f,iTween.EaseType.easeInElastic,"Camera2M",this.gameObject);
	}
	void Camera2M()
	{
		ITween.Moves("tk2dCamera",4.35f,0.22f,1f,0f,iTween.EaseType.linear,"ThirdGridM",this.gameObject);
	}
	void ThirdGridM()
	{
		ITween.Moves("Grid",-4.29f,-0.93f,1f,0f,iTween.EaseType.linear,"PaintBtn3AL",this.gameObject);
	}	
	void PaintBtn3AL()
	{
		for(int a=1;a<=4;a++)
		{
			GameObject.Find("PaintBtn"+a).AddComponent<ButtonEffect>();
			GameObject.Find("PaintBtn"+a).GetComponent<tk2dButton>().enabled=true;
			GameObject.Find("PaintBtn"+a).GetComponent<BoxCollider>().enabled=true;
			GameObject.Find("PaintBtn"+a).GetComponent<tk2dButton>().TouchUp="Pain3Btns";
		}
	}
	/// <summary>
	/// Same mapping again, stored in Front3Paint and applied to Paint3 with sprite suffix -4; for
	/// example, num 1 gives Ypaint-4. Stage four uses suffix -3.
	/// </summary>
	void Pain3Btns(int num)
	{
		GameManager.Instance.Front3Paint=num;
		Debug.Log(GameManager.Instance.Front3Paint);
		GameObject.Find("PaintBrush").GetComponent<SpriteRenderer>().sprite=Resources.Load<Sprite>("Texture/PaintFront/paint-"+num);
		if(GameManager.Instance.Front3Paint==1)
		{
			GameObject.Find("Paint3").GetComponent<SpriteRenderer>().sprite=Resources.Load<Sprite>("Texture/PaintFront/WallPaint/Ypaint-4");
		}
		if(GameManager.Instance.Front3Paint==2)
		{
			GameObject.Find("Paint3").GetComponent<SpriteRenderer>().sprite=Resources.Load<Sprite>("Texture/PaintFront/WallPaint/Ipaint-4");
		}
		if(GameManager.Instance.Front3Paint==3)
		{
			GameObject.Find("Paint3").GetComponent<SpriteRenderer>().sprite=Resources.Load<Sprite>("Texture/PaintFront/WallPaint/Bpaint-4");
		}
		if(GameManager.Instance.Front3Paint==4)
		{
			GameObject.Find("Paint3").GetComponent<SpriteRenderer>().sprite=Resources.Load<Sprite>("Texture/PaintFront/WallPaint/Ppaint-4");
		}
		ITween.Moves("Grid",-5.48f,-0.6101703f,0.5f,0f,iTween.EaseType.linear,string.Empty,this.gameObject);
		ITween.Moves("PaintBrush",4.12f,-1.64f,0.5f,0f,iTween.EaseType.easeOutElastic,"ThirdBrushD",this.gameObject);
	}	
	void ThirdBrushM()
	{
		ITween.Moves("PaintBrush",4.12f,-1.64f,0.5f,0f,iTween.EaseType.easeOutElastic,"ThirdBrushD",this.gameObject);
	}	
	void ThirdBrushD()
	{
		GameManager.Instance.FrontPaint3 = true;
		downArrow(8.45f,-0.44f);
		GameObject.Find("PaintBrush").AddComponent<DragPaintFront>();
	}	
	/// <summary>
	/// Ends stage three. The camera pans to (-4.75, 0.22), then FinalGridM and PaintBtn4AL reopen
	/// the buttons wired to Pain4Btns.
	/// </summary>
	public void Brush3B()
	{
		ITween.Moves("PaintBrush",-0.56f,-4.66f,0.5f,0f,iTween.EaseType.easeInElastic,"Camera3M",this.gameObject);
	}
	void Camera3M()
	{
		ITween.Moves("tk2dCamera",-4.75f,0.22f,1f,0f,iTween.EaseType.linear,"FinalGridM",this.gameObject);
	}
	void FinalGridM()
	{
		ITween.Moves("Grid",-4.29f,-0.93f,1f,0f,iTween.EaseType.linear,"PaintBtn4AL",this.gameObject);
	}	
	void PaintBtn4AL()
	{
		for(int a=1;a<=4;a++)
		{
			GameObject.Find("PaintBtn"+a).AddComponent<ButtonEffect>();
			GameObject.Find("PaintBtn"+a).GetComponent<tk2dButton>().enabled=true;
			GameObject.Find("PaintBtn"+a).GetComponent<BoxCollider>().enabled=true;
			GameObject.Find("PaintBtn"+a).GetComponent<tk2dButton>().TouchUp="Pain4Btns";
		}
	}
	/// <summary>
	/// Stage four handler: stored in Front4Paint and applied to Paint4 with suffix -3. For example,
	/// num 4 gives Ppaint-3.
	/// </summary>
	void Pain4Btns(int num)
	{
		GameManager.Instance.Front4Paint=num;
		Debug.Log(GameManager.Instance.Front4Paint);
		GameObject.Find("PaintBrush").GetComponent<SpriteRenderer>().sprite=Resources.Load<Sprite>("Texture/PaintFront/paint-"+num);
		if(GameManager.Instance.Front4Paint==1)
		{
			GameObject.Find("Paint4").GetComponent<SpriteRenderer>().sprite=Resources.Load<Sprite>("Texture/PaintFront/WallPaint/Ypaint-3");
		}
		if(GameManager.Instance.Front4Paint==2)
		{
			GameObject.Find("Paint4").GetComponent<SpriteRenderer>().sprite=Resources.Load<Sprite>("Texture/PaintFront/WallPaint/Ipaint-3");
		}
		if(GameManager.Instance.Front4Paint==3)
		{
			GameObject.Find("Paint4").GetComponent<SpriteRenderer>().sprite=Resources.Load<Sprite>("Texture/PaintFront/WallPaint/Bpaint-3");
		}
		if(GameManager.Instance.Front4Paint==4)
		{
			GameObject.Find("Paint4").GetComponent<SpriteRenderer>().sprite=Resources.Load<Sprite>("Texture/PaintFront/WallPaint/Ppaint-3");
		}
		ITween.Moves("Grid",-5.48f,-0.6101703f,0.5f,0f,iTween.EaseType.linear,string.Empty,this.gameObject);
		ITween.Moves("PaintBrush",-3.81f,-1.43f,0.5f,0f,iTween.EaseType.easeOutElastic,"FourBrushD",this.gameObject);
	}	
	void FourBrushD()
	{
		GameManager.Instance.FrontPaint4 = true;
		downArrow(-8.53f,-0.35f);
		GameObject.Find("PaintBrush").AddComponent<DragPaintFront>();
	}	
	/// <summary>
	/// Ends stage four. After the brush drops, CamraM pans the camera to (0, 1.89), and SpellsBtnAl
	/// opens the board step.
	/// </summary>
	public void Brush4B()
	{
		ITween.Moves("PaintBrush",-0.56f,-4.66f,0.5f,0f,iTween.EaseType.easeInElastic,"CamraM",this.gameObject);
	}
	void CamraM()
	{
		ITween.Moves("tk2dCamera",0f,1.89f,1f,0f,iTween.EaseType.linear,"SpellsBtnAl",this.gameObject);
	}
	/// <summary>
	/// Points the arrow at (-0.07, 3.45) and adds a tk2dButton to BoardBtn at run time. It is given
	/// the tk2d camera for hit-testing, PaintScene as its target and TextShow as its TouchUp
	/// message.
	/// </summary>
	void SpellsBtnAl()
	{
		downArrow(-0.07f,3.45f);
		GameObject.Find("BoardBtn").AddComponent<tk2dButton>();
		GameObject.Find("BoardBtn").GetComponent<tk2dButton>().viewCamera=tk2dCamera.Instance.GetComponent<Camera>();
		GameObject.Find("BoardBtn").GetComponent<tk2dButton>().targetObject = GameObject.Find("PaintScene");
		GameObject.Find("BoardBtn").GetComponent<tk2dButton>().TouchUp = "TextShow";

	}
	void TextShow()
	{
		GameObject.Find("Arrow").GetComponent<SpriteRenderer>().color=new Color(1,1,1,0);
		// The text fades in over one second. TextB then fades it out after a two-second delay, and
		// only then does MiniGameShow run.
		ITween.FadeSlow("Text",1f,1f,0f,iTween.EaseType.easeOutElastic,"TextB",this.gameObject);
	}
	void TextB()
	{
		ITween.FadeSlow("Text",0f,1f,2f,iTween.EaseType.easeInElastic,"MiniGameShow",this.gameObject);
	}
	/// <summary>
	/// MiniGame is activated before the searches below because GameObject.Find and
	/// FindGameObjectsWithTag only return active objects.
	/// </summary>
	void MiniGameShow()
	{	
		GameObject.Find("Arrow").GetComponent<SpriteRenderer>().color=new Color(1,1,1,0);
		MiniGame.SetActive(true);
		for(int a =1;a<=6;a++)
		{
				GameObject.Find("SpellSet"+a).AddComponent<ButtonEffect>();
				GameObject.Find("SpellSet"+a).AddComponent<DragPaintFront>();
		}
			ABCChile = true;	
			// ABCChile is already true, so Update starts checking ABCBg on later frames.
			abcd = GameObject.FindGameObjectsWithTag("ABC");			
			foreach(GameObject g in abcd)
			{
				g.AddComponent<ButtonEffect>();
				g.AddComponent<DragPaintFront>();
			}

	}
	public void NextBtn()
	{
		// Random.Range with int bounds excludes the upper bound, so this plays one of TaskP1 to
		// TaskP17, Front1 to Front7 and TaskBack1 to TaskBack3.
		GameObject.Find("TaskP"+Random.Range(1,18)).GetComponent<ParticleSystem>().Play();
		GameObject.Find("Front"+Random.Range(1,8)).GetComponent<AudioSource>().Play();
		GameObject.Find("TaskBack"+Random.Range(1,4)).GetComponent<AudioSource>().Play();
		// The NextBtn object slides in after a 0.5 s delay, with no callback.
		ITween.Moves("NextBtn",3.17253f,-2.099254f,1f,0.5f,iTween.EaseType.easeOutElastic,string.Empty,this.gameObject);
	}
	void NextScene()
	{
		// Shows an ad through TsAdsManager, then loads the scene at build index 8.
		TsAdsManager.ShowUnityAd ();
		UnityEngine.SceneManagement.SceneManager.LoadScene(8);
	}
}
