using UnityEngine;
using System.Collections;

/// <summary>
/// Scene-loading screen that waits briefly and then loads the chosen level scene.
/// </summary>
public class loading : MonoBehaviour 
{
	
	public static string levelname;
	
	public static int levelnumber;
	
	GUITexture bg;
	
	public Transform Loadinggroup;
	
	// Use this for initialization
	void Start () 
	{
		
	}
	
	// Update is called once per frame
	void Update () {
		StartCoroutine(waittoload (Application.GetStreamProgressForLevel(""+levelname)));
		
	}
	
	
	/// <summary>
	/// Waits the stream progress value (0 to 1) in seconds, then loads the scene named "Level" plus
	/// Menu.Levelnumber.
	/// </summary>
	IEnumerator waittoload(float sec)
	{
		yield return new WaitForSeconds(sec);
		Application.LoadLevel("Level"+Menu.Levelnumber);
	}
	
	
}
