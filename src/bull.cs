using UnityEngine;

/// <summary>
/// Spins 3 degrees about local X each frame, so speed follows frame rate.
/// </summary>
public class bull : MonoBehaviour {

	// Use this for initialization
	void Start () {

	
	}
	
	// Update is called once per frame
	void Update () {

		transform.Rotate(3, 0, 0);
	}
}
