/*
 * Grants in-app purchase rewards. Start subscribes purchaseSucessEvent to GoogleIAB's
 * purchase-success event, and each purchase's product id is matched by position against allSkus.
 * Slot 0 removes ads, slot 1 unlocks levels and slot 2 unlocks four trains through PlayerPrefs.
 */
using UnityEngine;

public class IntegerInApps : MonoBehaviour {

    public string[] allSkus;
    private static IntegerInApps _instance;

    public static IntegerInApps Instance
    {
        get
        {
            // The scene is searched only while the cached reference is null, so this returns null
            // if no such component exists.
            if (_instance == null)
            {
                _instance = GameObject.FindObjectOfType<IntegerInApps>();
            }

            return _instance;
        }
    }
    public string key;

    void Start () {
        GoogleIAB.purchaseSucceededEvent += purchaseSucessEvent;

	}
    public void purchaseSucessEvent(GooglePurchase purchase)
    {
        Debug.Log("Purchased successfully");
        // An id matching none of the earlier entries is compared up to allSkus[5], so the array
        // then needs six entries.
        if (purchase.productId == allSkus[0])
        {
            PromiseAdsManager.Instance.RemoveAds();
        }
        else if (purchase.productId == allSkus[1])
        {
            // Sets a fixed 11 instead of adding to it, so a repeated purchase leaves the same
            // value.
            PlayerPrefs.SetInt(gameEnum.LevelsUnlocked, 11);
        }
        else if (purchase.productId == allSkus[2])
        {
            PlayerPrefs.SetString(gameEnum.Train2unlocked, "true");
            PlayerPrefs.SetString(gameEnum.Train3unlocked, "true");
            PlayerPrefs.SetString(gameEnum.Train4unlocked, "true");
            PlayerPrefs.SetString(gameEnum.Train5unlocked, "true");
        }
        else if (purchase.productId == allSkus[3])
        {
            
        }
        else if (purchase.productId == allSkus[4])
        {
        }
        else if (purchase.productId == allSkus[5])
        {
        }
    }
}
