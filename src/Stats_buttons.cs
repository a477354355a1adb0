/*
 * Runs the stats page reset flow: reset opens a confirmation panel and hides the back and reset
 * buttons, yes zeroes the statistics and saves them, and both yes and no close the panel and show
 * the two buttons again.
 */
using UnityEngine;

public class Stats_buttons : MonoBehaviour {
	public enum sbutton_type
	{
		reset, yes, no
	}
	
	public sbutton_type sb_info;
	
	public GameObject message_panel;
	public GameObject back;
	public GameObject reset;
	
	private void OnClick ()
	{
	    Music_SFX.Reference.MenuSound(1,false);
		switch(sb_info)
		{
		// Back and reset stay hidden while the panel is open and come back only through yes or no.
		case sbutton_type.reset :
			
			message_panel.SetActive(true);
			
			back.SetActive(false);
			reset.SetActive(false);
			break;
		
		case sbutton_type.yes :
			
			// Clears the statistics this page shows and stores them; items and settings stay.
			PersistantGameData.DistanceTravelled = 0;
			PersistantGameData.BestDistance = 0;
			PersistantGameData.EnemiesKilled = 0;
			PersistantGameData.MostEnemiesKilled = 0;
			PersistantGameData.MostCircuit = 0;
			PersistantGameData.NumberOfPlays = 0;
			
			PersistantGameData.SaveStats();
			
			message_panel.SetActive(false);
			
			
			back.SetActive(true);
			reset.SetActive(true);
			
			break;
		
		
		case sbutton_type.no :
			
			message_panel.SetActive(false);
			
			
			back.SetActive(true);
			reset.SetActive(true);
			break;
		}
	}
}
