/*
 * Turns itself off for trains 1 and 4. For other trains, each Moveposition call has
 * Checkemptybodies swap in an empty bogie. It then spawns a bogie prefab at the Goodstransfer
 * point that matches Move.finishcount.
 */
using UnityEngine;

public class Goodstransfer : MonoBehaviour 
{
	public float Delaytime;
	public float Tweentime;
	
	public Vector3 Movepos1;
	public Vector3 Movepos2;
	public Vector3 Movepos3;
	
	GameObject Goodsobj1;
	GameObject Goodsobj2;	
	GameObject Goodsobj3;
	
	public static Goodstransfer mee;
	
	
	void Start () 
	{
		mee   =  this;
		// mee is set before this, so callers still reach the inactive object.
		if(Menu.Trainnumber == 1 || Menu.Trainnumber ==4)
				{
					gameObject.SetActive(false);
				}
		if (GameObject.Find("Goodstransfer1") != null)
		{
			Goodsobj1 = GameObject.Find("Goodstransfer1");
		}
		if (GameObject.Find("Goodstransfer2") != null)
		{
			Goodsobj2 = GameObject.Find("Goodstransfer2");
		}
		if (GameObject.Find("Goodstransfer3") != null)
		{
			Goodsobj3 = GameObject.Find("Goodstransfer3");
		}
	}
	
	public void Moveposition()
	{
	    // For trains 1 and 4 the object is inactive, so both the empty swap and the spawn are
	    // skipped.
	    if(gameObject.activeInHierarchy)
		{
			Checkemptybodies.Mee.Createempty();
			print("compare : "+Move.finishcount);
			// A finishcount from 1 to 3 selects Goodstransfer1 to 3; any other value spawns
			// nothing.
			if(Move.finishcount==1)
			{
				Createbogie(1);
				print("no of times in Goods move finish"+Move.finishcount);
			}
			if(Move.finishcount==2)
			{
				Createbogie(2);
				print("no of times in Goods move finish"+Move.finishcount);
			}
			if(Move.finishcount==3)
			{
				Createbogie(3);
				print("no of times in Goods move finish"+Move.finishcount);
			}
		}
	}
	
	void Createbogie(int Number)
	{
		// For train 2 with a finishcount of 3, this loads Bogies/Bogie2 at Goodstransfer3's
		// position and rotation.
		var BogieObjects = Instantiate(Resources.Load("Bogies/Bogie"+Menu.Trainnumber),GameObject.Find("Goodstransfer"+Number).transform.position,GameObject.Find("Goodstransfer"+Number).transform.rotation) as GameObject;
		// Parenting makes the new bogie follow the transfer point.
		BogieObjects.transform.parent = GameObject.Find("Goodstransfer"+Number).transform;
	}
}
