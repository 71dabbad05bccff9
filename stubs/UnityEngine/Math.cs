// Stand-in for the engine's maths: Vector3, Quaternion, Mathf and Random, in the engine's
// conventions (degrees; Euler applied z, then x, then y; angles read back in 0-360). The rotation
// work is done by System.Numerics.
using System;
using N = System.Numerics;

namespace UnityEngine
{
	public struct Vector3
	{
		public float x;
		public float y;
		public float z;

		public Vector3 (float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 forward { get { return new Vector3 (0, 0, 1); } }

		public static Vector3 operator - (Vector3 a, Vector3 b)
		{
			return new Vector3 (a.x - b.x, a.y - b.y, a.z - b.z);
		}

		public static Vector3 operator * (Vector3 a, float d)
		{
			return new Vector3 (a.x * d, a.y * d, a.z * d);
		}

		public override string ToString ()
		{
			return string.Format (System.Globalization.CultureInfo.InvariantCulture, "({0:0.##}, {1:0.##}, {2:0.##})", Math.Round (x, 2) + 0.0, Math.Round (y, 2) + 0.0, Math.Round (z, 2) + 0.0);
		}
	}

	public struct Quaternion
	{
		N.Quaternion value;

		Quaternion (N.Quaternion value)
		{
			this.value = value;
		}

		public static Quaternion identity { get { return new Quaternion (N.Quaternion.Identity); } }

		public static Quaternion Euler (float x, float y, float z)
		{
			return new Quaternion (N.Quaternion.CreateFromYawPitchRoll (y * Mathf.Deg2Rad, x * Mathf.Deg2Rad, z * Mathf.Deg2Rad));
		}

		// Looks along forward with the world's up; a zero vector gives the identity.
		public static Quaternion LookRotation (Vector3 forward)
		{
			if (forward.x == 0 && forward.y == 0 && forward.z == 0)
				return identity;
			var pitch = Math.Atan2 (-forward.y, Math.Sqrt (forward.x * forward.x + forward.z * forward.z));
			var yaw = Math.Atan2 (forward.x, forward.z);
			return new Quaternion (N.Quaternion.CreateFromYawPitchRoll ((float)yaw, (float)pitch, 0));
		}

		public static Quaternion Slerp (Quaternion a, Quaternion b, float t)
		{
			return new Quaternion (N.Quaternion.Slerp (a.value, b.value, Mathf.Clamp01 (t)));
		}

		public static Quaternion Inverse (Quaternion rotation)
		{
			return new Quaternion (N.Quaternion.Inverse (rotation.value));
		}

		public static Quaternion operator * (Quaternion a, Quaternion b)
		{
			return new Quaternion (a.value * b.value);
		}

		public static Vector3 operator * (Quaternion rotation, Vector3 point)
		{
			var v = N.Vector3.Transform (new N.Vector3 (point.x, point.y, point.z), rotation.value);
			return new Vector3 (v.X, v.Y, v.Z);
		}

		// Read back from where the rotation takes the forward, right and up axes.
		public Vector3 eulerAngles {
			get {
				var forward = this * Vector3.forward;
				var right = this * new Vector3 (1, 0, 0);
				var up = this * new Vector3 (0, 1, 0);
				var x = Math.Asin (Math.Clamp (-forward.y, -1f, 1f));
				var y = Math.Atan2 (forward.x, forward.z);
				var z = Math.Atan2 (right.y, up.y);
				return new Vector3 (Degrees (x), Degrees (y), Degrees (z));
			}
		}

		static float Degrees (double radians)
		{
			return ((float)(radians / Mathf.Deg2Rad) % 360f + 360f) % 360f;
		}
	}

	public static class Mathf
	{
		internal const float Deg2Rad = (float)(Math.PI / 180);

		internal static float Clamp01 (float t)
		{
			return Math.Clamp (t, 0f, 1f);
		}

		public static float Lerp (float a, float b, float t)
		{
			return a + (b - a) * Clamp01 (t);
		}

		// Takes the short way round, so 350 to 10 passes through 0.
		public static float LerpAngle (float a, float b, float t)
		{
			var delta = ((b - a) % 360f + 360f) % 360f;
			if (delta > 180f)
				delta -= 360f;
			return a + delta * Clamp01 (t);
		}
	}

	public static class Random
	{
		static readonly System.Random random = new System.Random ();

		// Both ends can come out.
		public static float Range (float min, float max)
		{
			return min + (max - min) * (random.Next (0x1000001) / (float)0x1000000);
		}

		// max is left out.
		public static int Range (int min, int max)
		{
			return random.Next (min, max);
		}
	}
}
