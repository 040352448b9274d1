using UnityEngine;

/// <summary>
/// Turns +2 degrees about Z per frame, opposite to bulleyerotate2.
/// </summary>
public class bulleyerotete : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

		transform.Rotate (0, 0, 2);
	}
}
