/*
 * Loads scene poziom on click; static unlock holds the highest unlocked stage.
 */
using UnityEngine;

public class levelLoad : MonoBehaviour {
	
	public int poziom;
	
	public static int unlock=1;
	
	void Start () {
		
	}
	
	void OnMouseDown () {
	

		Application.LoadLevel(poziom);	
		
	}

}
