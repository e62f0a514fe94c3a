using UnityEngine;

namespace sniper
{
	/// <summary>
	/// Holds the static mode of the sniper view: Base follows the head, Sniper turns slower.
	/// </summary>
	public class zoom_center : MonoBehaviour
	{
		public enum SniperMode
		{
			Base,
			Sniper
		}

		public static SniperMode Mode;
	}
}
