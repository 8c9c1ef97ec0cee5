/*
 * Moves an enemy back and forth inside a box in discrete steps. Each axis flips direction at its
 * bounds and steps by speedX or speedY at most once per frameRate seconds, using separate timers
 * next and next1.
 */
using UnityEngine;

public class mobekMove : MonoBehaviour {
	public float speedX;
	public float speedY;
	public float xMax;
	public float xMin;
	public float yMax;
	public float yMin;
	public bool kierunekX;
	public bool kierunekY;
	public float next;
	public float next1;
	public float frameRate;
	
	
	// Use this for initialization
	void Start () {
		next = Time.time;
		next1 = Time.time;
	}
	
	// Update is called once per frame
	void Update () {
		// Bounds are checked before moving, so one step can overshoot xMax or xMin; the next frame
		// reverses it.
		if (transform.position.x >= xMax) {
			kierunekX = false;
		}
		if (transform.position.x <= xMin) {
			kierunekX = true;		
		}
		
		if (transform.position.y >= yMax) {
			kierunekY = false;
		}
		if (transform.position.y <= yMin) {
			kierunekY = true;		
		}
		if (kierunekX && next < Time.time) {
			next = Time.time + frameRate;
			transform.Translate (speedX, 0, 0);
		}
		if (kierunekX == false && next < Time.time) {
			next = Time.time + frameRate;
			transform.Translate (-speedX, 0, 0);
		}
		if (kierunekY && next1 < Time.time) {
			next1 = Time.time + frameRate;
			transform.Translate (0, speedY, 0);
		}
		if (kierunekY == false && next1 < Time.time) {
			next1 = Time.time + frameRate;
			transform.Translate (0, -speedY, 0);
		}
		
	}
}
