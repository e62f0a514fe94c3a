/*
 * Plays a kill effect as a texture flipbook: Start turns the object toward the world origin, fills
 * the shared frame array and shows frame 0, and once isFire is set, Update shows one frame per
 * call and destroys the object after the last.
 */
using UnityEngine;

namespace sniper
{
	public class Enemy_Kill : Flare
	{

		public static Texture[] flareTexture_Enemy_Kill;
		
		void Awake()
		{
			idx = 0;
			
			if (flareTexture_Enemy_Kill == null)
			{
				flareTexture_Enemy_Kill = new Texture[numOfFile];
			}
		}
		
		private Shader shader;
		
		void Start()
		{
			transform.LookAt(new Vector3(0, 0, 0));
			// Applied after LookAt, so it tilts that facing by 90 degrees about local X.
			transform.Rotate(new Vector3(90, 0, 0));
			
			
			// Every instance reloads the shared array, so all kill effects use the last-started
			// settings.
			flareTexture_Enemy_Kill = new Texture[numOfFile];
			
			
			for(int i = 0; i < numOfFile; i++)
			{
				string setFileName = path + "/" + fileBase + GetNumString(i, 4);
				flareTexture_Enemy_Kill[i] = Resources.Load<Texture> (setFileName);
			}
			
			
			// Without a MeshRenderer nothing is drawn and Update never advances idx, so the object
			// is never destroyed.
			if (gameObject.GetComponent < MeshRenderer > () != null)
			{
				shader = Shader.Find ("Unlit/Transparent");
				renderer.material = new Material(shader);
				renderer.material.mainTexture = flareTexture_Enemy_Kill[0];
			}

		}
		
		void Update()
		{
			if (isFire && gameObject.GetComponent < MeshRenderer > () != null)
			{
				renderer.material.mainTexture = flareTexture_Enemy_Kill[idx];
				
				// Playback is frame-based; at 60 fps, 30 frames last half a second.
				idx++;
				
				if (idx >= flareTexture_Enemy_Kill.Length)
				{
					DestroyImmediate(this.gameObject);
				}
			}
		}
	}
}
