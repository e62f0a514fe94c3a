/*
 * Plays the player's scenes end to end with commands: the title, the gaze menu, stage flow and
 * failure, enemy spawns, movement and shots, bombs, and the clear, fail and ending screens. Static
 * counters such as Score.kill, timer.Player_timer and stage_manager.stage_in_screen are set
 * directly to reach a state quickly. Each test then asserts the loaded scene name, the TextMesh
 * texts or the object list. The helpers Until and Shoot step frames until a condition holds, and
 * fail the test if it never does.
 */
using System.Linq;
using UnityEngine;
using Xunit;
using sniper;

namespace tests
{
	/// <summary>
	/// The player's scenes, played with input as a user would.
	/// </summary>
	public class PlayerTests : Fresh
	{
		static string Text(string name)
		{
			return GameObject.Find(name).GetComponent<TextMesh>().text;
		}

		static void AssertScene(string name)
		{
			Assert.Equal(name, Application.loadedLevelName);
		}

		[Fact]
		public void TitleWaitsThreeSecondsThenStartsByGazeOrFire1AndQuitsWithBothButtons()
		{
			Command("load Sniper_OPENING");
			Command("wait 2.9");
			// A press before the three seconds are up is ignored, and Start stays white.
			Command("press Fire1");
			AssertScene("Sniper_OPENING");
			Assert.Equal(Color.white, GameObject.Find("Start").renderer.material.color);
			Command("wait 0.5");
			// With the head at rest, Start turns red between 2.9 and 3.4 s, and the game loads
			// within the next 0.8 s.
			Assert.Equal(Color.red, GameObject.Find("Start").renderer.material.color);
			AssertScene("Sniper_OPENING");
			Command("wait 0.8");
			AssertScene("Sniper_GAME1");

			Command("load Sniper_OPENING");
			// Looking away with yaw 90 keeps the gaze from starting the game, so only Fire1 loads
			// it, and it does so at once.
			Command("head 90 0 0");
			Command("wait 3");
			Command("press Fire1");
			AssertScene("Sniper_GAME1");

			Command("load Sniper_OPENING");
			// Holding both buttons past three seconds quits instead of starting.
			Command("hold Fire1");
			Command("hold Fire2");
			Command("wait 3.1");
			Assert.True(Host.quit);
		}

		[Fact]
		public void GazeMenuLoadsTheGameOrMainAfterAimingForLongEnough()
		{
			Command("load MAIN");
			GameObject loadView = GameObject.Find("OpenScript_sniper").GetComponent<OpenScript_sniper>().loadView;
			// Yaw -22 aims at GAME. After 1 s it is red but the load view is still hidden; by 1.2
			// s the view shows and the game has loaded.
			Command("head -22 0 0");
			Command("wait 1");
			Assert.Equal(Color.red, GameObject.Find("GAME").renderer.material.color);
			Assert.False(loadView.activeSelf);
			Command("wait 0.2");
			Assert.True(loadView.activeSelf);
			AssertScene("Sniper_GAME1");

			Command("load MAIN");
			GameObject main = GameObject.Find("MAIN");
			Command("head 22 0 0");
			Command("wait 1.2");
			// Yaw 22 aims at MAIN, and a reload makes a new MAIN object, so a different instance
			// proves the scene was loaded again.
			Assert.NotSame(main, GameObject.Find("MAIN"));
			AssertScene("MAIN");
		}

		[Fact]
		public void StageShowsItsGoalCountsDownAndMovesOnAtTheKillTarget()
		{
			stage_manager.stage_in_screen = 0;
			// Fresh does not clear these static totals, so the test zeroes them itself.
			ending_manager.All_kill_cnt = ending_manager.All_Time = ending_manager.All_score = 0;
			Command("load Sniper_GAME1");
			Command("wait 1");
			Assert.Equal("Stage 1", Text("stage"));
			Assert.Equal("Kill     Enemy", Text("mission"));
			Assert.Equal("1", Text("mission_cnt"));
			// One second into the stage, the clock reads 179.0.
			Assert.Equal("179.0", Text("time"));
			Command("wait 2.1");
			// By about 3.1 s, the stage and mission_cnt texts have lost their TextMesh components.
			Assert.Null(GameObject.Find("stage").GetComponent<TextMesh>());
			Assert.Null(GameObject.Find("mission_cnt").GetComponent<TextMesh>());

			// One kill meets the mission count of "1" shown above.
			Score.kill = 1;
			Command("wait 0.05");
			AssertScene("Sniper_GAME2");
			Assert.Equal(1, stage_manager.stage_in_screen);
			Assert.Equal(1, ending_manager.All_kill_cnt);
			// All_Time takes the time left at about 3.15 s in; the range allows for frame steps.
			Assert.InRange(ending_manager.All_Time, 176.5f, 177.1f);
			// With one kill, the score is 10 plus the time left.
			Assert.Equal(10 + ending_manager.All_Time, ending_manager.All_score);
			Command("wait 0.05");
			Assert.Equal("Stage 2", Text("stage"));
			Assert.Equal(0, Score.kill);

			// From stage index 2, meeting the goal leads to the ending instead of a fourth game
			// scene.
			stage_manager.stage_in_screen = 2;
			Score.kill = 1;
			Command("wait 0.05");
			AssertScene("Sniper_ENDING");
		}

