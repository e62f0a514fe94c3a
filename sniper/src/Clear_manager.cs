/*
 * Shows the stage's kills, time and score, with each unit worth 100 points. A Fire1 press adds
 * these to the ending totals and loads the next scene, while Fire1 held with Fire2 quits.
 */
using UnityEngine;

namespace sniper
{
	public class Clear_manager : MonoBehaviour
	{
		public TextMesh Kill_cnt;
		public TextMesh Clear_score;
		public TextMesh Time_score;

		// Use this for initialization
		void Start ()
		{
		
		}
		
		// Update is called once per frame
		void Update ()
		{
			Kill_cnt.text 		= string.Format ("Kill\t:\t{0:N0}\t\t{1:N0}", Score.kill, Score.kill*100);
			Time_score.text 	= string.Format ("Time\t:\t{0:N0}\t\t{1:N0}", timer.Player_timer, timer.Player_timer*100);
			// Example: 5 kills and a time of 30 give 500 + 3000 = 3500.
			Clear_score.text 	= string.Format ("Score\t:\t \t{0:N0}", Score.kill*100 + timer.Player_timer*100);

			if (Input.GetButtonDown ("Fire1")) // 마우스 클릭 이벤트가 발생했을 때
			{
				ending_manager.All_kill_cnt+= Score.kill;
				ending_manager.All_Time+= timer.Player_timer;
				ending_manager.All_score+= Score.kill*100 + timer.Player_timer*100;
				stage_manager.stage_in_screen ++;

			
				// The counter is incremented before this test, so 1, 2 and 3 load stage two, stage
				// three and the ending; any other value loads nothing.
				if(stage_manager.stage_in_screen == 1)
				{
					Application.LoadLevel ("Sniper_GAME2");
				}
				else if(stage_manager.stage_in_screen == 2)
				{
					Application.LoadLevel ("Sniper_GAME3");
				}
				else if(stage_manager.stage_in_screen == 3)
				{
					Application.LoadLevel ("Sniper_ENDING");
				}
			}
			else if(Input.GetButton ("Fire2") && Input.GetButton ("Fire1"))
			{
				Application.Quit();
			}
		}
	}
}
