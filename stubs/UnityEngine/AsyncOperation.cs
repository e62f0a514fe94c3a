// Stand-in for the Unity engine (which can't be had here): a scene load, done at the end of the
// frame that asked for it.
namespace UnityEngine
{
	public class AsyncOperation
	{
		public bool isDone { get; internal set; }
	}
}
