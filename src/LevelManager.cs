/*
 * Drives a level-select screen: each left click is cast as a ray from the main camera, and the
 * name of the collider it hits picks the action. Hits on "nextbtn" and "prevbtn" slide the
 * LevelsManager object between five fixed x positions 13 units apart. Hits on "level1" to
 * "level50" store the chosen number in PlayerPrefs, set the scene name on Loading and switch to
 * the "Loading" scene. Every level past the first is gated on the stored TotalUnlockedLevels
 * count. Start, Awake and Check only show an ad through GameConfigs and write a log line, and they
 * do not touch the selection state.
 */
using UnityEngine;

public class LevelManager : MonoBehaviour
{
	
	
	
	/// <summary>
	/// Object holding the level panels. Its x position is both the page state and what the next and
	/// previous buttons tween, so it must sit at exactly 0, -13, -26, -39 or -52 for those buttons
	/// to react.
	/// </summary>
	public GameObject LevelsManager;
	
	public GameObject PrevButton;
	public GameObject NextButton;
	/// <summary>
	/// Reused by every click in Update. Each press overwrites both values, so nothing carries over
	/// from one click to the next.
	/// </summary>
	private RaycastHit hit = new RaycastHit();
    private Ray ray = new Ray();

	/// <summary>
	/// Runs once after Awake and before the first Update, asking the shared GameConfigs instance to
	/// show an ad. Nothing in this class waits for it.
	/// </summary>
	void Start ()
	{
		
		GameConfigs.Instance.showOurAd ();
		
	}


	/// <summary>
	/// Schedules Check by its method name about 0.02 seconds later. The string must match the
	/// method, so renaming Check without changing this call stops it from running.
	/// </summary>
	void Awake ()
	{
		
		Invoke ("Check", 0.02f);
		
		
		
	}



	
	/// <summary>
	/// Only writes a log line and reads or changes no state.
	/// </summary>
	void Check ()

	
	{       
			
			Debug.Log ("checked.......");



	}

	
	/// <summary>
	/// Handles at most one click per frame. Every check below compares the hit name against a
	/// different fixed string, so at most one block can act on a given hit.
	/// </summary>
	void Update ()

