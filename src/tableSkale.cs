/*
 * Sets x scale to 1.65 times width over height plus 0.15, e.g. 1.65·(16/9)+0.15 ≈ 3.08.
 */
using UnityEngine;

public class tableSkale : MonoBehaviour {
	
	public float xMax;
	public float yMax;
	public   float f;
	public  float g;
	// Use this for initialization
	void Start () {
		xMax = Screen.height;
		yMax = Screen.width;
		f = yMax / xMax;
		g = f * 1.65f;
		g = g + 0.15f;
		Vector3 scale = transform.localScale;
		scale.x = g;
		transform.localScale = scale;
	}
	
}
