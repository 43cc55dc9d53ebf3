/*
 * Runs the level camera and the on-screen timer. Awake spawns the chosen bus at the Playerpos
 * marker, looks up scene markers and starts wait1, which on a later frame selects view 4 and calls
 * SkipIt to start the timer and set showbtns. Each Update reads the view number from
 * JControlledCar, lets level completion or passcamera force view 1, then applies it: 1 eases
 * toward an offset, 2 sits at the driver position behind a full-screen overlay, 3 and 4 chase
 * through Cam, and 5 drifts toward the player. OnGUI shows the timer while showbtns is set.
 */
using UnityEngine;
using System.Collections;

public class newsmoothfollow : MonoBehaviour {

	
	/// <summary>
	/// Used by Cam. View 4 resets these to 12 and 10 every frame; view 3 lowers height to 5 and
	/// keeps distance.
	/// </summary>
	private float distance = 12.0f;
	private float height = 10.0f;
	public float heightDamping = 2.0f;
	public float rotationDamping = 3.0f;
	
	public Transform Player1;
	public Vector3 relCameraPos;
	private float relCameraPosMag;
	private Vector3 newPos;
	
	public float smooth1 = 6f;
	
	
	int camviewvalue;
	Vector3 camview1;
	Vector3 driverposition;
	Quaternion driverot;
	GUITexture drivertex;
	
	
	
	public static int totalLoadCount;
	
	public static bool isnotReset = true;
	
	private GameObject truck;
	private string selectedtruck;

	private GameObject playerpos;
	public static bool showbtns;
	
	
	
	public string[] loads;
	private GameObject driver1;
	private GameObject intropos;
	private GameObject Driver;
	
	/// <summary>
	/// Cam subtracts this from the player's yaw. At 180, the camera sits ahead of the player along
	/// its forward axis, looking back at it.
	/// </summary>
	public static float angle = 176f;
	
	
	void Awake () {
		showbtns = false;
		intropos = GameObject.Find("Introcam");
		
		
		// The coroutine runs up to its first yield at once, so camviewvalue is already 1 when
		// Awake continues.
		StartCoroutine(wait1(0f));
				string levelName = Application.loadedLevelName;

				// For "LEVEL03" this gives "03". A scene name shorter than five characters makes
				// Substring throw.
				string levelNumber = levelName.Substring(5);
			
			
		
		drivertex= GameObject.Find ("driver").guiTexture;
		
		drivertex.pixelInset = new Rect(0, 0,Screen.width,Screen.height); // full screen
	
		drivertex.gameObject.SetActive(false);
		
		
		playerpos = GameObject.Find("Playerpos");
		
		selectedtruck = selectedBikeData.selectedbike;
		// With no bus chosen, Bus1 is used. The name must match a prefab in a Resources folder, or
		// Instantiate receives null and throws.
		if(selectedtruck == null){
			selectedtruck = "Bus1";
		}
			truck  = Instantiate(Resources.Load (selectedtruck)) as GameObject;
			
			truck.transform.position = playerpos.transform.position;
			truck.transform.rotation = playerpos.transform.rotation;
		
		
		
		
		
		
			
		
		
		
		// The follow target is found by the object name "truck", not taken from the instance
		// spawned above.
		Player1 = GameObject.Find("truck").transform;	//asignes player
		
		myFont = Resources.Load("ALLSTAR4_2") as Font;
		
		driver1 = GameObject.Find("Driverposition1");
		
		
		angle = 180f;
		
		
		
		if(JControlledCar.currentlevel == 1)
		{
			
			
			
		}
		
		
		Driver = GameObject.Find("Driverposition");
		
	}
	
	
	IEnumerator waitToRemoveHelp() {
		
		
		
		yield return new WaitForSeconds(2f);
		// Measured from the coroutine's start, the popup and instructions fade in over 1 s
		// beginning at 3 s, then fade out over 1 s beginning at 7 s.
		iTween.FadeTo(JControlledCar.HelpPop.gameObject,iTween.Hash("alpha",1,"time",1,"delay",1,"easetype","easeincubic"));
		iTween.FadeTo(JControlledCar.HelpPop.gameObject,iTween.Hash("alpha",0,"time",1,"delay",5,"easetype","easeincubic"));
		iTween.FadeTo(JControlledCar.instructions.gameObject,iTween.Hash("alpha",1,"time",1,"delay",1,"easetype","easeincubic"));
		iTween.FadeTo(JControlledCar.instructions.gameObject,iTween.Hash("alpha",0,"time",1,"delay",5,"easetype","easeincubic"));
		
		
	}
	
	
	
