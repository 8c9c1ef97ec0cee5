using UnityEngine;

public class gameTime : MonoBehaviour {
	
	// The next time to perform an action.
	public float next;
	
	// How often to perform an action in seconds.
	public float frameRate = 1;
	public int c;
	
	public AudioClip impact;
	
	
	public float xMax;
	// Use this for initialization
	void Start () {
		xMax = Screen.width;
		xMax = xMax / 320;
		
		guiText.fontSize = (int)(guiText.fontSize * xMax) ;
		next = Time.time + frameRate;
	}
	// Update is called once per frame
	void Update () {
		// Ticks c down once per frameRate seconds, paused while the bee is dead.
		if (next < Time.time && beeMove.deadBee==false) {
			c--;	
			next = Time.time + frameRate;
			// Sound plays on every tick below 10.
			if(c<10){
				gameObject.audio.clip = impact;
				gameObject.audio.Play();
			
			}
						
			}
		// At zero the countdown kills the bee.
		if(c==0)
			beeMove.deadBee=true;
		
		
		}
	void OnGUI(){
		guiText.text = ""+c;
	}
}
