// Stand-in for the Unity engine (which can't be had here): the values of Screen.sleepTimeout.
namespace UnityEngine
{
	public static class SleepTimeout
	{
		public const int NeverSleep = -1;
	}
}
