// Stand-in for the Unity engine (which can't be had here): the renderer is not rebuilt, so these
// draw nothing.
namespace UnityEngine
{
	public static class Graphics
	{
		public static void SetRenderTarget(RenderTexture rt)
		{
		}

		public static void Blit(Texture source, RenderTexture dest, Material mat)
		{
		}
	}
}
