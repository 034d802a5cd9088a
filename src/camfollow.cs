using UnityEngine;

public class camfollow : MonoBehaviour
{
	public static int camview;
	public static float angle;
	
	public float Height = 8;
	public float Distance = 20;
	
	/// <summary>
	/// Stands behind and above the train; Camcheck's views 4 and 5 turn round it, each its own way.
	/// </summary>
	void Update()
	{
		Transform train = GameObject.FindWithTag("Playerbody").transform;
		Vector3 offset = new Vector3(0,Height,-Distance);
		if(camview == 4 || camview == 5)
		{
			angle += Time.deltaTime;
			float turn = camview == 4 ? angle : -angle;
			offset = new Vector3(Mathf.Sin(turn)*Distance,Height,-Mathf.Cos(turn)*Distance);
		}
		transform.position = train.position + offset;
		transform.LookAt(train);
	}
}
