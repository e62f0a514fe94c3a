// Stand-in for the Unity engine (which can't be had here): what draws an object; it keeps its
// materials and draws nothing.
namespace UnityEngine
{
	public class Renderer : Component
	{
		public Material[] materials = { new Material(Shader.Find("Diffuse")) };

		public Material material
		{
			get { return materials[0]; }
			set { materials[0] = value; }
		}
	}
}
