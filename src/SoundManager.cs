/*
 * A click-sound player that persists across scenes; other screens find it by name and call
 * playSound.
 */
using UnityEngine;

public class SoundManager : MonoBehaviour
{
	public AudioClip soundToPlay;
	
	private static SoundManager instance = null;
	
	/// <summary>
	/// Only the first instance is kept; a duplicate destroys itself immediately.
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
	
	// Use this for initialization
	void Start ()
	{
		DontDestroyOnLoad (gameObject);
	}
	
	// Update is called once per frame
	void Update ()
	{
		
	}
	
	void OnDestroy ()
	{
		if (instance == this)
		{
			instance = null;
		}
	}
	
	public void playSound()
	{
		// Sets the clip again before each play, then restarts it from the beginning.
		GetComponent<AudioSource>().clip = soundToPlay;
		
		GetComponent<AudioSource>().Play();
	}
}
