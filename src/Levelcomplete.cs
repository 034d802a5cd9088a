/*
 * Shows the level-complete screen only when stored flags say the level was won and not failed. It
 * scales the child GUI textures, animates the panels and buttons into place, and fills in the
 * level and total scores. It then adds the total to the stored money, may unlock the next level,
 * and requests an ad a moment later. Afterwards, Update passes each mouse press to clickcontrol,
 * which tests it against the button rectangles and loads scenes or starts the share and more-games
 * actions.
 */
using UnityEngine;


public class Levelcomplete : MonoBehaviour {
    /// <summary>
    /// Parent object whose children are resized to the screen in Start.
    /// </summary>
    public Transform Levelgroup;
    GameObject Levelscore;
    GameObject Totalscore;
	void Start () {
	    // Both flags are string prefs, so isLevelFailed must hold the exact text "false"; a
	    // missing key returns an empty string and does not match.
	    if(PlayerPrefs.GetString("isLevelCompleted")=="true"&&PlayerPrefs.GetString("isLevelFailed")=="false")
        {
            audio.Play();
            Levelscore =GameObject.Find("Levelscore");
            Totalscore = GameObject.Find("Totalscore");
            foreach(Transform t in Levelgroup)
            {
                // buttoncalculations receives each texture's inset size against a 1280x720
                // reference. The new inset then takes its width and height from Screen.width
                // divided by ydashval and by zval.
                Guitexscale.buttoncalculations(t.guiTexture.pixelInset.width, t.guiTexture.pixelInset.height, 1280, 720);
                t.guiTexture.pixelInset = new Rect(0, 0, Screen.width / Guitexscale.ydashval, Screen.width / Guitexscale.zval);
            }
              iTween.FadeTo(GameObject.Find("Bg").gameObject, iTween.Hash("alpha", 0.5, "time", 0.1f, "delay", 0.1, "easetype", "easeInExpo"));
            iTween.MoveTo(GameObject.Find("Footerup").gameObject, iTween.Hash("y", 0.9, "time", 0.1, "delay", 0.1, "easetype", "easeOutExpo"));
            iTween.MoveTo(GameObject.Find("Footerdown").gameObject, iTween.Hash("y", 0.02, "time", 0.1, "delay", 0.1, "easetype", "easeOutExpo"));
            
            iTween.MoveTo(GameObject.Find("Next").gameObject, iTween.Hash("y", 0.08, "time", 0.1, "delay", 0.15, "easetype", "easeOutExpo"));
            iTween.MoveTo(GameObject.Find("Moregames").gameObject, iTween.Hash("y", 0.08, "time", 0.1, "delay", 0.15, "easetype", "easeOutExpo"));
            iTween.MoveTo(GameObject.Find("Restart").gameObject, iTween.Hash("y", 0.08, "time", 0.1, "delay", 0.15, "easetype", "easeOutExpo"));
            iTween.MoveTo(GameObject.Find("Scorepopup").gameObject, iTween.Hash("y", 0.36, "time", 0.1, "delay", 0.15, "easetype", "easeOutExpo"));
            iTween.MoveTo(GameObject.Find("Gametext").gameObject, iTween.Hash("y", 0.55, "time", 0.1, "delay", 0.15, "easetype", "easeOutExpo"));

            iTween.MoveTo(GameObject.Find("Facebookl").gameObject, iTween.Hash("y", 0.345, "time", 0.1, "delay", 0.15, "easetype", "easeOutExpo"));
            
          
            GameObject.Find("Bg").guiTexture.pixelInset = new Rect(0, 0, Screen.width, Screen.height);
            iTween.MoveTo(Levelscore, iTween.Hash("x", 0.83, "time", 0.1, "delay", 0.1, "easetype", "easeOutExpo"));
            iTween.MoveTo(Totalscore, iTween.Hash("x", 0.83, "time", 0.1, "delay", 0.1, "easetype", "easeOutExpo"));
            // Font size follows screen width, so a screen 1280 pixels wide gives size 25.
            Levelscore.guiText.fontSize = Screen.width/50;
            Totalscore.guiText.fontSize = Screen.width / 50;
            Levelscore.guiText.text = "" + Leveltarget.mee.Levelscore;
            // Unlocks only when the finished level is the newest unlocked one, so replaying an
            // earlier level adds nothing.
            if(Leveltarget.currentlevel==PlayerPrefs.GetInt(gameEnum.LevelsUnlocked))
            {
                PlayerPrefs.SetInt(gameEnum.LevelsUnlocked, PlayerPrefs.GetInt(gameEnum.LevelsUnlocked) + 1);
            }
            float total = 0;
            // A Finishedtime above half of Timeseconds earns 2.5 times the level score, otherwise
            // 2 times. For example, score 100 with Finishedtime 40 and Timeseconds 60 gives 250.
            if (Leveltarget.mee.Finishedtime > Leveltarget.mee.Timeseconds / 2) { total = Leveltarget.mee.Levelscore * 2.5f; }
            else { total = Leveltarget.mee.Levelscore * 2f; }
            Totalscore.guiText.text = "" + total;
            // The float total is truncated to an int before it is added to the stored money.
            PlayerPrefs.SetInt(gameEnum.Money, PlayerPrefs.GetInt(gameEnum.Money) + (int)total);
            Invoke("delayrunaction", 0.04f);
        }
        
	}
    void delayrunaction()
    {
        if (PromiseAdsManager.Instance)
        {
            PromiseAdsManager.Instance.ShowAd(GameState.LEVEL_COMPLETE);
        }
        print(" add in Level complete");
    }
    void submitScore()
    { }
    void Update()
    {
        if (Input.GetMouseButtonDown(0))
        {
            clickcontrol(Input.mousePosition);
        }
    }
    void clickcontrol(Vector2 pos)
    {
        // The checks are separate ifs, so a press over overlapping buttons triggers every one it
        // lands in.
        if (GameObject.Find("Next").guiTexture.GetScreenRect().Contains(pos))
        {
            // Level 10 clears islevelcomplete before going to the menu; every other level sets it.
            if (Leveltarget.currentlevel != 10) { Menu.islevelcomplete = true; }
            else { Menu.islevelcomplete = false; }
            
            Application.LoadLevel("Menu");
        }
        if (GameObject.Find("Restart").guiTexture.GetScreenRect().Contains(pos))
        {
            // Reloads the level by scene name, so level 3 loads "LEVEL3".
            Application.LoadLevel("LEVEL" + Leveltarget.currentlevel);
        }
        // This button uses the texture's HitTest instead of its screen rectangle.
        if (GameObject.Find("Facebookl").guiTexture.HitTest(pos))
        {
            IntegerMoreGames.Share();
            
        }
        if (GameObject.Find("Moregames").guiTexture.GetScreenRect().Contains(pos))
        {
            if (PromiseAdsManager.Instance) PromiseAdsManager.Instance.ShowMoreGamesNew();
           
        }
    }
 }
