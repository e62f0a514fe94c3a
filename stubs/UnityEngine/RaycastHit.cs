// Stand-in for the Unity engine (which can't be had here): what a ray hit.
namespace UnityEngine
{
	public struct RaycastHit
	{
		public Collider collider { get; internal set; }
	}
}
