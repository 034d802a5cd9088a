using UnityEngine;

/// <summary>
/// Holds four Inspector scene flags; Start and OnGui have empty bodies.
/// </summary>
public class TestScenes : MonoBehaviour
{
	public bool isMenu     = false;
	public bool isLF       = false;
	public bool isLC       = false;
	public bool isIngame   = false;
	
	void  Start (){
}
void  OnGui (){
}
}
