/*
 * Shows the stage banner, watches the shared kill count and timer, and moves the run forward. When
 * Score.kill reaches the current stage's target, it adds that stage's result to the ending_manager
 * totals, bumps stage_in_screen and loads the next scene. Running out of HP or time loads the fail
 * scene instead.
 */
using UnityEngine;
using System.Collections;

namespace sniper {
public class stage_manager : MonoBehaviour {

	public static int stage_in_screen = 0;
	public TextMesh stage, mission, mission_cnt;
	public int[] stage_clear = {1,1,1};
	public GameObject loadView;

	void Start () {
		// Destroy is deferred, so the texts set below still show for three seconds before they
		// vanish.
		Destroy (stage, 3f);
		Destroy (mission, 3f);
		Destroy (mission_cnt, 3f);
		switch(stage_in_screen){
		case 0:
			stage.text = string.Format ("Stage 1");
			mission.text = string.Format ("Kill     Enemy");
			mission_cnt.text = string.Format("" + stage_clear[0]);
			break;
		case 1:
			stage.text = string.Format ("Stage 2");
			mission.text = string.Format ("Kill     Enemy");
			mission_cnt.text = string.Format("" + stage_clear[1]);
			break;
		case 2:
			stage.text = string.Format ("Stage 3");
			mission.text = string.Format ("Kill     Enemy");
			mission_cnt.text = string.Format("" + stage_clear[2]);
			break;
		
		}
	}
	
	// Update is called once per frame
	void Update () {

		if(stage_in_screen == 0 && Score.kill >= stage_clear[0]){
			// Incrementing first keeps this branch from firing again and tells the next scene
			// which stage it is.
			stage_in_screen++;
			ending_manager.All_kill_cnt += Score.kill;
			ending_manager.All_Time += timer.Player_timer;
			// The score is ten per kill plus the seconds left on the clock: 1 kill with 150
			// seconds left adds 160. All_Time likewise sums remaining time, not elapsed time.
			ending_manager.All_score += Score.kill * 10 + timer.Player_timer * 1f;
			Application.LoadLevel("Sniper_GAME2");
		}
		else if(stage_in_screen == 1 && Score.kill >= stage_clear[1]){
			stage_in_screen++;
			ending_manager.All_kill_cnt += Score.kill;
			ending_manager.All_Time += timer.Player_timer;
			ending_manager.All_score += Score.kill * 10 + timer.Player_timer * 1f;
			Application.LoadLevel("Sniper_GAME3");
			
		}
		else if(stage_in_screen == 2 && Score.kill >= stage_clear[2]){
			stage_in_screen++;
			ending_manager.All_kill_cnt += Score.kill;
			ending_manager.All_Time += timer.Player_timer;
			ending_manager.All_score += Score.kill * 10 + timer.Player_timer * 1f;
			Application.LoadLevel("Sniper_ENDING");
			
		}
		// Checked every frame; NewScene removes this script, so the load starts once.
		if ((Player_HP.HP <= 0.0f || timer.Player_timer <= 0.0f)) {
			StartCoroutine(NewScene("Sniper_FAIL"));
		}
		
	}

	IEnumerator NewScene(string levelname){
		AsyncOperation async = Application.LoadLevelAsync(levelname);
		loadView.SetActive(true);
		Destroy (this);
		yield return async;
	}
	IEnumerator failScene(string levelname){
		AsyncOperation async = Application.LoadLevelAsync(levelname);
		loadView.SetActive(true);
		yield return async;
	}
}
}
