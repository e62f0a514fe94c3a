/*
 * Shows a hit effect as a flipbook of textures kept in a static array shared by all instances;
 * Start orients the object and loads the frames, and Update steps through them once isFire is set.
 */
using UnityEngine;

namespace sniper
{
	public class Enemy_hit : Flare
	{

		public static Texture[] flareTexture_Enemy_hit;
		
		/// <summary>
		/// Awake runs before Start, so the array exists, holding only nulls, before any instance
		/// loads frames.
		/// </summary>
		void Awake()
		{
			idx = 0;
			
			if (flareTexture_Enemy_hit == null)
			{
				flareTexture_Enemy_hit = new Texture[numOfFile];
			}
		}
		
		private Shader shader;
		
		void Start()
		{
			transform.LookAt(new Vector3(0, 0, 0));
			transform.Rotate(new Vector3(90, 0, 0));
			
			
			// Shared static reloaded here; instances with different paths overwrite each other's
			// frames.
			flareTexture_Enemy_hit = new Texture[numOfFile];
			
			
			for(int i = 0; i < numOfFile; i++)
			{
				string setFileName = path + "/" + fileBase + GetNumString(i, 4);
				flareTexture_Enemy_hit[i] = Resources.Load<Texture> (setFileName);
			}
			
			
			if (gameObject.GetComponent < MeshRenderer > () != null)
			{
				// Each instance gets its own material, so changing its texture doesn't alter other
				// objects.
				shader = Shader.Find ("Unlit/Transparent");
				renderer.material = new Material(shader);
				renderer.material.mainTexture = flareTexture_Enemy_hit[0];
			}
		}
		
		void Update()
		{
			if (isFire && gameObject.GetComponent < MeshRenderer > () != null)
			{
				renderer.material.mainTexture = flareTexture_Enemy_hit[idx];
				
				// Reaching the array length destroys the object before an out-of-range index is
				// read.
				idx++;
				
				if (idx >= flareTexture_Enemy_hit.Length)
				{
					DestroyImmediate(this.gameObject);
				}
			}
		}
	}
}
