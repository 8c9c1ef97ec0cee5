/*
 * Shows collected versus needed flowers and sets the shared flowersComplet flag once they match;
 * Start resets both statics and scales the font by screen width over 400.
 */
using UnityEngine;

public class flowersCount : MonoBehaviour {
	public int flowersNeed;
	public static int flowersHave;
	public static bool  flowersComplet;

		
	public float xMax;
	// Use this for initialization
	void Start () {
		xMax = Screen.width;
		xMax = xMax / 400;
				guiText.fontSize = (int)(guiText.fontSize * xMax) ;
		flowersComplet = false;
		flowersHave = 0;
	}

	
	void OnGUI () {
		guiText.text = "flowers " + flowersHave + "/" + flowersNeed;
		if (flowersNeed == flowersHave && flowersComplet == false)
						flowersComplet = true;

}
}
