using UnityEngine;

/// <summary>
/// Spins the object 0.5 degrees per frame, so its speed depends on frame rate.
/// </summary>
public class Rotator : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update ()
	{
		transform.Rotate(0f,0.5f,0f);
	}
}
