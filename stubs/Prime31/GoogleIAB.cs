// Stand-in for the Prime31 Google Play billing plug-in. It answers unpaid: a purchase fails and the
// inventory holds no purchases, with a GoogleSkuInfo for each id asked. Only a test's own call may
// set testApproves, after which a purchase succeeds and is owned from then on.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Prime31
{
	public class GooglePurchase
	{
		public string productId;
		public override string ToString() { return "GooglePurchase " + productId; }
	}

	public class GoogleSkuInfo
	{
		public string productId;
		public override string ToString() { return "GoogleSkuInfo " + productId; }
	}

	public static class GoogleIABManager
	{
		public static event Action<GooglePurchase> purchaseSucceededEvent;
		public static event Action<string, int> purchaseFailedEvent;
		public static event Action<List<GooglePurchase>, List<GoogleSkuInfo>> queryInventorySucceededEvent;
		// The stand-in's inventory never fails.
		public static event Action<string> queryInventoryFailedEvent { add { } remove { } }

		internal static void purchased(GooglePurchase p) { if (purchaseSucceededEvent != null) purchaseSucceededEvent(p); }
		internal static void failed(string error, int code) { if (purchaseFailedEvent != null) purchaseFailedEvent(error, code); }
		internal static void inventory(List<GooglePurchase> p, List<GoogleSkuInfo> s) { if (queryInventorySucceededEvent != null) queryInventorySucceededEvent(p, s); }

		// Drops the listeners of scenes gone by; for a test's fresh start.
		public static void reset()
		{
			purchaseSucceededEvent = null;
			purchaseFailedEvent = null;
			queryInventorySucceededEvent = null;
		}
	}

	public static class GoogleIAB
	{
		// Set only by a test's own call; the game and the start never set it.
		public static bool testApproves;
		public static readonly List<string> owned = new List<string>();

		public static void init(string publicKey) { Debug.Log("billing: init"); }

		public static void queryInventory(string[] skus)
		{
			List<GooglePurchase> purchases = new List<GooglePurchase>();
			List<GoogleSkuInfo> infos = new List<GoogleSkuInfo>();
			foreach (string sku in skus)
			{
				infos.Add(new GoogleSkuInfo { productId = sku });
				if (owned.Contains(sku)) purchases.Add(new GooglePurchase { productId = sku });
			}
			GoogleIABManager.inventory(purchases, infos);
		}

		public static void purchaseProduct(string sku)
		{
			Debug.Log("billing: purchase " + sku + (testApproves ? " approved" : " not paid"));
			if (!testApproves)
			{
				GoogleIABManager.failed("not paid", 1);
				return;
			}
			owned.Add(sku);
			GoogleIABManager.purchased(new GooglePurchase { productId = sku });
		}
	}

	public static class Utils
	{
		public static void logObject(object o)
		{
			List<string> items = new List<string>();
			foreach (object item in (System.Collections.IEnumerable)o) items.Add(item.ToString());
			Debug.Log("[" + string.Join(", ", items) + "]");
		}
	}
}
