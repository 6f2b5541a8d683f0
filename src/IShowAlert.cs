/*
 * Shows alerts with button labels; the string callback is optional and defaults to null, as it
 * does for SuccessfulPurchase.
 */
using System;

public interface IShowAlert {
	void Alert (string title, string body, string[] buttons, Action<string> callback = null);
	void SuccessfulPurchase (Action<string> callback = null);
	void FailPurchase ();
}
