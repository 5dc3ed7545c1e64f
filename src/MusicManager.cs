/*
 * Plays the music clips in a loop: Start plays the first clip, and PlayNextTrack advances
 * musicIndex, wraps it to 0 past the last clip, plays that clip and schedules itself again half a
 * second after the clip's length.
 */
using UnityEngine;

[System.Serializable]
public class MusicManager : MonoBehaviour {
	
	public AudioClip[] music;
	public int musicIndex;
	public float musicVolume; //= 1f is full vloume

	// Use this for initialization
	public MusicManager() {
		musicVolume = 0.5f;
	}
	
	public virtual void Start () {
		audio.clip = music[0];
		audio.volume = musicVolume;
		
		audio.Play();
		
		Invoke("PlayNextTrack", audio.clip.length + 0.5f);
		
	}

	public virtual void PlayNextTrack () {
		
		musicIndex++;
		
		if(musicIndex == music.Length) {
			musicIndex = 0;
		}
		audio.Stop();
		
		audio.clip = music[musicIndex];
		
		audio.volume = musicVolume;
		
		audio.PlayOneShot(audio.clip);
		
		Invoke("PlayNextTrack", audio.clip.length + 0.5f);
	}
	
}//MusicManager
