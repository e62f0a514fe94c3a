// Stand-in for the Unity engine (which can't be had here): float maths.
namespace UnityEngine
{
	public static class Mathf
	{
		public static float Clamp(float value, float min, float max)
		{
			return value < min ? min : value > max ? max : value;
		}
	}
}
