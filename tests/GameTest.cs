using System;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior (DisableTestParallelization = true)]

/// <summary>
/// Each test starts as a fresh run of the game: an empty scene, no saved prefs, and every game
/// class's statics back at their first values.
/// </summary>
public abstract class GameTest
{
	protected GameTest ()
	{
		Engine.Reset ();
		UnityEngine.Random.InitState (7);
		foreach (var type in typeof(main).Assembly.GetTypes ())
			type.TypeInitializer?.Invoke (null, null);
	}

	/// <summary>A scene object with the given components, added in order.</summary>
	protected static GameObject Make (string name, params Type[] components) => LevelScene.Make (name, "Untagged", components);

	protected static string Label (GameObject go) => go.GetComponent<UnityEngine.UI.Text> ().text;
}
