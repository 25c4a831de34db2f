// The host's scene table and scene building: what Unity's scene files would hold. Each scene's
// scripts are placed on their objects by the table, then every script's public fields are wired
// by name and type (see shared/DESIGN.md, "Player: the host").
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using UnityEngine;

public class Scenes
{
	static readonly Assembly Game = typeof(Startup).Assembly;
	const string PauseButtons = "Pause@btnPause,btnLevels,btnReset,btnPlay,btnLevels2,btnReset2";

	/// <summary>Scene index to its scripts: "Type@a,b" puts Type on object a and a copy on b; "x1..x3" is x1,x2,x3.</summary>
	public static string[] Table(int index)
	{
		switch (index)
		{
			case 0: return new[] { "Startup" };
			case 1: return new[] { "MainMenu@btnPlay,btnCostume,btnSettings,btnFB,btnTW", "Music@Holder" };
			case 2: return new[] { "SettingsMenu@btnHome,btnCheck1,btnCheck2,btnCheck3" };
			case 3: return new[] { "CostumeMenu@btnHome,btnLevels,Head1..Head30", "CostumeMenuCam" };
			case 4: return new[] { "LevelMenu1@lvl1..lvl15,btnHome,btnCostume", "LevelMenu2@lvl16..lvl30", "LevelMenu3@lvl31..lvl45", "LevelMenu4@lvl46..lvl60", "LevelMenuCam" };
			case 65: return new[] { "Tutorial", PauseButtons, "InkNuke@Head" };
			case 66: return new[] { "Ending" };
		}
		if (index < 5 || index > 64) return new string[0];
		int level = index - 4;
		// The first commit doesn't say which levels hold the zone extras: zone 1 has seagulls,
		// zone 2 tangling arms in place of Swipe, zones 3 and 4 spikes.
		string extra = level <= 15 ? "SeagullRandom" : level <= 30 ? "SwipeScum" : "SpikesRandom@Spike";
		return new[] { "Level" + level, PauseButtons, "InkNuke@Head", "Victory", "Defeat", extra };
	}

	readonly Dictionary<Type, MonoBehaviour> live = new Dictionary<Type, MonoBehaviour>();
	readonly List<MonoBehaviour> ships = new List<MonoBehaviour>();
	bool pruneShips, noSwipe;

	public void Build(int index)
	{
		live.Clear(); ships.Clear();
		foreach (var kept in Engine.Scripts) live[kept.GetType()] = kept;
		var table = Table(index);
		noSwipe = table.Contains("SwipeScum");
		var placed = new List<Tuple<MonoBehaviour, MonoBehaviour[]>>();
		foreach (var entry in table)
		{
			var parts = entry.Split('@');
			var type = Game.GetType(parts[0], true);
			if (live.ContainsKey(type)) continue;
			var names = parts.Length > 1 ? Expand(parts[1]) : new[] { type.Name };
			var script = Add(Object(names[0]), type);
			live[type] = script;
			placed.Add(Tuple.Create(script, names.Skip(1).Select(name => Add(Object(name), type)).ToArray()));
		}
		// The ink blast's object, which ships find by name when the blast hits them.
		if (index >= 5 && index <= 65) Object("Nuke");
		foreach (var p in placed) Wire(p.Item1, "");
		foreach (var p in placed)
			foreach (var copy in p.Item2)
				foreach (var f in PublicFields(copy.GetType())) f.SetValue(copy, f.GetValue(p.Item1));
		pruneShips = ships.Count > 0;
	}

	/// <summary>After the first frame's Start calls, a level keeps only the ships it launches.</summary>
	public void AfterStarts()
	{
		if (!pruneShips) return;
		pruneShips = false;
		foreach (var ship in ships.Where(s => !Engine.HasInvoke(s))) Engine.Destroy(ship.gameObject);
	}

	static string[] Expand(string list)
	{
		return list.Split(',').SelectMany(n =>
		{
			var m = Regex.Match(n, @"^([A-Za-z]+)(\d+)\.\.[A-Za-z]+(\d+)$");
			if (!m.Success) return new[] { n };
			int from = int.Parse(m.Groups[2].Value), to = int.Parse(m.Groups[3].Value);
			return Enumerable.Range(from, to - from + 1).Select(i => m.Groups[1].Value + i);
		}).ToArray();
	}

	static GameObject Object(string name) { return GameObject.Find(name) ?? new GameObject(name); }

	static IEnumerable<FieldInfo> PublicFields(Type type) { return type.GetFields(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly); }

	/// <summary>The script on the object, which carries four AudioSources (the scripts index up to 3).</summary>
	static MonoBehaviour Add(GameObject go, Type type)
	{
		while (go.GetComponents<AudioSource>().Length < 4) go.AddComponent<AudioSource>();
		return (MonoBehaviour)go.AddComponent(type);
	}

	static bool IsShip(Type t) { return Regex.IsMatch(t.Name, @"^Ships[1-8][A-E]$"); }

	/// <summary>A script's own body: a ship's S-field (S1A in Ships1A) and Head's Head1.</summary>
	static bool IsBody(MonoBehaviour s, FieldInfo f)
	{
		return (IsShip(s.GetType()) && f.Name == "S" + s.GetType().Name.Substring(5)) || (s is Head && f.Name == "Head1");
	}

	/// <summary>Level select pages 2 to 4 call their slots lvl1..lvl15 and Star1A..Star15C; they are
	/// that page's own buttons and stars, lvl16.. and Star16A.. on page 2, and so on.</summary>
	static string SlotName(MonoBehaviour script, string field)
	{
		var page = Regex.Match(script.GetType().Name, @"^LevelMenu([234])$");
		var slot = Regex.Match(field, @"^(lvl|Star)(\d+)(.*)$");
		if (!page.Success || !slot.Success) return field;
		int n = int.Parse(slot.Groups[2].Value) + 15 * (int.Parse(page.Groups[1].Value) - 1);
		return slot.Groups[1].Value + n + slot.Groups[3].Value;
	}

	void Wire(MonoBehaviour script, string prefix)
	{
		bool level = Regex.IsMatch(script.GetType().Name, @"^Level\d+$");
		foreach (var f in PublicFields(script.GetType()))
		{
			var t = f.FieldType;
			if (t == typeof(GameObject))
				f.SetValue(script, IsBody(script, f) ? script.gameObject : Object(prefix + SlotName(script, f.Name)));
			else if (t == typeof(Animator) || t == typeof(AudioSource))
			{
				var go = Object(prefix + f.Name);
				f.SetValue(script, go.GetComponents<Component>().FirstOrDefault(c => c.GetType() == t) ?? go.AddComponent(t));
			}
			else if (typeof(MonoBehaviour).IsAssignableFrom(t) && !(noSwipe && t == typeof(Swipe)))
				f.SetValue(script, level && IsShip(t) ? Ship(t, f.Name) : Live(t));
		}
	}

	/// <summary>Each ship of a level is its own, on an object named like the level's field.</summary>
	MonoBehaviour Ship(Type type, string name)
	{
		var ship = Add(Object(name), type);
		ship.gameObject.tag = "Ship";
		ships.Add(ship);
		Wire(ship, name + ".");
		return ship;
	}

	/// <summary>The one live script of the type, made on an object named after it on first use.</summary>
	MonoBehaviour Live(Type type)
	{
		MonoBehaviour script;
		if (live.TryGetValue(type, out script)) return script;
		script = Add(Object(type.Name), type);
		live[type] = script;
		Wire(script, "");
		return script;
	}
}
