// Stand-in for Prime31's IAP billing (Prime31.IAP, IAPProduct): the store answers unpaid — product data comes back for the ids asked, a purchase fails, a restore restores nothing.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace Prime31
{
	/// <summary>A product as the store lists it.</summary>
	public class IAPProduct
	{
		public string productId;
		public string price;
		public string currencyCode;

		public override string ToString() { return "IAPProduct " + productId + ": " + price + " " + currencyCode; }
	}

	public static class IAP
	{
		/// <summary>Only a test sets this: then a purchase answers paid.</summary>
		public static bool testPurchasesSucceed;

		public static void init(string androidPublicKey) { Debug.Log("IAP: billing ready (unpaid)"); }

		/// <summary>Answers at once with one product per id asked (the Android ids; the iOS ids when there are none).</summary>
		public static void requestProductData(string[] iosProductIdentifiers, string[] androidSkus, Action<List<IAPProduct>> completionHandler)
		{
			string[] ids = androidSkus ?? iosProductIdentifiers ?? new string[0];
			List<IAPProduct> products = ids.Distinct().Select(id => new IAPProduct { productId = id, price = "0.99", currencyCode = "USD" }).ToList();
			completionHandler?.Invoke(products);
		}

		public static void purchaseConsumableProduct(string productId, Action<bool, string> completionHandler) { Purchase(productId, completionHandler); }

		static void Purchase(string productId, Action<bool, string> completionHandler)
		{
			if (testPurchasesSucceed) completionHandler?.Invoke(true, null);
			else completionHandler?.Invoke(false, "billing unavailable: " + productId + " was not paid");
		}

		/// <summary>The handler is called once per restored product: never, as nothing was bought.</summary>
		public static void restoreCompletedTransactions(Action<string> completionHandler) { Debug.Log("IAP: nothing to restore"); }
	}
}
