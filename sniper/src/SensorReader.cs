/*
 * Polls an Android sensor-tracker Java class every frame. It refreshes the sensor, builds a
 * quaternion from four separate calls, flips x and y, and passes the result to the listener. A
 * single tap, read and then cleared, resets yaw. Every static wrapper relies on the class handle
 * that Start creates.
 */
using UnityEngine;

namespace sniper
{
	public class SensorReader : MonoBehaviour
	{
		public FusionSensorListener listener;

		// Use this for initialization
		void Start ()
		{
			jc = new AndroidJavaClass ("net.unity.vr.fxvrsdk.sensor.SensorTracker");

		}

		// Update is called once per frame
		void Update ()
		{
			// Tap sensitivity is reapplied at level 0 on every frame.
			setTapSensitivity (0);

			if (Application.platform == RuntimePlatform.Android) {
				if (Input.GetKey (KeyCode.Escape)) {
					Application.Quit();
				}
			}


			UpdateSensorData ();
			
			Quaternion quaternion = new Quaternion (getQuaternionX (), getQuaternionY (), getQuaternionZ (), getQuaternionW ());
			// Negating x and y reverses rotation about those two axes and leaves z unchanged.
			quaternion.x *= -1;
			quaternion.y *= -1;
			listener.OnSensor (quaternion);
			
			bool touch = IsSingleTapped ();
			// The tap flag is cleared right after it is read, so one tap triggers at most one yaw
			// reset.
			resetTap ();
			if (touch) {
				resetYaw ();
			}
		}

		static void UpdateSensorData ()
		{
			jc.CallStatic ("FXSensorUpdate");
		}

		static float getQuaternionX ()
		{
			return jc.CallStatic<float> ("FXSensorGetQuaternionX");
		}

		static float getQuaternionY ()
		{
			return jc.CallStatic<float> ("FXSensorGetQuaternionY");
		}

		static float getQuaternionZ ()
		{
			return jc.CallStatic<float> ("FXSensorGetQuaternionZ");
		}

		static float getQuaternionW ()
		{
			return jc.CallStatic<float> ("FXSensorGetQuaternionW");
		}

		static void resetTap ()
		{
			jc.CallStatic ("FXSensorResetTap");
		}

		static bool IsSingleTapped ()
		{
			return jc.CallStatic<bool> ("FXSensorIsSingleTapped");
		}

		static void resetYaw ()
		{
			jc.CallStatic ("FXSensorResetYaw");
		}
		
		static void resetYawPitch ()
		{
			jc.CallStatic ("FXSensorResetYawPitch");
		}
		
		static void setTapSensitivity (int level)
		{
			jc.CallStatic ("FXSensorSetTapSensitivity",level);
		}
		
		
		static AndroidJavaClass jc;
		
	}
}
