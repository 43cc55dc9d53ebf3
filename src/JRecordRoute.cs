using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// One recorded physics step of a car.
/// </summary>
public class JCarPoint
{
	public Vector3 pos;
	public Quaternion rot;
	public Vector3 vel;
	public float steer;
	public float accel;
	public int gear;
}

/// <summary>
/// Records its car every physics step; each step's stamp is its place in the history.
/// </summary>
public class JRecordRoute : MonoBehaviour
{
	public JCar car;

	List<JCarPoint> history = new List<JCarPoint>();

	void FixedUpdate()
	{
		JCarPoint point = new JCarPoint();
		point.pos = car.transform.localPosition;
		point.rot = car.transform.localRotation;
		point.vel = car.rigidbody.velocity;
		point.steer = car.steer;
		point.accel = car.accel;
		point.gear = car.CurrentGear;
		history.Add(point);
	}

	/// <summary>
	/// The latest stamp, -1 before the first step.
	/// </summary>
	public int GetPos()
	{
		return history.Count - 1;
	}

	public bool IsValid(int stamp)
	{
		return stamp >= 0 && stamp < history.Count;
	}

	public JCarPoint GetHistory(int stamp)
	{
		return history[stamp];
	}
}
