/*
 * Checks the vehicle picker, the store's balance and the rotator, each on objects the test builds
 * itself. Picker makes three car objects under one root with only the first active, fills every
 * reference the picker uses, hides the main menu and mode screens, and then takes one zero-second
 * step so Start runs before any button is pressed. The locked-car and store tests write
 * PlayerPrefs before the scripts start.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using Object = UnityEngine.Object;

/// <summary>
/// The main menu's vehicle picker and store balance, and the rotator.
/// </summary>
public class MenuTests : SceneTest
{
	private static SelectVehicleManager Picker()
	{
		GameObject cars = new GameObject("Cars");
		SelectVehicleManager picker = new GameObject("SelectVehicleManager").AddComponent<SelectVehicleManager>();
		picker.totalNumberOfCars = 3;
		picker.vehicles = new GameObject[3];
		for (int i = 0; i < 3; i++)
		{
			// Only Car1 starts active; the tests use activeInHierarchy to tell which car is on
			// show.
			picker.vehicles[i] = Scenes.Add<Transform>("Car" + (i + 1), cars, i == 0).gameObject;
		}
		picker.nextArrow = new GameObject("NextArrow").AddComponent<Image>();
		picker.previousArrow = new GameObject("PreviousArrow").AddComponent<Image>();
		picker.lockedText = new GameObject("LockedText");
		picker.unlockAllButton = new GameObject("UnlockAllButton");
		picker.selectButton = new GameObject("SelectButton");
		picker.selectVehicle = new GameObject("SelectVehicle");
		picker.mainMenu = new GameObject("MainMenu");
		// The menu and mode screens start hidden, so the tests can see them switched on by the
		// buttons.
		picker.mainMenu.SetActive(false);
		picker.selectMode = new GameObject("SelectMode");
		picker.selectMode.SetActive(false);
		Engine.Step(0);
		return picker;
	}

	[Fact]
	public void PickerStepsToAVehicleSelectsItAndGoesBack()
	{
		SelectVehicleManager picker = Picker();
		// The first car has no previous arrow.
		Assert.False(picker.previousArrow.gameObject.activeInHierarchy);
		picker.NextArrowPressed();
		Assert.True(ClickPlayed());
		Assert.True(picker.vehicles[1].activeInHierarchy && picker.previousArrow.gameObject.activeInHierarchy);
		Assert.False(picker.vehicles[0].activeInHierarchy);
		picker.NextButtonPressed();
		// The saved choice is the array index, so Car2 saves 1.
		Assert.Equal(1, PlayerPrefs.GetInt("vehicleSelected"));
		Assert.True(picker.selectMode.activeInHierarchy);
		Assert.False(picker.selectVehicle.activeInHierarchy);
		// Find only returns active objects, so null shows that the Cars root is no longer shown
		// once the picker moves on.
		Assert.Null(GameObject.Find("Cars"));
		picker.BackButtonPressed();
		Assert.True(picker.mainMenu.activeInHierarchy);
	}

	[Fact]
	public void PickerShowsTheLockOnALockedCarAndStopsAtEitherEnd()
	{
		// Setting car2Locked to 1 marks the second car, index 1, as locked.
		PlayerPrefs.SetInt("car2Locked", 1);
		SelectVehicleManager picker = Picker();
		// Pressing previous on the first car leaves that car showing.
		picker.PreviousArrowPressed();
		Assert.True(picker.vehicles[0].activeInHierarchy);
		picker.NextArrowPressed();
		Assert.True(picker.lockedText.activeInHierarchy && picker.unlockAllButton.activeInHierarchy);
		Assert.False(picker.selectButton.activeInHierarchy);
		picker.NextArrowPressed();
		Assert.False(picker.lockedText.activeInHierarchy || picker.unlockAllButton.activeInHierarchy);
		Assert.True(picker.selectButton.activeInHierarchy);
		// On the last car, index 2, the next arrow is hidden, and pressing next again leaves Car3
		// showing.
		Assert.False(picker.nextArrow.gameObject.activeInHierarchy);
		picker.NextArrowPressed();
		Assert.True(picker.vehicles[2].activeInHierarchy);
		picker.PreviousArrowPressed();
		Assert.True(picker.lockedText.activeInHierarchy && picker.nextArrow.gameObject.activeInHierarchy);
		picker.PreviousArrowPressed();
		Assert.True(picker.vehicles[0].activeInHierarchy && picker.selectButton.activeInHierarchy);
		Assert.False(picker.previousArrow.gameObject.activeInHierarchy);
	}

	[Fact]
	public void StoreShowsTheBalanceAndCongratulatesAfterARewardedVideo()
	{
		PlayerPrefs.SetInt("CurrentCash", 50);
		Store store = new GameObject("Store").AddComponent<Store>();
		store.myBucksIndicator = new GameObject("MyBucks").AddComponent<Text>();
		Engine.Step(0);
		// The balance is shown as the plain integer.
		Assert.Equal("50", store.myBucksIndicator.text);
		// The ad service credits the cash before it reports the finished video.
		PlayerPrefs.SetInt("CurrentCash", 150);
		store.userCompletedChartboostVideo();
		PopUpManager popUps = Object.FindObjectOfType<PopUpManager>();
		Assert.True(popUps.popUpCanvas.activeInHierarchy);
		Assert.Equal("Congratulations", popUps.popUpHeadingText.text);
		// The 100 is the difference between 150 and the 50 shown before.
		Assert.Equal("You have earned 100 bucks", popUps.popUpMessageText.text);
		Assert.Equal("150", store.myBucksIndicator.text);
	}

	[Fact]
	public void RotatorTurnsHalfADegreeAboutYEachFrame()
	{
		Rotator rotator = new GameObject("Rotator").AddComponent<Rotator>();
		Engine.Step(1f / 30);
		Engine.Step(1f / 30);
		// Two frames of half a degree each give 0.5 + 0.5 = 1 about y; Vector3 uses the default
		// struct equality, so the three floats are compared field by field.
		Assert.Equal(new Vector3(0, 1, 0), rotator.transform.localEulerAngles);
	}
}
