// Stand-in for the Unity engine (which can't be had here): a rotation. Euler angles follow Unity's
// order: Z, then X, then Y.
using System;

namespace UnityEngine
{
	public struct Quaternion
	{
		public float x, y, z, w;

		public Quaternion(float x, float y, float z, float w)
		{
			this.x = x;
			this.y = y;
			this.z = z;
			this.w = w;
		}

		public static Quaternion identity { get { return new Quaternion(0, 0, 0, 1); } }

		public static Quaternion Inverse(Quaternion q)
		{
			return new Quaternion(-q.x, -q.y, -q.z, q.w);
		}

		public static Quaternion Slerp(Quaternion a, Quaternion b, float t)
		{
			t = Mathf.Clamp(t, 0, 1);
			float cos = a.x * b.x + a.y * b.y + a.z * b.z + a.w * b.w;
			float sign = cos < 0 ? -1 : 1;
			float wa = 1 - t, wb = t * sign;
			if (cos * sign < 0.9999f)
			{
				float angle = MathF.Acos(cos * sign);
				wa = MathF.Sin(wa * angle) / MathF.Sin(angle);
				wb = MathF.Sin(t * angle) / MathF.Sin(angle) * sign;
			}
			return new Quaternion(wa * a.x + wb * b.x, wa * a.y + wb * b.y, wa * a.z + wb * b.z, wa * a.w + wb * b.w).Normalized();
		}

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
			Vector3 axis = new Vector3(q.x, q.y, q.z);
			Vector3 t = Vector3.Cross(axis, v) * 2;
			return v + t * q.w + Vector3.Cross(axis, t);
		}

		/// <summary>
		/// A zero quaternion is taken as identity.
		/// </summary>
		internal Quaternion Normalized()
		{
			float length = MathF.Sqrt(x * x + y * y + z * z + w * w);
			return length == 0 ? identity : new Quaternion(x / length, y / length, z / length, w / length);
		}

		/// <summary>
		/// Internal in this stub, while Unity's Quaternion.Euler is public and also has an overload
		/// that takes three floats. The same holds for LookRotation, which Unity also offers with
		/// an up vector.
		/// </summary>
		internal static Quaternion Euler(Vector3 degrees)
		{
			Vector3 half = degrees * (MathF.PI / 360);
			return new Quaternion(0, MathF.Sin(half.y), 0, MathF.Cos(half.y))
				* new Quaternion(MathF.Sin(half.x), 0, 0, MathF.Cos(half.x))
				* new Quaternion(0, 0, MathF.Sin(half.z), MathF.Cos(half.z));
		}

		/// <summary>
		/// Unity's euler angles, each in 0..360.
		/// </summary>
		internal Vector3 EulerAngles()
		{
			Vector3 radians = new Vector3(
				MathF.Asin(Mathf.Clamp(2 * (w * x - y * z), -1, 1)),
				MathF.Atan2(2 * (x * z + w * y), 1 - 2 * (x * x + y * y)),
				MathF.Atan2(2 * (x * y + w * z), 1 - 2 * (x * x + z * z)));
			Vector3 degrees = radians * (180 / MathF.PI);
			return new Vector3((degrees.x + 360) % 360, (degrees.y + 360) % 360, (degrees.z + 360) % 360);
		}

		/// <summary>
		/// Looks along the direction with the world's up kept up; no roll.
		/// </summary>
		internal static Quaternion LookRotation(Vector3 forward)
		{
			Vector3 f = forward.normalized;
			return Euler(new Vector3(-MathF.Asin(f.y), MathF.Atan2(f.x, f.z), 0) * (180 / MathF.PI));
		}
	}
}
