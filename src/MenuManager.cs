/*
 * Drives the main menu scene: on start it initialises Unity Ads, requests an AdMob interstitial
 * and opens either the main menu panel or the level-select panel depending on
 * GameManager.NextLevel. Every frame it redraws the level-select grid from the UnlockL2 to
 * UnlockL15 PlayerPrefs flags, and pressing Escape swaps the menu for the quit panel. UI buttons
 * call the public methods to load scenes, open store pages, quit, show ads or pick a level. The
 * level buttons only write the static LevelNo, which other scenes read after loading. A rewarded
 * ad goes through FreeCash and then AdCallbackhanler, which adds to ScoreManager.earning.
 */
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.SceneManagement;

using UnityEngine.UI;
public class MenuManager : MonoBehaviour {
	/// <summary>
	/// Static, so the chosen level survives the scene load; MissionDescription reads it to pick its
	/// briefing text, and it stays 0 until a level button sets it.
	/// </summary>
	public static int LevelNo;
	public GameObject CompleteImage;
	public Loading load;
	bool isloading=false;
	/// <summary>
	/// Indexed by level minus one; Update reads up to Unlocked[14] and Locked[13], so the arrays
	/// must hold at least 15 and 14 entries or Update throws IndexOutOfRangeException every frame.
	/// </summary>
	public GameObject[] Unlocked;
	public GameObject[] Locked;
	public GameObject  Menu ,Level,Escape;
	public Button FreeCash_Btn;
	public GameObject Rewarded;
	public Text R_EarningText;
	public Scrollbar LevelSlider;

	// Use this for initialization
	void Start () {
		print(PlayerPrefs.GetInt ("Level").ToString());

	  if (Advertisement.isSupported) {
			Advertisement.Initialize ("YOUR_UNITY_ADS_GAME_ID", false);
		
		} else {
			Debug.Log ("Platform not supported");
		
		}
		AdmobAd.Instance ().LoadInterstitialAd (true);
		// timeScale is global and persists across scene loads, so it is reset here to undo any
		// pause left by a previous scene.
		Time.timeScale = 1;
		load  =FindObjectOfType<Loading>();
		// Coming back with NextLevel set skips the main menu and shows level select directly.
		if (GameManager.NextLevel == true) {
			Menu.gameObject.SetActive (false);
			Level.gameObject.SetActive (true);

		}
		else {
			Menu.gameObject.SetActive (true);
			Level.gameObject.SetActive (false);
		}
	
	}
	
