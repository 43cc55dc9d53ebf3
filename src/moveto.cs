using UnityEngine;

/// <summary>
/// A stop's waiting passengers. Once the bus holds at their stop they walk to the bus door while the
/// camera shows them, and are hidden there (boarded).
/// </summary>
public class moveto : MonoBehaviour {

	public static bool dest1crowd;
	public int stop = 1;
	public Transform target;
	public float speed = 2f;

	void Start () {
		if(!target)
		{
			target = GameObject.Find("doorclose").transform;
		}
	}

	void Update () {
		if((stop == 1 && JControlledCar.dest1move) || (stop == 2 && JControlledCar.dest2move) || (stop == 3 && JControlledCar.dest3move))
		{
			dest1crowd = true;
			JControlledCar.passcamera = true;
			transform.position = Vector3.MoveTowards(transform.position, target.position, speed * Time.deltaTime);
			if(transform.position == target.position)
			{
				gameObject.SetActive(false);
			}
		}
	}
}
