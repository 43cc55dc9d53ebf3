using UnityEngine;

/// <summary>
/// The bus's front sensor: holds the name of the "checkfront" zone it is in, or "" outside one.
/// </summary>
public class frontcheck : MonoBehaviour {

	public static string isfront = "";

	void OnTriggerEnter(Collider other)
	{
		if(other.gameObject.name.StartsWith("checkfront"))
		{
			isfront = other.gameObject.name;
		}
	}

	void OnTriggerExit(Collider other)
	{
		if(other.gameObject.name == isfront)
		{
			isfront = "";
		}
	}
}
