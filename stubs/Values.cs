// Stand-in for the engine's value types and maths helpers that the scripts call, with real
// arithmetic: Vector2, Vector3, Quaternion, Color, Mathf and Random.
using System;

namespace UnityEngine
{
	public struct Vector2
	{
		public float x, y;

		public Vector2 (float x, float y)
		{
			this.x = x;
			this.y = y;
		}

		public float magnitude => MathF.Sqrt (x * x + y * y);

		public static float Distance (Vector2 a, Vector2 b) => (a - b).magnitude;

		public static Vector2 operator + (Vector2 a, Vector2 b) => new Vector2 (a.x + b.x, a.y + b.y);
		public static Vector2 operator - (Vector2 a, Vector2 b) => new Vector2 (a.x - b.x, a.y - b.y);
		public static Vector2 operator * (Vector2 a, float d) => new Vector2 (a.x * d, a.y * d);

		public static implicit operator Vector2 (Vector3 v) => new Vector2 (v.x, v.y);
		public static implicit operator Vector3 (Vector2 v) => new Vector3 (v.x, v.y, 0);
	}

	public struct Vector3
	{
		public float x, y, z;

		public Vector3 (float x, float y) : this (x, y, 0)
		{
		}

		public Vector3 (float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 forward => new Vector3 (0, 0, 1);

		public float magnitude => MathF.Sqrt (x * x + y * y + z * z);
		public Vector3 normalized => magnitude > 1e-5f ? this / magnitude : new Vector3 ();

		public static Vector3 operator + (Vector3 a, Vector3 b) => new Vector3 (a.x + b.x, a.y + b.y, a.z + b.z);
		public static Vector3 operator - (Vector3 a, Vector3 b) => new Vector3 (a.x - b.x, a.y - b.y, a.z - b.z);
		public static Vector3 operator * (Vector3 a, float d) => new Vector3 (a.x * d, a.y * d, a.z * d);
		public static Vector3 operator / (Vector3 a, float d) => new Vector3 (a.x / d, a.y / d, a.z / d);
	}

	public struct Quaternion
	{
		public float x, y, z, w;

		public Quaternion (float x, float y, float z, float w)
		{
			this.x = x;
			this.y = y;
			this.z = z;
			this.w = w;
		}

		public static Quaternion identity => new Quaternion (0, 0, 0, 1);

		public static Quaternion AngleAxis (float angle, Vector3 axis)
		{
			var n = axis.normalized;
			float half = angle * Mathf.Deg2Rad / 2, s = MathF.Sin (half);
			return new Quaternion (n.x * s, n.y * s, n.z * s, MathF.Cos (half));
		}

		/// <summary>The engine's order: a turn about z, then about x, then about y.</summary>
		public static Quaternion Euler (Vector3 angles) =>
			AngleAxis (angles.y, new Vector3 (0, 1, 0)) * AngleAxis (angles.x, new Vector3 (1, 0, 0)) * AngleAxis (angles.z, Vector3.forward);

		/// <summary>
		/// The angles come out from -90 to 90 for x and from -180 to 180 for y and z here, while
		/// Unity reports 0 to 360; the transform's setter wraps them when they are set.
		/// </summary>
		public Vector3 eulerAngles => new Vector3 (
			MathF.Asin (Math.Clamp (2 * (w * x - y * z), -1f, 1f)),
			MathF.Atan2 (2 * (w * y + x * z), 1 - 2 * (x * x + y * y)),
			MathF.Atan2 (2 * (w * z + x * y), 1 - 2 * (x * x + z * z))) * Mathf.Rad2Deg;

		public static Quaternion Slerp (Quaternion a, Quaternion b, float t)
		{
			t = Mathf.Clamp01 (t);
			float cos = a.x * b.x + a.y * b.y + a.z * b.z + a.w * b.w;
			if (cos < 0) {
				cos = -cos;
				b = new Quaternion (-b.x, -b.y, -b.z, -b.w);
			}
			float wa = 1 - t, wb = t;
			if (cos < 0.9995f) {
				float theta = MathF.Acos (cos), sin = MathF.Sin (theta);
				wa = MathF.Sin (wa * theta) / sin;
				wb = MathF.Sin (wb * theta) / sin;
			}
			var q = new Quaternion (wa * a.x + wb * b.x, wa * a.y + wb * b.y, wa * a.z + wb * b.z, wa * a.w + wb * b.w);
			float length = MathF.Sqrt (q.x * q.x + q.y * q.y + q.z * q.z + q.w * q.w);
			return new Quaternion (q.x / length, q.y / length, q.z / length, q.w / length);
		}

		public static Quaternion operator * (Quaternion a, Quaternion b) => new Quaternion (
			a.w * b.x + a.x * b.w + a.y * b.z - a.z * b.y,
			a.w * b.y + a.y * b.w + a.z * b.x - a.x * b.z,
			a.w * b.z + a.z * b.w + a.x * b.y - a.y * b.x,
			a.w * b.w - a.x * b.x - a.y * b.y - a.z * b.z);
	}

	public struct Color
	{
		public float r, g, b, a;

		public Color (float r, float g, float b) : this (r, g, b, 1)
		{
		}

		public Color (float r, float g, float b, float a)
		{
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}

		public static Color white => new Color (1, 1, 1);
		public static Color red => new Color (1, 0, 0);
		public static Color blue => new Color (0, 0, 1);
		public static Color yellow => new Color (1, 0.92f, 0.016f);
	}

	public static class Mathf
	{
		public const float Deg2Rad = MathF.PI / 180f;
		public const float Rad2Deg = 180f / MathF.PI;

		public static float Sin (float f) => MathF.Sin (f);
		public static float Cos (float f) => MathF.Cos (f);
		public static float Atan2 (float y, float x) => MathF.Atan2 (y, x);
		public static float Sqrt (float f) => MathF.Sqrt (f);
		public static float Abs (float f) => MathF.Abs (f);
		public static float Ceil (float f) => MathF.Ceiling (f);
		public static float Floor (float f) => MathF.Floor (f);
		public static int CeilToInt (float f) => (int)MathF.Ceiling (f);
		public static float Clamp01 (float f) => Math.Clamp (f, 0f, 1f);
	}

	public static class Random
	{
		static System.Random source = new System.Random ();

		/// <summary>Host: a fixed seed for repeatable frames.</summary>
		public static void InitState (int seed) => source = new System.Random (seed);

		/// <summary>0 to 1, both ends included.</summary>
		public static float value => source.Next (0x1000001) / (float)0x1000000;

		public static float Range (float min, float max) => min + (max - min) * value;

		public static int Range (int min, int max) => max > min ? source.Next (min, max) : min;
	}
}
