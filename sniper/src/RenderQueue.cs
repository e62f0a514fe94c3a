/*
 * At Start, sets every material on this renderer to the chosen queue; 2000–2001 sit in Unity's
 * opaque range and 3000–3004 in its transparent range.
 */
using UnityEngine;

namespace sniper
{
	public class RenderQueue : MonoBehaviour
	{
		public RenderQueueLayer ObejctRQ;

		public enum RenderQueueLayer
		{
			Layer0 = 2000,
			Layer1 = 2001,
			Layer2 = 3000,
			Layer3 = 3001,
			Layer4 = 3002,
			Layer5 = 3003,
			Layer6 = 3004
		}

		void Start ()
		{
			for (int i = 0; i < renderer.materials.Length; i++)
			{
				renderer.materials [i].renderQueue = (int)ObejctRQ;
			}

		}
	}
}
