// Stand-in for the ads and share services: each reports on the console what it would show.
using UnityEngine;

public enum GameState { MENU, LEVEL_COMPLETE, LEVEL_FAIL }

public class PromiseAdsManager : MonoBehaviour
{
	static PromiseAdsManager instance;
	static bool removed;

	/// Makes itself on first use.
	public static PromiseAdsManager Instance
	{
		get
		{
			if (instance == null) instance = new GameObject("PromiseAdsManager").AddComponent<PromiseAdsManager>();
			return instance;
		}
	}

	public void ShowAd(GameState state) { if (!removed) Debug.Log("ad: " + state); }
	public void ShowMoreGamesNew() { Debug.Log("ad: more games"); }
	public void RemoveAds() { removed = true; Debug.Log("ad: ads removed"); }
}

public static class IntegerMoreGames
{
	public static void Share() { Debug.Log("share: the game shared"); }
}
