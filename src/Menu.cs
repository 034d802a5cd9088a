/*
 * Runs the main menu scene: it seeds saved progress in PlayerPrefs, scales every GUITexture in six
 * scene groups to the screen, slides the menu buttons in with iTween, and then turns each left
 * mouse press into a switch between the menu, settings, level select, upgrade and store panels.
 * The menu buttons are moved here by Menuup and Menudown, while the other pages are moved through
 * their own singletons. Static fields carry state across scene loads and to other scripts:
 * Trainnumber and Levelnumber pick the train and the level, and islevelcomplete makes Start open
 * the upgrade page for the next level instead of the menu. Buying a train spends the saved Money
 * and sets that train's unlock string to "true".
 */
using UnityEngine;
using System;

public class Menu : MonoBehaviour
{
	/// <summary>
	/// The six group parents whose children Scaleguitextures resizes; each must be assigned in the
	/// inspector, because iterating an unassigned one throws.
	/// </summary>
	public Transform Menugroup;// its in the scene gameobject
    public Transform Settingsgroup;// its in the scene gameobject
	public Transform Levelgroup;// its in the scene gameobject
	public Transform Levelsparent;// its in the scene gameobject
	public Transform Upgradegroup;// its in the scene gameobject
	public Transform Storegroup;// its in the scene gameobject
	/// <summary>
	/// Read once in Start: when it is true, the intro tweens are skipped and the upgrade page opens
	/// for the level after Leveltarget.currentlevel; Start and Menuup both clear it.
	/// </summary>
	public static bool islevelcomplete  = false;
	/// <summary>
	/// Set false in Start, and set true when a Level button or Levelplay opens the upgrade page.
	/// </summary>
	public static bool inupgrade  = false;
	public static bool inlevel = false;
	/// <summary>
	/// The selected train, kept between 1 and 5 by the Next and Previous checks; Awake resets it to
	/// 1 on every load of this scene.
	/// </summary>
	public static int Trainnumber;
	/// <summary>
	/// The level that Select loads; it is set by a Level button, or by Start after a completed
	/// level.
	/// </summary>
	public static int Levelnumber;
	/// <summary>
	/// True while the menu buttons are on screen; Menuup sets it and Menudown clears it. The Money
	/// button opens the store from the menu only when it is true.
	/// </summary>
	bool ismenu;
	/// <summary>
	/// In this class it is only set, to false, in Start; when it is true, the Money button opens
	/// the store over the upgrade page.
	/// </summary>
	public static bool isupgrade;
	/// <summary>
	/// Remembers which panel the store replaced, "Menudown" or "Upgradedown", so Storehome can
	/// bring that panel back; when it is empty, Storehome does nothing.
	/// </summary>
	string Lastfunction;
	/// <summary>
	/// Looked up by name in Start and reused for the cash label and its tweens.
	/// </summary>
	GameObject Cash;
	/// <summary>
	/// Counts Start calls; because it is static, it is not reset when the scene is loaded again.
	/// </summary>
	public static int showedtimes = 0;
	
