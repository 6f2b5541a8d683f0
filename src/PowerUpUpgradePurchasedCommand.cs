/// <summary>
/// Casts paymentDetails.data to PowerUp, broadcasts POWER_UP_UPGRADE with it and logs its enum
/// name; any other data type makes the cast throw.
/// </summary>
public class PowerUpUpgradePurchasedCommand : Command.ICommand
{
    [IoC.Inject]
    public IAnalytics analytics { private get; set; }

    public InternalPaymentDetails paymentDetails { private get; set; }

    public void Execute()
    {
        PowerUp powerUp = (PowerUp)paymentDetails.data;
        Messenger.Broadcast("POWER_UP_UPGRADE", powerUp);
        analytics.LogEventWihParams("POWER_UP_UPGRADE_PURCHASED", new string[] 
        { 
            "" + powerUp
        });
    }
}
