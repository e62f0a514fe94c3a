// Stand-in for the Unity engine (which can't be had here): the renderer is not rebuilt, so this
// clears nothing.
namespace UnityEngine
{
	public static class GL
	{
		public static void Clear(bool clearDepth, bool clearColor, Color backgroundColor)
		{
		}
	}
}
