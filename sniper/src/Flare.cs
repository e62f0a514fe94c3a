using UnityEngine;

namespace sniper
{
	public class Flare : MonoBehaviour
	{
		public Material FlareMaterial;
		public string path;
		public string fileBase;
		public bool isFire;
		public int numOfFile;
		public int idx;

		/// <summary>
		/// Left-pads num with zeros to size digits: (42, 4) gives "0042". Longer numbers are not
		/// cut.
		/// </summary>
		public string GetNumString(int num, int size)
		{
			string result = string.Empty;
			int len = 1; // 나누기하기 전의 숫자 length
			int org = num; // 나누기하기 전의 숫자
			while ((num = num / 10) != 0)
			{
				len++;
			}
			for (int i = 0; i < size - len; i++) // size는 String으로 변환한 숫자의 length가 된다.
			{
				result += "0";
			}
			result += org + string.Empty;
			return result;
		}

	}
}
