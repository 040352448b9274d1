/*
 * Keeps two PlayerPrefs switches, "MusicOn" and "SoundOn", stored as the strings "True" or
 * "False", and mirrors them every frame onto the on/off icons, the global AudioListener volume and
 * this object's AudioSource. The toggle methods only flip the stored string and the icons; Update
 * applies the audio change on the next frame.
 */
using UnityEngine;

public class MusicManager1 : MonoBehaviour {
	public GameObject SoundOn,SoundOff,MusicOn,MusicOff;
	// Use this for initialization
	void Start () {
		GetComponent<AudioSource> ().Play ();
		// GetString returns an empty string for a missing key, so any value other than "False",
		// including a first run, is normalised to "True". After Start, each key holds exactly one
		// of the two strings.
		if (PlayerPrefs.GetString ("MusicOn") == "False") {
			PlayerPrefs.SetString ("MusicOn", "False");
			PlayerPrefs.Save ();

		} else {
			PlayerPrefs.SetString ("MusicOn", "True");
			PlayerPrefs.Save ();

		}
		
		if (PlayerPrefs.GetString ("SoundOn") == "False") {
			PlayerPrefs.SetString ("SoundOn", "False");
			PlayerPrefs.Save ();

		} else {
			PlayerPrefs.SetString ("SoundOn", "True");
			PlayerPrefs.Save ();

		}

		
	}
	
	// Update is called once per frame
	void Update () {
		
		
		if (PlayerPrefs.GetString("SoundOn")=="True") {
			SoundOn.gameObject.SetActive (true);
			SoundOff.gameObject.SetActive (false);
			// Volume is only changed when it is exactly 0 or 1, so any other listener volume is
			// left as it is.
			if (AudioListener.volume == 0) {
				AudioListener.volume = 1;
			}
		} 
		else if (PlayerPrefs.GetString("SoundOn")=="False") {
			SoundOn.gameObject.SetActive (false);
			SoundOff.gameObject.SetActive (true);
			if (AudioListener.volume == 1) {
				AudioListener.volume = 0;
			}
		}
		
		if (PlayerPrefs.GetString("MusicOn")=="True") {
			MusicOn.gameObject.SetActive (true);
			MusicOff.gameObject.SetActive (false);
			if(!GetComponent<AudioSource>().isPlaying){
				GetComponent<AudioSource> ().Play ();
			}
		} 
		else if (PlayerPrefs.GetString("MusicOn")=="False") {
			MusicOn.gameObject.SetActive (false);
			MusicOff.gameObject.SetActive (true);
			if(GetComponent<AudioSource>().isPlaying){
				GetComponent<AudioSource> ().Pause ();
			}
		}
		
		
	}
	
	public void SoundOnOff() {
		
		if (PlayerPrefs.GetString("SoundOn")=="True") {
			SoundOn.gameObject.SetActive(false);
			SoundOff.gameObject.SetActive(true);
			PlayerPrefs.SetString ("SoundOn", "False");
			PlayerPrefs.Save ();
		} 
		
		else if (PlayerPrefs.GetString("SoundOn")=="False") {
			SoundOn.gameObject.SetActive(true);
			SoundOff.gameObject.SetActive(false);
			PlayerPrefs.SetString ("SoundOn", "True");
			PlayerPrefs.Save ();
		}
	}
	
	
	public void MusicOnOff() {
		
		if (PlayerPrefs.GetString("MusicOn")=="True") {
			MusicOn.gameObject.SetActive(false);
			MusicOff.gameObject.SetActive(true);
			PlayerPrefs.SetString ("MusicOn", "False");
			PlayerPrefs.Save ();
		} 
		
		else if (PlayerPrefs.GetString("MusicOn")=="False") {
			MusicOn.gameObject.SetActive(true);
			MusicOff.gameObject.SetActive(false);
			PlayerPrefs.SetString ("MusicOn", "True");
			PlayerPrefs.Save ();
		}
	}
}
