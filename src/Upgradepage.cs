using UnityEngine;

public class Upgradepage : MonoBehaviour
{
	public static Upgradepage mee;
	/// <summary>
	/// The train page's parts and where each stands on screen; Money and Cash come too, to buy and to
	/// open the store. Off screen they wait at y -1.5, or 1.5 for the two at the top.
	/// </summary>
	string[] Pageparts = {"Select","Status","Next","Previous","Trainname","Upgradebuy","Upgradehome","Upgrademoregames","Money","Cash"};
	float[] Pageypos = {0.05f,0.25f,0.45f,0.45f,0.85f,0.05f,0.03f,0.03f,0.92f,0.99f};
	
	void Awake()
	{
		mee = this;
	}
	
	public void Upgradeup()
	{
		Menu.isupgrade = true;// Money now opens the store from this page
		for(int i=0;i<Pageparts.Length;i++)
		{
			iTween.MoveTo(GameObject.Find(Pageparts[i]),iTween.Hash("y",Pageypos[i],"time",0.5,"delay",1.25,"easetype","easeOutExpo"));
		}
		// Fades in the first five, which Menu's Fadein hid.
		for(int i=0;i<5;i++)
		{
			iTween.FadeTo(GameObject.Find(Pageparts[i]),iTween.Hash("alpha",0.5f,"time",0.5f,"delay",1.25,"easetype","easeOutExpo"));
		}
	}
	
	public void Upgradedown()
	{
		Menu.isupgrade = false;
		for(int i=0;i<Pageparts.Length;i++)
		{
			iTween.MoveTo(GameObject.Find(Pageparts[i]),iTween.Hash("y",Pageypos[i]>0.5f ? 1.5f : -1.5f,"time",0.25f,"delay",0.5,"easetype","easeInExpo"));
		}
	}
}
