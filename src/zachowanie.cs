using UnityEngine;

public class zachowanie : MonoBehaviour {
	
	public float x;
	// Use this for initialization
	void Start () {
		// Restores unlock from saved key x; Update rewrites it every frame.
		if (PlayerPrefs.HasKey ("x")) {
			x=PlayerPrefs.GetFloat("x");
			levelLoad.unlock =(int)x;		
				}
		
		
		
		}
		
	// Update is called once per frame
	
	
	void Update () {
		Debug.Log (x);
		x = levelLoad.unlock;
		PlayerPrefs.SetFloat ("x", x);
		}
}
