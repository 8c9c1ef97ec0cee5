using UnityEngine;

public class beeController : MonoBehaviour {
	public GameObject prefab;

	// Use this for initialization
	void Start () {
	
	}
	
	/// <summary>
	/// Each tap on this collider turns the target 45 degrees clockwise.
	/// </summary>
	void OnMouseDown () {
				prefab.transform.Rotate (0, 0, -45);
	}
}
