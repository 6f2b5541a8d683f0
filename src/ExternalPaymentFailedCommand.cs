/// <summary>
/// Clears the payment-in-progress flag after an external store payment fails.
/// </summary>
public class ExternalPaymentFailedCommand : Command.ICommand 
{
    [IoC.Inject]
    public IPaymentModel paymentModel { private get; set; }
    
    public void Execute()
    {
        paymentModel.paymentInProgress = false;
    }
}
