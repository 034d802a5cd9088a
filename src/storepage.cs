/*
 * Runs a store page. Start sizes three GUITexture buttons, parks them at y -1.5, caches the
 * store's scene objects by name and subscribes to the GoogleIAB purchase-failed event. Each frame
 * a left mouse press is hit-tested against three store items, and each hit can start a purchase of
 * one SKU from IntegerInApps.Instance.allSkus. A static onTimeclick flag gates those purchases and
 * is set to false in Start and when a purchase fails. Storeup and Storedown slide the page's
 * objects in and out with iTween.
 */
using UnityEngine;

public class Storepage : MonoBehaviour {
	
	private GameObject Footerup,Footerdown,Storetitle,Noads,unlockalllevelss,Unlockalltrainss,Storemoregames,Storehome,restore,StoreBGs;
	/// <summary>
	/// Static, so the flag is shared by every Storepage instance and survives this object.
	/// </summary>
	private static bool onTimeclick;
	
	/// <summary>
	/// Reference page size that GuiTextureSizer divides by, so a texture keeps the same share of
	/// any screen.
	/// </summary>
	float buildTexPageWidth = 800.0f;
	float buildTexPageHeight = 1280.0f;

	
	
	/// <summary>
	/// Start uses these at once, so each must be assigned before the scene starts.
	/// </summary>
	public GUITexture FirstButton,SecondButton,ThirdButton;


	public static Storepage Instance = null;

	
	// Use this for initialization
	void Start () {

		
		GuiTextureSizer(FirstButton, 90.0f, 84.0f);
		GuiTextureSizer(SecondButton, 90.0f, 84.0f);
		GuiTextureSizer(ThirdButton, 90.0f, 84.0f);
		// A y of -1.5 parks each button out of view until Storeup raises it to 0.34.
		FirstButton.transform.position=new Vector3(0.17f,-1.50f,100f);	
		SecondButton.transform.position=new Vector3(0.46f,-1.50f,005f);		
		ThirdButton.transform.position=new Vector3(0.76f,-1.50f,005f);	
		
		Instance = this;
		// The handler clears onTimeclick, so a failed purchase lets clicks start purchases again.
		GoogleIAB.purchaseFailedEvent += purchaseFailedEvent;
		Footerup = GameObject.Find("Footerup");			
		Footerdown = GameObject.Find("Footerdown");	
		
		Storetitle = GameObject.Find("Storetitle");
		Noads = GameObject.Find("Noads");
		unlockalllevelss = GameObject.Find("Unlockalllevelss");
		Unlockalltrainss = GameObject.Find ("Unlockalltrains");	
		StoreBGs = GameObject.Find ("StoreBG");	
		Storemoregames=GameObject.Find("Storemoregames");
		Storehome=GameObject.Find("Storehome");
		restore = GameObject.Find("restore");
		onTimeclick = false;
		checkLocks ();
		
		onTimeclick = false;
	}

	void checkLocks()
	{
	}

	/// <summary>
	/// The error text and code are ignored; only the flag is reset.
	/// </summary>
	void purchaseFailedEvent( string error, int errorcode )
	{
		onTimeclick = false;
	}

	void queryInventoryFailedEvent( string error )
	{

	}

	// Update is called once per frame
	void Update () {	
	

		if(Input.GetMouseButtonDown(0))
		{
			// mousePosition is a Vector3 in pixels and is narrowed to Vector2 here. GetScreenRect
			// is also in pixels, so Contains compares like with like.
			Clickcontrol(Input.mousePosition);
		}
	}
	