	// Update is called once per frame
	void Update () {
		// GetKey is true on every frame the key is held, but after the first frame Menu is
		// inactive, so the swap happens once.
		if (Menu.activeSelf == true && Input.GetKey (KeyCode.Escape)) {
			Menu.gameObject.SetActive (false);
			Escape.gameObject.SetActive (true);
		}
		// While isloading is true, LoadingSCene on the Loading object found in Start is called
		// every frame.
		if(isloading==true){
			load.LoadingSCene();
		}

		   // Each block below handles a level n from 2 to 15 the same way. If flag UnlockLn equals
		   // 1, it shows Unlocked[n-1], gives the previous level's button Unlocked[n-2] the
		   // CompleteImage sprite and hides Locked[n-2]. Any other value, including a missing key
		   // read as 0, hides Unlocked[n-1] and shows Locked[n-2]. For example, UnlockL5 = 1 shows
		   // Unlocked[4], marks Unlocked[3] complete and hides Locked[3]. No branch puts the old
		   // sprite back, so a swapped sprite stays for the rest of the scene. Unlocked[0] is
		   // never toggled here.
		   if (PlayerPrefs.GetInt("UnlockL2") == 1) {
			Unlocked[1].gameObject.SetActive(true);
			this.Unlocked[0].GetComponent<Image>().sprite = this.CompleteImage.GetComponent<Image>().sprite;

          this.Locked[0].gameObject.SetActive(false);

        }
        else
        {
			Unlocked[1].gameObject.SetActive(false);
            this.Locked[0].gameObject.SetActive(true);
        }
        if (PlayerPrefs.GetInt("UnlockL3") == 1)
        {
			Unlocked[2].gameObject.SetActive(true);
			this.Unlocked[1].GetComponent<Image>().sprite = this.CompleteImage.GetComponent<Image>().sprite;
            this.Locked[1].gameObject.SetActive(false);
        }
        else
        {
			Unlocked[2].gameObject.SetActive(false);
            this.Locked[1].gameObject.SetActive(true);
        }
        if (PlayerPrefs.GetInt("UnlockL4") == 1)
        {
			Unlocked[3].gameObject.SetActive(true);
			this.Unlocked[2].GetComponent<Image>().sprite = this.CompleteImage.GetComponent<Image>().sprite;
            this.Locked[2].gameObject.SetActive(false);
        }
        else
        {
			Unlocked[3].gameObject.SetActive(false);
            this.Locked[2].gameObject.SetActive(true);
        }
        if (PlayerPrefs.GetInt("UnlockL5") == 1)
        {
			Unlocked[4].gameObject.SetActive(true);
			this.Unlocked[3].GetComponent<Image>().sprite = this.CompleteImage.GetComponent<Image>().sprite;
            this.Locked[3].gameObject.SetActive(false);
        }
        else
        {
			Unlocked[4].gameObject.SetActive(false);
            this.Locked[3].gameObject.SetActive(true);
        }
        if (PlayerPrefs.GetInt("UnlockL6") == 1)
        {
			Unlocked[5].gameObject.SetActive(true);
			this.Unlocked[4].GetComponent<Image>().sprite = this.CompleteImage.GetComponent<Image>().sprite;
            this.Locked[4].gameObject.SetActive(false);
        }
        else
        {
			Unlocked[5].gameObject.SetActive(false);
            this.Locked[4].gameObject.SetActive(true);
        }
		if (PlayerPrefs.GetInt("UnlockL7") == 1) {
			Unlocked[6].gameObject.SetActive(true);
			this.Unlocked[5].GetComponent<Image>().sprite = this.CompleteImage.GetComponent<Image>().sprite;

			this.Locked[5].gameObject.SetActive(false);

		} else {
			Unlocked[6].gameObject.SetActive(false);
			this.Locked[5].gameObject.SetActive(true);
		}
		if (PlayerPrefs.GetInt("UnlockL8") == 1) {
			Unlocked[7].gameObject.SetActive(true);
			this.Unlocked[6].GetComponent<Image>().sprite = this.CompleteImage.GetComponent<Image>().sprite;

			this.Locked[6].gameObject.SetActive(false);

		} else {
			Unlocked[7].gameObject.SetActive(false);
			this.Locked[6].gameObject.SetActive(true);
		}
		if (PlayerPrefs.GetInt("UnlockL9") == 1) {
			Unlocked[8].gameObject.SetActive(true);
			this.Unlocked[7].GetComponent<Image>().sprite = this.CompleteImage.GetComponent<Image>().sprite;

			this.Locked[7].gameObject.SetActive(false);

		} else {
			Unlocked[8].gameObject.SetActive(false);
			this.Locked[7].gameObject.SetActive(true);
		}
		if (PlayerPrefs.GetInt("UnlockL10") == 1) {
			Unlocked[9].gameObject.SetActive(true);
			this.Unlocked[8].GetComponent<Image>().sprite = this.CompleteImage.GetComponent<Image>().sprite;

			this.Locked[8].gameObject.SetActive(false);

		} else {
			Unlocked[9].gameObject.SetActive(false);
			this.Locked[8].gameObject.SetActive(true);
		}
		if (PlayerPrefs.GetInt("UnlockL11") == 1) {
			Unlocked[10].gameObject.SetActive(true);
			this.Unlocked[9].GetComponent<Image>().sprite = this.CompleteImage.GetComponent<Image>().sprite;

			this.Locked[9].gameObject.SetActive(false);

		} else {
			Unlocked[10].gameObject.SetActive(false);
			this.Locked[9].gameObject.SetActive(true);
		}
		if (PlayerPrefs.GetInt("UnlockL12") == 1) {
			Unlocked[11].gameObject.SetActive(true);
			this.Unlocked[10].GetComponent<Image>().sprite = this.CompleteImage.GetComponent<Image>().sprite;

			this.Locked[10].gameObject.SetActive(false);

		} else {
			Unlocked[11].gameObject.SetActive(false);
			this.Locked[10].gameObject.SetActive(true);
		}
		if (PlayerPrefs.GetInt("UnlockL13") == 1) {
			Unlocked[12].gameObject.SetActive(true);
			this.Unlocked[11].GetComponent<Image>().sprite = this.CompleteImage.GetComponent<Image>().sprite;

			this.Locked[11].gameObject.SetActive(false);

		} else {
			Unlocked[12].gameObject.SetActive(false);
			this.Locked[11].gameObject.SetActive(true);
		}
		if (PlayerPrefs.GetInt("UnlockL14") == 1) {
			Unlocked[13].gameObject.SetActive(true);
			this.Unlocked[12].GetComponent<Image>().sprite = this.CompleteImage.GetComponent<Image>().sprite;

			this.Locked[12].gameObject.SetActive(false);

		} else {
			Unlocked[13].gameObject.SetActive(false);
			this.Locked[12].gameObject.SetActive(true);
		}
		if (PlayerPrefs.GetInt("UnlockL15") == 1) {
			Unlocked[14].gameObject.SetActive(true);
			this.Unlocked[13].GetComponent<Image>().sprite = this.CompleteImage.GetComponent<Image>().sprite;

			this.Locked[13].gameObject.SetActive(false);

		} else {
			Unlocked[14].gameObject.SetActive(false);
			this.Locked[13].gameObject.SetActive(true);
		}

    }


