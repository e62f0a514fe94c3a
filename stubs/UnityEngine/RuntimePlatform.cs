// Stand-in for the Unity engine (which can't be had here): the platforms a game runs on.
namespace UnityEngine
{
	public enum RuntimePlatform
	{
		Android
	}
}
