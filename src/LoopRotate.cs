using UnityEngine;

public class LoopRotate : MonoBehaviour {
	// Use this for initialization
	void Start () {
		// Rotating by a zero vector leaves the transform unchanged.
		gameObject.transform.Rotate(new Vector3(0,0,0));
		
		// Three full turns (-1080 degrees) at 45 degrees per second, looping, so one cycle takes
		// 24 s.
		iTween.RotateTo(gameObject, iTween.Hash("z",-1080f,"loopType" ,iTween.LoopType.loop,"speed" ,45f ,"easeType" ,iTween.EaseType.linear));
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
