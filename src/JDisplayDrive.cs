/*
 * Eases a drive-type dial a fifth of the way each frame toward 0, 51 or 102 degrees for Front, All
 * or Back drive.
 */
using UnityEngine;

public class JDisplayDrive : MonoBehaviour
{
	public JCar car;
	public float factor = 51;

	float reading;
	
	void Start()
	{
	}

	void Update()
	{
		int i = 0;
		switch (car.wheelDrive)
		{
			case JWheelType.Front:
				i = 0;
				break;
			case JWheelType.Back:
				i = 2;
				break;
			case JWheelType.All:
				i = 1;
				break;
		}
		reading = 0.8f * reading + 0.2f * i * factor;
		transform.localRotation = Quaternion.Euler(reading, 0, 0);
	}
}
