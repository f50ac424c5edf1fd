// Stand-in for the Unity engine (Unity can't run here): the vectors, colours, rectangles and
// maths that the game's scripts use.
using System.Globalization;

namespace UnityEngine {

	public struct Vector2 {
		public float x, y;

		public Vector2 (float x, float y) { this.x = x; this.y = y; }

		public static Vector2 zero { get { return new Vector2(0, 0); } }
		public float magnitude { get { return (float)System.Math.Sqrt(x * x + y * y); } }
		/// <summary>This direction with length 1, or zero for a vector too short to have one.</summary>
		public Vector2 normalized { get { float length = magnitude; return length > 1e-5f ? new Vector2(x / length, y / length) : zero; } }

		public static Vector2 operator - (Vector2 a, Vector2 b) { return new Vector2(a.x - b.x, a.y - b.y); }
	}

	public struct Vector3 {
		public float x, y, z;

		public Vector3 (float x, float y, float z) { this.x = x; this.y = y; this.z = z; }

		public static Vector3 zero { get { return new Vector3(0, 0, 0); } }

		public static float Distance (Vector3 a, Vector3 b) {
			float dx = a.x - b.x, dy = a.y - b.y, dz = a.z - b.z;
			return (float)System.Math.Sqrt(dx * dx + dy * dy + dz * dz);
		}

		public override string ToString () {
			return string.Format(CultureInfo.InvariantCulture, "({0:0.##}, {1:0.##}, {2:0.##})", x + 0f, y + 0f, z + 0f);
		}
	}

	public struct Color {
		public float r, g, b, a;

		public Color (float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }
	}

	public struct Rect {
		public float x, y, width, height;

		public Rect (float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }

		public Vector2 center { get { return new Vector2(x + width / 2, y + height / 2); } }
		public bool Contains (Vector2 point) { return point.x >= x && point.x < x + width && point.y >= y && point.y < y + height; }
	}

	public static class Mathf {
		public static float Abs (float value) { return System.Math.Abs(value); }
		public static float Min (float a, float b) { return System.Math.Min(a, b); }
		public static float Clamp (float value, float min, float max) { return System.Math.Clamp(value, min, max); }
		public static float Atan2 (float y, float x) { return (float)System.Math.Atan2(y, x); }
		/// <summary>From a toward b by t, with t clamped to 0..1.</summary>
		public static float Lerp (float a, float b, float t) { return a + (b - a) * Clamp(t, 0, 1); }
	}

	public static class Random {
		private static System.Random random = new System.Random();

		/// <summary>A float from min to max, both included.</summary>
		public static float Range (float min, float max) { return min + (float)random.NextDouble() * (max - min); }
		/// <summary>An int from min up to max excluded; min when they are equal.</summary>
		public static int Range (int min, int max) { return max <= min ? min : random.Next(min, max); }
	}
}
