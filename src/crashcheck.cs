/*
 * Handles the player's collisions and tutorial triggers. The static iscrashed flag is reset in
 * Start and makes the crash report and crash sounds happen once per run. The explosion effects and
 * physics on the hit object are not guarded by that flag.
 */
using UnityEngine;

public class crashcheck : MonoBehaviour
{
    /// <summary>
    /// Static, so it is shared by every instance. It stays true until Start runs again.
    /// </summary>
    public static bool iscrashed;

	// Use this for initialization
    void Start()
    {
   
        iscrashed = false;

		

	
    }
    void  OnCollisionEnter(Collision col)
    {



        if (col.gameObject.tag == "Obstacle")
        {
            
           // Only the first crash calls Checkcrash and swaps the sounds; later hits still spawn
           // explosions.
           if(!iscrashed){
				iscrashed = true;
			   Leveltarget.mee.Checkcrash();

	
            Audiomanager.mee.Crashsound();
            Audiomanager.mee.Stopsound();
            }


            // Spawns the explosion 5 units behind the player on z and removes it after 2 seconds.
            Vector3 pos = new Vector3(this.transform.position.x, this.transform.position.y, this.transform.position.z-5.0f);
            GameObject cras = Instantiate(Resources.Load("Explosion") as GameObject, pos, Quaternion.identity) as GameObject;

            Destroy(cras, 2.0f);
            print("Crshhhhhhhhhhhhh");





        }
	

			if(col.gameObject.tag == "Crash"||col.gameObject.tag =="Traincrash")   	{   
			

			
			
			
			
			 // For Crash and Traincrash, the explosion is placed at the struck object instead of
			 // at the player.
			 GameObject crash = Instantiate(Resources.Load("Explosion") as GameObject,col.gameObject.transform.position, Quaternion.identity) as GameObject;
            
            Destroy(crash,2.0f);

				if(!iscrashed){
				iscrashed = true;
				 
				Leveltarget.mee.Checkcrash();
	
				
            Audiomanager.mee.Crashsound();
            Audiomanager.mee.Stopsound();
			}

				if(col.gameObject.tag == "Traincrash"){

				// Moves the struck train to layer 8. It gets a light rigidbody (mass 0.1), added
				// if missing, and is pushed by an explosion force of 30 from its own position,
				// with radius 100 and upward modifier 5.
				col.gameObject.layer = 8;
		
				 if(!col.gameObject.rigidbody){

			col.gameObject.AddComponent<Rigidbody>();

			}
			col.gameObject.rigidbody.mass =0.1f;
				col.gameObject.rigidbody.AddExplosionForce(30.0f,col.gameObject.transform.position,100.0f,5.0f);
				col.gameObject.GetComponent<Rigidbody>().interpolation = RigidbodyInterpolation.Interpolate;
			}
			

			
        }



    }
    void  OnTriggerEnter(Collider col)
    {
			
			
		// Each tutorial trigger deactivates itself so it fires once. It then tweens its hint
		// graphics and, after one second, slows or freezes time.
		if(col.gameObject.name == "Helptrigger"){
				col.gameObject.SetActive(false);
			
			iTween.MoveTo(GameObject.Find("Turntrack"),iTween.Hash("x", .25, "time",.01, "delay", .01, "easeType","easeOutExpo"));
			iTween.FadeTo(GameObject.Find("Turntrack"),iTween.Hash("alpha",.5,"time",.5,"delay",.5,"easeType","easeOutExpo"));

			Invoke("Pauseit1",1);
			tweentexture1.mee.tweenagain();
			}
			
			if(col.gameObject.name == "Traintrigger"){
			col.gameObject.SetActive(false);
			
			iTween.FadeTo(GameObject.Find("Traintrack"),iTween.Hash("alpha",.5,"time",.5,"delay",.5,"easeType","easeOutExpo"));
			Invoke("Pauseit",1);
			
			}

			if(col.gameObject.name == "Braketrigger"){
			col.gameObject.SetActive(false);
			
			iTween.MoveTo(GameObject.Find("Brake"),iTween.Hash("x", .28, "time",.01, "delay", .01, "easeType","easeOutExpo"));
			iTween.FadeTo(GameObject.Find("Brake"),iTween.Hash("alpha",.5,"time",.5,"delay",.5,"easeType","easeOutExpo"));
			iTween.FadeTo(GameObject.Find("Finger1"),iTween.Hash("alpha",.5,"time",.5,"delay",.5,"easeType","easeOutExpo"));
			Invoke("Pauseit",1);
			
			}
			
         if (col.gameObject.tag == "Obstacle")
        {
        	// Unlike the collision path, this trigger calls Checkcrash without checking iscrashed.
        	Leveltarget.mee.Checkcrash();
		}



    }
        void Pauseit1(){
			  // Slows the game to 5% speed without fully pausing it.
			  Time.timeScale =0.05f;
        }
        void Pauseit(){
        Time.timeScale =0.0f;
        }

    
}
