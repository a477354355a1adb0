/*
 * Routes clicks on in-game buttons by the mytype value: pause and resume, the save-me prompt and
 * its purchase, the rate and quit prompts, and leaving a run for the menu, a retry or the upgrade
 * scene. Most actions go through the In_Game_And_Pause singleton, and the rating choices write
 * PersistantGameData and save the stats. For sm_mitter, OnPress sets the save-me counter speed-up
 * and OnClick clears it.
 */
using UnityEngine;
using System.Collections;

public class In_Game_Buttons : MonoBehaviour
{
	public button_type mytype;
	
	private void OnClick ()
	{
		Music_SFX.Reference.MenuSound(1,false);
		switch(mytype)
		{
		case button_type.pause :
			
			
			// Pausing is refused while save-me is on, once health is zero, or while the tutorial
			// plays; a zero time scale then freezes scaled-time updates until resume.
			if(!System_manager.Reference.saveme_on &&Player_Health.Reference.health!=0&&!Tutorial.Reference.play_tut  )
			{
				System_manager.Reference.pause = true;
		
				CharacterMovement.Reference.controllable = false;
				Time.timeScale = 0;
			}
			break;
		case button_type.resume :
		
			In_Game_And_Pause.Reference.StartCoroutine("Resume");
			break;
		case button_type.menu :
				StartCoroutine(Deadloadscene(toscene.menu));
			break;
		case button_type.retry :
				StartCoroutine(Deadloadscene(toscene.retry));
			break;
		case button_type.upgrade :
				StartCoroutine(Deadloadscene(toscene.upgrade));
			break;

		case button_type.sm_mitter :
		
			In_Game_And_Pause.Reference.sm_count_speed_up = false;

			break;
		case button_type.sm_button :
			
			In_Game_And_Pause.Reference.Press_Save_Me();

			break;

		case button_type.sm_yes :
				
			In_Game_And_Pause.Reference.in_game_buy_saveme = true;	
			Buy_save_me_yes();
			break;
		case button_type.sm_no :
				
				In_Game_And_Pause.Reference.buysaveme_obj.SetActive(false);
				In_Game_And_Pause.Reference.Hide_load_message();
				In_Game_And_Pause.Reference.StartCoroutine("PlayDeath");
			break;
		case button_type.share :
			
			Application.LoadLevel("facebook");
			break;

		case button_type.rate_yes : //game rate
			
			PersistantGameData.RatedApp = true;
			PersistantGameData.NumberOfPlays_forrate = 0;	
			
			Application.OpenURL("https://play.google.com/store/apps/details?id=com.ralvatec.circuitchaser");
			
			In_Game_And_Pause.Reference.rate_message.SetActive(false);
			
			PersistantGameData.SaveStats();

			break;
		case button_type.rate_no :
			
			PersistantGameData.RatedApp = true;
			PersistantGameData.NumberOfPlays_forrate = 0;
			
			PersistantGameData.SaveStats();
			In_Game_And_Pause.Reference.rate_message.SetActive(false);
			break;
		// Unlike yes and no, later resets only the play counter and leaves RatedApp unchanged.
		case button_type.rate_later :
			
			PersistantGameData.NumberOfPlays_forrate = 0;
			
			PersistantGameData.SaveStats();
			
			In_Game_And_Pause.Reference.rate_message.SetActive(false);
			break;
		
		
		case button_type.quit_no :
			In_Game_And_Pause.Reference.quite_message.SetActive(false);
			break;
		case button_type.quit_yes :
			
			Application.Quit();
			break;
		}
	}
	
	void OnPress(){
		switch (mytype)
		{
		case button_type.sm_mitter :
			
			In_Game_And_Pause.Reference.sm_count_speed_up = true;
			
			break;
		}
	}

	void Buy_save_me_yes(){

		// Nothing happens while showing_message is set; otherwise the load message is shown and a
		// request goes to the SDK of the active store.
		if(!In_Game_And_Pause.Reference.showing_message){
	    	In_Game_And_Pause.Reference.Show_load_message();

			if ( IAP_type_script.Reference.iap_store==iap_type.google ){
				
				string publicpublickey = "YOUR_GOOGLE_PLAY_PUBLIC_KEY";
				
				GoogleIAB.init(publicpublickey);
				
				
			}
			else if (IAP_type_script.Reference.iap_store==iap_type.amazon){
				
				AmazonIAP.initiateItemDataRequest(new string[1] { "com.ralvatec.circuitchaser.saveme5" });
			}
			else if (IAP_type_script.Reference.iap_store==iap_type.samsung)
			{
				
				SamsungIAP.Instance().Purchase("000001010561");
				
			}
		}
	}
	
	/// <summary>
	/// Records the destination in deadto instead of loading a scene. It stops all audio and
	/// restores the time scale so the one-second wait can finish, blacks out the camera, and then
	/// requests an interstitial ad.
	/// </summary>
	public IEnumerator Deadloadscene(toscene whereto) {
		
		
		
		Music_SFX.Reference.StopBGM();
		Music_SFX.Reference.StopAllSounds();
		
		In_Game_And_Pause.Reference.deadto = whereto;
		Time.timeScale =1;
		CameraMove.Reference.BlackScreen();
		yield return new WaitForSeconds(1f);
		print("change");
		if(IAP_type_script.Reference.iap_store !=iap_type.samsung)
		{
			ChartboostAndroid.showInterstitial(null);
		}
		else
		{
			SamsungAd.Instance().LoadInterstitialAd();	
		}
	}
	


}
