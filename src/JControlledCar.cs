/*
 * Drives a player bus from per-frame input flags held in other classes, runs an automatic gearbox
 * on top of the JCar motor, and handles the on-screen HUD, pause, skip and camera buttons. Awake
 * finds scene objects by name and sizes GUI textures from the screen width. Update reads input,
 * picks acceleration and gear, calls HandleMotor, then works through the pickup stops. The stops
 * are tracked through static flags that checkdestinations refreshes each frame from which
 * destination objects still exist. Each stop runs a coroutine that holds the bus, opens and closes
 * the doors, then hides that destination, while collisions count damage or fail the level through
 * the static LevelFail.
 */
using UnityEngine;
using System.Collections;

public class JControlledCar : JCar
{
	public bool automatic = true;
	/// <summary>
	/// In automatic mode the bus shifts up above shiftUpRPM while accelerating, and shifts down
	/// below shiftDownRPM when it is above gear 1.
	/// </summary>
	public float shiftDownRPM = 1500.0f;
	public float shiftUpRPM = 2700.0f;
	
	bool isaccelarate;
	bool isbrake;
	float steeringangle;
	bool isreverse;
	
	public static bool levelcomplete;
		 
	Vector3 pausePos = new Vector3 (0.21f, 0.3f, 1.0f);
	string Gearvalue;
	public static int camview;

	bool ispark;
	GameObject driver;
	public static Vector3 drivepos;
	public static Quaternion driverrotation;
	public static float timeseconds;
	public static int currentlevel;
	string levelname;
	public static bool levelfail = false;
	GUITexture pausebg;
	public static bool gamepause;
	public GUIStyle pauseStyle;
	GUITexture pausesymbol;
	GUITexture timerpatch;
	Texture2D camsymbol;
	public Texture2D startBtn;
	Texture2D crotate;
	Texture2D acrotate;
	
	public static GameObject HelpPop;
	public static GameObject instructions;
	
	GameObject light1;
	GameObject backfire;
	
	GameObject dest1;
	GameObject dest2;
	GameObject dest3;
	GameObject doorop;
	GameObject doorcl;
	GameObject takeoffpass;
	GUITexture damage;
	Camera rearcamera;
	GameObject char2;
	
	/// <summary>
	/// Each obstacle hit removes 30, so 90 allows three hits: 60 shows d2, 30 shows d3 and 0 fails
	/// the level.
	/// </summary>
	int damagecount = 90;
	GUITexture camborder;
	GUITexture skip;
	public static bool isskip;
	
	GUIText health;
	
	GameObject dest;
	
	public static bool lvlcomplete;
	
	bool obsOnTruck;
	
	public static bool disableLoadDrag;
	
	bool fronthit;
	bool backhit;
	
	GameObject frontwheel;
	GameObject backwheel;
	
	GameObject bus1obj;
	GameObject bus2obj;
	GameObject bus3obj;
	GameObject bus4obj;

	/// <summary>
	/// ctrl, cntrl2, cntrl3 and ctrlf each pair one door opening with one closing inside their
	/// coroutine: 1 means that coroutine opened the doors, 0 that it closed them.
	/// </summary>
	int ctrl;
	int cntrl2;
	int cntrl3;
	
	public static bool passcamera;
	
	public static bool dest3move;
	public static bool dest2move;
	public static bool dest1move;
	
	public static bool destinaion1;
	public static bool destinaion2;
	public static bool destinaion3;
	
	bool showStart;
		
	bool started;
	
	public static bool ispaused;
	
	int ctrlf;
	
