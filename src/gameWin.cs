/*
 * Shows the win screen. It grades the run by elapsed time into a star count and a score, and adds
 * the score to the stored total. It raises the saved LevelsUnlocked progress to one past this
 * level. It then shows the matching stars and tweens the stars, buttons and title into place. The
 * replay and next-level handlers leave through the Loading scene, as on the level-complete screen.
 */
using UnityEngine;
using System;

public class gameWin : MonoBehaviour 
{
	static public int nextlevel;
	
	
	
	private bool draw2Stars = false;
	private bool draw3Stars = false;
	private bool draw1Stars = false;
	private float _totalSecs = 0f;
	private int Score;
	public GameObject homebtn,moregamesbtn,star1,star2,star3,Wintitle;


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
		unlocklevel++;
	
	showRating();
	PlayerPrefs.SetInt(gameEnum.Score, PlayerPrefs.GetInt(gameEnum.Score) + levelscore);
	scoretxt.text = levelscore.ToString();
	totalscoretxt.text = PlayerPrefs.GetInt(gameEnum.Score).ToString();

		
		
		
			// This only ever raises progress. Finishing level 2 with 5 unlocked leaves 5; with 2
			// unlocked it writes 3.
			if (unlocklevel > PlayerPrefs.GetInt(gameEnum.LevelsUnlocked))
			{
				print("Here to game win.......");
				PlayerPrefs.SetInt(gameEnum.LevelsUnlocked, unlocklevel);
			}




			// showRating sets at most one draw flag, so only one branch runs. If none is set, the
			// stars keep their scene state.
			if (draw1Stars == true)
			{
				star1.SetActive(true);
				star2.SetActive(false);
				star3.SetActive(false);
			}
			else if (draw2Stars == true)
			{
				star1.SetActive(true);
				star2.SetActive(true);
				star3.SetActive(false);
			}
			else if (draw3Stars == true)
			{
				star1.SetActive(true);
				star2.SetActive(true);
				star3.SetActive(true);
			}

		anim();

	

	}

	void showRating()
	{
		// For example, 150 s falls in the middle band and gives two stars and 200 points, while
		// exactly 100 s still earns three stars and 500.
		_totalSecs = System.Math.Abs(JControlledCar.timeseconds);


		if(_totalSecs > 100 && _totalSecs <= 180)
		{
			draw2Stars = true;
			levelscore = 200;
		}
		else if(_totalSecs > 180)
		{
			draw1Stars = true;
			levelscore = 100;
		}
		
		else if(_totalSecs <= 100)
		{
			draw3Stars = true;
			levelscore = 500;
		}
	}

	void anim()
	{
		// MoveTo sends each star to local z -0.1 from where the scene placed it, staggered 0.2 s
		// apart, and the buttons and title follow.
		iTween.MoveTo(star1,iTween.Hash("z",-0.1f,"time",0.5,"delay",0.2,"easetype",iTween.EaseType.easeOutCubic,"islocal",true));
		iTween.MoveTo(star2,iTween.Hash("z",-0.1f,"time",0.5,"delay",0.4,"easetype",iTween.EaseType.easeOutCubic,"islocal",true));
		iTween.MoveTo(star3,iTween.Hash("z",-0.1f,"time",0.5,"delay",0.6,"easetype",iTween.EaseType.easeOutCubic,"islocal",true));
		iTween.MoveTo(homebtn,iTween.Hash("y",-2.517155f,"time",0.5,"delay",0.7,"easetype",iTween.EaseType.easeOutCubic,"islocal",true));
		iTween.MoveTo(moregamesbtn,iTween.Hash("y",-2.517155f,"time",0.5,"delay",0.8,"easetype",iTween.EaseType.easeOutCubic,"islocal",true));
		iTween.MoveTo(Wintitle,iTween.Hash("y",2.8f,"time",0.5,"delay",0.01,"easetype",iTween.EaseType.easeOutCubic,"islocal",true));
	}

	//fucntion for replay the level
	public void replayFun(){

		newsmoothfollow.showbtns = false;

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
