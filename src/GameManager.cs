/*
 * Runs one level of a shooting range. Awake equips the single gun picked through GunManager.GunNo
 * and hides the end panels. Start runs after Awake: it finds the scene spawn points, loads prefabs
 * from Resources, sets up ads and freezes time until PlayButton. It then uses MenuManager.LevelNo
 * to choose the player's start point, the bullets per gun, the time limit, the score goal and the
 * targets to place. Each frame Update refreshes the ammo and score text, respawns single targets
 * on levels 9 and 13, counts down the clock and starts OnGameOver or OnLevelComplete. Those
 * coroutines wait two seconds, swap UI panels, fill in the result text through ScoreRoutine and
 * freeze time.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Advertisements;

/// <summary>
/// Guns needs at least three entries, because Awake indexes 0 to 2 directly to match
/// GunManager.GunNo values 1 to 3.
/// </summary>
public class GameManager : MonoBehaviour
{

    public WeaponBehavior[] Guns;
    /// <summary>
    /// Its firstWeapon is set by Awake to the chosen gun number, 1 to 3.
    /// </summary>
    public PlayerWeapons WeaponNo;
    WeaponBehavior weaponAmmo;

    /// <summary>
    /// Start replaces any inspector value with the scene objects named Spawnpoint1 to Spawnpoint20,
    /// so index i holds "Spawnpoint" + (i + 1). For example, index 10 is Spawnpoint11.
    /// GameObject.Find gives null for a name it cannot find, and the later transform reads would
    /// then throw.
    /// </summary>
    public GameObject[] BottleSpawnpoints;
    public GameObject GB;
    /// <summary>
    /// Like TargetPack and AloneTarget, this is rebuilt in Start from Resources, so inspector
    /// assignments to these three arrays are lost.
    /// </summary>
    public GameObject[] bottlePack;
    public GameObject[] TargetPack;
    public GameObject BulleyePack8;
    public GameObject BulleyePack9;
    public GameObject[] AloneTarget;
    public GameObject bottlerotate;
    public GameObject GBorotate;
    public GameObject bulleyerotate2;
    public GameObject bulleyemodern;
    public GameObject bottlepack4;
    public GameObject newtarget;
    public GameObject bottlefix;
    public GameObject bulleyerotate;

    /// <summary>
    /// Levels 9 and 13 spawn a new single target only while this is zero. This class only ever
    /// raises it (by 1 per single target, by 7 per bottle pack), so the next respawn waits until
    /// something else sets it back to zero.
    /// </summary>
    public int targetSpawned;
    /// <summary>
    /// Seconds added up towards the respawn delay in Update; set back to 0 each time a target
    /// spawns.
    /// </summary>
    float counter;
    /// <summary>
    /// Remaining seconds, set per level in Start. Update lowers it only while the GamePlay panel is
    /// active. At 3 or below with the goal unmet, the run is lost.
    /// </summary>
    public float totalTime;
    public Text totaltimeText;

    /// <summary>
    /// Static, so it outlives the scene load. Start clears it and OnNext sets it just before
    /// loading "Menu".
    /// </summary>
    public static bool NextLevel = false;

    public GameObject s1;
    public GameObject s2;

    public GameObject L2;

    /// <summary>
    /// Filled only on levels 1 and 3, from a count of the live Target or Bottle components.
    /// </summary>
    public int totalTargets;
    /// <summary>
    /// The score goal for the level. Completion needs BullEyeScore to reach it.
    /// </summary>
    public int totalScore;
    public Text totalTargetText;
    /// <summary>
    /// The player's score toward totalScore. Nothing in this class raises it, so other scripts must
    /// write to it.
    /// </summary>
    public int BullEyeScore;
    public Text BullEyeScoreText;

    public Text AmmoText;

    public GameObject LoadingBar;
    public GameObject GamePlay;
    public GameObject GamePaused;
    public GameObject GameOver;
    public GameObject LevelComplet;
    public GameObject FinalLevel;
    public GameObject InputContling;
    public GameObject PauseButton;
    public GameObject RatesUs;
    public GameObject player;

    /// <summary>
    /// Cleared by DeactiveRate. OnLevelComplete reads it to decide whether the rating panel shows.
    /// </summary>
    bool RateIsActive = true;

    public Text GameoverShowScor;
    public Text GameoverShowEarning;
    public Text GameoverShowTotalScore;

    public Text ComplShowScor;
    public Text ComplShowEarning;
    public Text ComplShowTotalScore;
    /// <summary>
    /// Lets Inventory show at most one ad. OnResume, OnRestart or a fresh Start sets it back to
    /// true.
    /// </summary>
    bool Adtogle;

    /// <summary>
    /// Any GunNo other than 1, 2 or 3 leaves firstWeapon and every haveWeapon as the inspector set
    /// them. For example, GunNo 2 marks only Guns[1] as owned.
    /// </summary>
    void Awake()
    {
        if (GunManager.GunNo == 1)
        {
            WeaponNo.firstWeapon = 1;

            Guns[0].haveWeapon = true;
            Guns[1].haveWeapon = false;
            Guns[2].haveWeapon = false;
        }
        else if (GunManager.GunNo == 2)
        {
            WeaponNo.firstWeapon = 2;
            Guns[0].haveWeapon = false;
            Guns[1].haveWeapon = true;
            Guns[2].haveWeapon = false;
        }
        else if (GunManager.GunNo == 3)
        {
            WeaponNo.firstWeapon = 3;
            Guns[0].haveWeapon = false;
            Guns[1].haveWeapon = false;
            Guns[2].haveWeapon = true;
        }

        // Hiding these before the first frame keeps the end panels from showing until a coroutine
        // turns them on.
        LoadingBar.gameObject.SetActive(false);
        GameOver.gameObject.SetActive(false);
        LevelComplet.gameObject.SetActive(false);

    }

    void Start()
    {

        BottleSpawnpoints = new GameObject[20];
        for (int i = 0; i < BottleSpawnpoints.Length; i++)
        {
            BottleSpawnpoints[i] = GameObject.Find("Spawnpoint" + (i + 1));
        }

        // The second argument of Advertisement.Initialize is test mode, so it is passed as off
        // here.
        if (Advertisement.isSupported)
        {
            Advertisement.Initialize("YOUR_UNITY_ADS_GAME_ID", false);
        }
        else
        {
            Debug.Log("Platform not supported");
        }

        // Preloads an interstitial, so MainMenu, Inventory and showAds have one ready to show.
        AdmobAd.Instance().LoadInterstitialAd(true);
        Adtogle = true;
        // With timeScale 0, Time.deltaTime is 0, so the countdown and the respawn counter stand
        // still until PlayButton sets it to 1.
        Time.timeScale = 0;
        NextLevel = false;
        InputContling.gameObject.SetActive(false);
        PauseButton.SetActive(false);
        FinalLevel.gameObject.SetActive(false);
        RatesUs.gameObject.SetActive(false);

        // Resource names are built from the index: BottlePack1 to BottlePack4, Targets1 and
        // Targets2, AloneTarget1 to AloneTarget3. A name with no matching resource leaves null in
        // that slot.
        bottlePack = new GameObject[4];

        for (int i = 0; i < bottlePack.Length; i++)
        {
            bottlePack[i] = Resources.Load<GameObject>("BottlePack" + (i + 1));
        }

        TargetPack = new GameObject[2];

        for (int i = 0; i < TargetPack.Length; i++)
        {
            TargetPack[i] = Resources.Load<GameObject>("Targets" + (i + 1));
        }

        BulleyePack8 = Resources.Load<GameObject>("BulleyePack8");
        BulleyePack9 = Resources.Load<GameObject>("BulleyePack9");


        AloneTarget = new GameObject[3];

        for (int i = 0; i < AloneTarget.Length; i++)
        {
            AloneTarget[i] = Resources.Load<GameObject>("AloneTarget" + (i + 1));
        }

        weaponAmmo = FindObjectOfType<WeaponBehavior>();

        // Each level is a separate if. A LevelNo outside 1 to 15, such as 111 or 222, matches none
        // of them, so totalTime, totalScore and the ammo keep their inspector values.
        if (MenuManager.LevelNo == 1)
        {
            foreach (var currentgun in Guns)
            {
                player.transform.position = s1.transform.position;

                BottleSpawnpoints = new GameObject[20];

                for (int i = 0; i < BottleSpawnpoints.Length; i++)
                {
                    BottleSpawnpoints[i] = GameObject.Find("Spawnpoint" + (i + 1));
                }

                // Every gun gets the same count, so whichever gun is active starts with the
                // level's ammo.
                currentgun.bulletsLeft = 13;
            }
            totalTime = 50;
            totalScore = 40;
            TargetPackSpawn();
        }

        if (MenuManager.LevelNo == 2)
        {

            player.transform.position = s1.transform.position;

            L2.gameObject.SetActive(true);

            foreach (var currentgun in Guns)
            {

                currentgun.bulletsLeft = 28;
            }

            // Level 2 places a single prefab at index 10, which is Spawnpoint11.
            Instantiate(bulleyemodern, BottleSpawnpoints[10].transform.position, BottleSpawnpoints[10].transform.rotation);

            totalTime = 50;
            totalScore = 120;
        }

        if (MenuManager.LevelNo == 3)
        {
            foreach (var currentgun in Guns)
            {
                player.transform.position = s1.transform.position;
                player.transform.position = s1.transform.position;

                currentgun.bulletsLeft = 16;
            }

            Instantiate(BulleyePack8, BottleSpawnpoints[12].transform.position, BottleSpawnpoints[12].transform.rotation);
            totalTime = 50;
            totalScore = 72;
        }

        if (MenuManager.LevelNo == 4)
        {
            player.transform.position = s2.transform.position;

            foreach (var currentgun in Guns)
            {

                currentgun.bulletsLeft = 26;
            }

            Instantiate(bottlefix, BottleSpawnpoints[3].transform.position, BottleSpawnpoints[3].transform.rotation);
            totalTime = 120;
            totalScore = 144;
        }

        if (MenuManager.LevelNo == 5)
        {
            player.transform.position = s2.transform.position;

            L2.gameObject.SetActive(false);

            foreach (var currentgun in Guns)
            {

                currentgun.bulletsLeft = 13;
            }

            Instantiate(bulleyerotate, BottleSpawnpoints[6].transform.position, BottleSpawnpoints[6].transform.rotation);
            totalTime = 60;
            totalScore = 40;
        }

        if (MenuManager.LevelNo == 6)
        {
            player.transform.position = s2.transform.position;

            foreach (var currentgun in Guns)
            {

                currentgun.bulletsLeft = 28;
            }

            Instantiate(BulleyePack9, BottleSpawnpoints[7].transform.position, BottleSpawnpoints[7].transform.rotation);
            totalTime = 90;
            totalScore = 150;
        }

        if (MenuManager.LevelNo == 7)
        {
            player.transform.position = s1.transform.position;

            L2.gameObject.SetActive(true);

            foreach (var currentgun in Guns)
            {


                currentgun.bulletsLeft = 24;
            }


            Instantiate(bulleyerotate, BottleSpawnpoints[13].transform.position, BottleSpawnpoints[13].transform.rotation);
            Instantiate(bulleyerotate, BottleSpawnpoints[14].transform.position, BottleSpawnpoints[14].transform.rotation);
            Instantiate(bottlepack4, BottleSpawnpoints[12].transform.position, BottleSpawnpoints[12].transform.rotation);
            totalTime = 80;
            totalScore = 136;

        }

        if (MenuManager.LevelNo == 8)
        {
            player.transform.position = s1.transform.position;

            foreach (var currentgun in Guns)
            {

                currentgun.bulletsLeft = 22;
            }

            Instantiate(bulleyerotate2, BottleSpawnpoints[16].transform.position, BottleSpawnpoints[16].transform.rotation);

            totalTime = 80;
            totalScore = 120;
        }

        if (MenuManager.LevelNo == 9)
        {
            L2.gameObject.SetActive(true);

            player.transform.position = s2.transform.position;

            // Level 9 shrinks the array to the first ten spawn points; AloneTargetSpawn only reads
            // indices 2 to 4, which stay inside this range.
            BottleSpawnpoints = new GameObject[10];
            for (int i = 0; i < BottleSpawnpoints.Length; i++)
            {
                BottleSpawnpoints[i] = GameObject.Find("Spawnpoint" + (i + 1));
            }

            foreach (var currentgun in Guns)
            {

                currentgun.bulletsLeft = 26;
            }

            totalTime = 90;
            totalScore = 150;

            // Places the first single target at once. Update spawns the next one after
            // targetSpawned drops back to zero.
            AloneTargetSpawn();

        }

        if (MenuManager.LevelNo == 10)
        {
            L2.gameObject.SetActive(false);

            player.transform.position = s1.transform.position;

            foreach (var currentgun in Guns)
            {

                currentgun.bulletsLeft = 24;
            }


            Instantiate(bulleyerotate, BottleSpawnpoints[14].transform.position, BottleSpawnpoints[14].transform.rotation);
            Instantiate(bottlepack4, BottleSpawnpoints[12].transform.position, BottleSpawnpoints[12].transform.rotation);
            totalTime = 130;
            totalScore = 136;

            // Level 10 adds the Targets1 pack on top of the two prefabs placed above.
            TargetPackSpawn();
        }

        if (MenuManager.LevelNo == 11)
        {

            player.transform.position = s2.transform.position;

            foreach (var currentgun in Guns)
            {

                currentgun.bulletsLeft = 53;
            }


            Instantiate(bottlerotate, BottleSpawnpoints[5].transform.position, BottleSpawnpoints[5].transform.rotation);
            Instantiate(bulleyerotate2, BottleSpawnpoints[0].transform.position, BottleSpawnpoints[0].transform.rotation);
            totalTime = 90;
            totalScore = 250;

        }

        if (MenuManager.LevelNo == 12)
        {
            player.transform.position = s1.transform.position;

            foreach (var currentgun in Guns)
            {

                currentgun.bulletsLeft = 38;
            }


            Instantiate(GBorotate, BottleSpawnpoints[1].transform.position, BottleSpawnpoints[1].transform.rotation);
            Instantiate(BulleyePack9, BottleSpawnpoints[17].transform.position, BottleSpawnpoints[17].transform.rotation);
            totalTime = 150;
            totalScore = 200;
        }

        if (MenuManager.LevelNo == 13)
        {

            player.transform.position = s1.transform.position;

            foreach (var currentgun in Guns)
            {
                currentgun.bulletsLeft = 33;
            }
            // Level 13 places nothing here. Its first target comes from Update once play starts,
            // because targetSpawned begins at zero.
            totalScore = 200;
            totalTime = 120;
        }

        if (MenuManager.LevelNo == 14)
        {
            player.transform.position = s1.transform.position;

            foreach (var currentgun in Guns)
            {

                currentgun.bulletsLeft = 33;
            }

            Instantiate(bulleyerotate2, BottleSpawnpoints[17].transform.position, BottleSpawnpoints[17].transform.rotation);
            Instantiate(GBorotate, BottleSpawnpoints[1].transform.position, BottleSpawnpoints[1].transform.rotation);
            totalTime = 130;
            totalScore = 150;
        }

        if (MenuManager.LevelNo == 15)
        {
            player.transform.position = s2.transform.position;

            foreach (var currentgun in Guns)
            {

                currentgun.bulletsLeft = 41;
            }

            Instantiate(bottlerotate, BottleSpawnpoints[1].transform.position, BottleSpawnpoints[1].transform.rotation);
            Instantiate(bulleyerotate, BottleSpawnpoints[9].transform.position, BottleSpawnpoints[9].transform.rotation);
            Instantiate(bulleyerotate, BottleSpawnpoints[3].transform.position, BottleSpawnpoints[3].transform.rotation);
            totalTime = 130;
            totalScore = 224;
        }
    }

    /// <summary>
    /// When more than one gun is active, the last one in Guns decides the ammo text. The text turns
    /// red below 10 bullets, and nothing here turns it back.
    /// </summary>
    void Update()
    {
        foreach (var currentgun in Guns)
        {
            if (currentgun.isActiveAndEnabled)
            {
                if (currentgun.bulletsLeft < 10)
                {
                    AmmoText.color = Color.red;
                }
                AmmoText.text = "" + currentgun.bulletsLeft;
            }
        }

        // Levels 1 to 3 update their text only while the goal is unmet, so it stays frozen on the
        // last value shown before the goal was reached.
        if (MenuManager.LevelNo == 1)
        {
            if (BullEyeScore < totalScore)
            {
                // Counts the Target components still in the scene, so the count drops as targets
                // are destroyed.
                totalTargets = GameObject.FindObjectsOfType<Target>().Length;
                totalTargetText.text = "" + totalTargets;
                BullEyeScoreText.text = "" + BullEyeScore + "/" + totalScore + "";
            }
        }

        else if (MenuManager.LevelNo == 2)
        {
            if (BullEyeScore < totalScore)
            {
                BullEyeScoreText.text = "" + BullEyeScore + "/" + totalScore + "";
            }
        }

        else if (MenuManager.LevelNo == 3)
        {
            if (BullEyeScore < totalScore)
            {
                totalTargets = GameObject.FindObjectsOfType<Bottle>().Length;
                totalTargetText.text = "" + totalTargets;
                BullEyeScoreText.text = "" + BullEyeScore + "/" + totalScore + "";
            }
        }

        else if (MenuManager.LevelNo == 4)
        {

            if (BullEyeScore < totalScore && targetSpawned == 0)
            {
                float timer = 0.2f;
                counter += Time.deltaTime;

                if (timer < counter)
                {
                    counter = 0;

                }
            }
            BullEyeScoreText.text = "" + BullEyeScore + "/" + totalScore + "";
        }

        else if (MenuManager.LevelNo == 5)
        {
            if (BullEyeScore < totalScore && targetSpawned == 0)
            {
                float timer = .1f;
                counter += Time.deltaTime;

                if (timer < counter)
                {
                    counter = 0;

                }
            }
            BullEyeScoreText.text = "" + BullEyeScore + "/" + totalScore + "";

        }

        else if (MenuManager.LevelNo == 13)
        {
            // Same respawn rule as level 9, using NewTargetSpawn and stopping once the score goal
            // is reached.
            if (BullEyeScore < totalScore && targetSpawned == 0)
            {
                float timer = .1f;
                counter += Time.deltaTime;

                if (timer < counter)
                {
                    NewTargetSpawn();
                    counter = 0;

                }
            }
            BullEyeScoreText.text = "" + BullEyeScore + "/" + totalScore + "";

        }

        else if (MenuManager.LevelNo == 6)
        {
            BullEyeScoreText.text = "" + BullEyeScore + "/" + totalScore + "";
        }

        else if (MenuManager.LevelNo == 7)
        {
            BullEyeScoreText.text = "" + BullEyeScore + "/" + totalScore + "";
        }

        else if (MenuManager.LevelNo == 8)
        {
            BullEyeScoreText.text = "" + BullEyeScore + "/" + totalScore + "";
        }

        else if (MenuManager.LevelNo == 9)
        {
            // Unlike level 13, there is no score check here, so level 9 keeps respawning until the
            // run ends. At 60 frames per second, deltaTime is about 0.0167. After 6 frames counter
            // is about 0.100, which is not above 0.1. After 7 frames it is about 0.117, so the
            // spawn happens on the seventh frame.
            if (targetSpawned == 0)
            {
                float timer = .1f;
                counter += Time.deltaTime;

                if (timer < counter)
                {
                    AloneTargetSpawn();
                    counter = 0;

                }
            }
            BullEyeScoreText.text = "" + BullEyeScore + "/" + totalScore + "";
        }

        else if (MenuManager.LevelNo == 10)
        {
            BullEyeScoreText.text = "" + BullEyeScore + "/" + totalScore + "";
        }

        else if (MenuManager.LevelNo == 11)
        {
            BullEyeScoreText.text = "" + BullEyeScore + "/" + totalScore + "";
        }

        else if (MenuManager.LevelNo == 12)
        {
            BullEyeScoreText.text = "" + BullEyeScore + "/" + totalScore + "";
        }

        else if (MenuManager.LevelNo == 14)
        {
            BullEyeScoreText.text = "" + BullEyeScore + "/" + totalScore + "";
        }

        else if (MenuManager.LevelNo == 15)
        {
            BullEyeScoreText.text = "" + BullEyeScore + "/" + totalScore + "";
        }

        // The clock runs only while GamePlay is active, so it stops once either end coroutine
        // hides that panel.
        if (GamePlay.gameObject.activeInHierarchy)
        {

            totalTime -= Time.deltaTime;
            float minutes = Mathf.Floor(totalTime / 60);
            // For example, totalTime 75.6 gives minutes = 1 and seconds = floor(75.6 - 60) = 15.
            // The text then reads "1:15".
            float seconds = Mathf.FloorToInt(totalTime - minutes * 60);
            totaltimeText.text = string.Format("{0:0}:{1:00}", minutes, seconds);
        }

        // The loss triggers at 3 seconds rather than 0. This is checked every frame, so a
        // coroutine is started on each frame until time freezes, and each one swaps the panels the
        // same way.
        if (totalTime <= 3 && BullEyeScore < totalScore)
        {
            StartCoroutine("OnGameOver");
        }

        else if (totalTime > 3 && BullEyeScore < totalScore)
        {
            // Every gun in Guns is checked, not only the active one. Any gun at zero or fewer
            // bullets ends the run while the goal is unmet.
            foreach (var currentgun in Guns)
            {
                if (currentgun.bulletsLeft <= 0)
                {
                    StartCoroutine("OnGameOver");
                }
            }
        }

        else if (totalTime > 3 && (MenuManager.LevelNo == 111 || MenuManager.LevelNo == 222))
        {
            foreach (var currentgun in Guns)
            {
                if (currentgun.bulletsLeft <= 0)
                {
                    StartCoroutine("OnLevelComplete");
                }
            }

        }

        else if (totalTime > 3 && BullEyeScore >= totalScore && MenuManager.LevelNo != 111 && MenuManager.LevelNo != 222)
        {
            // Started every frame while the score goal is met, so the unlock keys below are
            // written repeatedly, even after OnLevelComplete freezes the game; writing them again
            // leaves them at 1.
            StartCoroutine("OnLevelComplete");

            // Each level unlocks the next one. Levels 8 to 14 also store "Level" as 1. Level 15
            // has no unlock.
            if (MenuManager.LevelNo == 1)
            {
                PlayerPrefs.SetInt("UnlockL2", 1);
            }

            else if (MenuManager.LevelNo == 2)
            {
                PlayerPrefs.SetInt("UnlockL3", 1);
            }

            else if (MenuManager.LevelNo == 3)
            {
                PlayerPrefs.SetInt("UnlockL4", 1);
            }

            else if (MenuManager.LevelNo == 4)
            {
                PlayerPrefs.SetInt("UnlockL5", 1);
            }

            else if (MenuManager.LevelNo == 5)
            {
                PlayerPrefs.SetInt("UnlockL6", 1);
            }

            else if (MenuManager.LevelNo == 6)
            {
                PlayerPrefs.SetInt("UnlockL7", 1);
            }

            else if (MenuManager.LevelNo == 7)
            {
                PlayerPrefs.SetInt("UnlockL8", 1);
            }

            else if (MenuManager.LevelNo == 8)
            {
                PlayerPrefs.SetInt("UnlockL9", 1);
                PlayerPrefs.SetFloat("Level", 1);
            }

            else if (MenuManager.LevelNo == 9)
            {
                PlayerPrefs.SetInt("UnlockL10", 1);
                PlayerPrefs.SetFloat("Level", 1);
            }

            else if (MenuManager.LevelNo == 10)
            {
                PlayerPrefs.SetInt("UnlockL11", 1);
                PlayerPrefs.SetFloat("Level", 1);
            }

            else if (MenuManager.LevelNo == 11)
            {
                PlayerPrefs.SetInt("UnlockL12", 1);
                PlayerPrefs.SetFloat("Level", 1);
            }

            else if (MenuManager.LevelNo == 12)
            {
                PlayerPrefs.SetInt("UnlockL13", 1);
                PlayerPrefs.SetFloat("Level", 1);
            }

            else if (MenuManager.LevelNo == 13)
            {
                PlayerPrefs.SetInt("UnlockL14", 1);
                PlayerPrefs.SetFloat("Level", 1);
            }

            else if (MenuManager.LevelNo == 14)
            {
                PlayerPrefs.SetInt("UnlockL15", 1);
                PlayerPrefs.SetFloat("Level", 1);
            }

        }
    }

    /// <summary>
    /// Undoes the freeze set in Start and shows the controls and pause button.
    /// </summary>
    public void PlayButton()
    {
        Time.timeScale = 1;
        InputContling.gameObject.SetActive(true);
        PauseButton.SetActive(true);

    }

    /// <summary>
    /// Random.Range with int bounds excludes the upper one, so this picks index 0, 1 or 2 of the
    /// four loaded packs. It then adds 7 to targetSpawned.
    /// </summary>
    void BottlePackSpawn()
    {
        int spawnValue = Random.Range(0, 3);
        Instantiate(bottlePack[spawnValue], BottleSpawnpoints[0].transform.position, BottleSpawnpoints[0].transform.rotation);
        targetSpawned = targetSpawned + 7;
    }

    void TargetPackSpawn()
    {
        // Always uses the first pack, placed 3 units along +z from index 11 (Spawnpoint12).
        Vector3 targetSpawnVector = BottleSpawnpoints[11].transform.position + new Vector3(0, 0, 3);
        Quaternion targetSpawnQuaternion = BottleSpawnpoints[11].transform.rotation;
        Instantiate(TargetPack[0], targetSpawnVector, targetSpawnQuaternion);
    }

    void AloneTargetSpawn()
    {
        // The int range gives index 2, 3 or 4 (Spawnpoint3 to Spawnpoint5), and the target index
        // is 0 or 1. The x offset is a float from -3 to 3 inclusive. For example, 3, 1 and 1.5 put
        // AloneTarget2 1.5 units right of Spawnpoint4.
        int spawnValue = Random.Range(2, 5);
        int target = Random.Range(0, 2);
        Vector3 targetSpawnVector = BottleSpawnpoints[spawnValue].transform.position + new Vector3(Random.Range(-3f, 3f), 0, 0);
        Quaternion targetSpawnQuaternion = BottleSpawnpoints[spawnValue].transform.rotation;

        Instantiate(AloneTarget[target], targetSpawnVector, targetSpawnQuaternion);
        targetSpawned++;

    }

    void NewTargetSpawn()
    {
        // Gives 13 to 16, which is Spawnpoint14 to Spawnpoint17. This needs an array of at least
        // 17 entries, which holds on level 13 because its array keeps all 20.
        int random = Random.Range(13, 17);
        Debug.Log("random : " + random);
       
         // The target is placed 10 units towards -z from the chosen spawn point.
         Vector3 targetSpawnVector = BottleSpawnpoints[random].transform.position + new Vector3(0, 0, -10);


        Quaternion targetSpawnQuaternion = BottleSpawnpoints[random].transform.rotation;

        Debug.Log("position : " + targetSpawnVector);

        Debug.Log("rotation : " + targetSpawnQuaternion);

        Instantiate(newtarget, targetSpawnVector, targetSpawnQuaternion);

        targetSpawned++;

    }

    /// <summary>
    /// Places GB at index 1, which is Spawnpoint2.
    /// </summary>
    void BGspawn()
    {
        Instantiate(GB, BottleSpawnpoints[1].transform.position, BottleSpawnpoints[1].transform.rotation);
    }

    void BullEyeSpawn8Level()
    {
        Instantiate(BulleyePack8, BottleSpawnpoints[8].transform.position, BottleSpawnpoints[8].transform.rotation);
    }

    void BullEyeSpawn9Level()
    {
        Instantiate(BulleyePack9, BottleSpawnpoints[9].transform.position, BottleSpawnpoints[9].transform.rotation);
    }

    /// <summary>
    /// Time.timeScale is global and is not reset by a scene load, so it is set back to 1 before
    /// leaving. The interstitial is shown first, then reloaded for later use.
    /// </summary>
    public void MainMenu()
    {
        Time.timeScale = 1;
        AdmobAd.Instance().ShowInterstitialAd();
        AdmobAd.Instance().LoadInterstitialAd(true);
        LoadingBar.gameObject.SetActive(true);
        InputContling.gameObject.SetActive(false);
        PauseButton.SetActive(false);
        UnityEngine.SceneManagement.SceneManager.LoadScene("Menu");
    }

    /// <summary>
    /// Only stops time. The controls and pause button stay as they are.
    /// </summary>
    public void OnPause()
    {
        Time.timeScale = 0;
    }

    public void OnResume()
    {
       Adtogle = true;
        Time.timeScale = 1;
    }

    /// <summary>
    /// Reloads the current scene, which runs Awake and Start again. That rebuilds the level and
    /// freezes time until PlayButton.
    /// </summary>
    public void OnRestart()
    {
        Adtogle = true;
        Time.timeScale = 1;
        LoadingBar.gameObject.SetActive(true);
        InputContling.gameObject.SetActive(false);
        PauseButton.SetActive(false);
       Application.LoadLevel(Application.loadedLevel);
    }

    /// <summary>
    /// Time must run again before the menu scene loads, because timeScale carries over between
    /// scenes.
    /// </summary>
    public void OnNext()
    {
        LoadingBar.gameObject.SetActive(true);
        InputContling.gameObject.SetActive(false);
        PauseButton.SetActive(false);
        NextLevel = true;
        Time.timeScale = 1;
        Application.LoadLevel("Menu");
    }

    /// <summary>
    /// An ad is offered only on levels 2, 4, 6, 8, 10 and 222, and only while Adtogle is set. It
    /// uses Unity Ads when one is ready and otherwise falls back to the interstitial. The "Guns"
    /// scene then loads either way.
    /// </summary>
    public void Inventory()
    {

        if(Adtogle)
        {
            if (MenuManager.LevelNo == 2 || MenuManager.LevelNo == 4 || MenuManager.LevelNo == 6 || MenuManager.LevelNo == 8 || MenuManager.LevelNo == 10 || MenuManager.LevelNo == 222)
            {
                if (Advertisement.isReady())
                {
                    Advertisement.Show();
                }
                else
                {
                    AdmobAd.Instance().ShowInterstitialAd();
                    AdmobAd.Instance().LoadInterstitialAd(true);
                }

                Adtogle = false;
            }
        }
       

        if (GoogleAnalytics.instance)
        {
            GoogleAnalytics.instance.LogScreen("Inventory");
        }
        LoadingBar.gameObject.SetActive(true);
        InputContling.gameObject.SetActive(false);
        PauseButton.SetActive(false);
        Time.timeScale = 1;
        Application.LoadLevel("Guns");
    }

    /// <summary>
    /// Saving "isttime" makes the HasKey check in OnLevelComplete fail, so the rating prompt does
    /// not show again after this.
    /// </summary>
    public void OnRateUs()
    {
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.rangetrainer");
        PlayerPrefs.SetInt("isttime", 1);
    }

    /// <summary>
    /// Same fallback as Inventory, with no level or Adtogle check.
    /// </summary>
    public void showAds()
    {
        if (Advertisement.isReady())
        {
            Advertisement.Show();
        }
        else
        {
            AdmobAd.Instance().ShowInterstitialAd();
            AdmobAd.Instance().LoadInterstitialAd(true);
        }

    }

    public void DeactiveRate()
    {
        RateIsActive = false;
    }

    /// <summary>
    /// WaitForSeconds uses scaled time, so the two-second delay passes only while timeScale is
    /// above 0.
    /// </summary>
    IEnumerator OnGameOver()
    {
        yield return new WaitForSeconds(2);

        if (GoogleAnalytics.instance)
        {
            GoogleAnalytics.instance.LogScreen("GameOver");
        }

        GamePlay.gameObject.SetActive(false);
        GamePaused.gameObject.SetActive(false);
        GameOver.gameObject.SetActive(true);
        LevelComplet.gameObject.SetActive(false);
        InputContling.gameObject.SetActive(false);
        PauseButton.SetActive(false);
        // Started after GameOver is active, so ScoreRoutine's panel check takes the game-over
        // branch.
        StartCoroutine("ScoreRoutine");
        
        Time.timeScale = 0;

    }


    IEnumerator OnLevelComplete()
    {
        yield return new WaitForSeconds(2);

        if (GoogleAnalytics.instance)
        {
            GoogleAnalytics.instance.LogScreen("Completed");
        }

        // Level 222 skips this block, so its result panel does not open here.
        if (MenuManager.LevelNo <= 15 || MenuManager.LevelNo == 111)
        {
            player.gameObject.SetActive(false);
            GamePlay.gameObject.SetActive(false);
            GamePaused.gameObject.SetActive(false);
            GameOver.gameObject.SetActive(false);
            LevelComplet.gameObject.SetActive(true);
            InputContling.gameObject.SetActive(false);
            PauseButton.SetActive(false);
            StartCoroutine("ScoreRoutine");
            // Freezes the game on the complete panel, as OnGameOver does, so the completions that
            // Update goes on starting wait unfinished; the rating prompt below may set time
            // running again while it shows.
            Time.timeScale = 0;
        }
        else if (MenuManager.LevelNo == 15)
        {
            FinalLevel.gameObject.SetActive(true);
        }

        // The rating prompt is offered on levels 2, 4, 6, 8, 10, 12 and 15, and only until
        // "isttime" has been saved.
        if (MenuManager.LevelNo == 2 || MenuManager.LevelNo == 4 || MenuManager.LevelNo == 6 || MenuManager.LevelNo == 8 || MenuManager.LevelNo == 10 || MenuManager.LevelNo == 12 || MenuManager.LevelNo == 15)
        {
            if (!PlayerPrefs.HasKey("isttime"))
            {
                if (RateIsActive)
                {
                    RatesUs.gameObject.SetActive(true);
                    player.gameObject.SetActive(false);
                    // Time runs again while the rating panel shows, even though the block above
                    // froze it.
                    Time.timeScale = 1;
                }
                else
                {
                    RatesUs.gameObject.SetActive(false);
                    player.gameObject.SetActive(false);
                    Time.timeScale = 0;
                }

            }
        }
    }

    /// <summary>
    /// Fills whichever result panel is active, and the game-over panel is checked first. The
    /// earning and total score come from ScoreManager's static fields, and the level score from
    /// BullEyeScore.
    /// </summary>
    IEnumerator ScoreRoutine()
    {
        yield return new WaitForSeconds(0);

        if (GameOver.gameObject.activeInHierarchy)
        {
            GameoverShowScor.text = "Your Score: " + BullEyeScore.ToString();
            GameoverShowEarning.text = "Total Earning: $" + ScoreManager.earning.ToString();
            GameoverShowTotalScore.text = "Score: " + ScoreManager.score.ToString();
        }

        else if (LevelComplet.activeInHierarchy)
        {
            ComplShowScor.text = "Your Score: " + BullEyeScore.ToString();
            ComplShowEarning.text = "Total Earning: $" + ScoreManager.earning.ToString();
            ComplShowTotalScore.text = "Score: " + ScoreManager.score.ToString();
        }
    }




}
