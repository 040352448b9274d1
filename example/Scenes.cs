// The example's scenes and prefabs, made in code in place of Unity's scene files: each holds the
// objects and links that its scripts use. Art is a blank placeholder.
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public static partial class Game
{
	// The panels, buttons and pictures that the scripts switch on and off, for show.
	static readonly List<GameObject> switched = new List<GameObject> ();

	static void MakePrefabs ()
	{
		var splash = new GameObject ("Splash");
		Engine.AddPrefab ("Splash", splash);
		foreach (string name in new[] { "Targets1", "Targets2" })
			Pack<Target> (name, "Target", 5, splash);
		foreach (string name in new[] { "BottlePack1", "BottlePack2", "BottlePack3", "BottlePack4", "bottlepack4", "GB" })
			Pack<Bottle> (name, "Bottle", 7, splash);
		Pack<Bottle> ("BulleyePack8", "Bottle", 9, splash);
		Pack<Bulleye> ("BulleyePack9", "Bulleye", 19, splash);
		Pack<Bulleye> ("bulleyemodern", "Bulleye", 15, splash);
		Pack<Bulleye> ("bulleyerotate", "Bulleye", 5, splash).AddComponent<bulleyerotete> ();
		Pack<Bulleye> ("bulleyerotate2", "Bulleye", 15, splash).AddComponent<bulleyerotate2> ();
		Pack<Bottle> ("bottlerotate", "Bottle", 18, splash).AddComponent<bull> ();
		Pack<Bottle> ("GBorotate", "Bottle", 6, splash).AddComponent<bull> ();
		Pack<Bottle> ("bottlefix", "Bottle", 18, splash);
		foreach (string name in new[] { "newtarget", "AloneTarget1", "AloneTarget3" })
			Pack<Target> (name, "Target", 1, splash);
		Pack<target2girl> ("AloneTarget2", "Girl", 1, splash);
	}

	static GameObject Pack<T> (string name, string prefix, int count, GameObject splash) where T : MonoBehaviour, new()
	{
		var pack = new GameObject (name);
		for (int i = 1; i <= count; i++) {
			dynamic target = Make<T> (prefix + i, pack);
			GameObject body = target.gameObject;
			body.transform.localPosition = new Vector3 (i * 2, 0, 0);
			body.AddComponent<Rigidbody> ();
			body.AddComponent<BoxCollider> ();
			Make<MeshRenderer> ("Mesh", body);
			target.FXSpawn = new GameObject ("FXSpawn");
			target.FXSpawn.transform.parent = body.transform;
			target.Splash = splash;
		}
		Engine.AddPrefab (name, pack);
		return pack;
	}

	static void MenuScene ()
	{
		var menu = Make<MenuManager> ("MenuManager");
		menu.Menu = Panel ("Menu", true);
		menu.Level = Panel ("Level", false);
		menu.Escape = Panel ("Escape", false);
		menu.Unlocked = Enumerable.Range (1, 15).Select (i => Panel ("Level" + i, true)).ToArray ();
		foreach (GameObject button in menu.Unlocked) {
			button.AddComponent<Image> ();
			button.AddComponent<Button> ();
		}
		menu.Locked = Enumerable.Range (2, 14).Select (i => Panel ("Lock" + i, true)).ToArray ();
		menu.CompleteImage = new GameObject ("CompleteImage");
		menu.CompleteImage.AddComponent<Image> ().sprite = new Sprite ("complete");
		menu.Rewarded = Panel ("Rewarded", false);
		menu.R_EarningText = Make<Text> ("R_EarningText", menu.Rewarded);
		menu.LevelSlider = Make<Scrollbar> ("LevelSlider");
		menu.FreeCash_Btn = Make<Button> ("FreeCash_Btn");
		Make<Loading> ("Loading");

		var music = Make<MusicManager1> ("MusicManager1");
		music.gameObject.AddComponent<AudioSource> ();
		music.SoundOn = Panel ("SoundOn", true);
		music.SoundOff = Panel ("SoundOff", false);
		music.MusicOn = Panel ("MusicOn", true);
		music.MusicOff = Panel ("MusicOff", false);

		var pictures = Make<imagediscription> ("imagediscription");
		pictures.LevelImage = Enumerable.Range (1, 15).Select (i => Panel ("LevelImage" + i, true).AddComponent<Image> ()).ToArray ();
		for (int i = 1; i < 15; i++)
			pictures.LevelImage[i].enabled = false;
		pictures.LevelSlider = menu.LevelSlider;
	}

	// Classic and Modern hold the same objects.
	static void GameScene ()
	{
		var game = Make<GameManager> ("GameManager");
		game.player = new GameObject ("Player");
		game.WeaponNo = game.player.AddComponent<PlayerWeapons> ();
		game.Guns = Enumerable.Range (1, 3).Select (i => Make<WeaponBehavior> ("Gun" + i, game.player)).ToArray ();
		switched.AddRange (game.Guns.Select (gun => gun.gameObject));
		// The bonus level (111) has no setup branch in GameManager.Start: its time and bullets are the scene's.
		game.totalTime = 60;
		foreach (WeaponBehavior gun in game.Guns)
			gun.bulletsLeft = 20;
		game.Guns[0].haveWeapon = true;
		for (int i = 1; i <= 20; i++)
			new GameObject ("Spawnpoint" + i).transform.position = new Vector3 (i * 10, 0, 40);
		game.s1 = new GameObject ("s1");
		game.s2 = new GameObject ("s2");
		game.s2.transform.position = new Vector3 (0, 0, 15);
		game.L2 = Panel ("L2", false);

		game.LoadingBar = Panel ("LoadingBar", true);
		game.GamePlay = Panel ("GamePlay", true);
		game.GamePaused = Panel ("GamePaused", false);
		game.GameOver = Panel ("GameOver", true);
		game.LevelComplet = Panel ("LevelComplet", true);
		game.FinalLevel = Panel ("FinalLevel", true);
		game.InputContling = Panel ("InputContling", true);
		game.PauseButton = Panel ("PauseButton", true);
		game.RatesUs = Panel ("RatesUs", true);
		game.totaltimeText = Make<Text> ("TimeText", game.GamePlay);
		game.totalTargetText = Make<Text> ("TargetsText", game.GamePlay);
		game.BullEyeScoreText = Make<Text> ("ScoreText", game.GamePlay);
		game.AmmoText = Make<Text> ("AmmoText", game.GamePlay);
		game.GameoverShowScor = Make<Text> ("GameoverShowScor", game.GameOver);
		game.GameoverShowEarning = Make<Text> ("GameoverShowEarning", game.GameOver);
		game.GameoverShowTotalScore = Make<Text> ("GameoverShowTotalScore", game.GameOver);
		game.ComplShowScor = Make<Text> ("ComplShowScor", game.LevelComplet);
		game.ComplShowEarning = Make<Text> ("ComplShowEarning", game.LevelComplet);
		game.ComplShowTotalScore = Make<Text> ("ComplShowTotalScore", game.LevelComplet);

		game.GB = Resources.Load<GameObject> ("GB");
		game.bottlerotate = Resources.Load<GameObject> ("bottlerotate");
		game.GBorotate = Resources.Load<GameObject> ("GBorotate");
		game.bulleyerotate2 = Resources.Load<GameObject> ("bulleyerotate2");
		game.bulleyemodern = Resources.Load<GameObject> ("bulleyemodern");
		game.bottlepack4 = Resources.Load<GameObject> ("bottlepack4");
		game.newtarget = Resources.Load<GameObject> ("newtarget");
		game.bottlefix = Resources.Load<GameObject> ("bottlefix");
		game.bulleyerotate = Resources.Load<GameObject> ("bulleyerotate");

		var mission = Make<MissionDescription> ("MissionDescription");
		mission.description = Make<Text> ("description", mission.gameObject);
		mission.TargetDes = Make<Text> ("TargetDes", mission.gameObject);
		mission.TargetDes.text = "Mission";
		Make<ScoreManager> ("ScoreManager");
		Make<Text> ("AddScore").gameObject.AddComponent<Animation> ();
		Make<GoogleAnalytics> ("GoogleAnalytics");
	}

	static T Make<T> (string name, GameObject parent = null) where T : Component, new()
	{
		var go = new GameObject (name);
		go.transform.parent = parent?.transform;
		return go.AddComponent<T> ();
	}

	static GameObject Panel (string name, bool active)
	{
		var panel = new GameObject (name);
		panel.SetActive (active);
		switched.Add (panel);
		return panel;
	}
}
