/*
 * Checks the objects made by Scenes.BuildKept across loads, duplicate copies and direct calls: the
 * music moving through its songs, the click sound, and the popup's two button layouts. Most tests
 * fetch a manager with Object.FindObjectOfType, which returns the first match on an active object.
 */
using UnityEngine;
using Xunit;
using Object = UnityEngine.Object;

/// <summary>
/// The managers kept across scenes: music, click sound and popups.
/// </summary>
public class ManagerTests : SceneTest
{
	[Fact]
	public void MusicOutlivesLoadsMovesOnAfterEachSongAndWraps()
	{
		MusicManager music = Object.FindObjectOfType<MusicManager>();
		AudioSource player = music.GetComponent<AudioSource>();
		// Loading removes every root object that is not kept, so finding the same instance
		// afterwards shows that the music lasted through the load.
		Application.LoadLevel(2);
		Assert.Same(music, Object.FindObjectOfType<MusicManager>());
		// After the first song's 3 seconds the second song is on; after its 4 seconds the list
		// wraps back to the first song.
		Run(3);
		Assert.Same(music.songs[1], player.clip);
		Run(4);
		Assert.Same(music.songs[0], player.clip);
		music.pauseMusic();
		Assert.False(player.isPlaying);
		music.resumeMusic();
		Assert.True(player.isPlaying);
		music.changeMusic();
		Assert.Same(music.songs[1], player.clip);
		Assert.True(player.isPlaying);
	}

	[Fact]
	public void SecondMusicSoundAndPopUpManagersDestroyThemselves()
	{
		// Object's bool conversion reads false once an object is destroyed, so each check shows
		// that the new manager removed itself while AddComponent was running its Awake.
		Assert.False(new GameObject("Copy").AddComponent<MusicManager>());
		Assert.False(new GameObject("Copy").AddComponent<MusicManager>());
		Assert.False(new GameObject("Copy").AddComponent<SoundManager>());
		Assert.False(new GameObject("Copy").AddComponent<PopUpManager>());
		// Find sees no object named Copy, so each copy's whole game object was removed, not only
		// its component.
		Assert.Null(GameObject.Find("Copy"));
	}

	[Fact]
	public void ClickSoundOutlivesLoadsAndRestartsItsClip()
	{
		SoundManager sound = Object.FindObjectOfType<SoundManager>();
		Application.LoadLevel(2);
		sound.playSound();
		Assert.True(ClickPlayed());
		Assert.Same(sound.soundToPlay, sound.GetComponent<AudioSource>().clip);
		// One second is far longer than the 0.2 second click, so the clip has finished.
		Run(1);
		Assert.False(ClickPlayed());
		sound.playSound();
		Assert.True(ClickPlayed());
	}

	[Fact]
	public void PopUpsShowHideAndAskBeforeQuitting()
	{
		PopUpManager popUps = Object.FindObjectOfType<PopUpManager>();
		// A zero-second step runs Start on every running script without advancing time.
		Engine.Step(0);
		Application.LoadLevel(2);
		popUps.DisplayPopUp();
		Assert.True(popUps.popUpCanvas.activeInHierarchy && popUps.okButton.gameObject.activeInHierarchy);
		popUps.KillPopUp();
		Assert.False(popUps.popUpCanvas.activeInHierarchy);
		popUps.displayApplicationQuitPopup();
		Assert.Equal("Alert", popUps.popUpHeadingText.text);
		Assert.Equal("Are you sure you want to quit this game?", popUps.popUpMessageText.text);
		Assert.True(popUps.appQuitYesButton.gameObject.activeInHierarchy && popUps.appQuitNoButton.gameObject.activeInHierarchy);
		Assert.False(popUps.okButton.gameObject.activeInHierarchy);
		popUps.OKPressed();
		Assert.False(popUps.popUpCanvas.activeInHierarchy);
		popUps.DisplayPopUp();
		Assert.False(popUps.appQuitYesButton.gameObject.activeInHierarchy || popUps.appQuitNoButton.gameObject.activeInHierarchy);
		bool quit = false;
		// Application.Quit raises quitting, so this flag records whether quiGame got as far as
		// quitting.
		Application.quitting += () => quit = true;
		popUps.quiGame();
		Assert.True(quit);
	}
}
