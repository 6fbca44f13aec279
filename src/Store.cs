/*
 * The store screen shows the CurrentCash preference in a label. After a Chartboost video, it shows
 * the persistent popup and reads the label again.
 */
using UnityEngine;
using UnityEngine.UI;
using ChartboostSDK;
using AdColony;
using UnityEngine.Advertisements.Android;

public class Store : MonoBehaviour
{
	public Text myBucksIndicator;

	// Use this for initialization
	void Start ()
	{
		myBucksIndicator.text = PlayerPrefs.GetInt("CurrentCash").ToString();
	}
	
	// Update is called once per frame
	void Update ()
	{
	
	}
	
	/// <summary>
	/// Shows the reward popup and then rereads CurrentCash. It does not change that value itself,
	/// so the label shows whatever the preference holds.
	/// </summary>
	public void userCompletedChartboostVideo()
	{
		GameObject.Find("PopUpManager").GetComponent<PopUpManager>().DisplayPopUp();
		GameObject.Find("PopUpManager").GetComponent<PopUpManager>().popUpHeadingText.text = "Congratulations";
		GameObject.Find("PopUpManager").GetComponent<PopUpManager>().popUpMessageText.text = "You have earned 100 bucks";
		updateMyBucks();

	}

	public void updateMyBucks()
	{
		myBucksIndicator.text = PlayerPrefs.GetInt("CurrentCash").ToString();
	}
}
