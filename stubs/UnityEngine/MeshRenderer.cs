// Stand-in for the Unity engine (which can't be had here): the renderer of a mesh.
namespace UnityEngine
{
	public class MeshRenderer : Renderer
	{
	}
}
