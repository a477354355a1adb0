/*
 * Keeps one listener alive for SamsungIAPAgent's static events and reacts to store results. Awake
 * keeps the first instance across scene loads and wakes SamsungIAP, and OnEnable and OnDisable
 * attach and detach the handlers. Completed purchases grant rewards and save them, while failures
 * and cancellations undo the in-game buy UI. Both paths branch on the loaded scene. In
 * circuit_chaser, In_Game_And_Pause's in_game_buy_saveme flag decides whether anything happens. In
 * any other scene, Buy_page's message_on is cleared.
 */
using UnityEngine;

public class SamsungIAPListener : MonoBehaviour
{
	private bool _debug = true;
	
	/// <summary>
	/// Static, so it is shared by every instance and survives scene loads; nothing here clears it,
	/// so only the first Awake ever keeps its object.
	/// </summary>
	private static bool _instanceFound = false;

	private bool called_buy = false;

	public SamsungIAPListener(){}
	
	#region MonoBehaviour functions
	
	private void Awake()
	{
		// Any later copy destroys its whole game object, not just this component, so only one set
		// of handlers stays subscribed.
		if (!_instanceFound)
		{
			_instanceFound = true;
			DontDestroyOnLoad(this);
			
			// Awaken the Instance
			SamsungIAP.Instance();
		}
		else
		{
			Destroy(this.gameObject);
		}
	}
	
	/// <summary>
	/// Each += here has a matching -= in OnDisable; a new handler needs both, or the static event
	/// would keep calling a disabled or destroyed listener.
	/// </summary>
	private void OnEnable()
	{
		// Listens to the following events.
		SamsungIAPAgent.OnBillingSupported += OnBillingSupported;
		SamsungIAPAgent.OnSubscriptionSupported += OnSubscriptionSupported;
		SamsungIAPAgent.OnItemDataReady += OnItemDataReady;
		SamsungIAPAgent.OnOwnedItemReported += OnOwnedItemReported;
		SamsungIAPAgent.OnPurchaseCompleted += OnPurchaseCompleted;
		SamsungIAPAgent.OnPurchaseFailed += OnPurchaseFailed;
		SamsungIAPAgent.OnPurchaseCancelled += OnPurchaseCancelled;
		SamsungIAPAgent.OnItemAlreadyOwned += OnItemAlreadyOwned;
		SamsungIAPAgent.OnPurchaseCancelledByStore += OnPurchaseCancelledByStore;
		SamsungIAPAgent.OnReceiptPosted += OnReceiptPosted;
		SamsungIAPAgent.OnFailedToPostReceipt += OnFailedToPostReceipt;
	}
	
	/// <summary>
	/// Runs on disable and on destroy, so the static events drop their references to this listener.
	/// </summary>
	private void OnDisable()
	{
		// Doesn't listen to the following events anymore.
		SamsungIAPAgent.OnBillingSupported -= OnBillingSupported;
		SamsungIAPAgent.OnSubscriptionSupported -= OnSubscriptionSupported;
		SamsungIAPAgent.OnItemDataReady -= OnItemDataReady;
		SamsungIAPAgent.OnOwnedItemReported -= OnOwnedItemReported;
		SamsungIAPAgent.OnPurchaseCompleted -= OnPurchaseCompleted;
		SamsungIAPAgent.OnPurchaseFailed -= OnPurchaseFailed;
		SamsungIAPAgent.OnPurchaseCancelled -= OnPurchaseCancelled;
		SamsungIAPAgent.OnItemAlreadyOwned -= OnItemAlreadyOwned;
		SamsungIAPAgent.OnPurchaseCancelledByStore -= OnPurchaseCancelledByStore;
		SamsungIAPAgent.OnReceiptPosted -= OnReceiptPosted;
		SamsungIAPAgent.OnFailedToPostReceipt -= OnFailedToPostReceipt;
	}
	
	#endregion 
	
	#region SamsungIAPAgent event listeners
	
	private void OnBillingSupported(bool supported, string response)
	{
		if(_debug)
			Debug.Log(this.GetType().ToString()+" - OnBillingSupported: supported -> "+supported+", response -> "+response);

	}
	
