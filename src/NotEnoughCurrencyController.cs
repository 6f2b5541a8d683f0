/*
 * Builds one handler per kind of currency shortfall and attaches each to its payment-failure
 * notification.
 */
using Command;
using IoC;

public class NotEnoughCurrencyController : IInitialize
{
	[Inject]
	public ICommandFactory commandFactory { private get; set; }
	
	public void OnInject()
	{
		BuildCommands();
	}
	
	/// <summary>
	/// Each command is built once and reused on every broadcast, so fields it sets in one run
	/// remain for the next.
	/// </summary>
	private void BuildCommands()
	{
		var softCurrency = commandFactory.Build<NotEnoughSoftCurrencyCommand>();
		Messenger.AddListener(Notifications.PAYMENT_FAIL_NOT_ENOUGH_SOFT_CURRENCY, softCurrency.Execute);
		
		var premiumCurrency = commandFactory.Build<NotEnoughPremiumCurrencyCommand>();
		Messenger.AddListener(Notifications.PAYMENT_FAIL_NOT_ENOUGH_PREMIUM_CURRENCY, premiumCurrency.Execute);

		var tokenCurrency = commandFactory.Build<NotEnoughTokensCommand>();
		Messenger.AddListener(Notifications.PAYMENT_FAIL_NOT_ENOUGH_CHARACTER_TOKENS, tokenCurrency.Execute);

	}
}
