/*
 * Drives the store screen. Start records the instance in the static obj and slides its buttons in,
 * and two public methods write purchase results into PlayerPrefs for other screens to read.
 */
using UnityEngine;

public class Store : MonoBehaviour {
	public GameObject homebtn,noads,unlockbuses,unlocklevels,unlockall;
	
	
	// Use this for initialization
	
	static public Store obj;
	void Start ()
	{
		obj = this;
			anim();
	}
	
	void anim()
	{
		iTween.MoveFrom(homebtn,iTween.Hash("y",-4.5f,"time",0.5,"delay",0.8,"easetype",iTween.EaseType.easeOutCubic,"islocal",true));
		iTween.MoveFrom(noads,iTween.Hash("y",-4.5f,"time",0.5,"delay",0.8,"easetype",iTween.EaseType.easeOutCubic,"islocal",true));
		iTween.MoveFrom(unlockbuses,iTween.Hash("x",-15,"time",0.5,"delay",0.6,"easetype",iTween.EaseType.easeOutCubic,"islocal",true));
		iTween.MoveFrom(unlocklevels,iTween.Hash("x",-15,"time",0.5,"delay",0.3,"easetype",iTween.EaseType.easeOutCubic,"islocal",true));
		iTween.MoveFrom(unlockall,iTween.Hash("x",-15,"time",0.5,"delay",0.01,"easetype",iTween.EaseType.easeOutCubic,"islocal",true));
	}
	
	
	public void unlockallbuses()
	{
		
		// Bus unlocks are saved as the string "true", not as ints, under the keys for buses 2 to
		// 5.
		PlayerPrefs.SetString (gameEnum.Bus2unlocked, "true");
		PlayerPrefs.SetString (gameEnum.Bus3unlocked, "true");
		PlayerPrefs.SetString (gameEnum.Bus4unlocked, "true");
		PlayerPrefs.SetString (gameEnum.Bus5unlocked, "true");
		
	}
	
	
	public void unlockallLevelsBuses()
	{
		// 11 is above every threshold in level selection, whose checks go up to 10, so every level
		// opens.
		PlayerPrefs.SetInt (gameEnum.LevelsUnlocked, 11);
		
		PlayerPrefs.SetString (gameEnum.Bus2unlocked, "true");
		PlayerPrefs.SetString (gameEnum.Bus3unlocked, "true");
		PlayerPrefs.SetString (gameEnum.Bus4unlocked, "true");
		PlayerPrefs.SetString (gameEnum.Bus5unlocked, "true");
	}
}
