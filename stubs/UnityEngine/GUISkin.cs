// Stand-in for the Unity engine (which can't be had here): a GUI look, missing art.
namespace UnityEngine
{
	public class GUISkin : Object
	{
	}
}
