using UnityEngine;
using System.Collections;

public class ReadyEffect : MonoBehaviour {
	GameObject red;
	// Use this for initialization
	void Start () {
		StartCoroutine(readyEff());
	}
	
	IEnumerator readyEff()
	{
		// Toggles the sprite between opaque and fully transparent every 0.2 s. Each pass starts a
		// new coroutine, so the blink runs until the object is disabled or destroyed.
		yield return new WaitForSeconds(0.2f);
		gameObject.GetComponent<tk2dSprite>().color = new Color(1,1,1,1);
		yield return new WaitForSeconds(0.2f);
		gameObject.GetComponent<tk2dSprite>().color = new Color(1,1,1,0);
		StartCoroutine(readyEff());
	}
	
	// Update is called once per frame
	void Update () {
	}
}
