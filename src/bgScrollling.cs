/*
 * Scrolls the main texture sideways over time and restores the saved offset when disabled. At
 * start it lifts two named particle systems to sorting order 50 and plays them.
 */
using UnityEngine;

public class bgScrollling : MonoBehaviour {
	private Vector2 savedOffset;
	public float speed;
	// Use this for initialization
	void Start () {
		savedOffset = GetComponent<Renderer>().sharedMaterial.GetTextureOffset("_MainTex");
		GameObject.Find("collision").GetComponent<ParticleSystem>().GetComponent<Renderer>().sortingOrder = 50;
		GameObject.Find("collision").GetComponent<ParticleSystem>().Play();
		GameObject.Find("partical1").GetComponent<ParticleSystem>().GetComponent<Renderer>().sortingOrder = 50;
		GameObject.Find("partical1").GetComponent<ParticleSystem>().Play();
	}
	
	void Update() {
		// Repeat wraps the value into 0 to 1: speed 0.25 at 5 seconds gives 1.25, so the offset is
		// 0.25.
		float offsetX = Mathf.Repeat(Time.time * speed, 1);
		Debug.Log("X1 :" + offsetX);
		Vector2 offset = new Vector2(offsetX,0);
		GetComponent<Renderer>().sharedMaterial.SetTextureOffset("_MainTex", offset);
	}
	
	void OnDisable() {
		GetComponent<Renderer>().sharedMaterial.SetTextureOffset("_MainTex", savedOffset);
	}
}
