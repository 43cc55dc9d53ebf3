/*
 * While StartAnimation is set, steps the texture's horizontal offset by 0.125 every AnimationSpeed
 * seconds, eight steps per full texture width. The first step comes once intTimer's starting
 * value, 1 by default, runs out.
 */
using UnityEngine;

public class Pop : MonoBehaviour {
	public bool StartAnimation;
	public bool ToLeft;
	public float offset;
	public float AnimationSpeed = 1;
	public float intTimer = 1;
	

	// Update is called once per frame
	void Update () {
		if(StartAnimation==true)
		{
			intTimer-= Time.deltaTime;
			if(intTimer <=0)
			{
				intTimer = AnimationSpeed;
				offset+=0.125f;
				renderer.material.mainTextureOffset=new Vector2(offset,renderer.material.mainTextureOffset.y);	
			}
		
		}
		
	}
}
