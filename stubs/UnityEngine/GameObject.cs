// Stand-in for the Unity engine (which can't be had here): an object of the scene and its
// components. There are no parents.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class GameObject : Object
	{
		public string tag = "Untagged";
		internal bool live, active = true;
		internal List<Component> components = new List<Component>();

		public GameObject(string name) : this(name, true)
		{
		}

		internal GameObject(string name, bool live)
		{
			this.name = name;
			transform = (Transform)Attach(new Transform());
			if (live)
			{
				Host.objects.Add(this);
				this.live = true;
			}
		}

		public Transform transform { get; private set; }

		public bool activeSelf { get { return active; } }

		public Renderer renderer { get { return GetComponent<Renderer>(); } }

		public Camera camera { get { return GetComponent<Camera>(); } }

		public void SetActive(bool value)
		{
			active = value;
			Host.Awake(this);
		}

		public T AddComponent<T>() where T : Component, new()
		{
			T component = (T)Attach(new T());
			Host.Awake(this);
			return component;
		}

		internal Component Attach(Component component)
		{
			component.gameObject = this;
			components.Add(component);
			return component;
		}

		public T GetComponent<T>() where T : Component
		{
			return components.OfType<T>().FirstOrDefault();
		}

		/// <summary>
		/// A live, active object of that name, or null.
		/// </summary>
		public static GameObject Find(string name)
		{
			return Host.objects.FirstOrDefault(o => o.active && o.name == name);
		}
	}
}
