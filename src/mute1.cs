/*
 * Clicking this GUITexture toggles global audio: a nonzero listener volume goes to 0 and shows
 * Mute, and zero goes back to 1 and shows Unmute.
 */
using UnityEngine;

public class mute1 : MonoBehaviour 
{
	public Texture2D Mute;
	public Texture2D Unmute;
	
	void Start () 
	{
	}
	
	
	
	
	
	
	void Update () 
	{
      if(Input.GetMouseButtonDown(0))
	    {
			if(guiTexture.HitTest (Input.mousePosition))
			{
				if(AudioListener.volume!=0)
				{
					AudioListener.volume = 0 ;
					guiTexture.texture=Mute;
					
				 }
				else
				{
					AudioListener.volume = 1 ;
					guiTexture.texture=Unmute;
				}
			}
         
		}
	
	}
}
