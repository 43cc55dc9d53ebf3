/*
 * Drives a pause overlay built from GUITexture buttons that are located by GameObject name and
 * sized from the screen width in Start. On each left-click, Update first passes the mouse position
 * to MovementControl, which handles the close button. Home and retry are then checked only if a
 * physics ray from the main camera hits a collider within 100 units. Every exit path sets
 * Time.timeScale back to 1 and sets AudioListener.volume from the static mute.mute1 flag. The same
 * flag and other statics on JControlledCar and newsmoothfollow are shared with other scripts.
 */
using UnityEngine;

public class pausescreen : MonoBehaviour {

    /// <summary>
    /// Filled in Start by name lookup, so Start must run before Update reads them.
    /// </summary>
    GUITexture menuBg;
    GUITexture audioBtn;
    GUITexture resetBtn;
    GUITexture homeBtn;
    GUITexture mGamesBtn;
    GUITexture closeBtn;
    GUITexture pausetitle;
    public string levelName;
    bool mgamesclicked;
    public Color selectedOverColor;
    // Use this for initialization
    void Start () {

        levelName = Application.loadedLevelName;


        resetBtn = GameObject.Find("retry").guiTexture;
        // Every inset uses Screen.width for both position and size, so buttons keep their
        // proportions whatever the height. For example, at width 1280 this button starts at
        // x≈304.8, has y -142 (integer division) and is 98x91. Negative y puts these bottom-row
        // buttons below their texture's anchor.
        resetBtn.pixelInset = new Rect(Screen.width / 4.2f, -Screen.width / 9, Screen.width / 13, Screen.width / 14);

        audioBtn = GameObject.Find("mute").guiTexture;
        audioBtn.pixelInset = new Rect(Screen.width / 2.1f, -Screen.width / 9, Screen.width / 13, Screen.width / 14);

        homeBtn = GameObject.Find("home").guiTexture;
        homeBtn.pixelInset = new Rect(Screen.width / 9, -Screen.width / 9, Screen.width / 13, Screen.width/14);

        closeBtn = GameObject.Find("close").guiTexture;
        closeBtn.pixelInset = new Rect(Screen.width / 1.8f, Screen.width / 20, Screen.width / 16, Screen.width / 17);

        pausetitle = GameObject.Find("pausetitle").guiTexture;
        pausetitle.pixelInset = new Rect(Screen.width / 4f, Screen.width / 20, Screen.width / 8, Screen.width / 22);

    }
	
	// Update is called once per frame
	void Update () {

        // MovementControl runs before the raycast, so the close button works even when the ray
        // hits nothing. Home and retry need a collider hit.
        if (Input.GetMouseButtonDown(0))
        {
            // Object that holds ray hit
            RaycastHit hit;
            // Ray info var
            Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
            //keep track of any touches on the screen
            MovementControl(Input.mousePosition);
            // If the ray hits something
            if (Physics.Raycast(ray, out hit, 100))
            {
                    if (homeBtn.HitTest(Input.mousePosition))
                    {

                        // Time.timeScale persists across scene loads, so it is reset to 1 here so
                        // the menu does not start frozen.
                        Time.timeScale = 1.0f;

                        Application.LoadLevel("Menu");
                        if (!mute.mute1)
                        {
                            AudioListener.volume = 1f;
                        }
                        else
                        {
                            AudioListener.volume = 0;
                        }
                    }
                    if (closeBtn.HitTest(Input.mousePosition))
                    {

                    }

                    if (resetBtn.HitTest(Input.mousePosition))
                    {
                    // Static car and camera state is set before the reload so the restarted level
                    // begins with camera view 5 and its buttons hidden.
                    JControlledCar.passcamera = false;
                    JControlledCar.camview = 5;
                    Application.LoadLevel(Application.loadedLevel);
                        newsmoothfollow.showbtns = false;
                        Time.timeScale = 1.0f;
                        if (!mute.mute1)
                        {
                            AudioListener.volume = 1f;
                        }
                        else
                        {
                            AudioListener.volume = 0;
                        }
                    }
            }
           } 
        
    
    }

    void MovementControl(Vector2 position)
    {
        if (resetBtn.GetScreenRect().Contains(position))
        {
        }

        // Closing unpauses by clearing JControlledCar.gamepause, restoring time and volume,
        // deactivating this overlay's GameObject and showing the in-game buttons again through
        // newsmoothfollow.showbtns.
        if (closeBtn.GetScreenRect().Contains(position))
        {
            JControlledCar.gamepause = false;
            Time.timeScale = 1f;
            gameObject.SetActive(false);
            if (!mute.mute1)
            {
                AudioListener.volume = 1f;
            }
            else
            {
                AudioListener.volume = 0;
            }
            newsmoothfollow.showbtns = true;
        }
        if (homeBtn.GetScreenRect().Contains(position))
        {

        }

        if (audioBtn.GetScreenRect().Contains(position))
        {
        }

    }
}
