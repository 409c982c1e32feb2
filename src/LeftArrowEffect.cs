using UnityEngine;

public class LeftArrowEffect : MonoBehaviour {
	// Use this for initialization
	void Start (){
		// Ping-pongs 0.2 units to the right of the start position and back, every 0.5 s, forever.
		// z is forced to 0.
		iTween.MoveTo(gameObject, iTween.Hash ("position", new Vector3(gameObject.transform.position.x + 0.2f, gameObject.transform.position.y, 0f),"easeType", iTween.EaseType.easeOutSine,"time",0.5f,"loopType", iTween.LoopType.pingPong));
	}
	
	// Update is called once per frame
	void Update (){
	
	}
}
