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
		iTween.MoveFrom(replaybtn,iTween.Hash("x",-10,"time",0.5,"delay",1.0,"easetype",iTween.EaseType.easeOutCubic,"islocal",true));

		// The ad fires at 1.5 s, as the last button begins its slide-in.
		Invoke ("ShowAd", 1.5f);
	}
	
	public void retryFun(){
		
		
		
		// SelectedLevel picks the scene in groups of ten, so 1–10 loads LEVEL01 and 23 loads
		// LEVEL03. A value outside 1–50 leaves Loading.levelName as it was.
		int tmp = PlayerPrefs.GetInt("SelectedLevel");

		if (tmp >= 1 && tmp <= 10)
		{
			Loading.levelName = "LEVEL01";
		}
		if (tmp >= 11 && tmp <= 20)
		{
			Loading.levelName = "LEVEL02";
		}
		if (tmp >= 21 && tmp <= 30)
		{
			Loading.levelName = "LEVEL03";
		}
		if (tmp >= 31 && tmp <= 40)
		{
			Loading.levelName = "LEVEL04";
		}
		if (tmp >= 41 && tmp <= 50)
		{
			Loading.levelName = "LEVEL05";
		}

		
		// This hides the countdown timer and driving controls before the Loading scene replaces
		// this one.
		newsmoothfollow.showbtns = false;
		Application.LoadLevel("Loading");
		

	}

	void ShowAd()
	{
		
		GameConfigs.Instance.ShowAd();
	}
	
	
}
