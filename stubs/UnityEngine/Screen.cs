// Stand-in for the Unity engine (which can't be had here): the screen's settings, kept as set.
namespace UnityEngine
{
	public static class Screen
	{
		public static int sleepTimeout;
		public static bool showCursor = true;
		public static bool lockCursor;
	}
}