    // Classic Mode Play Button
    public void ClassicPlay()
    {
		SceneManager.LoadScene("Classic");
    }

    // Modern Mode Play Button
    public void ModernPlay()
    {
		SceneManager.LoadScene("Modern");
    }

    // More Games Button
    public void MoreGames()
    {
        Application.OpenURL("https://play.google.com/store/apps/developer?id=Sample+Studio");
    }

    // Rate US
    public void RateUS()
    {
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.targetgame");
    }
    public void Yes()
    {
        Application.Quit();
    }

    public void GunSelection()
    {
        // Application.LoadLevel loads the scene named "Guns" by name, as the SceneManager calls
        // above do for their scenes.
        Application.LoadLevel("Guns");
    }

    /// <summary>
    /// Level1 through Level15 only store the level number in LevelNo; none of them loads a scene.
    /// </summary>
    public void Level1()
    {
        LevelNo = 1;
    }

    public void Level2()
    {
        LevelNo = 2;
    }

    public void Level3()
    {
        LevelNo = 3;
    }

    public void Level4()
    {
        LevelNo = 4;
    }

    public void Level5()
    {
        LevelNo = 5;
    }

    public void Level6()
    {
        LevelNo = 6;
    }

    public void Level7()
    {
        LevelNo = 7;
    }

    public void Level8()
    {
        LevelNo = 8;
    }

    public void Level9()
    {
        LevelNo = 9;
    }

    public void Level10()
    {
        LevelNo = 10;
    }

    public void level11()
    {
        LevelNo = 11;
    }

    public void level12()
    {
        LevelNo = 12;
    }

    public void Level13()
    {
        LevelNo = 13;
    }

    public void level14()
    {
        LevelNo = 14;
    }

    public void Level15()
    {
        LevelNo = 15;
    }
    /// <summary>
    /// Shows the interstitial requested earlier, then immediately requests the next one so that a
    /// later call has an ad ready.
    /// </summary>
    public void ShowAds()
    {
		AdmobAd.Instance ().ShowInterstitialAd ();

	AdmobAd.Instance ().LoadInterstitialAd (true);
    }

	public void unityad(){
		// Falls back to the AdMob interstitial when Unity Ads has no ad ready.
		if (Advertisement.isReady ()) {
			Advertisement.Show ();
		} else {
			AdmobAd.Instance ().ShowInterstitialAd ();

		}
	}
	/// <summary>
	/// zone names the Unity Ads placement; if it is not ready, nothing is shown and
	/// AdCallbackhanler never runs, so no reward is given.
	/// </summary>
	public void FreeCash(string zone)
	{
		ShowOptions options = new ShowOptions();
		options.resultCallback = AdCallbackhanler ;
		if (Advertisement.isReady(zone))
		{
			Advertisement.Show(zone, options);
		}
	}
	/// <summary>
	/// Only ShowResult.Finished pays out. Skipped and Failed fall through with no reward. For
	/// example, an earning of 250 becomes 350 and shows as "$ 350".
	/// </summary>
	void AdCallbackhanler(ShowResult result)
	{
		switch (result)
		{
		case ShowResult.Finished:
			// The reward panel is shown before the earning is updated; only the Finished case
			// reaches this line.
			Rewarded.SetActive (true);
			{
				
				Debug.Log ("Ad Finished. Rewarding player...");
				ScoreManager.earning+=100;
			PlayerPrefs.Save ();
			R_EarningText.text = "$ " + ScoreManager.earning;
			}

			break;

		}

	}
}
