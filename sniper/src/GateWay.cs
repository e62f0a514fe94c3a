/*
 * Animates a gateway flipbook the same way as the other Flare subclasses. It faces the origin,
 * loads zero-padded numbered textures from path and fileBase, and shows them on an unlit
 * transparent material. While isFire is set it advances one texture per Update and destroys itself
 * after the last.
 */
using UnityEngine;

namespace sniper
{
	public class GateWay : Flare
	{

		public static Texture[] flareTexture;
		
		void Awake()
		{
			idx = 0;
			
			if (flareTexture == null)
			{
				flareTexture = new Texture[numOfFile];
			}
		}
		
		private Shader shader;
		
		void Start()
		{
			transform.LookAt(new Vector3(0, 0, 0));
			transform.Rotate(new Vector3(90, 0, 0));
			
			
			// Reallocated on each Start, so the static array holds whichever instance loaded last.
			flareTexture = new Texture[numOfFile];
			
			for(int i = 0; i < numOfFile; i++)
			{
				string setFileName = path + "/" + fileBase + GetNumString(i, 4);
				flareTexture[i] = Resources.Load<Texture> (setFileName);
			}
			
			
			if (gameObject.GetComponent < MeshRenderer > () != null)
			{
				shader = Shader.Find ("Unlit/Transparent");
				renderer.material = new Material(shader);
				renderer.material.mainTexture = flareTexture[0];
			}
		}
		
		void Update()
		{
			if (isFire && gameObject.GetComponent < MeshRenderer > () != null)
			{
				renderer.material.mainTexture = flareTexture[idx];
				
				idx++;
				
				if (idx >= flareTexture.Length)
				{
					DestroyImmediate(this.gameObject);
				}
			}
		}
	}
}
