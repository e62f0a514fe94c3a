using UnityEngine;
using System.Collections;

namespace sniper
{
	/// <summary>
	/// Gaze menu: a ray from the view center picks GAME or MAIN after 1.1 s of aim.
	/// </summary>
	public class OpenScript_sniper : MonoBehaviour
	{
		public Camera ViewCamra;
		public TextMesh Game;
		public TextMesh Main;
		
		MENUSEL selectMenu;
		
		public GameObject loadView;
		
		enum MENUSEL
		{
			NONE,
			GAME,
			MAIN,
		};
		
		
		// Use this for initialization
		void Start ()
		{
			selectMenu = MENUSEL.NONE;

			aimTime = 0;
			

			// Resets the static zoom mode so the camera follows the head directly on this menu.
			zoom_center.Mode = zoom_center.SniperMode.Base;
		}

		float aimTime;
		
		// Update is called once per frame
		void Update ()
		{
			Ray ray = ViewCamra.ViewportPointToRay (new Vector3 (0.5f, 0.5f, 0)); // 화면의 중앙
			
			RaycastHit hit;
			hit = new RaycastHit ();
			
			if (Physics.Raycast (ray, out hit, 100)) // 조준 ray 이벤트
			{
				if(hit.collider.name == "GAME") // GAME 메뉴와 충돌이 일어났다면
				{

					Debug.Log ("Hit Name : " + hit.collider.name);
					
					Game.renderer.material.color = Color.red; //충돌이 일어나는 Object 칼라 변경
					if (selectMenu != MENUSEL.GAME)
						aimTime = 0;
					selectMenu = MENUSEL.GAME; // Enum 변수 GAME로 변경
					
					aimTime += Time.deltaTime; // aimTime 체크
				}
				else if(hit.collider.name == "MAIN") // MAIN 메뉴와 충돌이 일어났다면
				{

					Debug.Log ("Hit Name : " + hit.collider.name);
					
					this.Main.renderer.material.color = Color.red; //충돌이 일어나는 Object 칼라 변경
					if (selectMenu != MENUSEL.MAIN)
						aimTime = 0;
					selectMenu = MENUSEL.MAIN; // Enum 변수 MAIN로 변경
					
					aimTime += Time.deltaTime; // aimTime 체크
				}
				else //메뉴가 아닌 Object와 충돌이 일어났다면
				{
					Game.renderer.material.color = Color.white; // Object의 칼라 변경
					this.Main.renderer.material.color = Color.white; // Object의 칼라 변경
					selectMenu = MENUSEL.NONE; // Enum 변수 NONE 변경
					
					aimTime = 0; // aimTime 초기값으로 설정
				}
			}
			else
			{
				selectMenu = MENUSEL.NONE;
				aimTime = 0;
			}
				
			// Stays true once passed; removing this script in NewScene stops another load from
			// starting.
			if (aimTime >= 1.1f) // 1.1초가 넘어서면 씬 이동
			{
				switch (selectMenu)
				{
				case MENUSEL.GAME:
					StartCoroutine ("NewScene" , "Sniper_GAME1");
					
					break;
				case MENUSEL.MAIN:
					StartCoroutine ("NewScene" , "MAIN");

					break;
				}
			}

			Debug.DrawRay(ray.origin, ray.direction * 100);
		}
		IEnumerator NewScene ( string levelname )
		{
			Debug.Log ("Loading View");
			loadView.SetActive (true);
			AsyncOperation async = Application.LoadLevelAsync (levelname);
			// Removing this script stops Update from starting the load again.
			Destroy (this);
			yield return async;
		}
	}
}
