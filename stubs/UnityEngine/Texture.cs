// Stand-in for the Unity engine (which can't be had here): a texture, known only by its name.
namespace UnityEngine
{
	public class Texture : Object
	{
	}
}
