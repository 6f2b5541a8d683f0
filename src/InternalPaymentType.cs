/// <summary>
/// Currency kinds for internal payments, with Other as a fourth case.
/// </summary>
public enum InternalPaymentType
{
	SoftCurrency,
	PremiumCurrency,
	UnlockToken,
	Other
}
