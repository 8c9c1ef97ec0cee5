/*
 * On click, loads scene poziom offset by the last bee level's poziomBee.
 */
using UnityEngine;

public class menuSwitch : MonoBehaviour {
	public int poziom;
	public static int unlock=1;
	void Start () {
		
	}
	
	void OnMouseDown () {
		
		

		Application.LoadLevel(poziom+beeMove.poziomBee);	
		
	}
}
