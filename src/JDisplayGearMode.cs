/*
 * Eases a mode needle toward 0 degrees in automatic and 35 in manual, closing a fifth of the gap
 * per frame.
 */
using UnityEngine;

public class JDisplayGearMode : MonoBehaviour
{
	public JControlledCar car;
	public float factor = 35;
	
	float reading;
	
	void Start()
	{
	}
	
	void Update()
	{
		reading = 0.8f * reading + 0.2f * (car.automatic ? 0 : 1) * factor;
		transform.localRotation = Quaternion.Euler(reading, 0, 0);
	}
}
