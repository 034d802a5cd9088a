using UnityEngine;
using System.Collections;
using Prime31;

public class Camcheck : MonoBehaviour
{
	public	static	bool	iscamcheck;
	public	static	bool	issubway;
	public	static	bool	isnearfinish;
	int camvalue;
	
	// Use this for initialization
	void Start () 
	{
		iscamcheck=false;
		issubway=false;
		isnearfinish=false;
	}

	void OnTriggerEnter(Collider col)
	{
		if(col.gameObject.tag == "Camtrigger")
		{
			// Saved so the view in use before the trigger can be restored after the timed switch;
			// a trigger met during a switch keeps the view saved before it.
			if(!iscamcheck) camvalue=camfollow.camview;
			StartCoroutine(waitforcam());
		}
		
		if(col.gameObject.tag == "Subwayenter")
		{
			issubway=true;
		}
		if(col.gameObject.tag == "Subwayexit")
		{
			issubway=false;
		}
		
		if(col.gameObject.tag == "Nearfinish")
		{
			isnearfinish=true;
		}
	}

	IEnumerator waitforcam()
	{
		// The int overload excludes the upper bound, so this yields 4 or 5, used both as the view
		// number and as seconds to wait.
		int timecount=Random.Range(4, 6);
		iscamcheck=true;
		camfollow.camview=timecount;
		yield return new WaitForSeconds(timecount);
		 
		 // Reset the angle before restoring the saved view.
		 camfollow.angle=0f;
		 camfollow.camview=camvalue;
		 iscamcheck=false;
		 print("asdfasdfasdfasdf");
	}
}
