/*
 * Plays a flipbook explosion. Start turns the object toward the world origin, loads numOfFile
 * textures whose names end in a four-digit zero-padded index, and gives the renderer an unlit
 * transparent material. While isFire is set, each Update shows the next frame, and the object is
 * destroyed after the last frame.
 */
using UnityEngine;

namespace sniper
{
	public class Explsoion_fire : Flare
	{
		
		public static Texture[] flareTexture_Explsoion_fire;
		
		void Awake()
		{
			idx = 0;
			
			if (flareTexture_Explsoion_fire == null)
			{
				flareTexture_Explsoion_fire = new Texture[numOfFile];
			}
		}
		
		private Shader shader;
		
		void Start()
		{
			transform.LookAt(new Vector3(0, 0, 0));
			transform.Rotate(new Vector3(90, 0, 0));
			
			
			// Every instance's Start rebuilds this shared static array, so all instances show the
			// most recently loaded set.
			flareTexture_Explsoion_fire = new Texture[numOfFile];
			
			for(int i = 0; i < numOfFile; i++)
			{
				string setFileName = path + "/" + fileBase + GetNumString(i, 4);
				flareTexture_Explsoion_fire[i] = Resources.Load<Texture> (setFileName);
			}
			
			
			if (gameObject.GetComponent < MeshRenderer > () != null)
			{
				shader = Shader.Find ("Unlit/Transparent");
				renderer.material = new Material(shader);
				renderer.material.mainTexture = flareTexture_Explsoion_fire[0];
			}
		}
		
		void Update()
		{
			if (isFire && gameObject.GetComponent < MeshRenderer > () != null)
			{
				renderer.material.mainTexture = flareTexture_Explsoion_fire[idx];
				
				idx++;
				
				if (idx >= flareTexture_Explsoion_fire.Length)
				{
					DestroyImmediate(this.gameObject);
				}
			}
		}
	}
}
