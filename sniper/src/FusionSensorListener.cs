/*
 * Base class for components that receive an orientation quaternion, such as the one SensorReader
 * sends each frame.
 */
using UnityEngine;

public abstract class FusionSensorListener : MonoBehaviour{

	public abstract void OnSensor(Quaternion quaternion);
}
