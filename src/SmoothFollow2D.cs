/*
 * Moves the attached camera each frame so the target sits at viewport point (0.5, 0.3), centred
 * and 30% up.
 */
using UnityEngine;

public class SmoothFollow2D : MonoBehaviour
{
	// The target we are following
	public Transform target;
	private Vector3 velocity = Vector3.zero;

	void Start ()
	{
	}

	// Update is called once per frame
	void Update ()
	{
		if (target) {
			Vector3 T = GetComponent<Camera> ().WorldToViewportPoint (target.position);
			// Offset from that viewport spot, taken at the target's depth, to the target; adding
			// it places the target there.
			Vector3 currDeltaPos = target.position - GetComponent<Camera> ().ViewportToWorldPoint (new Vector3 (0.5f, 0.3f, T.z));
			Vector3 newPosition = transform.position + currDeltaPos;

			transform.position = Vector3.SmoothDamp (transform.position, newPosition, ref velocity, 0);
		}

	}
}
