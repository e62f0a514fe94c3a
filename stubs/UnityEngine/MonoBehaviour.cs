// Stand-in for the Unity engine (which can't be had here): a script; Host's frame loop sends its
// messages.
using System.Collections;

namespace UnityEngine
{
	public class MonoBehaviour : Component
	{
		internal bool awoken, started;

		public void InvokeRepeating(string methodName, float time, float repeatRate)
		{
			Host.invokes.Add((this, methodName, Time.time + time, repeatRate));
		}

		/// <summary>
		/// Runs the routine up to its first yield now, then on after each frame's Update; a
		/// yielded AsyncOperation holds it until that load is done.
		/// </summary>
		public void StartCoroutine(IEnumerator routine)
		{
			if (routine.MoveNext())
			{
				Host.coroutines.Add((this, routine));
			}
		}

		public void StartCoroutine(string methodName, object value)
		{
			StartCoroutine((IEnumerator)Host.Send(this, methodName, value));
		}
	}
}
