// Stand-in for the app store's in-app billing: every purchase is answered unpaid; only a test's
// own call to AnswerPaid makes it answer paid. No store is reached.
using System;

public class InAppBilling
{
	public static InAppBilling Instance = new InAppBilling();
	public static event Action<string, bool> ActionPurchaseAnswered;
	bool paid;

	/// <summary>For tests only: later purchases are answered paid.</summary>
	public void AnswerPaid() { paid = true; }

	public void Purchase(string productId)
	{
		Console.WriteLine("Billing: " + productId + " answered " + (paid ? "paid" : "unpaid"));
		if (ActionPurchaseAnswered != null) ActionPurchaseAnswered(productId, paid);
	}
}
