/*
 * In-game pause and camera controls. Escape or the pause button shows the pause canvas, sets
 * Time.timeScale to 0 and shows an interstitial. Resume, replay and main menu set the scale back
 * to 1. A camera button cycles the follow camera through three distance and height presets. A
 * press-and-hold flag on RCCCarCamera works only in the first preset.
 */
using UnityEngine;
using UnityEngine.UI;

public class MainGameUIManager : MonoBehaviour {

	GameObject mainCar;
	public Camera mainRCCCamera;
	public GameObject pauseCanvas;
	/// <summary>
	/// Current camera preset, 1 to 3; 1 matches distance 6 and height 2.
	/// </summary>
	private int currentCameraPosition = 1;
	// Use this for initialization
	void Start ()
	{
		if(FindObjectOfType<RCCCarControllerV2>())
		{
			mainCar = FindObjectOfType<RCCCarControllerV2>().gameObject;
		}
	}
	
	// Update is called once per frame
	void Update ()
	{
		// Escape only pauses when the canvas is hidden, so pressing it again while paused does
		// nothing.
		if(!pauseCanvas.gameObject.activeInHierarchy && Input.GetKeyDown(KeyCode.Escape))
		{
			pauseCanvas.gameObject.SetActive(true);
			Time.timeScale = 0;
			GameObject.Find("AdsInappManager").GetComponent<AdsInappManager>().showInterstitialAd();
		}	
	}

	/// <summary>
	/// The moving-camera flag is set only in preset 1 and is not cleared when the preset changes.
	/// </summary>
	public void cameraIconPressed()
	{
		if(currentCameraPosition == 1)
		{
			Camera.main.GetComponent<RCCCarCamera>().isMovingCameraButtonPressed = true;
		}
	}

	public void cameraIconRemoved()
	{
		if(currentCameraPosition == 1)
		{
			Camera.main.GetComponent<RCCCarCamera>().isMovingCameraButtonPressed = false;
		}
	}

	public void pauseClicked()
	{
		pauseCanvas.gameObject.SetActive(true);
		Time.timeScale = 0;
		GameObject.Find("AdsInappManager").GetComponent<AdsInappManager>().showInterstitialAd();
	}

	public void resumeClicked()
	{
		GameObject.Find("SoundManager").GetComponent<SoundManager>().playSound();
		pauseCanvas.gameObject.SetActive(false);
		Time.timeScale = 1;
	}
	
	public void replayClicked()
	{
		GameObject.Find("SoundManager").GetComponent<SoundManager>().playSound();
		// Time.timeScale is global and survives scene loads, so it is reset before loading, or the
		// new scene would start frozen.
		Time.timeScale = 1;
		Application.LoadLevel(1);
	}
	
	public void mainMenuClicked()
	{
		// Restores full music volume, which GameLogic lowers to 0.42 during play.
		GameObject.Find("MusicManager").GetComponent<AudioSource>().volume = 1f;

		GameObject.Find("SoundManager").GetComponent<SoundManager>().playSound();
		Time.timeScale = 1;
		Application.LoadLevel(0);
	}

	/// <summary>
	/// Cycles 1 to 2 to 3 and back to 1. For example, from preset 1 a click sets distance 9 and
	/// height 4.
	/// </summary>
	public void CameraClicked()
	{
		if(currentCameraPosition == 1)
		{
			currentCameraPosition = 2;
			Camera.main.GetComponent<RCCCarCamera>().distance = 9;
			Camera.main.GetComponent<RCCCarCamera>().height = 4;
		}
		else if(currentCameraPosition == 2)
		{
			currentCameraPosition = 3;
			Camera.main.GetComponent<RCCCarCamera>().distance = 2;
			Camera.main.GetComponent<RCCCarCamera>().height = 10;
		}
		else if(currentCameraPosition == 3)
		{
			currentCameraPosition = 1;
			Camera.main.GetComponent<RCCCarCamera>().distance = 6;
			Camera.main.GetComponent<RCCCarCamera>().height = 2;
		}
	}
}
