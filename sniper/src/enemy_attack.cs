/*
 * Turns a spawned enemy toward the player's camera object and attacks on a fixed schedule: first
 * after 5 seconds, then every 10 seconds. Each attack plays a clip, spawns a bullet, an explosion
 * and a tetrahedron, and lowers the shared Player_HP.HP.
 */
using UnityEngine;

namespace sniper {
public class enemy_attack : MonoBehaviour {

	public GameObject enemy_bullet;
	Transform look_camera;
	public GameObject explosion;
	public Transform enemy_shot_spawn;
	public GameObject body;

	public GameObject tetrahedron;
	float tetrahedron_PosY;
	// Use this for initialization
	void Start () {
		 InvokeRepeating ("attack", 5.0f, 10.0f);
         look_camera = GameObject.Find("GVRFace_Sample").transform;
	}
	
	// Update is called once per frame
	void Update () {
		// Facing is only refreshed while no animation plays, then offset by 90 degrees about the
		// local y axis.
		if (!animation.isPlaying) 
		{
				transform.LookAt (new Vector3(look_camera.position.x, look_camera.position.y, look_camera.position.z));
            transform.Rotate(new Vector3(0.0f, 90.0f, 0.0f));
		}
	}


	void attack(){
		animation.Play ("Take 001");
        Instantiate (enemy_bullet, gameObject.transform.position, gameObject.transform.rotation);
        Instantiate(explosion, enemy_shot_spawn.position, gameObject.transform.rotation);

        //tetrahedron 소환
        if (gameObject.transform.position.x > 7.0f || gameObject.transform.position.x < -6.5f)
        {
            tetrahedron_PosY = 6.0f;
        }
        else
        {
            tetrahedron_PosY = 4.0f;
        }
        Instantiate(tetrahedron, new Vector3(gameObject.transform.position.x - 0.25f, tetrahedron_PosY, gameObject.transform.position.z), tetrahedron.transform.rotation);

		// The integer overload excludes its upper bound, so is_hit is always 1 and each attack
		// costs one HP.
		int is_hit = Random.Range (1, 2);
        if (is_hit == 1)
        {
			audio.Play ();
           Player_HP.HP --;
        }
    }


}
}
