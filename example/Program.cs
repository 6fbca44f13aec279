using System;
using UnityEngine;

/// <summary>
/// Plays the engine's part for one timed race: starts at the loading screen, builds each scene the
/// scripts load, steps frames at 30 a second and prints the clock until the failure screen is up.
/// </summary>
public static class Program
{
	public static void Main()
	{
		Scenes.BuildKept();
		// What the menus would have saved: a timed race on level 1 with ten seconds.
		PlayerPrefs.SetInt("modeSelected", 2);
		PlayerPrefs.SetInt("levelSelected", 1);
		PlayerPrefs.SetFloat("Level1Time", 10);
		Application.LoadLevel(1);

		int built = -1;
		string shown = null;
		// Ten minutes of frames at the most, so the run always ends.
		for (int frame = 0; frame < 30 * 600; frame++)
		{
			if (Application.loadedLevel != built)
			{
				built = Application.loadedLevel;
				Console.WriteLine("Loaded scene " + built);
				Scenes.Build(built);
			}
			Engine.Step(1f / 30);
			GameObject scriptManager = GameObject.Find("ScriptManager");
			string clock = scriptManager == null ? shown : scriptManager.GetComponent<GameLogic>().text_timer.text;
			if (clock != shown)
			{
				shown = clock;
				Console.WriteLine(shown);
			}
			GameObject levelFailed = GameObject.Find("LevelFailed");
			if (levelFailed != null)
			{
				Console.WriteLine(levelFailed.GetComponent<LevelFailed>().timeSpentText.text);
				return;
			}
		}
	}
}
