/*
 * Counts the shared static countdown down each frame, shows it to one decimal and shows TimeOver
 * at zero.
 */
using UnityEngine;

namespace sniper {
public class timer : MonoBehaviour {


    public static float Player_timer = 180.0f;
	public TextMesh timer_in_screen;

	void Start () {
        // The static keeps its value across scene loads.
        Player_timer = 180.0f;
	}
	
	// Update is called once per frame
	void Update () {
        timer_in_screen.text = string.Format("{0:N1}", Player_timer);
        Player_timer -= Time.deltaTime;
        if (Player_timer <= 0.0f) {
            timer_in_screen.text = string.Format("TimeOver");
        }
	}
}
}
