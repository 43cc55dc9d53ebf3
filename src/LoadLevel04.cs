/*
 * Activates one of ten level objects according to the "SelectedLevel" preference, the same key the
 * other loaders read. Awake stores the preference in currentLevel and substitutes 31 when it is 0.
 * Start runs after Awake and tests that value against 31 through 40. The matching branch turns its
 * object on and the other nine off. Values outside 31 to 40 change nothing, leaving the scene's
 * own active states in place.
 */
using UnityEngine;

public class LoadLevel04 : MonoBehaviour {
	
	/// <summary>
	/// Level31 through Level40 correspond to currentLevel 31 through 40. All ten are touched by
	/// whichever branch runs, so an unassigned field makes Start throw a NullReferenceException.
	/// </summary>
	public GameObject Level31;
	public GameObject Level32;
	public GameObject Level33;
	public GameObject Level34;
	public GameObject Level35;
	public GameObject Level36;
	public GameObject Level37;
	public GameObject Level38;
	public GameObject Level39;
	public GameObject Level40;
	
	/// <summary>
	/// Written only in Awake; Start reads it once.
	/// </summary>
	int currentLevel;

	// Use this for initialization
	void Awake () {
		
		// A missing key yields 0 from GetInt, which the following check replaces.
		currentLevel = PlayerPrefs.GetInt("SelectedLevel");
		// Example: no saved key gives 0, replaced by 31, so Level31 shows; a stored 37 passes
		// through and selects Level37.
		if( currentLevel == 0 )
			currentLevel = 31;

	}
	
	void Start () {
		
		// Reports the level after any fallback, e.g. "current level 31" when nothing was stored.
		Debug.Log("current level "+currentLevel);
		// Separate ifs, not else-if; since every test uses a different number, no more than one
		// branch runs.
		if( currentLevel == 31 ){
			
			Level31.SetActive(true);
			Level32.SetActive(false);
			Level33.SetActive(false);
	
			Level34.SetActive(false);
			Level35.SetActive(false);
			Level36.SetActive(false);
			Level37.SetActive(false);
			Level38.SetActive(false);
			Level39.SetActive(false);
			Level40.SetActive(false);
	
	
		}
		// Every branch writes all ten objects, so whatever the scene had active beforehand, only
		// the selected level ends up active.
		if( currentLevel == 32 ){
			
			Level31.SetActive(false);
			Level32.SetActive(true);
			Level33.SetActive(false);
		
			Level34.SetActive(false);
			Level35.SetActive(false);
			Level36.SetActive(false);
			Level37.SetActive(false);
			Level38.SetActive(false);
			Level39.SetActive(false);
			Level40.SetActive(false);
		
		}
		if( currentLevel == 33 ){
			
			
			Level31.SetActive(false);
			Level32.SetActive(false);
			Level33.SetActive(true);
			Level34.SetActive(false);
			Level35.SetActive(false);
			Level36.SetActive(false);
			Level37.SetActive(false);
			Level38.SetActive(false);
			Level39.SetActive(false);
			Level40.SetActive(false);
		
		}
		if( currentLevel == 34 ){
			
			Level31.SetActive(false);
			Level32.SetActive(false);
			Level33.SetActive(false);
			Level34.SetActive(true);
			Level35.SetActive(false);
			Level36.SetActive(false);
			Level37.SetActive(false);
			Level38.SetActive(false); 
			Level39.SetActive(false);
			Level40.SetActive(false);
		
		}
		if( currentLevel == 35 ){
			
			Level31.SetActive(false);
			Level32.SetActive(false);
			Level33.SetActive(false);
			Level34.SetActive(false);
			Level35.SetActive(true);
			Level36.SetActive(false);
			Level37.SetActive(false);
			Level38.SetActive(false);
			Level39.SetActive(false);
			Level40.SetActive(false);
		
		}
		if( currentLevel == 36 ){
			
			Level31.SetActive(false);
			Level32.SetActive(false);
			Level33.SetActive(false);
			Level34.SetActive(false);
			Level35.SetActive(false);
			Level36.SetActive(true);
			Level37.SetActive(false);
			Level38.SetActive(false);
			Level39.SetActive(false);
			Level40.SetActive(false);
		
		}
		if( currentLevel == 37 ){
			
			Level31.SetActive(false);
			Level32.SetActive(false);
			Level33.SetActive(false);
			Level34.SetActive(false);
			Level35.SetActive(false);
			Level36.SetActive(false);
			Level37.SetActive(true);
			Level38.SetActive(false);
			Level39.SetActive(false);
			Level40.SetActive(false);
		
		}
		if( currentLevel == 38 ){
			
			Level31.SetActive(false);
			Level32.SetActive(false);
			Level33.SetActive(false);
			Level34.SetActive(false);
			Level35.SetActive(false);
			Level36.SetActive(false);
			Level37.SetActive(false);
			Level38.SetActive(true);
			Level39.SetActive(false);
			Level40.SetActive(false);
		
		}
		if( currentLevel == 39 ){
			
			Level31.SetActive(false);
			Level32.SetActive(false);
			Level33.SetActive(false);
			Level34.SetActive(false);
			Level35.SetActive(false);
			Level36.SetActive(false);
			Level37.SetActive(false);
			Level38.SetActive(false);
			Level39.SetActive(true);
			Level40.SetActive(false);
		
		}
		if( currentLevel == 40 ){
			
			Level31.SetActive(false);
			Level32.SetActive(false);
			Level33.SetActive(false);
			Level34.SetActive(false);
			Level35.SetActive(false);
			Level36.SetActive(false);
			Level37.SetActive(false);
			Level38.SetActive(false);
			Level39.SetActive(false);
			// A stored value from another range, such as 25, falls through every test and leaves
			// the objects untouched.
			Level40.SetActive(true);
		
		}
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