	void Awake()
	{
		ispaused = false;
		
		health = GameObject.Find("Health").guiText;
		// Sizes scale with the screen width. At 1280 pixels the font is 36, the pause symbol is
		// 80x80 and the damage bar is 256x42.
		health.fontSize = Screen.width / 35;
		
		isskip = false;
		skip = GameObject.Find("skip").guiTexture;
		// The skip texture covers the whole screen, so while it is active any tap falls inside it
		// in MovementControl.
		skip.guiTexture.pixelInset = new Rect(0, 0,Screen.width, Screen.height);
		
		camborder = GameObject.Find("cameraborder").guiTexture;
		camborder.guiTexture.texture = Resources.Load("frame") as Texture2D;
		camborder.gameObject.SetActive(false);
		
		rearcamera = GameObject.Find ("Rearcamera").camera;
		rearcamera.gameObject.SetActive(false);
		
		isreverse = false;
		backfire 	= GameObject.Find ("BackFire");
		
		// Starts outside the 2 to 4 range; the first camera button press in OnGUI moves it to 2.
		camview = 5;
		
		timerpatch		= GameObject.Find ("board").guiTexture;
		timerpatch.gameObject.SetActive(false);
		
		pausesymbol 	= GameObject.Find ("pause").guiTexture;
		
		timerpatch.pixelInset = new Rect(0, 0,Screen.width/16,Screen.width/22);
		pausesymbol.pixelInset= new Rect(0, 0,Screen.width/16,Screen.width/16);
		
		pausebg 		= GameObject.Find ("pausescreen").guiTexture;
		pausebg.pixelInset = new Rect(Screen.width / 20, -Screen.width / 7,Screen.width / 1.75f , Screen.width/4);
		pausebg.gameObject.SetActive(false);
		
		
		ispark= false;
		disableLoadDrag = false;
		
		levelname = Application.loadedLevelName;
		// Takes everything after the first five characters of the scene name as the level number,
		// so a scene named Level7 gives 7. A shorter name or a non-numeric rest throws.
		string s = levelname.Substring(5);
		currentlevel = int.Parse(s);
		
		startBtnTex = Resources.Load("startBtn") as Texture2D;

		light1		= GameObject.Find ("buslights");
		
		levelcomplete = false;
		lvlcomplete = false;
		
		dest = GameObject.Find ("Destination8");
		
		// Both branches load the same textures; only the bus lights differ, and they are on in
		// levels 3, 7 and 10.
		if(currentlevel == 3 || currentlevel == 7 || currentlevel == 10)
		{			
			
			camsymbol		= Resources.Load ("camera") as Texture2D;
			crotate			= Resources.Load ("rotate") as Texture2D;
			acrotate		= Resources.Load ("rotate1") as Texture2D;
			pausesymbol.guiTexture.texture = Resources.Load ("pause1") as Texture2D;
			
			light1.SetActive(true);
			
		}
		else
		{
			
			camsymbol		= Resources.Load ("camera") as Texture2D;
			crotate			= Resources.Load ("rotate") as Texture2D;
			acrotate		= Resources.Load ("rotate1") as Texture2D;
			pausesymbol.guiTexture.texture = Resources.Load ("pause1") as Texture2D;
			
			light1.SetActive(false);
			
		}


			doorop = GameObject.Find ("dooropen");
			doorcl = GameObject.Find ("doorclose");
		
			bus1obj = GameObject.Find("bus1trig");
			bus2obj = GameObject.Find("bus2trig");
			bus3obj = GameObject.Find("bus3trig");
			bus4obj = GameObject.Find("bus4trig");
		
			// Doors start closed; dooropen and doorclose swap which of the two objects is shown.
			doorcl.gameObject.SetActive(true);
			doorop.gameObject.SetActive(false);
		
			dest1move = false;
			dest2move = false;
			dest3move = false;
		
			takeoffpass = GameObject.Find("Takeoffpass");
			
			damage		= GameObject.Find ("damagebar").guiTexture;
			damage.guiTexture.texture = Resources.Load ("d1") as Texture2D;
			damage.guiTexture.pixelInset = new Rect(0, 0,Screen.width/5,Screen.width/30);
			
			char2 = GameObject.Find("characters2");
		
	}
	
