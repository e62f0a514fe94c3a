/*
 * Pulses a TextMesh by alternating two fade phases. Each phase runs for its own duration, then
 * resets the shared timer and hands over to the other phase.
 */
using UnityEngine;

namespace sniper
{
	public class Main : MonoBehaviour
	{
		
		public TextMesh Text;
		public float FadeIn_Time  = 1f;
		public float FadeOut_Time = 1f;
		
		public float Fade_Max = 1f;
		
		float _time;
		
		
		public bool FadeIn_ing = true;
		public bool FadeOut_ing = false;
		
		// Use this for initialization
		void Start ()
		{
		
		}
		
		// Update is called once per frame
		void Update ()
		{
			if(FadeIn_ing)
			{
				_time += Time.deltaTime;
				// FadeIn_ing blends from white with alpha Fade_Max toward transparent black as
				// _time approaches FadeIn_Time.
				Text.color = Color.Lerp(new Color(255, 255, 255, Fade_Max), new Color(0, 0, 0, 0), _time / FadeIn_Time);
			}
			if(FadeOut_ing)
			{
				_time += Time.deltaTime;
				Text.color = Color.Lerp(new Color(0, 0, 0, 0), new Color(255, 255, 255, Fade_Max), _time / FadeOut_Time);
			}
			// The newly started phase begins at _time 0, so the following check does not end it in
			// the same frame unless its duration is 0.
			if(_time >= FadeOut_Time && FadeOut_ing)
			{
				_time = 0;
				FadeOut_ing = false;
				FadeIn_ing = true;
				
			}
			if(_time >= FadeIn_Time && FadeIn_ing)
			{
				_time = 0;
				FadeIn_ing = false;
				FadeOut_ing = true;
			}
		}
	}
}
