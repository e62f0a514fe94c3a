// Stand-in for the Unity engine (which can't be had here): the base of engine objects, with
// Instantiate and Destroy.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		internal bool destroyed;

		public virtual string name { get; set; }

		/// <summary>
		/// A live copy of a GameObject and its components; fields that pointed at the original or
		/// its components point at the copy.
		/// </summary>
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			GameObject source = (GameObject)original;
			GameObject copy = new GameObject(source.name + "(Clone)", false);
			copy.tag = source.tag;
			copy.active = source.active;
			Dictionary<object, object> copies = new Dictionary<object, object> { { source, copy } };
			foreach (Component component in source.components)
			{
				copies[component] = component is Transform ? copy.transform : copy.Attach((Component)Activator.CreateInstance(component.GetType()));
			}
			foreach (Component component in source.components)
			{
				for (Type type = component.GetType(); type != typeof(MonoBehaviour) && type != typeof(Component); type = type.BaseType)
				{
					foreach (FieldInfo field in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					{
						object value = field.GetValue(component);
						object mapped;
						if (value is Array)
						{
							value = ((Array)value).Clone();
						}
						else if (value != null && copies.TryGetValue(value, out mapped))
						{
							value = mapped;
						}
						field.SetValue(copies[component], value);
					}
				}
			}
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			Host.objects.Add(copy);
			copy.live = true;
			Host.Awake(copy);
			return copy;
		}

		/// <summary>
		/// Destroyed at the end of the frame.
		/// </summary>
		public static void Destroy(Object obj)
		{
			Destroy(obj, 0);
		}

		/// <summary>
		/// Destroyed at the end of the frame that is t seconds later.
		/// </summary>
		public static void Destroy(Object obj, float t)
		{
			Host.destroys.Add((obj, Time.time + t));
		}

		public static void DestroyImmediate(Object obj)
		{
			Host.Remove(obj);
		}
	}
}
