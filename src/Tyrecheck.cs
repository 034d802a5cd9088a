/*
 * Raises the rigidbody's spin limit to 50; layer 8 ignores layer 0 but collides with itself.
 */
using UnityEngine;

public class Tyrecheck : MonoBehaviour
{
	// Use this for initialization

	
	
	
	void Start () 
	{
		
		
		rigidbody.maxAngularVelocity=50.0f;
		
		
		
		Physics.IgnoreLayerCollision(0,8,true);
		Physics.IgnoreLayerCollision(8,8,false);
		
	}
	
	


}
