/*
 * Counts Update calls per second of level time into lastFps. It also holds three static load-time
 * values that are written only through their setters.
 */
using UnityEngine;

namespace sniper
{
	public class MyProfiler : MonoBehaviour
	{
		public static float _meshLoadingTime = 0;
		public static float _materialLoadingTime;

		public static float _alphaTextureLoadingTime;

		public GUISkin newSkin;

		// Use this for initialization
		void Start()
		{
			timeA = Time.timeSinceLevelLoad;
		}

		// Update is called once per frame
		void Update()
		{
			if (Time.timeSinceLevelLoad - timeA <= 1)
			{
				this.fps++;
			}
			else
			{
				// The +1 counts the frame that closes the window; for example, 59 counted frames
				// record 60.
				this.lastFps = this.fps + 1;
				this.timeA = Time.timeSinceLevelLoad;
				this.fps = 0;
			}
		}

		public static void SetMeshLoadingTime(float time)
		{
			MyProfiler._meshLoadingTime = time;
		}

		public static void SetMaterialLoadingTime(float time)
		{
			MyProfiler._materialLoadingTime = time;
		}

		public static void SetAlphaTextureLoadingTime(float time)
		{
			MyProfiler._alphaTextureLoadingTime = time;
		}

		private float timeA;

		private int fps;

		private int lastFps;
	}
}
