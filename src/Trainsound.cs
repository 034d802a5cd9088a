using UnityEngine;

/// <summary>
/// Its only job is storing itself in mee when Start runs.
/// </summary>
public class Trainsound : MonoBehaviour
{
	
	public static Trainsound mee;
	
	void Start () 
	{
		mee = this;
	}
	
	
}