		[Fact]
		public void StageFailsWhenHpOrTimeRunsOut()
		{
			stage_manager.stage_in_screen = 0;
			Command("load Sniper_GAME1");
			Command("wait 1");
			Player_HP.HP = 0;
			Command("wait 0.05");
			AssertScene("Sniper_FAIL");

			Command("load Sniper_GAME1");
			Command("wait 1");
			// A timer of 0.01 s runs out within the 0.05 s wait.
			timer.Player_timer = 0.01f;
			Command("wait 0.05");
			AssertScene("Sniper_FAIL");
		}

		/// <summary>
		/// Instantiate names each copy with "(Clone)", so this counts only spawned objects.
		/// </summary>
		static GameObject[] Named(string name = "enemy(Clone)")
		{
			return Host.objects.Where(o => o.name == name).ToArray();
		}

		/// <summary>
		/// Runs frames until the test holds, for at most the given seconds.
		/// </summary>
		static void Until(System.Func<bool> test, float seconds)
		{
			// The loop steps 1/60 s at a time and runs no frames if the test already holds. If
			// time runs out first, the final assert fails.
			for (float left = seconds; left > 0 && !test(); left -= 1 / 60f)
			{
				Host.Frame(1 / 60f);
			}
			Assert.True(test());
		}

		static void LoadStage(int stage, int enemies)
		{
			// The stage index is set before the load, and the scene name is one higher: index 0
			// loads Sniper_GAME1.
			stage_manager.stage_in_screen = stage;
			Command("load Sniper_GAME" + (stage + 1));
			GameObject.Find("respawn_enemy").GetComponent<respawn_enemy>().enemy_amount_max = enemies;
			Command("wait 0.05");
			// A huge timer keeps the stage from failing during the long waits below.
			timer.Player_timer = 10000;
		}

		[Fact]
		public void SpawnsStopAtTheMaximumAndTakeTheStageSpeeds()
		{
			LoadStage(1, 3);
			Command("wait 200");
			// After 200 s exactly 3 enemies exist, so spawning stopped at the maximum set by
			// LoadStage.
			Assert.Equal(3, Named().Length);
			Assert.Equal(3, enemy_cnt.enemy_amount);
			Assert.All(Named(), e => Assert.InRange(e.GetComponent<enemy_move>().speed, 0.2f, 0.5f));
			Assert.Equal(0.5f, enemy_move.enemy_move_speed_max);
		}

		[Fact]
		public void AnEnemyTurnsAtEndAndAtStart()
		{
			LoadStage(0, 1);
			Until(() => Named().Length == 1, 40);
			Transform enemy = Named()[0].transform;
			Command("wait 0.02");
			// A forward x of -1 means the enemy first heads toward -x.
			Assert.Equal(-1, (enemy.rotation * Vector3.forward).x, 3);
			Until(() => (enemy.rotation * Vector3.forward).x > 0, 150);
			// It turns back toward +x at about x = -9, and later turns again toward -x at about x
			// = 14.
			Assert.InRange(enemy.position.x, -9.1f, -8.9f);
			Until(() => (enemy.rotation * Vector3.forward).x < 0, 150);
			Assert.InRange(enemy.position.x, 13.9f, 14.1f);
		}

		/// <summary>
		/// Puts a "shot" trigger on the enemy a frame at a time until it reacts.
		/// </summary>
		static void Shoot(GameObject enemy, System.Func<bool> reacted)
		{
			// Each shot is a tagged collider at the enemy for 0.02 s, removed at once, with a 0.02
			// s gap so the next shot is a fresh entry. This repeats up to 50 times.
			for (int shot = 0; shot < 50 && !reacted(); shot++)
			{
				GameObject hit = new GameObject("shot");
				hit.tag = "shot";
				hit.transform.position = enemy.transform.position;
				hit.AddComponent<Collider>();
				Command("wait 0.02");
				Object.DestroyImmediate(hit);
				Command("wait 0.02");
			}
			Assert.True(reacted());
		}

		[Fact]
		public void AShotTurnsAReturningEnemy()
		{
			LoadStage(0, 1);
			Until(() => Named().Length == 1, 40);
			GameObject enemy = Named()[0];
			Until(() => (enemy.transform.rotation * Vector3.forward).x > 0, 150);
			// Shot while heading toward +x, the enemy turns back, stays alive and spawns no
			// attacker.
			Shoot(enemy, () => (enemy.transform.rotation * Vector3.forward).x < 0);
			Assert.Contains(enemy, Host.objects);
			Assert.Empty(Named("enemy_att(Clone)"));
		}

