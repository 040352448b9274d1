/*
 * These tests check edge rules of play on top of GameTest's fresh start: an empty gun ending a
 * level early, the bonus level completing instead of failing, the rating prompt's lifetime,
 * targets that return after a hit, gun number mapping, and the penalty for hitting the girl.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The rules the game rests on, where a fault would hide.
public class RuleTests : GameTest
{
	[Fact]
	public void EmptyGunEndsTheGameWhileTimeRemains ()
	{
		Play (1);
		// Every one of level 1's 13 rounds misses.
		for (int i = 0; i < 13; i++)
			Do ("shoot nothing");
		Do ("wait 2.5");
		Assert.True (Manager.GameOver.activeSelf);
		// Game over comes within 2.5 s while over 40 of the 49 seconds remain, so an empty gun
		// ends the level, not the clock.
		Assert.True (Manager.totalTime > 40);
	}

	[Fact]
	public void BonusLevelCompletesWhenAGunIsEmpty ()
	{
		Play (111);
		Do ("wait 3");
		// The bonus level does not finish by waiting. The 20 missed shots that follow end it as
		// complete rather than as game over.
		Assert.False (Manager.LevelComplet.activeSelf);
		for (int i = 0; i < 20; i++)
			Do ("shoot nothing");
		Do ("wait 2.5");
		Assert.True (Manager.LevelComplet.activeSelf);
		Assert.False (Manager.GameOver.activeSelf);
	}

	[Fact]
	public void RatingPromptShowsUntilRatedOrDismissed ()
	{
		Play (2);
		Shoot ("Bulleye", 15);
		Do ("wait 2.5");
		// Completing level 2 with 15 bullseye hits shows the rating prompt, and DeactiveRate hides
		// it.
		Assert.True (Manager.RatesUs.activeSelf);
		Do ("press GameManager.DeactiveRate", "wait 0.1");
		Assert.False (Manager.RatesUs.activeSelf);
		Do ("press GameManager.OnRateUs", "press GameManager.MainMenu");
		Play (4);
		Shoot ("Bottle", 18);
		Do ("wait 2.5");
		Assert.True (Manager.LevelComplet.activeSelf);
		// After OnRateUs, completing level 4 with all 18 bottles shows no prompt.
		Assert.False (Manager.RatesUs.activeSelf);
	}

	[Fact]
	public void Levels9And13BringANewTargetAfterAHit ()
	{
		foreach (int level in new[] { 9, 13 }) {
			Play (level);
			Do ("wait 0.2");
			string[] up = Game.Targets ();
			Assert.Single (up);
			// One target is up at a time. A hit removes it at once, and a new one appears within
			// 1.3 s.
			Do ("shoot " + up[0]);
			Assert.Empty (Game.Targets ());
			Do ("wait 1.3");
			Assert.Single (Game.Targets ());
			Do ("press GameManager.MainMenu");
		}
	}

	[Fact]
	public void GunNo2OwnsAndDrawsTheSecondGun ()
	{
		Do ("press MenuManager.GunSelection", "press GunManager.SelectGun 2");
		Play (1);
		Assert.Equal (2, Manager.WeaponNo.firstWeapon);
		Assert.Equal (new[] { false, true, false }, Manager.Guns.Select (g => g.haveWeapon));
		Assert.Equal (new[] { false, true, false }, Manager.Guns.Select (g => g.isActiveAndEnabled));
	}

	[Fact]
	public void HittingTheGirlCostsTheLevel8Points ()
	{
		Play (9);
		// Target1 is shot and comes back each round until Girl1 shows, with at most 15 rounds.
		for (int i = 0; i < 15 && !GameObject.Find ("Girl1"); i++)
			Do ("shoot Target1", "wait 1.3");
		int before = Manager.BullEyeScore;
		Do ("shoot Girl1");
		// A hit on the girl takes 8 off the level score and shows "-8".
		Assert.Equal (before - 8, Manager.BullEyeScore);
		Assert.Equal ("-8", GameObject.Find ("AddScore").GetComponent<Text> ().text);
	}
}