	void Update()
    {
		// Runs first so the destination flags read below match the objects present this frame.
		checkdestinations();
		
        if (Input.GetKeyDown("page up"))
        {
            ShiftUp();
        }
	
        if (Input.GetKeyDown("page down"))
        {
            ShiftDown();
        }
		
        if (Input.GetKeyDown("g"))
        {
            automatic = !automatic;
        }

		if (Input.GetKeyDown("t"))
		{
			// Cycles Front to All to Back to Front, then zeroes motor and brake torque on every
			// wheel so no torque set under the previous mode stays on a wheel.
			switch (wheelDrive)
			{
				case JWheelType.Front:
					wheelDrive = JWheelType.All;
					break;
				case JWheelType.Back:
					wheelDrive = JWheelType.Front;
					break;
				case JWheelType.All:
					wheelDrive = JWheelType.Back;
					break;
			}
			
			foreach (WheelData wheel in wheels)
			{
				WheelCollider w = wheel.col;
				w.motorTorque = 0f;
				w.brakeTorque = 0f;
			}
		}
		
		// Found by name every frame and published through the static drivepos.
		driver 				= GameObject.Find("Driverposition");
			
		drivepos 			= driver.transform.position;
		
		levelname = Application.loadedLevelName;
		
		isaccelarate 		= multitouch.accelG;
		isbrake 			= multitouch.deAccelG;
		steeringangle 		= steerworking.wheelAngle;
		isreverse 			= changetexture.swipegear;
		ispark 				= changetexture.park;
		// The sign is flipped from the follow camera's remaining seconds.
		timeseconds 		= - newsmoothfollow.roundedRestSeconds;

		float tiltAroundZ 		= 0f;
		float accel 			= 0f;
		
		if(camview == 2)
		{
			rearcamera.gameObject.SetActive(false);
			camborder.gameObject.SetActive(false);
		}
		
		if(isaccelarate)
		{
			if(isreverse)
			{
				
				
				// In reverse the rear view appears only when camera view 2 is not selected and the
				// pause screen is hidden.
				if(camview != 2 && !pausebg.gameObject.activeInHierarchy)
				{
					camborder.gameObject.SetActive(true);
					
					camborder.guiTexture.pixelInset = new Rect(-Screen.width/18, 0, Screen.width/2.5f, Screen.width/3.5f);
					
					rearcamera.gameObject.SetActive(true);		
				}
				
				accel = 4f;
				
			}	
			else
			{
				rearcamera.gameObject.SetActive(false);
				camborder.gameObject.SetActive(false);
				
				// Forward gives a negative acceleration, stronger when changetexture.isright is
				// set; reverse uses a positive 4.
				if(changetexture.isright)
				{
					accel = -7.5f;
				}
				else
				{
					accel = - 4.5f;
				}
					

			}
			
			rigidbody.drag = 0.5f;
			
		}
		else if(isbrake)
		{
			// accel is still 0 here, so braking always leaves it at 0 and raises drag to 2. With
			// neither input, drag keeps its last value.
			if(accel >= 0)
			{
				accel = 0f;
				rigidbody.drag = 2f;
			}

		}
		
		// Maps the steering angle to a tilt in [-1, 1] with its sign flipped: 50 gives -0.5, and
		// 250 clamps to -1.
		tiltAroundZ = - (Mathf.Clamp(steeringangle, -100, 100) / 100);
			
        // Only the first matching rule shifts, so at most one shift happens per frame; every rule
        // is skipped in manual mode.
        if (automatic && CurrentGear == 1 && accel < 0)
        {
            ShiftDown();
        }
        else if (automatic && CurrentGear == 0 && accel > 0)
        {
            ShiftUp();
        }
        else if (automatic && MotorRPM > shiftUpRPM && accel > 0)
        {
            ShiftUp();
        }
        else if (automatic && MotorRPM < shiftDownRPM && CurrentGear > 1)
        {
            ShiftDown();
        }

        // In gear 0 the sign of accel is flipped before it reaches HandleMotor, so -4.5 becomes
        // 4.5.
        if (automatic && CurrentGear == 0)
        {
            accel = -accel;
        }
        HandleMotor(tiltAroundZ, accel);
		
		if (Input.GetMouseButtonDown(0))
    	{
        	MovementControl(Input.mousePosition);
    	}
		
		// This condition holds exactly when destinaion1 is true, whatever the other two flags are.
		// The stop is served once the front and back checks both report stop 1.
		if ((destinaion1 && !destinaion2 && !destinaion3) || (destinaion1 && destinaion2 && !destinaion3) || (destinaion1 && !destinaion2 && destinaion3) || (destinaion1 && destinaion2 && destinaion3))
		{
			if((frontcheck.isfront == "checkfront1" && backcheck.isback == "checkback1") || (backcheck.isback == "checkback1" && frontcheck.isfront == "checkfront1"))
			{
				destinaion1 = false;
				StartCoroutine(waitforpassengers1(6.0f));
				
			}
			
		}
		// Same pattern for stop 2: the condition is true whenever destinaion2 is set.
		if((destinaion2 && !destinaion1 && !destinaion3) || (destinaion2 && !destinaion1 && destinaion3) || (destinaion2 && destinaion1 && !destinaion3) || (destinaion2 && destinaion1 && destinaion3))
		{
			if((frontcheck.isfront == "checkfront2" && backcheck.isback == "checkback2") || (backcheck.isback == "checkback2" && frontcheck.isfront == "checkfront2"))
			{
				destinaion2 = false;
				StartCoroutine(waitforpassengers2(6.0f));
				
			}	
		}
		// True whenever destinaion3 is set. The else below therefore runs only when stop 3 is
		// gone, and it then also needs stops 1 and 2 gone.
		if((!destinaion2 && !destinaion1 && destinaion3) || (destinaion2 && !destinaion1 && destinaion3) || (!destinaion2 && destinaion1 && destinaion3) || (destinaion2 && destinaion1 && destinaion3))
		{
			if((frontcheck.isfront == "checkfront3" && backcheck.isback == "checkback3") || (backcheck.isback == "checkback3" && frontcheck.isfront == "checkfront3"))
			{
				destinaion3 = false;
				StartCoroutine(waitforpassengers3(6.0f));
				
			}	
		}
		else if(!destinaion1 && !destinaion2 && !destinaion3)
		{
			
			if((frontcheck.isfront == "checkfrontfinal" && backcheck.isback == "checkbackfinal") || (backcheck.isback == "checkbackfinal" && frontcheck.isfront == "checkfrontfinal"))
			{
				// With every stop served and the bus on the final spot, the level completes after
				// a one-second door cycle in wait.
				levelcomplete = true;
				rearcamera.gameObject.SetActive(false);
				StartCoroutine(wait(1f));				
			}	
		}
		
    }
	
