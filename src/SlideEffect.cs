/*
 * The slideEffect coroutine waits half a second, rotates the object about the named axis with
 * iTween, waits the given time and then removes this component. The static isSlideEffectDone flag
 * is false from the coroutine's start until rotateDone runs.
 */
using UnityEngine;
using System.Collections;

public class SlideEffect : MonoBehaviour {
	private float angle ;
	private float time;
	private float  speed ;
	private string axis ;	
	/// <summary>
	/// Static, so one value is shared by every SlideEffect at once.
	/// </summary>
	public static bool isSlideEffectDone = true;
	
	public SlideEffect(float angle, float time, float speed, string axis)
	{
		this.angle = angle;
		this.time = time;
		this.axis = axis;
		this.speed = speed;
	}


	// Use this for initialization
	void Start () {
		}
	
	IEnumerator slideEffect(float angle, float time ,float speed, string axis)
	{
		isSlideEffectDone = false;
		yield return new WaitForSeconds(0.5f);
		iTween.RotateTo(gameObject, iTween.Hash(axis, angle, 
		                                        "time", time ,
		                                        "speed" ,speed ,
		                                        "onComplete" , "rotateDone",
		                                        "onCompleteTarget" , gameObject));
		yield return new WaitForSeconds(time);
		
		// Removes only this component, leaving the game object in place.
		Destroy(gameObject.GetComponent<SlideEffect>());
	}
	
	public static void rotateDone(){
		isSlideEffectDone = true;
	}
	~SlideEffect()
	{
		angle = 0;
		speed = 0;
		time = 0;
		axis = null;
	}
	// Update is called once per frame
	void Update () {
	}
}
