using UnityEngine;

public class Levels : MonoBehaviour
{
	public static Levels mee;
	/// <summary>
	/// The level page's parts and where each stands on screen; off screen they wait at y -1.5.
	/// </summary>
	string[] Pageparts = {"Levelbg","LevelsDrag","Levelnext","Levelprevious","Levelhome","Levelmoregames"};
	float[] Pageypos = {0.15f,0f,0.45f,0.45f,0.03f,0.03f};
	
	void Awake()
	{
		mee = this;
	}
	
	public void Levelsup()
	{
		Menu.inlevel = true;// the ground shows the level page
		for(int i=0;i<Pageparts.Length;i++)
		{
			iTween.MoveTo(GameObject.Find(Pageparts[i]),iTween.Hash("y",Pageypos[i],"time",0.5,"delay",1.25,"easetype","easeOutExpo"));
		}
		// Menu's Fadein hid the background and the level buttons; Levelplay stays hidden.
		iTween.FadeTo(GameObject.Find("Levelbg"),iTween.Hash("alpha",0.5f,"time",0.5f,"delay",1.25,"easetype","easeOutExpo"));
		for(int i=1;i<=10;i++)
		{
			iTween.FadeTo(GameObject.Find("Level"+i),iTween.Hash("alpha",0.5f,"time",0.5f,"delay",1.25,"easetype","easeOutExpo"));
		}
	}
	
	public void Levelsdown()
	{
		Menu.inlevel = false;
		for(int i=0;i<Pageparts.Length;i++)
		{
			iTween.MoveTo(GameObject.Find(Pageparts[i]),iTween.Hash("y",-1.5f,"time",0.25f,"delay",0.5,"easetype","easeInExpo"));
		}
	}
}