	void OnCollisionEnter(Collision col)
    {
       	if(col.gameObject.tag == "water")
		{
			Debug.Log("water ");
            LevelFail();
		}
			
		if(col.gameObject.name == "obstacle" || col.gameObject.tag == "obstacle")
		{
			// Only obstacle contacts lower the count, and the texture changes only on the exact
			// values 60 and 30.
			damagecount = damagecount- 30;
			
			Handheld.Vibrate();
			
			if(damagecount == 60)
			{
				damage.guiTexture.texture = Resources.Load ("d2") as Texture2D;
			}
			if(damagecount == 30)
			{
				damage.guiTexture.texture = Resources.Load ("d3") as Texture2D;
			}
			if(damagecount == 0)
			{
				LevelFail();
			}
		
		}
		
		// Touching any of the character tags fails the level at once.
		if(col.gameObject.tag == "character1" || col.gameObject.tag == "wpcharacter" || col.gameObject.tag== "character2" || col.gameObject.tag == "character3")
		{
			LevelFail();
		}
    }
	
	void OnCollisionExit(Collision colex)
	{
	}
	
	/// <summary>
	/// Static so other scripts can fail the level. Besides loading the levelfail scene, it resets
	/// waypoints.islanded and disableLoadDrag.
	/// </summary>
	public static void LevelFail(){
		levelfail = true;
		Application.LoadLevel ("levelfail");
		waypoints.islanded = false;
		disableLoadDrag = false;
	}
	
	void OnTriggerEnter(Collider cold)
	{
		if(cold.gameObject.name == "front")
		{
			fronthit = true;			
		}
		if(cold.gameObject.name == "back")
		{
			backhit = true;
			
		}
		
		if(cold.gameObject.name == "bus1trig")
		{
			wpobstacle.bus1trigger = true;
			// Deactivating the trigger object stops it from firing again.
			bus1obj.gameObject.SetActive(false);
		}
		if(cold.gameObject.name == "bus2trig")
		{
			wpobstacle.bus2trigger = true;
			bus2obj.gameObject.SetActive(false);
		}
		if(cold.gameObject.name == "bus3trig")
		{
			wpobstacle.bus3trigger = true;
			bus3obj.gameObject.SetActive(false);
		}
		if(cold.gameObject.name == "bus4trig")
		{
			wpobstacle.bus4trigger = true;
			bus4obj.gameObject.SetActive(false);
		}
	}
	
