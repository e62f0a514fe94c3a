// Stand-in for the Unity engine (which can't be had here): a clip plays for the length that the
// host sets for it; nothing moves.
using System.Collections.Generic;

namespace UnityEngine
{
	public class Animation : Component
	{
		/// <summary>
		/// Clip lengths in seconds, by name.
		/// </summary>
		public Dictionary<string, float> clips = new Dictionary<string, float>();
		float end = float.NegativeInfinity;

		public bool isPlaying { get { return Time.time < end; } }

		public bool Play(string animation)
		{
			float length;
			if (!clips.TryGetValue(animation, out length))
			{
				return false;
			}
			end = Time.time + length;
			return true;
		}
	}
}
