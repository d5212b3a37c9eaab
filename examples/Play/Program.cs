using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;

/// <summary>
/// Does the engine's host part for the game's scripts: builds the scenes named in the arguments,
/// loads the first, then runs frames on the commands read from standard input and prints what a
/// player would see after each.
/// </summary>
public static class Program
{
	static Dictionary<int, string[]> scenes;
	static Dictionary<string, string> prefsShown;
	static int logShown;

	public static int Main(string[] args)
	{
		try
		{
			scenes = SceneBuilder.Parse(args);
		}
		catch (ArgumentException e)
		{
			Console.Error.WriteLine(e.Message);
			scenes = new Dictionary<int, string[]>();
		}
		if (scenes.Count == 0)
		{
			Console.Error.WriteLine("usage: Play INDEX=Script[+Script...] ...   e.g. 0=Menucomplete 3=TimerClass4+activation_nev");
			return 2;
		}
		Engine.UsePrefsFile("PlayerPrefs.txt");
		prefsShown = Prefs();
		Engine.SceneLoader = Build;
		Engine.Load(int.Parse(args[0].Split('=')[0]));
		Engine.Frame();
		Show();
		string line;
		while (!Engine.QuitRequested && (line = Console.ReadLine()) != null)
		{
			string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries);
			if (words.Length == 0)
			{
				continue;
			}
			string error = Run(words);
			if (error != null)
			{
				Console.WriteLine("error: " + error);
			}
			else
			{
				Show();
			}
		}
		PlayerPrefs.Save();
		return 0;
	}

	/// <summary>
	/// Builds scene index from the arguments; where they have none, says so and ends.
	/// </summary>
	static void Build(int index)
	{
		if (scenes.TryGetValue(index, out string[] scripts))
		{
			SceneBuilder.Build(scripts);
		}
		else
		{
			Console.WriteLine($"scene {index} is not in the arguments: the end");
			Engine.QuitRequested = true;
		}
	}

	/// <summary>
	/// Carries out one command; returns the error, or null.
	/// </summary>
	static string Run(string[] words)
	{
		try
		{
			switch (words[0])
			{
				case "wait" when words.Length == 2:
					Engine.Wait(double.Parse(words[1], CultureInfo.InvariantCulture));
					return null;
				case "click" when words.Length == 3:
					Engine.Tap(float.Parse(words[1], CultureInfo.InvariantCulture), float.Parse(words[2], CultureInfo.InvariantCulture));
					return null;
				case "key" when words.Length == 2:
					if (!Enum.TryParse(words[1], true, out KeyCode key) || !Enum.IsDefined(key) || key == KeyCode.None)
					{
						return "no key " + words[1] + "; the keys are " + string.Join(", ", Enum.GetNames<KeyCode>().Skip(1));
					}
					Engine.Key(key);
					return null;
				case "set" when words.Length >= 3:
					return Set(words[1], words.Skip(2).ToArray());
				case "signin" when words.Length == 1:
					Social.localUser.Authenticate(success => { });
					return null;
				default:
					return "unknown command: " + string.Join(" ", words) + " (wait S, click X Y, key NAME, set NAME VALUE..., signin)";
			}
		}
		catch (Exception e) when (e is FormatException || e is OverflowException || e is InvalidCastException || e is ArgumentException)
		{
			return "bad value in: " + string.Join(" ", words);
		}
	}

	/// <summary>
	/// Sets a public field of a script in the scene, the position of a GameObject or Transform
	/// field, or a static field of a script's class (Class.field).
	/// </summary>
	static string Set(string name, string[] values)
	{
		object owner = null;
		FieldInfo field;
		int dot = name.IndexOf('.');
		if (dot > 0)
		{
			field = SceneBuilder.ScriptType(name.Substring(0, dot)).GetField(name.Substring(dot + 1), BindingFlags.Public | BindingFlags.Static);
		}
		else
		{
			owner = Engine.Objects.SelectMany(o => o.GetComponents<MonoBehaviour>()).FirstOrDefault(s => s.GetType().GetField(name, BindingFlags.Public | BindingFlags.Instance) != null);
			field = owner?.GetType().GetField(name, BindingFlags.Public | BindingFlags.Instance);
		}
		if (field == null)
		{
			return "no field " + name;
		}
		object value = field.GetValue(owner);
		Transform transform = value is GameObject gameObject ? gameObject.transform : value as Transform;
		if (transform != null)
		{
			float[] xyz = values.Select(v => float.Parse(v, CultureInfo.InvariantCulture)).ToArray();
			if (xyz.Length != 3)
			{
				return "a position takes X Y Z";
			}
			transform.position = new Vector3(xyz[0], xyz[1], xyz[2]);
		}
		else
		{
			field.SetValue(owner, Convert.ChangeType(values[0], field.FieldType, CultureInfo.InvariantCulture));
		}
		return null;
	}

	static Dictionary<string, string> Prefs() =>
		Engine.Prefs.ToDictionary(pair => pair.Key, pair => Convert.ToString(pair.Value, CultureInfo.InvariantCulture));

	/// <summary>
	/// Prints the level, the time and the sound volume, what the last repaint drew, the objects,
	/// the log lines since the last print (a line repeated in a row once, with its count) and the
	/// changed PlayerPrefs.
	/// </summary>
	static void Show()
	{
		Console.WriteLine(FormattableString.Invariant($"== scene {Application.loadedLevel}, {Time.time:0.00} s, volume {AudioListener.volume}"));
		Console.WriteLine("drawn:");
		foreach (Drawn drawn in Engine.Drawn)
		{
			Console.WriteLine("  " + drawn);
		}
		Console.WriteLine("objects:");
		foreach (GameObject o in Engine.Objects)
		{
			string text = $"  {o.name} {(o.activeSelf ? "on" : "off")} at {o.transform.position}";
			Behaviour[] behaviours = o.GetComponents<Behaviour>();
			if (behaviours.Length > 0)
			{
				text += ": " + string.Join(", ", behaviours.Select(b => $"{b.GetType().Name} {(b.enabled ? "on" : "off")}"));
			}
			if (o.renderer)
			{
				Material material = o.renderer.material;
				text += FormattableString.Invariant($"; offset {material.mainTextureOffset} scale {material.mainTextureScale} alpha {material.color.a:0.##}");
			}
			if (o.animation)
			{
				text += "; clip " + (o.animation.playing ?? "none");
			}
			Console.WriteLine(text);
		}
		var lines = Engine.Log.Skip(logShown).ToList();
		logShown = Engine.Log.Count;
		if (lines.Count > 0)
		{
			Console.WriteLine("log:");
			for (int i = 0; i < lines.Count;)
			{
				int count = lines.Skip(i).TakeWhile(l => l == lines[i]).Count();
				Console.WriteLine("  " + lines[i] + (count > 1 ? $" (x{count})" : ""));
				i += count;
			}
		}
		Dictionary<string, string> prefs = Prefs();
		var changed = prefs.Where(pair => !prefsShown.TryGetValue(pair.Key, out string old) || old != pair.Value).ToList();
		prefsShown = prefs;
		if (changed.Count > 0)
		{
			Console.WriteLine("prefs:");
			foreach (var pair in changed)
			{
				Console.WriteLine($"  {pair.Key} = {pair.Value}");
			}
		}
	}
}
