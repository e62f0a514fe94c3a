// Stand-in for the Unity engine (which can't be had here): text shown in the scene.
namespace UnityEngine
{
	public class TextMesh : Component
	{
		public string text;
		public Color color = Color.white;
	}
}
