/*
 * Raises Move.isbackcheck while this trigger overlaps a collider named Backcheck1, Backcheck2 or
 * Backcheck3 and stores that name in Backname; leaving any of them clears both.
 */
using UnityEngine;
using Prime31;

public class Backcheck : MonoBehaviour
{
	public static string Backname;
	

	
	void OnTriggerEnter(Collider col)
	{
		if(col.gameObject.name=="Backcheck1" || col.gameObject.name=="Backcheck2" || col.gameObject.name=="Backcheck3")
		{
			Move.isbackcheck=true;
			Backname=col.gameObject.name;
		}
	}
	
	void OnTriggerExit(Collider col)
	{
		if(col.gameObject.name=="Backcheck1" || col.gameObject.name=="Backcheck2" || col.gameObject.name=="Backcheck3")
		{
			Move.isbackcheck=false;
			Backname=string.Empty;
		}
	}
}
