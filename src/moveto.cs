/*
 * Drives a passenger figure that stays active only for trains 1 and 4. Each frame it compares
 * Move.finishcount with its tag, character1 to character3. On a match it loops Z_SUIT2 at 0.75
 * speed and walks forward at 1.5 units per second. After destroytime seconds it hides itself.
 */
using UnityEngine;
using System.Collections;

public class moveto : MonoBehaviour 
{
	
	private int targetpoint;
	
	public float speed;
	
	public bool dest1crowd;
	public bool dest2crowd;
	public bool dest3crowd;
	
	public float destroytime;
	
	private GameObject takeoff;
	
	private Transform takeoffpassengers;
	
	void Start () 
	{
	    if(Menu.Trainnumber!=1 && Menu.Trainnumber!=4)
		{
			gameObject.SetActive(false);
		}
		dest1crowd=false;
		dest2crowd=false;
		dest3crowd=false;
		
	}
	
	    
		
	void Update () 
	{
		// A new wait coroutine starts on every matching frame, so many run at once. The first one
		// to finish deactivates the figure.
		if(Move.finishcount == 1 && gameObject.tag == "character1"  )
		{
			animation["Z_SUIT2"].speed= 0.75f;
			gameObject.animation.Play();
			gameObject.animation.wrapMode = WrapMode.Loop;
			transform.Translate(Vector3.forward*1.5f*Time.deltaTime);
			
		    StartCoroutine(wait());
		}
		
		if(Move.finishcount == 2)
		{
			
			
			// The Incha figure's "default" mesh is switched on only when finishcount is 2.
			if(name == "Incha" && gameObject.tag == "character2")
			{
				transform.FindChild("default").gameObject.GetComponent<SkinnedMeshRenderer>().enabled=true;
				
			}
			
		
			if(gameObject.tag == "character2")
			{
				animation["Z_SUIT2"].speed= 0.75f;
				gameObject.animation.Play();
				gameObject.animation.wrapMode = WrapMode.Loop;
				transform.Translate(Vector3.forward*1.5f*Time.deltaTime);
			    StartCoroutine(wait());
			}
		}
		
		if(Move.finishcount == 3 && gameObject.tag == "character3")
		{
			animation["Z_SUIT2"].speed= 0.75f;
			gameObject.animation.Play();
			gameObject.animation.wrapMode = WrapMode.Loop;
			transform.Translate(Vector3.forward*1.5f*Time.deltaTime);
			
		    StartCoroutine(wait());
		}
		
		
		
	}
	
	
	
	IEnumerator wait()
	{
		yield return new WaitForSeconds (destroytime);
		// The tag check leaves objects with any other tag active.
		if(transform.tag=="character1" || transform.tag=="character2" || transform.tag=="character3")
		{
		   gameObject.SetActive(false);
		}
	}
}
