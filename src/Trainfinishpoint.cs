/*
 * Enables only the child whose name, after its first five characters, parses to Menu.Trainnumber.
 */
using UnityEngine;

public class Trainfinishpoint : MonoBehaviour 
{
	void Start () 
	{
		foreach(Transform point in transform)
	    {
			if(int.Parse(point.name.Substring(5)) == Menu.Trainnumber)
			{
				point.gameObject.SetActive(true);
			}
			else
			{
				point.gameObject.SetActive(false);
			}
		}
	}
	
	
}
