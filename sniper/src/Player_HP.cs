using UnityEngine;

namespace sniper
{
	public class Player_HP : MonoBehaviour
	{
		public TextMesh player_HP_in_screen;

		public static float HP = 20;

		// Use this for initialization
		void Start ()
		{
			// The static value outlives scene loads, so each scene starts at 20.
			HP = 20;
		}
	
		// Update is called once per frame
		void Update ()
		{
			player_HP_in_screen.text = string.Format ("{0:N0}", HP);
		}
	}
}
