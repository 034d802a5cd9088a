using UnityEngine;

public class tweentexture1 : MonoBehaviour
{
	public static tweentexture1 mee;
	
	void Awake()
	{
		mee = this;
	}
	
	/// <summary>
	/// Blinks the hint: in to half alpha, then out again.
	/// </summary>
	public void tweenagain()
	{
		iTween.FadeTo(gameObject,iTween.Hash("alpha",0.5f,"time",0.5f,"delay",0f,"easetype","easeOutExpo"));
		iTween.FadeTo(gameObject,iTween.Hash("alpha",0f,"time",0.5f,"delay",0.5f,"easetype","easeInExpo"));
	}
}