	void Update(){
		
		if(!showbtns)
		{
			// This only hides the controls; showing them is left to other code. It relies on
			// multitouch.Start having stored the object.
			multitouch.controls.SetActive(false); 
		}
		
		if(JControlledCar.isskip){
		}
		// The overrides below change only this local copy, so JControlledCar.camview is read
		// afresh next frame.
		camviewvalue = JControlledCar.camview;
		driverposition = JControlledCar.drivepos;
		driverot = JControlledCar.driverrotation;
		
		if(JControlledCar.levelcomplete)
		{
			transform.position = Vector3.Lerp(transform.position,driver1.transform.position,0.5f*Time.deltaTime);
			
			camviewvalue=1;
		}
		
		if(camviewvalue == 5)
		{
			showbtns = false;
			transform.position = Vector3.Lerp(transform.position, Player1.transform.position,0.5f*Time.deltaTime);
			
			SmoothLookAt();
			transform.camera.farClipPlane = 500;
			
		}
		
		

		if(JControlledCar.passcamera)
		{
			transform.camera.farClipPlane = 250;
			camviewvalue=1;
			
		}
		
		if(camviewvalue == 1)
		{
			transform.camera.farClipPlane = 250;
			// At 60 fps the target is about (-4.17, 8, 10), so its x part depends on frame rate.
			// relCameraPos eases toward it.
			camview1 = new Vector3(-250*Time.deltaTime,8f,10f);
			relCameraPos = Vector3.Lerp (relCameraPos,camview1,0.5f*Time.deltaTime);
			if(JControlledCar.passcamera)
			{
				transform.position = Vector3.Lerp (transform.position ,newPos,(smooth1/5)*Time.deltaTime);
				
				
				
			}
			
			SmoothLookAt();
			drivertex.gameObject.SetActive(false);
			camera.fieldOfView = 60;
			transform.parent = null;
			
			
		}
		
		else if(camviewvalue == 2)
		{
			transform.camera.farClipPlane = 250;
			drivertex.gameObject.SetActive(true);
			
			
			
			camview1 = driverposition;
			transform.position = driverposition;
			transform.localEulerAngles = Vector3.zero;
			// Parenting to Driverposition makes the camera move with the cabin; the other views
			// unparent it.
			transform.parent = Driver.transform;
			
			camera.fieldOfView = 70;
			
			angle = 180f;
		}
		
		else if(camviewvalue == 4)
		{
			transform.camera.farClipPlane = 250;
			angle = 180f;
			
			
			height = 10.0f;
			distance = 12.0f;
			
			
			
			Cam();
			
			
			drivertex.gameObject.SetActive(false);
			camera.fieldOfView = 60;
			transform.parent = null;
		}
		
		else if(camviewvalue == 3)
		{transform.camera.farClipPlane = 250;
			height = 5.0f;
			
			Cam();
			
			
			drivertex.gameObject.SetActive(false);
			camera.fieldOfView = 60;
			transform.parent = null;
		}
		
		
		
		
		
		
		
		Vector3 centerRayOrigin = Player1.position + relCameraPos;
		Vector3 centerRayDestination = Player1.position + Vector3.up*relCameraPosMag;
		
		// Five points run from the offset position toward centerRayDestination. ViewingPosCheck
		// stores the point and returns true, so the loop stops at the first point and newPos
		// becomes Player1.position + relCameraPos, which view 1 uses next frame under passcamera.
		Vector3[] checkPoints = new Vector3[5];
		
		checkPoints[0] = centerRayOrigin;
		checkPoints[1] = Vector3.Lerp (centerRayOrigin,centerRayDestination,0.25f);
		checkPoints[2] = Vector3.Lerp (centerRayOrigin,centerRayDestination,0.5f);
		checkPoints[3] = Vector3.Lerp (centerRayOrigin,centerRayDestination,0.75f);
		checkPoints[4] = centerRayDestination;
		
		for(int i = 0; i < checkPoints.Length;i++)
		{
			if(ViewingPosCheck(checkPoints[i])){break;}
		}
		
	}
	
