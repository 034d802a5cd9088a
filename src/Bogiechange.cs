/*
 * Activates only the bogie named "Bogie" plus Menu.Trainnumber and hides the others. Start runs
 * this once and sets mee.
 */
using UnityEngine;

public class Bogiechange : MonoBehaviour 
{
	
	public static Bogiechange mee;
	
	public Transform[] Bogies;
	
	void Start () 
	{	
		mee = this;
	    Changebogies();
	}
	
	public void Changebogies()
	{
		for(int i=0;i<Bogies.Length;i++)
		{
			if(Bogies[i].name == "Bogie"+Menu.Trainnumber)
			 {
				Bogies[i].gameObject.SetActive(true);	
			 }
			 else
			 {
				Bogies[i].gameObject.SetActive(false);
			 }
		}
	}
}
