using UnityEngine;

/// <summary>
/// An obstacle that stays still until the bus has passed its trigger (bus1trig to bus4trig), then
/// moves through its points like waypoints.
/// </summary>
public class wpobstacle : waypoints {

	public static bool bus1trigger;
	public static bool bus2trigger;
	public static bool bus3trigger;
	public static bool bus4trigger;

	public int trigger = 1;

	void Start () {
		bus1trigger = false;
		bus2trigger = false;
		bus3trigger = false;
		bus4trigger = false;
	}

	void Update () {
		if((trigger == 1 && bus1trigger) || (trigger == 2 && bus2trigger) || (trigger == 3 && bus3trigger) || (trigger == 4 && bus4trigger))
		{
			move();
		}
	}
}
