/*
 * Eases an RPM needle about the y axis toward MotorRPM times 0.0372, so 3000 rpm settles near
 * 111.6 degrees. While the motor is off it eases toward 0.
 */
using UnityEngine;

public class JDisplayRPM : MonoBehaviour
{
	public JCar car;
	public float factor = 0.0372f;

	float reading;
	
	void Start()
	{
	}
	
	void Update()
	{
		reading = 0.8f * reading + 0.2f * (car.MotorRunning ? car.MotorRPM * factor : 0f); 
		transform.localRotation = Quaternion.Euler(0, reading, 0);
	}
}
