using UnityEngine;

public class Levelsdrag : MonoBehaviour 
{
	
	private Vector2 pos1;
	private Vector2 pos2;
	
	bool ishold;
	
	public Transform Parent;
	
	void Start () 
	{
		
	}
	
	void Update () 
	{
		if(ishold)
	    {
			pos2 = Input.mousePosition;
		    // Only rightward drags of more than 10 pixels move the list. For example, a 200 pixel
		    // drag gives 0.02, which shifts the list by 0.02 each frame it is held.
		    float Posval = (pos2.x - pos1.x) / 10000;
			print("asdfa "+(Posval));
			
					if(Posval > 0.001f)
					{
						iTween.MoveTo (Parent.gameObject, iTween.Hash ("x",Parent.position.x + Posval,"time",0,"delay",0,"easetype","easeiNExpo"));
					}
		}
		
	}
	
	void OnMouseDown()
	{
		ishold = true;
		pos1 = Input.mousePosition;
		
		pos2 = Input.mousePosition;
	}
	void OnMouseUp()
	{
		ishold = false;
		// Releasing the mouse clears both points so the next drag starts fresh.
		pos1 = Vector2.zero;
		pos2 = Vector2.zero;
	}
}
