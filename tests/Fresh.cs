using System;
using UnityEngine;
using Xunit;
using net.unity.vr.fxvrsdk.sensor;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace tests
{
	/// <summary>
	/// Each test starts on an empty engine with the head still and no button held, and drives it
	/// through the player's commands.
	/// </summary>
	public abstract class Fresh
	{
		protected Fresh()
		{
			Host.Clear();
			Host.quit = false;
			UnityEngine.Random.seed = 7;
			player.Scenes.Register();
			Command("release Fire1");
			Command("release Fire2");
			Command("head 0 0 0");
			SensorTracker.FXSensorResetYawPitch();
			sniper.zoom_center.Mode = sniper.zoom_center.SniperMode.Base;
		}

		protected static void Command(string line)
		{
			player.Program.Command(line);
		}

		protected static void AssertAngles(float x, float y, float z, Vector3 angles)
		{
			float[] expected = { x, y, z }, actual = { angles.x, angles.y, angles.z };
			for (int i = 0; i < 3; i++)
			{
				Assert.True(Math.Abs(((expected[i] - actual[i]) % 360 + 540) % 360 - 180) < 0.01f, "expected " + x + ", " + y + ", " + z + " but got " + angles);
			}
		}
	}
}
