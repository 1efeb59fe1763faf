using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.CompilerServices;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior (DisableTestParallelization = true)]

/// <summary>
/// Each test starts as a fresh run of the game: an empty scene, no saved prefs, and every game
/// class's statics back at their first values.
/// </summary>
public abstract class GameTest
{
	static readonly Dictionary<FieldInfo, object> firstValues = new Dictionary<FieldInfo, object> ();

	static GameTest ()
	{
		foreach (var type in typeof(main).Assembly.GetTypes ()) {
			RuntimeHelpers.RunClassConstructor (type.TypeHandle);
			foreach (var field in type.GetFields (BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
				if (!field.IsLiteral && !field.IsInitOnly)
					firstValues[field] = field.GetValue (null);
		}
	}

	protected GameTest ()
	{
		Engine.Reset ();
		UnityEngine.Random.InitState (7);
		foreach (var (field, value) in firstValues)
			field.SetValue (null, value);
	}

	/// <summary>A scene object with the given components, added in order.</summary>
	protected static GameObject Make (string name, params Type[] components) => LevelScene.Make (name, "Untagged", components);

	/// <summary>A level scene, started with one frame.</summary>
	protected static LevelScene Start (string scene = "Levela01")
	{
		var level = new LevelScene (scene);
		Engine.Frame ();
		return level;
	}

	protected static string Label (GameObject go) => go.GetComponent<UnityEngine.UI.Text> ().text;
}
