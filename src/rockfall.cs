/*
 * When a Playerbody enters the trigger, every child of Objects gets a rigidbody of mass 100000 and
 * falls. Freeze makes them kinematic Timespan seconds later.
 */
using UnityEngine;

public class Rockfall : MonoBehaviour 
{

	public Transform Objects;
	
	public int Timespan = 3;
	
	void Start () 
	{
		
	}
	
	void OnTriggerEnter(Collider col)
	{
		if(col.gameObject.tag == "Playerbody")
		{
			foreach( Transform Obj in Objects)
			{
				Obj.gameObject.AddComponent<Rigidbody>();
				Obj.gameObject.rigidbody.mass = 100000;
				// This is queued once per child, so Freeze runs that many times.
				Invoke("Freeze",Timespan);
			}
		}
	}
	void Freeze()
	{
			foreach( Transform Obj in Objects)
			{
				Obj.gameObject.rigidbody.isKinematic = true;
			}
	}
	
	
}
