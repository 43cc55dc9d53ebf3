using UnityEngine;

public class gameEnum : MonoBehaviour {
	
	/// <summary>
	/// Storage key names; changing a string switches which saved entry is read.
	/// </summary>
	public static string Score 				= "Score";
	public static string LevelsUnlocked 	= "LevelsUnlocked";
	public static string Bus2unlocked 	= "Bus2unlocked";
	public static string Bus3unlocked 	= "Bus3unlocked";
	public static string Bus4unlocked 	= "Bus4unlocked";
	public static string Bus5unlocked		= "Bus5unlocked";	
	public static string NoAds 				= "NoAds";
	public static string gplusclicked		="false";
	
	void Start () {
	
	}
}
