/*
 * The vehicle selection screen. The arrows step an index through the vehicles array, showing one
 * car at a time and hiding the arrow at either end. Each car's lock state comes from the
 * carNLocked preference. The select screen then saves the index as vehicleSelected and moves on to
 * mode selection.
 */
using UnityEngine;
using UnityEngine.UI;

public class SelectVehicleManager : MonoBehaviour
{
	public GameObject selectVehicle;
	public GameObject mainMenu;
	public GameObject selectMode;
	public GameObject[] vehicles;
	public Image nextArrow;
	public Image previousArrow;
	public int totalNumberOfCars;
	public GameObject lockedText;
	public GameObject unlockAllButton;
	public GameObject selectButton;


	/// <summary>
	/// Index of the shown car, starting at 0, so the previous arrow is hidden in Start.
	/// </summary>
	private int count;
	// Use this for initialization
	void Start ()
	{
		previousArrow.gameObject.SetActive(false);
	}
	
	// Update is called once per frame
	void Update ()
	{
	}

	public void NextArrowPressed()
	{
		GameObject.Find("SoundManager").GetComponent<SoundManager>().playSound();

		// Moves only while a later car exists; totalNumberOfCars must not exceed the length of
		// vehicles.
		if(count < totalNumberOfCars-1)
		{
			vehicles[count].gameObject.SetActive(false);
			count++;
			vehicles[count].gameObject.SetActive(true);
			previousArrow.gameObject.SetActive(true);
			
			if(count == totalNumberOfCars-1)
			{
				nextArrow.gameObject.SetActive(false);
			}

			// Preference keys count from 1, so index 2 reads "car3Locked".
			int carNumber = count + 1;

			// Only a stored 1 locks the car; it then shows the locked text and unlock button
			// instead of select.
			if(PlayerPrefs.GetInt("car"+carNumber+"Locked") == 1)
			{
				lockedText.gameObject.SetActive(true);
				unlockAllButton.gameObject.SetActive(true);
				selectButton.gameObject.SetActive(false);
			}
			else
			{
				// Any other value, including a missing key, is written back as 0 and saved.
				PlayerPrefs.SetInt("car"+carNumber+"Locked",0);
				PlayerPrefs.Save();

				lockedText.gameObject.SetActive(false);
				unlockAllButton.gameObject.SetActive(false);
				selectButton.gameObject.SetActive(true);
			}

		}
	}

	public void PreviousArrowPressed()
	{
		GameObject.Find("SoundManager").GetComponent<SoundManager>().playSound();

		// Mirrors NextArrowPressed and stops at index 0.
		if(count > 0)
		{
			vehicles[count].gameObject.SetActive(false);
			count--;
			vehicles[count].gameObject.SetActive(true);
			nextArrow.gameObject.SetActive(true);
			
			if(count == 0)
			{
				previousArrow.gameObject.SetActive(false);
			}
			
			int carNumber = count + 1;
			
			if(PlayerPrefs.GetInt("car"+carNumber+"Locked") == 1)
			{
				lockedText.gameObject.SetActive(true);
				unlockAllButton.gameObject.SetActive(true);
				selectButton.gameObject.SetActive(false);
			}
			else
			{
				PlayerPrefs.SetInt("car"+carNumber+"Locked",0);
				PlayerPrefs.Save();

				lockedText.gameObject.SetActive(false);
				unlockAllButton.gameObject.SetActive(false);
				selectButton.gameObject.SetActive(true);
			}
		}
	}

	/// <summary>
	/// Saves the zero-based index, not the key number, then hides this panel and the scene's Cars
	/// object.
	/// </summary>
	public void NextButtonPressed()
	{
		GameObject.Find("SoundManager").GetComponent<SoundManager>().playSound();

		PlayerPrefs.SetInt("vehicleSelected",count);
		PlayerPrefs.Save();
		selectVehicle.gameObject.SetActive(false);
		selectMode.gameObject.SetActive(true);
		GameObject.Find("Cars").gameObject.SetActive(false);
	}

	public void BackButtonPressed()
	{
		GameObject.Find("SoundManager").GetComponent<SoundManager>().playSound();
		selectVehicle.gameObject.SetActive(false);
		mainMenu.gameObject.SetActive(true);
	}
}
