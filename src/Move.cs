using UnityEngine;

public class Move : MonoBehaviour
{
	public static float Speed;
	public static int finishcount;
	public static bool isbackcheck;
	public static bool isfrontcheck;
	public static bool iscrashed;
	
	public float Topspeed = 100;
	public float Acceleration = 20;
	public float Deceleration = 25;
	
	bool wascrashed;
	bool iscounted;
	
	void Start()
	{
		Speed = 0;
		finishcount = 0;
		isbackcheck = false;
		isfrontcheck = false;
		iscrashed = false;
	}
	
	void Update()
	{
		if(iscrashed && !wascrashed)
		{
			wascrashed = true;
			Leveltarget.mee.Checkcrash();
		}
		if(iscrashed || crashcheck.iscrashed)
		{
			Speed = 0;
			return;
		}
		if(Input.GetMouseButton(0) && GameObject.Find("Accel").guiTexture.HitTest(Input.mousePosition))
		{
			// Accel also takes the game out of a hint's slow motion or pause.
			Time.timeScale = 1;
			if(Speed == 0)
			{
				Audiomanager.mee.Hornsound();
			}
			Speed += Acceleration*Time.deltaTime;
			if(Speed > Topspeed)
			{
				Speed = Topspeed;
			}
		}
		else if(Speed > 0)
		{
			Audiomanager.mee.Brakesound();
			Speed -= Deceleration*Time.deltaTime;
			if(Speed < 0)
			{
				Speed = 0;
			}
		}
		transform.Translate(Vector3.forward*Speed*Time.deltaTime);
		// A stop with the front and the back inside a platform counts that station once.
		if(!isfrontcheck)
		{
			iscounted = false;
		}
		if(Speed == 0 && isfrontcheck && isbackcheck && !iscounted)
		{
			iscounted = true;
			finishcount++;
			Goodstransfer.mee.Moveposition();
		}
	}
}
