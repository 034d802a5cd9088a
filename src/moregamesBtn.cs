/*
 * A left click inside this GUITexture appends "_" and the stored newgamename to oldgames, then
 * resets newgamename.
 */
using UnityEngine;

public class moregamesBtn : MonoBehaviour 
{
	
	GameObject count;
	GUIText countext;
	GUITexture notification;
	
	void Start () 
	{
		
		
	}
	// Update is called once per frame
	void Update () 
	{
		
	
	    if(Input.GetMouseButtonDown(0))
		{
			downFun();
		}
		
	}
	
	
	void downFun()
	{
		if(guiTexture.HitTest (Input.mousePosition))
		{
			// If oldgames is "x" and newgamename is "a", oldgames becomes "x_a".
			PlayerPrefs.SetString("oldgames",PlayerPrefs.GetString("oldgames")+"_"+PlayerPrefs.GetString("newgamename"));
			PlayerPrefs.SetString("newgamename","newgms");
		}
	}
		
	
	
	
}
