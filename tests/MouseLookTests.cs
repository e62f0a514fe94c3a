/*
 * Moves the mouse and scroll wheel through player commands against three look scripts. It reads
 * back the transform's Euler angles, the cursor flags and the camera's field of view.
 */
using UnityEngine;
using Xunit;

namespace tests
{
	public class MouseLookTests : Fresh
	{
		[Fact]
		public void FreeMouseLookHidesAndLocksTheCursorAndTurnsFreely()
		{
			GameObject look = new GameObject("look");
			look.AddComponent<FreeMouseLook>();
			Command("mouse 0 0");
			Assert.False(Screen.showCursor);
			Assert.True(Screen.lockCursor);
			Command("mouse 150 0");
			Command("mouse 150 25");
			AssertAngles(-20, 240, 0, look.transform.localEulerAngles);
		}

		[Fact]
		public void CamReverseStopsAtNinetyAndTurnsBackAtOnce()
		{
			GameObject look = new GameObject("look");
			look.AddComponent<cam_reverse>().GameObject = look.transform;
			Command("mouse -200 200");
			Command("mouse 10 -10");
			// The large move pins both axes at their limit. The small opposite move then leaves
			// them at -82, so turning back starts from the limit with no overshoot to undo first.
			AssertAngles(-82, -82, 0, look.transform.localEulerAngles);
		}

		[Fact]
		public void CamTestFacesBackwardsStopsPitchAtSixtyAndZoomsWithinBounds()
		{
			GameObject look = new GameObject("look");
			look.tag = "MainCamera";
			Camera camera = look.AddComponent<Camera>();
			look.AddComponent<cam_test>().GameObject = look.transform;
			Command("mouse 0 0");
			// The first mouse command already faces the view backwards and sets the field of view
			// to 55.
			AssertAngles(0, 180, 0, look.transform.localEulerAngles);
			Assert.Equal(55, camera.fieldOfView);
			Command("mouse 0 -100");
			// A large downward move stops pitch at 60 rather than going further.
			AssertAngles(60, 180, 0, look.transform.localEulerAngles);
			Command("scroll -1");
			Assert.Equal(45, camera.fieldOfView, 3);
			Command("scroll -5");
			// Five more steps would go past the lower bound, so the field of view stops at 15.
			Assert.Equal(15, camera.fieldOfView);
		}
	}
}
