using UnityEngine;

/// <summary>
/// The gear lever. A swipe that starts on it sets swipegear (down: reverse) or isright (right: the
/// stronger forward pull); a tap without a swipe toggles park. Its texture shows the lever.
/// </summary>
public class changetexture : MonoBehaviour {

	public static bool swipegear;
	public static bool park;
	public static bool isright;

	public Texture2D forwardTex;
	public Texture2D reverseTex;
	public float minSwipe = 30f;

	bool swiping;
	Vector2 startPos;

	void Start () {
		swipegear = false;
		park = false;
		isright = false;
		guiTexture.texture = forwardTex;
	}

	void Update () {
		if(Input.GetMouseButtonDown(0) && guiTexture.HitTest(Input.mousePosition))
		{
			swiping = true;
			startPos = Input.mousePosition;
		}
		if(swiping && Input.GetMouseButtonUp(0))
		{
			swiping = false;
			Vector2 d = (Vector2)Input.mousePosition - startPos;
			if(d.magnitude < minSwipe)
			{
				park = !park;
			}
			else if(Mathf.Abs(d.y) >= Mathf.Abs(d.x))
			{
				swipegear = d.y < 0;
			}
			else
			{
				isright = d.x > 0;
			}
			guiTexture.texture = swipegear ? reverseTex : forwardTex;
		}
	}
}
