using UnityEngine;

namespace sniper {
/// <summary>
/// Holds the live enemy count shared by all spawners in a scene.
/// </summary>
public class enemy_cnt : MonoBehaviour {

    /// <summary>
    /// Reset by respawn_enemy at scene start and raised per spawn.
    /// </summary>
    public static int enemy_amount = 0;
	// Use this for initialization
	void Start () {
	
	}
	

}
}
