using UnityEngine;

namespace sniper
{
	public class Score : MonoBehaviour
	{
		public TextMesh score_in_screen;
		public static float player_score = 0;
		public static int kill = 0;

		// Use this for initialization
		void Start ()
		{
			// Statics outlive scene loads; Start zeroes them for each stage.
			player_score = 0;
			kill = 0;
		}
	
		// Update is called once per frame
		void Update ()
		{
			score_in_screen.text = string.Format ("{0:N0}", kill);
		}
	}
}
