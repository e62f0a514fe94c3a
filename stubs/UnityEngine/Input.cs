// Stand-in for the Unity engine (which can't be had here): buttons, axes and keys in the states
// that the host sets.
using System.Collections.Generic;

namespace UnityEngine
{
	public static class Input
	{
		static HashSet<string> held = new HashSet<string>(), pressed = new HashSet<string>();
		static HashSet<KeyCode> keys = new HashSet<KeyCode>();
		static Dictionary<string, float> axes = new Dictionary<string, float>();

		public static bool GetButton(string buttonName)
		{
			return held.Contains(buttonName);
		}

		/// <summary>
		/// True only in the frame of the press.
		/// </summary>
		public static bool GetButtonDown(string buttonName)
		{
			return pressed.Contains(buttonName);
		}

		public static float GetAxis(string axisName)
		{
			float value;
			return axes.TryGetValue(axisName, out value) ? value : 0;
		}

		public static bool GetKey(KeyCode key)
		{
			return keys.Contains(key);
		}

		public static void SetButton(string buttonName, bool down)
		{
			if (!down)
			{
				held.Remove(buttonName);
			}
			else if (held.Add(buttonName))
			{
				pressed.Add(buttonName);
			}
		}

		public static void SetAxis(string axisName, float value)
		{
			axes[axisName] = value;
		}

		public static void SetKey(KeyCode key, bool down)
		{
			if (down)
			{
				keys.Add(key);
			}
			else
			{
				keys.Remove(key);
			}
		}

		internal static void EndFrame()
		{
			pressed.Clear();
		}
	}
}
