// Stand-in for the engine's components that the scripts use: plain 2D physics bodies, colliders
// and contacts, sound sources, particles, animators, renderers, the camera and the immediate GUI.
// They hold the state that the scripts set and read; nothing is drawn or heard.
namespace UnityEngine
{
	public class Rigidbody2D : Component
	{
		public Vector2 velocity { get; set; }
		public float angularVelocity { get; set; }
		public float gravityScale { get; set; } = 1;
		public bool isKinematic { get; set; }
		public float angularDrag { get; set; }
		public bool fixedAngle { get; set; }

		/// <summary>Unit mass: the velocity changes by the force times the step.</summary>
		public void AddForce (Vector2 force) => velocity += force * (Time.deltaTime * Time.timeScale);

		public void AddTorque (float torque) => angularVelocity += torque * Time.deltaTime * Time.timeScale;
	}

	public class Collider2D : Behaviour
	{
	}

	public class Collision2D
	{
		public Collision2D (GameObject other, Vector2 relativeVelocity)
		{
			gameObject = other;
			this.relativeVelocity = relativeVelocity;
		}

		public GameObject gameObject { get; }
		public Vector2 relativeVelocity { get; }
	}

	public class AudioListener : Behaviour
	{
		public static bool pause;
	}

	public class AudioSource : Behaviour
	{
		float level = 1;

		public bool isPlaying { get; private set; }
		public float volume { get => level; set => level = Mathf.Clamp01 (value); }
		public float pitch { get; set; } = 1;

		public void Play () => isPlaying = true;
		public void Stop () => isPlaying = false;
		public void Pause () => isPlaying = false;
	}

	public class ParticleSystem : Component
	{
		public bool isStopped { get; private set; } = true;

		public void Play () => isStopped = false;
		public void Stop () => isStopped = true;
	}

	public class Animator : Behaviour
	{
		readonly System.Collections.Generic.Dictionary<string, object> parameters = new System.Collections.Generic.Dictionary<string, object> ();

		public void SetBool (string name, bool value) => parameters[name] = value;
		public void SetInteger (string name, int value) => parameters[name] = value;
		public bool GetBool (string name) => parameters.TryGetValue (name, out var v) && (bool)v;
		public int GetInteger (string name) => parameters.TryGetValue (name, out var v) ? (int)v : 0;
	}

	public class Material
	{
		public Color color { get; set; } = Color.white;
	}

	public class Renderer : Component
	{
		public Material material { get; set; } = new Material ();
		public string sortingLayerName { get; set; } = "Default";
	}

	public class Camera : Behaviour
	{
		public float orthographicSize { get; set; } = 5;
	}

	public class Texture2D : Object
	{
	}

	public class GUIStyle
	{
	}

	public struct Rect
	{
		public float x, y, width, height;

		public Rect (float x, float y, float width, float height)
		{
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
		}
	}

	/// <summary>The immediate GUI draws nothing here: a renderer is not rebuilt.</summary>
	public static class GUI
	{
		public static void BeginGroup (Rect position)
		{
		}

		public static void Box (Rect position, Texture2D image, GUIStyle style)
		{
		}

		public static void EndGroup ()
		{
		}
	}
}
