using UnityEngine;

/// <summary>
/// Trigger volume for leaving the play area.
/// </summary>
public class Boundary : MonoBehaviour
{
	// Use this for initialization
	void Start ()
	{
	}
	
	// Update is called once per frame
	void Update ()
	{
	}

	public void OnTriggerEnter(Collider other)
	{
		// In mode 2 the run ends through GameLogic's delayed end; any other mode restarts at once
		// by reloading scene 1.
		if(PlayerPrefs.GetInt("modeSelected") == 2)
		{
			StartCoroutine(GameObject.Find("ScriptManager").GetComponent<GameLogic>().levelEnded());
		}
		else
		{
			Application.LoadLevel(1);
		}
	}
}
