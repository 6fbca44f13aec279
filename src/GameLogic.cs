/*
 * Sets up and runs one level. Start reads levelSelected and modeSelected from PlayerPrefs and
 * turns on the Level_N object. It places the car and camera at that level's SpawnPoint and keeps
 * only the first checkpoint active, with the arrow aimed at it. A chain of one-second coroutines
 * then shows four countdown images before starting the clock. In mode 2, Update counts the clock
 * down, and at zero it disables the car and calls levelEnded, which stores timeSpentInGame and
 * loads scene 4. Mode 1 hides the timer, the level object and the arrow.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class GameLogic : MonoBehaviour
{
	public GameObject _playerCar;
	public Image[] levelStartIndicator;
	public AudioClip[] levelStartIndicatorClip;
	/// <summary>
	/// Index of the next countdown image and clip; the chain stops after it reaches 4.
	/// </summary>
	private int currentLevelStartIndicator;
	/// <summary>
	/// Seconds the clock has actually run; written to PlayerPrefs by levelEnded.
	/// </summary>
	private float timeSpentInGame;
	public GameObject timerContainer;
	private int levelSelected;
	/// <summary>
	/// Seconds remaining, starting from the stored LevelNTime value; a missing key gives 0.
	/// </summary>
	private float timer;
	public Text text_timer;
	private bool istimerStarted;
	public float[] carYAngle;
	public GameObject mainCamera;
	// Use this for initialization
	void Start ()
	{
		GameObject.Find("MusicManager").GetComponent<AudioSource>().volume = 0.42f;

		levelSelected = PlayerPrefs.GetInt("levelSelected");

		if(PlayerPrefs.GetInt("modeSelected") == 1)
		{
			text_timer.gameObject.SetActive(false);
			timerContainer.gameObject.SetActive(false);
		}


		timer = PlayerPrefs.GetFloat("Level" + levelSelected + "Time");

		// Turns seconds into minutes and seconds, for example 125 gives "02:05".
		string minutes = Mathf.Abs(Mathf.Floor(timer / 60)).ToString("00");
		string seconds = Mathf.Abs(Mathf.Floor(timer % 60)).ToString("00");
		
		text_timer.text = minutes + ":" + seconds;

		currentLevelStartIndicator = 0;
		StartCoroutine(showLevelStartIndicators());

		GameObject levelsGroup = GameObject.Find("Levels");
		GameObject spawnPointTemp = null;

		Camera.main.GetComponent<RCCCarCamera>().playerCar = _playerCar.transform;
		
		foreach(Transform level in levelsGroup.transform)
		{
			if(level.gameObject.name == "Level_"+levelSelected)
			{
				level.gameObject.SetActive(true);
				foreach(Transform levelChild in level)
				{
					if(levelChild.gameObject.name == "SpawnPoint")
					{
						spawnPointTemp = levelChild.gameObject;
					}

				}

				// In mode 1 the level object is turned off again after its spawn point has been
				// read.
				if(PlayerPrefs.GetInt("modeSelected") == 1)
				{
					level.gameObject.SetActive(false);
				}

				// Only the first child of Checkpoints stays active and becomes the arrow's target;
				// the others are deactivated until Checkpoint activates them.
				int i=0;
				foreach(Transform levelChild in level)
				{
					if(levelChild.gameObject.name == "Checkpoints")
					{
						foreach(Transform checkPoint in levelChild)
						{
							if(i == 0)
							{
								i++;
								foreach(Transform _playerCarChild in _playerCar.transform)
								{
									if(_playerCarChild.gameObject.name == "arrow_pointer")
									{
										if(PlayerPrefs.GetInt("modeSelected") == 1)
										{
											_playerCarChild.gameObject.SetActive(false);
										}
										else
										{
											_playerCarChild.gameObject.GetComponent<LookAtTargetController>().Target = checkPoint;
										}
									}
								}
							}
							else
							{
								checkPoint.gameObject.SetActive(false);
							}
						}
					}
				}
			}
		}
		// Needs a matching Level_N with a SpawnPoint child; otherwise spawnPointTemp is still null
		// here.
		_playerCar.transform.position = spawnPointTemp.transform.position;
		// Levels are numbered from 1, so level 1 uses carYAngle[0] for the car's heading.
		_playerCar.transform.localEulerAngles = new Vector3(_playerCar.transform.localEulerAngles.x,carYAngle[levelSelected-1],_playerCar.transform.localEulerAngles.z);
		mainCamera.transform.position = spawnPointTemp.transform.position;
	}

	/// <summary>
	/// Each pass waits one second, hides the previous image, shows the next and plays its clip,
	/// then starts itself again. Both arrays therefore need at least four entries.
	/// </summary>
	IEnumerator showLevelStartIndicators()
	{
		yield return new WaitForSeconds(1f);
		if(currentLevelStartIndicator != 0)
		{
			levelStartIndicator[currentLevelStartIndicator-1].gameObject.SetActive(false);
		}
		levelStartIndicator[currentLevelStartIndicator].gameObject.SetActive(true);
		gameObject.GetComponent<AudioSource>().clip = levelStartIndicatorClip[currentLevelStartIndicator];
		gameObject.GetComponent<AudioSource>().Play();
		currentLevelStartIndicator++;

		if(currentLevelStartIndicator == 4)
		{
			StartCoroutine(finallyStartLevel());
		}
		else
		{
			StartCoroutine(showLevelStartIndicators());
		}
	}

	IEnumerator finallyStartLevel()
	{
		yield return new WaitForSeconds(1f);
		levelStartIndicator[currentLevelStartIndicator-1].gameObject.SetActive(false);
		// The clock in Update starts only from here, one second after the fourth image.
		istimerStarted = true;
	}
	
	// Update is called once per frame
	void Update ()
	{
		// Only mode 2 runs the clock; PlayerPrefs is read on every frame.
		if(istimerStarted && PlayerPrefs.GetInt("modeSelected") == 2)
		{
			// The clock counts down and stops at zero; the seconds it runs are kept for the failure
			// screen.
			timeSpentInGame += Mathf.Min(Time.deltaTime, timer);
			timer = Mathf.Max(timer - Time.deltaTime, 0);
			
			string minutes = Mathf.Abs(Mathf.Floor(timer / 60)).ToString("00");
			string seconds = Mathf.Abs(Mathf.Floor(timer % 60)).ToString("00");
			
			text_timer.text = minutes + ":" + seconds;
			
			if(timer <= 0)
			{
				// Disabling the car controller stops the player's control before the failure scene
				// loads.
				FindObjectOfType<RCCCarControllerV2>().enabled = false;
				StartCoroutine(levelEnded());
			}
		}
	}
	
	/// <summary>
	/// Stores the time the clock ran and loads scene 4 after two seconds; Boundary also calls this
	/// in mode 2.
	/// </summary>
	public IEnumerator levelEnded()
	{
		yield return new WaitForSeconds(2f);
		PlayerPrefs.SetFloat("timeSpentInGame", timeSpentInGame);
		Application.LoadLevel(4);
	}
}
