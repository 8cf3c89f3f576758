// Stand-in for the Unity engine's math types: only the members that the game's scripts and the host call.
using System;
using System.Globalization;
using N = System.Numerics;

namespace UnityEngine
{
	/// <summary>
	/// This stub has only the fields and the constructor; Unity's Vector2 also has arithmetic
	/// operators and properties such as magnitude.
	/// </summary>
	public struct Vector2
	{
		public float x, y;
		public Vector2(float x, float y) { this.x = x; this.y = y; }
	}

	public struct Vector3
	{
		public float x, y, z;
		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public static Vector3 zero => new Vector3(0, 0, 0);
		public float magnitude => MathF.Sqrt(x * x + y * y + z * z);
		public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
		public static Vector3 operator *(Vector3 a, float f) => new Vector3(a.x * f, a.y * f, a.z * f);
		public static Vector3 operator /(Vector3 a, float f) => new Vector3(a.x / f, a.y / f, a.z / f);
		public static float Distance(Vector3 a, Vector3 b) => (a - b).magnitude;
		public static Vector3 Lerp(Vector3 a, Vector3 b, float t) => a + (b - a) * Mathf.Clamp(t, 0, 1);
		public override string ToString() => string.Format(CultureInfo.InvariantCulture, "({0:F2}, {1:F2}, {2:F2})", x, y, z);
	}

	// Euler angles are in degrees and turn about z, then x, then y.
	public struct Quaternion
	{
		public float x, y, z, w;
		/// <summary>
		/// This stub's constructor is private and takes a System.Numerics quaternion; Unity's
		/// Quaternion has a public constructor of four floats.
		/// </summary>
		Quaternion(N.Quaternion q) { x = q.X; y = q.Y; z = q.Z; w = q.W; }
		N.Quaternion Numeric => new N.Quaternion(x, y, z, w);
		public static Quaternion Euler(float x, float y, float z) =>
			new Quaternion(N.Quaternion.CreateFromYawPitchRoll(y * MathF.PI / 180, x * MathF.PI / 180, z * MathF.PI / 180));
		public static Quaternion operator *(Quaternion a, Quaternion b) => new Quaternion(a.Numeric * b.Numeric);
		public static Vector3 operator *(Quaternion q, Vector3 v)
		{
			N.Vector3 r = N.Vector3.Transform(new N.Vector3(v.x, v.y, v.z), q.Numeric);
			return new Vector3(r.X, r.Y, r.Z);
		}
		public override string ToString() => string.Format(CultureInfo.InvariantCulture, "({0:F5}, {1:F5}, {2:F5}, {3:F5})", x, y, z, w);
	}

	public static class Mathf
	{
		public static float Clamp(float value, float min, float max) => Math.Min(Math.Max(value, min), max);
		public static float Lerp(float a, float b, float t) => a + (b - a) * Clamp(t, 0, 1);
		public static float Max(float a, float b) => Math.Max(a, b);
	}

	public struct Rect
	{
		public float x, y, width, height;
		public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }
		internal bool Holds(Vector2 p) => p.x >= x && p.x < x + width && p.y >= y && p.y < y + height;
	}
}
