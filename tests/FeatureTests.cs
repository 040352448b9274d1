/*
 * Each test starts from GameTest's constructor, which clears saved prefs and the scripts' shared
 * statics and starts the game again. It then drives the game with typed commands ("press
 * Script.Method", "key", "wait", "shoot") and checks scene objects found with Script<T>, the
 * engine's quit flag and loaded scene, or text the commands print. Play(n) picks level n, opens
 * the Classic scene and presses PlayButton, so the level clock is already running when a test's
 * own steps begin.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using Object = UnityEngine.Object;

// One test for each thing the game offers a player.
public class FeatureTests : GameTest
{
	[Fact]
	public void MenuOpensEscapeAsksAndYesQuits ()
	{
		MenuManager menu = Script<MenuManager> ();
		// On a fresh start the main menu page shows and the level page is hidden.
		Assert.True (menu.Menu.activeSelf);
		Assert.False (menu.Level.activeSelf);
		Do ("key Escape");
		Assert.True (menu.Escape.activeSelf);
		Assert.False (menu.Menu.activeSelf);
		Do ("press MenuManager.Yes");
		Assert.True (Engine.quit);
	}

	[Fact]
	public void LevelButtonsFollowTheUnlockPrefs ()
	{
		PlayerPrefs.SetInt ("UnlockL2", 1);
		PlayerPrefs.SetInt ("UnlockL3", 1);
		// The unlock prefs are set after the constructor has started the game, so the test waits
		// briefly before reading the buttons.
		Do ("wait 0.05");
		MenuManager menu = Script<MenuManager> ();
		// Three unlocked buttons are expected, one more than the two unlock prefs set, and the
		// fourth stays hidden.
		Assert.Equal (new[] { true, true, true, false }, menu.Unlocked.Take (4).Select (b => b.activeSelf));
		Assert.Equal (new[] { false, false, true }, menu.Locked.Take (3).Select (l => l.activeSelf));
		// With levels 2 and 3 unlocked, the second button carries the sprite named "complete" and
		// the third has none.
		Assert.Equal ("complete", menu.Unlocked[1].GetComponent<Image> ().sprite.name);
		Assert.Null (menu.Unlocked[2].GetComponent<Image> ().sprite);
	}

	[Fact]
	public void LevelChoiceSetsTheLevelPictureAndPage ()
	{
		Do ("press MenuManager.level12");
		Assert.Equal (12, MenuManager.LevelNo);
		// The level picked last wins: 12 is replaced by 7, and only picture index 6, the seventh,
		// stays enabled.
		Do ("press imagediscription.leveldiscription 7");
		imagediscription pictures = Script<imagediscription> ();
		Assert.Equal (7, MenuManager.LevelNo);
		Assert.Equal (new[] { 6 }, Enumerable.Range (0, 15).Where (i => pictures.LevelImage[i].enabled));
		// Next and previous move the slider to 1 and back to 0, the two ends of Scrollbar's
		// clamped range.
		Do ("press imagediscription.next");
		Assert.Equal (1, pictures.LevelSlider.value);
		Do ("press imagediscription.previous");
		Assert.Equal (0, pictures.LevelSlider.value);
		PlayerPrefs.SetFloat ("Level", 1);
		// A restart keeps prefs, so the stored Level value of 1 comes back as the slider's
		// position.
		Game.Start ();
		Assert.Equal (1, Script<imagediscription> ().LevelSlider.value);
	}

	[Fact]
	public void ModesOpenTheirScenes ()
	{
		Do ("press MenuManager.ClassicPlay");
		Assert.Equal ("Classic", Engine.loadedScene);
		// MainMenu is pressed first so that each mode button is pressed from the menu scene.
		Do ("press GameManager.MainMenu", "press MenuManager.ModernPlay");
		Assert.Equal ("Modern", Engine.loadedScene);
		Do ("press GameManager.MainMenu", "press MenuManager.GunSelection");
		Assert.Equal ("Guns", Engine.loadedScene);
	}

	[Fact]
	public void PickedGunIsOwnedAndDrawn ()
	{
		// Picking a gun returns to the Menu scene before the level is played.
		Do ("press MenuManager.GunSelection", "press GunManager.SelectGun 3");
		Assert.Equal ("Menu", Engine.loadedScene);
		Play (1);
		WeaponBehavior[] guns = Manager.Guns;
		// Only the third gun is both owned and drawn, which matches PlayerWeapons drawing child
		// number firstWeapon minus one.
		Assert.Equal (new[] { false, false, true }, guns.Select (g => g.haveWeapon));
		Assert.Equal (new[] { false, false, true }, guns.Select (g => g.isActiveAndEnabled));
		Do ("shoot nothing");
		// Level 1 starts with 13 rounds, so one missed shot leaves 12.
		Assert.Equal (12, guns[2].bulletsLeft);
	}

	[Fact]
	public void BriefingShowsTheLevelOrTheBonusText ()
	{
		Do ("press MenuManager.Level3", "press MenuManager.ClassicPlay");
		// Level 3 asks for 72 points, while the bonus level 111 shows "Bonus Level" as its target.
		Assert.Contains ("REQUIRED SCORE:   72", Script<MissionDescription> ().description.text);
		Do ("press GameManager.MainMenu", "press imagediscription.leveldiscription 111", "press MenuManager.ClassicPlay");
		Assert.Equal ("Bonus Level", Script<MissionDescription> ().TargetDes.text);
	}

	[Fact]
	public void SoundAndMusicFollowTheTogglesAndAreKept ()
	{
		Do ("press MusicManager1.SoundOnOff", "press MusicManager1.MusicOnOff");
		Assert.Equal (0, AudioListener.volume);
		// A restart keeps both switches off, with the music stopped and both off icons shown.
		Game.Start ();
		MusicManager1 music = Script<MusicManager1> ();
		Assert.False (music.GetComponent<AudioSource> ().isPlaying);
		Assert.True (music.SoundOff.activeSelf && music.MusicOff.activeSelf);
		// Pressing both switches again restores full volume and the music.
		Do ("press MusicManager1.SoundOnOff", "press MusicManager1.MusicOnOff");
		Assert.Equal (1, AudioListener.volume);
		Assert.True (music.GetComponent<AudioSource> ().isPlaying);
	}

	[Fact]
	public void LevelSetupGivesBulletsTimeGoalStartAndTargets ()
	{
		Play (4);
		Assert.Equal (26, Manager.Guns[0].bulletsLeft);
		// PlayButton has already started the clock, so a little under 120 seconds is accepted. The
		// goal of 144 equals 18 bottles times 8.
		Assert.InRange (Manager.totalTime, 119, 120);
		Assert.Equal (144, Manager.totalScore);
		Assert.Equal (Manager.s2.transform.position, Manager.player.transform.position);
		Assert.Equal (18, Object.FindObjectsOfType<Bottle> ().Length);
	}

	[Fact]
	public void LevelIsFrozenUntilPlayAndWhilePaused ()
	{
		// After ClassicPlay the level waits for PlayButton, so a full second passes without
		// changing the clock.
		Do ("press MenuManager.Level1", "press MenuManager.ClassicPlay", "wait 1");
		float frozen = Manager.totalTime;
		Do ("wait 1");
		Assert.Equal (frozen, Manager.totalTime);
		Do ("press GameManager.PlayButton", "wait 1");
		// Once playing, a one-second wait must take more than 0.9 s off the clock. Pause and
		// resume are checked the same way.
		Assert.True (Manager.totalTime < frozen - 0.9f);
		Do ("press GameManager.OnPause");
		float paused = Manager.totalTime;
		Do ("wait 1");
		Assert.Equal (paused, Manager.totalTime);
		Do ("press GameManager.OnResume", "wait 1");
		Assert.True (Manager.totalTime < paused - 0.9f);
	}

	[Fact]
	public void HudShowsAmmoScoreTargetsAndCountdown ()
	{
		Play (1);
		// Level 1 starts with 13 rounds and a 49-second clock, shown as minutes and seconds.
		Assert.Equal ("13", Manager.AmmoText.text);
		Assert.Equal ("0:49", Manager.totaltimeText.text);
		Do ("shoot nothing", "shoot nothing", "shoot nothing", "shoot Target1", "wait 1.5");
		// Four shots, three misses and one hit, leave 13 - 4 = 9 rounds and turn the ammo red. The
		// hit scores 8 of the 40 needed, and after 1.5 s four targets remain.
		Assert.Equal ("9", Manager.AmmoText.text);
		Assert.Equal (Color.red, Manager.AmmoText.color);
		Assert.Equal ("8/40", Manager.BullEyeScoreText.text);
		Assert.Equal ("4", Manager.totalTargetText.text);
	}

	[Fact]
	public void HitScoresNowEarnsASecondLaterAndTheTargetGoes ()
	{
		Play (1);
		Do ("shoot Target1");
		// The "+8" label and the level score change at once, while earning and score only change
		// about a second later.
		Assert.Equal ("+8", GameObject.Find ("AddScore").GetComponent<Text> ().text);
		Assert.Equal (8, Manager.BullEyeScore);
		Assert.Equal (0, ScoreManager.earning);
		Do ("wait 1.1");
		Assert.Equal (8, ScoreManager.earning);
		Assert.Equal (8, ScoreManager.score);
		Do ("wait 0.2");
		// By 1.3 s after the hit, the hit target is gone.
		Assert.Null (GameObject.Find ("Target1"));
	}

	[Fact]
	public void TimeRunningOutShowsGameOverWithTheScores ()
	{
		Play (1);
		// Fifty seconds outlasts the 49-second clock, so the game-over panel shows the single
		// hit's 8 points and $8, and time is stopped.
		Do ("shoot Target1", "wait 50");
		Assert.True (Manager.GameOver.activeSelf);
		Assert.False (Manager.GamePlay.activeSelf);
		Assert.Equal ("Your Score: 8", Manager.GameoverShowScor.text);
		Assert.Equal ("Total Earning: $8", Manager.GameoverShowEarning.text);
		Assert.Equal (0, Time.timeScale);
	}

	[Fact]
	public void ReachingTheGoalCompletesAndUnlocksTheNextLevel ()
	{
		Play (1);
		// Five hits at 8 points each reach the goal of 40.
		Shoot ("Target", 5);
		Do ("wait 2.5");
		Assert.True (Manager.LevelComplet.activeSelf);
		Assert.Equal ("Your Score: 40", Manager.ComplShowScor.text);
		Assert.Equal ("Score: 40", Manager.ComplShowTotalScore.text);
		Assert.False (Manager.RatesUs.activeSelf);
		Assert.Equal (0, Time.timeScale);
		Do ("press GameManager.MainMenu");
		// Going back to the menu after completing level 1 shows the second level's button.
		Assert.True (Script<MenuManager> ().Unlocked[1].activeSelf);
	}

	[Fact]
	public void LeavingGoesToMenuSameLevelLevelListOrGuns ()
	{
		Play (2);
		// Restarting reloads Classic and sets the level score back to 0 after the hit.
		Do ("shoot Bulleye1", "press GameManager.OnRestart");
		Assert.Equal ("Classic", Engine.loadedScene);
		Assert.Equal (0, Manager.BullEyeScore);
		Do ("press GameManager.OnNext");
		Assert.True (Script<MenuManager> ().Level.activeSelf);
		Assert.False (Script<MenuManager> ().Menu.activeSelf);
		Do ("press MenuManager.ClassicPlay");
		// Inventory shows an ad before loading the Guns scene.
		Assert.Contains ("Unity ad shown", Printed ("press GameManager.Inventory"));
		Assert.Equal ("Guns", Engine.loadedScene);
		Do ("press GunManager.SelectGun 1", "press MenuManager.ClassicPlay", "press GameManager.MainMenu");
		// After a gun is picked and a level is entered, MainMenu lands on the main menu page, not
		// the level page.
		Assert.True (Script<MenuManager> ().Menu.activeSelf);
	}

	[Fact]
	public void StorePagesOpenAndRatingIsRemembered ()
	{
		Assert.Contains ("Opening https://", Printed ("press MenuManager.RateUS"));
		Assert.Contains ("Opening https://", Printed ("press MenuManager.MoreGames"));
		Do ("press MenuManager.ClassicPlay");
		Assert.Contains ("Opening https://", Printed ("press GameManager.OnRateUs"));
		// Rating from inside a level also saves the "isttime" key.
		Assert.True (PlayerPrefs.HasKey ("isttime"));
	}

	[Fact]
	public void AdsShowAndAFinishedRewardedAdPays100 ()
	{
		ScoreManager.earning = 250;
		// A finished rewarded video adds 100 to 250, giving 350, and the Rewarded panel shows "$
		// 350".
		Do ("press MenuManager.FreeCash rewardedVideo");
		MenuManager menu = Script<MenuManager> ();
		Assert.Equal (350, ScoreManager.earning);
		Assert.True (menu.Rewarded.activeSelf);
		Assert.Equal ("$ 350", menu.R_EarningText.text);
		Assert.Contains ("AdMob interstitial shown", Printed ("press MenuManager.ShowAds"));
		Assert.Contains ("Unity ad shown", Printed ("press MenuManager.unityad"));
		Do ("press MenuManager.ClassicPlay");
		Assert.Contains ("Unity ad shown", Printed ("press GameManager.showAds"));
	}

	[Fact]
	public void RotatingPacksTurnEveryFrame ()
	{
		Play (15);
		Transform bottles = Script<bull> ().transform, bulleyes = Script<bulleyerotete> ().transform;
		float x = bottles.rotation.eulerAngles.x, z = bulleyes.rotation.eulerAngles.z;
		Do ("wait 0.5");
		// Over 0.5 s the bottle pack turns 30° on x and the bullseye pack turns 20° on z, which is
		// 60°/s and 40°/s. Both are checked to 3 decimal places.
		Assert.Equal (x + 30, bottles.rotation.eulerAngles.x, 3);
		Assert.Equal (z + 20, bulleyes.rotation.eulerAngles.z, 3);
		Do ("press GameManager.MainMenu");
		Play (8);
		Transform turned = Script<bulleyerotate2> ().transform;
		z = turned.rotation.eulerAngles.z;
		Do ("wait 0.5");
		// The level 8 pack turns the opposite way, losing 20° on z in 0.5 s.
		Assert.Equal (z - 20, turned.rotation.eulerAngles.z, 3);
	}
}
