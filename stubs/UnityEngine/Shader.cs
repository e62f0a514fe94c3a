// Stand-in for the Unity engine (which can't be had here): the shaders are missing art, so any
// name gives a shader of that name.
namespace UnityEngine
{
	public class Shader : Object
	{
		public static Shader Find(string name)
		{
			return new Shader { name = name };
		}
	}
}
