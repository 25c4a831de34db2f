/*
 * Checks the rules around defeat, pausing, ink, arms and the card screens by typing commands and
 * reading prefs, animator parameters, colliders and per-object sound counts. Defeat comes from
 * ball hits on the head, arm strikes from swipes in eight directions, and the ink from two quick
 * clicks on the head; each check starts a fresh level with the shared helpers.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class DefeatAndPauseTests
{
	static Game Beaten(int level)
	{
		var game = Levels.Level(level).At(1);
		// Twenty hits at 5 each take health from 100 to 0, cycling through balls 1 to 8.
		for (int i = 0; i < 20; i++) game.Do("hit Head Ball" + (i % 8 + 1));
		game.Do("wait 0.1");
		return game;
	}

	[Fact]
	public void BelowFiveTheDefeatOverlayShowsTimeStopsAndTheSoundPlaysOnce()
	{
		var game = Beaten(2);
		Assert.Equal(0, Levels.Health);
		Assert.All(Engine.Scripts.OfType<Pause>(), p => Assert.True(p.Defeat));
		Assert.False(Game.Obj("btnPause").collider2D.enabled);
		game.Do("wait 1.5");
		Assert.Equal(0f, Time.timeScale);
		Assert.Equal(true, Game.Param("animDefeat", "Defeat"));
		// Going to the background during defeat leaves Paused at 0, and the defeat sound still
		// counts one play.
		game.Do("background\nwait 3");
		Assert.Equal(0, Game.Int("Paused"));
		Assert.Equal(1, Game.Obj("Defeat").audio.Plays);
		// Leaving by the overlay's levels button counts a loss; its reset button reloads the
		// level, scene 7 for level 3, and adds none.
		Assert.Equal("scene 4\n", game.Do("click btnLevels2\nwait 1"));
		Assert.Equal(1, Game.Int("LossCount"));
		game = Beaten(3);
		Assert.Equal("scene 7\n", game.Do("wait 1.5\nclick btnReset2\nwait 1"));
		Assert.Equal(1, Game.Int("LossCount"));
	}

	[Fact]
	public void AWonLevelIsNotLost()
	{
		var game = Levels.Level(2);
		game.Win(leave: false);
		// After the win prompt shows, hits no longer bring defeat and time keeps running.
		for (int i = 0; i < 20; i++) game.Do("hit Head Ball1");
		game.Do("wait 2");
		Assert.False(Game.Script<Pause>().Defeat);
		Assert.Equal(1f, Time.timeScale);
	}

	[Fact]
	public void PauseStopsTimeAndResumeRestartAndLevelsWork()
	{
		var game = Levels.Level(2).At(1);
		game.Do("click btnPause\nwait 5\nclick btnPause");
		Assert.Equal(0f, Time.timeScale);
		Assert.Equal(1, Game.Int("Paused"));
		Assert.Equal(1, Game.Param("animPause", "Paused"));
		Assert.False(Game.Obj("Head").collider2D.enabled);
		// An empty kind matches every ship; with time stopped from 1 s, none has launched.
		Assert.Empty(Levels.Ships(""));
		game.Do("click btnPlay\nwait 1");
		Assert.Equal(1f, Time.timeScale);
		Assert.Equal(0, Game.Int("Paused"));
		Assert.True(Game.Obj("Head").collider2D.enabled && Game.Obj("btnPause").collider2D.enabled);
		Assert.Equal("scene 6\n", game.Do("click btnPause\nclick btnReset\nwait 1"));
		Assert.Equal("scene 4\n", game.Do("wait 1\nclick btnPause\nclick btnLevels\nwait 1"));
	}

	[Fact]
	public void GoingToTheBackgroundPausesOnlyDuringPlay()
	{
		var game = Levels.Level(1).At(1);
		game.Do("background");
		Assert.Equal(0, Game.Int("Paused"));
		// Going to the background before the tap leaves Paused at 0; after the tap and a second of
		// play it pauses and stops time.
		game.Do("tap\nwait 1\nbackground");
		Assert.Equal(1, Game.Int("Paused"));
		Assert.Equal(0f, Time.timeScale);
		game.Do("click btnPlay\nwait 1");
		game.Win(leave: false);
		game.Do("background");
		Assert.Equal(0, Game.Int("Paused"));
	}
}

public class InkTests
{
	[Fact]
	public void ADoubleTapOnTheHeadFiresOnceAndInksTheShipsItHits()
	{
		var game = Levels.Level(5).At(3);
		game.Do("click Head\nclick Head\nwait 0.1");
		Assert.Equal(false, Game.Param("animNuke", "Nuke"));
		game.At(25.5f);
		var ships = Levels.Ships("");
		Assert.Equal(12, ships.Length);
		// Clicks 0.4 s apart do not fire; the next click, 0.1 s after the second, pairs with it
		// and fires.
		game.Do("click Head\nwait 0.4\nclick Head\nwait 0.1");
		Assert.Equal(false, Game.Param("animNuke", "Nuke"));
		game.Do("click Head");
		Assert.Equal(true, Game.Param("animNuke", "Nuke"));
		Assert.Equal(1, Game.Obj("Head").GetComponents<AudioSource>()[1].Plays);
		// The Nuke object inks each ship it hits; with all twelve inked, InkCount is 12, InkBlast8
		// is 1 and the level is won.
		foreach (var ship in ships) game.Do("hit " + ship.name + " Nuke");
		game.Do("wait 1");
		Assert.All(ships, s => Assert.Equal("Inked", s.tag));
		Assert.Equal(12, Game.Int("InkCount"));
		Assert.Equal(1, Game.Int("InkBlast8"));
		Assert.Equal(1, Game.Int("Victory"));
		// The ink fires once a level: the head's second sound still counts one play.
		game.Do("click Head\nclick Head\nwait 0.1");
		Assert.Equal(1, Game.Obj("Head").GetComponents<AudioSource>()[1].Plays);
	}

	[Fact]
	public void AnInkedLaneEightBomberStaysInTheInkedCount()
	{
		var game = Levels.Level(32);
		var bomber = game.Next("8C");
		game.Do("wait 3.4\nclick Head\nclick Head\nhit " + bomber.name + " Nuke\nwait 1");
		game.Do("hit " + bomber.name + " Arm8\nwait 0.3\nhit " + bomber.name + " Arm8\nwait 0.3\nhit " + bomber.name + " Arm8\nwait 1");
		Assert.Equal("Inked", bomber.tag);
		Assert.Equal(1, Game.Int("InkedCount"));
		Assert.Equal(0, Game.Int("BomberShips"));
	}
}

public class ArmTests
{
	/// <summary>
	/// Arms 1 to 8 in order: negative x for 1 to 4 and positive x for 5 to 8, with y running from
	/// -100 up to 100 within each half.
	/// </summary>
	static readonly (int dx, int dy)[] Sectors = { (-30, -100), (-100, -50), (-100, 50), (-30, 100), (30, -100), (100, -50), (100, 50), (30, 100) };

	static string Arms()
	{
		// One character for each arm: its number where its animator flag is set and a dot
		// otherwise, so "1......." is arm 1 alone.
		return string.Concat(Enumerable.Range(1, 8).Select(k => (bool)Game.Param("anim" + k, "Arm" + k) ? k.ToString() : "."));
	}

	[Fact]
	public void EightDirectionsPickEightArmsAndShortOrStraightDragsNone()
	{
		var game = Levels.Level(2).At(1);
		for (int k = 1; k <= 8; k++)
		{
			game.Do("swipe " + Sectors[k - 1].dx + " " + Sectors[k - 1].dy + "\nwait 0.1");
			Assert.Equal(new string('.', k - 1) + k + new string('.', 8 - k), Arms());
			Assert.Equal(k, Game.Param("animEyes", "Eyes"));
			game.Do("wait 0.8");
		}
		game.Do("swipe -40 -20\nswipe 0 100\nswipe -100 0\nwait 0.1");
		Assert.Equal("........", Arms());
	}

	[Fact]
	public void AStrikingArmIgnoresAnotherSwipeAndSpaceRaisesAllArms()
	{
		var game = Levels.Level(2).At(4);
		int before = Game.Obj("Swipe").audio.Plays;
		// The second swipe comes while the first arm strikes, so the swipe sound plays once; Space
		// then raises all eight arms.
		game.Do("swipe -30 -100\nswipe -30 -100\nwait 0.6");
		Assert.Equal(before + 1, Game.Obj("Swipe").audio.Plays);
		game.Do("wait 0.2\nkey Space\nwait 0.02");
		Assert.Equal("12345678", Arms());
	}

	[Fact]
	public void DemonStrikesFasterWithRedArms()
	{
		var game = Levels.Level(2).At(1);
		// 0.66 s after a swipe a plain arm is still out, while a Demon's arm, at speed 1.2, is
		// already back.
		game.Do("swipe -30 -100\nwait 0.66");
		Assert.Equal("1.......", Arms());
		game = Levels.Level(2, ("Costume", "Demon")).At(1);
		game.Do("swipe -30 -100\nwait 0.66");
		Assert.Equal("........", Arms());
		Assert.Equal(1.2f, Game.Obj("anim1").GetComponent<Animator>().speed);
		Assert.True(Game.Obj("A1").renderer.material.color == new Color(0.9f, 0f, 0f));
	}

	[Fact]
	public void ASpikedArmCostsFiveButNotForAngelOrDemon()
	{
		foreach (var (costume, damage, sound) in new[] { ("None", 5, 1), ("Angel", 0, 0), ("Demon", 0, 1) })
		{
			var game = Levels.Level(31, ("Costume", costume), ("Sound", sound));
			game.Do("wait 0.5\ntap\nwait 1");
			game.At(14.05f);
			int spiked = (int)Game.Param("animSpikes", "Spikes"), health = Levels.Health;
			// spiked % 8 + 1 is the next arm round, so 3 gives 4 and 8 gives 1; that arm hits
			// first, then the spiked arm twice, and health drops by one charge at most.
			game.Do("hit Spike Arm" + (spiked % 8 + 1) + "\nhit Spike Arm" + spiked + "\nhit Spike Arm" + spiked + "\nwait 0.04");
			Assert.Equal(health - damage, Levels.Health);
			Assert.False(Game.Obj("Spike").collider2D.enabled);
			// The spike sounds only with Sound on.
			Assert.Equal(sound, Game.Obj("Spike").audio.Plays);
		}
	}

	[Fact]
	public void SeagullsFlyEverySevenSecondsFromEleven()
	{
		// The parameter is 0 at rest and 1 to 7 while a gull flies; flights begin at 11 s and 18
		// s, two sounds in all.
		var game = Levels.Level(2).At(10.9f);
		Assert.Equal(0, Game.Param("animSeagull", "Seagull"));
		game.At(11.1f);
		Assert.InRange((int)Game.Param("animSeagull", "Seagull"), 1, 7);
		game.At(13.1f);
		Assert.Equal(0, Game.Param("animSeagull", "Seagull"));
		game.At(18.1f);
		Assert.InRange((int)Game.Param("animSeagull", "Seagull"), 1, 7);
		Assert.Equal(2, Game.Obj("SeagullRandom").audio.Plays);
	}

	[Fact]
	public void AnArmTanglesAfterSixStrikesAndASwipeClearsIt()
	{
		var game = Levels.Level(16);
		game.Do("wait 0.5\ntap\nwait 1");
		// Six strikes tangle arm 1 and play the tangle sound; the next swipe strikes nothing but
		// clears the tangle within 0.2 s, and then arm 1 strikes again.
		for (int i = 0; i < 6; i++) game.Do("swipe -30 -100\nwait 0.8");
		Assert.Equal(6, Game.Param("anim1", "Scum1"));
		Assert.Equal(1, Game.Obj("SwipeScum").GetComponents<AudioSource>()[1].Plays);
		game.Do("swipe -30 -100\nwait 0.02");
		Assert.Equal("........", Arms());
		game.Do("wait 0.2");
		Assert.Equal(0, Game.Param("anim1", "Scum1"));
		game.Do("swipe -30 -100\nwait 0.02");
		Assert.Equal("1.......", Arms());
	}
}

public class LookTests
{
	[Fact]
	public void TheHeadWearsOnlyTheChosenCostumeWithAngelAndDemonTints()
	{
		Levels.Level(2, ("Costume", "Pirate")).At(1);
		Assert.True(Game.Obj("Pirate").renderer.enabled);
		Assert.False(Game.Obj("King").renderer.enabled || Game.Obj("Heli").renderer.enabled);
		Levels.Level(2, ("Costume", "Angel")).At(1);
		Assert.Equal(0.8f, Game.Obj("Head").renderer.material.color.a);
		Assert.Equal(0.8f, Game.Obj("A1").renderer.material.color.a);
		Levels.Level(2, ("Costume", "Demon")).At(1);
		Assert.True(Game.Obj("Eyelids").renderer.material.color == new Color(0.6f, 0f, 0f));
	}

	[Fact]
	public void ZoneAndShipCardsStopPlayUntilTappedAndAShipCardShowsOnce()
	{
		// With ShipAseen 0, the zone card and then the A ship card stop time until tapped; on a
		// second visit only the zone card shows, so one tap keeps play going.
		var game = Levels.Level(1, ("ShipAseen", 0));
		game.Do("wait 2");
		Assert.Equal(0f, Time.timeScale);
		Assert.Equal(true, Game.Param("animZoneLogo", "ZoneLogo"));
		game.Do("wait 0.5\ntap\nwait 1");
		game.At(7.1f);
		Assert.Equal(0f, Time.timeScale);
		Assert.Equal(true, Game.Param("animLogoA", "LogoA"));
		game.Do("wait 2\ntap\nwait 1");
		Assert.Equal(1f, Time.timeScale);
		Assert.Equal(false, Game.Param("animLogoA", "LogoA"));
		game.Do("click btnPause\nclick btnLevels\nwait 1\nclick lvl1\nwait 1");
		Assert.Equal(0f, Time.timeScale);
		game.Do("tap\nwait 7");
		Assert.Equal(1f, Time.timeScale);
	}
}
