/*
 * After 0.5 seconds, fades Plane to full opacity; at three seconds, loads Menu.
 */
using UnityEngine;

public class Premenu : MonoBehaviour 
{
	void Start () 
	{
		Invoke("Gotomenu",3);
		
		iTween.FadeTo(GameObject.Find("Plane"), iTween.Hash("alpha",1, "time" ,1, "delay" ,0.5,"easeType","easeOutQuad" ));
	}
	void Gotomenu()
	{
		Application.LoadLevel("Menu");
	}
}
