using UnityEngine;

public class gameEnum : MonoBehaviour {
	
	/// <summary>
	/// Storage key names; changing a string switches which saved entry is read. Bus2unlocked
	/// through Bus5unlocked hold the same string.
	/// </summary>
	public static string Score 				= "Score";
	public static string LevelsUnlocked 	= "LevelsUnlocked";
	public static string Bus2unlocked 	= "bike1data";
	public static string Bus3unlocked 	= "bike1data";
	public static string Bus4unlocked 	= "bike1data";
	public static string Bus5unlocked		= "bike1data";	
	public static string NoAds 				= "NoAds";
	public static string gplusclicked		="false";
	
	void Start () {
	
	}
}
