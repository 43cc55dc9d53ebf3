using UnityEngine;

public enum JWheelType
{
	Front,
	Back,
	All
}

/// <summary>
/// One wheel of a JCar: its collider and whether it sits at the front or the back.
/// </summary>
[System.Serializable]
public class WheelData
{
	public WheelCollider col;
	public JWheelType place = JWheelType.Front;
}

/// <summary>
/// The car kit's car. Gear 0 is reverse (a negative ratio), 1 is first, up to the last ratio.
/// HandleMotor steers the front wheels and drives the wheels that wheelDrive names. It has no Awake
/// or Start, since JControlledCar's would hide them.
/// </summary>
public class JCar : MonoBehaviour
{
	public JWheelType wheelDrive = JWheelType.Back;
	public WheelData[] wheels;
	public float[] gearRatios = { -12f, 12f, 8f, 6f, 4.5f };
	public float torque = 10f;
	public float maxSteer = 30f;

	int currentGear = 1;
	float totalDistance;

	/// <summary>
	/// The last inputs given to HandleMotor, kept for JRecordRoute.
	/// </summary>
	public float steer;
	public float accel;

	public int CurrentGear
	{
		get { return currentGear; }
	}

	public void ShiftUp()
	{
		if (currentGear < gearRatios.Length - 1)
		{
			currentGear++;
		}
	}

	public void ShiftDown()
	{
		if (currentGear > 0)
		{
			currentGear--;
		}
	}

	bool IsDriven(WheelData wheel)
	{
		return wheelDrive == JWheelType.All || wheelDrive == wheel.place;
	}

	public void HandleMotor(float steer, float accel)
	{
		this.steer = steer;
		this.accel = accel;
		foreach (WheelData wheel in wheels)
		{
			if (wheel.place == JWheelType.Front)
			{
				wheel.col.steerAngle = steer * maxSteer;
			}
			if (IsDriven(wheel))
			{
				wheel.col.motorTorque = accel * gearRatios[currentGear] * torque;
			}
		}
	}

	/// <summary>
	/// The driven wheels' mean rpm through the current gear's ratio.
	/// </summary>
	public float MotorRPM
	{
		get
		{
			float rpm = 0;
			int n = 0;
			foreach (WheelData wheel in wheels)
			{
				if (IsDriven(wheel))
				{
					rpm += wheel.col.rpm;
					n++;
				}
			}
			return n == 0 ? 0 : Mathf.Abs(rpm / n * gearRatios[currentGear]);
		}
	}

	public bool MotorRunning
	{
		get { return MotorRPM > 0; }
	}

	public float CurrentSpeed
	{
		get { return rigidbody.velocity.magnitude; }
	}

	public float TotalDistance
	{
		get { return totalDistance; }
	}

	void FixedUpdate()
	{
		totalDistance += rigidbody.velocity.magnitude * Time.deltaTime;
	}
}
