using UnityEngine;

/// <summary>
/// The sound button: a click toggles mute1 and sets the volume to 0 or 1.
/// </summary>
public class mute : MonoBehaviour {

	public static bool mute1;

	void OnMouseDown()
	{
		mute1 = !mute1;
		AudioListener.volume = mute1 ? 0 : 1;
	}
}
