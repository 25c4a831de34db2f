// Test helper: plays the game through the host program, as a player types commands.
using System.IO;
using System;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class Game
{
	readonly StringWriter output = new StringWriter();
	readonly Host host;

	/// <summary>A fresh start at the splash; prefs are the stored ones, empty for a new player.</summary>
	public Game(params (string key, object value)[] prefs)
	{
		PlayerPrefs.DeleteAll();
		foreach (var p in prefs)
			if (p.value is string) PlayerPrefs.SetString(p.key, (string)p.value);
			else PlayerPrefs.SetInt(p.key, (int)p.value);
		host = new Host(output);
	}

	/// <summary>Runs the commands, one a line; returns what they printed.</summary>
	public string Do(string commands)
	{
		int start = output.GetStringBuilder().Length;
		foreach (var line in commands.Split('\n')) host.Run(line);
		return output.ToString().Substring(start);
	}

	public static int Int(string key) { return PlayerPrefs.GetInt(key); }
	public static T Script<T>() where T : MonoBehaviour { return Engine.Scripts.OfType<T>().First(); }
	public static GameObject Obj(string name) { return GameObject.Find(name); }
	public static object Param(string name, string parameter) { return Obj(name).GetComponent<Animator>().Parameters[parameter]; }
}

public static class Play
{
	/// <summary>Plays the loaded level as a player: taps away the cards, and each sailing ship is struck
	/// by its lane's arm until it sinks. Returns when the level is left (or, not leaving, when the
	/// win's tap prompt shows) or the time is up.</summary>
	public static string Win(this Game game, float seconds = 400, bool leave = true)
	{
		int level = Application.loadedLevel;
		var said = new System.Text.StringBuilder();
		for (float t = 0; t < seconds && Application.loadedLevel == level; t += 0.1f)
		{
			// A card stops time until a tap; after the win, a tap on the prompt leaves, and the player
			// taps on while it shows.
			bool prompt = Game.Int("Victory") == 1 && (bool)Game.Param("animTap", "TouchEnabled");
			if (prompt && !leave) break;
			if (Time.timeScale == 0 || prompt) said.Append(game.Do("tap"));
			foreach (var ship in Engine.Scripts.Where(s => s.tag == "Ship" && Sailing(s) && s.collider2D.enabled).ToList())
				said.Append(game.Do("hit " + ship.name + " Arm" + ship.GetType().Name[5]));
			said.Append(game.Do("wait 0.08"));
		}
		return said.ToString();
	}

	public static bool Sailing(MonoBehaviour ship)
	{
		var type = ship.GetType();
		return (bool)type.GetField("Ship" + type.Name.Substring(5)).GetValue(ship);
	}
}

public static class Menus
{
	/// <summary>From the splash to the main menu, once the intro has played.</summary>
	public static Game AtMainMenu(this Game game) { game.Do("wait 5.1\nwait 4"); return game; }

	/// <summary>From the splash through Play to the level select.</summary>
	public static Game AtLevelSelect(this Game game) { game.AtMainMenu().Do("click btnPlay\nwait 0.5"); return game; }
}

public static class Levels
{
	static readonly (string, object)[] Seen = { ("ExistingPlayer", 1), ("TutorialComplete", 1), ("Sound", 1), ("Music", 1), ("Grid", 1),
		("ShipAseen", 1), ("ShipBseen", 1), ("ShipCseen", 1), ("ShipDseen", 1), ("ShipEseen", 1) };

	/// <summary>Time.time at the level's first frame.</summary>
	public static float Start;

	/// <summary>A returning player who has seen the ship cards opens level n from the level select.</summary>
	public static Game Level(int n, params (string, object)[] prefs)
	{
		var game = new Game(Seen.Concat(prefs).Append(("Lock" + n, 1)).ToArray()).AtLevelSelect();
		game.Do("click lvl" + n);
		while (Application.loadedLevel != n + 4) game.Do("wait 0.02");
		game.Do("wait 0.02");
		Start = Time.time;
		return game;
	}

	/// <summary>Plays on until the level has run s seconds of its own time.</summary>
	public static Game At(this Game game, float s)
	{
		for (int i = 0; i < 5000 && Time.time < Start + s - 0.0001f; i++) game.Do("wait 0.02");
		return game;
	}

	/// <summary>The ships of that kind (such as "6A", or "B" for every lane) now sailing.</summary>
	public static MonoBehaviour[] Ships(string kind)
	{
		return Engine.Scripts.Where(s => s.tag == "Ship" && s.GetType().Name.StartsWith("Ships") && s.GetType().Name.EndsWith(kind) && Play.Sailing(s)).ToArray();
	}

	/// <summary>Plays on, tapping away a card, until a ship of that kind sails; that ship.</summary>
	public static MonoBehaviour Next(this Game game, string kind)
	{
		for (int i = 0; i < 5000 && Ships(kind).Length == 0; i++) game.Do(Time.timeScale == 0 ? "tap" : "wait 0.02");
		return Ships(kind).First();
	}

	public static int Health { get { return Game.Script<Head>().Health; } }
}
