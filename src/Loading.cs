using UnityEngine;

/// <summary>
/// The menu's loading screen.
/// </summary>
public class Loading : MonoBehaviour {

	public void LoadingSCene () {
		gameObject.SetActive (true);
	}
}
