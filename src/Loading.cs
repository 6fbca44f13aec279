using UnityEngine;
using UnityEngine.Advertisements.Android;

/// <summary>
/// Waits until scene 2 has fully streamed in, then loads it.
/// </summary>
public class Loading : MonoBehaviour
{
	// Use this for initialization
	void Start ()
	{
	}
	
	// Update is called once per frame
	void Update ()
	{
		if(Application.GetStreamProgressForLevel(2) == 1)
		{
			// Resets timeScale so a paused state carried over from earlier does not freeze the
			// loaded scene.
			Time.timeScale = 1;
			Application.LoadLevel(2);
		}
	}
}
