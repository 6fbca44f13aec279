using UnityEngine;

/// <summary>
/// Persistent music player that moves on to another song whenever nothing is playing.
/// </summary>
public class MusicManager : MonoBehaviour {
	
	private static MusicManager instance = null;
	
	public AudioClip[] songs;
	public int currentSong;
	
	void Awake () {
		if (instance)
			DestroyImmediate (gameObject);
		else
		{
			DontDestroyOnLoad (gameObject);
			instance = this;
		}
	}
	
	// Use this for initialization
	void Start () {
		DontDestroyOnLoad (gameObject);
	}
	
	// Update is called once per frame
	void Update () {
		// Moves on to the next song, wrapping back to the first after the last.
		if(!GetComponent<AudioSource>().isPlaying)
		{
			currentSong = (currentSong + 1)%songs.Length;
			GetComponent<AudioSource>().clip = songs[currentSong];
			GetComponent<AudioSource>().Play();
		}
	}
	
	void OnDestroy () {
		if (instance == this)
			instance = null;
	}
	
	public void pauseMusic()
	{
		// Disabling the AudioSource makes isPlaying false, yet Update's Play still does nothing
		// while it stays disabled.
		gameObject.GetComponent<AudioSource>().enabled = false;
	}

	public void resumeMusic()
	{
		gameObject.GetComponent<AudioSource>().enabled = true;
	}

	public void changeMusic()
	{
		GetComponent<AudioSource>().Stop();
		
		// Wraps back to the first song after the last.
		if(currentSong < songs.Length-1)
		{
			currentSong += 1;   
		}
		else
		{
			currentSong = 0;  
		}
		
		GetComponent<AudioSource>().clip = songs[currentSong];
		
		GetComponent<AudioSource>().Play();
	}
}