		[Fact]
		public void AShotSwapsAnOutgoingEnemyForItsAttackerWhichCostsOneHpEveryTenSeconds()
		{
			LoadStage(0, 1);
			Until(() => Named().Length == 1, 40);
			GameObject enemy = Named()[0];
			Shoot(enemy, () => Named().Length == 0);
			GameObject attacker = Assert.Single(Named("enemy_att(Clone)"));
			// The attacker replaces the enemy at the same x.
			Assert.Equal(enemy.transform.position.x, attacker.transform.position.x, 3);
			Command("wait 4.9");
			Assert.Equal(20, Player_HP.HP);
			Command("wait 0.2");
			// The first hit lands between 4.9 and 5.1 s after the swap.
			Assert.Equal(19, Player_HP.HP);
			Assert.True(attacker.GetComponent<Animation>().isPlaying);
			Command("wait 9.9");
			Assert.Equal(19, Player_HP.HP);
			Command("wait 0.2");
			// The second hit lands between 15.0 and 15.2 s, ten seconds after the first.
			Assert.Equal(18, Player_HP.HP);
		}

		[Fact]
		public void ABombExplodesAtTheGround()
		{
			LoadStage(0, 1);
			Until(() => Named("bomb(Clone)").Length == 1, 80);
			GameObject bomb = Named("bomb(Clone)")[0];
			Until(() => !Host.objects.Contains(bomb), 9);
			GameObject explosion = Assert.Single(Named("explosion(Clone)"));
			// The one explosion sits between y = -0.5 and 0.
			Assert.InRange(explosion.transform.position.y, -0.5f, 0);
		}

		[Fact]
		public void ClearScreenShowsTheScoreAndFire1AddsItAndMovesOn()
		{
			stage_manager.stage_in_screen = 0;
			ending_manager.All_kill_cnt = ending_manager.All_Time = ending_manager.All_score = 0;
			Score.kill = 2;
			timer.Player_timer = 5;
			Command("load Sniper_CLEAR");
			Command("wait 0.05");
			Assert.Equal("Kill\t:\t2\t\t200", Text("Kill_cnt"));
			Assert.Equal("Time\t:\t5\t\t500", Text("Time_score"));
			// Two kills give 200 and five seconds give 500, for a total of 700.
			Assert.Equal("Score\t:\t \t700", Text("Clear_score"));
			Command("press Fire1");
			AssertScene("Sniper_GAME2");
			Assert.Equal(2, ending_manager.All_kill_cnt);
			Assert.Equal(5, ending_manager.All_Time);
			// Fire1 adds the stage's figures to the zeroed totals and moves to the next stage.
			Assert.Equal(700, ending_manager.All_score);
		}

		[Fact]
		public void FailScreenRetriesTheLostStageOrGoesBackToTheTitle()
		{
			stage_manager.stage_in_screen = 1;
			Command("load Sniper_FAIL");
			// Fire1 retries stage index 1, which is Sniper_GAME2; Fire2 goes back to the title.
			Command("press Fire1");
			AssertScene("Sniper_GAME2");
			Command("load Sniper_FAIL");
			Command("press Fire2");
			AssertScene("Sniper_OPENING");

			// A new run from the title starts at stage 1 with no totals.
			ending_manager.All_kill_cnt = 1;
			Command("wait 3");
			Command("press Fire1");
			Command("wait 0.05");
			Assert.Equal("Stage 1", Text("stage"));
			// The kill total of 1 set above is cleared by the new start.
			Assert.Equal(0, ending_manager.All_kill_cnt);
		}

		[Fact]
		public void EndingShowsTheTotalsAndGazeGoesBackToTheTitleOrQuits()
		{
			stage_manager.stage_in_screen = 3;
			ending_manager.All_kill_cnt = 4;
			ending_manager.All_Time = 100;
			ending_manager.All_score = 140;
			Command("load Sniper_ENDING");
			Command("head -22 0 0");
			Command("wait 2.9");
			Assert.Equal("Kill\t:\t4", Text("All_Kill_cnt"));
			Assert.Equal("Time\t:\t100", Text("All_Time_score"));
			Assert.Equal("Score\t:\t140", Text("All_Clear_score"));
			// At 2.9 s the stage index is still 3; it is zeroed by 3.4 s.
			Assert.Equal(3, stage_manager.stage_in_screen);
			Command("wait 0.5");
			Assert.Equal(0, stage_manager.stage_in_screen);
			AssertScene("Sniper_ENDING");
			Command("wait 0.8");
			// Gazing at Main with yaw -22 returns to the title by 4.2 s.
			AssertScene("Sniper_OPENING");

			// Moving the gaze from Main to Exit starts the count again.
			Command("load Sniper_ENDING");
			Command("wait 4");
			Command("head 22 0 0");
			Command("wait 0.5");
			Assert.False(Host.quit);
			Command("wait 0.7");
			// The gaze rests on Main for 4 s, then moves to Exit. There is no quit 0.5 s after the
			// move, only by 1.2 s, which shows the count started over.
			Assert.True(Host.quit);
		}
	}
}
