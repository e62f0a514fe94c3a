// Stand-in for the headset SDK's Java sensor tracker (the headset can't be had here), reached
// through AndroidJavaClass. The host sets the head's orientation and taps the headset.
using System;

namespace net.unity.vr.fxvrsdk.sensor
{
	public static class SensorTracker
	{
		/// <summary>
		/// The head's orientation in degrees: yaw turns right, pitch looks up, roll tilts right.
		/// </summary>
		public static float yaw, pitch, roll;
		public static int tapSensitivity;
		static float zeroYaw, zeroPitch;
		static bool tapped;
		static float[] sample = { 0, 0, 0, 1 };

		public static void Tap()
		{
			tapped = true;
		}

		/// <summary>
		/// Samples the orientation as a quaternion in a right-handed frame: x right, y up, z toward
		/// the viewer.
		/// </summary>
		public static void FXSensorUpdate()
		{
			sample = Multiply(Multiply(Turn(1, zeroYaw - yaw), Turn(0, pitch - zeroPitch)), Turn(2, -roll));
		}

		public static float FXSensorGetQuaternionX()
		{
			return sample[0];
		}

		public static float FXSensorGetQuaternionY()
		{
			return sample[1];
		}

		public static float FXSensorGetQuaternionZ()
		{
			return sample[2];
		}

		public static float FXSensorGetQuaternionW()
		{
			return sample[3];
		}

		public static bool FXSensorIsSingleTapped()
		{
			return tapped;
		}

		public static void FXSensorResetTap()
		{
			tapped = false;
		}

		/// <summary>
		/// The present heading becomes the zero heading of later samples.
		/// </summary>
		public static void FXSensorResetYaw()
		{
			zeroYaw = yaw;
		}

		public static void FXSensorResetYawPitch()
		{
			zeroYaw = yaw;
			zeroPitch = pitch;
		}

		public static void FXSensorSetTapSensitivity(int level)
		{
			tapSensitivity = level;
		}

		static float[] Turn(int axis, float degrees)
		{
			float[] q = { 0, 0, 0, MathF.Cos(degrees * MathF.PI / 360) };
			q[axis] = MathF.Sin(degrees * MathF.PI / 360);
			return q;
		}

		static float[] Multiply(float[] a, float[] b)
		{
			return new float[]
			{
				a[3] * b[0] + a[0] * b[3] + a[1] * b[2] - a[2] * b[1],
				a[3] * b[1] - a[0] * b[2] + a[1] * b[3] + a[2] * b[0],
				a[3] * b[2] + a[0] * b[1] - a[1] * b[0] + a[2] * b[3],
				a[3] * b[3] - a[0] * b[0] - a[1] * b[1] - a[2] * b[2]
			};
		}
	}
}
