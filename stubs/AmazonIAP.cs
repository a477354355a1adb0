// Stand-in for the Amazon in-app purchasing plug-in, which is not on these machines. It answers, on
// the next frame, as a store that takes no money: every asked item is available and a purchase
// fails. Only a test's own call sets paid, which makes purchases succeed.
using System;
using System.Collections.Generic;
using UnityEngine;

public static class AmazonIAPManager
{
	public static Action<List<string>> itemDataRequestFinishedEvent;
	public static Action<string> purchaseSuccessfulEvent, purchaseFailedEvent;
}

public static class AmazonIAP
{
	public static bool paid;

	public static void initiateItemDataRequest(string[] skus)
	{
		Debug.Log("AmazonIAP.initiateItemDataRequest " + string.Join(", ", skus));
		Engine.Later(() => AmazonIAPManager.itemDataRequestFinishedEvent(new List<string>(skus)));
	}

	public static void initiatePurchaseRequest(string sku)
	{
		Debug.Log("AmazonIAP.initiatePurchaseRequest " + sku);
		if (paid)
			Engine.Later(() => AmazonIAPManager.purchaseSuccessfulEvent(sku));
		else
			Engine.Later(() => AmazonIAPManager.purchaseFailedEvent("the stand-in store takes no money"));
	}
}
