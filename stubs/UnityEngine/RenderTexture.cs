// Stand-in for the Unity engine (which can't be had here): a texture that a camera draws into.
namespace UnityEngine
{
	public class RenderTexture : Texture
	{
		public RenderTexture(int width, int height, int depth, RenderTextureFormat format)
		{
		}
	}
}
