/*
 * Points a speed needle at CurrentSpeed times 1.2 degrees and rolls odometer dials from
 * TotalDistance, starting at the hundreds digit.
 */
using UnityEngine;

public class JDisplaySpeed : MonoBehaviour
{
	public JCar car;
	public Transform[] dials;
	public float factor = 1.2f;
	
	void Start()
	{
	}
	
	void Update()
	{
		transform.localRotation = Quaternion.Euler(0, car.CurrentSpeed * factor, 0);
		
		int v = (int)car.TotalDistance;
		if (v < 0)
		{
			v = 100000000 + v;
		}
		int carry = v % 100;
		
		v = v / 100;
		
		for (int i = 0; i < dials.Length; i++)
		{
			int d = v % 10;
			// Each digit is 36 degrees. The last two digits roll a dial only while every lower
			// dial shows 9, so 1995 puts the first dial at 358.2 and the second at 70.2.
			float r = (d + carry * 0.01f) * 36;
			if (d < 9)
			{
				carry = 0;
			}
			v = v / 10;
			dials[i].localRotation = Quaternion.Euler(-r, 0, 0);
		}
	}
}
