/*
 * Runs once when the level-complete screen opens. It grades the finished run by its elapsed time,
 * adds the points to the stored total score and shows both numbers. It then slides the buttons in
 * and calls for an ad a second later. It also raises the stored unlocked-level count past the
 * selected level. The two public handlers leave through the Loading scene, either reloading the
 * same level or going to truck selection.
 */
using UnityEngine;

public class Levelcomplete : MonoBehaviour
{
	static public int nextlevel = 0;
	
	
	
	private float _totalSecs = 0f;
	private int Score;

	public GameObject homebtn,moregamesbtn,nextbtn;
	
	
	public TextMesh scoretxt;
	int levelscore;
	public TextMesh totalscoretxt;

	static public bool levelcomplete;
	static public int unlocklevel;

	public static int maxunlocked;

	// Use this for initialization
	void Start ()
	{
		levelcomplete = true;
		
		nextlevel = JControlledCar.currentlevel;

		unlocklevel = nextlevel;
		// unlocklevel is one past the level just played; for example, level 3 gives 4.
		unlocklevel++;
	
		showRating();
		// showRating must run first, since it sets levelscore. The label then reads the total back
		// from PlayerPrefs, so it shows the saved sum.
		PlayerPrefs.SetInt(gameEnum.Score, PlayerPrefs.GetInt(gameEnum.Score) + levelscore);
		scoretxt.text = levelscore.ToString();
		totalscoretxt.text = PlayerPrefs.GetInt(gameEnum.Score).ToString();

		anim();



        int selectedLevel = PlayerPrefs.GetInt("SelectedLevel");

        // This only ever raises the count. With SelectedLevel 3 and 2 stored it writes 4; with 5
        // stored it leaves 5.
        if (PlayerPrefs.GetInt("TotalUnlockedLevels") <= selectedLevel)
        {
            PlayerPrefs.SetInt("TotalUnlockedLevels", selectedLevel + 1);
        }

	}
	
	static public Levelcomplete obj;

	void showRating()
	{
		obj = this;
		// The absolute value makes a negative timer count by its magnitude. Up to 100 s scores
		// 500, up to 180 s scores 200, and anything above that scores 100.
		_totalSecs = System.Math.Abs(JControlledCar.timeseconds);


		if(_totalSecs > 100 && _totalSecs <= 180)
		{
			
			levelscore = 200;
		}
		else if(_totalSecs > 180)
		{
			
			levelscore = 100;
		}
		
		else if(_totalSecs <= 100)
		{
			
			levelscore = 500;
		}
	}

	void anim()
	{

		iTween.MoveFrom(homebtn,iTween.Hash("y",-5,"time",0.5,"delay",0.5,"easetype",iTween.EaseType.easeOutCubic,"islocal",true));
		iTween.MoveFrom(moregamesbtn,iTween.Hash("y",-5,"time",0.5,"delay",0.5,"easetype",iTween.EaseType.easeOutCubic,"islocal",true));
		iTween.MoveFrom(nextbtn,iTween.Hash("y",-5,"time",0.5,"delay",0.5,"easetype",iTween.EaseType.easeOutCubic,"islocal",true));

        Invoke("ShowAd", 1);
	}


    void ShowAd()
    {
        GameConfigs.Instance.ShowAd();
    }
	


	//fucntion for replay the level
	public void replayFun(){

		newsmoothfollow.showbtns = false;


// Reloads the level just played by name; for example, level 3 becomes "LEVEL3".
Loading.levelName="LEVEL" + JControlledCar.currentlevel;
Application.LoadLevel("Loading");




	}
	
	//function for loading next level
	public void nextLevelFun(){
		nextlevel++;
		newsmoothfollow.showbtns = false;
		selectedBikeData.cameFromLevelCompeter = true;


		Loading.levelName="Truckselection";
		Application.LoadLevel("Loading");

	}
}
