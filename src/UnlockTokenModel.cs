using IoC;

/// <summary>
/// The unlock tokens the player holds of each kind, saved through the permanent data service.
/// </summary>
public class UnlockTokenModel
{
	[Inject]
	public IPermanentDataService permanentDataService { private get; set; }

	public int GetUnlockTokens(UnlockToken token)
	{
		return permanentDataService.GetUnlockTokens(token);
	}

	public void IncreaseCharacterTokens(UnlockToken token, int amount)
	{
		int tokens = GetUnlockTokens(token) + amount;
		permanentDataService.SetUnlockTokens(token, tokens);
	}

	/// <summary>
	/// Callers check the count first; nothing here stops it going below zero.
	/// </summary>
	public void DecreaseCharacterTokens(UnlockToken token, int amount)
	{
		int tokens = GetUnlockTokens(token) - amount;
		permanentDataService.SetUnlockTokens(token, tokens);
	}
}
