/*
 * Slides a row of vehicles one slot per call and tracks the current slot in a static counter. At
 * start it plays a slide-in for two buttons. Start stores the instance in the static obj, so other
 * scripts can call leftmove and rightmove only after it has run.
 */
using UnityEngine;

public class SelectCar : MonoBehaviour {

	public GameObject Bikes;
	public int increase;
	public int totalBikes = 5;
	/// <summary>
	/// Static, so the value is shared and outlives this instance.
	/// </summary>
	public static  int clickCount;
	public static SelectCar obj = null;
	public GameObject homebtn, moregamesbtn;
	void Start () {
		obj = this;
		anim ();
	}

	void anim(){
		// MoveFrom starts each button 10 units lower locally and brings it back to where it was.
		iTween.MoveFrom (homebtn, iTween.Hash ("y", -10, "time", 0.5, "delay", 0.5, "easetype", iTween.EaseType.easeOutCubic, "islocal", true));
		iTween.MoveFrom (moregamesbtn, iTween.Hash ("y", -10, "time", 0.5, "delay", 0.5, "easetype", iTween.EaseType.easeOutCubic, "islocal", true));

	}
	
	public void leftmove() {
		// With totalBikes 5 the count stays between 0 and 4.
		if (clickCount < totalBikes-1) {
			clickCount = clickCount+1;
			
			// When the row is still at x 0, the count becomes 1 whatever it was, so the first move
			// lands on slot 1.
			if (Bikes.transform.position.x == 0) {
				clickCount = 1;
			}
			
			if (Bikes.transform.position.x != -(300)) {
				// With increase 100 and count 2, the row moves to x -200. At x -300 it does not
				// move, even though the count was raised.
				iTween.MoveTo ( Bikes, iTween.Hash ("x", clickCount*-(increase), "time", 0.5f));
			}
		}
	}

	public void rightmove() {
		if(clickCount>0) {
			// At x 0 the count is not lowered.
			if (Bikes.transform.position.x != 0)
			{
			
			
				clickCount = clickCount-1;
				
				// At index 0 it snaps back to x 0. Otherwise it moves to the index's x, as leftmove does.
				if (clickCount < 1) {
					iTween.MoveTo ( Bikes, iTween.Hash ("x", clickCount*increase, "time", 0.5));
				} else {
					iTween.MoveTo (Bikes, iTween.Hash ("x", clickCount*-(increase), "time", 0.5f));
				}
			}
		}
		
	}
	
	
}
