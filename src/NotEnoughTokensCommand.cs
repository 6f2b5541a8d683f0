public class NotEnoughTokensCommand : AbstractNotEnoughCurrencyCommand
{
	public NotEnoughTokensCommand()
	{
			
	}
	
	public override void Execute ()
	{
		//Called if player doesn't have enough tokens.
		//Calculate how many tokens needed and run a generic pop up for Buy More Tokens
		base.amountNeeded = paymentModel.tokensNeeded;
		// No store item is offered for tokens, so the popup gets only an OK button.
		base.storeItemID = ExternalStoreItemID.Null;
		base.Execute();
	}
	
	protected override void CurrencyPopUp ()
	{
		cancelButtonString = Localization.instance.Get("ok");
		string format = Localization.instance.Get("notEnoughCharacterTokens");
		// Only the needed amount is passed; the format string takes a single argument.
		body = string.Format(format, amountNeeded.ToString());
		buttonStrings = new string[] {cancelButtonString};
		base.CurrencyPopUp();
	}
}
