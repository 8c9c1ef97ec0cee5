using UnityEngine;

public class destroyZaslona : MonoBehaviour {
	public int etap;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// Removes this cover once stage etap is unlocked; checked every frame.
		if (etap <= levelLoad.unlock)
						Destroy (gameObject);
	}
}
