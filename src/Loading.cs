using UnityEngine;

/// <summary>
/// The Loading scene: the caller sets levelName before loading it, and on Start it loads that scene.
/// </summary>
public class Loading : MonoBehaviour {

	public static string levelName;

	void Start () {
		Application.LoadLevel(levelName);
	}
}
