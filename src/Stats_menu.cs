/*
 * Shows the saved statistics: Start logs the screen to Google Analytics when an instance exists,
 * and Update copies six PersistantGameData values into their labels each frame, so a reset made on
 * this page appears on the next frame.
 */
using UnityEngine;

public class Stats_menu : MonoBehaviour {
	
	public UILabel distance_tra;
	public UILabel BestDis;
	public UILabel Enemy_kill;
	public UILabel Most_Enemy_kill;
	public UILabel Most_circuit;
	public UILabel NOP;
	
	// Use this for initialization
	void Start () {
		
		if (GoogleAnalytics.instance) 
		{            
			GoogleAnalytics.instance.StartCoroutine("LogScreen", "Stats_Page");
		}
		
	}
	
	// Update is called once per frame
	void Update () {
		
		distance_tra.text= PersistantGameData.DistanceTravelled.ToString();
		BestDis.text= PersistantGameData.BestDistance.ToString();
		Enemy_kill.text= PersistantGameData.EnemiesKilled.ToString();
		Most_Enemy_kill.text= PersistantGameData.MostEnemiesKilled.ToString();
		Most_circuit.text= PersistantGameData.MostCircuit.ToString();
		NOP.text= PersistantGameData.NumberOfPlays.ToString();
		
	}
}
