using System;
using System.IO;
using UnityEngine;
using Xunit;
using Object = UnityEngine.Object;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Starts each test from an empty scene with no saved preferences and the kept managers built,
/// and builds the race as the example does.
/// </summary>
public abstract class SceneTest
{
	protected SceneTest()
	{
		Engine.Reset();
		PlayerPrefs.DeleteAll();
		Scenes.BuildKept();
	}

	/// <summary>
	/// Builds the race on level 1 and steps its first frame.
	/// </summary>
	protected static GameLogic Race(int mode, float levelTime)
	{
		PlayerPrefs.SetInt("modeSelected", mode);
		PlayerPrefs.SetInt("levelSelected", 1);
		PlayerPrefs.SetFloat("Level1Time", levelTime);
		Application.LoadLevel(2);
		Scenes.Build(2);
		Engine.Step(0);
		return Object.FindObjectOfType<GameLogic>();
	}

	/// <summary>
	/// Steps whole seconds, one frame each.
	/// </summary>
	protected static void Run(int seconds)
	{
		for (int i = 0; i < seconds; i++)
		{
			Engine.Step(1);
		}
	}

	protected static T Find<T>(string name)
	{
		return GameObject.Find(name).GetComponent<T>();
	}

	/// <summary>
	/// What the action printed, which is where the ad stand-ins report each request.
	/// </summary>
	protected static string Printed(Action action)
	{
		TextWriter before = Console.Out;
		StringWriter printed = new StringWriter();
		Console.SetOut(printed);
		try
		{
			action();
		}
		finally
		{
			Console.SetOut(before);
		}
		return printed.ToString();
	}

	protected static bool ClickPlayed()
	{
		return Find<AudioSource>("SoundManager").isPlaying;
	}
}
