/*
 * Holds shared static string values used as setting names, such as score, unlocked levels, trains
 * 1–5, no-ads and coins. The coins name is "coinscollected", not "Money". gplusclicked holds the
 * text "false", not a bool.
 */
using UnityEngine;

public class gameEnum : MonoBehaviour 
{
	
	
    public gameEnum()
    {
    }
	
	

	static public string Score = "Score";
    static public string LevelsUnlocked = "LevelsUnlocked";
    static public string Train1unlocked = "Train1";
    static public string Train2unlocked = "Train2";
    static public string Train3unlocked = "Train3";
    static public string Train4unlocked = "Train4";
    static public string Train5unlocked = "Train5";
	
	 static public string NoAds = "NoAds";
	
    static public string gplusclicked = "false";
    static public string Money = "coinscollected";
    void Start()
    {
    }


}
