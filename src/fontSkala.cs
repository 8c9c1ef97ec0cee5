/*
 * Scales the text's font size by screen width divided by 320 at start.
 */
using UnityEngine;

public class fontSkala : MonoBehaviour {
	public float xMax;
	// Use this for initialization
	void Start () {
		
		xMax = Screen.width;
		xMax = xMax / 320;
		
		guiText.fontSize = (int)(guiText.fontSize * xMax) ;
	}
	
	
}
