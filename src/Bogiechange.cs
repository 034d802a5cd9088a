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
	
	/// <summary>
	/// Shows only the child named "Bogie" plus the chosen train number and hides every other wagon
	/// set.
	/// </summary>
	public void Changebogies()
	{
		int getvalue = Menu.Trainnumber;
		for(int i=0;i<Bogies.Length;i++)
		{
			if(Bogies[i].name == "Bogie"+getvalue)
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
