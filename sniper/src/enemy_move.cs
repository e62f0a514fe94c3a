/*
 * Moves an enemy forward at a speed drawn from the stage's static range, turns it around at start
 * and end triggers, and throws a bomb from the lookcam object at random intervals. move_vector
 * records which way the enemy last turned and decides how a shot trigger is handled.
 */
using UnityEngine;

namespace sniper {
public class enemy_move : MonoBehaviour {

	public float speed;
    public Vector3 random;
    private bool move_vector = true;
	public GameObject bomb;
	private float bomb_delay;
	private float bomb_term;
	public GameObject lookcam;
	private Vector3 temp_rotate;

	public static float enemy_move_speed_min, enemy_move_speed_max;

	public GameObject enemy_att;
	// Use this for initialization
	void Start () {
		bomb_delay = Random.Range(10.0f, 20.0f);
		bomb_term = Random.Range (10.0f, 20.0f);
		transform.Rotate (new Vector3(0.0f, 270.0f, 0.0f));
		speed = Random.Range (enemy_move_speed_min, enemy_move_speed_max);
		
		InvokeRepeating ("throw_bomb", bomb_delay, bomb_term);
	}



	// Update is called once per frame
	void Update () {
			transform.Translate(Vector3.forward * speed * Time.deltaTime);
	}


	void OnTriggerEnter(Collider coll){
		if (coll.gameObject.tag == "end") 
		{
			transform.Rotate (new Vector3(0.0f, 180.0f, 0.0f));
			move_vector = false;
		}

		else if (coll.gameObject.tag == "start") 
		{
			transform.Rotate (new Vector3(0.0f, 180.0f, 0.0f));
			move_vector = true;
		}
		else if (coll.gameObject.tag == "shot") 
		{
			// This gives values 1 to 3, so a shot reacts one time in three: heading back, the
			// enemy turns around; heading out, it is swapped for the enemy_att prefab.
			int is_shot = Random.Range (1, 4);
			if(is_shot == 1)
			{
			if(!move_vector)
			{
				transform.Rotate (new Vector3(0.0f, 180.0f, 0.0f));
			}
			else
			{
				Instantiate(enemy_att, transform.position, transform.rotation);
            	Destroy(gameObject);
            }
			}
		}
	}

	void throw_bomb() {
		Instantiate (bomb, lookcam.transform.position, lookcam.transform.rotation);
	}
}
}
