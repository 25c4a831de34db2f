using System.Linq;
using UnityEngine;
using Xunit;

public class MainMenuTests
{
	[Fact]
	public void SettingsLoadsAfterAQuarterSecondAndCostumesFromHome()
	{
		var game = new Game().AtMainMenu();
		// After 0.2 seconds nothing has printed yet; the next 0.1 seconds crosses the
		// quarter-second delay, and only then does scene 2 print.
		Assert.Equal("", game.Do("click btnSettings\nwait 0.2"));
		Assert.Equal("scene 2\n", game.Do("wait 0.1"));
		// Both loads happen inside one Do, so their lines arrive together, in click order.
		Assert.Equal("scene 1\nscene 3\n", game.Do("click btnHome\nwait 0.5\nclick btnCostume\nwait 0.5"));
	}

	[Fact]
	public void FacebookAndTwitterOpenTheirPagesAndSetTheirFlags()
	{
		var game = new Game().AtMainMenu();
		Assert.Equal("open fb://profile/100000000000000\nopen twitter:///user?screen_name=example_game\n", game.Do("click btnFB\nclick btnTW\nwait 1"));
		Assert.Equal(2, Game.Int("FB") + Game.Int("TW"));
	}

	[Fact]
	public void PressAndDragOffRestoresTheButtonAndDoesNothing()
	{
		var game = new Game().AtMainMenu();
		// A slide presses the button and drags off it, so no release lands on the button and
		// nothing prints.
		Assert.Equal("", game.Do("slide btnPlay\nwait 1"));
		var button = Game.Obj("btnPlay");
		// The positions are compared as Vector3 strings, so the button must be back at (0, -10).
		Assert.Equal(new Vector3(0f, -10f).ToString(), button.transform.position.ToString());
		Assert.True(button.renderer.material.color == Color.white);
		// The press alone played its sound once.
		Assert.Equal(1, button.audio.Plays);
		// The press was undone, so a release alone can't load anything.
		Assert.Equal("", game.Do("wait 1"));
	}

	[Fact]
	public void MenuMusicStartsOnceAndCarriesAcrossMenus()
	{
		var game = new Game();
		// That is 5.7 seconds after the start: Holder exists but has not played yet.
		game.Do("wait 5.1\nwait 0.6");
		Assert.Equal(0, Game.Obj("Holder").audio.Plays);
		game.Do("wait 0.2\nclick btnSettings\nwait 0.5\nclick btnHome\nwait 2");
		// Engine.Objects skips destroyed objects, so a single match means going home again did not
		// build a second Holder.
		Assert.Single(Engine.Objects, o => o.name == "Holder");
		Assert.Equal(1, Game.Obj("Holder").audio.Plays);
		Assert.False(Game.Obj("Holder").audio.mute);
	}

	[Fact]
	public void MenuMusicIsSilentWhenMusicIsOffOrALevelHasStarted()
	{
		var game = new Game().AtMainMenu();
		game.Do("click btnSettings\nwait 0.5\nclick btnCheck2\nwait 0.1");
		// The second check toggles the music, and muting Holder shows it at once, while still on
		// the settings scene.
		Assert.True(Game.Obj("Holder").audio.mute);
		game.Do("click btnCheck2\nclick btnHome\nwait 0.5\nclick btnPlay\nwait 0.5");
		Assert.False(Game.Obj("Holder").audio.mute);
		game.Do("click lvl1\nwait 0.5");
		// Opening a level sets MenuMusic to 0 and mutes Holder, which is still there once the
		// level has loaded.
		Assert.Equal(0, Game.Int("MenuMusic"));
		Assert.True(Game.Obj("Holder").audio.mute);
	}
}

public class SettingsTests
{
	[Fact]
	public void EachCheckTogglesItsSetting()
	{
		var game = new Game().AtMainMenu();
		game.Do("click btnSettings\nwait 0.5\nclick btnCheck1\nclick btnCheck2\nclick btnCheck3");
		// A new player's three settings sum to 0 after one click each, so every one was on; the
		// second round brings the sum back to 3.
		Assert.Equal(0, Game.Int("Grid") + Game.Int("Music") + Game.Int("Sound"));
		game.Do("click btnCheck1\nclick btnCheck2\nclick btnCheck3\nwait 0.1");
		Assert.Equal(3, Game.Int("Grid") + Game.Int("Music") + Game.Int("Sound"));
		// Param returns a boxed value, so the expected 1 is compared with a boxed int.
		Assert.Equal(1, Game.Param("animCheck3", "Sound"));
	}

