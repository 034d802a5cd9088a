/*
 * Spawns the Trainupgrade prefab for Menu.Trainnumber at this transform.
 */
using UnityEngine;

public class Traininstantiation : MonoBehaviour 
{   
	
	void Awake()
	{
		Instantiate(Resources.Load("Trainupgrade/Train"+Menu.Trainnumber),transform.position,transform.rotation);
	}

}
