using UnityEngine;

/// <summary>
/// Keeps its object (the car's arrow) turned towards Target while one is set.
/// </summary>
public class LookAtTargetController : MonoBehaviour
{
	public Transform Target;

	// Update is called once per frame
	void Update ()
	{
		if(Target)
		{
			transform.LookAt(Target);
		}
	}
}
