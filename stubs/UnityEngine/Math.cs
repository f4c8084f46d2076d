// Stand-in for the Unity engine's maths types (Vector2, Vector3, Quaternion, Rect): not Unity's code, only
// the members that the game's scripts call, written from those calls.
using System;

namespace UnityEngine
{
	public struct Vector2
	{
		public float x;
		public float y;

		public Vector2(float x, float y) { this.x = x; this.y = y; }

		public static Vector2 zero { get { return new Vector2(0, 0); } }
	}

	public struct Vector3
	{
		public float x;
		public float y;
		public float z;

		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }

		public static Vector3 zero { get { return new Vector3(0, 0, 0); } }
		public static Vector3 one { get { return new Vector3(1, 1, 1); } }
		public static Vector3 up { get { return new Vector3(0, 1, 0); } }
		public static Vector3 down { get { return new Vector3(0, -1, 0); } }
		public static Vector3 right { get { return new Vector3(1, 0, 0); } }
		public static Vector3 left { get { return new Vector3(-1, 0, 0); } }
		public static Vector3 forward { get { return new Vector3(0, 0, 1); } }
		public static Vector3 back { get { return new Vector3(0, 0, -1); } }

		public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
		public static Vector3 operator *(Vector3 a, float f) { return new Vector3(a.x * f, a.y * f, a.z * f); }

		/// <summary>
		/// Equal within 1e-5, as in Unity: the stages compare poses reached by ten-degree steps.
		/// </summary>
		public static bool operator ==(Vector3 a, Vector3 b)
		{
			Vector3 d = a - b;
			return d.x * d.x + d.y * d.y + d.z * d.z < 1e-10f;
		}
		public static bool operator !=(Vector3 a, Vector3 b) { return !(a == b); }
		public override bool Equals(object o) { return o is Vector3 && this == (Vector3)o; }
		public override int GetHashCode() { return 0; }

		public static Vector3 Scale(Vector3 a, Vector3 b) { return new Vector3(a.x * b.x, a.y * b.y, a.z * b.z); }
	}

	public struct Quaternion
	{
		// Kept in double so that a long run of ten-degree turns stays within Vector3's tolerance.
		double x, y, z, w;

		Quaternion(double x, double y, double z, double w) { this.x = x; this.y = y; this.z = z; this.w = w; }

		public static Quaternion identity { get { return new Quaternion(0, 0, 0, 1); } }

		public static Quaternion AngleAxis(float angle, Vector3 axis)
		{
			double l = Math.Sqrt((double)axis.x * axis.x + (double)axis.y * axis.y + (double)axis.z * axis.z);
			double h = angle * Math.PI / 360.0;
			double s = Math.Sin(h) / l;
			return new Quaternion(axis.x * s, axis.y * s, axis.z * s, Math.Cos(h));
		}

		/// <summary>
		/// Unity's order: z first, then x, then y.
		/// </summary>
		public static Quaternion Euler(Vector3 euler)
		{
			return AngleAxis(euler.y, Vector3.up) * AngleAxis(euler.x, Vector3.right) * AngleAxis(euler.z, Vector3.forward);
		}

		/// <summary>
		/// The shortest turn that carries one direction onto another.
		/// </summary>
		public static Quaternion FromToRotation(Vector3 from, Vector3 to)
		{
			Vector3 a = Normal(from), b = Normal(to);
			double d = (double)a.x * b.x + (double)a.y * b.y + (double)a.z * b.z;
			if (d < -0.999999)
			{
				// Opposite: half a turn about any axis square to 'from'.
				Vector3 axis = Math.Abs(a.x) < 0.9f ? new Vector3(0, a.z, -a.y) : new Vector3(-a.z, 0, a.x);
				return AngleAxis(180f, axis);
			}
			Quaternion q = new Quaternion((double)a.y * b.z - (double)a.z * b.y, (double)a.z * b.x - (double)a.x * b.z,
				(double)a.x * b.y - (double)a.y * b.x, 1 + d);
			double l = Math.Sqrt(q.x * q.x + q.y * q.y + q.z * q.z + q.w * q.w);
			return new Quaternion(q.x / l, q.y / l, q.z / l, q.w / l);
		}

		static Vector3 Normal(Vector3 v)
		{
			float l = (float)Math.Sqrt(v.x * v.x + v.y * v.y + v.z * v.z);
			return new Vector3(v.x / l, v.y / l, v.z / l);
		}

		public static Quaternion Inverse(Quaternion q) { return new Quaternion(-q.x, -q.y, -q.z, q.w); }

		public static Quaternion operator *(Quaternion a, Quaternion b)
		{
			return new Quaternion(
				a.w * b.x + a.x * b.w + a.y * b.z - a.z * b.y,
				a.w * b.y - a.x * b.z + a.y * b.w + a.z * b.x,
				a.w * b.z + a.x * b.y - a.y * b.x + a.z * b.w,
				a.w * b.w - a.x * b.x - a.y * b.y - a.z * b.z);
		}

		public static Vector3 operator *(Quaternion q, Vector3 v)
		{
			// v + 2w(u x v) + 2u x (u x v), with u the vector part
			double tx = 2 * (q.y * v.z - q.z * v.y), ty = 2 * (q.z * v.x - q.x * v.z), tz = 2 * (q.x * v.y - q.y * v.x);
			return new Vector3(
				(float)(v.x + q.w * tx + q.y * tz - q.z * ty),
				(float)(v.y + q.w * ty + q.z * tx - q.x * tz),
				(float)(v.z + q.w * tz + q.x * ty - q.y * tx));
		}
	}

	public struct Rect
	{
		public float x;
		public float y;
		public float width;
		public float height;

		public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }

		public static bool operator ==(Rect a, Rect b) { return a.x == b.x && a.y == b.y && a.width == b.width && a.height == b.height; }
		public static bool operator !=(Rect a, Rect b) { return !(a == b); }
		public override bool Equals(object o) { return o is Rect && this == (Rect)o; }
		public override int GetHashCode() { return 0; }
	}
}
