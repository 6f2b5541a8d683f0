/// <summary>
/// Identifiers for store products, plus Restore and a trailing Null entry; DoubleCoins is 0, so the
/// default is DoubleCoins, not Null.
/// </summary>
public enum ExternalStoreItemID
{
	DoubleCoins,
	PileOfRubies,
	CrownOfRubies,
	BagOfRubies,
	PurseOfRubies,
	CartOfRubies,
	VaultOfRubies,
	BagOfCoins,
	ChaliceOfCoins,
	ChestOfCoins,
	StarterPack,
	Restore,
	Null
}
