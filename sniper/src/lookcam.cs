using UnityEngine;

namespace sniper {
public class lookcam : MonoBehaviour {
public Transform camerapos;
	// Use this for initialization
	void Start () {
		// Always faces the object named "EyeCenter", which must exist in the scene.
		camerapos = GameObject.Find ("EyeCenter").transform;
	
	}
	
	// Update is called once per frame
	void Update () {
		transform.LookAt (camerapos);

	}
}
}
