/*
 * Shows the run totals and, after a three-second delay, lets the player choose Main or Exit by
 * holding the camera's centre ray on one of them for 1.1 seconds. Each frame the static totals go
 * to the three TextMesh fields, and the name of the collider hit drives the highlight, selectMenu
 * and aimTime. Once aimTime reaches the threshold, the opening scene loads or the application
 * quits.
 */
using UnityEngine;
using System.Collections;

namespace sniper {
public class ending_manager : MonoBehaviour {

	/// <summary>
	/// Run totals are static so they survive scene loads; stage_manager adds to them at each clear
	/// and opening_manager zeroes them.
	/// </summary>
	public static float All_kill_cnt = 0;
	public TextMesh All_Kill_cnt;
	public TextMesh All_Clear_score;
	public TextMesh All_Time_score;
	public static float All_score = 0;
	public static float All_Time = 0;	

	public Camera ViewCamra;
	public GameObject mainText;
	public GameObject exitText;
	private MENUSEL selectMenu;
	public GameObject loadView;

	private float aimTime;
	private float StartDelay;

	//Enm선언
	private enum MENUSEL
	{
		NONE,
		MAIN,
		EXIT,
	}
	
	
	void Start () {
		aimTime = 0.0f;
		selectMenu = MENUSEL.NONE;
		StartDelay = 0f;
		
		zoom_center.Mode = zoom_center.SniperMode.Base;
	}
	
	void Update () {
		// N0 rounds to a whole number with group separators, so an All_score of 1234.6 shows as
		// 1,235.
		All_Kill_cnt.text = string.Format ("Kill\t:\t{0:N0}", All_kill_cnt);
		All_Time_score.text = string.Format ("Time\t:\t{0:N0}", All_Time);
		All_Clear_score.text = string.Format ("Score\t:\t{0:N0}", All_score);

		StartDelay += Time.deltaTime;
		if (StartDelay >= 3.0f) {
				Ray ray = ViewCamra.ViewportPointToRay (new Vector3 (0.5f, 0.5f, 0.0f));
				RaycastHit rayhit = new RaycastHit ();
				if (Physics.Raycast (ray, out rayhit, 100)) {
						Debug.Log ("Hit Name : " + rayhit.collider.name);
							if (rayhit.collider.name == "Main") {
									// The stage index goes back to stage 1 as soon as Main is
									// aimed at, before the hold completes.
									stage_manager.stage_in_screen = 0;
									mainText.renderer.material.color = Color.red;
									exitText.renderer.material.color = Color.white;
									// Switching straight from Exit to Main restarts the count, so
									// time aimed at one target never carries over to the other.
									if (selectMenu != MENUSEL.MAIN)
											aimTime = 0.0f;
									selectMenu = MENUSEL.MAIN;
									aimTime += Time.deltaTime;
							} else if (rayhit.collider.name == "Exit") {
									mainText.renderer.material.color = Color.white;
									exitText.renderer.material.color = Color.red;
									if (selectMenu != MENUSEL.EXIT)
											aimTime = 0.0f;
									selectMenu = MENUSEL.EXIT;
									aimTime += Time.deltaTime;
							} else {
									mainText.renderer.material.color = Color.white;
									exitText.renderer.material.color = Color.white;
									selectMenu = MENUSEL.NONE;
									aimTime = 0.0f;
							}
				} else {
						// A miss clears the selection but leaves both texts in whatever colour
						// they last had.
						selectMenu = MENUSEL.NONE;
						aimTime = 0.0f;
				}
			
				// A target must be held for 1.1 seconds of continuous gaze; looking at anything
				// else, or at nothing, resets the count.
				if (aimTime >= 1.1f) {
						if (selectMenu == MENUSEL.MAIN) {
							loadView.SetActive(true);
								Application.LoadLevel ("Sniper_OPENING");
						} else if (selectMenu == MENUSEL.EXIT) {
								//Quit
								Application.Quit ();
						}
				}
		
				Debug.DrawRay (ray.origin, ray.direction * 100.0f);
		}
	
	}
	private IEnumerator NewScene(string levelname){
		AsyncOperation async = Application.LoadLevelAsync(levelname);
		loadView.SetActive(true);
		yield return async;
	}
}
}
