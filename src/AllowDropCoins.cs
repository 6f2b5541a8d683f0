/// <summary>
/// A two-value switch for dropping coins; TRUE is 0, so an unset field of this type reads as TRUE,
/// not FALSE.
/// </summary>
public enum AllowDropCoins
{
	TRUE,
	FALSE
}
