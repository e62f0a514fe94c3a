/*
 * Drives a muzzle-flash flipbook. Start aims the quad at the world origin, fills the shared static
 * texture array from numbered resources, and assigns frame 0 through an unlit transparent
 * material. Once isFire is true, Update steps one frame per call and removes the object when idx
 * passes the array's end.
 */
using UnityEngine;

namespace sniper
{
	public class Gun_Muz : Flare
	{

		public static Texture[] flareTexture_Gun_Muz;

		void Awake()
		{
			idx = 0;

			if (flareTexture_Gun_Muz == null)
			{
				flareTexture_Gun_Muz = new Texture[numOfFile];
			}
		}

		private Shader shader;

		void Start()
		{
			transform.LookAt(new Vector3(0, 0, 0));
			transform.Rotate(new Vector3(90, 0, 0));


			flareTexture_Gun_Muz = new Texture[numOfFile];
			
			for(int i = 0; i < numOfFile; i++)
			{
				string setFileName = path + "/" + fileBase + GetNumString(i, 4);
				flareTexture_Gun_Muz[i] = Resources.Load<Texture> (setFileName);
			}


			if (gameObject.GetComponent < MeshRenderer > () != null)
			{
				shader = Shader.Find ("Unlit/Transparent");
				renderer.material = new Material(shader);
				renderer.material.mainTexture = flareTexture_Gun_Muz[0];
			}
		}
		
		void Update()
		{
			if (isFire && gameObject.GetComponent < MeshRenderer > () != null)
			{
				renderer.material.mainTexture = flareTexture_Gun_Muz[idx];
				
				idx++;
				
				// With numOfFile at 8, frames 0 to 7 are shown and the object is destroyed on the
				// eighth firing Update.
				if (idx >= flareTexture_Gun_Muz.Length)
				{
					DestroyImmediate(this.gameObject);
				}
			}
		}
	}
}
