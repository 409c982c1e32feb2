/*
 * Shrinks the current mud and dig objects while the object named RollerTyre1 stays inside a
 * trigger with the current TopMud object.
 */
using UnityEngine;

public class RollerCollision : MonoBehaviour {
	// Use this for initialization
	void Start () {
	
	}

	void OnTriggerStay2D (Collider2D other)
	{
		if(name == "RollerTyre1")
		{
			if(other.name == "TopMud" + GameManager.Instance.CounterAgain)
			{
				// Shrinking stops once TopDig's x scale is no longer positive. Both objects lose
				// 0.1 scale per second of contact on x and y, so from 1 they reach 0 after about
				// 10 seconds.
				if(GameObject.Find("TopDig" + GameManager.Instance.CounterAgain).transform.localScale.x > 0)
				{
					Debug.Log("asaaaaaaa");
					GameObject.Find("TopMud" + GameManager.Instance.CounterAgain).transform.localScale = new Vector2(GameObject.Find("TopMud" + GameManager.Instance.CounterAgain).transform.localScale.x - 0.1f*Time.deltaTime,GameObject.Find("TopMud" + GameManager.Instance.CounterAgain).transform.localScale.y - 0.1f *Time.deltaTime);
					GameObject.Find("TopDig" + GameManager.Instance.CounterAgain).transform.localScale = new Vector2(GameObject.Find("TopDig" + GameManager.Instance.CounterAgain).transform.localScale.x - 0.1f*Time.deltaTime,GameObject.Find("TopDig" + GameManager.Instance.CounterAgain).transform.localScale.y - 0.1f *Time.deltaTime);
				}
			}
		}
	}
	
	// Update is called once per frame
	void Update ()
{
}
}
