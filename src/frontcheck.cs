/*
 * Tracks whether the train is inside a station check zone. Entering a Frontcheck zone records its
 * name and checks 3.25 s later whether Move.finishcount is nonzero. If it is, the level-complete
 * check runs, and 3 s after that the matching Frontborder is disabled. If not, Move.iscrashed is
 * set. Touching a Frontborder counts as a crash.
 */
using System.Collections;
using UnityEngine;


public class frontcheck : MonoBehaviour
{
	
	/// <summary>
	/// Static name of the Frontcheck zone the train is currently in, cleared on exit.
	/// </summary>
	public static string Frontname;
	public static string crashname;
	private int count = 0;
  // Update is called once per frame
	void Update(){
	
		
		
	}
	
    void  OnTriggerEnter(Collider col)
    {
		if(col.gameObject.name == "Frontcheck1"||col.gameObject.name == "Frontcheck2"||col.gameObject.name == "Frontcheck3"){
		Move.isfrontcheck =true;
		Frontname = col.gameObject.name;
		
		Invoke("Checkfinish",3.25f);
		print("name of "+Frontname);
		
		
		}
		
		if(col.gameObject.name == "Frontborder1"||col.gameObject.name == "Frontborder2"||col.gameObject.name == "Frontborder3"){
		Move.iscrashed=true;
		crashname = col.gameObject.name;
		Leveltarget.mee.Checkcrash();
		
		}
		


    }
		IEnumerator waitforlevelfail(){
		
		yield return new WaitForSeconds(0);
		
		GameObject.Find("Levelfail").SetActive(true);
		}
		
		IEnumerator waitforbordercheck()
    {
		
		yield return new WaitForSeconds(3);
		// Substring(10) takes the suffix after the ten-letter "Frontcheck", so "Frontcheck2" finds
		// "Frontborder2".
		GameObject.Find("Frontborder"+Frontname.Substring(10)).gameObject.SetActive(false);
       count =0;
		
		
    }
	
	
	 void  OnTriggerExit(Collider col)
    {
        if(col.gameObject.name == "Frontcheck1"||col.gameObject.name == "Frontcheck2"||col.gameObject.name == "Frontcheck3"){
		Move.isfrontcheck =false;
		Frontname =string.Empty;
		}

    }
	
	/// <summary>
	/// Runs 3.25 s after entering a Frontcheck zone.
	/// </summary>
	void Checkfinish(){
		
		if(Move.finishcount !=0){
			
			
			
		Leveltarget.mee.Checklevelcomplete();
		print("move finishcount"+Move.finishcount);
		StartCoroutine(waitforbordercheck());// lifts this station's border so the train can drive on
		
		}else{
		Move.iscrashed=true;
		print("move iscrashed"+Move.iscrashed);
		
		}
		
	}

}
