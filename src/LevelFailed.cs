/*
 * The failure screen. It shows the time the clock ran, as saved by GameLogic, and shows two
 * interstitials on entry. Its buttons play the click sound and then go to scene 0, back to scene
 * 1, or to the more-apps page.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Advertisements.Android;

public class LevelFailed : MonoBehaviour
{
	public Text timeSpentText;
	private int level;
	// Use this for initialization
	void Start ()
	{
		GameObject.Find("MusicManager").GetComponent<AudioSource>().volume = 1f;

		level = PlayerPrefs.GetInt("levelSelected");
		// The stored float is rounded to whole seconds, so 37.6 shows as "Your Time: 38".
		timeSpentText.text = "Your Time: " + Mathf.RoundToInt(PlayerPrefs.GetFloat("timeSpentInGame"));
		GameObject.Find("CrossPromotion").GetComponent<CrossPromotion>().showCPInterstatial();
		GameObject.Find("AdsInappManager").GetComponent<AdsInappManager>().showInterstitialAd();
	}
	
	/// <summary>
	/// Returns to scene 0 after playing the shared click sound.
	/// </summary>
	public void mainMenuClicked(){
		GameObject.Find("SoundManager").GetComponent<SoundManager>().playSound();
		Application.LoadLevel(0);
	}

	public void replayClicked(){
		GameObject.Find("SoundManager").GetComponent<SoundManager>().playSound();
		Application.LoadLevel(1);
	}

	public void moreGamesClicked(){
		GameObject.Find("SoundManager").GetComponent<SoundManager>().playSound();
		GameObject.Find("AdsInappManager").GetComponent<AdsInappManager>().showMoreApps();
	}
}
