using UnityEngine;

public class PremenuLoader : MonoBehaviour 
{

	void Start()
	{

		print("-----------------------------------");
	
		// Runs once at startup and immediately replaces the current scene with "Premenu".
		Application.LoadLevel("Premenu");
	}
	void callfun()
	{
		
		print("loadddddddddddddddd");

			// Loads the same scene as Start, after logging a different line.
			Application.LoadLevel("Premenu");
	}
}
