using UnityEngine;

/// <summary>
/// The on-screen steering wheel. A drag that starts on it turns wheelAngle (degrees, clockwise
/// positive) by the angle the pointer sweeps round its centre; released, it goes back to 0. The
/// Left and Right arrow keys turn it too.
/// </summary>
public class steerworking : MonoBehaviour {

	public static float wheelAngle;
	public float keySpeed = 200f;

	bool dragging;
	float lastAngle;

	void Start () {
		wheelAngle = 0;
	}

	float pointerAngle()
	{
		Vector2 d = (Vector2)Input.mousePosition - guiTexture.GetScreenRect().center;
		return Mathf.Atan2(d.y, d.x) * Mathf.Rad2Deg;
	}

	void Update () {
		if(Input.GetMouseButtonDown(0) && guiTexture.HitTest(Input.mousePosition))
		{
			dragging = true;
			lastAngle = pointerAngle();
		}
		if(!Input.GetMouseButton(0))
		{
			dragging = false;
		}

		if(dragging)
		{
			float a = pointerAngle();
			wheelAngle -= Mathf.DeltaAngle(lastAngle, a);
			lastAngle = a;
		}
		else if(Input.GetKey(KeyCode.LeftArrow))
		{
			wheelAngle -= keySpeed * Time.deltaTime;
		}
		else if(Input.GetKey(KeyCode.RightArrow))
		{
			wheelAngle += keySpeed * Time.deltaTime;
		}
		else
		{
			wheelAngle = 0;
		}
	}
}
