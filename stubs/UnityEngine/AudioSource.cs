// Stand-in for the Unity engine (which can't be had here): there is no sound device, so it plays
// nothing.
namespace UnityEngine
{
	public class AudioSource : Component
	{
		public void Play()
		{
		}
	}
}
