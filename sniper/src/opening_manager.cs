/*
 * Runs the title screen. After a three-second delay it loads the first stage on a Fire1 press, or
 * once the camera's centre ray has rested on the Start object for 1.1 seconds. It quits when Fire2
 * and Fire1 are held together.
 */
using UnityEngine;
using System.Collections;

namespace sniper {
public class opening_manager : MonoBehaviour {

	public Camera ViewCamra;
	public GameObject StartText;
	private MENUSEL selectMenu;
	public GameObject loadView;

	private float aimTime;
	private float StartDelay;

	//Enm선언
	private enum MENUSEL
	{
		NONE,
		START,
	}
	
	
	void Start () {
		aimTime = 0.0f;
		selectMenu = MENUSEL.NONE;
		StartDelay = 0f;
		// A run started from the title begins at stage 1 with no totals.
		stage_manager.stage_in_screen = 0;
		ending_manager.All_kill_cnt = ending_manager.All_score = ending_manager.All_Time = 0;
	}
	
	void Update () {
		
		// StartDelay keeps growing past the threshold, so the delay applies only once per scene
		// load.
		StartDelay += Time.deltaTime;
		if (StartDelay >= 3.0f) {
			// GetButtonDown wins in the frame Fire1 is pressed, so quitting needs Fire1 already
			// held down while Fire2 is also held.
			if(Input.GetButtonDown("Fire1")){
				loadView.SetActive(true);
				Application.LoadLevel("Sniper_GAME1");
			}
			else if(Input.GetButton("Fire2") && Input.GetButton("Fire1")){
				//Quit
				Application.Quit();
			}
			Ray ray = ViewCamra.ViewportPointToRay (new Vector3 (0.5f,0.5f, 0.0f));
			RaycastHit rayhit = new RaycastHit();
			if(Physics.Raycast(ray, out rayhit, 100)){
				Debug.Log("Hit Name : " + rayhit.collider.name);
				
				if(rayhit.collider.name == "Start"){
					StartText.renderer.material.color = Color.red;
					selectMenu = MENUSEL.START;
					aimTime += Time.deltaTime;
				}
				else {
					StartText.renderer.material.color = Color.white;
					selectMenu = MENUSEL.NONE;
					aimTime = 0.0f;
				}
			}
			else {
				// A miss resets the selection but leaves the Start text's colour unchanged.
				selectMenu = MENUSEL.NONE;
				aimTime = 0.0f;
			}
			
			// Gaze must rest on Start for 1.1 seconds in a row; any other hit or a miss resets the
			// count.
			if(aimTime >= 1.1f){
				if(selectMenu == MENUSEL.START){
					loadView.SetActive(true);
					//GameScene
					Application.LoadLevel("Sniper_GAME1");
				}
			}
			
			Debug.DrawRay(ray.origin, ray.direction * 100.0f);	
		}
	}
	private IEnumerator NewScene(string levelname){
		AsyncOperation async = Application.LoadLevelAsync(levelname);
		loadView.SetActive(true);
		yield return async;
	}
}
}