	bool ViewingPosCheck (Vector3 checkPos)
	{
		newPos = checkPos;
		
		
		return true;
		
	}
	
	void SmoothLookAt(){
		
		Vector3 relPlayerPosition = Player1.position - transform.position;
		
		Quaternion lookAtRotation = Quaternion.LookRotation(relPlayerPosition,Vector3.up);
		
		
		// Each frame turns smooth1*deltaTime of the remaining angle, which is 6/60 = 10% at 60
		// fps.
		transform.rotation = Quaternion.Lerp (transform.rotation,lookAtRotation,smooth1*Time.deltaTime);
		
	}
	
	
	
	
	public static float restSeconds;
	public static int roundedRestSeconds;
	public static float startTime;
	private int displaySeconds;
	private int displayMinutes;
	private int countDownSeconds;
	
	private string text;
	float waittime;
	
	GUIStyle myStyle = new GUIStyle();
	Font myFont;
	void OnGUI()
	{
		myStyle.font = myFont;
		myStyle.normal.textColor = Color.white;
		myStyle.fontSize = 20;
		
		if(showbtns)
		{
			
			
			float t = Time.time - startTime;
			restSeconds = countDownSeconds - t;
			if(restSeconds == 60)
			{
				print ("One Minute Left");
			}
			if(restSeconds == 0)
			{
				
				
				
			}
			// Example: 125.3 s rounds up to 126 and shows as 02:06. Abs makes -75.2 show as 01:15.
			roundedRestSeconds = Mathf.CeilToInt(restSeconds);
			displaySeconds = System.Math.Abs(roundedRestSeconds % 60);
			displayMinutes = System.Math.Abs(roundedRestSeconds / 60);
			text = string.Format("{0:00}:{1:00}", displayMinutes, displaySeconds); 
			GUI.Label(new Rect(Screen.width/2, Screen.height/20, Screen.width/3,Screen.height/3),text,myStyle);
			
		}
		
		
	}
	
	IEnumerator wait1(float sec){
		
		
		camviewvalue=1;
		
		yield return new WaitForSeconds(sec);
		
		if(!showbtns)
		{
			JControlledCar.camview=4;
			SkipIt();
			
			if(!showbtns)
			{
			}
		}
		
		
		
	}
	
	/// <summary>
	/// Switches to chase view 4 and restarts the timer. Setting showbtns makes OnGUI draw the timer
	/// and stops Update hiding the controls.
	/// </summary>
	public static void SkipIt()
	{
		JControlledCar.camview=4;
		ResetTimer();
		showbtns = true ;
		
		
		
		JControlledCar.isskip = false;
	}
	
	public static void ResetTimer()
	{
		startTime = Time.time;
	}
	
	void Cam(){
		if (!Player1)	//if player is nothing back out.
		{
			return;
		}
		
		// Example: a player yaw of 90 with angle 180 wants a yaw of -90. LerpAngle takes the short
		// way round, so -90 and 270 are the same target.
		float wantedRotationAngle = Player1.eulerAngles.y - angle;
		float wantedHeight = Player1.position.y + height;
		
		float currentRotationAngle = transform.eulerAngles.y;
		float currentHeight = transform.position.y;
		
		currentRotationAngle = Mathf.LerpAngle (currentRotationAngle,wantedRotationAngle,rotationDamping*Time.deltaTime);
		
		currentHeight = Mathf.Lerp (currentHeight,wantedHeight,heightDamping*Time.deltaTime);
		
		
		Quaternion currentRotation = Quaternion.Euler(0,currentRotationAngle,0);
		
		transform.position = Player1.position;
		transform.position -= currentRotation*Vector3.forward*distance;
		// Only height is damped; x and z follow the player at once, distance away.
		transform.position = new Vector3(transform.position.x,currentHeight,transform.position.z);
		
		transform.LookAt(Player1);
		
	}
	

	
	
}
