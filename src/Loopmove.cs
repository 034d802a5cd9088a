using UnityEngine;

public class Loopmove : MonoBehaviour
{
	public float Speed = 60;
	public float Length = 600;
	
	Vector3 Startpos;
	float Travelled;
	
	void Start()
	{
		Startpos = transform.position;
	}
	
	/// <summary>
	/// Drives forward, and past Length starts again from where it began.
	/// </summary>
	void Update()
	{
		transform.Translate(Vector3.forward*Speed*Time.deltaTime);
		Travelled += Speed*Time.deltaTime;
		if(Travelled > Length)
		{
			transform.position = Startpos;
			Travelled = 0;
		}
	}
}
