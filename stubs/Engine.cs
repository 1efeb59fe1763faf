// Stand-in for the engine's host side: the current scene, the player loop, physics stepping,
// delayed destroys and the contact messages. Tests and the example call these members to play
// the engine's part; the scripts never call them.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;

namespace UnityEngine
{
	public static class Engine
	{
		internal static readonly List<GameObject> scene = new List<GameObject> ();
		static readonly List<(Object target, float due)> doomed = new List<(Object, float)> ();
		static readonly Dictionary<(Type, string, int), MethodInfo> methods = new Dictionary<(Type, string, int), MethodInfo> ();

		internal static IEnumerable<GameObject> Live () => scene.Where (g => !g.destroyed && g.activeInHierarchy).ToList ();

		/// <summary>A prefab: an object kept outside the scene, for the scripts to Instantiate.</summary>
		public static GameObject Prefab (string name) => new GameObject (name, false);

		/// <summary>Plays one frame in the engine's order.</summary>
		public static void Frame ()
		{
			var scripts = Live ().SelectMany (g => g.components.OfType<MonoBehaviour> ()).ToList ();
			foreach (var script in scripts)
				if (!script.started && Runs (script)) {
					script.started = true;
					Call (script, "Main", null);
					Call (script, "Start", null);
				}
			// Each message runs once per frame here, FixedUpdate included, whereas Unity may call
			// FixedUpdate zero or several times in a frame, depending on its fixed timestep.
			foreach (var message in new[] { "FixedUpdate", "Update", "OnGUI" })
				foreach (var script in scripts)
					if (script.started && Runs (script))
						Call (script, message, null);
			float step = Time.deltaTime * Time.timeScale;
			// Bodies move here by plain Euler steps, with no collision detection or contact
			// response, unlike Unity's physics; contacts arrive only through Collide and Trigger.
			foreach (var body in Live ().Select (g => g.rigidbody2D).Where (b => b != null && !b.isKinematic)) {
				body.velocity += new Vector2 (0, -9.81f * body.gravityScale * step);
				body.transform.position += (Vector3)(body.velocity * step);
				if (!body.fixedAngle)
					body.transform.localEulerAngles += new Vector3 (0, 0, body.angularVelocity * step);
			}
			Time.time += step;
			foreach (var entry in doomed.Where (d => d.due <= Time.time).ToList ()) {
				doomed.Remove (entry);
				Kill (entry.target);
			}
			Input.EndFrame ();
		}

		public static void Frames (int count)
		{
			for (int i = 0; i < count; i++)
				Frame ();
		}

		/// <summary>Sends a collision message to both bodies, each getting the other.</summary>
		public static void Collide (string message, GameObject a, GameObject b, Vector2 relativeVelocity = default)
		{
			a.SendMessage (message, new Collision2D (b, relativeVelocity));
			b.SendMessage (message, new Collision2D (a, relativeVelocity));
		}

		/// <summary>Sends a trigger message to both objects, each getting the other's collider.</summary>
		public static void Trigger (string message, GameObject a, GameObject b)
		{
			a.SendMessage (message, b.collider2D);
			b.SendMessage (message, a.collider2D);
		}

		/// <summary>A fresh start: empty scene, time 0, no saved prefs, no input, sound unpaused.</summary>
		public static void Reset ()
		{
			Unload ();
			Time.time = 0;
			Time.timeScale = 1;
			PlayerPrefs.DeleteAll ();
			AudioListener.pause = false;
			Input.Clear ();
			Application.quitRequested = false;
		}

		internal static void Unload ()
		{
			foreach (var g in scene.ToList ())
				Kill (g);
			doomed.Clear ();
		}

		internal static void ScheduleDestroy (Object target, float due) => doomed.Add ((target, due));

		static void Kill (Object target)
		{
			target.destroyed = true;
			if (target is GameObject g) {
				g.components.ForEach (c => c.destroyed = true);
				scene.Remove (g);
			} else if (target is Component c) {
				c.gameObject.components.Remove (c);
			}
		}

		internal static Object Copy (Object original, Vector3 position, Quaternion rotation)
		{
			var source = original as GameObject ?? ((Component)original).gameObject;
			var copy = new GameObject (source.name + "(Clone)") { tag = source.tag };
			copy.SetActive (source.activeSelf);
			foreach (var part in source.components.Where (c => c is not Transform)) {
				var clone = (Component)part.Clone ();
				clone.gameObject = copy;
				if (clone is MonoBehaviour script)
					script.started = false;
				if (clone is Renderer renderer)
					renderer.material = new Material { color = renderer.material.color };
				copy.components.Add (clone);
			}
			copy.transform.localScale = source.transform.localScale;
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			return original is GameObject ? copy : copy.GetComponent (original.GetType ());
		}

		static bool Runs (MonoBehaviour script) => !script.destroyed && script.enabled && script.gameObject.activeInHierarchy;

		internal static void Call (MonoBehaviour script, string name, object value)
		{
			var type = script.GetType ();
			int arity = value == null ? 0 : 1;
			if (!methods.TryGetValue ((type, name, arity), out var method)) {
				method = type.GetMethods (BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static)
					.FirstOrDefault (m => m.Name == name && m.GetParameters ().Length == arity)
					?? (arity == 1 ? type.GetMethods ().FirstOrDefault (m => m.Name == name && m.GetParameters ().Length == 0) : null);
				methods[(type, name, arity)] = method;
			}
			if (method == null)
				return;
			try {
				method.Invoke (method.IsStatic ? null : script, method.GetParameters ().Length == 0 ? null : new[] { value });
			} catch (TargetInvocationException e) {
				// An exception from a script is rethrown to the caller here with its own stack
				// trace and stops the frame, while Unity logs it and goes on.
				ExceptionDispatchInfo.Capture (e.InnerException).Throw ();
			}
		}
	}
}