	/// <summary>
	/// Awake runs before Start, so Trainnumber is already 1 when Start calls changeengine.
	/// </summary>
	void Awake() {
		Trainnumber = 1;
	}
	
	
	void Start() 
	{
		showedtimes +=1;
		audio.Play();
		// The Invoke delays below use scaled time, so a timeScale left at 0 would keep LevelComAd
		// and MenuAds from ever running.
		Time.timeScale = 1;
		// Must run before the Money and LevelsUnlocked keys are read, so a first launch reads
		// defaults rather than missing keys.
		Initiateplayerpref();// calling function
		Scaleguitextures();// calling function
		Cash = GameObject.Find("Cash");//  finding Cash object
		// Integer division: a screen 1280 pixels wide gives 1280/35 = 36.
		Cash.guiText.fontSize = Screen.width/35;// setting font size
		if(PromiseAdsManager.Instance) //checking if adds are available
		{
			PromiseAdsManager.Instance.ShowAd(GameState.MENU);	
		}
		Lastfunction = string.Empty;// setting up lastfunction
		GameObject.Find("Trainengines").GetComponent<Trainenginechange>().changeengine ();// changing engine
		inupgrade = false;// making inupgrade false
		inlevel = false;// making inlevel false
		// Stretches the background inset from the bottom left corner to the full screen size.
		GameObject.Find ("Menubg").guiTexture.pixelInset = new Rect(0,0,Screen.width,Screen.height);// setting menubg pixelinset
		// Normal arrival: the buttons slide to their viewport y positions with staggered delays,
		// with Footerdown and MenuTitle first at 1.75 s and Money last at 3 s.
		if(!islevelcomplete)
		{
			iTween.MoveTo(GameObject.Find("Play").gameObject,iTween.Hash("y",0.082f,"time",0.5,"delay",2.25,"easetype","easeOutExpo"));
			iTween.MoveTo(GameObject.Find("Settings").gameObject,iTween.Hash("y",0.082f,"time",0.5,"delay",2.5,"easetype","easeOutExpo"));
			iTween.MoveTo(GameObject.Find("Money").gameObject,iTween.Hash("y",0.92f,"time",0.5,"delay",3,"easetype","easeOutExpo"));
			iTween.MoveTo(GameObject.Find("Achievements").gameObject,iTween.Hash("y",0.065f,"time",0.5,"delay",2.50,"easetype","easeOutExpo"));
			iTween.MoveTo(GameObject.Find("Leaderboard").gameObject,iTween.Hash("y",0.065f,"time",0.5,"delay",2.75,"easetype","easeOutExpo"));	
			iTween.MoveTo(GameObject.Find("Moregames").gameObject,iTween.Hash("y",0.082f,"time",0.5,"delay",2.75,"easetype","easeOutExpo"));
			iTween.MoveTo(GameObject.Find("Footerup").gameObject,iTween.Hash("y",0.9f,"time",0.5,"delay",2.75,"easetype","easeOutExpo"));
			iTween.MoveTo(GameObject.Find("Footerdown").gameObject,iTween.Hash("y",0.09f,"time",0.5,"delay",1.75,"easetype","easeOutExpo"));
			iTween.MoveTo(GameObject.Find("MenuTitle").gameObject,iTween.Hash("y",0.55f,"time",0.5,"delay",1.75,"easetype","easeOutExpo"));
			iTween.MoveTo(Cash,iTween.Hash("y",0.99f,"time",0.5,"delay",2.85,"easetype","easeOutExpo"));	
			ismenu = true;
			isupgrade = false;
		}
		else
		{
			// Return from a completed level: the menu stays off screen, the upgrade page opens,
			// and Levelnumber points at the next level, e.g. currentlevel 2 gives 3. The flag is
			// then cleared so the next load shows the menu.
			Invoke("LevelComAd",0.64f);// calling function
			Upgradepage.mee.Upgradeup();// moving upgrde page up
			Levelnumber = Leveltarget.currentlevel+1;// storing next level number
			islevelcomplete = false;
		}
		Fadein();// calling function
		// Concatenating with an empty string turns the saved int into the label text.
		Cash.guiText.text = string.Empty + PlayerPrefs.GetInt(gameEnum.Money);// setting up cash text
		Invoke("MenuAds",0.4f);// calling function in delay
	}
	void Update()
	{
		// Only the frame in which the left button goes down counts, so holding it does not repeat
		// a click.
		if(Input.GetMouseButtonDown(0))// on pushing input
		{
			clickcontrol(Input.mousePosition);// calling function
		}
	}
	void LevelComAd() {
	}
	
	void BlurrBg() 
	{
	}
	void BlurrBg2() 
	{
	}
	
