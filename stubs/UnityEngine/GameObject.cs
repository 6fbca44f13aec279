// Stand-in for the Unity engine's GameObject: the scene is a list of them, built in code.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	/// <summary>
	/// An object in the scene, holding a transform and components.
	/// </summary>
	public class GameObject : Object
	{
		internal static readonly List<GameObject> scene = new List<GameObject>();
		internal readonly List<Component> components = new List<Component>();
		internal bool kept;
		private bool activeSelf = true;

		public GameObject(string name)
		{
			this.name = name;
			scene.Add(this);
			transform = AddComponent<Transform>();
		}

		public Transform transform { get; }

		public GameObject gameObject
		{
			get { return this; }
		}

		/// <summary>
		/// Off when the object or any parent is off.
		/// </summary>
		public bool activeInHierarchy
		{
			get { return activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		public void SetActive(bool value)
		{
			activeSelf = value;
		}

		/// <summary>
		/// Finds an active object by name.
		/// </summary>
		public static GameObject Find(string name)
		{
			return scene.Find(obj => obj.name == name && obj.activeInHierarchy);
		}

		/// <summary>
		/// Adds a component; a script's Awake runs as it is added.
		/// </summary>
		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T();
			component.gameObject = this;
			components.Add(component);
			Engine.Call(component, "Awake", null);
			return component;
		}

		public T GetComponent<T>()
		{
			return components.OfType<T>().FirstOrDefault();
		}

		/// <summary>
		/// Calls the named method, private or public, on each script of the object.
		/// </summary>
		public void SendMessage(string methodName, object value)
		{
			foreach (Component component in components.ToList())
			{
				Engine.Call(component, methodName, value);
			}
		}

		/// <summary>
		/// Takes the object and its children out of the scene and runs their OnDestroy.
		/// </summary>
		internal void Remove()
		{
			if (destroyed)
			{
				return;
			}
			destroyed = true;
			foreach (Transform child in transform.children.ToList())
			{
				child.gameObject.Remove();
			}
			transform.parent?.children.Remove(transform);
			scene.Remove(this);
			foreach (Component component in components)
			{
				component.destroyed = true;
				Engine.Call(component, "OnDestroy", null);
			}
		}
	}
}
