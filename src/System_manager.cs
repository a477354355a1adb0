using UnityEngine;

public class System_manager : MonoBehaviour
{
	public static System_manager Reference;
	// Set when the game scene is loaded again as a retry.
	public static bool retry;
	
	public bool saveme_on;
	public bool pause;
	
	void Awake ()
	{
		Reference = this;
	}
}
