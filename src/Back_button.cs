/*
 * Leaves the current scene when clicked: it shows the loader, plays the menu sound, clears the
 * retry flag, saves items and settings, and then starts ToMenu.
 */
using UnityEngine;
using System.Collections;

public class Back_button : MonoBehaviour
{
	public GameObject loader_obj;
	private void OnClick ()
	{
		loader_obj.SetActive(true);
		
	    Music_SFX.Reference.MenuSound(1,false);
		Time.timeScale = 1;
		System_manager.retry = false;
		
		PersistantGameData.SaveItems();
		PersistantGameData.SaveSettings();
		
		StartCoroutine(ToMenu());
	}
	
	public IEnumerator ToMenu() {
		// WaitForSeconds runs on scaled time, so a zero time scale left over from pausing would
		// stall the wait below.
		Time.timeScale =1;
		yield return new WaitForSeconds(1f);
		print("change");
		// Only the non-Samsung, non-stats path loads a scene here; the other two paths only
		// request an interstitial ad.
		if(IAP_type_script.Reference.iap_store != iap_type.samsung)
		{
			if( Application.loadedLevelName == "stats")
			{
				ChartboostAndroid.showInterstitial(null);
			}
			else
			{
				Time.timeScale = 1;
	 			System_manager.retry =false;
				Application.LoadLevel("circuit_chaser");
			}
		}
		else{
			print ("s AD");
			SamsungAd.Instance().LoadInterstitialAd();	
			
			}
	}
}
