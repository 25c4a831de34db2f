// The host program: starts the game at scene 0, follows Application.LoadLevel from scene to scene,
// runs 0.02 s frames, takes a player's typed commands and keeps the prefs in prefs.txt (see README.md).
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;

/// <summary>
/// Drives one session: the constructor resets the static engine, hooks in the scene builder and
/// loads scene 0, and each Run call then acts on one command.
/// </summary>
public class Host
{
	readonly TextWriter output;
	readonly Scenes scenes = new Scenes();

	public Host(TextWriter output)
	{
		this.output = output;
		Engine.Reset();
		Engine.Output = output.WriteLine;
		Engine.SceneBuilder = scenes.Build;
		Engine.AfterStarts = scenes.AfterStarts;
		// Counter stores the ship count before the scripts that read it (Unity's script execution order).
		Engine.ExecutionOrder[typeof(Counter)] = -1;
		Engine.LoadScene(0);
	}

	/// <summary>Where the player's prefs are kept between runs, in the working directory.</summary>
	public const string PrefsFile = "prefs.txt";

	public static void Main()
	{
		Play(Console.In, Console.Out, PrefsFile);
	}

	/// <summary>A run: loads the stored prefs, plays the commands and, when the input ends, writes the
	/// prefs back (as Unity writes PlayerPrefs on quit). One line a key: its type, name and value.</summary>
	public static void Play(TextReader input, TextWriter output, string prefsFile)
	{
		PlayerPrefs.DeleteAll();
		foreach (var p in File.Exists(prefsFile) ? File.ReadAllLines(prefsFile) : new string[0])
		{
			// At most three parts, so a string value keeps its spaces: "string Costume None" gives
			// type, key and value.
			var f = p.Split(new[] { ' ' }, 3);
			// Values are read and written with the invariant culture, so the file reads back the
			// same under any locale.
			if (f[0] == "int") PlayerPrefs.SetInt(f[1], int.Parse(f[2], CultureInfo.InvariantCulture));
			else if (f[0] == "float") PlayerPrefs.SetFloat(f[1], float.Parse(f[2], CultureInfo.InvariantCulture));
			else PlayerPrefs.SetString(f[1], f[2]);
		}
		var host = new Host(output);
		string line;
		while ((line = input.ReadLine()) != null) host.Run(line);
		// Runs only once the input ends; the prefix comes from each value's runtime type, so an
		// int 1 under Grid is written "int Grid 1".
		File.WriteAllLines(prefsFile, Engine.Prefs.Select(p => (p.Value is int ? "int " : p.Value is float ? "float " : "string ")
			+ p.Key + " " + Convert.ToString(p.Value, CultureInfo.InvariantCulture)));
	}

	public void Run(string line)
	{
		// A null separator array splits on any whitespace, and with empty entries dropped a blank
		// line does nothing.
		var w = line.Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
		if (w.Length == 0) return;
		float a = 0, b = 0;
		// True only if the second word and any third word parse as floats; b stays 0 when there is
		// one number.
		bool numbers = w.Length > 1 && float.TryParse(w[1], NumberStyles.Float, CultureInfo.InvariantCulture, out a)
			&& (w.Length < 3 || float.TryParse(w[2], NumberStyles.Float, CultureInfo.InvariantCulture, out b));
		switch (w[0])
		{
			case "wait" when numbers:
				// Rounded to whole frames: "wait 0.3" runs 15 frames, and a zero or negative wait
				// runs none.
				for (int i = (int)Math.Round(a / Engine.FrameSeconds); i > 0; i--) Engine.Frame();
				return;
			case "tap":
				Engine.SetInput(true, null, null); Engine.Frame();
				return;
			case "click" when w.Length == 2:
				Mouse(w[1], "OnMouseUpAsButton");
				return;
			case "slide" when w.Length == 2:
				Mouse(w[1], "OnMouseExit");
				return;
			case "swipe" when numbers && w.Length == 3:
				// Three frames of one touch that starts at (620, 350); for "swipe -30 -100" it
				// then moves to and ends at (590, 250).
				Touch(TouchPhase.Began, 620, 350);
				Touch(TouchPhase.Moved, 620 + a, 350 + b);
				Touch(TouchPhase.Ended, 620 + a, 350 + b);
				return;
			case "key" when w.Length == 2:
				KeyCode key;
				if (!Enum.TryParse(w[1], out key)) break;
				Engine.SetInput(false, null, new[] { key }); Engine.Frame();
				return;
			case "hit" when w.Length == 3:
				var target = Find(w[1]);
				// An arm, ball or Nuke absent from the scene is made as an empty object; any other
				// unknown name is reported and nothing collides.
				var other = GameObject.Find(w[2]) ?? (Regex.IsMatch(w[2], "^(Arm[1-8]|Ball[1-8]|Nuke)$") ? new GameObject(w[2]) : null);
				if (other == null) output.WriteLine("no object " + w[2]);
				else if (target != null) Engine.Collide(target, other);
				return;
			case "background":
				Engine.ApplicationPause(true);
				return;
			case "show" when w.Length == 2:
				var go = Find(w[1]);
				if (go != null) output.WriteLine(Show(go));
				return;
			case "prefs":
				foreach (var p in Engine.Prefs) output.WriteLine(p.Key + " = " + Format(p.Value));
				return;
			case "scene":
				output.WriteLine("scene " + Application.loadedLevel);
				return;
		}
		// Also reached when a known word fails its guard, such as wait with no number, or a key
		// name that is not a KeyCode.
		output.WriteLine("unknown command: " + line.Trim());
	}

	GameObject Find(string name)
	{
		var go = GameObject.Find(name);
		if (go == null) output.WriteLine("no object " + name);
		return go;
	}

	void Mouse(string name, string second)
	{
		var go = Find(name);
		if (go == null) return;
		// The second message is sent only when SendMouse returns true for OnMouseDown; the frame
		// runs either way.
		if (Engine.SendMouse(go, "OnMouseDown")) Engine.SendMouse(go, second);
		Engine.Frame();
	}

	static void Touch(TouchPhase phase, float x, float y)
	{
		Engine.SetInput(false, new[] { new UnityEngine.Touch { phase = phase, position = new Vector2(x, y) } }, null);
		Engine.Frame();
	}

	static string Format(object v)
	{
		// Floats get up to three decimals without trailing zeros, so 1.2 prints "1.2"; bools print
		// in lower case.
		return v is float ? ((float)v).ToString("0.###", CultureInfo.InvariantCulture) : v is bool ? ((bool)v ? "true" : "false") : v.ToString();
	}

	public static string Show(GameObject go)
	{
		var s = go.name + ": position " + go.transform.position
			+ ", renderer " + (go.renderer.enabled ? "on" : "off") + ", colour " + go.renderer.material.color
			+ ", collider " + (go.collider2D.enabled ? "on" : "off") + ", tag " + go.tag;
		var anim = go.GetComponent<Animator>();
		if (anim != null)
			s += ", animator " + (anim.State ?? "-") + " speed " + Format(anim.speed)
				+ " {" + string.Join(", ", anim.Parameters.Select(p => p.Key + "=" + Format(p.Value))) + "}";
		var sounds = go.GetComponents<AudioSource>();
		if (sounds.Length > 0) s += ", sounds " + string.Join(" ", sounds.Select(a => a.Plays));
		return s;
	}
}
