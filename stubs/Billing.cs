// Stand-in for the Google Play billing plug-in. Every purchase answers unpaid: it raises the
// purchase-failed event. Only a test's own call to AnswerPaid makes it answer paid.
using System;
using UnityEngine;

public class GooglePurchase
{
	public string productId;
}

public static class GoogleIAB
{
	public static event Action<string, int> purchaseFailedEvent;
	public static event Action<GooglePurchase> purchaseSucceededEvent;
	static bool paid;

	/// For tests only.
	public static void AnswerPaid(bool answer) { paid = answer; }

	public static void purchaseProduct(string sku)
	{
		Console.WriteLine("billing: " + sku + (paid ? " paid" : " not paid"));
		if (paid) Raise(purchaseSucceededEvent, new GooglePurchase { productId = sku });
		else Raise(purchaseFailedEvent, "unpaid", 1);
	}

	// Handlers of scripts whose scene has gone are passed over.
	static void Raise(Delegate handlers, params object[] args)
	{
		if (handlers == null) return;
		foreach (var h in handlers.GetInvocationList()) if (!(h.Target is UnityEngine.Object o) || o) h.DynamicInvoke(args);
	}
}

namespace Prime31
{
	/// The plug-in's namespace, which Backcheck and Camcheck name.
	public static class Billing { }
}
