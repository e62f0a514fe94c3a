/*
 * Drives the head-tracking camera, the tap, the Escape key and the per-eye lens setup. Orientation
 * is set through player commands, and the sensor stub's quaternion and the camera transform are
 * read back. Each test builds its own camera, and a short wait lets at least one sample reach the
 * transform before asserting.
 */
using UnityEngine;
using Xunit;
using sniper;
using net.unity.vr.fxvrsdk.sensor;
using Lens = net.unity.vr.fxvrsdk.vrdistortion.VRDistortion;

namespace tests
{
	public class HeadsetTests : Fresh
	{
		/// <summary>
		/// A camera with CameraScript, fed by a SensorReader, as the head rig joins them.
		/// </summary>
		static Transform TrackedCamera()
		{
			GameObject view = new GameObject("view");
			view.AddComponent<Camera>();
			// The reader's listener is the CameraScript on the camera's own object, so the samples
			// it reads turn that camera.
			new GameObject("reader").AddComponent<SensorReader>().listener = view.AddComponent<CameraScript>();
			return view.transform;
		}

		[Fact]
		public void BaseModeTakesTheHeadsetOrientationWithXAndYNegated()
		{
			Transform view = TrackedCamera();
			Command("head 30 10 5");
			Command("wait 0.02");
			Quaternion turn = view.rotation;
			// The sensor's frame has z toward the viewer, so the match is only up to this sign
			// change of x and y.
			Assert.Equal(-SensorTracker.FXSensorGetQuaternionX(), turn.x, 5);
			Assert.Equal(-SensorTracker.FXSensorGetQuaternionY(), turn.y, 5);
			Assert.Equal(SensorTracker.FXSensorGetQuaternionZ(), turn.z, 5);
			Assert.Equal(SensorTracker.FXSensorGetQuaternionW(), turn.w, 5);
			// For head 30 10 5 (yaw, pitch, roll), looking up and tilting right come out as
			// negative x and z. That gives Euler angles -10, 30, -5.
			AssertAngles(-10, 30, -5, view.localEulerAngles);
		}

		[Fact]
		public void SniperModeTurnsByATenthOfTheChangeSinceTheLastSample()
		{
			Transform view = TrackedCamera();
			Command("head 90 0 0");
			Command("wait 0.02");
			zoom_center.Mode = zoom_center.SniperMode.Sniper;
			// The turns are taken in the world's axes, as the head makes them.
			Command("head 90 10 0");
			Command("wait 0.02");
			// Pitch went from 0 to 10 since the last sample; a tenth of that is 1 degree up, which
			// is x = -1. Yaw stays at 90.
			AssertAngles(-1, 90, 0, view.localEulerAngles);
			Command("head 130 10 0");
			Command("wait 0.02");
			// Yaw went from 90 to 130, which is 40; a tenth of that adds 4, giving 94.
			AssertAngles(-1, 94, 0, view.localEulerAngles);
			Command("wait 0.1");
			// With the head unchanged, later samples add nothing, so the turn is taken from the
			// change since the last sample only.
			AssertAngles(-1, 94, 0, view.localEulerAngles);
		}

		[Fact]
		public void ATapResetsTheYawOnce()
		{
			Transform view = TrackedCamera();
			Command("head 50 0 0");
			Command("tap");
			Command("wait 0.02");
			// The sample just after the tap still reads yaw 50; only the next one is measured from
			// the new zero.
			AssertAngles(0, 50, 0, view.localEulerAngles);
			Command("wait 0.02");
			AssertAngles(0, 0, 0, view.localEulerAngles);
			Command("head 60 0 0");
			Command("wait 0.1");
			// Yaw 60 less the zero of 50 gives 10. No further reset occurs during the 0.1 s wait,
			// so the tap acts once.
			AssertAngles(0, 10, 0, view.localEulerAngles);
		}

		[Fact]
		public void EscapeQuits()
		{
			TrackedCamera();
			Command("wait 0.1");
			Assert.False(Host.quit);
			Command("key Escape");
			// The key command sets the quit flag at once, with no wait needed.
			Assert.True(Host.quit);
		}

		[Fact]
		public void EachEyeGetsItsLensSetUpAndThenRenders()
		{
			Lens.distortionOffset = 0.1f;
			Lens.distortionScale = 1.5f;
			Lens.aspect = 0.5f;
			Lens.screenSizeScale = 0.8f;
			Camera left = new GameObject("left").AddComponent<Camera>();
			left.gameObject.AddComponent<VRDistortion>().left = true;
			Camera right = new GameObject("right").AddComponent<Camera>();
			right.gameObject.AddComponent<VRDistortion>();
			// The projection is taken before any frame runs, as the baseline for the shift checked
			// below.
			Matrix4x4 projection = right.projectionMatrix;
			Command("wait 0.5");

			Material leftMaterial = left.GetComponent<VRDistortion>().material;
			Material rightMaterial = right.GetComponent<VRDistortion>().material;
			// Each lens centre is 0.5 moved by the 0.1 offset: 0.6 for the left eye and 0.4 for
			// the right.
			Assert.Equal(0.6f, leftMaterial.GetVector("LensCenter").x, 5);
			Assert.Equal(0.4f, rightMaterial.GetVector("LensCenter").x, 5);
			Assert.Equal(0.5f, rightMaterial.GetVector("LensCenter").y);
			// BaseLine is 1 for the left eye and 0 for the right.
			Assert.Equal(1, leftMaterial.GetFloat("BaseLine"));
			Assert.Equal(0, rightMaterial.GetFloat("BaseLine"));
			Assert.Equal(Lens.k0, rightMaterial.GetFloat("K0"));
			Assert.Equal(Lens.k1, rightMaterial.GetFloat("K1"));
			Assert.Equal(Lens.k2, rightMaterial.GetFloat("K2"));
			Assert.Equal(0.8f, rightMaterial.GetFloat("ScreenSizeScale"));
			Assert.Equal(0.75f, rightMaterial.GetVector("Scale").x, 5);
			// Scale's y is its x times the aspect of 0.5.
			Assert.Equal(0.375f, rightMaterial.GetVector("Scale").y, 5);
			Assert.Equal(2, rightMaterial.GetVector("ScaleInverse").x, 5);
			// ScaleInverse's y is its x divided by the aspect of 0.5.
			Assert.Equal(4, rightMaterial.GetVector("ScaleInverse").y, 5);
			// The shift lands on the projection's x row: twice the mirrored offset.
			Assert.Equal(projection.m02 + 0.2f, right.projectionMatrix.m02, 5);
			// Only the shift column changes; the x scale of the projection is left as it was.
			Assert.Equal(projection.m00, right.projectionMatrix.m00);
		}
	}
}
