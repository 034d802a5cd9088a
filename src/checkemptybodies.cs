/*
 * Hides every empty bogie at start. Createempty, which Goodstransfer calls, swaps a loaded bogie
 * for its empty counterpart.
 */
using UnityEngine;

public class Checkemptybodies : MonoBehaviour
{
	public Transform[] Bogies;
	public Transform[] Emptybogies;
	public static Checkemptybodies Mee;
	void  Start (){
		Mee = this;
			for(int i=0; i<Emptybogies.Length; i++)
			{
				Emptybogies[i].gameObject.SetActive(false);
			}
}
public void  Createempty (){
			// A finishcount of 2 swaps index 1. Values outside 1 to 3 change nothing, and both
			// arrays need at least three entries.
			if(Move.finishcount == 1)
			{
				Bogies[0].gameObject.SetActive (false);
				Emptybogies[0].gameObject.SetActive (true);
			}
			if(Move.finishcount == 2)
			{
				Bogies[1].gameObject.SetActive (false);
				Emptybogies[1].gameObject.SetActive (true);
			}
			if(Move.finishcount == 3)
			{
				Bogies[2].gameObject.SetActive (false);
				Emptybogies[2].gameObject.SetActive (true);
			}
}
}
