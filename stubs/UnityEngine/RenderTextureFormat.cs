// Stand-in for the Unity engine (which can't be had here): the pixel formats of a RenderTexture.
namespace UnityEngine
{
	public enum RenderTextureFormat
	{
		RGB565
	}
}
