/*
 * Moves the camera from Campoint1 through Campoint3, one point a second, aiming at the
 * Playerbody-tagged object each time, then enables camfollow and disables this component.
 */
using UnityEngine;

public class Intro : MonoBehaviour
{
	int i=1;
	// Use this for initialization
	void Start () 
	{
		transform.position=GameObject.Find("Campoint1").transform.position;
		transform.LookAt(GameObject.FindWithTag("Playerbody").transform);
		InvokeRepeating("Changecam",1,1);
	}

	void Changecam()
	{
		i++;
		if (i<4) 
		{
			transform.position=GameObject.Find("Campoint"+i).transform.position;
			transform.LookAt(GameObject.FindWithTag("Playerbody").transform);
		}

		if(i==4)
		{
			GetComponent<camfollow>().enabled=true;
			GetComponent<Intro>().enabled=false;
		}
	}
}
