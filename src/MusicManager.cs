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
		// Pausing keeps the song's place; Update rests until resumeMusic, so it does not move on.
		gameObject.GetComponent<AudioSource>().Pause();
		enabled = false;
	}

	public void resumeMusic()
	{
		enabled = true;
		gameObject.GetComponent<AudioSource>().UnPause();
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
