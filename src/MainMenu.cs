/*
 * Runs the menu intro. On the first visit it starts the Logo object's sequence; on later visits it
 * places MainMenu at the origin and tweens in the title, then both buttons. The buttons stay
 * disabled until the final tween finishes and BtnAL enables them.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using tk2dRuntime;

public class MainMenu : MonoBehaviour {
	iTweens Itween = new iTweens();
	void Start () {
		Screen.fullScreen = false;
		GameObject.Find("PlayBtn").GetComponent<tk2dButton>().enabled =false;
		GameObject.Find("PlayBtn").GetComponent<BoxCollider>().enabled =false;
		GameObject.Find("RateBtn").GetComponent<tk2dButton>().enabled =false;
		GameObject.Find("RateBtn").GetComponent<BoxCollider>().enabled =false;
		// Checking isPlaying keeps an already playing BgSound from restarting when this scene
		// loads again.
		if(!GameObject.Find("BgSound").GetComponent<AudioSource>().isPlaying){
			GameObject.Find("BgSound").GetComponent<AudioSource>().Play();
		}
		// A false b_IsFirstTime means the logo has not run yet; setting it true makes later loads
		// go straight to the menu.
		if(!GameManager.Instance.b_IsFirstTime){
			GameManager.Instance.b_IsFirstTime=true;
			GameObject.Find("LogoObject").GetComponent<Logo>().StartLogo();
		}else{
			GameObject.Find("MainMenu").transform.position=new Vector2(0,0);
			StartMenuObjects();
		}
	}
	public void StartMenuObjects(){//start menu 
		Itween.Moves("Title", -.75f,.91f,1.0f,0.5f, iTween.EaseType.easeOutElastic,"BtnM",this.gameObject);
	}
	void BtnM(){     //Bottom btn translation method
		Itween.Moves("PlayBtn", -.4f, -2.09f, 1.0f, 0.1f, iTween.EaseType.easeOutBounce,"",this.gameObject);
		// Only RateBtn's move, which has the longer delay, continues the chain, so BtnAL runs
		// after it ends.
		Itween.Moves("RateBtn", 1.68f, -1.71f, 1.0f, 0.2f, iTween.EaseType.easeOutBounce,"BtnAL",this.gameObject);
	}
	void BtnAL(){    //Bottom btn Active mehod
		GameObject.Find("PlayBtn").GetComponent<tk2dButton>().enabled =true;
		GameObject.Find("PlayBtn").GetComponent<BoxCollider>().enabled =true;
		GameObject.Find("RateBtn").GetComponent<tk2dButton>().enabled =true;
		GameObject.Find("RateBtn").GetComponent<BoxCollider>().enabled =true;
		// ScaleBtnEffect is added only once both buttons can be clicked.
		GameObject.Find("PlayBtn").AddComponent<ScaleBtnEffect>();
		GameObject.Find("RateBtn").AddComponent<ScaleBtnEffect>();
	}
	void Play()//play Button
	{
		// Loads the scene at build index 1.
		SceneManager.LoadScene(1);
	}
	void Rate()
	{
		TsAdsManager.RateUs();
	}
	void Update () {
		Screen.orientation = ScreenOrientation.LandscapeLeft;
	}
}
