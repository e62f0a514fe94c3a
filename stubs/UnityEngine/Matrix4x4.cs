// Stand-in for the Unity engine (which can't be had here): a 4x4 matrix, mRC for row R and column C.
namespace UnityEngine
{
	public struct Matrix4x4
	{
		public float m00, m01, m02, m03;
		public float m10, m11, m12, m13;
		public float m20, m21, m22, m23;
		public float m30, m31, m32, m33;

		float this[int row, int column]
		{
			get
			{
				switch (row * 4 + column)
				{
				case 0: return m00;
				case 1: return m01;
				case 2: return m02;
				case 3: return m03;
				case 4: return m10;
				case 5: return m11;
				case 6: return m12;
				case 7: return m13;
				case 8: return m20;
				case 9: return m21;
				case 10: return m22;
				case 11: return m23;
				case 12: return m30;
				case 13: return m31;
				case 14: return m32;
				// Any index past 15 gives m33 here, while Unity's indexer throws.
				default: return m33;
				}
			}
		}

		public static Matrix4x4 operator *(Matrix4x4 a, Matrix4x4 b)
		{
			float[] m = new float[16];
			for (int i = 0; i < 16; i++)
			{
				for (int k = 0; k < 4; k++)
				{
					m[i] += a[i / 4, k] * b[k, i % 4];
				}
			}
			return new Matrix4x4
			{
				m00 = m[0], m01 = m[1], m02 = m[2], m03 = m[3],
				m10 = m[4], m11 = m[5], m12 = m[6], m13 = m[7],
				m20 = m[8], m21 = m[9], m22 = m[10], m23 = m[11],
				m30 = m[12], m31 = m[13], m32 = m[14], m33 = m[15]
			};
		}
	}
}
