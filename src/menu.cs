/*
 * Main menu. Start writes default save values for any keys that are missing, then slides the
 * settings, store and play buttons in from the left and shows an ad after two seconds.
 */
using UnityEngine;
#pragma warning disable 0618

public class menu : MonoBehaviour {
	
	
	public GameObject playbtn;
	public GameObject storebtn;
	public GameObject settingsbtn;
	public GameObject gameTitle;
	public GameObject moregamesbtnmenu;
	
	
	
	
	
	// Use this for initialization
	void Start () {

		// Each default is written only when its key is absent, so progress saved earlier survives.
		// The bus and ad flags are stored as the string "false", not as ints.
		if(!PlayerPrefs.HasKey(gameEnum.Bus2unlocked))
		{
			PlayerPrefs.SetString(gameEnum.Bus2unlocked,"false");
			
		}
		if(!PlayerPrefs.HasKey(gameEnum.Bus3unlocked))
		{
			PlayerPrefs.SetString(gameEnum.Bus3unlocked,"false");
			
		}
		if(!PlayerPrefs.HasKey(gameEnum.Bus4unlocked))
		{
			PlayerPrefs.SetString(gameEnum.Bus4unlocked,"false");
			
		}
		if(!PlayerPrefs.HasKey(gameEnum.Bus5unlocked))
		{
			PlayerPrefs.SetString(gameEnum.Bus5unlocked,"false");
			
		}
		if(!PlayerPrefs.HasKey(gameEnum.NoAds))
		{
			PlayerPrefs.SetString(gameEnum.NoAds,"false");
			
		}
		if(!PlayerPrefs.HasKey(gameEnum.LevelsUnlocked))
		{//By Default First level unclocked only.
			// A fresh save unlocks one level and starts the score at 0.
			PlayerPrefs.SetInt(gameEnum.LevelsUnlocked,1);
			
		}
		if(!PlayerPrefs.HasKey(gameEnum.Score))
		{
			PlayerPrefs.SetInt(gameEnum.Score,0);
			
		}
		
		anim ();
		Invoke ("ShowAd", 2f);
	}
	
	void anim(){
		
		iTween.MoveFrom(settingsbtn,iTween.Hash("x",-10,"time",0.8,"delay",1,"easetype",iTween.EaseType.easeOutCubic,"islocal",true));
		iTween.MoveFrom(storebtn,iTween.Hash("x",-10,"time",0.8,"delay",1.5,"easetype",iTween.EaseType.easeOutCubic,"islocal",true));
		// Play arrives first at 0.5 s, then settings at 1 s and store at 1.5 s, and each slides
		// for 0.8 s.
		iTween.MoveFrom(playbtn,iTween.Hash("x",-10,"time",0.8,"delay",0.5,"easetype",iTween.EaseType.easeOutCubic,"islocal",true));
		
		
	}

	void ShowAd()
	{
		
		GameConfigs.Instance.ShowAd();
	}
	
	
}
