/*
 * Drives the race scene and the screens around it through SceneTest's helpers, and checks what the
 * scripts leave in scene objects, PlayerPrefs and Application.loadedLevel. A load only records the
 * index and removes objects that are not kept, so a test that needs the failure screen calls
 * Scenes.Build itself. In a timed race the clock shows its full time five seconds after the start
 * and drops by one each second after that.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using Object = UnityEngine.Object;

/// <summary>
/// The race scene: set-up, countdown, clock, checkpoints, boundary, pause and camera, and the
/// loading and failure screens around it.
/// </summary>
public class RaceTests : SceneTest
{
	[Fact]
	public void TimedRaceSetUpPlacesTheCarShowsTheTimeAndAimsAtTheFirstCheckpoint()
	{
		GameLogic logic = Race(2, 125);
		Transform car = logic._playerCar.transform;
		// Level 1's spawn point, (10 * 1, 0, 5), and the first carYAngle, 30.
		Assert.Equal(new Vector3(10, 0, 5), car.position);
		Assert.Equal(new Vector3(0, 30, 0), car.localEulerAngles);
		Assert.Same(car, Camera.main.GetComponent<RCCCarCamera>().playerCar);
		// The race lowers the kept music to 0.42 volume.
		Assert.Equal(0.42f, Find<AudioSource>("MusicManager").volume);
		// 125 seconds is 2 * 60 + 5, shown with two digits each as 02:05.
		Assert.Equal("02:05", logic.text_timer.text);
		Assert.Same(GameObject.Find("Checkpoint").transform, Find<LookAtTargetController>("arrow_pointer").Target);
		// The arrow sits at the car's (10, 0, 5) and the first checkpoint at (55, 0, 50), a step
		// of (45, 0, 45), so LookAt gives a yaw of atan2(45, 45) = 45 degrees, checked to three
		// decimal places.
		Assert.Equal(45, Find<Transform>("arrow_pointer").localEulerAngles.y, 3);
		// Find only sees active objects, so the final checkpoint is hidden at the start.
		Assert.Null(GameObject.Find("FinalCheckpoint"));
	}

	[Fact]
	public void FreeDriveSetUpHidesTheClockTheArrowAndTheLevel()
	{
		GameLogic logic = Race(1, 125);
		Assert.False(logic.timerContainer.activeInHierarchy);
		Assert.Null(GameObject.Find("arrow_pointer"));
		// Level_1 is created inactive and stays that way in free drive.
		Assert.Null(GameObject.Find("Level_1"));
	}

	[Fact]
	public void CountdownShowsFourIndicatorsASecondApartThenStartsTheClock()
	{
		GameLogic logic = Race(2, 10);
		AudioSource source = logic.GetComponent<AudioSource>();
		for (int i = 0; i < 4; i++)
		{
			Run(1);
			Assert.True(logic.levelStartIndicator[i].gameObject.activeInHierarchy);
			// For i = 0 there is no earlier indicator, so the condition is false by itself.
			Assert.False(i > 0 && logic.levelStartIndicator[i - 1].gameObject.activeInHierarchy);
			Assert.Same(logic.levelStartIndicatorClip[i], source.clip);
			Assert.True(source.isPlaying);
		}
		Run(1);
		Assert.False(logic.levelStartIndicator[3].gameObject.activeInHierarchy);
		Assert.Equal("00:10", logic.text_timer.text);
		Run(1);
		Assert.Equal("00:09", logic.text_timer.text);
	}

	[Fact]
	public void ClockRunsOutStopsTheCarAndTheFailureScreenShowsTheTimeItRan()
	{
		GameLogic logic = Race(2, 3);
		// Five seconds of countdown plus two of the three seconds on the clock leave 00:01.
		Run(5 + 2);
		Assert.Equal("00:01", logic.text_timer.text);
		Run(1);
		Assert.Equal("00:00", logic.text_timer.text);
		Assert.False(logic._playerCar.GetComponent<RCCCarControllerV2>().enabled);
		Run(1);
		Assert.Equal("00:00", logic.text_timer.text);
		// The load does not come at zero; it comes one second later.
		Assert.Equal(2, Application.loadedLevel);
		Run(1);
		Assert.Equal(4, Application.loadedLevel);
		// The load built nothing, so the test builds the failure screen and steps once so its
		// scripts start.
		Scenes.Build(4);
		Engine.Step(0);
		Assert.Equal("Your Time: 3", Find<Text>("TimeSpentText").text);
	}

	[Fact]
	public void LeavingACheckpointRevealsTheNextAndLeavingTheFinalOneCompletesTheLevel()
	{
		Race(2, 10);
		// A zero-second step starts every script before the trigger messages, without moving time.
		Engine.Step(0);
		// SendMessage calls OnTriggerExit on every component of the checkpoint's object and passes
		// the car's Collider.
		GameObject.Find("Checkpoint").SendMessage("OnTriggerExit", Find<Collider>("Car"));
		GameObject final = GameObject.Find("FinalCheckpoint");
		Assert.Null(GameObject.Find("Checkpoint"));
		Assert.Same(final.transform, Find<LookAtTargetController>("arrow_pointer").Target);
		// The final checkpoint has only just become active, so this step gives its scripts their
		// first Start.
		Engine.Step(0);
		final.SendMessage("OnTriggerExit", Find<Collider>("Car"));
		Assert.False(Find<RCCCarControllerV2>("Car").engineRunning);
		Run(1);
		Assert.Equal(2, Application.loadedLevel);
		Run(1);
		// Completing the level loads scene 3, two seconds after the final trigger.
		Assert.Equal(3, Application.loadedLevel);
	}

	[Fact]
	public void BoundaryInATimedRaceEndsTheRunTwoSecondsLaterWithTheTimeItRan()
	{
		Race(2, 10);
		// One second of clock time has run here.
		Run(5 + 1);
		GameObject.Find("Boundary").SendMessage("OnTriggerEnter", Find<Collider>("Car"));
		Run(1);
		Assert.Equal(2, Application.loadedLevel);
		Run(1);
		Assert.Equal(4, Application.loadedLevel);
		// The clock started at five seconds and the load comes at eight, so 3 seconds are stored;
		// the clock kept counting through the two-second wait.
		Assert.Equal(3, PlayerPrefs.GetFloat("timeSpentInGame"));
	}

	[Fact]
	public void BoundaryInFreeDriveLoadsTheLoadingScreenAtOnce()
	{
		Race(1, 10);
		GameObject.Find("Boundary").SendMessage("OnTriggerEnter", Find<Collider>("Car"));
		Assert.Equal(1, Application.loadedLevel);
	}

	[Fact]
	public void EscapePausesWithOneAdAndResumeReplayAndMainMenuLeaveThePause()
	{
		Race(2, 10);
		MainGameUIManager ui = Object.FindObjectOfType<MainGameUIManager>();
		string ads = Printed(() =>
		{
			Engine.PressKey(KeyCode.Escape);
			// Step clears the pressed keys at its end, so each press lasts for exactly one frame.
			Engine.Step(1f / 30);
			Engine.PressKey(KeyCode.Escape);
			Engine.Step(1f / 30);
		});
		Assert.Equal("Ad requested: interstitial" + Environment.NewLine, ads);
		Assert.True(ui.pauseCanvas.activeInHierarchy);
		// With timeScale at 0 a step adds no scaled time, so coroutines that are waiting do not
		// come due.
		Assert.Equal(0, Time.timeScale);
		ui.resumeClicked();
		Assert.False(ui.pauseCanvas.activeInHierarchy);
		Assert.Equal(1, Time.timeScale);
		Assert.True(ClickPlayed());
		Assert.Contains("interstitial", Printed(ui.pauseClicked));
		ui.replayClicked();
		Assert.Equal(1, Time.timeScale);
		// Replay restores normal time and loads the loading screen.
		Assert.Equal(1, Application.loadedLevel);

		Race(2, 10);
		ui = Object.FindObjectOfType<MainGameUIManager>();
		ui.pauseClicked();
		ui.mainMenuClicked();
		// Going to the main menu puts the music volume back from the race's 0.42 to 1.
		Assert.Equal(1f, Find<AudioSource>("MusicManager").volume);
		Assert.Equal(1, Time.timeScale);
		Assert.Equal(0, Application.loadedLevel);
	}

	[Fact]
	public void CameraButtonCyclesTheViewsAndTheMovingCameraButtonWorksInViewOneOnly()
	{
		Race(2, 10);
		MainGameUIManager ui = Object.FindObjectOfType<MainGameUIManager>();
		RCCCarCamera camera = Camera.main.GetComponent<RCCCarCamera>();
		ui.cameraIconPressed();
		Assert.True(camera.isMovingCameraButtonPressed);
		ui.cameraIconRemoved();
		Assert.False(camera.isMovingCameraButtonPressed);
		ui.CameraClicked();
		// CameraClicked cycles three settings, (9, 4), (2, 10) and back to RCCCarCamera's defaults
		// (6, 2), and the moving-camera button only takes effect at the defaults.
		Assert.Equal((9f, 4f), (camera.distance, camera.height));
		ui.cameraIconPressed();
		Assert.False(camera.isMovingCameraButtonPressed);
		ui.CameraClicked();
		Assert.Equal((2f, 10f), (camera.distance, camera.height));
		ui.CameraClicked();
		Assert.Equal((6f, 2f), (camera.distance, camera.height));
		ui.cameraIconPressed();
		Assert.True(camera.isMovingCameraButtonPressed);
	}

	[Fact]
	public void FailureScreenShowsTheTimeAsksForAdsAndItsButtonsLeaveIt()
	{
		// 12.6 rounds to 13 in the text.
		PlayerPrefs.SetFloat("timeSpentInGame", 12.6f);
		Find<AudioSource>("MusicManager").volume = 0.42f;
		Scenes.Build(4);
		// Both ad requests print during the first step after the screen is built.
		string ads = Printed(() => Engine.Step(0));
		Assert.Equal("Your Time: 13", Find<Text>("TimeSpentText").text);
		Assert.Equal(1f, Find<AudioSource>("MusicManager").volume);
		Assert.Contains("cross-promotion interstitial", ads);
		Assert.Contains("Ad requested: interstitial", ads);
		LevelFailed failed = Object.FindObjectOfType<LevelFailed>();
		Assert.Contains("more apps page", Printed(failed.moreGamesClicked));
		Assert.True(ClickPlayed());
		failed.replayClicked();
		Assert.Equal(1, Application.loadedLevel);
		// Replay's load removed the failure screen, so it is built again.
		Scenes.Build(4);
		Engine.Step(0);
		Object.FindObjectOfType<LevelFailed>().mainMenuClicked();
		Assert.Equal(0, Application.loadedLevel);
	}

	[Fact]
	public void LoadingScreenRestoresTimeAndLoadsTheRace()
	{
		// Time starts stopped, and a single frame on the loading screen sets it back to 1 and
		// loads the race.
		Time.timeScale = 0;
		Application.LoadLevel(1);
		Scenes.Build(1);
		Engine.Step(1f / 30);
		Assert.Equal(1, Time.timeScale);
		Assert.Equal(2, Application.loadedLevel);
	}
}
