using UnityEngine;

/// <summary>
/// The logo shown on the first visit to the menu: it fades in and out on LogoObject, then the menu
/// is brought into view and its objects start, as MainMenu.Start does on later visits.
/// </summary>
public class Logo : MonoBehaviour {
	iTweens Itween = new iTweens();
	public void StartLogo(){
		GameObject.Find("LogoObject").GetComponent<SpriteRenderer>().material.color = new Color(1, 1, 1, 0);
		Itween.FadeSlow("LogoObject", 1f, 0.5f, 0f, iTween.EaseType.linear, "LogoOut", this.gameObject);
	}
	void LogoOut(){
		Itween.FadeSlow("LogoObject", 0f, 0.5f, 0f, iTween.EaseType.linear, "MenuShow", this.gameObject);
	}
	void MenuShow(){
		GameObject.Find("MainMenu").transform.position = new Vector2(0, 0);
		GameObject.Find("MainMenu").GetComponent<MainMenu>().StartMenuObjects();
	}
}
