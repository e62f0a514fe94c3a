// Stand-in for the Unity engine (which can't be had here): random numbers from one generator
// that the host may seed.
namespace UnityEngine
{
	public static class Random
	{
		static System.Random generator = new System.Random();

		public static int seed
		{
			set { generator = new System.Random(value); }
		}

		/// <summary>
		/// Both ends included.
		/// </summary>
		public static float Range(float min, float max)
		{
			return min + (max - min) * (float)(generator.Next() / (double)(int.MaxValue - 1));
		}

		/// <summary>
		/// The top is excluded.
		/// </summary>
		public static int Range(int min, int max)
		{
			return generator.Next(min, max);
		}
	}
}
