/*
 * Hides the goods and their same-named child until Move.finishcount reaches 1. It then detaches
 * them and plays a one-time tween sequence that lifts, shifts and lowers them.
 */
using UnityEngine;

public class Goods : MonoBehaviour 
{
	
	public GameObject goods;
	
	public float ymax;
	
	public float xmax;
	
	public float finalypos;
	
	private float ymin;
	private float xmin;
	
	private float goodsxpos;
	private float goodsypos;
	
	bool islifted;
	
	void Start () 
	{
			
			// The starting position is the base height the tweens return to.
			ymin = transform.position.y;
			xmin = transform.position.x;
		
		    transform.renderer.enabled = false;
			transform.FindChild(name).renderer.enabled = false;
	}
	
	
	void Update () 
	{
			if(Move.finishcount == 1 && !islifted)
			{
				transform.parent = null;
				transform.renderer.enabled=true;
				transform.FindChild(name).renderer.enabled=true;
				// finishcount stays at 1 for many frames, so this flag makes the sequence start
				// only once.
				islifted = true;
			    // All five tweens are queued in the same frame. Only their delays, from 0.5 to 4
			    // seconds, set when each one starts.
			    iTween.MoveTo (gameObject, iTween.Hash ("y",ymax,"time",0.5f,"delay",0.5f,"easetype","easeOutExpo"));
			    iTween.MoveTo (gameObject, iTween.Hash ("y",ymin,"time",1,"delay",1,"easetype","easeOutExpo"));
			    iTween.MoveTo (gameObject, iTween.Hash ("x",xmax,"time",1.5f,"delay",1.5f,"easetype","easeOutExpo"));
			    iTween.MoveTo (gameObject, iTween.Hash ("y",finalypos,"time",1.5f,"delay",2f,"easetype","easeOutExpo"));
			    iTween.MoveTo (gameObject, iTween.Hash ("y",ymin,"time",1.5f,"delay",4,"easetype","easeOutExpo"));

			}
	}
	
	
}
