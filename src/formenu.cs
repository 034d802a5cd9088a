/*
 * Prints a debug line one second after Start; Update is empty.
 */
using UnityEngine;

public class formenu : MonoBehaviour 
{
	void Start () 
	{
	      Invoke("formenus",1f);	
	}
	
	
	void Update () 
	{
	
	}
	
	void formenus()
	{
		print("ffgfg");
	}
}
