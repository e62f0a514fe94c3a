// Stand-in for the Unity engine (which can't be had here): the keys.
namespace UnityEngine
{
	public enum KeyCode
	{
		Escape
	}
}