	[Fact]
	public void SwipesPageWithinOneAndTwo()
	{
		var game = new Game().AtMainMenu();
		game.Do("click btnSettings\nwait 0.5\nswipe -20 0\nwait 0.1");
		Assert.Equal(1, Game.Param("animParent", "Page"));
		// Two full swipes left move only one page; page 2 is the last one.
		game.Do("swipe -100 0\nswipe -100 0\nwait 0.1");
		Assert.Equal(2, Game.Param("animParent", "Page"));
		game.Do("swipe 100 0\nswipe 100 0\nwait 0.1");
		Assert.Equal(1, Game.Param("animParent", "Page"));
	}
}

public class LevelSelectTests
{
	[Fact]
	public void ShowsTheStarsOfEachLevel()
	{
		// Level 31's stars sit on page 3, so they must leave page 2's Star16 slots dark.
		new Game(("Stars1", 3), ("Stars2", 2), ("Stars3", 1), ("Stars31", 2)).AtLevelSelect();
		string shown = "";
		foreach (var level in new[] { 1, 2, 3, 4 })
			foreach (var star in "ABC")
				shown += Game.Obj("Star" + level + star).renderer.enabled ? "*" : ".";
		// Three, two, one and no stars for levels 1 to 4 give "***", "**.", "*.." and "...".
		Assert.Equal("*****.*.....", shown); shown = "";
		// Page 2's script names its slot Star1A, and SlotName maps that to Star16A.
		foreach (var star in "ABC") shown += Game.Obj("Star16" + star).renderer.enabled ? "*" : ".";
		Assert.Equal("...", shown);
	}

	[Fact]
	public void AStarredLevelOpensTheNextTwoSecondsLater()
	{
		var game = new Game(("Stars1", 1)).AtLevelSelect();
		game.Do("wait 1.5");
		// After 1.5 seconds level 2 is still locked; it opens by the 2-second mark.
		Assert.Equal(0, Game.Int("Lock2"));
		game.Do("wait 0.5");
		Assert.Equal(1, Game.Int("Lock2"));
		// Level 2 has no stars, so level 3 stays locked.
		Assert.Equal(0, Game.Int("Lock3"));
	}

	[Fact]
	public void ALockedLevelIgnoresAClick()
	{
		var game = new Game(("Stars1", 1)).AtLevelSelect();
		Assert.Equal("", game.Do("click lvl3\nwait 1"));
		Assert.Equal(0, Game.Obj("lvl3").audio.Plays);
		Assert.True(Game.Obj("lvl3").renderer.material.color == Color.white);
	}

	[Fact]
	public void LevelOneGoesToTheTutorialUntilItIsComplete()
	{
		// Without TutorialComplete, level 1 loads scene 65, the tutorial; with it, scene 5.
		Assert.Equal("scene 65\n", new Game().AtLevelSelect().Do("click lvl1\nwait 0.3"));
		Assert.Equal("scene 5\n", new Game(("TutorialComplete", 1)).AtLevelSelect().Do("click lvl1\nwait 0.3"));
	}

	[Fact]
	public void EveryOpenLevelClicksAndLoadsSceneNPlusFour()
	{
		// Each pass uses a fresh game in which only level n is unlocked, so it checks 59 levels on
		// their own.
		for (int n = 2; n <= 60; n++)
		{
			var game = new Game(("Lock" + n, 1)).AtLevelSelect();
			game.Do("click lvl" + n);
			Assert.Equal(1, Game.Obj("lvl" + n).audio.Plays);
			Assert.Equal("scene " + (n + 4) + "\n", game.Do("wait 0.3"));
		}
	}

	[Fact]
	public void HomeAndCostumeButtons()
	{
		Assert.Equal("scene 1\n", new Game().AtLevelSelect().Do("click btnHome\nwait 0.3"));
		Assert.Equal("scene 3\n", new Game().AtLevelSelect().Do("click btnCostume\nwait 0.3"));
	}

	[Fact]
	public void OpensOnThePageOfProgress()
	{
		new Game().AtLevelSelect();
		Assert.Equal(1, Game.Int("LevelPage"));
		// One star on level 15 is enough to open on page 2, but page 3 also needs level 16 to be
		// unlocked.
		new Game(("Stars15", 1)).AtLevelSelect();
		Assert.Equal(2, Game.Int("LevelPage"));
		new Game(("Stars15", 1), ("Stars30", 1), ("Lock16", 1)).AtLevelSelect();
		Assert.Equal(3, Game.Int("LevelPage"));
		new Game(("Stars15", 1), ("Stars30", 1), ("Stars45", 1), ("Lock16", 1), ("Lock31", 1), ("Lock46", 1)).AtLevelSelect();
		Assert.Equal(4, Game.Int("LevelPage"));
	}

