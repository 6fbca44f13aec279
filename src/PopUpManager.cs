/*
 * A popup that persists across scenes. It can show an OK dialog with heading and message text set
 * by callers, or a quit confirmation with yes and no buttons. OKPressed hides all the buttons and
 * the canvas, and quiGame exits the application.
 */
using UnityEngine;
using UnityEngine.UI;

public class PopUpManager : MonoBehaviour
{
	private static PopUpManager instance = null;

	public Image okButton;
	public GameObject popUpCanvas;
	public Text popUpHeadingText;
	public Text popUpMessageText;
	public Image appQuitYesButton;
	public Image appQuitNoButton;

	/// <summary>
	/// The first instance is kept across scene loads; any later copy, such as one from reloading
	/// the scene, destroys itself at once.
	/// </summary>
	void Awake ()
	{
		if (instance)
			DestroyImmediate (gameObject);
		else
		{
			DontDestroyOnLoad (gameObject);
			instance = this;
		}
	}

	void Start ()
	{
		DontDestroyOnLoad (gameObject);
		DontDestroyOnLoad(popUpCanvas);
		DontDestroyOnLoad(popUpHeadingText);
		DontDestroyOnLoad(popUpMessageText);
	}
	
	void OnDestroy ()
	{
		if (instance == this)
			instance = null;
	}

	public void DisplayPopUp()
	{
		okButton.gameObject.SetActive(true);

		popUpCanvas.gameObject.SetActive(true);

	}

	public void KillPopUp()
	{
		popUpCanvas.gameObject.SetActive(false);
	}

	/// <summary>
	/// Hides both quit buttons as well, so the next popup starts with no buttons until it turns on
	/// its own.
	/// </summary>
	public void OKPressed()
	{
		appQuitNoButton.gameObject.SetActive(false);
		appQuitYesButton.gameObject.SetActive(false);
		okButton.gameObject.SetActive(false);
		popUpCanvas.gameObject.SetActive(false);
	}

	/// <summary>
	/// Switches the canvas to quit mode with fixed heading and message text; the OK button is
	/// hidden.
	/// </summary>
	public void displayApplicationQuitPopup()
	{
		appQuitNoButton.gameObject.SetActive(true);
		appQuitYesButton.gameObject.SetActive(true);
		okButton.gameObject.SetActive(false);
		popUpHeadingText.text = "Alert";
		popUpMessageText.text = "Are you sure you want to quit this game?";
		popUpCanvas.gameObject.SetActive(true);
	}

	public void quiGame()
	{
		Application.Quit ();
	}
}
