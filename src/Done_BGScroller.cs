/*
 * Scrolls the object left from its start position and jumps back every tileSizeZ units, so a tiled
 * background loops without end.
 */
using UnityEngine;

public class Done_BGScroller : MonoBehaviour
{
	public float scrollSpeed;
	public float tileSizeZ;
	
	private Vector3 startPosition;
	
	void Start ()
	{
		startPosition = transform.position;
	}

	void Update ()
	{
		// Example: with scrollSpeed 2, tileSizeZ 10 and time 7 s, 14 wraps to 4, giving 4 units
		// left.
		float newPosition = Mathf.Repeat (Time.time * scrollSpeed, tileSizeZ);
		transform.position = startPosition + Vector3.left * newPosition;
	}
}
