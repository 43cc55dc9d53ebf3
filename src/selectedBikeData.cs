/*
 * Runs a bus selection screen. On start it saves a PlayerPrefs flag that unlocks bus 3, 4 or 5
 * once TotalUnlockedLevels passes 20, 30 or 40, and then hides the lock images and labels of
 * unlocked buses. On each left click it casts a ray from the main camera. Hitting an object named
 * bus1 to bus5 stores the choice in the static selectedbike and loads another scene, and clicks on
 * buses that are still locked are ignored. The static cameFromLevelCompeter flag chooses whether
 * to load the next level directly or the Loading scene, and the lock display is checked again
 * every frame.
 */
using UnityEngine;

public class selectedBikeData : MonoBehaviour
{
	public static string selectedbike;
	public GameObject bus1;
	public GameObject bus2;
	public GameObject bus3;
	public GameObject bus4;
	public GameObject bus5;
	public GameObject shareimg;
	public GameObject lock3;
	public GameObject lock4;
	public GameObject lock5;
	public GameObject sharetxt;
	public GameObject truck3txt;
	public GameObject truck4txt;
	public GameObject truck5txt;
	int bikesUnlocked;
	public static selectedBikeData mee;
	private RaycastHit hit = new RaycastHit();
	private Ray ray;
	public static bool cameFromLevelCompeter;
	// Use this for initialization
	void Start ()
	{
		mee = this;
		SelectCar.clickCount=0;
		// The tests are strict, so 21 unlocked levels unlocks bus 3 but exactly 20 does not. A
		// flag written here stays saved even if the count later drops.
		if(PlayerPrefs.GetInt("TotalUnlockedLevels")>20)
		{
			PlayerPrefs.SetString("Bus3unlocked","true");
		} 
		if(PlayerPrefs.GetInt("TotalUnlockedLevels")>30)
		{
			PlayerPrefs.SetString("Bus4unlocked","true");
		}
		if(PlayerPrefs.GetInt("TotalUnlockedLevels")>40)
		{
			PlayerPrefs.SetString("Bus5unlocked","true");
		}

		checkBikesLockStatus();
		
	}

	/// <summary>
	/// Saves the unlock flag for bus 2 and hides the share prompt; sharetxt is checked for null but
	/// shareimg is not.
	/// </summary>
	public void UnlockShareTruck()
	{
		PlayerPrefs.SetString(gameEnum.Bus2unlocked, "true");
		shareimg.gameObject.SetActive(false);
		if(sharetxt)
		sharetxt.SetActive(false);
	}
	
	// Update is called once per frame
	void Update () {
		
		if (Input.GetMouseButtonDown (0)) {

			ray = Camera.main.ScreenPointToRay (Input.mousePosition);	
			// The ray reaches only 100 units, so objects farther away cannot be selected.
			if (Physics.Raycast (ray, out hit, 100.0f)) {
				Debug.Log(	hit.transform.name+" ::kkk");
				// Names are compared case-sensitively against the object that was hit, so "Bus1"
				// would not match.
				if (hit.transform.name.Equals("bus1")) {
					Debug.Log(	"kkk go to level one1");
					selectedbike = "Bus1";
					goToOtherLevel();

				} else {
					if (hit.transform.name.Equals("bus2") ) {

							selectedbike = "Bus2";
							goToOtherLevel ();
					} 
				else {
					if (hit.transform.name.Equals("bus3")) 
						{
							// A click on a locked bus does nothing: no selection is stored and no
							// scene loads.
							if (PlayerPrefs.GetInt("TotalUnlockedLevels") > 20 || (PlayerPrefs.GetString("Bus3unlocked") == "true")) {
								selectedbike = "Bus3";
								goToOtherLevel ();
							}
						} 
						else {
							if (hit.transform.name.Equals("bus4")) {
								if (PlayerPrefs.GetInt("TotalUnlockedLevels") > 30 || (PlayerPrefs.GetString("Bus4unlocked") == "true")) {
									selectedbike = "Bus4";
									goToOtherLevel ();
								}
							} else {
								if (hit.transform.name.Equals("bus5")) {
									if (PlayerPrefs.GetInt("TotalUnlockedLevels") > 40 || (PlayerPrefs.GetString("Bus5unlocked") == "true")) {
										selectedbike = "Bus5";
										goToOtherLevel ();
									}
								}		
							}
						}
					}
				}
			}

			
		}
		// Runs every frame, with or without a click, so unlock flags saved elsewhere show up right
		// away.
		checkBikesLockStatus();
	}
	

	private void goToOtherLevel()
	{
		Debug.Log(	"kkk going to other page222");
		if(cameFromLevelCompeter == true)
		{
			Application.LoadLevel("LEVEL"+Levelcomplete.nextlevel);
			// The flag is cleared so that later selections go through the Loading scene.
			cameFromLevelCompeter = false;
		}
		else
		{
			Debug.Log(	"kkk going to other page");
			Loading.levelName="LEVELSELECTION";
			Application.LoadLevel("Loading");
		}
	}
	public  void checkBikesLockStatus()
	{
		// Locks and labels are only hidden here and never shown again.
		if(PlayerPrefs.GetInt("TotalUnlockedLevels") >20 || (PlayerPrefs.GetString("Bus3unlocked") == "true"))
		{
			lock3.gameObject.SetActive(false);	
			truck3txt.gameObject.SetActive(false);	
		}
		if(PlayerPrefs.GetInt("TotalUnlockedLevels")>30 || (PlayerPrefs.GetString("Bus4unlocked") == "true"))
		{
			lock4.gameObject.SetActive(false);	
			truck4txt.gameObject.SetActive(false);	
		}
		if(PlayerPrefs.GetInt("TotalUnlockedLevels")>40 || (PlayerPrefs.GetString("Bus5unlocked") == "true"))
		{
			lock5.gameObject.SetActive(false);	
			truck5txt.gameObject.SetActive(false);	
		}
	}

}
