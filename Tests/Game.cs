// Test helper: plays the game through the host program, as a player types commands.
using System.IO;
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
