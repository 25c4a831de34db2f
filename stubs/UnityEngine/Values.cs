// A stand-in for the Unity engine: the value types the scripts use (Color, Color32, Vector2,
// Vector3, Rect, Mathf, Random, KeyCode, TouchPhase, Touch), with Unity's conversions and equality.
namespace UnityEngine
{
	/// <summary>
	/// Plain data for the scripts, with no engine calls; a Color32 turns into a Color by dividing
	/// each byte by 255, so 255 gives 1f.
	/// </summary>
	public struct Color
	{
		public float r, g, b, a;
		public Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }
		public Color(float r, float g, float b) : this(r, g, b, 1f) { }
		public static Color red { get { return new Color(1f, 0f, 0f); } }
		public static Color white { get { return new Color(1f, 1f, 1f); } }
		public static Color black { get { return new Color(0f, 0f, 0f); } }
		// Unity compares colours as 4-vectors, equal when their squared distance is below 1e-10.
		public static bool operator ==(Color x, Color y)
		{
			float dr = x.r - y.r, dg = x.g - y.g, db = x.b - y.b, da = x.a - y.a;
			return dr * dr + dg * dg + db * db + da * da < 9.99999944E-11f;
		}
		public static bool operator !=(Color x, Color y) { return !(x == y); }
		public override bool Equals(object o) { return o is Color && this == (Color)o; }
		public override int GetHashCode() { return r.GetHashCode() ^ g.GetHashCode() ^ b.GetHashCode() ^ a.GetHashCode(); }
		public override string ToString() { return string.Format(System.Globalization.CultureInfo.InvariantCulture, "RGBA({0:F3}, {1:F3}, {2:F3}, {3:F3})", r, g, b, a); }
	}

	public struct Color32
	{
		public byte r, g, b, a;
		public Color32(byte r, byte g, byte b, byte a) { this.r = r; this.g = g; this.b = b; this.a = a; }
		public static implicit operator Color(Color32 c) { return new Color(c.r / 255f, c.g / 255f, c.b / 255f, c.a / 255f); }
	}

	public struct Vector2
	{
		public float x, y;
		public Vector2(float x, float y) { this.x = x; this.y = y; }
	}

	public struct Vector3
	{
		public float x, y, z;
		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public Vector3(float x, float y) : this(x, y, 0f) { }
		public override string ToString() { return string.Format(System.Globalization.CultureInfo.InvariantCulture, "({0:F1}, {1:F1}, {2:F1})", x, y, z); }
	}

	public struct Rect
	{
		public float x, y, width, height;
		public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }
	}

	public static class Mathf
	{
		public const float PI = (float)System.Math.PI;
		public const float Rad2Deg = 360f / (PI * 2f);
		public static float Abs(float f) { return System.Math.Abs(f); }
		public static float Atan2(float y, float x) { return (float)System.Math.Atan2(y, x); }
	}

	public static class Random
	{
		static readonly System.Random rng = new System.Random();
		/// <summary>An int from min up to max, max excluded.</summary>
		public static int Range(int min, int max) { return min < max ? rng.Next(min, max) : min; }
	}

	/// <summary>
	/// Space is 0 and Alpha9 is 1 in this stub, unlike Unity's KeyCode, where they are 32 and 57.
	/// </summary>
	public enum KeyCode { Space, Alpha9 }

	public enum TouchPhase { Began, Moved, Ended }

	public struct Touch
	{
		public Vector2 position;
		public TouchPhase phase;
	}
}
