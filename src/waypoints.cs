using UnityEngine;

/// <summary>
/// Moves its object through its points at speed; islanded is set once it reaches the last one.
/// </summary>
public class waypoints : MonoBehaviour {

	public static bool islanded;
	public Transform[] points;
	public float speed = 5f;

	int current;

	void Update () {
		if(move())
		{
			islanded = true;
		}
	}

	/// <summary>
	/// One frame's step toward the current point. True on the frame the last point is reached.
	/// </summary>
	protected bool move()
	{
		if(current >= points.Length)
		{
			return false;
		}
		transform.position = Vector3.MoveTowards(transform.position, points[current].position, speed * Time.deltaTime);
		if(transform.position == points[current].position)
		{
			current++;
			return current == points.Length;
		}
		return false;
	}
}
