/*
 * Walks through the tutorial and the final level: the tutorial's step counter follows taps, the
 * eight swipes and the ink, and its last tap opens level 1; level 60's first win leads to the
 * ending, whose steps follow spaced taps before it returns to the level select.
 */
using UnityEngine;
using Xunit;

public class TutorialTests
{
	static object Step() { return Game.Param("animTutorial", "TutorialCount"); }

	[Fact]
	public void TapsSwipesAndTheInkStepThroughTheTutorialToLevelOne()
	{
		// Without TutorialComplete, level 1 opens the tutorial, scene 65.
		var game = new Game(("ExistingPlayer", 1), ("Sound", 1)).AtLevelSelect();
		Assert.Equal("scene 65\n", game.Do("click lvl1\nwait 0.3"));
		game.Do("wait 2\ntap\nwait 0.1");
		Assert.Equal(1, Step());
		game.Do("wait 3\ntap\nwait 3.1\ntap\nwait 3.1\ntap\nwait 0.1");
		Assert.Equal(3, Step());
		game.Do("wait 7\ntap\nwait 0.1\ntap\nwait 0.1");
		Assert.Equal(4, Step());
		// Seven directions leave the step at 4; the eighth, (30, 100), moves it to 5.
		foreach (var (dx, dy) in new[] { (-30, -100), (-100, -50), (-100, 50), (-30, 100), (30, -100), (100, -50), (100, 50) })
			game.Do("swipe " + dx + " " + dy + "\nwait 0.1");
		game.Do("wait 2");
		Assert.Equal(4, Step());
		game.Do("swipe 30 100\nwait 1.7");
		Assert.Equal(5, Step());
		game.Do("tap\nwait 0.1");
		Assert.Equal(6, Step());
		game.Do("click Head\nclick Head\nwait 3.2");
		Assert.Equal(7, Step());
		game.Do("tap\nwait 3.1\nclick Head\nclick Head\nwait 1.6");
		Assert.Equal(8, Step());
		game.Do("wait 1.5\ntap\nwait 3.1");
		// TutorialComplete is set only by the last tap, which also loads level 1.
		Assert.Equal(0, Game.Int("TutorialComplete"));
		Assert.Equal("scene 5\n", game.Do("tap\nwait 0.3"));
		Assert.Equal(1, Game.Int("TutorialComplete"));
	}
}

public class FinalLevelTests
{
	static Game WinLevel60(Game game, bool hit, bool ink)
	{
		game.Do("wait 2.1\nclick lvl60\nwait 0.3\nwait 5");
		if (hit) game.Do("hit Head Ball1");
		if (ink) game.Do("click Head\nclick Head");
		game.Win(leave: false);
		return game;
	}

	[Fact]
	public void ItsFirstWinLeadsToTheEndingAndItsAchievementsNeedNoInkAndNoHit()
	{
		var game = new Game(("ExistingPlayer", 1), ("TutorialComplete", 1), ("Lock60", 1)).AtLevelSelect();
		WinLevel60(game, hit: true, ink: true);
		Assert.Equal(3, Game.Int("Stars60"));
		// A hit and the ink cost both achievements but not the three stars; the clean second win
		// earns both.
		Assert.Equal(0, Game.Int("Level60noInk") + Game.Int("Level60noHit"));
		Assert.Equal("scene 66\n", game.Do("tap\nwait 0.3"));
		Assert.Equal("scene 4\n", game.Do("wait 24"));
		WinLevel60(game, hit: false, ink: false);
		Assert.Equal(2, Game.Int("Level60noInk") + Game.Int("Level60noHit"));
		Assert.Equal("scene 4\n", game.Do("tap\nwait 0.3"));
	}

	[Fact]
	public void TheEndingStepsOnePerTapAndReturnsAtTwentyThreeAndAHalfSeconds()
	{
		var game = new Game(("ExistingPlayer", 1), ("TutorialComplete", 1), ("Lock60", 1)).AtLevelSelect();
		game.Do("click lvl60\nwait 0.3");
		game.Win();
		float start = Time.time;
		game.Do("wait 2\ntap\nwait 0.1");
		Assert.Equal(1, Game.Int("EndingViewed"));
		Assert.Equal(1, Game.Param("animEndLogo", "EndCount"));
		// The second tap, 0.1 s after the first, does not advance the count.
		game.Do("wait 3\ntap\nwait 0.1\ntap\nwait 0.1");
		Assert.Equal(2, Game.Param("animEndLogo", "EndCount"));
		game.Do("wait 3\ntap\nwait 0.1");
		Assert.Equal(3, Game.Param("animEndLogo", "EndCount"));
		// Nothing prints until 23.4 s after the win, and the return comes within 0.4 s more.
		Assert.Equal("", game.Do("wait " + (23.4f - (Time.time - start))));
		Assert.Equal("scene 4\n", game.Do("wait 0.4"));
	}
}
