using System;
using UnityEngine;
using sniper;

namespace player
{
	/// <summary>
	/// Builds each scene that the game loads: only the objects that the scripts look up or are
	/// wired to, with prefabs for what they instantiate and collider boxes where gaze or triggers
	/// need them. The head is at the origin, looking along z; the ground is at y = 0.
	/// </summary>
	public static class Scenes
	{
		public static void Register()
		{
			Add("Sniper_OPENING", Opening);
			Add("MAIN", Menu);
			// All three stages build the same scene; the stage shown comes from
			// stage_manager.stage_in_screen.
			Add("Sniper_GAME1", Game);
			Add("Sniper_GAME2", Game);
			Add("Sniper_GAME3", Game);
			Add("Sniper_CLEAR", Clear);
			Add("Sniper_FAIL", Fail);
			Add("Sniper_ENDING", Ending);
			Add("mouselook", MouseLook);
		}

		static void Add(string name, Action build)
		{
			// A second Add with the same name replaces the first. Each load prints its scene name
			// before building.
			Host.scenes[name] = () =>
			{
				Console.WriteLine("scene " + name);
				build();
			};
		}

		static void Opening()
		{
			opening_manager manager = new GameObject("opening_manager").AddComponent<opening_manager>();
			manager.ViewCamra = Rig();
			// Start sits straight ahead at distance 5, so the resting gaze falls on it.
			manager.StartText = Target("Start", new Vector3(0, 0, 5)).gameObject;
			manager.loadView = LoadView();
			TextMesh title = Text("Title", "SNIPER", new Vector3(0, 2, 5));
			title.gameObject.AddComponent<Main>().Text = title;
		}

		static void Menu()
		{
			new GameObject("MainMenuScript").AddComponent<MainMenuScript>();
			OpenScript_sniper menu = new GameObject("OpenScript_sniper").AddComponent<OpenScript_sniper>();
			menu.ViewCamra = Rig();
			// The targets sit 2 units either side at distance 5, about 22 degrees off centre (atan
			// 0.4). A yaw of -22 or 22 aims at one of them.
			menu.Game = Target("GAME", new Vector3(-2, 0, 5));
			menu.Main = Target("MAIN", new Vector3(2, 0, 5));
			menu.loadView = LoadView();
		}

		static void Game()
		{
			Rig();
			stage_manager stage = new GameObject("stage_manager").AddComponent<stage_manager>();
			stage.stage = Text("stage", "", new Vector3(0, 1, 5));
			stage.mission = Text("mission", "", new Vector3(0, 0, 5));
			stage.mission_cnt = Text("mission_cnt", "", new Vector3(0, -1, 5));
			stage.loadView = LoadView();
			new GameObject("timer").AddComponent<timer>().timer_in_screen = Text("time", "", new Vector3(-3, 3, 5));
			new GameObject("Score").AddComponent<Score>().score_in_screen = Text("kills", "", new Vector3(0, 3, 5));
			new GameObject("Player_HP").AddComponent<Player_HP>().player_HP_in_screen = Text("HP", "", new Vector3(3, 3, 5));

			// Enemies walk from the spawn point along -x to "end", and back to "start".
			Vector3 spawn = new Vector3(10, 0, 20);
			// The boxes are 1 wide in x and so are enemies, so an enemy touches a box with its
			// centre 1 unit short. It turns at x 14 and at x -9.
			Box("start", new Vector3(15, 0, 20));
			Box("end", new Vector3(-10, 0, 20));
			Effect<GateWay>(new GameObject("GateWay"), "gateway").transform.position = spawn;
			GameObject thrower = new GameObject("lookcam");
			thrower.transform.position = spawn + Vector3.up;
			thrower.AddComponent<lookcam>();

			respawn_enemy respawn = new GameObject("respawn_enemy").AddComponent<respawn_enemy>();
			respawn.transform.position = spawn;
			respawn.enemy_amount_max = 3;
			respawn.enemy = Host.Prefab("enemy");
			// Components added to a prefab are carried by every copy spawned from it.
			respawn.enemy.AddComponent<Collider>().size = new Vector3(1, 2, 1);
			enemy_move move = respawn.enemy.AddComponent<enemy_move>();
			move.lookcam = thrower;
			move.bomb = Host.Prefab("bomb");
			move.bomb.AddComponent<Collider>().size = new Vector3(0.3f, 0.3f, 0.3f);
			move.bomb.AddComponent<throwing>().explosion = Effect<Explsoion_fire>(Host.Prefab("explosion"), "explosion").gameObject;

			move.enemy_att = Host.Prefab("enemy_att");
			enemy_attack attack = move.enemy_att.AddComponent<enemy_attack>();
			// The attacker fires from its own transform.
			attack.enemy_shot_spawn = move.enemy_att.transform;
			attack.enemy_bullet = Host.Prefab("enemy_bullet");
			attack.enemy_bullet.AddComponent<bullet>().speed = 10;
			attack.explosion = Effect<Gun_Muz>(Host.Prefab("muzzle"), "muzzle").gameObject;
			attack.tetrahedron = Host.Prefab("tetrahedron");
			move.enemy_att.AddComponent<Animation>().clips["Take 001"] = 1;
			move.enemy_att.AddComponent<AudioSource>();
		}

