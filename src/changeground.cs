/*
 * Each frame, picks the ground texture from Menu.inlevel. In a level it loads Levelspage tiled
 * 5×5; otherwise it loads Grass tiled 50×50.
 */
using UnityEngine;

public class changeground : MonoBehaviour
{


    // Use this for initialization
    void Start()
    {

       

    }

    // Update is called once per frame
    void Update()
    {
        if (Menu.inlevel)
        {
            // Resources.Load runs on every Update, not only when Menu.inlevel changes.
            this.transform.renderer.material.mainTexture = Resources.Load("Levelspage") as Texture2D;
            this.transform.renderer.material.mainTextureScale = new Vector2(5, 5);

        }
        else
        {
            this.transform.renderer.material.mainTexture = Resources.Load("Grass") as Texture2D;
            this.transform.renderer.material.mainTextureScale = new Vector2(50, 50);

        }


    }






}
