/*
 * Fades this object's material alpha in a repeating cycle. FadeTime falls from its start value to
 * 1, rises to 4.9, then falls again, and its ratio to the starting value is mapped onto alpha each
 * frame.
 */
using UnityEngine;


public class _boost : MonoBehaviour
{
    float FadeMax;
    public float FadeTime = 2.0f;
    public float Timerepeat;
    bool fadein = false;
    bool fadeout = false;


    // Use this for initialization
    void Start()
    {
 
		// Keeps the starting FadeTime (2 by default) as the divisor, so the ratio is 1 at the
		// start.
		FadeMax = FadeTime;
       

        fadein = true;

    }

    // Update is called once per frame
    void Update()
    {

     
        fadeIn();

    }

 

    void fadeIn()
    {


        Color alpha = transform.renderer.material.color;
        // InverseLerp clamps to 0..1. For example, with FadeMax 2 and Timerepeat 2, a FadeTime of
        // 1 gives 0.5/2 = 0.25 alpha, and FadeTime 4 or more gives 1.
        alpha.a = Mathf.InverseLerp(0, Timerepeat, FadeTime / FadeMax);
        transform.renderer.material.color = alpha;

        if (fadein)
        {
            // The rate is 10 units per second, so the drop from 2 to 1 takes about 0.1 s.
            FadeTime -= Time.deltaTime*10f;
            if (FadeTime <= 1.0f)
            {

                fadein = false;
            }
        }
        else
        {

            FadeTime += Time.deltaTime*10f;
            if (FadeTime >= 4.9f)
            {
                fadein = true;

            }

        }
        




    }














}
