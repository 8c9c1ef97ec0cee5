/*
 * Closes the application when the attached collider is clicked.
 */
using UnityEngine;

public class quit : MonoBehaviour {
	
	void OnMouseDown () {
		Application.Quit ();
	}
}
