/*
 * Handles a purchase that lacks enough coins. In the game scene it only clears the
 * payment-in-progress flag and broadcasts NOT_ENOUGH_COINS_SCREEN. Elsewhere it picks the store
 * item matching the shortfall and lets the base command carry on with the amountNeeded and
 * storeItemID set here.
 */
using IoC;

public class NotEnoughSoftCurrencyCommand : AbstractNotEnoughCurrencyCommand
{
	public NotEnoughSoftCurrencyCommand()
	{
			
	}

	[Inject]
	public SceneModel sceneModel {private get;set;}
	
	public override void Execute()
	{
		if (sceneModel.currentScene == GameScenes.Game)
		{
			//if in game, don't show off buy money, just show that they need more coins
			this.paymentModel.paymentInProgress = false;
			Messenger.Broadcast("NOT_ENOUGH_COINS_SCREEN");
		}
		else
		{
			base.amountNeeded = this.paymentModel.softCurrencyAmountNeeded;
			
			// The shortfall is assigned first because the store item is chosen from it, and both
			// must be set before base.Execute.
			base.storeItemID = this.paymentModel.GetExternalStoreItemIDFromSoftCurrencyNeeded(base.amountNeeded);
			base.Execute();
		}
	}
	
	protected override void CurrencyPopUp ()
	{
		this.analytics.LogEvent("BUY_MORE_COINS_SCREEN");
		base.cancelButtonString = Localization.instance.Get("notEnoughCurrencyCancel");
		base.buyButtonString = Localization.instance.Get("notEnoughCurrencyBuy");
		base.title = Localization.instance.Get("notEnoughCurrencyCoinTitle");
		string amountToBuy = base.paymentModel.GetInternalCurrencyValue(base.storeItemID).ToString();
		
		// On that platform the amount is replaced by the localized currency name for the chosen
		// item instead of its number.
		if(BuildVersion.IsTencentPlatform())
		{
			string currencyNameKey = this.paymentModel.GetCurrencyNameKey(this.storeItemID);
			amountToBuy = Localization.instance.Get(currencyNameKey);
		}
		
		string format = Localization.instance.Get("notEnoughCurrencySoft");
		// Fills the localized template with the shortfall, the amount or name to buy, and the
		// item's formatted price, in that order.
		base.body = string.Format(format, amountNeeded.ToString(), amountToBuy, item.formattedPrice);
		base.buttonStrings = new string[] {cancelButtonString, buyButtonString};
		base.CurrencyPopUp();		
	}
}
