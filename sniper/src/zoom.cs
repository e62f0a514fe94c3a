using UnityEngine;

namespace sniper {
/// <summary>
/// Has a camera field but no behaviour yet.
/// </summary>
public class zoom : MonoBehaviour {

    public Camera camerafov;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	}
}
}
