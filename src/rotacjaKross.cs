using UnityEngine;

public class rotacjaKross : MonoBehaviour {
	
	public float speed;
	
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
		// Spins speed degrees per second about z, independent of frame rate.
		transform.Rotate(0,0, speed*Time.deltaTime);
		
	}
}
