// Stand-in for the Unity engine's own frame loop, for whoever plays the engine: the example and the tests.
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	/// <summary>
	/// Steps frames, presses keys and empties the scene.
	/// </summary>
	public static class Engine
	{
		internal static readonly List<Coroutine> coroutines = new List<Coroutine>();
		internal static double scaledTime;

		/// <summary>
		/// One frame of the given seconds: playing audio advanced; Start once, then Update, on each
		/// enabled script of each active object; due coroutines resumed.
		/// </summary>
		public static void Step(float seconds)
		{
			Time.deltaTime = seconds * Time.timeScale;
			scaledTime += Time.deltaTime;
			foreach (AudioSource source in GameObject.scene.SelectMany(obj => obj.components.OfType<AudioSource>()).Where(source => source.isPlaying))
			{
				source.played += seconds;
			}
			List<MonoBehaviour> scripts = GameObject.scene.SelectMany(obj => obj.components.OfType<MonoBehaviour>()).ToList();
			foreach (MonoBehaviour script in scripts.Where(Running))
			{
				if (!script.started)
				{
					script.started = true;
					Call(script, "Start", null);
				}
			}
			foreach (MonoBehaviour script in scripts.Where(script => script.started && Running(script)))
			{
				Call(script, "Update", null);
			}
			foreach (Coroutine coroutine in coroutines.ToList())
			{
				if (!coroutine.owner)
				{
					coroutines.Remove(coroutine);
				}
				else if (scaledTime + 1e-6 >= coroutine.resumeAt)
				{
					coroutine.Resume();
				}
			}
			Input.pressed.Clear();
		}

		/// <summary>
		/// Holds the key down for the next frame.
		/// </summary>
		public static void PressKey(KeyCode key)
		{
			Input.pressed.Add(key);
		}

		/// <summary>
		/// Destroys everything, kept objects too, by loading level 0 with nothing kept, and sets
		/// time back.
		/// </summary>
		public static void Reset()
		{
			GameObject.scene.ForEach(obj => obj.kept = false);
			Application.LoadLevel(0);
			coroutines.Clear();
			Time.timeScale = 1;
		}

		private static bool Running(MonoBehaviour script)
		{
			return script && script.enabled && script.gameObject.activeInHierarchy;
		}

		/// <summary>
		/// Calls a script's method by name, private ones included, if it has one.
		/// </summary>
		internal static void Call(Component component, string methodName, object value)
		{
			MethodInfo method = component is MonoBehaviour ? component.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic) : null;
			method?.Invoke(component, BindingFlags.DoNotWrapExceptions, null, method.GetParameters().Length == 0 ? null : new[] { value }, null);
		}
	}
}
