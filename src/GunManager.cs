using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// The Guns screen. GunNo stays 0 until a gun is picked; 1 to 3 pick Guns[0] to Guns[2] in
/// GameManager.Awake.
/// </summary>
public class GunManager : MonoBehaviour {
	public static int GunNo;

	// Gun button, then back to the menu.
	public void SelectGun (int gunNo) {
		GunNo = gunNo;
		SceneManager.LoadScene ("Menu");
	}
}
