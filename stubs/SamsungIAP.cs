// Stand-in for the Samsung in-app purchasing plug-in, which is not on these machines. It answers,
// on the next frame, as a store that takes no money: it knows no item and a purchase is cancelled.
// Only a test's own call sets paid, which makes purchases complete.
using System;
using UnityEngine;

public class SamsungIAPItem
{
	public string sku, price;
}

public class SamsungIAPReceipt
{
	public string sku, purchaseTime, orderId, purchaseToken, purchaseState, packageName, originalJson, developerPayload;
}

public static class SamsungIAPAgent
{
	public static Action<bool, string> OnBillingSupported, OnSubscriptionSupported;
	public static Action OnItemDataReady;
	public static Action<string> OnOwnedItemReported, OnPurchaseCancelled, OnItemAlreadyOwned, OnPurchaseCancelledByStore, OnReceiptPosted, OnFailedToPostReceipt;
	public static Action<SamsungIAPReceipt> OnPurchaseCompleted;
	public static Action<string, string> OnPurchaseFailed;
}

public class SamsungIAP
{
	static SamsungIAP store = new SamsungIAP();
	public static bool paid;

	public static SamsungIAP Instance() { return store; }

	public void Purchase(string sku)
	{
		Debug.Log("SamsungIAP.Purchase " + sku);
		if (paid)
			Engine.Later(() => SamsungIAPAgent.OnPurchaseCompleted(new SamsungIAPReceipt { sku = sku, purchaseTime = DateTime.UtcNow.ToString("o") }));
		else
			Engine.Later(() => SamsungIAPAgent.OnPurchaseCancelled(sku));
	}

	public SamsungIAPItem GetItemInfo(string sku) { return null; }
	public string GetItemPrice(string sku) { return null; }
}
