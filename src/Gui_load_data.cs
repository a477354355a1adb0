using UnityEngine;

public class Gui_load_data : MonoBehaviour
{
	// Use this for initialization
	void Start ()
	{
		// Runs once when the scene starts so stored data is set up before other scripts read
		// PersistantGameData.
		PersistantGameData.CheckFirst();
	}
	
	// Update is called once per frame
	void Update ()
	{
		
	}	
}
