/*
 * Draws a level-select grid of ten immediate-mode buttons and loads the scene named after
 * whichever button is clicked. Level 1 always loads. Each later level N loads only when
 * levelcompletecheck1 is at least N; otherwise the click does nothing.
 */
using UnityEngine;

public class levels : MonoBehaviour {

    /// <summary>
    /// Progress value that every button from level 2 upward compares against its own number. As an
    /// int field it starts at 0 until assigned.
    /// </summary>
    int levelcompletecheck1;

    // Use this for initialization
    void Start () {

    }
    
    // Update is called once per frame
    void Update () {
    
    }
    void OnGUI() {
		// Rects are rebuilt from the current screen size on every OnGUI call, so the grid follows
		// resolution changes. Integer divisions truncate. For example, at 1920x1080 LEVEL1 sits at
		// (320, 135) and is 240x135. Columns sit at width/6, /3 and /2, and rows at height/8, /3.5
		// and /2.25.
		Rect LEVEL1 = new Rect (Screen.width/6, Screen.height/8, Screen.width/8, Screen.height/8);
		Rect LEVEL2 = new Rect (Screen.width/3, Screen.height/8, Screen.width/8, Screen.height/8);
		Rect LEVEL3 = new Rect (Screen.width/2, Screen.height/8, Screen.width/8, Screen.height/8);
		
		
		Rect LEVEL4 = new Rect (Screen.width/6, Screen.height/3.5f, Screen.width/8, Screen.height/8);
		Rect LEVEL5 = new Rect (Screen.width/3, Screen.height/3.5f, Screen.width/8, Screen.height/8);
		Rect LEVEL6 = new Rect (Screen.width/2, Screen.height/3.5f, Screen.width/8, Screen.height/8);
		
		Rect LEVEL7 = new Rect (Screen.width/6, Screen.height/2.25f, Screen.width/8, Screen.height/8);
		Rect LEVEL8 = new Rect (Screen.width/3, Screen.height/2.25f, Screen.width/8, Screen.height/8);
		Rect LEVEL9 = new Rect (Screen.width/2, Screen.height/2.25f, Screen.width/8, Screen.height/8);
		
		// The tenth button sits alone in a fourth row at height/1.6, aligned with the middle
		// column.
		Rect LEVEL10 = new Rect (Screen.width/3, Screen.height/1.6f, Screen.width/8, Screen.height/8);
		if (GUI.Button (LEVEL1, "LEVEL 1")){
			Application.LoadLevel ("LEVEL1");
		}
		if (GUI.Button (LEVEL2, "LEVEL 2")) {
			// For integers the two tests together equal levelcompletecheck1 >= 2. For example, a
			// value of 3 opens levels 2 and 3, but the level 4 test fails.
			if(levelcompletecheck1 >1 || levelcompletecheck1==2){
			Application.LoadLevel ("LEVEL2");	}
		}
		if (GUI.Button (LEVEL3, "LEVEL 3")) {
			if(levelcompletecheck1 >2 || levelcompletecheck1==3){
				Application.LoadLevel ("LEVEL3");	}
		}
		if (GUI.Button (LEVEL4, "LEVEL 4")) {
			if(levelcompletecheck1 >3 || levelcompletecheck1==4){
				Application.LoadLevel ("LEVEL4");	}
		}
		if (GUI.Button (LEVEL5, "LEVEL 5")) {
			if(levelcompletecheck1 >4 || levelcompletecheck1==5){
				Application.LoadLevel ("LEVEL5");	}
		}
		if (GUI.Button (LEVEL6, "LEVEL 6")) {
			if(levelcompletecheck1 >5 || levelcompletecheck1==6){
				Application.LoadLevel ("LEVEL6");	}
		}
		if (GUI.Button (LEVEL7, "LEVEL 7")) {
			if(levelcompletecheck1 >6 || levelcompletecheck1==7){
				Application.LoadLevel ("LEVEL7");	}
		}
		if (GUI.Button (LEVEL8, "LEVEL 8")) {
			if(levelcompletecheck1 >7 || levelcompletecheck1==8){
				Application.LoadLevel ("LEVEL8");	}
		}
		if (GUI.Button (LEVEL9, "LEVEL 9")) {
			if(levelcompletecheck1 >8 || levelcompletecheck1==9){
				Application.LoadLevel ("LEVEL9");	}
		}
		if (GUI.Button (LEVEL10, "LEVEL 10")) {
			if(levelcompletecheck1 >9 || levelcompletecheck1==10){
				Application.LoadLevel ("LEVEL10");	}
		}
		
	}
}
