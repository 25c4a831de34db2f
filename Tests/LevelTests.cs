/*
 * Plays levels through the host to check winning and ships: every level won from the level select
 * with three stars, stars against health, the victory sounds, the launch schedule, how many hits
 * each ship type takes, the ninja and bomber damage, and lane 4 colliders that open late. Each
 * test builds its games with the shared helpers and reads prefs, animator parameters and sound
 * counts.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class PlayTests
{
	[Fact]
	public void EveryLevelIsWonFromTheLevelSelect()
	{
		var game = new Game(("ExistingPlayer", 1), ("TutorialComplete", 1)).AtLevelSelect();
		for (int n = 1; n <= 60; n++)
		{
			// Level n is scene n + 4, and the click prints only that scene line.
			Assert.Equal("scene " + (n + 4) + "\n", game.Do("wait 2.1\nclick lvl" + n + "\nwait 0.3"));
			// Levels 1 to 59 end back at the level select; level 60 goes on to the ending, scene
			// 66.
			Assert.EndsWith(n < 60 ? "scene 4\n" : "scene 66\n", game.Win());
			Assert.Equal(3, Game.Int("Stars" + n));
			Assert.Equal(1, Game.Int("3Stars" + n));
			Assert.Equal(n, Game.Int("WinCount"));
		}
		Assert.Equal("scene 4\n", game.Do("wait 24"));
		Assert.Empty(Engine.Errors);
	}

	[Fact]
	public void ShipsLaunchOnScheduleAndAreCounted()
	{
		var game = Levels.Level(5).At(3.9f);
		Assert.Equal(12, Game.Param("animCount", "ShipNum"));
		Assert.Empty(Levels.Ships("A"));
		game.At(4.1f);
		Assert.Single(Levels.Ships("6A"));
		game.At(7.1f);
		Assert.Equal(2, Levels.Ships("A").Length);
	}

	[Fact]
	public void StarsFollowHealthAtTheBandEdgesAndOnlyRaiseTheBest()
	{
		// The stored best is 2: health 70 gives 3 stars and raises it, 65 and 35 give 2, and 30
		// gives 1 without lowering it.
		foreach (var (health, stars, best) in new[] { (70, 3, 3), (65, 2, 2), (35, 2, 2), (30, 1, 2) })
		{
			var game = Levels.Level(2, ("Stars2", 2));
			// Each ball hit costs 5, so six hits take 100 to 70.
			for (int h = 100; h > health; h -= 5) game.Do("hit Head Ball3");
			game.Do("wait 0.1");
			Assert.Equal(health, Levels.Health);
			game.Win(leave: false);
			Assert.Equal(stars, Game.Param("animStar1", "Stars"));
			Assert.Equal(best, Game.Int("Stars2"));
			Assert.Equal(stars, Game.Obj("Victory").GetComponents<AudioSource>()[2].Plays);
		}
	}

	[Fact]
	public void VictoryPlaysTheFanfareAndCheerOnce()
	{
		var game = Levels.Level(2);
		game.Win(leave: false);
		var sounds = Game.Obj("Victory").GetComponents<AudioSource>();
		Assert.Equal("1 1 3", sounds[0].Plays + " " + sounds[1].Plays + " " + sounds[2].Plays);
		Assert.Equal(0, Game.Int("WinCount"));
		Assert.Equal("scene 4\n", game.Do("tap\nwait 0.3"));
		Assert.Equal(1, Game.Int("WinCount"));
	}
}

public class ShipTests
{
	static string Hit(Game game, MonoBehaviour ship, int times)
	{
		string said = "";
		// The arm is the lane digit in the type name, so a Ships6A is hit by Arm6.
		for (int i = 0; i < times; i++) said += game.Do("hit " + ship.name + " Arm" + ship.GetType().Name[5] + "\nwait 0.3");
		return said + game.Do("wait 0.5");
	}

	[Fact]
	public void EachShipTypeSinksAfterItsHitsAndIsCounted()
	{
		foreach (var (level, kind, hits, counter) in new[] { (1, "A", 3, "StandardShips"), (11, "B", 1, "NinjaShips"),
			(31, "C", 3, "BomberShips"), (21, "D", 1, "SniperShips"), (46, "E", 5, "TankShips") })
		{
			var game = Levels.Level(level);
			var ship = game.Next(kind);
			// One hit short, the ship still sails; the two more hits sink it and count it once.
			Hit(game, ship, hits - 1);
			Assert.Equal("Ship", ship.tag);
			Hit(game, ship, 2);
			Assert.Equal("Untagged", ship.tag);
			Assert.Equal(1, Game.Int(counter));
			Assert.Equal(1, Game.Int("ShipCount"));
			Assert.Equal(100, Levels.Health);
		}
	}

	[Fact]
	public void NinjaStabsForTenAndBomberBombsForFifteenWhenLeftAlone()
	{
		var game = Levels.Level(11).At(7.05f);
		Assert.Equal(100, Levels.Health);
		game.At(7.2f);
		Assert.Equal(90, Levels.Health);
		Assert.Empty(Levels.Ships("2B"));
		game = Levels.Level(31);
		var bomber = game.Next("C");
		game.Do("wait 7.5");
		int before = Levels.Health;
		game.Do("wait 0.1");
		Assert.Equal(before - 15, Levels.Health);
		game.Do("wait 0.1");
		Assert.Equal("Untagged", bomber.tag);
	}

	[Fact]
	public void LaneFourAndEightShipsIgnoreHitsUntilTheirColliderOpens()
	{
		var game = Levels.Level(5).At(10.1f);
		var ship = Levels.Ships("4A").Single();
		Hit(game, ship, 3);
		Assert.Equal("Ship", ship.tag);
		game.At(13.4f);
		Hit(game, ship, 3);
		Assert.Equal("Untagged", ship.tag);
	}
}
