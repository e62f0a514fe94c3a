// Stand-in for the Unity engine (which can't be had here): the project's frames are missing art,
// so each load gives a blank placeholder named by the path asked for.
namespace UnityEngine
{
	public static class Resources
	{
		public static T Load<T>(string path) where T : Texture, new()
		{
			return new T { name = path };
		}
	}
}
