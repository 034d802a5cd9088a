using UnityEngine;

public class Leveltarget : MonoBehaviour
{
	public static Leveltarget mee;
	public static int currentlevel;
	
	public int Levelscore;
	public float Timeseconds;
	public int Stations = 3;
	public GameObject Levelcompletepopup;
	public GameObject Levelfailpopup;
	/// <summary>
	/// Seconds of Timeseconds left; it stops counting when the level ends.
	/// </summary>
	public float Finishedtime;
	
	bool isended;
	
	void Awake()
	{
		mee = this;
	}
	
	void Start()
	{
		currentlevel = Menu.Levelnumber;
		PlayerPrefs.SetString("isLevelCompleted","false");
		PlayerPrefs.SetString("isLevelFailed","false");
		Finishedtime = Timeseconds;
	}
	
	void Update()
	{
		if(!isended)
		{
			Finishedtime -= Time.deltaTime;
			if(Finishedtime < 0)
			{
				Finishedtime = 0;
			}
		}
	}
	
	/// <summary>
	/// Completes the level once every station is counted, unless it has already ended.
	/// </summary>
	public void Checklevelcomplete()
	{
		if(Move.finishcount >= Stations && !isended)
		{
			isended = true;
			PlayerPrefs.SetString("isLevelCompleted","true");
			Levelcompletepopup.SetActive(true);
		}
	}
	
	public void Checkcrash()
	{
		if(!isended)
		{
			isended = true;
			Levelfailpopup.SetActive(true);
		}
	}
}
