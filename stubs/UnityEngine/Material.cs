// Stand-in for the Unity engine (which can't be had here): a material keeps what is set on it;
// nothing draws it.
using System.Collections.Generic;

namespace UnityEngine
{
	public class Material : Object
	{
		public Shader shader;
		public Color color = Color.white;
		public Texture mainTexture;
		public int renderQueue = 2000;
		Dictionary<string, object> properties = new Dictionary<string, object>();

		public Material(Shader shader)
		{
			this.shader = shader;
		}

		public void SetFloat(string propertyName, float value)
		{
			properties[propertyName] = value;
		}

		public void SetVector(string propertyName, Vector2 vector)
		{
			properties[propertyName] = vector;
		}

		public float GetFloat(string propertyName)
		{
			return (float)properties[propertyName];
		}

		public Vector2 GetVector(string propertyName)
		{
			return (Vector2)properties[propertyName];
		}
	}
}
