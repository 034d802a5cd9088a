/*
 * Chooses the engine loop from Move.Speed each frame and offers brake, horn, crash and mute calls
 * through the static mee reference that Start sets. Brake and crash sounds play on their own
 * AudioSources, so they can overlap the engine loop.
 */
using UnityEngine;

public class Audiomanager : MonoBehaviour
{
	public static Audiomanager mee;
	public AudioClip[] Sounds;
	public Transform Brakesoundobj;
	public Transform Crashsoundobj;
	void  Start ()
	{
		mee = this;
	}
	void  Update ()
	{
		// At exactly 80 no branch matches, so whatever clip is playing keeps going. The same
		// happens after a crash while speed is nonzero.
		if(Move.Speed <80 && Move.Speed !=0 && !crashcheck.iscrashed)
			{
				Slowsound();
			}
			else if(Move.Speed >80 && Move.Speed !=0 && !crashcheck.iscrashed)
			{
					Fastsound();
			}
			else if(Move.Speed ==0)
			{
				audio.Stop();
			}
	}
	public void Slowsound(){
			audio.clip = Sounds[0];
			GetComponent<AudioSource>().loop = true;
			if(!audio.isPlaying)
			{
				audio.Play();
			}
	}
	public void Fastsound(){
			audio.clip = Sounds[1];
			if(!audio.isPlaying)
			{
					audio.Play();
			}
			GetComponent<AudioSource>().loop = true;
	}
	public void Brakesound()
	{
		if(!Brakesoundobj.gameObject.GetComponent<AudioSource>().isPlaying && Move.Speed>0 && !crashcheck.iscrashed)
		{
			Brakesoundobj.gameObject.GetComponent<AudioSource>().PlayOneShot(Brakesoundobj.gameObject.GetComponent<AudioSource>().clip);
		}
	}
	public void Hornsound()
	{
		// Sounds[3] is the horn clip; the engine source is stopped first.
		audio.Stop ();
			audio.PlayOneShot(Sounds[3]);
	}
	
	public void Crashsound()
	{
		if(!Crashsoundobj.gameObject.GetComponent<AudioSource>().isPlaying)
		{
			Crashsoundobj.gameObject.GetComponent<AudioSource>().PlayOneShot(Crashsoundobj.gameObject.GetComponent<AudioSource>().clip);
		}
	}
	public void Stopsound(){
		
			// Only the volume drops to zero; playback continues, and nothing here sets it back.
			audio.volume = 0;
	}
	
	
}