	{
		
		

		// Reacts only on the frame the left button goes down, so holding the button does not
		// repeat the action.
		if (Input.GetMouseButtonDown (0)) {
			
			ray = Camera.main.ScreenPointToRay (Input.mousePosition);

			 

			// A click on nothing with a collider within 1000 units does nothing. Otherwise the
			// closest collider along the ray is the one whose name is tested.
			if (Physics.Raycast (ray, out hit, 1000)) {

				Debug.Log ("in button action...    " + hit.transform.name);

				// Moves one page forward. The checks run in order, but iTween moves the object
				// over the following frames, so the later checks still read the old x and just one
				// of them fires per click. For example, at x = -13 only the move to -26 starts.
				if (hit.transform.name == "nextbtn") {

					// Tests exact float equality, so a click while a slide is still running, with
					// x between stops, is ignored.
					if (LevelsManager.transform.position.x == 0) {
						iTween.MoveTo (LevelsManager, iTween.Hash ("x", -13));
					}		

					if (LevelsManager.transform.position.x == -13) {
						iTween.MoveTo (LevelsManager, iTween.Hash ("x", -26));
					}		

					if (LevelsManager.transform.position.x == -26) {
						iTween.MoveTo (LevelsManager, iTween.Hash ("x", -39));
					}	

					// -52 is the last page. Once x is already there no check matches, and the next
					// button does nothing.
					if (LevelsManager.transform.position.x == -39) {
						iTween.MoveTo (LevelsManager, iTween.Hash ("x", -52));
					}	

				} 
				
				
				// Mirror of the next button, stepping x back by 13 toward 0. At x = 0 no check
				// matches, so the first page is the lower stop.
				if (hit.transform.name == "prevbtn") {

					if (LevelsManager.transform.position.x == -52) {
						iTween.MoveTo (LevelsManager, iTween.Hash ("x", -39));
					}		

					if (LevelsManager.transform.position.x == -39) {
						iTween.MoveTo (LevelsManager, iTween.Hash ("x", -26));
					}		

					if (LevelsManager.transform.position.x == -26) {
						iTween.MoveTo (LevelsManager, iTween.Hash ("x", -13));
					}	

					if (LevelsManager.transform.position.x == -13) {
						iTween.MoveTo (LevelsManager, iTween.Hash ("x", 0));
					}	

				} 
				
				
				// Level 1 has no unlock test, so it can always be started, even before
				// TotalUnlockedLevels has ever been saved.
				if (hit.transform.name == "level1") {
					
					Debug.Log ("Level1 clicked...");
					// SelectedLevel keeps the exact level number. Loading.levelName below takes
					// one of five scene names, each shared by a block of ten levels.
					PlayerPrefs.SetInt ("SelectedLevel", 1);
					Loading.levelName = "Level01";
					// Loads the "Loading" scene by name, which requires that scene to be in the
					// build settings list.
					Application.LoadLevel ("Loading");
				}
				
				
				
				// PlayerPrefs.GetInt returns 0 for a missing key, so on a fresh save every level
				// from 2 up stays locked. Example: with TotalUnlockedLevels = 5, a hit on "level5"
				// loads and a hit on "level6" does nothing.
				if (hit.transform.name == "level2" && PlayerPrefs.GetInt ("TotalUnlockedLevels") >= 2) {
					PlayerPrefs.SetInt ("SelectedLevel", 2);
					Loading.levelName = "Level01";
					Application.LoadLevel ("Loading");
				}						
				
				
				
				if (hit.transform.name == "level3" && PlayerPrefs.GetInt ("TotalUnlockedLevels") >= 3) {
					PlayerPrefs.SetInt ("SelectedLevel", 3);
					Loading.levelName = "Level01";
					Application.LoadLevel ("Loading");
				}							
				
				
				
				if (hit.transform.name == "level4" && PlayerPrefs.GetInt ("TotalUnlockedLevels") >= 4) {
					PlayerPrefs.SetInt ("SelectedLevel", 4);
					Loading.levelName = "Level01";
					Application.LoadLevel ("Loading");
				}			
				
				
				
				if (hit.transform.name == "level5" && PlayerPrefs.GetInt ("TotalUnlockedLevels") >= 5) {
					PlayerPrefs.SetInt ("SelectedLevel", 5);
					Loading.levelName = "Level01";
					Application.LoadLevel ("Loading");
				}				
				
				
				
				if (hit.transform.name == "level6" && PlayerPrefs.GetInt ("TotalUnlockedLevels") >= 6) {
					PlayerPrefs.SetInt ("SelectedLevel", 6)  ;
					Loading.levelName = "Level01";
					Application.LoadLevel ("Loading");
				}				
				
				
				
				if (hit.transform.name == "level7" && PlayerPrefs.GetInt ("TotalUnlockedLevels") >= 7) {
					PlayerPrefs.SetInt ("SelectedLevel", 7);
					Loading.levelName = "Level01";
					Application.LoadLevel ("Loading");
				}				
				
				
				
				if (hit.transform.name == "level8" && PlayerPrefs.GetInt ("TotalUnlockedLevels") >= 8) {
					PlayerPrefs.SetInt ("SelectedLevel", 8);
					Loading.levelName = "Level01";
					Application.LoadLevel ("Loading");
				}					
				
				
				
				if (hit.transform.name == "level9" && PlayerPrefs.GetInt ("TotalUnlockedLevels") >= 9) {
					PlayerPrefs.SetInt ("SelectedLevel", 9);
					Loading.levelName = "Level01";
					Application.LoadLevel ("Loading");
				}	
				
				
				
				if (hit.transform.name == "level10" && PlayerPrefs.GetInt ("TotalUnlockedLevels") >= 10) {
					PlayerPrefs.SetInt ("SelectedLevel", 10);
					Loading.levelName = "Level01";
					Application.LoadLevel ("Loading");
				}

				// From level 11 the scene name switches to "Level02". Levels 11 to 20 all share
				// it, so the level number itself travels only through SelectedLevel.
				if (hit.transform.name == "level11" && PlayerPrefs.GetInt ("TotalUnlockedLevels") >= 11) {
					PlayerPrefs.SetInt ("SelectedLevel", 11);
					Loading.levelName = "Level02";
					Application.LoadLevel ("Loading");
				}
								
				if (hit.transform.name == "level12" && PlayerPrefs.GetInt ("TotalUnlockedLevels") >= 12) {
					PlayerPrefs.SetInt ("SelectedLevel", 12);
					Loading.levelName = "Level02";
					Application.LoadLevel ("Loading");
				}						
				
				
				
				if (hit.transform.name == "level13" && PlayerPrefs.GetInt ("TotalUnlockedLevels") >= 13) {
					PlayerPrefs.SetInt ("SelectedLevel", 13);
					Loading.levelName = "Level02";
					Application.LoadLevel ("Loading");
				}							
				
				
				
				if (hit.transform.name == "level14" && PlayerPrefs.GetInt ("TotalUnlockedLevels") >= 14) {
					PlayerPrefs.SetInt ("SelectedLevel", 14);
					Loading.levelName = "Level02";
					Application.LoadLevel ("Loading");
				}			
				
				
				
				if (hit.transform.name == "level15" && PlayerPrefs.GetInt ("TotalUnlockedLevels") >= 15) {
					PlayerPrefs.SetInt ("SelectedLevel", 15);
					Loading.levelName = "Level02";
					Application.LoadLevel ("Loading");
				}				
				
				
				
				if (hit.transform.name == "level16" && PlayerPrefs.GetInt ("TotalUnlockedLevels") >= 16) {
					PlayerPrefs.SetInt ("SelectedLevel", 16);
					Loading.levelName = "Level02";
					Application.LoadLevel ("Loading");
				}				
				
				
				
				if (hit.transform.name == "level17" && PlayerPrefs.GetInt ("TotalUnlockedLevels") >= 17) {
					PlayerPrefs.SetInt ("SelectedLevel", 17);
					Loading.levelName = "Level02";
					Application.LoadLevel ("Loading");
				}				
				
				
				
				if (hit.transform.name == "level18" && PlayerPrefs.GetInt ("TotalUnlockedLevels") >= 18) {
					PlayerPrefs.SetInt ("SelectedLevel", 18);
					Loading.levelName = "Level02";
					Application.LoadLevel ("Loading");
				}					
				
				
				
				if (hit.transform.name == "level19" && PlayerPrefs.GetInt ("TotalUnlockedLevels") >= 19) {
					PlayerPrefs.SetInt ("SelectedLevel", 19);
					Loading.levelName = "Level02";
					Application.LoadLevel ("Loading");
				}	
				
				
				
				if (hit.transform.name == "level20" && PlayerPrefs.GetInt ("TotalUnlockedLevels") >= 20) {
					PlayerPrefs.SetInt ("SelectedLevel", 20);
					Loading.levelName = "Level02";
					Application.LoadLevel ("Loading");
				}

				// Levels 21 to 30 use "Level03". Example: a hit on "level23" with
				// TotalUnlockedLevels = 25 stores 23 and sets "Level03", while with a count of 22
				// the same click does nothing.
				if (hit.transform.name == "level21" && PlayerPrefs.GetInt ("TotalUnlockedLevels") >= 21) {
					PlayerPrefs.SetInt ("SelectedLevel", 21);
					Loading.levelName = "Level03";	
					Application.LoadLevel ("Loading");
				}

				if (hit.transform.name == "level22" && PlayerPrefs.GetInt ("TotalUnlockedLevels") >= 22) {
					PlayerPrefs.SetInt ("SelectedLevel", 22);
					Loading.levelName = "Level03";
					Application.LoadLevel ("Loading");
				}						
				
				
				
				if (hit.transform.name == "level23" && PlayerPrefs.GetInt ("TotalUnlockedLevels") >= 23) {
					PlayerPrefs.SetInt ("SelectedLevel", 23);
					Loading.levelName = "Level03";
					Application.LoadLevel ("Loading");
				}							
				
				
				
				if (hit.transform.name == "level24" && PlayerPrefs.GetInt ("TotalUnlockedLevels") >= 24) {
					PlayerPrefs.SetInt ("SelectedLevel", 24);
					Loading.levelName = "Level03";
					Application.LoadLevel ("Loading");
				}			
				
				
				
				if (hit.transform.name == "level25" && PlayerPrefs.GetInt ("TotalUnlockedLevels") >= 25) {
					PlayerPrefs.SetInt ("SelectedLevel", 25);
					Loading.levelName = "Level03";
					Application.LoadLevel ("Loading");
				}				
				
				
				
				if (hit.transform.name == "level26" && PlayerPrefs.GetInt ("TotalUnlockedLevels") >= 26) {
					PlayerPrefs.SetInt ("SelectedLevel", 26);
					Loading.levelName = "Level03";
					Application.LoadLevel ("Loading");
				}				
				
				
				
				if (hit.transform.name == "level27" && PlayerPrefs.GetInt ("TotalUnlockedLevels") >= 27) {
					PlayerPrefs.SetInt ("SelectedLevel", 27);
					Loading.levelName = "Level03";
					Application.LoadLevel ("Loading");
				}				
				
				
				
				if (hit.transform.name == "level28" && PlayerPrefs.GetInt ("TotalUnlockedLevels") >= 28) {
					PlayerPrefs.SetInt ("SelectedLevel", 28);
					Loading.levelName = "Level03";
					Application.LoadLevel ("Loading");
				}					
				
				
				
				if (hit.transform.name == "level29" && PlayerPrefs.GetInt ("TotalUnlockedLevels") >= 29) {
					PlayerPrefs.SetInt ("SelectedLevel", 29);
					Loading.levelName = "Level03";
					Application.LoadLevel ("Loading");
				}	
				
				
				
				if (hit.transform.name == "level30" && PlayerPrefs.GetInt ("TotalUnlockedLevels") >= 30) {
					PlayerPrefs.SetInt ("SelectedLevel", 30);
					Loading.levelName = "Level03";
					Application.LoadLevel ("Loading");
				}									

				// Levels 31 to 40 use "Level04". Adding a level means a new block whose name
				// check, unlock threshold, SelectedLevel value and scene name are all kept in
				// step.
				if (hit.transform.name == "level31" && PlayerPrefs.GetInt ("TotalUnlockedLevels") >= 31) {
					PlayerPrefs.SetInt ("SelectedLevel", 31);
					Loading.levelName = "Level04";
					Application.LoadLevel ("Loading");
				}

				if (hit.transform.name == "level32" && PlayerPrefs.GetInt ("TotalUnlockedLevels") >= 32) {
					PlayerPrefs.SetInt ("SelectedLevel", 32);
					Loading.levelName = "Level04";
					Application.LoadLevel ("Loading");
				}						
				
				
				
				if (hit.transform.name == "level33" && PlayerPrefs.GetInt ("TotalUnlockedLevels") >= 33) {
					PlayerPrefs.SetInt ("SelectedLevel", 33);
					Loading.levelName = "Level04";
					Application.LoadLevel ("Loading");
				}							
				
				
				
				if (hit.transform.name == "level34" && PlayerPrefs.GetInt ("TotalUnlockedLevels") >= 34) {
					PlayerPrefs.SetInt ("SelectedLevel", 34);
					Loading.levelName = "Level04";
					Application.LoadLevel ("Loading");
				}			
				
				
				
				if (hit.transform.name == "level35" && PlayerPrefs.GetInt ("TotalUnlockedLevels") >= 35) {
					PlayerPrefs.SetInt ("SelectedLevel", 35);
					Loading.levelName = "Level04";
					Application.LoadLevel ("Loading");
				}				
				
				
				
				if (hit.transform.name == "level36" && PlayerPrefs.GetInt ("TotalUnlockedLevels") >= 36) {
					PlayerPrefs.SetInt ("SelectedLevel", 36);
					Loading.levelName = "Level04";
					Application.LoadLevel ("Loading");
				}				
				
				
				
				if (hit.transform.name == "level37" && PlayerPrefs.GetInt ("TotalUnlockedLevels") >= 37) {
					PlayerPrefs.SetInt ("SelectedLevel", 37);
					Loading.levelName = "Level04";
					Application.LoadLevel ("Loading");
				}				
				
				
				
				if (hit.transform.name == "level38" && PlayerPrefs.GetInt ("TotalUnlockedLevels") >= 38) {
					PlayerPrefs.SetInt ("SelectedLevel", 38);
					Loading.levelName = "Level04";
					Application.LoadLevel ("Loading");
				}					
				
				
				
				if (hit.transform.name == "level39" && PlayerPrefs.GetInt ("TotalUnlockedLevels") >= 39) {
					PlayerPrefs.SetInt ("SelectedLevel", 39);
					Loading.levelName = "Level04";
					Application.LoadLevel ("Loading");
				}	
				
				
				
				if (hit.transform.name == "level40" && PlayerPrefs.GetInt ("TotalUnlockedLevels") >= 40) {
					PlayerPrefs.SetInt ("SelectedLevel", 40);
					Loading.levelName = "Level04";
					Application.LoadLevel ("Loading");
				}	

				// Levels 41 to 50 use "Level05", the last scene name this screen assigns.
				if (hit.transform.name == "level41" && PlayerPrefs.GetInt ("TotalUnlockedLevels") >= 41) {
					PlayerPrefs.SetInt ("SelectedLevel", 41);
					Loading.levelName = "Level05";
					Application.LoadLevel ("Loading");
				}

				if (hit.transform.name == "level42" && PlayerPrefs.GetInt ("TotalUnlockedLevels") >= 42) {
					PlayerPrefs.SetInt ("SelectedLevel", 42);
					Loading.levelName = "Level05";
					Application.LoadLevel ("Loading");
				}						
				
				
				
				if (hit.transform.name == "level43" && PlayerPrefs.GetInt ("TotalUnlockedLevels") >= 43) {
					PlayerPrefs.SetInt ("SelectedLevel", 43);
					Loading.levelName = "Level05";
					Application.LoadLevel ("Loading");
				}							
				
				
				
				if (hit.transform.name == "level44" && PlayerPrefs.GetInt ("TotalUnlockedLevels") >= 44) {
					PlayerPrefs.SetInt ("SelectedLevel", 44);
					Loading.levelName = "Level05";
					Application.LoadLevel ("Loading");
				}			
				
				
				
				if (hit.transform.name == "level45" && PlayerPrefs.GetInt ("TotalUnlockedLevels") >= 45) {
					PlayerPrefs.SetInt ("SelectedLevel", 45);
					Loading.levelName = "Level05";
					Application.LoadLevel ("Loading");
				}				
				
				
				
				if (hit.transform.name == "level46" && PlayerPrefs.GetInt ("TotalUnlockedLevels") >= 46) {
					PlayerPrefs.SetInt ("SelectedLevel", 46);
					Loading.levelName = "Level05";
					Application.LoadLevel ("Loading");
				}				
				
				
				
				if (hit.transform.name == "level47" && PlayerPrefs.GetInt ("TotalUnlockedLevels") >= 47) {
					PlayerPrefs.SetInt ("SelectedLevel", 47);
					Loading.levelName = "Level05";
					Application.LoadLevel ("Loading");
				}				
				
				
				
				if (hit.transform.name == "level48" && PlayerPrefs.GetInt ("TotalUnlockedLevels") >= 48) {
					PlayerPrefs.SetInt ("SelectedLevel", 48);
					Loading.levelName = "Level05";
					Application.LoadLevel ("Loading");
				}					
				
				
				
				if (hit.transform.name == "level49" && PlayerPrefs.GetInt ("TotalUnlockedLevels") >= 49) {
					PlayerPrefs.SetInt ("SelectedLevel", 49);
					Loading.levelName = "Level05";
					Application.LoadLevel ("Loading");
				}	
				
				
				
				// Level 50 is the highest level this screen can start. A TotalUnlockedLevels value
				// above 50 unlocks nothing more here.
				if (hit.transform.name == "level50" && PlayerPrefs.GetInt ("TotalUnlockedLevels") >= 50) {
					PlayerPrefs.SetInt ("SelectedLevel", 50);
					Loading.levelName = "Level05";
					Application.LoadLevel ("Loading");
				}
			}
		}		
		}
	}
