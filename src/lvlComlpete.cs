using UnityEngine;
using System.Collections;

public class lvlComlpete : MonoBehaviour {
	// Use this for initialization
	IEnumerator Start () {
		// Shows this screen four seconds, then loads scene index 1.
		yield return new WaitForSeconds (4);
				Application.LoadLevel (1);
		}
}
