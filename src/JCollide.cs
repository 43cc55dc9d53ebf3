/*
 * On each collision, reads how many contact points it has.
 */
using UnityEngine;

public class JCollide : MonoBehaviour {
	
	public GameObject prefab;
	public Collider handleMe;
	
	void OnCollisionEnter( Collision c){
		var n = c.contacts.Length;
	}	
}
