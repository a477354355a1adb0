/*
 * Plays looping music at Start when MusicStatus is on. It plays menu clips by index when SFXStatus
 * is on, using two sources reached through Reference.
 */
using UnityEngine;

public class Music_SFX : MonoBehaviour
{
	public static Music_SFX Reference;
	
	public AudioSource music;
	public AudioSource sound;
	public AudioClip[] menu_clips;
	
	void Awake ()
	{
		Reference = this;
	}
	
	void Start ()
	{
		if(PersistantGameData.MusicStatus)
		{
			music.loop = true;
			music.Play();
		}
	}
	
	public void MenuSound(int clip, bool loop)
	{
		if(PersistantGameData.SFXStatus)
		{
			// clip must be a valid index into menu_clips.
			sound.clip = menu_clips[clip];
			sound.loop = loop;
			sound.Play();
		}
	}
	
	public void StopBGM()
	{
		music.Stop();
	}
	
	public void StopAllSounds()
	{
		music.Stop();
		sound.Stop();
	}
}