	/// <summary>
	/// Tests the press position against each button in turn. The checks are independent ifs, so one
	/// press acts on every button whose rectangle holds it. Each named object must exist and be
	/// active, since GameObject.Find returns only active objects and a null result here would
	/// throw.
	/// </summary>
	void clickcontrol(Vector2 pos)
	{
		if(GameObject.Find("Facebooks").guiTexture.HitTest(pos))//if facebook is hit
		{
			IntegerMoreGames.Share();// share game
		}
		if(GameObject.Find("Moregames").guiTexture.HitTest(pos))// if moregame is hit
		{
			if(PromiseAdsManager.Instance) PromiseAdsManager.Instance.ShowMoreGamesNew();// call show more games
		}
		if(GameObject.Find("Setmoregames").guiTexture.HitTest(pos))// if Setmoregames is  hit
		{
		}
		if(GameObject.Find("Upgrademoregames").guiTexture.HitTest(pos))// if upgrade moregame is hit
		{
			if(PromiseAdsManager.Instance) PromiseAdsManager.Instance.ShowMoreGamesNew();
		}
		if(GameObject.Find("Levelmoregames").guiTexture.HitTest(pos))//if levelmoregame is hit
		{
			if(PromiseAdsManager.Instance) PromiseAdsManager.Instance.ShowMoreGamesNew();
		}
		if(GameObject.Find("Storemoregames").guiTexture.HitTest(pos))//if storemoregame is hit
		{
			if(PromiseAdsManager.Instance) PromiseAdsManager.Instance.ShowMoreGamesNew();
		}
		// Opens the store over whichever panel is showing, and records in Lastfunction which panel
		// it moved away.
		if(GameObject.Find("Money").guiTexture.GetScreenRect().Contains(pos))// if money is hit
		{
			print ("moneyu"+ismenu);
			if(ismenu)
			{
				Menudown();// moving down menu
				Storepage.Instance.Storeup();// show up storepage
				ismenu = false;
				Lastfunction = "Menudown";// setting up last function
			}
			if(isupgrade)
			{
				Upgradepage.mee.Upgradedown();// move down upgradepage
				Storepage.Instance.Storeup();// move up storepage
				Lastfunction = "Upgradedown";// setting lastfunction
				print ("moneyu");
			}
		}
		// Undoes whatever Money did, then empties Lastfunction so a second press does nothing.
		if(GameObject.Find("Storehome").guiTexture.GetScreenRect().Contains(pos))
		{
			print ("moneyu"+ismenu);
			if(Lastfunction == "Upgradedown" )
			{
				Upgradepage.mee.Upgradeup();// move up upgradepage
				Storepage.Instance.Storedown();// move storepage below screen
				Lastfunction = string.Empty;
			}
			if(Lastfunction == "Menudown" )
			{
				Menuup();// move menu up
				Storepage.Instance.Storedown();// move storepage below screen
				Lastfunction = string.Empty;
			}
		}
		// Settings and Sethome swap the menu with the settings page; Play and Levelhome below do
		// the same for the level page.
		if(GameObject.Find("Settings").guiTexture.GetScreenRect().Contains(pos))// if settings is hit
		{
			Menudown();
			Settings.Instance.Settingsup();
		}
		if(GameObject.Find("Sethome").guiTexture.GetScreenRect().Contains(pos))
		{
			print ("Settingsss");
			Menuup();
			Settings.Instance.Settingsdown();
		}
		if(GameObject.Find("Play").guiTexture.GetScreenRect().Contains(pos))// if play is hit
		{
			Menudown();
			Levels.mee.Levelsup();
		}
		if(GameObject.Find("Levelhome").guiTexture.GetScreenRect().Contains(pos))// if levelhome is hit
		{
			Menuup();
			Levels.mee.Levelsdown();
		}
		// Opens the upgrade page without changing Levelnumber, so Select later loads the level
		// chosen last.
		if(GameObject.Find("Levelplay").guiTexture.GetScreenRect().Contains(pos))// level play is hit
		{
			inupgrade = true;
			Levels.mee.Levelsdown();
			Upgradepage.mee.Upgradeup();
			GameObject.Find("Trainengines").GetComponent<Trainenginechange>().changeengine();
		}
		// Level1 to Level10 respond only up to the saved LevelsUnlocked count: with 3 unlocked, a
		// press on Level4 is ignored.
		for(int i=1;i<=10;i++)
		{
			if(GameObject.Find("Level"+i).guiTexture.GetScreenRect().Contains(pos) && i<=PlayerPrefs.GetInt(gameEnum.LevelsUnlocked) )
			{
				Levelnumber = i;//storing level number
				inupgrade = true;
				Levels.mee.Levelsdown();// moving level down
				Upgradepage.mee.Upgradeup();//moving upgrade up
				print("Call Ad Here");
				Invoke("LevelComAd",1.2f);// calling function after delay
				GameObject.Find("Trainengines").GetComponent<Trainenginechange>().changeengine();// calling engine change function
			}
		}
		// Next and Previous step Trainnumber within 1 to 5 (e.g. at 5, Next does nothing), then
		// refresh the engine and bogies to match.
		if(GameObject.Find("Next").guiTexture.GetScreenRect().Contains(pos) && Trainnumber <5)// if Next is hit
		{
			Trainnumber ++;// incrementing train number
			GameObject.Find("Trainengines").GetComponent<Trainenginechange>().changeengine();// calling engine change function
			Bogiechange.mee.Changebogies();// calling bogiechange function
		}
		if(GameObject.Find("Previous").guiTexture.GetScreenRect().Contains(pos) && Trainnumber >1)// if previous is hit
		{
			Trainnumber --;// decreasing train number
			GameObject.Find("Trainengines").GetComponent<Trainenginechange>().changeengine();// engine change function
			Bogiechange.mee.Changebogies();// bogie change function
		}
		// Goes back from the upgrade page to level select; Levelnumber keeps its value.
		if(GameObject.Find("Upgradehome").guiTexture.HitTest(pos))// if upgradehome is hit
		{
			Upgradepage.mee.Upgradedown();//upgradepage down
			Levels.mee.Levelsup();//level page up
		}
		// Loads only while Select shows the texture named "Unlock"; the Loading scene gets the
		// level name, e.g. Levelnumber 4 gives "LEVEL4".
		if(GameObject.Find("Select").guiTexture.GetScreenRect().Contains(pos) && GameObject.Find("Select").guiTexture.texture.name=="Unlock")
		{//if words "Unlock" on select button hit
			loading.levelname = "LEVEL"+Levelnumber;//storing level number
			Application.LoadLevel("Loading");// loading loading level
		}
		// Slides LevelsDrag one screen left to x -1, dims Levelnext to 0.2 and raises
		// Levelprevious to 0.5; the Levelprevious branch reverses all three.
		if(GameObject.Find("Levelnext").guiTexture.GetScreenRect().Contains(pos))// if level next is hit
		{
			iTween.MoveTo(GameObject.Find("LevelsDrag").gameObject,iTween.Hash("x", -1,"time",0.5f,"delay",0.3,"easetype","easeOutElastic"));
			iTween.FadeTo (GameObject.Find("Levelprevious"), iTween.Hash("alpha", 0.5f,"time",0.2,"delay",0.2,"easetype","easeOutExpo"));
			iTween.FadeTo (GameObject.Find("Levelnext"), iTween.Hash("alpha", 0.2f,"time",0.2,"delay",0.2,"easetype","easeOutExpo"));
		}
		if(GameObject.Find("Levelprevious").guiTexture.GetScreenRect().Contains(pos))// if Levelpreview is hit
		{
			iTween.MoveTo (GameObject.Find ("LevelsDrag").gameObject, iTween.Hash ("x", 0, "time", 0.5f, "delay", 0.3, "easetype", "easeOutElastic"));
			iTween.FadeTo (GameObject.Find ("Levelprevious"), iTween.Hash ("alpha", 0.2f, "time", 0.2, "delay", 0.2, "easetype", "easeOutExpo"));
			iTween.FadeTo (GameObject.Find ("Levelnext"), iTween.Hash ("alpha", 0.5f, "time", 0.2, "delay", 0.2, "easetype", "easeOutExpo"));
		}
		// Trains 2 to 5 cost 25000, 50000, 75000 and 100000. Each is bought only when Money is
		// strictly above its price and its unlock string is not "true". For example, train 2 with
		// 30000 saved leaves 5000, while exactly 25000 buys nothing.
		if(GameObject.Find("Upgradebuy").guiTexture.GetScreenRect().Contains(pos))// if upgrade buy is hit
		{
			print ("In buy" + PlayerPrefs.GetInt(gameEnum.Money) +" train 2"+PlayerPrefs.GetString(gameEnum.Train2unlocked));
			if(Trainnumber == 2 && PlayerPrefs.GetInt(gameEnum.Money) > 25000  && PlayerPrefs.GetString(gameEnum.Train2unlocked) != "true"){
				print("In if");			
				PlayerPrefs.SetInt(gameEnum.Money, PlayerPrefs.GetInt(gameEnum.Money) -25000);	
				PlayerPrefs.SetString(gameEnum.Train2unlocked,"true");
				// The engine is refreshed first so the new unlock state shows, then the cash label
				// is updated with the reduced balance.
				GameObject.Find("Trainengines").GetComponent<Trainenginechange>().changeengine();
				Cash.guiText.text = string.Empty + PlayerPrefs.GetInt(gameEnum.Money);
			}
			if(Trainnumber == 3 && PlayerPrefs.GetInt(gameEnum.Money) > 50000 && PlayerPrefs.GetString(gameEnum.Train3unlocked) != "true")
			{
				PlayerPrefs.SetInt(gameEnum.Money, PlayerPrefs.GetInt(gameEnum.Money) -50000);
				PlayerPrefs.SetString(gameEnum.Train3unlocked, "true");
				GameObject.Find("Trainengines").GetComponent<Trainenginechange>().changeengine();
				Cash.guiText.text = string.Empty + PlayerPrefs.GetInt(gameEnum.Money);
			}
			
			if(Trainnumber == 4 && PlayerPrefs.GetInt(gameEnum.Money) > 75000 && PlayerPrefs.GetString(gameEnum.Train4unlocked) != "true")
			{
				PlayerPrefs.SetInt(gameEnum.Money, PlayerPrefs.GetInt(gameEnum.Money) -75000);
				PlayerPrefs.SetString(gameEnum.Train4unlocked, "true");
				GameObject.Find("Trainengines").GetComponent<Trainenginechange>().changeengine();
				Cash.guiText.text = string.Empty + PlayerPrefs.GetInt(gameEnum.Money);
			}
			
			if(Trainnumber == 5 && PlayerPrefs.GetInt(gameEnum.Money) > 100000 && PlayerPrefs.GetString(gameEnum.Train5unlocked) != "true") 
			{
				PlayerPrefs.SetInt(gameEnum.Money, PlayerPrefs.GetInt(gameEnum.Money) -100000);
				PlayerPrefs.SetString(gameEnum.Train5unlocked, "true");
				GameObject.Find("Trainengines").GetComponent<Trainenginechange>().changeengine();
				Cash.guiText.text = string.Empty + PlayerPrefs.GetInt(gameEnum.Money);
			}
		}
	}
	/// <summary>
	/// Slides the menu buttons back to on-screen viewport y values, which differ from Start's (Play
	/// goes to 0.13 rather than 0.082), and clears islevelcomplete.
	/// </summary>
	void Menuup()
	{
		ismenu = true;
		iTween.MoveTo(GameObject.Find("Play").gameObject,iTween.Hash("y",0.13f,"time",0.75,"delay",1.5,"easetype","easeOutExpo"));
		iTween.MoveTo(GameObject.Find("Settings").gameObject,iTween.Hash("y",0.13f,"time",0.75,"delay",1.75,"easetype","easeOutExpo"));
		iTween.MoveTo(GameObject.Find("Money").gameObject,iTween.Hash("y",0.92f,"time",0.75,"delay",1.75,"easetype","easeOutExpo"));
		iTween.MoveTo(GameObject.Find("Achievements").gameObject,iTween.Hash("y",0.065f,"time",0.75,"delay",1.75,"easetype","easeOutExpo"));
		iTween.MoveTo(GameObject.Find("Leaderboard").gameObject,iTween.Hash("y",0.065f,"time",0.75,"delay",1.75,"easetype","easeOutExpo"));	
		iTween.MoveTo(GameObject.Find("Moregames").gameObject,iTween.Hash("y",0.13f,"time",0.75,"delay",1.75,"easetype","easeOutExpo"));
		iTween.MoveTo(GameObject.Find("Footerup").gameObject,iTween.Hash("y",0.9f,"time",0.75,"delay",1.75,"easetype","easeOutExpo"));
		iTween.MoveTo(GameObject.Find("Footerdown").gameObject,iTween.Hash("y",0.14f,"time",0.75,"delay",1,"easetype","easeOutExpo"));
		iTween.MoveTo(GameObject.Find("MenuTitle").gameObject,iTween.Hash("y",0.55f,"time",0.75,"delay",1,"easetype","easeOutExpo"));
		iTween.MoveTo(Cash,iTween.Hash("y",0.99f,"time",0.5,"delay",2.85,"easetype","easeOutExpo"));	
		islevelcomplete  = false;
	}
	/// <summary>
	/// Sends each menu button to y -1.5 or 1.5 (MenuTitle to 1.9), outside the 0 to 1 viewport
	/// range, so they leave the screen. Each eases in over 0.25 s after a delay of 0.5 to 1 s.
	/// </summary>
	void Menudown()
	{
		print("Menu Down");
		ismenu = false;
		iTween.MoveTo(GameObject.Find("Play").gameObject,iTween.Hash("y",-1.5f,"time",0.25f,"delay",0.5,"easetype","easeInExpo"));
		iTween.MoveTo(GameObject.Find("Settings").gameObject,iTween.Hash("y",-1.5f,"time",0.25f,"delay",0.6,"easetype","easeInExpo"));
		iTween.MoveTo(GameObject.Find("Money").gameObject,iTween.Hash("y",1.5f,"time",0.25f,"delay",0.9,"easetype","easeInExpo"));
		iTween.MoveTo(GameObject.Find("Achievements").gameObject,iTween.Hash("y",-1.5f,"time",0.25f,"delay",0.6,"easetype","easeInExpo"));
		iTween.MoveTo(GameObject.Find("Leaderboard").gameObject,iTween.Hash("y",-1.5f,"time",0.25f,"delay",0.8,"easetype","easeInExpo"));	
		iTween.MoveTo(GameObject.Find("Moregames").gameObject,iTween.Hash("y",-1.5f,"time",0.25f,"delay",0.8,"easetype","easeInExpo"));
		iTween.MoveTo(GameObject.Find("Footerup").gameObject,iTween.Hash("y",1.5f,"time",0.25f,"delay",1,"easetype","easeInExpo"));
		iTween.MoveTo(GameObject.Find("Footerdown").gameObject,iTween.Hash("y",-1.5f,"time",0.25f,"delay",1,"easetype","easeInExpo"));
		iTween.MoveTo(GameObject.Find("MenuTitle").gameObject,iTween.Hash("y",1.9f,"time",0.25f,"delay",1,"easetype","easeInExpo"));
		iTween.MoveTo(Cash,iTween.Hash("y",1.5f,"time",0.25f,"delay",1,"easetype","easeInExpo"));	
	}
	/// <summary>
	/// Sets the starting transparency: Facebooks fades to half, while the level buttons, the level
	/// background and the upgrade controls fade to fully transparent within about 0.35 s.
	/// </summary>
	void Fadein()
	{
		iTween.FadeTo(GameObject.Find("Facebooks"),iTween.Hash("alpha",0.5f, "time",1f, "delay",0.01, "easetype","easeOutExpo"));
		iTween.FadeTo(GameObject.Find("Levelplay"),iTween.Hash("alpha",0f, "time",0.1f, "delay",0.25, "easetype","easeOutExpo"));
		iTween.FadeTo(GameObject.Find("Level1"),iTween.Hash("alpha",0f, "time",0.1f, "delay",0.1f, "easetype","easeOutExpo"));
		iTween.FadeTo(GameObject.Find("Level2"),iTween.Hash("alpha",0f, "time",0.1f, "delay",0.1f, "easetype","easeOutExpo"));
		iTween.FadeTo(GameObject.Find("Level3"),iTween.Hash("alpha",0f, "time",0.1f, "delay",0.1f, "easetype","easeOutExpo"));
		iTween.FadeTo(GameObject.Find("Level4"),iTween.Hash("alpha",0f, "time",0.1f, "delay",0.1f, "easetype","easeOutExpo"));
		iTween.FadeTo(GameObject.Find("Level5"),iTween.Hash("alpha",0f, "time",0.1f, "delay",0.1f, "easetype","easeOutExpo"));
		iTween.FadeTo(GameObject.Find("Level6"),iTween.Hash("alpha",0f, "time",0.1f, "delay",0.1f, "easetype","easeOutExpo"));
		iTween.FadeTo(GameObject.Find("Level7"),iTween.Hash("alpha",0f, "time",0.1f, "delay",0.1f, "easetype","easeOutExpo"));
		iTween.FadeTo(GameObject.Find("Level8"),iTween.Hash("alpha",0f, "time",0.1f, "delay",0.1f, "easetype","easeOutExpo"));
		iTween.FadeTo(GameObject.Find("Level9"),iTween.Hash("alpha",0f, "time",0.1f, "delay",0.1f, "easetype","easeOutExpo"));
		iTween.FadeTo(GameObject.Find("Level10"),iTween.Hash("alpha",0f, "time",0.1f, "delay",0.1f, "easetype","easeOutExpo"));
		iTween.FadeTo(GameObject.Find("Levelbg"),iTween.Hash("alpha",0f, "time",0.1f, "delay",0.1f, "easetype","easeOutExpo"));
		iTween.FadeTo(GameObject.Find("Select"),iTween.Hash("alpha",0f,"time",0.1f,"delay",0.1,"easetype","easeOutExpo"));
		iTween.FadeTo(GameObject.Find("Status"),iTween.Hash("alpha",0f,"time",0.1f,"delay",0.1,"easetype","easeOutExpo"));
		iTween.FadeTo(GameObject.Find("Next"),iTween.Hash("alpha",0f,"time",0.1f,"delay",0.1,"easetype","easeOutExpo"));
		iTween.FadeTo(GameObject.Find("Previous"),iTween.Hash("alpha",0f,"time",0.1f,"delay",0.1,"easetype","easeOutExpo"));
		iTween.FadeTo(GameObject.Find("Trainname"),iTween.Hash("alpha",0f,"time",0.1,"delay",0.1,"easetype","easeOutExpo"));
	}
	/// <summary>
	/// Writes a default only for keys that are missing, so saved progress survives. A first launch
	/// gets one unlocked level, train 1 as "true", trains 2 to 5 as "false" and 0 money; the
	/// purchase checks compare these strings against "true".
	/// </summary>
	void Initiateplayerpref()
	{
		if(!PlayerPrefs.HasKey(gameEnum.LevelsUnlocked))
		{
			PlayerPrefs.SetInt(gameEnum.LevelsUnlocked, 1);
		}
		if(!PlayerPrefs.HasKey(gameEnum.Train1unlocked))
		{
			PlayerPrefs.SetString(gameEnum.Train1unlocked, "true");
		}
		if(!PlayerPrefs.HasKey(gameEnum.Train2unlocked))
		{
			PlayerPrefs.SetString(gameEnum.Train2unlocked, "false");
		}
		if(!PlayerPrefs.HasKey(gameEnum.Train3unlocked))
		{
			PlayerPrefs.SetString(gameEnum.Train3unlocked, "false");
		}
		if(!PlayerPrefs.HasKey(gameEnum.Train4unlocked))
		{
			PlayerPrefs.SetString(gameEnum.Train4unlocked, "false");
		}
		if(!PlayerPrefs.HasKey(gameEnum.Train5unlocked))
		{
			PlayerPrefs.SetString(gameEnum.Train5unlocked, "false");
		}
		if(!PlayerPrefs.HasKey(gameEnum.Money))
		{
			PlayerPrefs.SetInt(gameEnum.Money, 0);
		}
	}
	
