using UnityEngine;

public class ButtonEffect : MonoBehaviour {

	// Use this for initialization
	void Start () {
		// Turns the object by 5° first so the ±5° swing starts from one side; at 45°/s a swing
		// takes about 0.2 s.
		gameObject.transform.Rotate(new Vector3(0,0,5));
		iTween.RotateTo(gameObject,iTween.Hash("z",-5f,"loopType" , iTween.LoopType.pingPong , "speed",45f, "easeType", iTween.EaseType.linear));
	}

	// Update is called once per frame
	void Update () {

	}
}
