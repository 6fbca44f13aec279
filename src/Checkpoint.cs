/*
 * A checkpoint trigger. When the player leaves it, it turns on its sibling checkpoints and aims
 * the car's arrow at them, then removes itself. The final checkpoint instead stops the engine and
 * loads scene 3.
 */
using UnityEngine;
using System.Collections;

public class Checkpoint : MonoBehaviour {

	private GameObject checkPointsGroup;
	
	// Use this for initialization
	void Start () {
		checkPointsGroup = gameObject.transform.parent.gameObject;
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnTriggerEnter(Collider col)
	{

	}

	void OnTriggerExit(Collider col)
	{
		// The counter breaks on the third pass, so only the first two children under the parent
		// are activated. The arrow is aimed at each in turn and ends on the second. Destroy is
		// deferred, so this checkpoint still counts among those children.
		int i = 0;
		foreach (Transform child in checkPointsGroup.transform) 
		{
			if(i > 1)
			{
				break;
			}
			i++;
			child.gameObject.SetActive(true);
			GameObject _playerCar = FindObjectOfType<RCCCarControllerV2>().gameObject;

			foreach (Transform child2 in _playerCar.transform) 
			{
				if(child2.gameObject.name == "arrow_pointer")
				{
					child2.gameObject.GetComponent<LookAtTargetController>().Target = child;
				}
			}
		}


		if(this.gameObject.name == "FinalCheckpoint")
		{
		
			FindObjectOfType<RCCCarControllerV2>().KillOrStartEngine(0);
			StartCoroutine(levelEnded());
		}
		else
		{
			Destroy(this.gameObject);
		}
	}

	
	/// <summary>
	/// After two seconds it loads scene 3; Time.timeScale affects this wait.
	/// </summary>
	IEnumerator levelEnded()
	{
		yield return new WaitForSeconds(2f);
		Application.LoadLevel(3);
	}
}
