/*
 * Handles the billing plugin's static events for as long as this component is enabled. When
 * billing is supported, it queries inventory for seven product ids. The inventory result either
 * sends prices to the buy page or, if an in-game save-me purchase is pending, starts that purchase
 * once. A successful purchase credits PersistantGameData, consumes the product and saves. Failures
 * reset the same flags that success does. The "circuit_chaser" level handles only the in-game
 * save-me flow, while other levels credit by product id.
 */
using UnityEngine;
using System.Collections.Generic;
using Prime31;


public class GoogleIABEventListener : MonoBehaviour
{
	/// <summary>
	/// Set when the in-game purchase is started and cleared when it succeeds or fails, so repeated
	/// inventory results start at most one purchase.
	/// </summary>
	private bool called_buy;
	/// <summary>
	/// Subscribing here and removing the same handlers in OnDisable keeps the static events from
	/// calling a disabled or destroyed listener.
	/// </summary>
	void OnEnable()
	{
		GoogleIABManager.billingSupportedEvent += billingSupportedEvent;
		GoogleIABManager.billingNotSupportedEvent += billingNotSupportedEvent;
		GoogleIABManager.queryInventorySucceededEvent += queryInventorySucceededEvent;
		GoogleIABManager.queryInventoryFailedEvent += queryInventoryFailedEvent;
		GoogleIABManager.purchaseCompleteAwaitingVerificationEvent += purchaseCompleteAwaitingVerificationEvent;
		GoogleIABManager.purchaseSucceededEvent += purchaseSucceededEvent;
		GoogleIABManager.purchaseFailedEvent += purchaseFailedEvent;
		GoogleIABManager.consumePurchaseSucceededEvent += consumePurchaseSucceededEvent;
		GoogleIABManager.consumePurchaseFailedEvent += consumePurchaseFailedEvent;
	}
	void OnDisable()
	{
		GoogleIABManager.billingSupportedEvent -= billingSupportedEvent;
		GoogleIABManager.billingNotSupportedEvent -= billingNotSupportedEvent;
		GoogleIABManager.queryInventorySucceededEvent -= queryInventorySucceededEvent;
		GoogleIABManager.queryInventoryFailedEvent -= queryInventoryFailedEvent;
		GoogleIABManager.purchaseCompleteAwaitingVerificationEvent -= purchaseCompleteAwaitingVerificationEvent;
		GoogleIABManager.purchaseSucceededEvent -= purchaseSucceededEvent;
		GoogleIABManager.purchaseFailedEvent -= purchaseFailedEvent;
		GoogleIABManager.consumePurchaseSucceededEvent -= consumePurchaseSucceededEvent;
		GoogleIABManager.consumePurchaseFailedEvent -= consumePurchaseFailedEvent;
	}
	void billingSupportedEvent()
	{
		Debug.Log( "billingSupportedEvent" );
		// The success handler reads the returned skus by position, so it expects this query to
		// give back at least seven entries.
		string[] skus = { "com.welvavogames.saveme5", "com.welvavogames.saveme20", "com.welvavogames.coins1000", "com.welvavogames.coins2500", "com.welvavogames.coins6000", "com.welvavogames.coins15000", "com.welvavogames.coins30000" };
        GoogleIAB.queryInventory( skus );
	}
	void billingNotSupportedEvent( string error )
	{
		Debug.Log( "billingNotSupportedEvent: " + error );
	}
	void queryInventorySucceededEvent( List<GooglePurchase> purchases, List<GoogleSkuInfo> skus )
	{
		Debug.Log( string.Format( "queryInventorySucceededEvent. total purchases: {0}, total skus: {1}", purchases.Count, skus.Count ) );
		Prime31.Utils.logObject( purchases );
		Prime31.Utils.logObject( skus );
		
		foreach(GoogleSkuInfo sku in skus)
		{
			Debug.Log(sku);
		}
		// Set prices of purchases
		if(In_Game_And_Pause.Reference.in_game_buy_saveme == false)
		{
			// Fewer than seven skus would throw here. The index order 0,4,5,6,1,3,2 is what
			// SetPrice receives, not the query order.
			Buy_page.Reference.SetPrice(skus[0].price, skus[4].price, skus[5].price, skus[6].price, skus[1].price, skus[3].price, skus[2].price);
		}
		else if(called_buy == false)
		{
			// In the in-game flow, a successful inventory query is what triggers buying the five
			// save-me pack.
			GoogleIAB.purchaseProduct( "com.welvavogames.saveme5" );
			called_buy = true;
		}
	}
	void queryInventoryFailedEvent( string error )
	{
		Debug.Log( "queryInventoryFailedEvent: " + error );
		// Clears the buy page's message flag so it is not left set after a failed query.
		Buy_page.Reference.message_on = false;
	}
	void purchaseCompleteAwaitingVerificationEvent( string purchaseData, string signature )
	{
		Debug.Log( "purchaseCompleteAwaitingVerificationEvent. purchaseData: " + purchaseData + ", signature: " + signature );
	}
	void purchaseSucceededEvent( GooglePurchase purchase )
	{
		Debug.Log( "purchaseSucceededEvent: " + purchase );

		if(Application.loadedLevelName == "circuit_chaser")
		{
			if(In_Game_And_Pause.Reference.in_game_buy_saveme == true)
			{
				// In the gameplay level the count is set to 5 rather than added, then UseSaveMe
				// runs at once.
				PersistantGameData.SaveMeAmount = 5;
				In_Game_And_Pause.Reference.StartCoroutine("UseSaveMe");
				In_Game_And_Pause.Reference.buysaveme_obj.SetActive(false);
				called_buy = false;
				In_Game_And_Pause.Reference.Hide_load_message();
				// Consuming the purchase lets the same product be bought again.
				GoogleIAB.consumeProduct(purchase.productId);
				In_Game_And_Pause.Reference.in_game_buy_saveme = false;
			}
		}
		else
		{
			// An id matching no case credits nothing but is still consumed and saved.
			switch(purchase.productId)
			{
			case "com.welvavogames.saveme5":
				PersistantGameData.SaveMeAmount += 5;
				break;
			case "com.welvavogames.saveme20":
				PersistantGameData.SaveMeAmount += 20;
				break;
			case "com.welvavogames.coins1000":
				PersistantGameData.CircuitAmountOwned += 1000;
				break;
			case "com.welvavogames.coins2500":
				PersistantGameData.CircuitAmountOwned += 2500;
				break;
			case "com.welvavogames.coins6000":
				PersistantGameData.CircuitAmountOwned += 6000;
				break;
			case "com.welvavogames.coins15000":
				PersistantGameData.CircuitAmountOwned += 15000;
				break;
			case "com.welvavogames.coins30000":
				PersistantGameData.CircuitAmountOwned += 30000;
				break;
			}
			Buy_page.Reference.message_on = false;
			GoogleIAB.consumeProduct(purchase.productId);
		}
		// Runs for every success, including a gameplay-level success with no in-game purchase
		// pending.
		PersistantGameData.SaveItems();

	}
	void purchaseFailedEvent( string error )
	{
		Debug.Log( "purchaseFailedEvent: " + error );

		// In the gameplay level, only a pending in-game purchase is rolled back: the panel is
		// hidden and PlayDeath runs. Any other failure there does nothing.
		if(Application.loadedLevelName == "circuit_chaser")
		{
			if(In_Game_And_Pause.Reference.in_game_buy_saveme == true)
			{
				In_Game_And_Pause.Reference.buysaveme_obj.SetActive(false);
				In_Game_And_Pause.Reference.Hide_load_message();
				In_Game_And_Pause.Reference.StartCoroutine("PlayDeath");
				called_buy = false;
				In_Game_And_Pause.Reference.in_game_buy_saveme = false;
			}
		}
		else
		{
			Buy_page.Reference.message_on = false;
		}

	}
	void consumePurchaseSucceededEvent( GooglePurchase purchase )
	{
		Debug.Log( "consumePurchaseSucceededEvent: " + purchase );
	}
	void consumePurchaseFailedEvent( string error )
	{
		Debug.Log( "consumePurchaseFailedEvent: " + error );
	}
}
