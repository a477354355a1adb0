/*
 * Each handler acts only while In_Game_And_Pause.Reference.in_game_buy_saveme is set; answers that
 * come while it is clear are only logged. An item-data answer leads straight to a purchase
 * request. A success grants the save-me and a failure ends the run. Both close the buy offer and
 * the load message and clear the flag.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Hears the Amazon store's answers for the in-game save-me, which In_Game_Buttons asks about.
/// </summary>
public class AmazonIAPEventListener : MonoBehaviour
{
	void OnEnable()
	{
		AmazonIAPManager.itemDataRequestFinishedEvent += itemDataRequestFinishedEvent;
		AmazonIAPManager.purchaseSuccessfulEvent += purchaseSuccessfulEvent;
		AmazonIAPManager.purchaseFailedEvent += purchaseFailedEvent;
	}
	void OnDisable()
	{
		AmazonIAPManager.itemDataRequestFinishedEvent -= itemDataRequestFinishedEvent;
		AmazonIAPManager.purchaseSuccessfulEvent -= purchaseSuccessfulEvent;
		AmazonIAPManager.purchaseFailedEvent -= purchaseFailedEvent;
	}
	void itemDataRequestFinishedEvent( List<string> skus )
	{
		Debug.Log( "itemDataRequestFinishedEvent: " + string.Join(", ", skus) );
		if(In_Game_And_Pause.Reference.in_game_buy_saveme == true)
		{
			// Only the first sku in the answer is bought.
			AmazonIAP.initiatePurchaseRequest( skus[0] );
		}
	}
	void purchaseSuccessfulEvent( string sku )
	{
		Debug.Log( "purchaseSuccessfulEvent: " + sku );
		if(In_Game_And_Pause.Reference.in_game_buy_saveme == true)
		{
			// This sets the count rather than adding to it. UseSaveMe then spends one, so 4 are
			// stored afterwards.
			PersistantGameData.SaveMeAmount = 5;
			In_Game_And_Pause.Reference.StartCoroutine("UseSaveMe");
			In_Game_And_Pause.Reference.buysaveme_obj.SetActive(false);
			In_Game_And_Pause.Reference.Hide_load_message();
			In_Game_And_Pause.Reference.in_game_buy_saveme = false;
		}
	}
	void purchaseFailedEvent( string error )
	{
		Debug.Log( "purchaseFailedEvent: " + error );
		if(In_Game_And_Pause.Reference.in_game_buy_saveme == true)
		{
			In_Game_And_Pause.Reference.buysaveme_obj.SetActive(false);
			In_Game_And_Pause.Reference.Hide_load_message();
			In_Game_And_Pause.Reference.StartCoroutine("PlayDeath");
			In_Game_And_Pause.Reference.in_game_buy_saveme = false;
		}
	}
}
