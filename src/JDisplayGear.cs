/*
 * Eases a gear needle a fifth of the way each frame toward CurrentGear times -36 degrees, so gear
 * 3 settles at -108.
 */
using UnityEngine;

public class JDisplayGear : MonoBehaviour
{
	public JCar car;
	public float factor = -36;
	
	float reading;
	
	void Start()
	{
	}
	
	void Update()
	{
		reading = 0.8f * reading + 0.2f * car.CurrentGear * factor;
		transform.localRotation = Quaternion.Euler(reading, 0, 0);
	}
}
