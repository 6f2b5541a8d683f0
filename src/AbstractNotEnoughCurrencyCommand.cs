/*
 * When a purchase fails for lack of currency, shows an alert offering to buy more through an
 * external store item, or a no-connection alert when that item can't be found. A subclass sets
 * storeItemID, title, body and buttonStrings before Execute runs. The alert callback compares the
 * pressed button's text with buyButtonString and cancelButtonString. It then broadcasts either a
 * request to buy storeItemID or a payment failure.
 */
using Command;
using IoC;

public class AbstractNotEnoughCurrencyCommand : Command.ICommand
{
	[Inject]
	public IPaymentModel paymentModel { protected get; set; }
	
	[Inject]
	public IShowAlert showAlert { protected get; set; }
	[Inject]
	public IAnalytics analytics { protected get; set; }

	protected string title;
	protected string body;
	protected string[] buttonStrings;

	/// <summary>
	/// These defaults are what CurrencyCallback compares against, so a subclass that shows
	/// localized button text must overwrite them with that same text.
	/// </summary>
	protected string buyButtonString = "buy";
	protected string cancelButtonString = "cancel";
	
	protected int amountNeeded;

	protected ExternalStoreItemID storeItemID;
	protected ExternalStoreItem item;
	
	public virtual void Execute()
	{
		DisplayBuyMoreCurrency();	
	}

	private void DisplayBuyMoreCurrency()
	{
		// With a Null id the pop-up shows without an item lookup; otherwise a failed lookup leads
		// to the no-connection alert.
		if (storeItemID != ExternalStoreItemID.Null)
		{
			item = paymentModel.GetExternalStoreItem(storeItemID);
			if (item != null)
			{
				CurrencyPopUp();
			}
			else
			{
				bool noConnection = true;
				if (noConnection)
				{
					NoConnection();
				}
			}
		}
		else
		{
			CurrencyPopUp();
		}

	}

	protected virtual void CurrencyPopUp()
	{
		showAlert.Alert(title, body, buttonStrings, CurrencyCallback);
	}
	
	private void NoConnection()
	{
		string title = Localization.instance.Get("noConnectionTitle");
		string body = Localization.instance.Get("noConnectionBody");
		string[] buttonStrings = new string[]{Localization.instance.Get("ok")}; 
		
		showAlert.Alert(title, body, buttonStrings , null);
		Messenger.Broadcast(Notifications.PAYMENT_FAIL_EXTERNAL);
		// Ends the payment here because this alert passes no callback.
		paymentModel.paymentInProgress = false;
	}
	
	private void CurrencyCallback(string buttonString)
	{
		if (buttonString == buyButtonString)
		{
			paymentModel.paymentInProgress = false;
			Messenger.Broadcast<ExternalStoreItemID>(Notifications.EXTERNAL_BUY_CURRENCY, storeItemID);
		}
		// Text that matches neither button string does nothing.
		if (buttonString == cancelButtonString)
		{
			Messenger.Broadcast(Notifications.PAYMENT_FAIL_EXTERNAL);
		}
	}
		
}
