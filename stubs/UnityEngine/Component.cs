// Stand-in for the Unity engine's components and scripts: only the members the game's scripts call.
using System.Collections;

namespace UnityEngine
{
	/// <summary>
	/// A part of a game object.
	/// </summary>
	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }

		public Transform transform
		{
			get { return gameObject.transform; }
		}

		public T GetComponent<T>()
		{
			return gameObject.GetComponent<T>();
		}
	}

	/// <summary>
	/// A component that can be switched off.
	/// </summary>
	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	/// <summary>
	/// Base of the game's scripts: the frame loop calls their Start once, then Update.
	/// </summary>
	public class MonoBehaviour : Behaviour
	{
		internal bool started;

		/// <summary>
		/// Runs the routine to its first yield at once; the frame loop resumes it when it is due.
		/// </summary>
		public Coroutine StartCoroutine(IEnumerator routine)
		{
			Coroutine coroutine = new Coroutine(this, routine);
			Engine.coroutines.Add(coroutine);
			coroutine.Resume();
			return coroutine;
		}
	}

	/// <summary>
	/// A routine started by a script; it ends with the script's object.
	/// </summary>
	public class Coroutine
	{
		internal readonly MonoBehaviour owner;
		private readonly IEnumerator routine;
		internal double resumeAt;

		internal Coroutine(MonoBehaviour owner, IEnumerator routine)
		{
			this.owner = owner;
			this.routine = routine;
		}

		internal void Resume()
		{
			if (!routine.MoveNext())
			{
				Engine.coroutines.Remove(this);
				return;
			}
			resumeAt = Engine.scaledTime + ((routine.Current as WaitForSeconds)?.seconds ?? 0);
		}
	}

	/// <summary>
	/// Yielded by a coroutine to wait for seconds of scaled time.
	/// </summary>
	public class WaitForSeconds
	{
		internal readonly float seconds;

		public WaitForSeconds(float seconds)
		{
			this.seconds = seconds;
		}
	}

	/// <summary>
	/// A trigger or solid volume.
	/// </summary>
	public class Collider : Component
	{
	}

	/// <summary>
	/// A camera; the first one on an active object is the main one.
	/// </summary>
	public class Camera : Behaviour
	{
		public static Camera main
		{
			get { return Object.FindObjectOfType<Camera>(); }
		}
	}
}
