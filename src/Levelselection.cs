/*
 * Runs the level-select screen. On load it hides the lock icon over each level the saved progress
 * allows and slides the menu in. On each click it casts a ray from the camera to find which level
 * object was hit. A level opens only when its number is at most the stored LevelsUnlocked count,
 * and level1 is always open. The chosen name is kept in the static selectedlevel and handed to the
 * Loading scene, unless the came-from-level-complete flag is set, in which case that click only
 * clears the flag.
 */
using UnityEngine;

public class Levelselection : MonoBehaviour {

	
	public static string selectedlevel;

	public GameObject lock2, lock3, lock4, lock5, lock6, lock7, lock8, lock9, lock10;

	public GameObject homebtn,moregamesbtn,levels;

	public static bool cameFromLevelCompeter;

	// Use this for initialization
	void Start () {
		// Resets SelectCar's static click counter each time this screen starts.
		SelectCar.clickCount = 0;
		checkLevelsLockStatus ();

		anim ();


	}

	void anim()
	{
		iTween.MoveFrom(homebtn,iTween.Hash("x",-15,"time",0.5,"delay",0.6,"easetype",iTween.EaseType.easeOutCubic,"islocal",true));
		iTween.MoveFrom(moregamesbtn,iTween.Hash("x",-15,"time",0.5,"delay",0.01,"easetype",iTween.EaseType.easeOutCubic,"islocal",true));
		iTween.MoveFrom(levels,iTween.Hash("x",-15,"time",0.5,"delay",0.8,"easetype",iTween.EaseType.easeOutCubic,"islocal",true));
	}
	
	RaycastHit hit1 = new RaycastHit();
	
	void Update () {
		
		if(Input.GetMouseButtonDown(0))
		{
			Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition );
			// The ray stops at 1000 units. hit1 is a field reused every frame and holds only the
			// latest hit.
			if(Physics.Raycast(ray,out hit1, 1000))
			{
				if(hit1.transform.name == "level1")
				{
					selectedlevel = "LEVEL1";
					print( selectedlevel+"got selected");
					goToOtherLevel();
				}
				print ("levels locked " + PlayerPrefs.GetInt("LevelsUnlocked"));
				// PlayerPrefs.GetInt gives 0 for a missing key, so with no saved progress only
				// level1 passes.
				if(hit1.transform.name == "level2" && PlayerPrefs.GetInt(gameEnum.LevelsUnlocked) >= 2)
				{
					print("Level 2 Selected");
					selectedlevel = "LEVEL2";
					goToOtherLevel();
				}
				if(hit1.transform.name == "level3" && PlayerPrefs.GetInt(gameEnum.LevelsUnlocked) >= 3)
				{
					selectedlevel = "LEVEL3";
					goToOtherLevel();
				}
				if(hit1.transform.name == "level4" && PlayerPrefs.GetInt(gameEnum.LevelsUnlocked) >= 4)
				{
					selectedlevel = "LEVEL4";
					goToOtherLevel();
				}
				if(hit1.transform.name == "level5" && PlayerPrefs.GetInt(gameEnum.LevelsUnlocked) >= 5)
				{
					selectedlevel = "LEVEL5";
					goToOtherLevel();
				}
				if(hit1.transform.name == "level6" && PlayerPrefs.GetInt(gameEnum.LevelsUnlocked) >= 6)
				{
					selectedlevel = "LEVEL6";
					goToOtherLevel();
				}
				if(hit1.transform.name == "level7" && PlayerPrefs.GetInt(gameEnum.LevelsUnlocked) >= 7)
				{
					selectedlevel = "LEVEL7";
					goToOtherLevel();
				}
				if(hit1.transform.name == "level8" && PlayerPrefs.GetInt(gameEnum.LevelsUnlocked) >= 8)
				{

					 
					selectedlevel = "LEVEL8";
				
					
					goToOtherLevel();
				}
				if(hit1.transform.name == "level9" && PlayerPrefs.GetInt(gameEnum.LevelsUnlocked) >= 9)
				{
					selectedlevel = "LEVEL9";
					goToOtherLevel();
				}

				if(hit1.transform.name == "level10" && PlayerPrefs.GetInt(gameEnum.LevelsUnlocked) >= 10)
				{
					selectedlevel = "LEVEL10";
					goToOtherLevel();
				}

			}
			
		}
		
	}
	
	/// <summary>
	/// A set flag swallows one click: the flag is reset and nothing loads, so the next click on an
	/// open level loads it.
	/// </summary>
	void goToOtherLevel()
	{
		if (cameFromLevelCompeter)
        {
			cameFromLevelCompeter = false;
		}
		else
	{



Loading.levelName=selectedlevel;
Application.LoadLevel("Loading");




	}
	}

	public void checkLevelsLockStatus()
	{
	
		// Each lock N is hidden when LevelsUnlocked is at least N, matching the click checks in
		// Update. A stored 4 hides locks 2 to 4 and leaves 5 to 10 shown.
		if (PlayerPrefs.GetInt(gameEnum.LevelsUnlocked) >= 2)
			lock2.gameObject.SetActive(	false);
		
		
		
		if (PlayerPrefs.GetInt(gameEnum.LevelsUnlocked) >= 3)
			lock3.gameObject.SetActive(	false);
		
		
		
		if (PlayerPrefs.GetInt(gameEnum.LevelsUnlocked) >= 4)
			lock4.gameObject.SetActive(	false);
		
		
		
		if (PlayerPrefs.GetInt(gameEnum.LevelsUnlocked) >= 5)
			lock5.gameObject.SetActive(	false);
		
		
		
		if (PlayerPrefs.GetInt(gameEnum.LevelsUnlocked) >= 6)
			lock6.gameObject.SetActive(	false);
		
		
		
		if (PlayerPrefs.GetInt(gameEnum.LevelsUnlocked) >= 7)
			lock7.gameObject.SetActive(	false);
		
		
		
		if (PlayerPrefs.GetInt(gameEnum.LevelsUnlocked) >= 8)
			lock8.gameObject.SetActive(	false);
		
		
		
		if (PlayerPrefs.GetInt(gameEnum.LevelsUnlocked) >= 9)
			lock9.gameObject.SetActive(	false);
		
		if (PlayerPrefs.GetInt(gameEnum.LevelsUnlocked) >= 10)
			lock10.gameObject.SetActive(	false);
			

	}

}
