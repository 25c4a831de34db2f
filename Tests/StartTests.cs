/*
 * Checks the start of the game through the host: first-run defaults and the splash timing,
 * settings and costume kept across two runs through a prefs file, the boot path, error lines for
 * mistyped input, and that each scene runs ten seconds without engine errors.
 */
using System.IO;
using UnityEngine;
using Xunit;

public class StartTests
{
	[Fact]
	public void SplashSetsFirstRunDefaultsAndLoadsTheMenuAtFiveSeconds()
	{
		var game = new Game();
		// Nothing prints before 4.9 s, and the menu's scene line comes by 5.1 s.
		Assert.Equal("", game.Do("wait 4.9"));
		Assert.Equal(1, Game.Int("Grid"));
		Assert.Equal(1, Game.Int("Music"));
		Assert.Equal(1, Game.Int("Sound"));
		Assert.Equal(1, Game.Int("UnlockedCount"));
		Assert.Equal("None", PlayerPrefs.GetString("Costume"));
		Assert.Equal("FadeOUT", Game.Obj("animFadeOUT").GetComponent<Animator>().State);
		Assert.Equal("scene 1\n", game.Do("wait 0.2"));
	}

	[Fact]
	public void AReturningPlayerKeepsSettingsAndCostume()
	{
		var file = Path.GetTempFileName();
		try
		{
			// The first run turns every setting off and wears the costume the FB button unlocks.
			Host.Play(new StringReader("wait 6\nclick btnFB\nwait 1\nclick btnSettings\nwait 1\nclick btnCheck1\nclick btnCheck2\nclick btnCheck3"
				+ "\nwait 0.5\nclick btnHome\nwait 0.5\nclick btnCostume\nwait 0.5\nclick Head6\nwait 0.1"), TextWriter.Null, file);
			var output = new StringWriter();
			Host.Play(new StringReader("wait 5.1"), output, file);
			// The "scene 0" line is written as the host is built, before any command.
			Assert.Equal("scene 0\nscene 1\n", output.ToString());
			Assert.Equal(0, Game.Int("Grid") + Game.Int("Music") + Game.Int("Sound"));
			Assert.Equal("FB", PlayerPrefs.GetString("Costume"));
		}
		finally { File.Delete(file); }
	}

	[Fact]
	public void BootsToTheMainMenuAndOnToTheLevelSelect()
	{
		var game = new Game();
		Assert.Equal("scene 1\nscene 4\nscene 4\n", game.Do("wait 6\nclick btnPlay\nwait 1\nscene"));
	}

	[Fact]
	public void AMistypedCommandOrNameGetsAnErrorAndTheRunGoesOn()
	{
		var game = new Game();
		// Each mistake prints one line and the run goes on; Rock is not an arm or ball name, so no
		// object is made for it.
		Assert.Equal("unknown command: fly\nno object btnNowhere\nscene 1\nno object Rock\nscene 1\n",
			game.Do("fly\nclick btnNowhere\nwait 5.1\nhit btnPlay Rock\nscene"));
	}

	[Fact]
	public void EveryScenePlaysTenSecondsWithoutAnException()
	{
		var game = new Game(("ExistingPlayer", 1));
		for (int i = 0; i <= 66; i++)
		{
			Application.LoadLevel(i);
			Assert.StartsWith("scene " + i + "\n", game.Do("wait 0.02\nwait 10"));
			Assert.Empty(Engine.Errors);
		}
	}
}