		static void Clear()
		{
			Rig();
			Clear_manager manager = new GameObject("Clear_manager").AddComponent<Clear_manager>();
			manager.Kill_cnt = Text("Kill_cnt", "", new Vector3(0, 1, 5));
			manager.Time_score = Text("Time_score", "", new Vector3(0, 0, 5));
			manager.Clear_score = Text("Clear_score", "", new Vector3(0, -1, 5));
		}

		static void Fail()
		{
			Rig();
			new GameObject("failed_manager").AddComponent<failed_manager>();
		}

		static void Ending()
		{
			ending_manager manager = new GameObject("ending_manager").AddComponent<ending_manager>();
			manager.ViewCamra = Rig();
			manager.mainText = Target("Main", new Vector3(-2, 0, 5)).gameObject;
			manager.exitText = Target("Exit", new Vector3(2, 0, 5)).gameObject;
			manager.All_Kill_cnt = Text("All_Kill_cnt", "", new Vector3(0, 3, 5));
			manager.All_Time_score = Text("All_Time_score", "", new Vector3(0, 2.5f, 5));
			manager.All_Clear_score = Text("All_Clear_score", "", new Vector3(0, 2, 5));
			manager.loadView = LoadView();
		}

		static void MouseLook()
		{
			new GameObject("FreeMouseLook").AddComponent<FreeMouseLook>();
			GameObject reverse = new GameObject("cam_reverse");
			// Each of these turns the transform in its GameObject field, which here is its own.
			reverse.AddComponent<cam_reverse>().GameObject = reverse.transform;
			GameObject view = new GameObject("cam_test");
			view.tag = "MainCamera";
			view.AddComponent<Camera>();
			view.AddComponent<cam_test>().GameObject = view.transform;
		}

		/// <summary>
		/// The head rig; its camera follows the headset, so turning the head aims the gaze.
		/// </summary>
		static Camera Rig()
		{
			GameObject face = new GameObject("GVRFace_Sample");
			face.tag = "Player";
			face.AddComponent<Collider>();
			GameObject view = new GameObject("Main Camera");
			view.tag = "MainCamera";
			Camera camera = view.AddComponent<Camera>();
			// The reader on the face feeds CameraScript on the view camera, and that camera is
			// what the managers get as ViewCamra.
			face.AddComponent<SensorReader>().listener = view.AddComponent<CameraScript>();
			face.AddComponent<SettingsScript>().screenNeverSleep = true;
			face.AddComponent<MyProfiler>();
			new GameObject("EyeCenter");
			// Only the left eye is flagged; the right one keeps the default.
			new GameObject("LeftEye").AddComponent<Camera>().gameObject.AddComponent<VRDistortion>().left = true;
			new GameObject("RightEye").AddComponent<Camera>().gameObject.AddComponent<VRDistortion>();
			return camera;
		}

		static TextMesh Text(string name, string text, Vector3 position)
		{
			GameObject obj = new GameObject(name);
			obj.transform.position = position;
			// The renderer carries the material colour that gaze targets change and "show" prints.
			obj.AddComponent<MeshRenderer>();
			TextMesh mesh = obj.AddComponent<TextMesh>();
			mesh.text = text;
			return mesh;
		}

		/// <summary>
		/// A text that the gaze can hit.
		/// </summary>
		static TextMesh Target(string name, Vector3 position)
		{
			TextMesh mesh = Text(name, name, position);
			// The box is 2 wide and 1 high, thin along the view, so the gaze can hit the text.
			mesh.gameObject.AddComponent<Collider>().size = new Vector3(2, 1, 0.2f);
			return mesh;
		}

		static GameObject LoadView()
		{
			GameObject view = new GameObject("loadView");
			// It stays hidden until a menu shows it just before loading the next scene.
			view.SetActive(false);
			return view;
		}

		static void Box(string tag, Vector3 position)
		{
			GameObject box = new GameObject(tag);
			box.tag = tag;
			box.transform.position = position;
			box.AddComponent<Collider>().size = new Vector3(1, 4, 4);
		}

		/// <summary>
		/// A flipbook effect that plays as soon as it starts.
		/// </summary>
		static T Effect<T>(GameObject obj, string fileBase) where T : Flare, new()
		{
			obj.AddComponent<MeshRenderer>();
			T effect = obj.AddComponent<T>();
			effect.path = "Effects";
			effect.fileBase = fileBase;
			// Plays 30 files, one a frame, Effects/<fileBase>0000 to 0029. At 60 frames a second
			// that is half a second, and then the effect is gone.
			effect.numOfFile = 30;
			effect.isFire = true;
			return effect;
		}
	}
}
