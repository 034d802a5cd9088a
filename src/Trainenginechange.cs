using UnityEngine;

public class Trainenginechange : MonoBehaviour
{
	public Texture2D Lock;
	public Texture2D Unlock;
	
	/// <summary>
	/// Shows only the child named "Engine" plus the chosen train number, and opens Select when that
	/// train is bought.
	/// </summary>
	public void changeengine()
	{
		foreach(Transform engine in transform)
		{
			engine.gameObject.SetActive(engine.name == "Engine"+Menu.Trainnumber);
		}
		string[] Trainkeys = {gameEnum.Train1unlocked,gameEnum.Train2unlocked,gameEnum.Train3unlocked,gameEnum.Train4unlocked,gameEnum.Train5unlocked};
		if(PlayerPrefs.GetString(Trainkeys[Menu.Trainnumber-1]) == "true")
		{
			GameObject.Find("Select").guiTexture.texture = Unlock;
		}
		else
		{
			GameObject.Find("Select").guiTexture.texture = Lock;
		}
	}
}
