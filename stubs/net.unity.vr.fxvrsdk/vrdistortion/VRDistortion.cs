// Stand-in for the headset SDK's Java lens profile (the headset can't be had here), reached
// through AndroidJavaClass: plain values that the host may set, with ordinary defaults.
namespace net.unity.vr.fxvrsdk.vrdistortion
{
	public static class VRDistortion
	{
		public static float k0 = 1, k1 = 0.22f, k2 = 0.24f;
		public static float distortionOffset = 0.15f, distortionScale = 1.7f, screenSizeScale = 1, aspect = 0.9f;

		public static float getK0()
		{
			return k0;
		}

		public static float getK1()
		{
			return k1;
		}

		public static float getK2()
		{
			return k2;
		}

		public static float getDistortionOffset()
		{
			return distortionOffset;
		}

		public static float getDistortionScale()
		{
			return distortionScale;
		}

		public static float getScreenSizeScale()
		{
			return screenSizeScale;
		}

		public static float getAspect()
		{
			return aspect;
		}
	}
}
