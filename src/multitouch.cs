/*
 * Turns touches, a held left mouse button and the arrow keys into the static flags accelG and
 * deAccelG, which other scripts read. Update clears both flags each frame and sets them again only
 * while a press lies over the drive or brake GUITexture or an arrow key is down, so the flags
 * never outlast the input. Presses over the buttons count only while the shared controls object is
 * active.
 */
using UnityEngine;
#pragma warning disable 0108
#pragma warning disable 0618

public class multitouch : MonoBehaviour 
{
	public static bool accelG;
	public static bool deAccelG;
	public static bool gearG;
	
	public GUITexture Gbrake;
	public GUITexture GDrivee;
	private GameObject gearsetup;
	public bool DriveBackwards;
	public bool Drive;
	private int BTouchCount;
	private bool Released;
	
	public static GameObject controls;
	/// <summary>
	/// A press over a button sets that button's flag and squashes its y scale to -0.05 as pressed
	/// feedback.
	/// </summary>
	void MovementControl ( Vector2 position )// screen position
	{	
		if(controls.activeInHierarchy)
		{
			if( GDrivee.GetScreenRect().Contains( position )&&controls.activeInHierarchy)
			{
				iTween.ScaleTo(GDrivee.gameObject,iTween.Hash("y",-0.05,"time",0.1,"delay",0.1));
				accelG = true;
			}
			
			if( Gbrake.GetScreenRect().Contains ( position )&&controls.activeInHierarchy)
			{
				
				
				deAccelG = true;
				iTween.ScaleTo(Gbrake.gameObject,iTween.Hash("y",-0.05,"time",0.1,"delay",0.1));
			}
		}
	}
	
	/// <summary>
	/// Runs on the frame the mouse is released. It still sets the flag for that frame and scales y
	/// back to 0.
	/// </summary>
	void MovementControl1 ( Vector2 position )// screen position
	{	
		if(controls.activeInHierarchy)
		{
			if( GDrivee.GetScreenRect().Contains( position )&&controls.activeInHierarchy)
			{
				
				
				accelG = true;
				iTween.ScaleTo(GDrivee.gameObject,iTween.Hash("y",0,"time",0.1,"delay",0.1));
			}
			
			
			if( Gbrake.GetScreenRect().Contains ( position )&&controls.activeInHierarchy)
			{
				
				
				deAccelG = true;
				iTween.ScaleTo(Gbrake.gameObject,iTween.Hash("y",0,"time",0.1,"delay",0.1));
			}
		}
	}
	
	
	
	
	// Use this for initialization
	void Start () 
	{
		
		gearG = false;
		// Button sizes follow the screen: on 1920x1080 the drive button is 213x308 pixels and the
		// brake button 160x180.
		GDrivee.pixelInset = new Rect(0, 0,(Screen.width/9),Screen.height/(3.5f));
		Gbrake.pixelInset = new Rect(0, 0,(Screen.width/12),Screen.height/6);
		// GameObject.Find only sees active objects, so NewPlayareabtns must start active in the
		// scene; it is hidden right after being stored.
		controls = GameObject.Find ("NewPlayareabtns");
		controls.SetActive(false);
	}
	
	// Update is called once per frame
	void Update () 
	{
		accelG = false;
		deAccelG = false;
		Input.multiTouchEnabled = true;	
		
		for(int i = 0 ; i< Input.touchCount ; i++)
		{
			MovementControl( Input.touches[i].position );
		}
		
		// A held left button is handled like one more touch at the cursor position.
		if( Input.GetMouseButton(0) ) 
		{
			MovementControl( Input.mousePosition );
		}
		if(Input.GetMouseButtonUp(0) ) 
		{
			MovementControl1( Input.mousePosition );
		}
		
		if (Input.GetKey(KeyCode.UpArrow) )
		{
			accelG = true;
		}
		if (Input.GetKey(KeyCode.DownArrow) )
		{
			deAccelG = true;
		}
	}
	
	private void OnMouseDrag()
	{
		
	}
	
	
}