	void dooropen()
	{
		
			doorop.gameObject.SetActive(true);
			doorcl.gameObject.SetActive(false);			
		
	}
	void doorclose()
	{
	
			doorop.gameObject.SetActive(false);
			doorcl.gameObject.SetActive(true);			
		
	}
	
	/// <summary>
	/// Holds the bus at stop 1: hides the buttons and controls, raises drag to 1000, opens the
	/// doors and waits sec seconds. It then closes the doors, hides dest1 and restores controls and
	/// drag 0.5. Once dest1 is hidden, checkdestinations reports stop 1 as gone, since
	/// GameObject.Find skips inactive objects.
	/// </summary>
	IEnumerator waitforpassengers1(float sec)
	{
		dest1move = true;
		newsmoothfollow.showbtns = false;
		
		multitouch.controls.gameObject.SetActive(false);
		
		rigidbody.drag = 1000f;
		if(ctrl == 0)
		{
			dooropen();	
			ctrl = 1;
		}
		
		yield return new WaitForSeconds(sec);
		if(ctrl == 1)
		{
			doorclose();
			ctrl = 0;
		}
		passcamera = false;
		dest1.gameObject.SetActive(false);
		multitouch.controls.gameObject.SetActive(true);
		
		rigidbody.drag = 0.5f;
		
		newsmoothfollow.showbtns = true;
		moveto.dest1crowd = false;
	}
	/// <summary>
	/// Same sequence as waitforpassengers1, for stop 2 and guarded by cntrl2.
	/// </summary>
	IEnumerator waitforpassengers2(float sec)
	{
		dest2move = true;
		
		newsmoothfollow.showbtns = false;
		
		multitouch.controls.gameObject.SetActive(false);
		
		rigidbody.drag = 1000f;
	
		if(cntrl2 == 0)
		{
			dooropen();	
			cntrl2 =1;
		}
		
		yield return new WaitForSeconds(sec);
		if(cntrl2 == 1)
		{
			doorclose();
			cntrl2 = 0;
		}
		passcamera = false;
		dest2.gameObject.SetActive(false);
		multitouch.controls.gameObject.SetActive(true);
		
		rigidbody.drag = 0.5f;
		
		newsmoothfollow.showbtns = true;
		
		moveto.dest1crowd = false;
	}
	/// <summary>
	/// Same sequence for stop 3, guarded by cntrl3.
	/// </summary>
	IEnumerator waitforpassengers3(float sec)
	{
		dest3move = true;
		newsmoothfollow.showbtns = false;
		
		multitouch.controls.gameObject.SetActive(false);
		rigidbody.drag = 1000f;
		
		if(cntrl3 == 0)
		{
			dooropen();	
			cntrl3 = 1;
		}
		
		yield return new WaitForSeconds(sec);
		if(cntrl3 == 1)
		{
			doorclose();
			cntrl3 = 0;
		}
		passcamera = false;
		dest3.gameObject.SetActive(false);
		multitouch.controls.gameObject.SetActive(true);
		
		rigidbody.drag = 0.5f;
		
		newsmoothfollow.showbtns = true;
		moveto.dest1crowd = false;
	}
	
	void checkdestinations()
	{
		
		// GameObject.Find returns only active objects, so a destination hidden by its coroutine
		// reads as served. The object found last is cached in destN for that coroutine to hide.
		if(GameObject.Find ("destinationpoint1") != null)
		{
			dest1 = GameObject.Find ("destinationpoint1");
			destinaion1 = true;
			
		}
		else
		{
			destinaion1 = false;
		}
		
		if(GameObject.Find ("destinationpoint2") != null)
		{
			dest2 = GameObject.Find ("destinationpoint2");
			
			destinaion2 = true;
		}
		else
		{
			destinaion2 = false;
		}
		if(GameObject.Find ("destinationpoint3") != null)
		{
			dest3 = GameObject.Find ("destinationpoint3");
			destinaion3 = true;
			
		}
		else
		{
			destinaion3 = false;
		}
	}
	
