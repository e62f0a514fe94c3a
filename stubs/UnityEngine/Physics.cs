// Stand-in for the Unity engine (which can't be had here): ray casts against the collider boxes.
namespace UnityEngine
{
	public static class Physics
	{
		/// <summary>
		/// The nearest collider that the ray enters within the distance.
		/// </summary>
		public static bool Raycast(Ray ray, out RaycastHit hitInfo, float distance)
		{
			hitInfo = new RaycastHit();
			foreach (Collider collider in Host.Colliders())
			{
				float entry = collider.Entry(ray);
				if (entry <= distance)
				{
					distance = entry;
					hitInfo.collider = collider;
				}
			}
			return hitInfo.collider != null;
		}
	}
}
