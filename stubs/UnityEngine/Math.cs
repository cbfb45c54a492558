// A plain stand-in for Unity's engine: vectors, rotations and the other small math types. Rotations
// hand on to System.Numerics, whose CreateFromYawPitchRoll composes Z, then X, then Y, as Unity's Euler.
using System;
using Numerics = System.Numerics;

namespace UnityEngine {
	public struct Vector2 {
		public float x, y;

		public Vector2 (float x, float y) {
			this.x = x;
			this.y = y;
		}

		public static Vector2 zero { get { return new Vector2(0, 0); } }

		public static implicit operator Vector3 (Vector2 v) {
			return new Vector3(v.x, v.y, 0);
		}
	}

	public struct Vector3 {
		public float x, y, z;

		public Vector3 (float x, float y, float z) {
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 zero { get { return new Vector3(0, 0, 0); } }
		public static Vector3 forward { get { return new Vector3(0, 0, 1); } }
		public static Vector3 right { get { return new Vector3(1, 0, 0); } }
		public static Vector3 up { get { return new Vector3(0, 1, 0); } }
		public float magnitude { get { return (float)Math.Sqrt(x * x + y * y + z * z); } }

		public static float Distance (Vector3 a, Vector3 b) {
			return (a - b).magnitude;
		}

		public static Vector3 Lerp (Vector3 a, Vector3 b, float t) {
			return a + (b - a) * Mathf.Clamp(t, 0, 1);
		}

		internal static float Dot (Vector3 a, Vector3 b) {
			return a.x * b.x + a.y * b.y + a.z * b.z;
		}

		public static Vector3 operator + (Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator - (Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
		public static Vector3 operator - (Vector3 a) { return new Vector3(-a.x, -a.y, -a.z); }
		public static Vector3 operator * (Vector3 a, float d) { return new Vector3(a.x * d, a.y * d, a.z * d); }
		public static Vector3 operator * (float d, Vector3 a) { return a * d; }
		public static Vector3 operator / (Vector3 a, float d) { return new Vector3(a.x / d, a.y / d, a.z / d); }
		/// <summary>Equal within 1e-5, as Unity's.</summary>
		public static bool operator == (Vector3 a, Vector3 b) { return (a - b).magnitude < 1e-5f; }
		public static bool operator != (Vector3 a, Vector3 b) { return !(a == b); }

		public override string ToString () {
			return string.Format("({0:F2}, {1:F2}, {2:F2})", x, y, z);
		}
	}

	public struct Quaternion {
		const float Deg2Rad = (float)(Math.PI / 180);
		public float x, y, z, w;

		public Quaternion (float x, float y, float z, float w) {
			this.x = x;
			this.y = y;
			this.z = z;
			this.w = w;
		}

		public static Quaternion identity { get { return new Quaternion(0, 0, 0, 1); } }

		/// <summary>Degrees about Z, then X, then Y.</summary>
		public static Quaternion Euler (float x, float y, float z) {
			return EulerRotation(x * Deg2Rad, y * Deg2Rad, z * Deg2Rad);
		}

		/// <summary>The same as Euler, in radians.</summary>
		public static Quaternion EulerRotation (float x, float y, float z) {
			return From(Numerics.Quaternion.CreateFromYawPitchRoll(y, x, z));
		}

		public static Quaternion Slerp (Quaternion a, Quaternion b, float t) {
			return From(Numerics.Quaternion.Slerp(a.numerics, b.numerics, Mathf.Clamp(t, 0, 1)));
		}

		public static Quaternion operator * (Quaternion a, Quaternion b) {
			return From(a.numerics * b.numerics);
		}

		public static Vector3 operator * (Quaternion q, Vector3 v) {
			Numerics.Vector3 r = Numerics.Vector3.Transform(new Numerics.Vector3(v.x, v.y, v.z), q.numerics);
			return new Vector3(r.X, r.Y, r.Z);
		}

		/// <summary>Degrees in 0..360, read back from where forward, up and right are turned.</summary>
		public Vector3 eulerAngles {
			get {
				Vector3 f = this * Vector3.forward, u = this * Vector3.up, r = this * Vector3.right;
				return new Vector3(Degrees(Math.Asin(Mathf.Clamp(-f.y, -1, 1))), Degrees(Math.Atan2(f.x, f.z)), Degrees(Math.Atan2(r.y, u.y)));
			}
		}

		internal Quaternion normalized { get { return From(Numerics.Quaternion.Normalize(numerics)); } }
		internal Quaternion inverse { get { return new Quaternion(-x, -y, -z, w); } }

		/// <summary>Looks along forward with the world's up, or keeps identity for a zero vector.</summary>
		internal static Quaternion LookRotation (Vector3 forward) {
			float m = forward.magnitude;
			return m == 0 ? identity : EulerRotation((float)-Math.Asin(forward.y / m), (float)Math.Atan2(forward.x, forward.z), 0);
		}

		Numerics.Quaternion numerics { get { return new Numerics.Quaternion(x, y, z, w); } }

		static Quaternion From (Numerics.Quaternion q) {
			return new Quaternion(q.X, q.Y, q.Z, q.W);
		}

		static float Degrees (double radians) {
			return (float)((radians / Deg2Rad + 360) % 360);
		}
	}

	public static class Mathf {
		public static float Clamp (float value, float min, float max) {
			return Math.Min(Math.Max(value, min), max);
		}
	}

	public static class Random {
		static System.Random random = new System.Random();

		/// <summary>An integer from min to max, max excluded.</summary>
		public static int Range (int min, int max) {
			return random.Next(min, max);
		}

		/// <summary>
		/// NextDouble gives values from 0 up to but not including 1, unlike Unity's Random.value,
		/// whose range includes 1.
		/// </summary>
		public static float value { get { return (float)random.NextDouble(); } }
	}

	public struct Color {
		public float r, g, b, a;
	}

	public struct Rect {
		public float x, y, width, height;

		public Rect (float x, float y, float width, float height) {
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
		}
	}
}
