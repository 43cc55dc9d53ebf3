/*
 * Shows one of ten level objects, chosen by the saved "SelectedLevel" preference. Awake reads the
 * preference into currentLevel and falls back to 21. Start, which Unity runs after Awake, compares
 * that value with 21 through 30. The matching branch activates its object and deactivates the
 * other nine. A value outside that range matches no branch and leaves every object as the scene
 * had it.
 */
using UnityEngine;

public class LoadLevel03 : MonoBehaviour {
	
	/// <summary>
	/// Level21 to Level30 map one to one onto currentLevel 21 to 30. Every branch in Start calls
	/// SetActive on all ten, so each field must be assigned or Start throws a
	/// NullReferenceException.
	/// </summary>
	public GameObject Level21;
	public GameObject Level22;
	public GameObject Level23;
	public GameObject Level24;
	public GameObject Level25;
	public GameObject Level26;
	public GameObject Level27;
	public GameObject Level28;
	public GameObject Level29;
	public GameObject Level30;
	
	/// <summary>
	/// Set once in Awake and only read afterwards, in Start.
	/// </summary>
	int currentLevel;

	// Use this for initialization
	void Awake () {
		
		// GetInt returns 0 when the key was never saved, and the next check treats 0 as no
		// selection.
		currentLevel = PlayerPrefs.GetInt("SelectedLevel");
		// Example: with no saved key, 0 becomes 21 and Level21 is shown; a saved 25 skips this and
		// selects Level25.
		if( currentLevel == 0 )
			currentLevel = 21;

	}
	
	void Start () {
		
		// Logs the value after the fallback, so "current level 21" appears when nothing was saved.
		Debug.Log("current level "+currentLevel);
		// The ifs are independent rather than else-if, but at most one can match because each
		// tests a distinct value.
		if( currentLevel == 21 ){
			
			Level21.SetActive(true);
			Level22.SetActive(false);
			Level23.SetActive(false);
	
			Level24.SetActive(false);
			Level25.SetActive(false);
			Level26.SetActive(false);
			Level27.SetActive(false);
			Level28.SetActive(false);
			Level29.SetActive(false);
			Level30.SetActive(false);
	
	
		}
		// Each branch sets all ten objects, not only the chosen one, so the result does not depend
		// on which levels were active in the scene.
		if( currentLevel == 22 ){
			
			Level21.SetActive(false);
			Level22.SetActive(true);
			Level23.SetActive(false);
		
			Level24.SetActive(false);
			Level25.SetActive(false);
			Level26.SetActive(false);
			Level27.SetActive(false);
			Level28.SetActive(false);
			Level29.SetActive(false);
			Level30.SetActive(false);
		
		}
		if( currentLevel == 23 ){
			
			
			Level21.SetActive(false);
			Level22.SetActive(false);
			Level23.SetActive(true);
			Level24.SetActive(false);
			Level25.SetActive(false);
			Level26.SetActive(false);
			Level27.SetActive(false);
			Level28.SetActive(false);
			Level29.SetActive(false);
			Level30.SetActive(false);
		
		}
		if( currentLevel == 24 ){
			
			Level21.SetActive(false);
			Level22.SetActive(false);
			Level23.SetActive(false);
			Level24.SetActive(true);
			Level25.SetActive(false);
			Level26.SetActive(false);
			Level27.SetActive(false);
			Level28.SetActive(false); 
			Level29.SetActive(false);
			Level30.SetActive(false);
		
		}
		if( currentLevel == 25 ){
			
			Level21.SetActive(false);
			Level22.SetActive(false);
			Level23.SetActive(false);
			Level24.SetActive(false);
			Level25.SetActive(true);
			Level26.SetActive(false);
			Level27.SetActive(false);
			Level28.SetActive(false);
			Level29.SetActive(false);
			Level30.SetActive(false);
		
		}
		if( currentLevel == 26 ){
			
			Level21.SetActive(false);
			Level22.SetActive(false);
			Level23.SetActive(false);
			Level24.SetActive(false);
			Level25.SetActive(false);
			Level26.SetActive(true);
			Level27.SetActive(false);
			Level28.SetActive(false);
			Level29.SetActive(false);
			Level30.SetActive(false);
		
		}
		if( currentLevel == 27 ){
			
			Level21.SetActive(false);
			Level22.SetActive(false);
			Level23.SetActive(false);
			Level24.SetActive(false);
			Level25.SetActive(false);
			Level26.SetActive(false);
			Level27.SetActive(true);
			Level28.SetActive(false);
			Level29.SetActive(false);
			Level30.SetActive(false);
		
		}
		if( currentLevel == 28 ){
			
			Level21.SetActive(false);
			Level22.SetActive(false);
			Level23.SetActive(false);
			Level24.SetActive(false);
			Level25.SetActive(false);
			Level26.SetActive(false);
			Level27.SetActive(false);
			Level28.SetActive(true);
			Level29.SetActive(false);
			Level30.SetActive(false);
		
		}
		if( currentLevel == 29 ){
			
			Level21.SetActive(false);
			Level22.SetActive(false);
			Level23.SetActive(false);
			Level24.SetActive(false);
			Level25.SetActive(false);
			Level26.SetActive(false);
			Level27.SetActive(false);
			Level28.SetActive(false);
			Level29.SetActive(true);
			Level30.SetActive(false);
		
		}
		if( currentLevel == 30 ){
			
			Level21.SetActive(false);
			Level22.SetActive(false);
			Level23.SetActive(false);
			Level24.SetActive(false);
			Level25.SetActive(false);
			Level26.SetActive(false);
			Level27.SetActive(false);
			Level28.SetActive(false);
			Level29.SetActive(false);
			// A value such as 31, read from the same shared key, reaches no branch here.
			Level30.SetActive(true);
		
		}
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
