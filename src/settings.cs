/*
 * Slides the settings screen's scene objects into place and back out with iTween tweens. Start
 * caches each object by name and publishes the component through the static Instance, so
 * Settingsup and Settingsdown only work once Start has run. Settingsup staggers its delays so the
 * pieces arrive in turn. Settingsdown sends each object to a y of 1.5 or -1.5 after about half a
 * second.
 */
using UnityEngine;

public class Settings : MonoBehaviour 
{

	/// <summary>
	/// Set in Start, so it stays null until this component has started and then refers to the last
	/// instance that started.
	/// </summary>
	public static Settings Instance;
	private GameObject Bribevia, Footerup, Footerdown, Sound, Setmoregames, Sethome, Facebook, Title;
	void Start () 
	{

		Instance = this;
		// GameObject.Find returns null when no active object has that name, so each name must
		// match an active scene object when Start runs, or the later tween calls get a null
		// target.
		Bribevia = GameObject.Find("Bribevia");
		Footerup = GameObject.Find("Footerup");
		Footerdown = GameObject.Find("Footerdown");
		Sound = GameObject.Find("Sound");
		Setmoregames = GameObject.Find("Setmoregames");
		Sethome = GameObject.Find("Sethome");
		// The field is Facebook but the scene object it looks up is named "Facebooks".
		Facebook = GameObject.Find("Facebooks");
		Title = GameObject.Find("Settingstitle");
	}

	public void Settingsup()
	{
		// Bribevia moves first, after 0.05 s, and its fade to half alpha waits until 1.5 s, so it
		// shows fully while it arrives.
		iTween.MoveTo(Bribevia, iTween.Hash("y", .2, "time", .05, "delay", .05, "easetype", iTween.EaseType.easeOutExpo));
		iTween.FadeTo(Bribevia, iTween.Hash("alpha", .5, "time", 1, "delay", 1.5, "easetype", iTween.EaseType.easeOutExpo));

		iTween.MoveTo(Footerup, iTween.Hash("y", .9, "time", 0.25, "delay", 1.75, "easetype", iTween.EaseType.easeOutExpo));



		iTween.MoveTo(Sound, iTween.Hash("y", .06, "time", 0.25, "delay", 1.95, "easetype", iTween.EaseType.easeOutExpo));

		iTween.MoveTo(Setmoregames.gameObject, iTween.Hash("y", .07, "time", 0.25, "delay", 1.85, "easetype", iTween.EaseType.easeOutExpo));

		iTween.MoveTo(Sethome, iTween.Hash("y", .06, "time", 0.25, "delay", 1.95, "easetype", iTween.EaseType.easeOutExpo));
		iTween.MoveTo(Facebook, iTween.Hash("y", .067, "time", 0.25, "delay", 2.25, "easetype", iTween.EaseType.easeOutExpo));

		iTween.MoveTo(Title, iTween.Hash("y", 0.85, "time", 1, "delay", 1.5, "easetype", iTween.EaseType.easeOutExpo));
		// This fade starts at 3 s, after Facebook's move (delay 2.25 s plus 0.25 s) has finished
		// at 2.5 s.
		iTween.FadeTo(Facebook, iTween.Hash("alpha", 1.0f, "time", 0.25, "delay", 3, "easetype", iTween.EaseType.easeOutExpo));
	}
	
	public void Settingsdown()
	{
		print("SettingsDown");
		iTween.MoveTo(Bribevia, iTween.Hash("y", -1.50, "time", 0.29f, "delay", .5, "easetype", iTween.EaseType.easeInExpo));
		iTween.FadeTo(Bribevia, iTween.Hash("alpha", 0, "time", .2, "delay", .3, "easetype", iTween.EaseType.easeInExpo));
		
		iTween.MoveTo(Footerup, iTween.Hash("y", 1.50, "time", 0.29f, "delay", .5, "easetype", iTween.EaseType.easeInExpo));
		// Footerdown is moved here, although Settingsup never moves it.
		iTween.MoveTo(Footerdown, iTween.Hash("y", 1.40, "time", 0.25f, "delay", .3, "easetype", iTween.EaseType.easeInExpo));
		
		iTween.MoveTo(Sound, iTween.Hash("y", -1.50, "time", 0.29f, "delay", .5, "easetype", iTween.EaseType.easeInExpo));
		iTween.MoveTo(Setmoregames, iTween.Hash("y", -1.50, "time", 0.29f, "delay", .5, "easetype", iTween.EaseType.easeInExpo));
		iTween.MoveTo(Sethome, iTween.Hash("y", -1.50, "time", 0.29f, "delay", .5, "easetype", iTween.EaseType.easeInExpo));
		iTween.MoveTo(Facebook, iTween.Hash("y", -1.50, "time", 0.29f, "delay", .5, "easetype", iTween.EaseType.easeInExpo));
		
		iTween.MoveTo(Title, iTween.Hash("y", 1.5, "time", 0.25, "delay", 0.25, "easetype", iTween.EaseType.easeInExpo));
		

		
	}
}
