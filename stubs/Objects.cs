// Stand-in for the game engine's object model (UnityEngine.Object, GameObject, Component,
// Behaviour, MonoBehaviour, Transform): only the members that the scripts call, plus what the host
// in Engine.cs needs. Not the engine itself: no rendering, no scene files.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Object
	{
		internal bool destroyed;

		public virtual string name { get; set; }

		// The engine's objects test false once destroyed, so `flag && FindGameObjectsWithTag(...)[0]` compiles.
		public static implicit operator bool (Object o) => o is not null && !o.destroyed;

		public static Object Instantiate (Object original, Vector3 position, Quaternion rotation) => Engine.Copy (original, position, rotation);

		public static void Destroy (Object obj) => Destroy (obj, 0);

		public static void Destroy (Object obj, float t) => Engine.ScheduleDestroy (obj, Time.time + t);

		public static Object[] FindObjectsOfType (Type type)
		{
			var found = Engine.Live ().SelectMany (g => g.GetComponents (type)).ToArray ();
			var typed = Array.CreateInstance (type, found.Length);
			Array.Copy (found, typed, found.Length);
			return (Object[])typed;
		}

		internal Object Clone () => (Object)MemberwiseClone ();
	}

	public sealed class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component> ();
		bool active = true;

		/// <summary>
		/// Any string is taken as a tag here, and FindGameObjectsWithTag gives an empty array for a
		/// tag that no object has; Unity throws for a tag that is not defined.
		/// </summary>
		public string tag { get; set; } = "Untagged";
		public Transform transform { get; }

		public GameObject (string name) : this (name, true)
		{
		}

		internal GameObject (string name, bool inScene)
		{
			this.name = name;
			transform = AddComponent<Transform> ();
			if (inScene)
				Engine.scene.Add (this);
		}

		public bool activeSelf => active;
		public bool activeInHierarchy => active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

		public void SetActive (bool value) => active = value;

		public T AddComponent<T> () where T : Component, new() => (T)AddComponent (typeof(T));

		/// <summary>Host: adds a component of the given type, as the scene file would.</summary>
		public Component AddComponent (Type type)
		{
			var component = (Component)Activator.CreateInstance (type);
			component.gameObject = this;
			components.Add (component);
			return component;
		}

		public T GetComponent<T> () where T : Component => (T)GetComponent (typeof(T));
		public Component GetComponent (Type type) => components.FirstOrDefault (type.IsInstanceOfType);
		public Component[] GetComponents (Type type) => components.Where (type.IsInstanceOfType).ToArray ();

		public Renderer renderer => GetComponent<Renderer> ();
		public Rigidbody2D rigidbody2D => GetComponent<Rigidbody2D> ();
		public Collider2D collider2D => GetComponent<Collider2D> ();
		public ParticleSystem particleSystem => GetComponent<ParticleSystem> ();
		public AudioSource audio => GetComponent<AudioSource> ();
		public Camera camera => GetComponent<Camera> ();

		/// <summary>
		/// Only an exact name matches here, while Unity also takes a path with slashes.
		/// </summary>
		public static GameObject Find (string name) => Engine.Live ().FirstOrDefault (g => g.name == name);

		public static GameObject[] FindGameObjectsWithTag (string tag) => Engine.Live ().Where (g => g.tag == tag).ToArray ();

		/// <summary>Calls the named method on every script of this object, with the value when the method takes one.</summary>
		public void SendMessage (string methodName, object value)
		{
			// A message that no script takes is dropped silently here, while Unity's SendMessage
			// logs an error by default.
			foreach (var script in components.OfType<MonoBehaviour> ().ToList ())
				if (!script.destroyed)
					Engine.Call (script, methodName, value);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;
		public override string name { get => gameObject.name; set => gameObject.name = value; }
		public bool active { get => gameObject.activeSelf; set => gameObject.SetActive (value); }

		public T GetComponent<T> () where T : Component => gameObject.GetComponent<T> ();
		public Component GetComponent (Type type) => gameObject.GetComponent (type);
		public Component[] GetComponents (Type type) => gameObject.GetComponents (type);

		public Renderer renderer => gameObject.renderer;
		public Rigidbody2D rigidbody2D => gameObject.rigidbody2D;
		public Collider2D collider2D => gameObject.collider2D;
		public ParticleSystem particleSystem => gameObject.particleSystem;
		public AudioSource audio => gameObject.audio;
		public Camera camera => gameObject.camera;
	}

	public class Behaviour : Component
	{
		public bool enabled { get; set; } = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool started;
	}

	public class Transform : Component
	{
		Vector3 eulerAngles;

		public Vector3 position { get; set; }
		public Vector3 localScale { get; set; } = new Vector3 (1, 1, 1);
		public Transform parent { get; set; }

		/// <summary>Each angle is kept in 0..360, as the engine reports it.</summary>
		public Vector3 localEulerAngles {
			get => eulerAngles;
			set => eulerAngles = new Vector3 (Wrap (value.x), Wrap (value.y), Wrap (value.z));
		}

		/// <summary>
		/// This rotation is the local one, with the parent ignored, unlike Unity, where it is the
		/// world rotation; position likewise ignores the parent.
		/// </summary>
		public Quaternion rotation {
			get => Quaternion.Euler (eulerAngles);
			set => localEulerAngles = value.eulerAngles;
		}

		public Transform Find (string childName) =>
			Engine.scene.FirstOrDefault (g => !g.destroyed && g.transform.parent == this && g.name == childName)?.transform;

		static float Wrap (float angle)
		{
			angle %= 360f;
			return angle < 0 ? angle + 360f : angle;
		}
	}
}
