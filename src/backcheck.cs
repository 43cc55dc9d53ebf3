using UnityEngine;

/// <summary>
/// The bus's back sensor: holds the name of the "checkback" zone it is in, or "" outside one.
/// </summary>
public class backcheck : MonoBehaviour {

	public static string isback = "";

	void OnTriggerEnter(Collider other)
	{
		if(other.gameObject.name.StartsWith("checkback"))
		{
			isback = other.gameObject.name;
		}
	}

	void OnTriggerExit(Collider other)
	{
		if(other.gameObject.name == isback)
		{
			isback = "";
		}
	}
}
