/*
 * Handles a click on a button object by storing the object's name, fading the object in over 0.3
 * seconds, and acting on that name when the fade finishes. The action loads a scene, calls a
 * method on another script's static instance, or starts an in-app purchase.
 */
using UnityEngine;

public class Onbtnclick : MonoBehaviour {
	
	private string btnclicked = string.Empty;

	void Start(){
	
	}

	void OnMouseDown(){
		// The name is kept in a field because btnfun takes no argument and runs later, as the
		// fade's completion callback.
		btnclicked = this.gameObject.name;
		// With this object as OnCompleteTarget, iTween calls btnfun here once the fade ends, so
		// every action waits 0.3 seconds.
		iTween.FadeFrom(gameObject,iTween.Hash("alpha", 0, "time", 0.3, "oncomplete", "btnfun", "OnCompleteTarget", gameObject,"islocal",true));
	}
	

	void btnfun(){

		print(btnclicked+":::");

		switch(btnclicked){
			case "playbtn":
				print("playbtn");

				Loading.levelName="TruckSelection";
				Application.LoadLevel("Loading");
			break;

			case "homebtn":

				Application.LoadLevel("Menu");
			break;

			case "settingsbtn":


				Application.LoadLevel("settingsnew");
			break;

			case "storebtn":

				Application.LoadLevel("Store");
			break;

			case "moregamesbtnmenu":
				GameConfigs.Instance.ShowMoreGames ();
			break;


			case "moregamesbtn":
				GameConfigs.Instance.ShowMoreGames ();
			break;


		case "shareicon":	

			selectedBikeData.mee.UnlockShareTruck();

			break;

			

		case "sharebut":	

			break;

			case "replaybtn":
				levelfail.obj.retryFun();
				break;

			case "lcnextbtn":
				Application.LoadLevel("LEVELSELECTION");
				break;
			// The right arrow calls leftmove and the left arrow calls rightmove.
			case "arrrowright":
				
				
				SelectCar.obj.leftmove();
					break;
			case "arrrowleft":
			
			
			SelectCar.obj.rightmove();
			break;
		case "noads":


			Debug.Log("in noads");

			Prime31.GoogleIAB.purchaseProduct ("com.svg.armybus.noads");


			break;
		case "unlockbuses":

			Debug.Log ("in unloak all buses code here");

			Prime31.GoogleIAB.purchaseProduct ("com.svg.armybus.unlockbus");

			break;
		case "unlocklevels":

			Debug.Log ("unlock levelscode here");

			Prime31.GoogleIAB.purchaseProduct ("com.svg.armybus.unlocklevels");

			break;
		case "unlockall":
			
			
			Debug.Log ("unlock all code here");

			Prime31.GoogleIAB.purchaseProduct ("com.svg.armybus.unlockall");

			break;
		case "restore":
			break;

		// Any name not listed, like "sharebut" and "restore" above, does nothing.
		default:
			break;
		}
	}
	
}
