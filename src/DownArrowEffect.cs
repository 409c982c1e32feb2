/*
 * Bobs the object 0.2 units down and back forever with an iTween ping-pong that starts in Start.
 * Its z is forced to 0.
 */
using UnityEngine;

public class DownArrowEffect : MonoBehaviour {

	void Start () {

		iTween.MoveTo(gameObject, iTween.Hash("position", new Vector3(transform.position.x,transform.position.y-0.2f,0), "easeType",iTween.EaseType.easeOutSine, 
		                                      "time", 0.5f, "loopType", iTween.LoopType.pingPong));
		}
}
