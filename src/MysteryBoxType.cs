/// <summary>
/// Mystery box tiers; regular is 0, so a default value is regular.
/// </summary>
public enum MysteryBoxType
{
	regular,
	premium,
	grandPrize
}
