// Stand-in for the engine's runtime services that the scripts call: time, input, the screen,
// scene loading and quitting, and saved prefs (kept in memory). The setters marked "host" feed the
// frames, as the engine's input and scene loader would.
using System.Collections.Generic;

namespace UnityEngine
{
	public static class Time
	{
		public static float time;
		public static float deltaTime = 0.02f;
		public static float timeScale = 1;
	}

	public enum KeyCode
	{
		Escape = 27,
		P = 112,
		Q = 113,
		Z = 122,
		Menu = 319,
	}

	public struct Touch
	{
		public Vector2 position;
	}

	public static class Input
	{
		static readonly HashSet<KeyCode> pressed = new HashSet<KeyCode> ();
		static readonly Dictionary<string, float> axes = new Dictionary<string, float> ();
		static Vector2[] touches = new Vector2[0];

		public static bool GetKeyDown (KeyCode key) => pressed.Contains (key);
		public static float GetAxis (string axisName) => axes.TryGetValue (axisName, out var v) ? v : 0;
		public static int touchCount => touches.Length;
		public static Touch GetTouch (int index) => new Touch { position = touches[index] };

		/// <summary>Host: a key pressed during the next frame.</summary>
		public static void PressKey (KeyCode key) => pressed.Add (key);

		/// <summary>Host: an axis held until set again.</summary>
		public static void SetAxis (string axisName, float value) => axes[axisName] = value;

		/// <summary>Host: the fingers on the screen until set again.</summary>
		public static void SetTouches (params Vector2[] positions) => touches = positions;

		internal static void EndFrame () => pressed.Clear ();

		internal static void Clear ()
		{
			pressed.Clear ();
			axes.Clear ();
			touches = new Vector2[0];
		}
	}

	public sealed class Screen
	{
		public static int width = 800;
		public static int height = 480;
		public static bool fullScreen;
	}

	public static class Application
	{
		public static string loadedLevelName { get; private set; } = string.Empty;

		/// <summary>Host: whether the scripts asked to quit.</summary>
		public static bool quitRequested { get; internal set; }

		/// <summary>Unloads the current scene and records the name; the host builds the new scene.</summary>
		public static void LoadLevel (string name)
		{
			Engine.Unload ();
			loadedLevelName = name;
		}

		public static void Quit () => quitRequested = true;
	}

	public static class PlayerPrefs
	{
		static readonly Dictionary<string, int> ints = new Dictionary<string, int> ();

		public static int GetInt (string key, int defaultValue = 0) => ints.TryGetValue (key, out var v) ? v : defaultValue;
		public static void SetInt (string key, int value) => ints[key] = value;
		public static void DeleteAll () => ints.Clear ();
	}
}
