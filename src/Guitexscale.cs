/*
 * Turns a button's width and height, a page resolution and a minimum screen size into the public
 * statics ydashval and zval; the helpers hand results to each other through statics, so their call
 * order matters.
 */
using UnityEngine;

internal class Guitexscale : MonoBehaviour
{
	
    private static float xval;
    private static float xdashval;
    public static float ydashval;
    public static float zval;
   
    private static void xfun (float buttonwidth,float buttonheight){
      xval=buttonwidth/buttonheight;
    }
    
     private static void xdashfun (float buttonwidth,float pageres,float minscreen){
        xdashval=buttonwidth*(minscreen)/(pageres); 

    }

    private static void ydashfun (float minscreen,float xdashval){
        ydashval=minscreen/xdashval;
        
    }
    
     private static void zfun (){
        zval=xval*ydashval;
    }
    
    /// <summary>
    /// With width 200, height 100, pageres 1000 and minscreen 500 this gives ydashval 5 and zval
    /// 10, which are pageres over width and pageres over height.
    /// </summary>
    public  static void buttoncalculations (float buttonwidth,float buttonheight,float pageres,float minscreen){
        xfun(buttonwidth,buttonheight);
        xdashfun(buttonwidth,pageres,minscreen);
        ydashfun(minscreen,xdashval);
        zfun();
    }

}
