/*
 * Handles a premium currency shortfall: in the game scene it ends the payment and opens a separate
 * screen. Elsewhere it picks a store pack for the missing amount and shows the shared buy-more
 * alert with localized text.
 */
using Command;
using IoC;

public class NotEnoughPremiumCurrencyCommand : AbstractNotEnoughCurrencyCommand
{
	[Inject]
	public SceneModel sceneModel { private get; set; }

	public override void Execute()
	{
		if (sceneModel.currentScene == GameScenes.Game)
		{
			paymentModel.paymentInProgress = false;
			Messenger.Broadcast(Notifications.NOT_ENOUGH_RUBIES_SCREEN);
		}
		else
		{
			amountNeeded = paymentModel.premiumCurrencyAmountNeeded;
			// The base class looks this id up to fill item before CurrencyPopUp runs.
			storeItemID = paymentModel.GetExternalStoreItemIDFromPremiumCurrencyNeeded(amountNeeded);

			base.Execute();
		}
	}

	protected override void CurrencyPopUp()
	{
		analytics.LogEvent("BUY_MORE_PREMIUM_CURRENCY_SCREEN");
		// Overwriting the button strings lets the base callback match the localized text the alert
		// shows.
		cancelButtonString = Localization.instance.Get("notEnoughCurrencyCancel");
		buyButtonString = Localization.instance.Get("notEnoughCurrencyBuy");
		
		title = Localization.instance.Get("notEnoughCurrencyPremiumTitle");
		string basicPack = paymentModel.GetInternalCurrencyValue(storeItemID).ToString();
		// On this platform the pack is shown by its localized currency name instead of its numeric
		// value.
		if(BuildVersion.IsTencentPlatform())
		{
			string key = paymentModel.GetCurrencyNameKey(storeItemID);
			basicPack = Localization.instance.Get(key);
		}
		string bodyText = Localization.instance.Get("notEnoughCurrencyPremium");
		// The localized template receives the amount needed, the pack description and the item's
		// formatted price, in that order.
		body = string.Format(bodyText, amountNeeded.ToString(), basicPack , item.formattedPrice);
		
		buttonStrings = new string[2];
		buttonStrings[0] = cancelButtonString;
		buttonStrings[1] = buyButtonString;
		
		base.CurrencyPopUp();
	}
}
