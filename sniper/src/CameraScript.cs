/*
 * Turns the camera from sensor orientations: Base mode copies each reading, Sniper mode applies a
 * tenth of the rotation since the previous reading.
 */
using UnityEngine;

namespace sniper
{
	public class CameraScript : FusionSensorListener
	{
		void Start ()
		{
			oldq = Quaternion.identity;
		}

		void Update ()
		{

		}

		public override void OnSensor (Quaternion quaternion)
		{
			if(zoom_center.Mode == zoom_center.SniperMode.Base)
			{
				transform.rotation = quaternion;
			}
			else if(zoom_center.Mode == zoom_center.SniperMode.Sniper)
			{
				Quaternion diff = quaternion * Quaternion.Inverse (oldq);
				Quaternion diff2 = Quaternion.Slerp (Quaternion.identity, diff, 0.1f);
				transform.rotation = diff2 * transform.rotation;
				Debug.LogError ("unity diff : ( "+diff2.x+" , "+diff2.y+" , "+diff2.z+" , "+diff2.w+") ~~~~~~~~~~~~~~~~~~~~~~");
			}

			// Stored in both modes, so entering Sniper mode measures only motion after the latest
			// reading.
			oldq = quaternion;


		}

		private Quaternion oldq;
		private Vector3 rotateresult;
	}
}
