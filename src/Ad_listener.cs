using UnityEngine;

/// <summary>
/// Goes on once an interstitial closes: the scripts that show one leave the scene change to this.
/// In the game scene deadto says where to; from any other screen the game scene loads.
/// </summary>
public class Ad_listener : MonoBehaviour
{
	void OnEnable()
	{
		ChartboostAndroid.interstitialClosed += InterstitialClosed;
		SamsungAd.interstitialClosed += InterstitialClosed;
	}
	void OnDisable()
	{
		ChartboostAndroid.interstitialClosed -= InterstitialClosed;
		SamsungAd.interstitialClosed -= InterstitialClosed;
	}
	void InterstitialClosed()
	{
		toscene whereto = toscene.non;
		if(Application.loadedLevelName == "circuit_chaser")
		{
			whereto = In_Game_And_Pause.Reference.deadto;
		}
		System_manager.retry = whereto == toscene.retry;
		Application.LoadLevel(whereto == toscene.upgrade ? "upgrade" : "circuit_chaser");
	}
}
