/*
 * On the fail screen, Fire1 reloads the game scene that matches stage_in_screen, so 0, 1 or 2
 * retries that stage, and Fire2 returns to the opening; any other stage value makes Fire1 do
 * nothing.
 */
using UnityEngine;

namespace sniper {
public class failed_manager : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		if (Input.GetButtonDown ("Fire1") && stage_manager.stage_in_screen == 0) {
						Application.LoadLevel ("Sniper_GAME1");
				} else if (Input.GetButtonDown ("Fire1") && stage_manager.stage_in_screen == 1) {
						Application.LoadLevel ("Sniper_GAME2");
				} 
		else if (Input.GetButtonDown ("Fire1") && stage_manager.stage_in_screen == 2) {
						Application.LoadLevel ("Sniper_GAME3");
				} 
		
		else if (Input.GetButtonDown ("Fire2")) {
						Application.LoadLevel ("Sniper_OPENING");		
				}	
	}
}
}
