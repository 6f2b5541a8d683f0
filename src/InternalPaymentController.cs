/// <summary>
/// Routes internal payment messages to commands. OnInject builds one instance of each command and
/// registers one Messenger listener per message. Each handler stores the InternalPaymentDetails
/// payload on its command and then runs Execute. MAKE_PAYMENT performs the charge, and the other
/// three messages act on the data of a purchase.
/// </summary>
public class InternalPaymentController : IoC.IInitialize 
{
    InternalPaymentCommand internalPaymentCommand;

    PowerUpUpgradePurchasedCommand powerUpUpgradePurchasedCommand;
    PowerUpSingleUsePurchasedCommand powerUpSingleUsePurchasedCommand;
    PurchasedCoinsWithRubiesCommand purchasedCoinsWithRubiesCommand;

    [IoC.Inject]
    public Command.ICommandFactory commandFactory { private get; set; }

    public void OnInject()
    {
        internalPaymentCommand = commandFactory.Build<InternalPaymentCommand>();
        Messenger.AddListener<InternalPaymentDetails>("MAKE_PAYMENT", MakePayment);

        powerUpUpgradePurchasedCommand = commandFactory.Build<PowerUpUpgradePurchasedCommand>();
        Messenger.AddListener<InternalPaymentDetails>("POWER_UP_UPGRADE_PURCHASED", UpgradePowerUp);

        powerUpSingleUsePurchasedCommand = commandFactory.Build<PowerUpSingleUsePurchasedCommand>();
        Messenger.AddListener<InternalPaymentDetails>("POWER_UP_SINGLE_USE_PURCHASED", SingleUsePowerUp);

        purchasedCoinsWithRubiesCommand = commandFactory.Build<PurchasedCoinsWithRubiesCommand>();
        Messenger.AddListener<InternalPaymentDetails>("PURCHASED_COINS_FOR_UPGRADE_POWER_UP", PurchasedCoinsWithRubies);
    }

    void MakePayment(InternalPaymentDetails paymentDetails)
    {
        // The command instance is shared, so each message overwrites paymentDetails before Execute
        // runs.
        internalPaymentCommand.paymentDetails = paymentDetails;
        internalPaymentCommand.Execute();
    }

    void UpgradePowerUp (InternalPaymentDetails paymentDetails)
    {
        powerUpUpgradePurchasedCommand.paymentDetails = paymentDetails;
        powerUpUpgradePurchasedCommand.Execute();
    }

    void SingleUsePowerUp (InternalPaymentDetails paymentDetails)
    {
        powerUpSingleUsePurchasedCommand.paymentDetails = paymentDetails;
        powerUpSingleUsePurchasedCommand.Execute();
    }

    void PurchasedCoinsWithRubies(InternalPaymentDetails paymentDetails)
    {
        // This command re-broadcasts the item as EXTERNAL_ITEM_PURCHASED, which sends it into the
        // external purchase flow without a store transaction.
        purchasedCoinsWithRubiesCommand.paymentDetails = paymentDetails;
        purchasedCoinsWithRubiesCommand.Execute();
    }
}
