/*
 * Turns the object about z so it follows the pointer's angle around the object's screen position
 * while dragged.
 */
using UnityEngine;

public class RotateAxix : MonoBehaviour {
	private float baseAngle;

	void OnMouseDown()
	{
		Debug.Log("123");
		Vector3 toMouse = Camera.main.WorldToScreenPoint(transform.position);

		toMouse = Input.mousePosition - toMouse;
		
		baseAngle = Mathf.Atan2(toMouse.y, toMouse.x) * Mathf.Rad2Deg;
		// Stores the offset between pointer angle and facing at press: a pointer at 90° with right
		// pointing at 30° gives 60.
		baseAngle -= Mathf.Atan2(transform.right.y, transform.right.x) * Mathf.Rad2Deg;
	}

	void OnMouseDrag()
	{
		Vector3 toMouse = Camera.main.WorldToScreenPoint(transform.position);


		toMouse = Input.mousePosition - toMouse;


		// Subtracting the offset turns the object by the pointer's change instead of snapping it:
		// moving the pointer to 120° gives z = 60°, 30° past its start.
		float z = Mathf.Atan2(toMouse.y, toMouse.x) * Mathf.Rad2Deg - baseAngle;
		transform.rotation = Quaternion.AngleAxis(z, Vector3.forward);

	}
	
	// Update is called once per frame
	void Update () {
	}
}
