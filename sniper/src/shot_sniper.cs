using UnityEngine;

namespace sniper {
public class shot_sniper: MonoBehaviour {
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	}
}
}
