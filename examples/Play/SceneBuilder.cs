using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;

/// <summary>
/// Builds scenes from build settings such as "0=Menucomplete" or "3=TimerClass4+activation_nev",
/// as the engine loads them from the editor's scene files.
/// </summary>
public static class SceneBuilder
{
	/// <summary>
	/// The scripts of each scene by its build index, in the order given.
	/// </summary>
	public static Dictionary<int, string[]> Parse(IEnumerable<string> settings)
	{
		var scenes = new Dictionary<int, string[]>();
		foreach (string setting in settings)
		{
			string[] parts = setting.Split('=');
			if (parts.Length != 2 || !int.TryParse(parts[0], out int index))
			{
				throw new ArgumentException("not a scene: " + setting);
			}
			scenes[index] = parts[1].Split('+');
			foreach (string script in scenes[index])
			{
				ScriptType(script);
			}
		}
		return scenes;
	}

	/// <summary>
	/// One GameObject named after the first script, holding the scripts beside a Renderer and an
	/// Animation. Their public fields are filled by type as the editor's inspector would, before
	/// their Awake runs.
	/// </summary>
	public static GameObject Build(string[] scripts)
	{
		var scene = new GameObject(scripts[0]);
		scene.SetActive(false);
		scene.AddComponent<Renderer>();
		scene.AddComponent<Animation>();
		foreach (Component script in scripts.Select(name => scene.AddComponent(ScriptType(name))).ToList())
		{
			foreach (FieldInfo field in script.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
			{
				object value = Asset(field.Name, field.FieldType, scene);
				if (value != null)
				{
					field.SetValue(script, value);
				}
			}
		}
		scene.SetActive(true);
		return scene;
	}

	/// <summary>
	/// The class of a script by its name.
	/// </summary>
	public static Type ScriptType(string name)
	{
		Type type = typeof(Score).Assembly.GetType(name);
		if (type == null || !typeof(MonoBehaviour).IsAssignableFrom(type))
		{
			throw new ArgumentException("no script named " + name);
		}
		return type;
	}

	/// <summary>
	/// What the inspector holds for a field: blank art and objects named after it, the scene's own
	/// component of a component type, and nothing for plain values.
	/// </summary>
	static object Asset(string name, Type type, GameObject scene)
	{
		if (typeof(Texture).IsAssignableFrom(type))
		{
			return new Texture2D { name = name };
		}
		if (type == typeof(GUISkin))
		{
			return new GUISkin { name = name, customStyles = Enumerable.Range(0, 53).Select(i => new GUIStyle { name = i.ToString() }).ToArray() };
		}
		if (type == typeof(GUIStyle))
		{
			return new GUIStyle { name = name };
		}
		if (type == typeof(AnimationClip))
		{
			return new AnimationClip { name = name };
		}
		if (type == typeof(GameObject))
		{
			return new GameObject(name);
		}
		if (type == typeof(Transform))
		{
			return new GameObject(name).transform;
		}
		if (typeof(Component).IsAssignableFrom(type))
		{
			return scene.GetComponent(type) ?? scene.AddComponent(type);
		}
		return null;
	}
}