	private void OnSubscriptionSupported(bool supported, string response)
	{
		if(_debug)
			Debug.Log(this.GetType().ToString()+" - OnSubscriptionSupported: supported -> "+supported+", response -> "+response);
	}
	
	/// <summary>
	/// Reads one item's info and price from SamsungIAP once item data arrives; only the price is
	/// logged, and it is logged whether or not _debug is set.
	/// </summary>
	private void OnItemDataReady()
	{
		if(_debug)
		{
			Debug.Log(this.GetType().ToString()+" - OnItemDataReady() Fired.");
		}
		
		SamsungIAPItem item = SamsungIAP.Instance().GetItemInfo("your_item_sku");
		
		var itemPrice = SamsungIAP.Instance().GetItemPrice("your_item_sku");
		
		Debug.Log("itemPrice: "+itemPrice);

	
	}
	
	private void OnOwnedItemReported(string sku)
	{
		if(_debug)
			Debug.Log(this.GetType().ToString()+" - OnOwnedItemReported("+sku+") Fired.");
	}
	
	/// <summary>
	/// Grants what was bought, then saves. SaveItems runs on every completion, including an in-game
	/// completion that granted nothing.
	/// </summary>
	private void OnPurchaseCompleted(SamsungIAPReceipt receipt)
	{
		if(_debug)
			Debug.Log(this.GetType().ToString()+" - OnPurchaseCompleted Fired. { \n" +
			          "sku -> "+receipt.sku+", \n" +
			          "purchaseTime -> "+receipt.purchaseTime+", \n" +
			          "orderId -> "+receipt.orderId+", \n"+
			          "purchaseToken -> "+receipt.purchaseToken+", \n" +
			          "purchaseState -> "+receipt.purchaseState+", \n" +
			          "packageName -> "+receipt.packageName+", \n" +
			          "originalJson -> "+receipt.originalJson+", \n" +
			          "developerPayload -> "+receipt.developerPayload+" }");

				// In circuit_chaser the SKU is ignored and only in_game_buy_saveme matters.
				// SaveMeAmount is set to 5 rather than increased, UseSaveMe starts by name, and
				// the buy UI and flag are reset. With the flag false, nothing is granted.
				if (Application.loadedLevelName == "circuit_chaser") {
						if (In_Game_And_Pause.Reference.in_game_buy_saveme == true) {
							PersistantGameData.SaveMeAmount = 5;
							In_Game_And_Pause.Reference.StartCoroutine ("UseSaveMe");
							In_Game_And_Pause.Reference.buysaveme_obj.SetActive (false);
							called_buy = false;
							In_Game_And_Pause.Reference.Hide_load_message ();
							In_Game_And_Pause.Reference.in_game_buy_saveme = false;
						}
		                    
				} else {	switch (receipt.sku) {
						
						// Outside circuit_chaser each SKU adds a fixed amount to a saved total;
						// for example, SaveMeAmount 3 plus a 000001010561 purchase gives 8. An
						// unknown SKU falls to default and grants nothing.
						case("000001010561"):
						{

							PersistantGameData.SaveMeAmount = PersistantGameData.SaveMeAmount + 5;

							break;
						}
						
						case("000001010562"):
						{

							PersistantGameData.SaveMeAmount = PersistantGameData.SaveMeAmount + 20;

							break;
						}
						
						case("000001010563"):
						{

							// The remaining SKUs add to CircuitAmountOwned instead, from 1000 up
							// to 30000.
							PersistantGameData.CircuitAmountOwned = PersistantGameData.CircuitAmountOwned + 1000;
							break;
						}
						
						case("000001010564"):
						{

							PersistantGameData.CircuitAmountOwned = PersistantGameData.CircuitAmountOwned + 2500;
							break;
						}
						
						case("000001010565"):
						{

							PersistantGameData.CircuitAmountOwned = PersistantGameData.CircuitAmountOwned + 6000;
							break;
						}
						
						case("000001010566"):
						{
							PersistantGameData.CircuitAmountOwned = PersistantGameData.CircuitAmountOwned + 15000;
							break;
						}
						
						case("000001010567"):
						{
							PersistantGameData.CircuitAmountOwned = PersistantGameData.CircuitAmountOwned + 30000;
							break;
						}
						
						default:
						{

							break;
						}

						}

				// Cleared after any SKU, unknown ones included, and only outside circuit_chaser.
				Buy_page.Reference.message_on=false;
				}

		
		PersistantGameData.SaveItems();
	
	}
	
