/*
 * Checks the flipbook effects, Flare's digit padding, the render queue setter and the sleep
 * setting. Each test adds the script to a new GameObject and runs Host frames. It then reads back
 * the texture names, the object list, the material queues or Screen.sleepTimeout.
 */
using UnityEngine;
using Xunit;
using sniper;

namespace tests
{
	public class EffectTests : Fresh
	{
		[Fact]
		public void EachFlipbookShowsOneNumberedFrameAFrameThenIsGone()
		{
			Play<Gun_Muz>();
			Play<Enemy_hit>();
			Play<Enemy_Kill>();
			Play<Explsoion_fire>();
			Play<GateWay>();
		}

		/// <summary>
		/// The Flare constraint lets one helper drive all five effect types. Twelve frames of 1/60
		/// s must show spark0000 through spark0011 in order, and the object must be gone right
		/// after the last one.
		/// </summary>
		static void Play<T>() where T : Flare, new()
		{
			GameObject obj = new GameObject("effect");
			obj.AddComponent<MeshRenderer>();
			T effect = obj.AddComponent<T>();
			effect.path = "fx";
			effect.fileBase = "spark";
			effect.numOfFile = 12;
			effect.isFire = true;
			for (int n = 0; n < 12; n++)
			{
				Assert.Contains(obj, Host.objects);
				Host.Frame(1 / 60f);
				// For example, at n = 3 the format "0000" gives the texture name "fx/spark0003".
				Assert.Equal("fx/spark" + n.ToString("0000"), obj.renderer.material.mainTexture.name);
			}
			Assert.DoesNotContain(obj, Host.objects);
		}

		[Fact]
		public void GetNumStringPadsWithZerosAndDoesNotCut()
		{
			Flare flare = new GameObject("flare").AddComponent<Flare>();
			Assert.Equal("0000", flare.GetNumString(0, 4));
			Assert.Equal("0042", flare.GetNumString(42, 4));
			// A number wider than the width keeps all six of its digits.
			Assert.Equal("123456", flare.GetNumString(123456, 4));
		}

		[Fact]
		public void RenderQueuePutsItsLayerOnEveryMaterial()
		{
			GameObject obj = new GameObject("layered");
			obj.AddComponent<MeshRenderer>().materials = new[] { new Material(Shader.Find("a")), new Material(Shader.Find("b")) };
			obj.AddComponent<RenderQueue>().ObejctRQ = RenderQueue.RenderQueueLayer.Layer4;
			Host.Frame(1 / 60f);
			// Every material is checked, not only the first, which is the only one that
			// Renderer.material reaches.
			Assert.All(obj.renderer.materials, m => Assert.Equal(3002, m.renderQueue));
		}

		[Fact]
		public void SettingsScriptWithScreenNeverSleepKeepsTheScreenOn()
		{
			Screen.sleepTimeout = 0;
			new GameObject("settings").AddComponent<SettingsScript>().screenNeverSleep = true;
			Host.Frame(1 / 60f);
			// -1 is SleepTimeout.NeverSleep. Starting from 0 proves that the script set it.
			Assert.Equal(-1, Screen.sleepTimeout);
		}
	}
}
