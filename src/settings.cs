/*
 * Slides the three settings buttons in from local x = -10 at start, with delays 0.5 seconds apart,
 * so sound, more games and home arrive one after another.
 */
using UnityEngine;

public class settings : MonoBehaviour {
	public GameObject homebtn;
	public GameObject moregamesbtn;
	public GameObject soundbtn;
	// Use this for initialization
	void Start () {
	
		anim ();
	}
	

	
	void anim()
	{
		
		// MoveFrom animates from the given x back to the button's current local position.
		iTween.MoveFrom(soundbtn,iTween.Hash("x", -10, "time", 0.5f, "delay", 0.5f, "easetype", iTween.EaseType.easeOutCubic,"islocal",true));
		iTween.MoveFrom(moregamesbtn,iTween.Hash("x", -10, "time", 0.5f, "delay",1f, "easetype", iTween.EaseType.easeOutCubic,"islocal",true));
		iTween.MoveFrom(homebtn,iTween.Hash("x", -10, "time", 0.5f, "delay", 1.5f, "easetype", iTween.EaseType.easeOutCubic,"islocal",true));
	}
}
