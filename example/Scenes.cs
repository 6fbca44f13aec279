/*
 * Creates, in code, the game objects and components each scene needs, so the scripts can reach
 * them by name or through the fields filled in here. Program calls BuildKept before its first
 * load. After each load it calls Build with Application.loadedLevel, and index 2 goes on to
 * BuildRace. Add makes a named child under a parent, switches it on or off, and returns the
 * child's component of type T, reusing the one already there when T is Transform.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Builds each scene as its scene file would, on the engine stand-in.
/// </summary>
public static class Scenes
{
	/// <summary>
	/// What the main menu scene leaves kept across scenes.
	/// </summary>
	public static void BuildKept()
	{
		GameObject music = new GameObject("MusicManager");
		AudioSource player = music.AddComponent<AudioSource>();
		MusicManager musicManager = music.AddComponent<MusicManager>();
		// Two songs of 3 and 4 seconds; AudioSource counts unscaled seconds, so at 1/30 s a frame
		// the first song runs for about 90 frames.
		musicManager.songs = new AudioClip[] { new AudioClip(3), new AudioClip(4) };
		// The source plays its first song on awake, as it is set up in the scene.
		player.clip = musicManager.songs[0];
		// Play sets the played time to 0 and only takes effect while the source is enabled, which
		// a new AudioSource is.
		player.Play();

		GameObject sound = new GameObject("SoundManager");
		sound.AddComponent<AudioSource>();
		// The click clip lasts 0.2 seconds, so isPlaying turns false once the frame loop has
		// advanced it that far.
		sound.AddComponent<SoundManager>().soundToPlay = new AudioClip(0.2f);

		PopUpManager popUps = new GameObject("PopUpManager").AddComponent<PopUpManager>();
		// The canvas starts inactive, and that hides every child too, because activeInHierarchy
		// checks each parent; the texts are created active and the three buttons inactive.
		popUps.popUpCanvas = Add<Transform>("PopUpCanvas", popUps.gameObject, false).gameObject;
		popUps.popUpHeadingText = Add<Text>("Heading", popUps.popUpCanvas, true);
		popUps.popUpMessageText = Add<Text>("Message", popUps.popUpCanvas, true);
		popUps.okButton = Add<Image>("OK", popUps.popUpCanvas, false);
		popUps.appQuitYesButton = Add<Image>("Yes", popUps.popUpCanvas, false);
		popUps.appQuitNoButton = Add<Image>("No", popUps.popUpCanvas, false);

		// DontDestroyOnLoad marks the root object kept, and Application.LoadLevel only removes
		// root objects that are not kept, so these two stay through every load.
		Object.DontDestroyOnLoad(new GameObject("AdsInappManager").AddComponent<AdsInappManager>());
		Object.DontDestroyOnLoad(new GameObject("CrossPromotion").AddComponent<CrossPromotion>());
	}

	/// <summary>
	/// Builds scene 1 (loading), 2 (race) or 4 (failure screen); the others hold nothing the
	/// scripts need.
	/// </summary>
	public static void Build(int level)
	{
		// Index 0, index 3 and any other index build nothing, so the scene then holds only the
		// objects that lasted through the load.
		if (level == 1)
		{
			new GameObject("Loading").AddComponent<Loading>();
		}
		else if (level == 2)
		{
			BuildRace();
		}
		else if (level == 4)
		{
			new GameObject("LevelFailed").AddComponent<LevelFailed>().timeSpentText = new GameObject("TimeSpentText").AddComponent<Text>();
		}
	}

	private static void BuildRace()
	{
		GameObject car = new GameObject("Car");
		car.AddComponent<Collider>();
		car.AddComponent<RCCCarControllerV2>();
		// The arrow is an active child of the car, so it moves with the car and is removed with
		// it.
		Add<LookAtTargetController>("arrow_pointer", car, true);

		GameObject levels = new GameObject("Levels");
		// Each level's positions are offset by 10 * n along x: level 1 spawns at (10, 0, 5), with
		// its first checkpoint at (55, 0, 50) and its final one at (10, 0, 100).
		for (int n = 1; n <= 2; n++)
		{
			// Each level starts inactive, so GameObject.Find cannot see its checkpoints until the
			// level is switched on, even though those children are active themselves.
			GameObject level = Add<Transform>("Level_" + n, levels, false).gameObject;
			// All the parents sit at the origin, so the world position set here is also the local
			// one.
			Add<Transform>("SpawnPoint", level, true).position = new Vector3(10 * n, 0, 5);
			GameObject checkpoints = Add<Transform>("Checkpoints", level, true).gameObject;
			Add<Checkpoint>("Checkpoint", checkpoints, true).transform.position = new Vector3(10 * n + 45, 0, 50);
			Add<Checkpoint>("FinalCheckpoint", checkpoints, true).transform.position = new Vector3(10 * n, 0, 100);
		}

		GameObject camera = new GameObject("Main Camera");
		camera.AddComponent<Camera>();
		camera.AddComponent<RCCCarCamera>();

		GameObject scriptManager = new GameObject("ScriptManager");
		scriptManager.AddComponent<AudioSource>();
		GameLogic logic = scriptManager.AddComponent<GameLogic>();
		logic._playerCar = car;
		logic.mainCamera = camera;
		// One angle per level; the race tests expect the car on Level_1 to face 30 degrees.
		logic.carYAngle = new float[] { 30, 90 };
		logic.timerContainer = new GameObject("TimerContainer");
		logic.text_timer = Add<Text>("Timer", logic.timerContainer, true);
		logic.levelStartIndicator = new Image[4];
		logic.levelStartIndicatorClip = new AudioClip[4];
		for (int i = 0; i < 4; i++)
		{
			// Four inactive indicators, each paired with a clip of half a second.
			logic.levelStartIndicator[i] = Add<Image>("StartIndicator" + (i + 1), scriptManager, false);
			logic.levelStartIndicatorClip[i] = new AudioClip(0.5f);
		}

		MainGameUIManager ui = new GameObject("MainGameUIManager").AddComponent<MainGameUIManager>();
		ui.mainRCCCamera = camera.GetComponent<Camera>();
		ui.pauseCanvas = Add<Transform>("PauseCanvas", ui.gameObject, false).gameObject;

		new GameObject("Boundary").AddComponent<Boundary>();
	}

	/// <summary>
	/// A child object holding the component, on or off.
	/// </summary>
	public static T Add<T>(string name, GameObject parent, bool active) where T : Component, new()
	{
		GameObject obj = new GameObject(name);
		obj.transform.parent = parent.transform;
		// AddComponent runs Awake whether or not the object is active; only Start and Update wait
		// until the object is active.
		obj.SetActive(active);
		// The GameObject constructor already adds a Transform, so when T is Transform this returns
		// that component instead of adding a second one.
		return obj.GetComponent<T>() ?? obj.AddComponent<T>();
	}
}