	void MovementControl(Vector2 position)
	{
		
		
		// Pause hides the rear view, shows the pause screen, freezes time with timeScale 0, mutes
		// audio and hides the buttons.
		if (pausesymbol.GetScreenRect().Contains(position))
		{
			
			rearcamera.gameObject.SetActive(false);
			camborder.gameObject.SetActive(false);
			
			pausebg.gameObject.SetActive(true);
		
		
			Time.timeScale = 0;
			
			if(AudioListener.volume != 0)
			{
				AudioListener.volume = 0;
			}
			
			
			newsmoothfollow.showbtns = false;
			
		}
		
		
		
		// Counts only while the skip texture is shown. It then shows the timer board, calls SkipIt
		// and hides itself, so it works once.
		if ((skip.GetScreenRect().Contains(position))&& skip.gameObject.activeInHierarchy)
		{
			print ("u clicked on skip");
			timerpatch.gameObject.SetActive(true);
			newsmoothfollow.SkipIt();
			skip.gameObject.SetActive(false);

		}	

	}
	
	
	IEnumerator wait(float sec)
	{
		
		// Opens the doors and holds the bus for sec seconds before closing them. Level 10 never
		// loads the levelcomplete scene here.
		if(ctrlf == 0)
		{
			dooropen();			
			ctrlf = 1;
		}
		
		rigidbody.drag = 1000f;
		yield return new WaitForSeconds(sec);
		if(ctrlf == 1)
		{
			doorclose();
			ctrlf = 0;
		}	
		if(currentlevel != 10)
		{
			Application.LoadLevel("levelcomplete");
		}
	}
	
	IEnumerator wait1(float sec)
	{
		yield return new WaitForSeconds(sec);
	}
	
	Texture2D startBtnTex;
	GUIStyle startBtnStyle;
	
	/// <summary>
	/// OnGUI can run several times a frame, so the state set below is reapplied on every call while
	/// showbtns is true.
	/// </summary>
	void OnGUI()
	{
		GUIStyle emptyBtnStyle = new GUIStyle();
		emptyBtnStyle.padding = new RectOffset(0,0,0,0);
		
		if(newsmoothfollow.showbtns && !levelcomplete && !pausebg.gameObject.activeInHierarchy)
		{
			if(GUI.Button(new Rect(Screen.width / 90, Screen.height / 50,Screen.width / 10, Screen.height /10), camsymbol, emptyBtnStyle))
			{
				// Cycles the camera view through 2, 3, 4 and back to 2; from the starting 5 it
				// goes to 2.
				if(camview < 4)
				{
					camview++;
				}
				else
				{
					camview = 2;
				}
			}

		}
		// Whenever the follow camera shows buttons, controls are enabled, the body leaves
		// kinematic mode and disableLoadDrag is set.
		if(newsmoothfollow.showbtns)
		{
			multitouch.controls.SetActive(true);
			rigidbody.isKinematic = false;
			
			disableLoadDrag = true;
			
			showStart = false;
			started = true;
		}
		
		if(levelcomplete || lvlcomplete)
		{
			multitouch.controls.SetActive(false);
		}
		
		if(camview == 3)
		{
			
			if(!levelcomplete || lvlcomplete)
				{
				if(newsmoothfollow.showbtns && !pausebg.gameObject.activeInHierarchy)
				{
					// RepeatButton fires on every call while held, so the follow angle keeps
					// turning by 2 per call: the right button adds and the left subtracts.
					if(GUI.RepeatButton(new Rect(Screen.width/5, Screen.width/50, Screen.width/20, Screen.width/20), crotate, emptyBtnStyle))
					{
						newsmoothfollow.angle = newsmoothfollow.angle +2;
					}
					if(GUI.RepeatButton(new Rect(Screen.width/8, Screen.width/50, Screen.width/20, Screen.width/20), acrotate, emptyBtnStyle))
					{	
						newsmoothfollow.angle = newsmoothfollow.angle -2;
					}
			
				}
				}
		}
			
	}
}
