// Stand-in for the Unity engine (which can't be had here): the clock, advanced by Host.Frame.
namespace UnityEngine
{
	public static class Time
	{
		internal static float time;

		public static float deltaTime { get; internal set; }

		public static float timeSinceLevelLoad { get; internal set; }
	}
}
