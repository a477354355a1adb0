/*
 * CheckFirst must run before the fields are read. A missing SaveMeAmount key counts as a first
 * run: the defaults are filled and all three groups are written. Otherwise every field is read
 * back. Each Save method writes one group, so a caller must save the group it changed; bools are
 * stored as 1 and 0.
 */
using UnityEngine;

/// <summary>
/// The game's stored data: items, settings and stats, kept between runs through PlayerPrefs under
/// their own names.
/// </summary>
public static class PersistantGameData
{
	// Items
	public static int SaveMeAmount;
	public static int CircuitAmountOwned;
	public static bool FacebookRecommend;
	
	// Settings; Sensitivity runs from 1 to 5.
	public static bool MusicStatus;
	public static bool SFXStatus;
	public static bool TutorialStatus;
	public static int Sensitivity;
	
	// Stats
	public static bool RatedApp;
	public static int NumberOfPlays_forrate;
	public static int DistanceTravelled;
	public static int BestDistance;
	public static int EnemiesKilled;
	public static int MostEnemiesKilled;
	public static int MostCircuit;
	public static int NumberOfPlays;
	
	public static void Initialize()
	{
		SaveMeAmount = 0;
		CircuitAmountOwned = 0;
		FacebookRecommend = false;
		
		MusicStatus = true;
		SFXStatus = true;
		TutorialStatus = true;
		Sensitivity = 3;
		
		RatedApp = false;
		NumberOfPlays_forrate = 0;
		DistanceTravelled = 0;
		BestDistance = 0;
		EnemiesKilled = 0;
		MostEnemiesKilled = 0;
		MostCircuit = 0;
		NumberOfPlays = 0;
	}
	
	/// <summary>
	/// On the first run nothing is stored yet: the defaults are set and stored. Later runs load
	/// what was stored.
	/// </summary>
	public static void CheckFirst()
	{
		// Only SaveMeAmount is tested. If it is stored, any other missing key reads as 0 (false
		// for bools), not as its default.
		if(!PlayerPrefs.HasKey("SaveMeAmount"))
		{
			// Initialize sets the defaults in memory only; the three saves that follow store them,
			// so the next CheckFirst takes the load path.
			Initialize();
			SaveItems();
			SaveSettings();
			SaveStats();
			return;
		}
		SaveMeAmount = PlayerPrefs.GetInt("SaveMeAmount");
		CircuitAmountOwned = PlayerPrefs.GetInt("CircuitAmountOwned");
		FacebookRecommend = PlayerPrefs.GetInt("FacebookRecommend") == 1;
		
		// A stored 1 reads as true; any other stored value, 0 included, reads as false.
		MusicStatus = PlayerPrefs.GetInt("MusicStatus") == 1;
		SFXStatus = PlayerPrefs.GetInt("SFXStatus") == 1;
		TutorialStatus = PlayerPrefs.GetInt("TutorialStatus") == 1;
		Sensitivity = PlayerPrefs.GetInt("Sensitivity");
		
		RatedApp = PlayerPrefs.GetInt("RatedApp") == 1;
		NumberOfPlays_forrate = PlayerPrefs.GetInt("NumberOfPlays_forrate");
		DistanceTravelled = PlayerPrefs.GetInt("DistanceTravelled");
		BestDistance = PlayerPrefs.GetInt("BestDistance");
		EnemiesKilled = PlayerPrefs.GetInt("EnemiesKilled");
		MostEnemiesKilled = PlayerPrefs.GetInt("MostEnemiesKilled");
		MostCircuit = PlayerPrefs.GetInt("MostCircuit");
		NumberOfPlays = PlayerPrefs.GetInt("NumberOfPlays");
	}
	
	/// <summary>
	/// This writes to PlayerPrefs only; In_Game_And_Pause calls it after spending a save-me.
	/// </summary>
	public static void SaveItems()
	{
		PlayerPrefs.SetInt("SaveMeAmount", SaveMeAmount);
		PlayerPrefs.SetInt("CircuitAmountOwned", CircuitAmountOwned);
		PlayerPrefs.SetInt("FacebookRecommend", FacebookRecommend ? 1 : 0);
	}
	
	public static void SaveSettings()
	{
		PlayerPrefs.SetInt("MusicStatus", MusicStatus ? 1 : 0);
		PlayerPrefs.SetInt("SFXStatus", SFXStatus ? 1 : 0);
		PlayerPrefs.SetInt("TutorialStatus", TutorialStatus ? 1 : 0);
		PlayerPrefs.SetInt("Sensitivity", Sensitivity);
	}
	
	public static void SaveStats()
	{
		// RatedApp is stored with the stats, so SaveStats, not SaveSettings, persists it.
		PlayerPrefs.SetInt("RatedApp", RatedApp ? 1 : 0);
		PlayerPrefs.SetInt("NumberOfPlays_forrate", NumberOfPlays_forrate);
		PlayerPrefs.SetInt("DistanceTravelled", DistanceTravelled);
		PlayerPrefs.SetInt("BestDistance", BestDistance);
		PlayerPrefs.SetInt("EnemiesKilled", EnemiesKilled);
		PlayerPrefs.SetInt("MostEnemiesKilled", MostEnemiesKilled);
		PlayerPrefs.SetInt("MostCircuit", MostCircuit);
		PlayerPrefs.SetInt("NumberOfPlays", NumberOfPlays);
	}
}