	[Fact]
	public void OnePagePerSwipeWithinOneToFour()
	{
		var game = new Game().AtLevelSelect();
		// A swipe right on page 1 stays on page 1.
		game.Do("swipe 100 0\nwait 0.1");
		Assert.Equal(1, Game.Int("LevelPage"));
		game.Do("swipe -100 0\nwait 0.1");
		Assert.Equal(2, Game.Int("LevelPage"));
		// Three more swipes left from page 2 stop at page 4, where the Arrow2 hint is hidden.
		game.Do("swipe -100 0\nwait 0.1\nswipe -100 0\nwait 0.1\nswipe -100 0\nwait 0.1");
		Assert.Equal(4, Game.Int("LevelPage"));
		Assert.False(Game.Obj("Arrow2").renderer.enabled);
	}

	[Fact]
	public void ANewCostumeShowsTheArrowUntilTheCostumesAreSeen()
	{
		var game = new Game(("TutorialComplete", 1), ("FB", 1)).AtLevelSelect();
		// The sum of Unlocked2 and Unlocked6 must be 2.
		Assert.Equal(1, Game.Int("Unlocked2") + Game.Int("Unlocked6") - 1);
		Assert.Equal(2, Game.Int("UnlockedCount"));
		Assert.Equal(true, Game.Param("animNewArrow", "NewCostume"));
		game.Do("click btnCostume\nwait 0.5\nclick btnLevels\nwait 0.5");
		Assert.Equal(false, Game.Param("animNewArrow", "NewCostume"));
		// Three stars on 46–60 open Rock and Terminator; Angel and Demon take all sixty levels.
		new Game(Enumerable.Range(46, 15).Select(n => ("Stars" + n, (object)3)).ToArray()).AtLevelSelect();
		Assert.Equal((1, 0, 1, 0), (Game.Int("Unlocked14"), Game.Int("Unlocked15"), Game.Int("Unlocked19"), Game.Int("Unlocked20")));
	}
}

public class CostumeTests
{
	/// <summary>
	/// An open head is drawn white.
	/// </summary>
	static bool Open(int head) { return Game.Obj("Head" + head).renderer.material.color == Color.white; }

	[Fact]
	public void UnlockRulesAndProgress()
	{
		// 3StarCount is the total saved on the last visit; the bars read it before it is summed again.
		var prefs = new System.Collections.Generic.List<(string, object)> { ("3StarCount", 3), ("FB", 1) };
		// That is thirty levels with three stars each: levels 1 to 15 and 46 to 60.
		foreach (int n in Enumerable.Range(1, 15).Concat(Enumerable.Range(46, 15))) prefs.Add(("Stars" + n, 3));
		for (int n = 1; n <= 3; n++) prefs.Add(("3Stars" + n, 1));
		new Game(prefs.ToArray()).AtMainMenu().Do("click btnCostume\nwait 0.5");
		Assert.True(Open(3) && Open(6) && Open(16));
		Assert.False(Open(4) || Open(7) || Open(17));
		// Rock and Terminator take stars on 46–60; Angel and Demon on all sixty.
		Assert.True(Open(14) && !Open(15) && Open(19) && !Open(20));
		// The last argument is the number of decimal places that must match.
		Assert.Equal(60f, (float)Game.Param("animCount4", "4Count"), 3);
		Assert.Equal(15f, (float)Game.Param("animCount5", "5Count"), 3);
		Assert.Equal(100f, (float)Game.Param("animCount6", "6Count"), 3);
		Assert.Equal(0f, (float)Game.Param("animCount7", "7Count"), 3);
	}

	[Fact]
	public void AnOpenHeadIsWornAndALockedOneIgnored()
	{
		var game = new Game(("FB", 1)).AtMainMenu();
		game.Do("click btnCostume\nwait 0.5\nclick Head7");
		// Head7 is still locked, so clicking it leaves the costume as "None".
		Assert.Equal("None", PlayerPrefs.GetString("Costume"));
		game.Do("click Head6\nwait 0.1");
		Assert.Equal("FB", PlayerPrefs.GetString("Costume"));
		Assert.True(Game.Obj("FBName").renderer.enabled);
		Assert.False(Game.Obj("NoneName").renderer.enabled);
	}

	[Fact]
	public void OpensOnThePageOfTheWornCostumeAndPagesStopAtThree()
	{
		var game = new Game(("ExistingPlayer", 1), ("Costume", "Pirate"), ("TutorialComplete", 1)).AtMainMenu();
		game.Do("click btnCostume\nwait 0.5");
		// The worn Pirate costume opens the menu on page 3, the last page, where Arrow2 is fully
		// transparent.
		Assert.Equal(3, Game.Param("animParent", "Page"));
		Assert.Equal(0f, Game.Obj("Arrow2").renderer.material.color.a);
		game.Do("swipe -100 0\nwait 0.1");
		Assert.Equal(3, Game.Param("animParent", "Page"));
		game.Do("swipe 100 0\nwait 0.1");
		Assert.Equal(2, Game.Param("animParent", "Page"));
		Assert.Equal(1f, Game.Obj("Arrow2").renderer.material.color.a);
	}
}
