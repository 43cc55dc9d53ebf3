/*
 * Enables the level object matching the "SelectedLevel" preference among ten objects covering 41
 * to 50. Awake loads the preference into currentLevel, using 41 when it reads 0. Start runs after
 * Awake and uses currentLevel to pick one branch. That branch sets its own object active and the
 * remaining nine inactive. A number outside 41 to 50 selects nothing, so the objects keep the
 * active states set in the scene.
 */
using UnityEngine;

public class LoadLevel05 : MonoBehaviour {
	
	/// <summary>
	/// Level41 to Level50 line up with currentLevel 41 to 50. Because each branch calls SetActive
	/// on all ten, every field needs an object assigned, or Start fails with a
	/// NullReferenceException.
	/// </summary>
	public GameObject Level41;
	public GameObject Level42;
	public GameObject Level43;
	public GameObject Level44;
	public GameObject Level45;
	public GameObject Level46;
	public GameObject Level47;
	public GameObject Level48;
	public GameObject Level49;
	public GameObject Level50;
	
	/// <summary>
	/// Holds the chosen level; Awake sets it and Start reads it.
	/// </summary>
	int currentLevel;

	// Use this for initialization
	void Awake () {
		
		// GetInt gives 0 for a key that was never stored, and that 0 is handled just below.
		currentLevel = PlayerPrefs.GetInt("SelectedLevel");
		// Example: an unset key gives 0, which becomes 41 and shows Level41; a stored 48 is kept
		// and shows Level48.
		if( currentLevel == 0 )
			currentLevel = 41;

	}
	
	void Start () {
		
		// Prints the level in use after the fallback, for example "current level 41" when no
		// selection exists.
		Debug.Log("current level "+currentLevel);
		// Each test is its own if; distinct comparison values ensure that no more than one body
		// executes.
		if( currentLevel == 41 ){
			
			Level41.SetActive(true);
			Level42.SetActive(false);
			Level43.SetActive(false);
	
			Level44.SetActive(false);
			Level45.SetActive(false);
			Level46.SetActive(false);
			Level47.SetActive(false);
			Level48.SetActive(false);
			Level49.SetActive(false);
			Level50.SetActive(false);
	
	
		}
		// Setting all ten in each branch makes the outcome independent of the scene's initial
		// active states.
		if( currentLevel == 42 ){
			
			Level41.SetActive(false);
			Level42.SetActive(true);
			Level43.SetActive(false);
		
			Level44.SetActive(false);
			Level45.SetActive(false);
			Level46.SetActive(false);
			Level47.SetActive(false);
			Level48.SetActive(false);
			Level49.SetActive(false);
			Level50.SetActive(false);
		
		}
		if( currentLevel == 43 ){
			
			
			Level41.SetActive(false);
			Level42.SetActive(false);
			Level43.SetActive(true);
			Level44.SetActive(false);
			Level45.SetActive(false);
			Level46.SetActive(false);
			Level47.SetActive(false);
			Level48.SetActive(false);
			Level49.SetActive(false);
			Level50.SetActive(false);
		
		}
		if( currentLevel == 44 ){
			
			Level41.SetActive(false);
			Level42.SetActive(false);
			Level43.SetActive(false);
			Level44.SetActive(true);
			Level45.SetActive(false);
			Level46.SetActive(false);
			Level47.SetActive(false);
			Level48.SetActive(false); 
			Level49.SetActive(false);
			Level50.SetActive(false);
		
		}
		if( currentLevel == 45 ){
			
			Level41.SetActive(false);
			Level42.SetActive(false);
			Level43.SetActive(false);
			Level44.SetActive(false);
			Level45.SetActive(true);
			Level46.SetActive(false);
			Level47.SetActive(false);
			Level48.SetActive(false);
			Level49.SetActive(false);
			Level50.SetActive(false);
		
		}
		if( currentLevel == 46 ){
			
			Level41.SetActive(false);
			Level42.SetActive(false);
			Level43.SetActive(false);
			Level44.SetActive(false);
			Level45.SetActive(false);
			Level46.SetActive(true);
			Level47.SetActive(false);
			Level48.SetActive(false);
			Level49.SetActive(false);
			Level50.SetActive(false);
		
		}
		if( currentLevel == 47 ){
			
			Level41.SetActive(false);
			Level42.SetActive(false);
			Level43.SetActive(false);
			Level44.SetActive(false);
			Level45.SetActive(false);
			Level46.SetActive(false);
			Level47.SetActive(true);
			Level48.SetActive(false);
			Level49.SetActive(false);
			Level50.SetActive(false);
		
		}
		if( currentLevel == 48 ){
			
			Level41.SetActive(false);
			Level42.SetActive(false);
			Level43.SetActive(false);
			Level44.SetActive(false);
			Level45.SetActive(false);
			Level46.SetActive(false);
			Level47.SetActive(false);
			Level48.SetActive(true);
			Level49.SetActive(false);
			Level50.SetActive(false);
		
		}
		if( currentLevel == 49 ){
			
			Level41.SetActive(false);
			Level42.SetActive(false);
			Level43.SetActive(false);
			Level44.SetActive(false);
			Level45.SetActive(false);
			Level46.SetActive(false);
			Level47.SetActive(false);
			Level48.SetActive(false);
			Level49.SetActive(true);
			Level50.SetActive(false);
		
		}
		if( currentLevel == 50 ){
			
			Level41.SetActive(false);
			Level42.SetActive(false);
			Level43.SetActive(false);
			Level44.SetActive(false);
			Level45.SetActive(false);
			Level46.SetActive(false);
			Level47.SetActive(false);
			Level48.SetActive(false);
			Level49.SetActive(false);
			// Values from the other loaders' ranges, like 33, share this key but match none of
			// these tests.
			Level50.SetActive(true);
		
		}
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