	/// <summary>
	/// Rescales each child GUITexture of the six groups the same way. The inset's current width and
	/// height go to Guitexscale.buttoncalculations together with 1280 and 720. The new inset,
	/// anchored at 0,0, takes Screen.width divided by the ydashval and zval values that call
	/// leaves. Every child needs a GUITexture.
	/// </summary>
	void Scaleguitextures()
	{
		foreach (Transform child in Menugroup) {// finding all props in menugroup
			Rect bg = child.guiTexture.pixelInset;
			Guitexscale.buttoncalculations(bg.width,bg.height,1280,720);
			child.guiTexture.pixelInset = new Rect(0,0,Screen.width/Guitexscale.ydashval,Screen.width/Guitexscale.zval);
		}
		foreach (Transform child in Settingsgroup) {// finding all props in Settingsgroup
			Rect bg = child.guiTexture.pixelInset;
			Guitexscale.buttoncalculations(bg.width,bg.height,1280,720);
			child.guiTexture.pixelInset = new Rect(0,0,Screen.width/Guitexscale.ydashval,Screen.width/Guitexscale.zval);
		}
		foreach (Transform child in Levelgroup) {// finding all props in Levelgroup
			Rect bg = child.guiTexture.pixelInset;
			Guitexscale.buttoncalculations(bg.width,bg.height,1280,720);
			child.guiTexture.pixelInset = new Rect(0,0,Screen.width/Guitexscale.ydashval,Screen.width/Guitexscale.zval);
		}
		foreach (Transform child in Upgradegroup) {// finding all props in Upgradegroup
			Rect bg = child.guiTexture.pixelInset;
			Guitexscale.buttoncalculations(bg.width,bg.height,1280,720);
			child.guiTexture.pixelInset = new Rect(0,0,Screen.width/Guitexscale.ydashval,Screen.width/Guitexscale.zval);
		}
		foreach (Transform child in Levelsparent) {// finding all props in Levelsparent
			Rect bg = child.guiTexture.pixelInset;
			Guitexscale.buttoncalculations(bg.width,bg.height,1280,720);
			child.guiTexture.pixelInset = new Rect(0,0,Screen.width/Guitexscale.ydashval,Screen.width/Guitexscale.zval);
		}
		foreach (Transform child in Storegroup) {// finding all props in Storegroup
			Rect bg = child.guiTexture.pixelInset;
			Guitexscale.buttoncalculations(bg.width,bg.height,1280,720);
			child.guiTexture.pixelInset = new Rect(0,0,Screen.width/Guitexscale.ydashval,Screen.width/Guitexscale.zval);
		}
	}
	
}
