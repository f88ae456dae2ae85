// A stand-in for the Unity engine: a named object holding a transform and components.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal bool live;

		public GameObject(string name)
		{
			this.name = name;
			transform = new Transform { gameObject = this };
		}

		public Transform transform { get; }

		/// <summary>
		/// Transform is not in the components list, so GetComponent&lt;Transform&gt;() gives null
		/// in this stub, unlike Unity, which returns the transform.
		/// </summary>
		public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

		public T AddComponent<T>() where T : Component, new()
		{
			var component = new T { gameObject = this };
			components.Add(component);
			return component;
		}

		public static GameObject Find(string name) => Engine.Find(name);

		public void SendMessage(string methodName, object value = null)
		{
			foreach (var component in components.ToList())
				component.Send(methodName, value);
		}

		internal GameObject Clone(Vector3 position, Quaternion rotation)
		{
			var copy = new GameObject(name + "(Clone)");
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			copy.transform.localScale = transform.localScale;
			foreach (var component in components)
				copy.components.Add(component.CopyTo(copy));
			Engine.Add(copy);
			return copy;
		}
	}
}
