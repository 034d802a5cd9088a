/*
 * Resizes each child GUITexture from a 1280x720 reference through Guitexscale and anchors it at
 * 0,0. A coroutine prints 0.8 seconds after Start.
 */
using UnityEngine;
using System.Collections;

public class Texturescale : MonoBehaviour 
{
	void Start () 
	{
		StartCoroutine("forgmodecountinc");
		foreach(Transform renderobject in transform)
		{
		   Guitexscale.buttoncalculations(renderobject.guiTexture.pixelInset.width,renderobject.guiTexture.pixelInset.height,1280,720);
		   // Both sides divide Screen.width, by ydashval and zval, and are read after
		   // buttoncalculations runs.
		   renderobject.guiTexture.pixelInset = new Rect(0,0,Screen.width/Guitexscale.ydashval,Screen.width/Guitexscale.zval);
		}
	}
	void Update () 
	{
		
	}
	IEnumerator forgmodecountinc()
	{
			yield return new WaitForSeconds (0.8f);
			print("fgfg");
	}
}
