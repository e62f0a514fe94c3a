// Stand-in for the Unity engine (which can't be had here): a box around its object's position,
// of a size that the host sets; it is a trigger for the scripts on both objects.
using System;

namespace UnityEngine
{
	public class Collider : Component
	{
		public Vector3 size = new Vector3(1, 1, 1);

		internal bool Overlaps(Collider other)
		{
			Vector3 gap = transform.position - other.transform.position;
			Vector3 reach = (size + other.size) / 2;
			return Math.Abs(gap.x) < reach.x && Math.Abs(gap.y) < reach.y && Math.Abs(gap.z) < reach.z;
		}

		/// <summary>
		/// The distance at which the ray enters the box, or infinity where it does not.
		/// </summary>
		internal float Entry(Ray ray)
		{
			float[] origin = { ray.origin.x, ray.origin.y, ray.origin.z };
			float[] direction = { ray.direction.x, ray.direction.y, ray.direction.z };
			float[] low = { transform.position.x - size.x / 2, transform.position.y - size.y / 2, transform.position.z - size.z / 2 };
			float[] high = { transform.position.x + size.x / 2, transform.position.y + size.y / 2, transform.position.z + size.z / 2 };
			float enter = float.NegativeInfinity, exit = float.PositiveInfinity;
			for (int i = 0; i < 3; i++)
			{
				float a = (low[i] - origin[i]) / direction[i], b = (high[i] - origin[i]) / direction[i];
				if (float.IsNaN(a) || float.IsNaN(b))
				{
					return float.PositiveInfinity;
				}
				enter = Math.Max(enter, Math.Min(a, b));
				exit = Math.Min(exit, Math.Max(a, b));
			}
			return enter >= 0 && enter <= exit ? enter : float.PositiveInfinity;
		}
	}
}
