// Stand-in for the Unity engine's Object: only the members the game's scripts call.
using System.Linq;

namespace UnityEngine
{
	/// <summary>
	/// Base of everything in a scene; false in a truth test once destroyed.
	/// </summary>
	public class Object
	{
		internal bool destroyed;

		public string name { get; set; }

		public static implicit operator bool(Object obj)
		{
			return (object)obj != null && !obj.destroyed;
		}

		public static void Destroy(GameObject obj)
		{
			obj.Remove();
		}

		public static void DestroyImmediate(GameObject obj)
		{
			obj.Remove();
		}

		/// <summary>
		/// Keeps the root of the object across loads.
		/// </summary>
		public static void DontDestroyOnLoad(Object target)
		{
			Transform root = (target as GameObject ?? ((Component)target).gameObject).transform;
			while (root.parent != null)
			{
				root = root.parent;
			}
			root.gameObject.kept = true;
		}

		public static T FindObjectOfType<T>()
		{
			return GameObject.scene.Where(obj => obj.activeInHierarchy).Select(obj => obj.GetComponent<T>()).FirstOrDefault(found => found != null);
		}
	}
}
