using System;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts from a reset engine and the scripts' static fields at their first values, builds
/// its scenes with examples/Play's SceneBuilder and plays as a player would.
/// </summary>
public abstract class Game
{
	protected Game() => Restart();

	/// <summary>
	/// As a new run of the program: the engine reset and the scripts' statics at their first values.
	/// </summary>
	protected static void Restart()
	{
		Engine.Reset();
		foreach (Type type in typeof(Score).Assembly.GetTypes())
		{
			foreach (FieldInfo field in type.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic).Where(f => !f.IsInitOnly && !f.IsLiteral))
			{
				field.SetValue(null, field.FieldType.IsValueType ? Activator.CreateInstance(field.FieldType) : null);
			}
			type.TypeInitializer?.Invoke(null, null);
		}
	}

	/// <summary>
	/// Loads the first of the scenes, given as examples/Play's arguments, and runs its first frame.
	/// </summary>
	protected static void Play(params string[] settings)
	{
		var scenes = SceneBuilder.Parse(settings);
		Engine.SceneLoader = index =>
		{
			if (scenes.TryGetValue(index, out string[] scripts))
			{
				SceneBuilder.Build(scripts);
			}
		};
		Engine.Load(int.Parse(settings[0].Split('=')[0]));
		Engine.Frame();
	}

	protected static T Script<T>() where T : Component => Engine.Objects[0].GetComponent<T>();

	protected static GameObject Find(string name) => Engine.Objects.First(o => o.name == name);

	/// <summary>
	/// A static field of a script's class ("TimerClass4.enemyLength"), or a public field of the
	/// scene's script of that class ("TimerClass4.level_second"), as examples/Play's set command does.
	/// </summary>
	protected static void Set(string name, object value)
	{
		Type type = SceneBuilder.ScriptType(name.Split('.')[0]);
		FieldInfo field = type.GetField(name.Split('.')[1]);
		field.SetValue(field.IsStatic ? null : Engine.Objects[0].GetComponent(type), value);
	}

	protected static object Get(string name) => SceneBuilder.ScriptType(name.Split('.')[0]).GetField(name.Split('.')[1]).GetValue(null);

	protected static bool Shows(string name) => Engine.Drawn.Any(d => d.Name == name);

	protected static bool ShowsLabel(string start) => Engine.Drawn.Any(d => d.Kind == "label" && d.Name.StartsWith(start));

	protected static Rect Button(string style) => Engine.Drawn.Single(d => d.Kind == "button" && d.Name == style).Rect;

	/// <summary>
	/// Taps the middle of the button drawn with that style.
	/// </summary>
	protected static void Tap(string style)
	{
		Rect rect = Button(style);
		Engine.Tap(rect.x + rect.width / 2, rect.y + rect.height / 2);
	}

	protected static bool Logged(string line) => Engine.Log.Contains(line);
}
