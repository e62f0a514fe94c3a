/*
 * Spawns enemies from this point on a random schedule and sets the static speed range that
 * enemy_move reads in each new enemy's Start.
 */
using UnityEngine;

namespace sniper {
public class respawn_enemy : MonoBehaviour {

    public float delay, term;
    public float start_pos;
	public GameObject enemy;
	public int enemy_amount_max;  //생성최드
	
	void Start () {
        // The shared count is zeroed per scene; each spawner stops once it sees the count at its
        // own enemy_amount_max.
        enemy_cnt.enemy_amount = 0;
		delay = Random.Range(5.0f, 30.0f);
		term = Random.Range(15.0f, 30.0f);
		// The x offset is drawn once, so every enemy from this spawner appears at the same point.
		start_pos = Random.Range (0.5f, 2.5f);
        InvokeRepeating("Enemy_respawn", delay, term);
		if(stage_manager.stage_in_screen == 0){
			enemy_move.enemy_move_speed_min = 0.2f;
			enemy_move.enemy_move_speed_max = 0.4f;
		}
		else if(stage_manager.stage_in_screen == 1){
			enemy_move.enemy_move_speed_min = 0.2f;
			enemy_move.enemy_move_speed_max = 0.5f;
		}
		else if(stage_manager.stage_in_screen == 2){
			enemy_move.enemy_move_speed_min = 0.3f;
			enemy_move.enemy_move_speed_max = 0.7f;
		}
	}

	void Enemy_respawn(){
		if (enemy_cnt.enemy_amount < enemy_amount_max) {
			Instantiate( enemy, new Vector3(transform.position.x + start_pos, transform.position.y, transform.position.z), new Quaternion (enemy.transform.rotation.x, -enemy.transform.rotation.y, enemy.transform.rotation.z, 0));
            enemy_cnt.enemy_amount++;
			}
	}
	
	void Update () {
        
	}
}
}