	/// <summary>
	/// Failure, cancellation and store cancellation share one recovery. In circuit_chaser with a
	/// save-me purchase pending, the buy UI is hidden, PlayDeath starts and the flag clears. In
	/// other scenes, message_on is cleared.
	/// </summary>
	private void OnPurchaseFailed(string sku, string err)
	{
		if(_debug)
			Debug.Log(this.GetType().ToString()+" - OnPurchaseFailed Fired. sku -> "+sku+", err -> "+err);

		if (Application.loadedLevelName == "circuit_chaser") {
			if (In_Game_And_Pause.Reference.in_game_buy_saveme == true) {
				In_Game_And_Pause.Reference.buysaveme_obj.SetActive (false);
				In_Game_And_Pause.Reference.Hide_load_message ();
				// Coroutines are started by string name, so renaming PlayDeath or UseSaveMe on
				// In_Game_And_Pause breaks these calls at run time with no compile error.
				In_Game_And_Pause.Reference.StartCoroutine ("PlayDeath");
				called_buy = false;
				In_Game_And_Pause.Reference.in_game_buy_saveme = false;
			}
		
		}else{
			Buy_page.Reference.message_on=false;
		}


	}
	
	/// <summary>
	/// Same recovery as OnPurchaseFailed; a change to one of the three copies should be mirrored in
	/// the others.
	/// </summary>
	private void OnPurchaseCancelled(string sku)
	{
		if(_debug)
			Debug.Log(this.GetType().ToString()+" - OnPurchaseCancelled Fired. sku -> "+sku);
		
		if (Application.loadedLevelName == "circuit_chaser") {
			if (In_Game_And_Pause.Reference.in_game_buy_saveme == true) {
				In_Game_And_Pause.Reference.buysaveme_obj.SetActive (false);
				In_Game_And_Pause.Reference.Hide_load_message ();
				In_Game_And_Pause.Reference.StartCoroutine ("PlayDeath");
				called_buy = false;
				In_Game_And_Pause.Reference.in_game_buy_saveme = false;
			}
		
		}else{
			Buy_page.Reference.message_on=false;
		}



	}
	
	/// <summary>
	/// Only logs; an already-owned item grants nothing here.
	/// </summary>
	private void OnItemAlreadyOwned(string sku)
	{
		if(_debug)
			Debug.Log(this.GetType().ToString()+" - OnItemAlreadyOwned("+sku+") Fired.");
	}
	
	/// <summary>
	/// A store-side cancellation is handled exactly like a user cancellation.
	/// </summary>
	private void OnPurchaseCancelledByStore(string sku)
	{
		if(_debug)
			Debug.Log(this.GetType().ToString()+" - OnPurchaseCancelledByStore: sku -> "+sku);

		if (Application.loadedLevelName == "circuit_chaser") {
			if (In_Game_And_Pause.Reference.in_game_buy_saveme == true) {
				In_Game_And_Pause.Reference.buysaveme_obj.SetActive (false);
				In_Game_And_Pause.Reference.Hide_load_message ();
				In_Game_And_Pause.Reference.StartCoroutine ("PlayDeath");
				called_buy = false;
				In_Game_And_Pause.Reference.in_game_buy_saveme = false;
			}
		
		}else{
			Buy_page.Reference.message_on=false;
		}



	}
	
	/// <summary>
	/// Receipt posting results are only logged, and only when _debug is set.
	/// </summary>
	private void OnReceiptPosted(string response)
	{
		if(_debug)
			Debug.Log(this.GetType().ToString()+" - OnReceiptPosted Fired. Server Response: "+response);
	}
	
	private void OnFailedToPostReceipt(string err)
	{
		if(_debug)
			Debug.Log(this.GetType().ToString()+" - OnFailedToPostReceipt Fired. Err: "+err);
	}
	
	#endregion 
	
}
