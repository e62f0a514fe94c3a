// Stand-in for the Unity engine (which can't be had here): the console; rays are not drawn.
using System;

namespace UnityEngine
{
	public static class Debug
	{
		public static void Log(object message)
		{
			Console.WriteLine(message);
		}

		public static void LogError(object message)
		{
			Console.Error.WriteLine(message);
		}

		public static void DrawRay(Vector3 start, Vector3 dir)
		{
		}
	}
}
