/*
 * Shows the level-failed screen unless the stored completion flag reads "true". It marks the level
 * as failed, moves the driving controls aside, and scales and animates the menu textures. It
 * requests an ad after a short delay, and then tests each mouse press against the Home, Moregames
 * and Restart rectangles.
 */
using UnityEngine;

public class Levelfail : MonoBehaviour {
	void Start () {
        if (PlayerPrefs.GetString("isLevelCompleted") != "true")
        {
            // Levelcomplete's Start requires this flag to read "false", so the complete screen
            // will not show while it stays set.
            PlayerPrefs.SetString("isLevelFailed", "true");
            // An x of 10 lies far beyond the 0 to 1 range used by the GUI tweens below.
            GameObject.Find("Left").transform.position = new Vector3(10, 0, 0);
            GameObject.Find("Accel").transform.position = new Vector3(10, 0, 0);
            GameObject.Find("Right").transform.position = new Vector3(10, 0, 0);
            GameObject.Find("Basetexture").transform.position = new Vector3(10, 0, 0);
            // Unlike Levelcomplete, the textures scaled here are this object's own children.
            foreach (Transform t in transform)
            {
                Guitexscale.buttoncalculations(t.guiTexture.pixelInset.width, t.guiTexture.pixelInset.height, 1280, 720);
                t.guiTexture.pixelInset = new Rect(0, 0, Screen.width / Guitexscale.ydashval, Screen.width / Guitexscale.zval);
            }





            GameObject.Find("Bg").guiTexture.pixelInset = new Rect(0, 0, Screen.width, Screen.height);
            iTween.MoveTo(GameObject.Find("Title").gameObject, iTween.Hash("y", 0.71, "time", 0.1f, "delay", 0.1, "easetype", "easeOutExpo"));
            iTween.MoveTo(GameObject.Find("Home").gameObject, iTween.Hash("y", 0.415, "time", 0.1f, "delay", 0.15, "easetype", "easeOutExpo"));
            iTween.MoveTo(GameObject.Find("Moregames").gameObject, iTween.Hash("y", 0.28, "time", 0.1f, "delay", 0.18, "easetype", "easeOutExpo"));
            iTween.MoveTo(GameObject.Find("Restart").gameObject, iTween.Hash("y", 0.55, "time", 0.1f, "delay", 0.17, "easetype", "easeOutExpo"));
            iTween.FadeTo(GameObject.Find("Bg").gameObject, iTween.Hash("alpha", 0.5, "time", 0.1f, "delay", 0.12, "easetype", "easeOutExpo"));
            
            // This delay is longer than the complete screen's 0.04 seconds, and the tweens above
            // start between 0.1 and 0.18 seconds.
            Invoke("delayrunaction", 0.2f);
        }
	}
    void delayrunaction()
    {
        if (PromiseAdsManager.Instance)
        {
            PromiseAdsManager.Instance.ShowAd(GameState.LEVEL_FAIL);
        }
        print(" add in Level Fail");
    }
    void Update()
    {
        if (Input.GetMouseButtonDown(0))
        {
            clickcontrol(Input.mousePosition);

        }
    }

    void clickcontrol(Vector2 pos)
    {
        if (GameObject.Find("Home").guiTexture.GetScreenRect().Contains(pos))
        {
           
            Application.LoadLevel("Menu");
        }
        if (GameObject.Find("Moregames").guiTexture.GetScreenRect().Contains(pos))
        {
            if (PromiseAdsManager.Instance) PromiseAdsManager.Instance.ShowMoreGamesNew();
        }
        if (GameObject.Find("Restart").guiTexture.GetScreenRect().Contains(pos))
        {
            print("replay clicked");
            // Reloads whichever scene is currently loaded instead of building a level name.
            Application.LoadLevel(Application.loadedLevelName);
        }
    }
}
