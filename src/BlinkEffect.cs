/*
 * Makes the object's tk2dSprite blink by switching between fully transparent and opaque white,
 * holding each state for a random time between 0 and 1 second.
 */
using UnityEngine;
using System.Collections;

public class BlinkEffect : MonoBehaviour {

	private float time;
	void Start () {
		StartCoroutine(blinkEffect());	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	IEnumerator blinkEffect() {
		this.gameObject.GetComponent<tk2dSprite>().color = new Color(1,1,1,0);
		time = Random.Range(0f,1f);
		yield return new WaitForSeconds(time);
		this.gameObject.GetComponent<tk2dSprite>().color = new Color(1,1,1,1);
		time = Random.Range(0f,1f);
		yield return new WaitForSeconds(time);
		// Starts a fresh copy of itself, so blinking repeats until the object is disabled or
		// destroyed.
		StartCoroutine(blinkEffect());
	}
}
