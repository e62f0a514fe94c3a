// Stand-in for the Unity engine (which can't be had here): a 2D vector.
namespace UnityEngine
{
	public struct Vector2
	{
		public float x, y;

		public Vector2(float x, float y)
		{
			this.x = x;
			this.y = y;
		}
	}
}
