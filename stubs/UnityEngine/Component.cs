// Stand-in for the Unity engine (which can't be had here): a part of a GameObject.
namespace UnityEngine
{
	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }

		public Transform transform { get { return gameObject.transform; } }

		public override string name
		{
			get { return gameObject.name; }
			set { gameObject.name = value; }
		}

		public string tag
		{
			get { return gameObject.tag; }
			set { gameObject.tag = value; }
		}

		public Renderer renderer { get { return GetComponent<Renderer>(); } }

		public Animation animation { get { return GetComponent<Animation>(); } }

		public AudioSource audio { get { return GetComponent<AudioSource>(); } }

		public T GetComponent<T>() where T : Component
		{
			return gameObject.GetComponent<T>();
		}
	}
}
