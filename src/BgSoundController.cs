/*
 * Keeps the first instance alive across scene loads as a static singleton, and destroys any later
 * duplicate's object.
 */
using UnityEngine;

public class BgSoundController : MonoBehaviour {

	private static BgSoundController instance = null;


	public static BgSoundController Instance {
		get { return instance; }
	}
	
	void Awake() {
		if (instance != null && instance != this) {
			Destroy(gameObject);
			return;
		} else {
			instance = this;
		}
		DontDestroyOnLoad(gameObject);
	}
}
