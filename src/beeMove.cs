/*
 * Moves the bee along its local up axis every frame and handles trigger contacts. Flowers raise
 * the shared count and are swapped for prefab. A Mob sets the static deadBee flag, which Update
 * turns into spawning prefab2 and prefab1 and destroying the bee. Finish, once all flowers are
 * collected, spawns prefab3 instead.
 */
using UnityEngine;

public class beeMove : MonoBehaviour {
	public float beeSpeed;
	public static int poziomBee;
	public GameObject prefab;
	public GameObject prefab1;
	public GameObject prefab2;
    public GameObject prefab3;

	public static bool deadBee;
	public int poziom;
	public int sukces;
	
	// Use this for initialization
	void Start () {
		deadBee = false;
		 poziomBee = poziom;
	}
	
	// Update is called once per frame
	void Update () {
		transform.Translate (Vector2.up * beeSpeed * Time.deltaTime);

		if (deadBee) {
			Instantiate(prefab2, transform.position, Quaternion.identity);
			Destroy(gameObject);
			transform.position = new Vector3(0,0,-5);
			Instantiate(prefab1, transform.position, Quaternion.identity);
		}


	}
	void OnTriggerEnter2D(Collider2D hit){
		if (hit.gameObject.tag == "Mob")
						deadBee = true;
		if (hit.gameObject.tag == "Flower") {
			flowersCount.flowersHave++;
			Instantiate (prefab, hit.transform.position, Quaternion.identity);
			Destroy (hit.gameObject);
				}
		if (hit.gameObject.tag == "Finish" && flowersCount.flowersComplet) {
						deadBee = true;
						// Only ever raises unlock, so replaying an earlier level never lowers it.
						if(sukces>levelLoad.unlock)
							levelLoad.unlock = sukces;
						enabled = false;
						Destroy(gameObject);
						transform.position = new Vector3(0,0,0);
						Instantiate(prefab3, transform.position, Quaternion.identity);	
				}
	


		
		}
	
}