	void Clickcontrol(Vector2 pos)
	{		
		
		
		
		// The three checks are separate ifs, not else-ifs, so a press inside overlapping
		// rectangles could start more than one purchase.
		if(Noads.guiTexture.GetScreenRect().Contains(pos))
		{
			if(false == onTimeclick)
			{
				print("Noadds...purchasing  noads");
				// SKU index 0 is used for no-ads, 1 for all levels and 2 for all trains, so
				// allSkus needs at least three entries.
				GoogleIAB.purchaseProduct( IntegerInApps.Instance.allSkus[0] );
				

			}
		}	
		
		
		
		if(unlockalllevelss.guiTexture.GetScreenRect().Contains(pos))
		{
			if(false == onTimeclick)
			{
			    // GetInt returns 0 for a missing key, so a fresh install passes. The purchase is
			    // offered while the value is at most 10: 10 allows it and 11 blocks it.
			    if(PlayerPrefs.GetInt(gameEnum.LevelsUnlocked) <= 10)
				{
					GoogleIAB.purchaseProduct( IntegerInApps.Instance.allSkus[1] );
					Debug.Log("unlockalllevels");
				}
				

			}
		}
		
		
		
		if(Unlockalltrainss.guiTexture.GetScreenRect().Contains(pos))
		{			
		
			// GetString returns an empty string for a missing key, which is not "true". The
			// purchase is therefore offered unless all four train keys hold exactly "true".
			if(PlayerPrefs.GetString(gameEnum.Train2unlocked) != "true" || PlayerPrefs.GetString(gameEnum.Train3unlocked) != "true" || PlayerPrefs.GetString(gameEnum.Train4unlocked) != "true"  || PlayerPrefs.GetString(gameEnum.Train5unlocked) != "true" )
			{			
				if(false == onTimeclick)
				{
					GoogleIAB.purchaseProduct( IntegerInApps.Instance.allSkus[2] );
					Debug.Log("Unlock all Trains");				
				}
			}
		}
		
	
	
	}
	/// <summary>
	/// Most items start at 1.25 s and the two bottom items at 1.35 s, each taking 0.5 s, so the
	/// page is fully in place at 1.85 s.
	/// </summary>
	public void Storeup()
	{
		iTween.MoveTo(Footerup, iTween.Hash("y", .9, "time", .5, "delay", 1.25, "easetype", iTween.EaseType.easeOutExpo));		
		iTween.MoveTo(Storetitle, iTween.Hash("y", .88, "time", .5, "delay", 1.25, "easetype", iTween.EaseType.easeOutExpo));		

		iTween.MoveTo(Noads, iTween.Hash("y", .25,"time", 0.5,"delay",1.25, "easetype", iTween.EaseType.easeOutExpo));	

		iTween.MoveTo(unlockalllevelss, iTween.Hash("y", .25, "time", 0.5,"delay",1.25, "easetype", iTween.EaseType.easeOutExpo));	

		iTween.MoveTo(Unlockalltrainss, iTween.Hash("y", .25, "time", 0.5,"delay",1.25, "easetype", iTween.EaseType.easeOutExpo));	

		iTween.MoveTo(StoreBGs, iTween.Hash("y", .199, "time", 0.5,"delay",1.25, "easetype", iTween.EaseType.easeOutExpo));	

		iTween.MoveTo(Storemoregames.gameObject, iTween.Hash("y", .040, "time", 0.5,"delay",1.35, "easetype", iTween.EaseType.easeOutExpo));	
		
		iTween.MoveTo(Storehome, iTween.Hash("y", .04, "time", 0.5,"delay",1.35, "easetype", iTween.EaseType.easeOutExpo));	
		
		
		iTween.MoveTo(FirstButton.gameObject, iTween.Hash("y", 0.34, "time", .5, "delay", 1.25,"easetype", iTween.EaseType.easeOutExpo));		
		
		iTween.MoveTo(SecondButton.gameObject, iTween.Hash("y", 0.34, "time", .5, "delay", 1.25,"easetype", iTween.EaseType.easeOutExpo));		
		
		iTween.MoveTo(ThirdButton.gameObject, iTween.Hash("y", 0.34, "time", .5, "delay", 1.25,"easetype", iTween.EaseType.easeOutExpo));		
		
		
		
		
	}
	
	/// <summary>
	/// Each item waits 0.25 s and moves for 0.25 s, so the page is gone after 0.5 s. Footerdown is
	/// not moved.
	/// </summary>
	public void Storedown()
	{


		iTween.MoveTo(Footerup, iTween.Hash("y", 1.50, "time", 0.25, "delay", .25, "easetype", iTween.EaseType.easeInExpo));
		
		iTween.MoveTo(Storetitle, iTween.Hash("y", 1.50f, "time", 0.25f, "delay", .25, "easetype", iTween.EaseType.easeInExpo));
		
		iTween.MoveTo(Noads, iTween.Hash("y", -1.5, "time", 0.25, "delay", .25, "easetype", iTween.EaseType.easeInExpo));
		
		iTween.MoveTo(unlockalllevelss, iTween.Hash("y", -1.5, "time", 0.25, "delay", .25, "easetype", iTween.EaseType.easeInExpo));
		
		iTween.MoveTo(Unlockalltrainss, iTween.Hash("y", -1.5, "time", 0.25, "delay", .25, "easetype", iTween.EaseType.easeInExpo));
		
		iTween.MoveTo(StoreBGs, iTween.Hash("y", -1.50,  "time", 0.25, "delay", .25, "easetype", iTween.EaseType.easeInExpo));

		iTween.MoveTo(Storemoregames.gameObject, iTween.Hash("y", -1.5,  "time", 0.25, "delay", .25, "easetype", iTween.EaseType.easeInExpo));
		
		iTween.MoveTo(Storehome, iTween.Hash("y", -1.50,  "time", 0.25, "delay", .25, "easetype", iTween.EaseType.easeInExpo));
		
		
		iTween.MoveTo(FirstButton.gameObject, iTween.Hash("y", -1.5, "time", 0.25, "delay", .25, "easetype", iTween.EaseType.easeInExpo));
		
		iTween.MoveTo(SecondButton.gameObject, iTween.Hash("y", -1.5, "time", 0.25, "delay", .25, "easetype", iTween.EaseType.easeInExpo));
		
		iTween.MoveTo(ThirdButton.gameObject, iTween.Hash("y", -1.5, "time", 0.25, "delay", .25, "easetype", iTween.EaseType.easeInExpo));
		
		
		
		
		
		
	}
	
	/// <summary>
	/// Example: on a 1080×1920 screen, a 90×84 texture becomes 1080·90/800 = 121.5 by 1920·84/1280
	/// = 126 pixels. With the inset origin at 0,0, the texture extends right and up from the
	/// transform position.
	/// </summary>
	void GuiTextureSizer( GUITexture guitextureName, float textureWidth, float textureHeight )
	{ 
			//Scale the guitexture's size on the screen
		guitextureName.pixelInset = new Rect(0, 0, Screen.width * (textureWidth / buildTexPageWidth), 
			Screen.height * (textureHeight / buildTexPageHeight));
		
	}
}
