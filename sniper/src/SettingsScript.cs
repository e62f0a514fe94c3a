/*
 * When screenNeverSleep is set, disables the device screen timeout once at Start.
 */
using UnityEngine;

public class SettingsScript : MonoBehaviour
{
	public bool screenNeverSleep;
	// Use this for initialization
	void Start()
	{
		if (screenNeverSleep)
		{
			Screen.sleepTimeout = SleepTimeout.NeverSleep;
		}
	}
}
