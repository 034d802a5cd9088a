/*
 * Pulses the GUITexture's alpha by moving FadeTime down to 1, then up to 5, at ten units per
 * second.
 */
using UnityEngine;

public class Boost2 : MonoBehaviour 
{
	public float FadeTime = 2f;
	bool fadein, fadeout;
	private float FadeMax;
	public float Timerepeat;
	
	void Start () 
	{
		FadeMax = FadeTime;
		fadein = true;
	}
	
	
	void Update () 
	{
		fadeIn ();
	}
	
	void fadeIn()
	{
		Color temp = guiTexture.color;
			// With FadeMax 2 and Timerepeat 2, a FadeTime of 1 gives 0.5, which maps to alpha
			// 0.25.
			temp.a =  Mathf.InverseLerp(0, Timerepeat, FadeTime / FadeMax);
			guiTexture.color = temp;
					
			
			if(fadein)
			{
				FadeTime -= Time.deltaTime * 10f;
				if(FadeTime<=1f)
				{
					fadein=false;
				}
			}
			else
			{
				FadeTime += Time.deltaTime * 10f;
				if(FadeTime>=5f)
				{
					fadein=true;
				}
			}
	}
	
	
}
