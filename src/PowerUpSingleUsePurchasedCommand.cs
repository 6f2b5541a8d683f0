/// <summary>
/// Casts paymentDetails.data to PowerUpSingleUse, broadcasts POWER_UP_SINGLE_USE_INCREASE with it
/// and logs its enum name to analytics.
/// </summary>
public class PowerUpSingleUsePurchasedCommand : Command.ICommand
{
    [IoC.Inject]
    public IAnalytics analytics { private get; set; }

    public InternalPaymentDetails paymentDetails { private get; set; }

    public void Execute()
    {
        PowerUpSingleUse powerUpSingleUse = (PowerUpSingleUse)paymentDetails.data;
        Messenger.Broadcast("POWER_UP_SINGLE_USE_INCREASE", powerUpSingleUse);
        analytics.LogEventWihParams("POWER_UP_SINGLE_USE_PURCHASED", new string[]
        {
            "" + powerUpSingleUse
        });
    }
}
