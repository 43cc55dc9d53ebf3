/*
 * Level-fail screen. Start stores the instance in the static obj, slides the three buttons in from
 * the left one after another, and shows an ad 1.5 seconds later. retryFun maps the saved level
 * number to its scene and sends the player through the Loading scene.
 */
using UnityEngine;
#pragma warning disable 0618

public class levelfail : MonoBehaviour {
	
	public GameObject homebtn;
	public GameObject moregamesbtn;
	public GameObject replaybtn;
	public static levelfail obj;
	private bool rateUsclicked;
	private bool mgamesclicked;
	
	
	// Use this for initialization
	void Start () {

		obj = this;
		anim ();
	
	}
	
	void anim(){
		
		
		iTween.MoveFrom(homebtn,iTween.Hash("x",-10,"time",0.5,"delay",0.5,"easetype",iTween.EaseType.easeOutCubic,"islocal",true));
		iTween.MoveFrom(moregamesbtn,iTween.Hash("x",-10,"time",0.5,"delay",1.5,"easetype",iTween.EaseType.easeOutCubic,"islocal",true));
		// Replay arrives between home (0.5 s) and more games (1.5 s).
		iTween.MoveFrom(replaybtn,iTween.Hash("x",-10,"time",0.5,"delay",1.0,"easetype",iTween.EaseType.easeOutCubic,"islocal",true));

		Invoke ("ShowAd", 1.5f);
	}
	
	public void retryFun(){
		
		
		
		int selectedLevel = PlayerPrefs.GetInt("SelectedLevel");

		// Each block of ten levels shares one scene, so level 23 sets LEVEL03. A value outside 1
		// to 50 leaves Loading.levelName as it was.
		if (selectedLevel >= 1 && selectedLevel <= 10)
		{
			Loading.levelName = "LEVEL01";
		}
		if (selectedLevel >= 11 && selectedLevel <= 20)
		{
			Loading.levelName = "LEVEL02";
		}
		if (selectedLevel >= 21 && selectedLevel <= 30)
		{
			Loading.levelName = "LEVEL03";
		}
		if (selectedLevel >= 31 && selectedLevel <= 40)
		{
			Loading.levelName = "LEVEL04";
		}
		if (selectedLevel >= 41 && selectedLevel <= 50)
		{
			Loading.levelName = "LEVEL05";
		}

		
		// Clearing this flag hides the timer and driving controls that newsmoothfollow shows while
		// it is set.
		newsmoothfollow.showbtns = false;
		Application.LoadLevel("Loading");
		

	}

	void ShowAd()
	{
		
		GameConfigs.Instance.ShowAd();
	}
	
	
}
