using UnityEngine;

/// <summary>
/// A course of ports passed in order by who. Port 0 is start and finish: passing it spawns a ghost
/// of the lap before, when a spawner is set.
/// </summary>
public class JFinish : MonoBehaviour
{
	public Rigidbody who;
	public JPort[] ports;
	public JSpawnGhosts spawner;

	int next;

	public bool PassPort(int nr)
	{
		if (nr != next)
		{
			return false;
		}
		if (nr == 0 && spawner)
		{
			spawner.DoSpawn();
		}
		next = (next + 1) % ports.Length;
		return true;
	}

	public Vector3 Target()
	{
		return ports[next].transform.position;
	}
}
