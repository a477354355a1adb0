// Stand-in for the Google Play billing plug-in, which is not on these machines. It answers, on the
// next frame, as a store that takes no money: billing is supported, the inventory lists each asked
// sku at the price set here (empty when none), a purchase fails and a consume succeeds. Only a
// test's own call sets paid, which makes purchases succeed.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace Prime31
{
	public static class Utils
	{
		public static void logObject(object obj)
		{
			IEnumerable list = obj as IEnumerable;
			Debug.Log(list == null ? obj : string.Join(", ", list.Cast<object>()));
		}
	}
}

public class GooglePurchase
{
	public string productId;
	public override string ToString() { return productId; }
}

public class GoogleSkuInfo
{
	public string productId, price;
	public override string ToString() { return productId + " " + price; }
}

public static class GoogleIABManager
{
	public static Action billingSupportedEvent;
	public static Action<string> billingNotSupportedEvent, queryInventoryFailedEvent, purchaseFailedEvent, consumePurchaseFailedEvent;
	public static Action<List<GooglePurchase>, List<GoogleSkuInfo>> queryInventorySucceededEvent;
	public static Action<string, string> purchaseCompleteAwaitingVerificationEvent;
	public static Action<GooglePurchase> purchaseSucceededEvent, consumePurchaseSucceededEvent;
}

public static class GoogleIAB
{
	public static bool paid;
	public static Dictionary<string, string> prices = new Dictionary<string, string>();

	public static void init(string publicKey)
	{
		Debug.Log("GoogleIAB.init");
		Engine.Later(() => GoogleIABManager.billingSupportedEvent());
	}

	public static void queryInventory(string[] skus)
	{
		List<GoogleSkuInfo> info = skus.Select(s => new GoogleSkuInfo { productId = s, price = prices.TryGetValue(s, out string p) ? p : "" }).ToList();
		Engine.Later(() => GoogleIABManager.queryInventorySucceededEvent(new List<GooglePurchase>(), info));
	}

	public static void purchaseProduct(string sku)
	{
		Debug.Log("GoogleIAB.purchaseProduct " + sku);
		if (paid)
			Engine.Later(() => GoogleIABManager.purchaseSucceededEvent(new GooglePurchase { productId = sku }));
		else
			Engine.Later(() => GoogleIABManager.purchaseFailedEvent("the stand-in store takes no money"));
	}

	public static void consumeProduct(string sku)
	{
		Engine.Later(() => GoogleIABManager.consumePurchaseSucceededEvent(new GooglePurchase { productId = sku }));
	}
}
